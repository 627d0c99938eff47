namespace TELNOVO.PaymentTransactionEngine
{
    /// <summary>
    /// The end result its callers give a run of engine steps.
    /// </summary>
    public enum PTxEngineResult
    {
        None = 0,
        Success,
        Approved,
        Declined,
        HostDeclined,
        ApplicationError,
        Unknown
    }
}
