using System;

namespace TELNOVO.PaymentTransactionEngine
{
    /// <summary>
    /// The error every engine step and driver throws. ExceptionType names the original exception
    /// when one was wrapped.
    /// </summary>
    [Serializable]
    public class PTxCoreException : Exception
    {
        public string ExceptionType { get; private set; }

        public PTxCoreException(string message)
            : base(message)
        {
            ExceptionType = "";
        }

        public PTxCoreException(string message, string exceptionType)
            : base(message)
        {
            ExceptionType = exceptionType ?? "";
        }

        /// <summary>
        /// The message, followed by the wrapped exception's type when there is one.
        /// </summary>
        public string EnhancedMessage
        {
            get { return ExceptionType.Length > 0 ? Message + " (" + ExceptionType + ")" : Message; }
        }
    }
}
