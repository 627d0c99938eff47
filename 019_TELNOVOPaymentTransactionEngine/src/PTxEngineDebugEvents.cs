/*
 * Raises the engine's debug events and mirrors host and PIN pad trace text into append-only files
 * in the trace folder. Each trace channel needs its Start method called first to fix its file
 * name; before that the name is empty and file writes are skipped, though events are still raised.
 * EnableLogging gates folder creation, file rotation and every write, but not the events. File and
 * handler failures surface as PTxCoreException.
 */
using TELNOVO.PaymentTransactionEngine.HostDrivers;

using System;
using System.IO;

namespace TELNOVO.PaymentTransactionEngine
{
    /// <summary>
    /// PTxEngine event class for debugging purposes.
    /// </summary>
    public class PTxEngineDebugEvents
    {
        private bool _enableLogging;

        /// <summary>
        /// Gets or sets a value indicating whether PTxEngine logging is enabled (log files will be created in the Debug Folder).
        /// </summary>
        public bool EnableLogging
        {
            get { return _enableLogging; }
            set { _enableLogging = value; }
        }

        /// <summary>
        /// Triggered when a transaction tag's value is updated.
        /// </summary>
        public event EventHandler<UpdatedTagsEventArgs> UpdatedTagsEvent;

        /// <summary>
        /// Triggered when data is sent to and received from the host.
        /// </summary>
        public event EventHandler<TraceEventArgs> HostTraceEvent;

        /// <summary>
        /// Triggered when end-to-end data (if supported by the PTx Model) is sent to and received from the. PINPad.
        /// </summary>
        public event EventHandler<TraceEventArgs> PINPadTraceEvent;

        /// <summary>
        /// Prefix for both trace file names, joined by plain concatenation with no separator added,
        /// so it must end in one for the files to land inside it.
        /// </summary>
        private string _traceFolder;
        /// <summary>
        /// Stays empty until StartPINPadTrace runs, and WriteToTraceFile skips an empty name, so
        /// PIN pad trace text sent earlier is not written to disk.
        /// </summary>
        private string _pinpadTraceFileName = "";
        private string _hostTraceFileName = "";

        internal PTxEngineDebugEvents(string traceFolder)
        {
            _traceFolder = traceFolder;
        }

        #region Tags

        /// <summary>
        /// The sender argument is not passed on; subscribers receive this object instead. Handler
        /// exceptions propagate unwrapped, unlike the two trace events.
        /// </summary>
        internal void TriggerTagsEvent(Object sender, UpdatedTagsEventArgs e)
        {
            if (UpdatedTagsEvent != null)
            {
                UpdatedTagsEvent(this, e);
            }
        }
        #endregion

        #region HostTrace

        internal void StartHostTrace(string fileName)
        {
            // Call before any host trace is written: this sets the file name that
            // TriggerHostTraceEvent writes to, then prepares the file and appends a header line.
            _hostTraceFileName = _traceFolder + fileName;
            ValidateTraceFile(_hostTraceFileName);
            // The header holds the full path, version and start time; the slashes in the date
            // format become the current culture's date separator.
            WriteToTraceFile(_hostTraceFileName, Environment.NewLine + String.Format("{0}\t\tVersion {1}\t\t{2:yyyy/MM/dd HH:mm:ss}", _hostTraceFileName, PTxCoreProperties.Version, DateTime.Now) + Environment.NewLine);
        }

        internal void TriggerHostTraceEvent(Object sender, TraceEventArgs e)
        {
            // Text is written to the file before the mode check, so TraceNoLogic entries still
            // reach disk and only skip the subscriber event. A file failure here is not caught by
            // the try below.
            WriteToTraceFile(_hostTraceFileName, e.TraceText);

            try
            {
                if (HostTraceEvent != null && e.TraceMode != TraceEventArgs.Mode.TraceNoLogic)
                {
                    HostTraceEvent(this, e);
                }
            }
            catch (Exception ex)
            {
                throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.HOSTTRACEEVENTEXCEPTION) + ": " + ex.Message, ex.GetType().Name);
            }
        }
        #endregion

        #region PINPadTrace

        internal void StartPINPadTrace(string fileName)
        {
            _pinpadTraceFileName = _traceFolder + fileName;
            ValidateTraceFile(_pinpadTraceFileName);
            WriteToTraceFile(_pinpadTraceFileName, Environment.NewLine + String.Format("{0}\t\tVersion {1}\t\t{2:yyyy/MM/dd HH:mm:ss}", _pinpadTraceFileName, PTxCoreProperties.Version, DateTime.Now) + Environment.NewLine);
        }

        internal void TriggerPINPadTraceEvent(Object sender, TraceEventArgs e)
        {
            WriteToTraceFile(_pinpadTraceFileName, e.TraceText);

            try
            {
                if (PINPadTraceEvent != null && e.TraceMode != TraceEventArgs.Mode.TraceNoLogic)
                {
                    PINPadTraceEvent(this, e);
                }
            }
            catch (Exception ex)
            {
                throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.HOSTTRACEEVENTEXCEPTION) + ": " + ex.Message, ex.GetType().Name);
            }
        }

        #endregion

        #region Tracefile Methods

        internal void WriteToTraceFile(string fileName, string traceText)
        {
            // The host and PIN pad writers share this method and this lock, so appends from
            // separate threads do not interleave.
            lock (this)
            {
                // This makes every trace write a no-op while logging is off or before a Start
                // method has set the file name.
                if (!_enableLogging || fileName == null || fileName.Length == 0 || traceText == null)
                {
                    return;
                }

                try
                {
                    // The file is reopened in append mode for each write, and text is written
                    // without a newline, so callers supply their own line breaks.
                    using (StreamWriter file = new StreamWriter(fileName, true))
                    {
                        file.Write(traceText);
                    }
                }
                catch (Exception ex)
                {
                    throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.TRACEFILEFAIL) + ": " + fileName + ": " + ex.Message, ex.GetType().Name);
                }
            }
        }

        private const int MaxTraceFileSize = 1048576; // 1M = 20,000 lines, sized so can be opened in Word
        /// <summary>
        /// Creates the trace folder and file when logging is on, and rotates the file once it is
        /// over MaxTraceFileSize bytes. In that case the current file becomes name.old, replacing
        /// any earlier one, and an empty file takes its place.
        /// </summary>
        private void ValidateTraceFile(string fileName)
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
                throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.TRACEFAILTRACEDIR) + ": " + ex.Message, ex.GetType().Name);
            }

            try
            {
                if (File.Exists(fileName))
                {
                    // Opening and closing the existing file makes a file that cannot be opened
                    // fail here, as the invalid trace file error, before its size is read.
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
                throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.TRACEFILEINVALID) + ": " + fileName + ": " + ex.Message, ex.GetType().Name);
            }
        }

        #endregion
    }
}
