using System;

namespace TELNOVO.PaymentTransactionEngine.HostDrivers
{
    /// <summary>
    /// A host driver asks the POS whether it may send, or retry after a failure.
    /// </summary>
    public class HostDriverCallbackEventArgs : EventArgs
    {
        public enum CallbackType { OkToSend, RetryOnFail }

        public CallbackType Callback { get; private set; }
        public bool AllowTxn { get; set; }

        public HostDriverCallbackEventArgs(CallbackType callback)
        {
            Callback = callback;
            AllowTxn = true;
        }
    }
}
