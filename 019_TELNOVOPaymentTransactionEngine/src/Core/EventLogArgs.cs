using System;

namespace TELNOVO.PaymentTransactionEngine
{
    /// <summary>
    /// One line of the engine's event log and its level, which sets its indent in the log file.
    /// </summary>
    public class EventLogArgs : EventArgs
    {
        public enum Level { File, Header, Info, Detail, Warning, Trace, Request, Pinpad, Printer }

        public Level EventLevel { get; private set; }
        public string EventText { get; private set; }
        public bool IsError { get; private set; }

        public EventLogArgs(Level level, string text)
            : this(level, text, false)
        {
        }

        public EventLogArgs(Level level, string text, bool isError)
        {
            EventLevel = level;
            EventText = text;
            IsError = isError;
        }
    }
}
