namespace TELNOVO.PaymentTransactionEngine
{
    public partial class PTxEngine
    {
        /// <summary>
        /// The engine's own response code tag values.
        /// </summary>
        public enum PTxCoreResponseCode
        {
            None = 0,
            Cancelled = 2
        }
    }
}
