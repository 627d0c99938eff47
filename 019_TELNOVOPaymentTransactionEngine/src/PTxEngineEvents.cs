/*
 * Raises the engine's operator-facing events and keeps two logs beside them: an indented text
 * event log and a printer trace file. Most Trigger methods first append to a log, then raise the
 * matching event, rewrapping any handler exception as PTxCoreException with a message naming the
 * event. StartEventLog and StartPrinterTrace must run before their logs receive anything, since
 * they set the file names the writers check. TriggerCallbackEvent differs from the rest: it
 * requires a handler, validates the data the handler returns and stores it into the transaction's
 * tags. EnableLogging gates every file operation, not the events.
 */
using TELNOVO.PaymentTransactionEngine.HostDrivers;

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace TELNOVO.PaymentTransactionEngine
{
    /// <summary>
    /// PTxEngine event class for transasaction messages and other training/debugging purposes.
    /// </summary>
    public class PTxEngineEvents
    {
        private bool _enableLogging;

        /// <summary>
        /// Gets or sets a value indicating whether PTxEngine event logging is enabled (Log File "EventLog" will be created in the Debug Folder).
        /// </summary>
        public bool EnableLogging
        {
            get { return _enableLogging; }
            set { _enableLogging = value; }
        }
        /// <summary>
        /// Triggered when event log messages are requested to display or log.
        /// </summary>
        public event EventHandler<EventLogArgs> EventLogEvent;

        /// <summary>
        /// Triggered when POS-only display messages are requested to display.
        /// </summary>
        public event EventHandler<PosDisplayEventArgs> PosDisplayEvent;

        /// <summary>
        /// Triggered when a call back event needs to collect data.
        /// </summary>
        public event EventHandler<EngineCallbackEventArgs> EngineCallbackEvent;

        /// <summary>
        /// Triggered when a host driver callback event occurs.
        /// </summary>
        public event EventHandler<HostDriverCallbackEventArgs> HostDriverCallbackEvent;

        /// <summary>
        /// Triggered when a line of text is sent to the printer ("P" or "F" response in the PINPad ReceiptData only).
        /// </summary>
        public event EventHandler<PrinterEventArgs> PrinterEvent;

        /// <summary>
        /// Folder prefixes are joined to the Start file names by plain concatenation, so each needs
        /// its own trailing separator.
        /// </summary>
        private string _eventLogFolder;
        /// <summary>
        /// Empty until StartEventLog runs; the writers skip an empty name, so event text logged
        /// earlier is raised as an event but not written.
        /// </summary>
        private string _eventLogFileName = "";
        private string _printerTraceFolder;
        private string _printerTraceFileName = "";

        internal PTxEngineEvents(string eventLogFolder, string printerTraceFolder)
        {
            _eventLogFolder = eventLogFolder;
            _printerTraceFolder = printerTraceFolder;
        }

        #region EventLog

        /// <summary>
        /// Prepares and possibly rotates the log file, then writes a header with path, version and
        /// date, then a timestamped {StartLog} marker. Finally the title goes through
        /// TriggerEventLog, which also raises EventLogEvent for it.
        /// </summary>
        internal void StartEventLog(string fileName, string eventLogTitle)
        {
            _eventLogFileName = _eventLogFolder + fileName;
            ValidateEventLogFile(_eventLogFileName);
            WriteToEventLog(EventLogArgs.Level.File, Environment.NewLine + String.Format("{0}\t\tVersion {1}\t\t{2:yyyy/MM/dd HH:mm:ss}", _eventLogFileName, PTxCoreProperties.Version, DateTime.Now));
            // Doubled braces are literal braces, so the line reads like 09:05:07.042 {StartLog};
            // the invariant culture keeps the time separators fixed.
            WriteToEventLog(EventLogArgs.Level.File, String.Format(CultureInfo.InvariantCulture, "{0:HH:mm:ss.fff} {{StartLog}}", DateTime.Now));
            TriggerEventLog(this, new EventLogArgs(EventLogArgs.Level.File, eventLogTitle, false));
        }

        /// <summary>
        /// Writes only the closing marker; the file name is kept, so later events still append
        /// after it.
        /// </summary>
        internal void EndEventLog()
        {
            WriteToEventLog(EventLogArgs.Level.File, String.Format(CultureInfo.InvariantCulture, "{0:HH:mm:ss.fff} {{EndLog}}", DateTime.Now));
        }

        /// <summary>
        /// The log write happens before the handler runs and outside the try, so a file failure
        /// surfaces as the event log failure error and the handler is not called.
        /// </summary>
        internal void TriggerEventLog(Object sender, EventLogArgs e)
        {
            WriteToEventLog(e.EventLevel, e.EventText);

            try
            {
                if (EventLogEvent != null)
                {
                    EventLogEvent(this, e);
                }
            }
            catch (Exception ex)
            {
                throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.EVENTLOGEXCEPTION) + ": " + ex.Message, ex.GetType().Name);
            }
        }

        /// <summary>
        /// Appends one line, indented by level, under a lock on this instance that is shared with
        /// the printer writer, so writes from different threads do not interleave.
        /// </summary>
        private void WriteToEventLog(EventLogArgs.Level level, string eventText)
        {
            lock (this)
            {
                if (!EnableLogging || _eventLogFileName == null || _eventLogFileName.Length == 0 || eventText == null)
                {
                    return;
                }

                try
                {
                    using (TextWriter file = new StreamWriter(_eventLogFileName, true))
                    {
                        file.WriteLine(FormatEventLogText(level, eventText));
                    }
                }
                catch (Exception ex)
                {
                    throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.EVENTLOGFAIL) + ": " + ex.Message, ex.GetType().Name);
                }
            }
        }

        /// <summary>
        /// Same as the single-line overload, but it opens the file once and writes each line at the
        /// same level, in list order. A null list writes nothing.
        /// </summary>
        private void WriteToEventLog(EventLogArgs.Level level, List<string> eventTextLines)
        {
            lock (this)
            {
                if (!EnableLogging || _eventLogFileName == null || _eventLogFileName.Length == 0 || eventTextLines == null)
                {
                    return;
                }

                try
                {
                    using (TextWriter file = new StreamWriter(_eventLogFileName, true))
                    {
                        foreach (string s in eventTextLines)
                        {
                            file.WriteLine(FormatEventLogText(level, s));
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.EVENTLOGFAIL) + ": " + ex.Message, ex.GetType().Name);
                }
            }
        }

        /// <summary>
        /// Indents by level with tabs and a plus sign: File is unchanged, Request gets one tab,
        /// Pinpad two and Printer three. For example, Request text Sale becomes a tab then + Sale.
        /// Any other level falls through unchanged.
        /// </summary>
        private string FormatEventLogText(EventLogArgs.Level level, string eventText)
        {
            switch (level)
            {
                case EventLogArgs.Level.File:
                    return eventText;
                case EventLogArgs.Level.Request:
                    return "\t+ " + eventText;
                case EventLogArgs.Level.Pinpad:
                    return "\t\t+ " + eventText;
                case EventLogArgs.Level.Printer:
                    return "\t\t\t+ " + eventText;
            }

            return eventText;
        }
        #endregion

        #region PosDisplay

        /// <summary>
        /// Raised without logging; with no subscriber the text is dropped.
        /// </summary>
        internal void TriggerPosDisplayEvent(string text)
        {
            try
            {
                if (PosDisplayEvent != null)
                {
                    PosDisplayEvent(this, new PosDisplayEventArgs(text));
                }
            }
            catch (Exception ex)
            {
                throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.POSDISPLAYEVENTEXCEPTION) + ": " + ex.Message, ex.GetType().Name);
            }
        }
        #endregion

        #region CallBack

        /// <summary>
        /// Asks the subscriber to supply the value of tagRequired, starting from its current string
        /// value, then validates and stores it. It returns false after marking the transaction
        /// Cancelled when the handler cancels, and true once the value is stored. Every failure,
        /// including a missing handler or invalid data, throws.
        /// </summary>
        internal bool TriggerCallbackEvent(PTxEngineTxnObject txnObj, TagsObject.Element tagRequired, int minDigits, int maxDigits, string regexValidate, bool allowEmptyEntry)
        {
            try
            {
                TriggerEventLog(this, new EventLogArgs(EventLogArgs.Level.Request, "PTxEngine Callback: " + tagRequired.ToString()));

                if (EngineCallbackEvent == null)
                {
                    // A handler is required here, unlike the other events; this exception is
                    // caught below and rethrown with the callback handler error text prefixed.
                    throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.CALLBACKHANDLEREXPECTED));
                }

                EngineCallbackEventArgs e = new EngineCallbackEventArgs(tagRequired, minDigits, maxDigits, regexValidate, allowEmptyEntry, txnObj.TagsObj.GetStringValue(tagRequired));
                EngineCallbackEvent(this, e);

                if (e.Cancel)
                {
                    // On cancel the response code is set and the tag keeps its prior value.
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.ResponseCode, (int)PTxEngine.PTxCoreResponseCode.Cancelled);
                    return false; //Cancelled
                }

                // An empty string is not null, so it passes this check even when empty entry is
                // disallowed.
                if (!e.AllowEmptyEntry && e.TagData == null)
                {
                    throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.CALLBACKVALIDATEDATAEXCEPTION));
                }

                // The regex is skipped for null or empty data and when no pattern is given.
                // IsMatch succeeds on a match anywhere, so pattern \d+ accepts ab1 unless anchored
                // with ^ and $. minDigits and maxDigits are only passed to the handler, not
                // checked here.
                if (e.TagData != null && e.TagData.Length > 0 && regexValidate != null && regexValidate.Length > 0 && !Regex.IsMatch(e.TagData, regexValidate))
                {
                    throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.CALLBACKVALIDATEDATAEXCEPTION));
                }

                // Stores under e.TagRequired rather than tagRequired, so it follows whatever tag
                // the event args report after the handler returns.
                txnObj.TagsObj.SetStringValue(e.TagRequired, e.TagData);
                return true; //Success
            }
            catch (Exception ex)
            {
                // Every exception, including the PTxCoreException instances thrown above, gains
                // the callback handler error prefix, so its text reads as that prefix, a colon and
                // the inner message.
                throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.CALLBACKHANDLEREXCEPTION) + ": " + ex.Message, ex.GetType().Name);
            }
        }

        /// <summary>
        /// With no subscriber nothing is logged or raised, so host driver callbacks pass silently.
        /// </summary>
        internal void TriggerHostDriverCallbackEvent(object sender, HostDriverCallbackEventArgs e)
        {
            try
            {
                if (HostDriverCallbackEvent != null)
                {
                    TriggerEventLog(this, new EventLogArgs(EventLogArgs.Level.Request, "PTxEngine Host Callback: " + e.Callback.ToString()));

                    HostDriverCallbackEvent(this, e);
                }
            }
            catch (Exception ex)
            {
                throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.HOSTDRIVERCALLBACKHANDLEREXCEPTION) + ": " + ex.Message, ex.GetType().Name);
            }
        }
        #endregion

        #region PrinterTrace
        /// <summary>
        /// Shared by ValidateEventLogFile and ValidatePrinterFile, so both logs rotate at the same
        /// size.
        /// </summary>
        private const int MaxTraceFileSize = 1048576; // 1M = 20,000 lines, sized so can be opened in Word
        internal void StartPrinterTrace(string fileName)
        {
            _printerTraceFileName = _printerTraceFolder + fileName;
            ValidatePrinterFile(_printerTraceFileName);
            // The header is an HTML fragment ending in a closing html tag, and the date uses
            // DateTime's default format for the current culture.
            WriteToPrinterFile(String.Format("<p><br />{0}<br />Version {1}<br />{2}</p></html>", _printerTraceFileName, PTxCoreProperties.Version, DateTime.Now));
        }

        internal void TriggerPrinterEvent(object sender, PrinterEventArgs e)
        {
            // Text is appended before the subscriber event and outside the try, so a printer file
            // failure stops the event from being raised.
            WriteToPrinterFile(e.Text);

            try
            {
                if (PrinterEvent != null)
                {
                    PrinterEvent(this, e);
                }
            }
            catch (Exception ex)
            {
                throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.PRINTEREVENTEXCEPTION) + ": " + ex.Message, ex.GetType().Name);
            }
        }

        /// <summary>
        /// Printer text is appended raw, with no newline or level indent, so line breaks or markup
        /// come from the caller's text.
        /// </summary>
        private void WriteToPrinterFile(string printerText)
        {
            lock (this)
            {
                if (!EnableLogging || _printerTraceFileName == null || _printerTraceFileName.Length == 0 || printerText == null)
                {
                    return;
                }

                try
                {
                    using (StreamWriter file = new StreamWriter(_printerTraceFileName, true))
                    {
                        file.Write(printerText);
                    }
                }
                catch (Exception ex)
                {
                    throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.PRINTERTRACEEVENTFAIL) + ": " + _printerTraceFileName + ": " + ex.Message, ex.GetType().Name);
                }
            }
        }
        #endregion

        #region Validation and Error Logging Methods

        /// <summary>
        /// When logging is on, creates the folder and file. A file over MaxTraceFileSize bytes is
        /// rotated to name.old, replacing any earlier .old, and an empty file takes its place.
        /// </summary>
        private void ValidateEventLogFile(string fileName)
        {
            if (!_enableLogging) { return; }

            try
            {
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }
            }
            catch (Exception ex)
            {
                throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.EVENTLOGFAILLOGDIR) + ": " + ex.Message, ex.GetType().Name);
            }

            try
            {
                if (File.Exists(fileName))
                {
                    // Opening and closing the file first means one that cannot be opened fails
                    // here with the invalid event log file error before its size is read.
                    FileStream fs = new FileStream(fileName, FileMode.Open);
                    fs.Close();
                    FileInfo fi = new FileInfo(fileName);
                    long fileSize = fi.Length;
                    if (fileSize > MaxTraceFileSize)
                    {
                        // File.Delete does not throw when the .old file is absent, so the first
                        // rotation succeeds too.
                        File.Delete(fileName + ".old");
                        File.Move(fileName, fileName + ".old");
                        fs = File.Create(fileName);
                        fs.Close();
                    }
                }
                else
                {
                    FileStream fs = File.Create(fileName);
                    fs.Close();
                }
            }
            catch (Exception ex)
            {
                throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.EVENTLOGFILEINVALID) + ": " + fileName + ": " + ex.Message, ex.GetType().Name);
            }
        }

        /// <summary>
        /// Same folder creation and rotation as ValidateEventLogFile, reporting failures with the
        /// printer trace error messages instead.
        /// </summary>
        private void ValidatePrinterFile(string fileName)
        {
            if (!_enableLogging) { return; }

            try
            {
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }
            }
            catch (Exception ex)
            {
                throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.PRINTERTRACEFAILTRACEDIR) + ": " + ex.Message, ex.GetType().Name);
            }


            try
            {
                if (File.Exists(fileName))
                {
                    FileStream fs = new FileStream(fileName, FileMode.Open);
                    fs.Close();

                    FileInfo fi = new FileInfo(fileName);
                    long fileSize = fi.Length;
                    if (fileSize > MaxTraceFileSize)
                    {
                        File.Delete(fileName + ".old");
                        File.Move(fileName, fileName + ".old");
                        fs = File.Create(fileName);
                        fs.Close();
                    }
                }
                else
                {
                    FileStream fs = File.Create(fileName);
                    fs.Close();
                }
            }
            catch (Exception ex)
            {
                throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.PRINTERTRACEFILEINVALID) + ": " + fileName + ": " + ex.Message, ex.GetType().Name);
            }
        }
        #endregion
    }
}
