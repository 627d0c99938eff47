namespace TELNOVO.PaymentTransactionEngine.HostDrivers
{
    /// <summary>
    /// The copies a receipt or report is printed as.
    /// </summary>
    public static class PrinterBase
    {
        public enum PrinterEventType
        {
            MerchantCopy, MerchantCopyVoid,
            CustomerCopy, CustomerCopyVoid,
            eventprintcardholder
        }
    }
}
