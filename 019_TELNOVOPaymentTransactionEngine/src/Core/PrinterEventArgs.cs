using System;
using TELNOVO.PaymentTransactionEngine.HostDrivers;

namespace TELNOVO.PaymentTransactionEngine
{
    /// <summary>
    /// A receipt or report (HTML text) and the copy it is printed as.
    /// </summary>
    public class PrinterEventArgs : EventArgs
    {
        public string Text { get; private set; }
        public PrinterBase.PrinterEventType EventType { get; private set; }

        public PrinterEventArgs(string text, PrinterBase.PrinterEventType eventType)
        {
            Text = text;
            EventType = eventType;
        }
    }
}
