using System;

namespace TELNOVO.PaymentTransactionEngine
{
    /// <summary>
    /// A line of device trace: what went to or came from the PIN pad or host. TraceNoLogic lines
    /// go to the trace file only.
    /// </summary>
    public class TraceEventArgs : EventArgs
    {
        public enum Mode { Trace, TraceNoLogic }

        public string TraceText { get; private set; }
        public Mode TraceMode { get; private set; }

        public TraceEventArgs(string traceText, Mode traceMode)
        {
            TraceText = traceText;
            TraceMode = traceMode;
        }
    }
}
