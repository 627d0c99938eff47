/*
 * Runs card payment, PIN and admin transactions as a set of step methods that all take one
 * PTxEngineTxnObject and return a PTxEngineStateCode naming the next step, such as
 * PromptForCardEntry, HostAuthRequired, FinishEmv, FinishTxn or Finished. Open creates that
 * object, opens the configured PIN pad and host drivers and routes their events to Events and
 * DebugEvents; Close saves statistics and shuts the drivers down. Steps pass all data through the
 * object's TagsObj, which the drivers share. TxnBatch keeps approved records for voids,
 * completions, SAF, adjustment and settlement, and StatsObject counts card reads. Errors are
 * logged through ErrorHandle and thrown as PTxCoreException.
 */
namespace TELNOVO.PaymentTransactionEngine
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;

    using TELNOVO.PaymentTransactionEngine.HostDrivers;
    using TELNOVO.PaymentTransactionEngine.PINPadDrivers;
    
    public partial class PTxEngine : IDisposable
    {
        /// <summary>
        /// Engine-wide switches read by the step methods: which transaction types prompt for a tip,
        /// an approval code, AVS or CVV, which require a signature, may stand in, are stored in the
        /// batch or force manual entry, plus the refund-token prompt, card re-entry on voids and
        /// pre-auth merchant receipt settings.
        /// </summary>
        public PTxEngineProperties Properties;
        
        /// <summary>
        /// Operator-facing sink for POS display text, the event log, printer output and the
        /// callback that asks the operator for missing tag values. The boolean returned by
        /// TriggerCallbackEvent is what lets a step continue or end early with FinishTxn.
        /// </summary>
        public PTxEngineEvents Events;

        /// <summary>
        /// Trace sink for raw PIN pad and host traffic and for every tag update; it is fed by the
        /// handlers Open attaches to each transaction's drivers and TagsObj.
        /// </summary>
        public PTxEngineDebugEvents DebugEvents;

        /// <summary>
        /// Raised by CancelPTxEngine. Each Open adds the new transaction object's Cancel handler,
        /// and Close or a failed Open removes it, so one cancel call reaches every transaction
        /// still open on this engine.
        /// </summary>
        internal event EventHandler PTxEngineCancelEvent;

        /// <summary>
        /// Record store under the working folder's Database subfolder. Batch-level calls are keyed
        /// by host driver type, merchant ID and terminal ID; single records by host driver type and
        /// Guid. Voids, completions, SAF resends, reversals, adjustments and settlement all read or
        /// change it.
        /// </summary>
        private TxnBatch _txnBatch;

        /// <summary>
        /// Counters for card reads and EMV results, incremented by the card-entry and chip steps,
        /// saved on every Close and returned by GetStatistics.
        /// </summary>
        private StatsObject _statsObj;

        /// <summary>
        /// The four static properties forward to PTxCoreProperties, so the engine's identity can be
        /// read without creating an engine.
        /// </summary>
        public static string Name
        {
            get { return PTxCoreProperties.Name; }
        }

        public static string LongName
        {
            get { return PTxCoreProperties.LongName; }
        }
        
        public static string Version
        {
            get { return PTxCoreProperties.Version; }
        }

        public static DateTime ReleaseDate
        {
            get { return PTxCoreProperties.ReleaseDate; }
        }

        /// <summary>
        /// Every path is built by appending a backslash-separated subfolder to workingFolder, so
        /// the argument is given without a trailing separator; for a working folder "Eng" the
        /// traces go to Eng\Traces\, printer output to Eng\Printer\ and the batch to Eng\Database\.
        /// </summary>
        public PTxEngine(string workingFolder)
        {
            Properties = new PTxEngineProperties();
            // Event and debug traces share the Traces subfolder with the statistics XML file
            // created below.
            Events = new PTxEngineEvents(workingFolder + @"\Traces\", workingFolder + @"\Printer\");
            DebugEvents = new PTxEngineDebugEvents(workingFolder + @"\Traces\");

            _txnBatch = new TxnBatch(workingFolder + @"\Database\");
            _statsObj = new StatsObject(workingFolder + @"\Traces\PTxEngineStats.xml");
        }

        /// <summary>
        /// Releases nothing. Drivers are closed only through Close(txnObj), so each transaction
        /// returned by Open has to be closed explicitly.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Only raises the internal event; what each open transaction object does in its Cancel
        /// handler is up to that object. With no transaction open the handler list is null and the
        /// call does nothing.
        /// </summary>
        public void CancelPTxEngine()
        {
            if (PTxEngineCancelEvent != null)
                PTxEngineCancelEvent(this, null);
        }

        /// <summary>
        /// Static helpers that read or replace a driver's configuration object without an engine
        /// instance; the PIN pad side is addressed by driver type alone.
        /// </summary>
        public static object GetPINPadDriverConfigObject(PTxCorePINPadDriverType pinpadDriverType)
        {
            return PINPadObject.GetPinpadDriverConfigObject(pinpadDriverType);
        }

        public static void SetPINPadDriverConfigObject(PTxCorePINPadDriverType pinpadDriverType, object driverConfigObj)
        {
            PINPadObject.SetPinpadDriverConfigObject(pinpadDriverType, driverConfigObj);
        }

        /// <summary>
        /// Host driver settings are addressed by driver type together with the merchant and
        /// terminal IDs, which are passed through unchanged.
        /// </summary>
        public static object GetHostDriverConfigObject(PTxCoreHostDriverType hostDriverType, string merchantID, string terminalID)
        {
            return HostObject.GetHostDriverConfigObject(hostDriverType, merchantID, terminalID);
        }

        public static void SetHostDriverConfigObject(PTxCoreHostDriverType hostDriverType, string merchantID, string terminalID, object driverConfigObj)
        {
            HostObject.SetHostDriverConfigObject(hostDriverType, merchantID, terminalID, driverConfigObj);
        }

        /// <summary>
        /// Clears the counters that the card-entry, chip and fallback steps increment.
        /// </summary>
        public void ResetStatistics()
        {
            _statsObj.Reset();
        }

        /// <summary>
        /// Always returns the current counters by name. When printReport is true it also starts the
        /// Reports.html printer trace and renders the same dictionary through a StatsReport built
        /// from configObj.
        /// </summary>
        public Dictionary<string, int> GetStatistics(PTxCoreConfig configObj, bool printReport)
        {
            Dictionary<string, int> result = _statsObj.RetrieveStats();

            if (printReport == true)
            {
                Events.StartPrinterTrace("Reports.html");

                StatsReport statsReport = new StatsReport(configObj);
                // The report reaches the printer trace only through this subscription, so it has
                // to be attached before PrintStatsReport runs.
                statsReport.PrinterEvent += Events.TriggerPrinterEvent;
                statsReport.PrintStatsReport(result);
            }

            return result;
        }

        /// <summary>
        /// Batch queries pass straight to TxnBatch; batch-level calls take host type plus merchant
        /// and terminal IDs, while single-record calls take only host type and the record Guid.
        /// </summary>
        public int GetBatchCount(PTxCoreHostDriverType hostDriverType, string merchantID, string terminalID)
        {
            return _txnBatch.GetBatchCount(hostDriverType, merchantID, terminalID);
        }

        public List<TxnRecord> GetTxnBatch(PTxCoreHostDriverType hostDriverType, string merchantID, string terminalID)
        {
            return _txnBatch.GetBatch(hostDriverType, merchantID, terminalID);
        }

        /// <summary>
        /// Removes the whole batch locally with no host exchange; HostSettlement makes the same
        /// call after a settlement call that returned true.
        /// </summary>
        public void DeleteTxnBatch(PTxCoreHostDriverType hostDriverType, string merchantID, string terminalID)
        {
            _txnBatch.DeleteBatch(hostDriverType, merchantID, terminalID);
        }

        public TxnRecord GetTxnRecord(PTxCoreHostDriverType hostDriverType, Guid txnRecord)
        {
            return _txnBatch.GetRecord(hostDriverType, txnRecord);
        }

        /// <summary>
        /// Deletes one stored record, as HostSendReversal does after an accepted reversal and
        /// FinishTransaction does when a void cancels an unsent SAF record.
        /// </summary>
        public void DeleteTxnRecord(PTxCoreHostDriverType hostDriverType, Guid txnRecord)
        {
            _txnBatch.DeleteRecord(hostDriverType, txnRecord);
        }

        /// <summary>
        /// Starts a new transaction: applies merchant language and currency, creates an empty
        /// TagsObject, hooks cancellation, then opens the PIN pad before the host, because
        /// CreateHostObj is given the PIN pad object. Returns the object every step method takes.
        /// If either driver throws a PTxCoreException, whatever is open is closed, the cancel hook
        /// is removed and the exception is rethrown through ErrorHandle.
        /// </summary>
        public PTxEngineTxnObject Open(PTxCoreConfig configObj)
        {
            // Blanks the POS display before the new transaction shows anything.
            Events.TriggerPosDisplayEvent("");

            // SystemLanguage is a static property, so the most recent Open sets it for the whole
            // process; the merchant currency is applied through LanguageUtils before any amount is
            // formatted.
            PTxCoreProperties.SystemLanguage = configObj.Merchant.Language;
            LanguageUtils.SetThreadCurrency(configObj.Merchant.CurrencyCode);
            
            PTxEngineTxnObject txnObj = new PTxEngineTxnObject(configObj, new TagsObject());
            // Every tag write on this transaction is mirrored to the debug tag trace.
            txnObj.TagsObj.UpdatedTagsEvent += DebugEvents.TriggerTagsEvent;
            // Registered before the drivers open, so a cancel issued during a slow driver Open
            // already reaches this transaction.
            PTxEngineCancelEvent += txnObj.Cancel;

            try
            {
                // A PIN pad driver type of None skips the PIN pad; PINPadObj then stays null and
                // any step that requires it fails in CheckForTxnObjects with MissingPinPadObject.
                if (txnObj.ConfigObj.PINPad.PINPadDriverType != PTxCorePINPadDriverType.None)
                {
                    DebugEvents.StartPINPadTrace("PINPad Trace.txt");

                    // The PIN pad driver is built on the transaction's TagsObj, which is how card
                    // data it reads becomes visible to the engine's steps.
                    txnObj.PINPadObj = PINPadObject.CreatePinpadObj(txnObj.ConfigObj, txnObj.TagsObj);
                    txnObj.PINPadObj.PINPadEventLog += Events.TriggerEventLog;
                    txnObj.PINPadObj.PINPadTraceEvent += DebugEvents.TriggerPINPadTraceEvent;

                    txnObj.PINPadObj.Open();
                }

                // A host driver type of None leaves HostObj null; the host steps then throw
                // MissingHostObject, and FinishTransaction skips batch storage and receipts.
                if (txnObj.ConfigObj.Host.HostDriverType != PTxCoreHostDriverType.None)
                {
                    DebugEvents.StartHostTrace("Host Trace.txt");

                    // Receipts go to an HTML file named from host type, terminal ID and merchant
                    // ID in that order; driver X, terminal T1 and merchant M9 give X_T1_M9.html.
                    Events.StartPrinterTrace(txnObj.ConfigObj.Host.HostDriverType.ToString() + "_" + txnObj.ConfigObj.Host.TerminalID + "_" + txnObj.ConfigObj.Host.MerchantID + ".html");

                    // The host driver gets the same TagsObj and the PIN pad object; with no PIN
                    // pad configured that second argument is null.
                    txnObj.HostObj = HostObject.CreateHostObj(txnObj.ConfigObj, txnObj.TagsObj, txnObj.PINPadObj);
                    txnObj.HostObj.PrinterEvent += Events.TriggerPrinterEvent;
                    txnObj.HostObj.HostEventLog += Events.TriggerEventLog;
                    txnObj.HostObj.HostDriverCallbackEvent += Events.TriggerHostDriverCallbackEvent;
                    txnObj.HostObj.HostTraceEvent += DebugEvents.TriggerHostTraceEvent;

                    txnObj.HostObj.Open();
                }
            }
            catch (PTxCoreException ex)
            {
                // Each driver is closed only if it was created and reports IsOpen, because the
                // failure may have come from the first Open or the second.
                if (txnObj.PINPadObj != null && txnObj.PINPadObj.IsOpen == true)
                    txnObj.PINPadObj.Close();

                if (txnObj.HostObj != null && txnObj.HostObj.IsOpen == true)
                    txnObj.HostObj.Close();

                // Unhooking keeps the failed transaction from being reached by later
                // CancelPTxEngine calls.
                PTxEngineCancelEvent -= txnObj.Cancel;

                // ErrorHandle logs the message and outcome, shows an error on the POS and returns
                // the same exception, which is thrown here.
                throw ErrorHandle(txnObj, ex);
            }

            return txnObj;
        }

        /// <summary>
        /// Reopens a stored transaction for follow-up work such as a void, completion, SAF resend,
        /// reversal or adjustment. The record is fetched by host type and ID, its saved tag map
        /// seeds the TagsObject, and the record itself is kept in TxnRecordObj. Driver setup and
        /// failure cleanup match the other Open.
        /// </summary>
        public PTxEngineTxnObject Open(PTxCoreConfig configObj, Guid txnRecordID)
        {
            Events.TriggerPosDisplayEvent("");

            PTxCoreProperties.SystemLanguage = configObj.Merchant.Language;
            LanguageUtils.SetThreadCurrency(configObj.Merchant.CurrencyCode);

            TxnRecord txnRecord = _txnBatch.GetRecord(configObj.Host.HostDriverType, txnRecordID);
            // Thrown directly rather than through ErrorHandle, before any driver or cancel hook
            // exists, so there is nothing to undo and nothing is logged here.
            if (txnRecord == null)
            {
                throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.TransactionNotFound));
            }

            // The new transaction starts from the stored record's saved tag map rather than from
            // empty tags.
            TagsObject tagsObj = new TagsObject();
            tagsObj.FromMap(txnRecord.TagsMap);
            // The record's Guid is written into the ID tag; HostAuthorization, FinishTransaction
            // and HostSendReversal parse it back with new Guid to find the original record.
            tagsObj.SetStringValue(TagsObject.Element.ID, txnRecordID.ToString());

            PTxEngineTxnObject txnObj = new PTxEngineTxnObject(configObj, tagsObj);
            // Kept so later steps can read the original's Voided, Completed, TxnType and
            // MaskedPan, and reuse its ID when the record is rewritten.
            txnObj.TxnRecordObj = txnRecord;
            txnObj.TagsObj.UpdatedTagsEvent += DebugEvents.TriggerTagsEvent;
            PTxEngineCancelEvent += txnObj.Cancel;

            try
            {
                if (txnObj.ConfigObj.PINPad.PINPadDriverType != PTxCorePINPadDriverType.None)
                {
                    DebugEvents.StartPINPadTrace("PINPad Trace.txt");

                    txnObj.PINPadObj = PINPadObject.CreatePinpadObj(txnObj.ConfigObj, txnObj.TagsObj);
                    txnObj.PINPadObj.PINPadEventLog += Events.TriggerEventLog;
                    txnObj.PINPadObj.PINPadTraceEvent += DebugEvents.TriggerPINPadTraceEvent;

                    txnObj.PINPadObj.Open();
                }

                if (txnObj.ConfigObj.Host.HostDriverType != PTxCoreHostDriverType.None)
                {
                    DebugEvents.StartHostTrace("Host Trace.txt");

                    Events.StartPrinterTrace(txnObj.ConfigObj.Host.HostDriverType.ToString() + "_" + txnObj.ConfigObj.Host.TerminalID + "_" + txnObj.ConfigObj.Host.MerchantID + ".html");

                    txnObj.HostObj = HostObject.CreateHostObj(txnObj.ConfigObj, txnObj.TagsObj, txnObj.PINPadObj);
                    txnObj.HostObj.PrinterEvent += Events.TriggerPrinterEvent;
                    txnObj.HostObj.HostEventLog += Events.TriggerEventLog;
                    txnObj.HostObj.HostDriverCallbackEvent += Events.TriggerHostDriverCallbackEvent;
                    txnObj.HostObj.HostTraceEvent += DebugEvents.TriggerHostTraceEvent;

                    txnObj.HostObj.Open();
                }
            }
            catch (PTxCoreException ex)
            {
                if (txnObj.PINPadObj != null && txnObj.PINPadObj.IsOpen == true)
                    txnObj.PINPadObj.Close();

                if (txnObj.HostObj != null && txnObj.HostObj.IsOpen == true)
                    txnObj.HostObj.Close();

                PTxEngineCancelEvent -= txnObj.Cancel;

                throw ErrorHandle(txnObj, ex);
            }

            return txnObj;
        }

        /// <summary>
        /// Saves statistics first, even when txnObj is null, which is allowed and does nothing
        /// more. Otherwise unhooks cancellation, closes the host, asks for removal of a card still
        /// in the reader, closes the PIN pad and ends the event log.
        /// </summary>
        public void Close(PTxEngineTxnObject txnObj)
        {
            if (_statsObj != null)
            {
                _statsObj.Save();
            }

            if (txnObj == null)
            {
                return;
            }

            // Unhooked before the drivers close so a later CancelPTxEngine no longer reaches this
            // transaction.
            PTxEngineCancelEvent -= txnObj.Cancel;

            // Closed in reverse of opening order: the host first, then the PIN pad it was created
            // with.
            if (txnObj.HostObj != null)
            {
                txnObj.HostObj.Close();
            }

            if (txnObj.PINPadObj != null)
            {
                if (txnObj.PINPadObj.IsCardInserted == true)
                {
                    // Called here with empty text; FinishTransaction passes the cardholder result
                    // text to the same method.
                    txnObj.PINPadObj.EmvRemoveCard("");
                }

                txnObj.PINPadObj.Close();
            }

            // Ends the per-transaction log section that each entry step starts with StartEventLog.
            Events.EndEventLog();
        }

        /// <summary>
        /// Requires a PIN pad. The serial number itself is not returned by this method; a non-empty
        /// string marks status and outcome Completed, an empty one sets outcome Unknown, and
        /// Finished is returned either way.
        /// </summary>
        public PTxEngineStateCode DeviceGetSerialNumber(PTxEngineTxnObject txnObj)
        {
            CheckForTxnObjects(txnObj, true, false);

            // Starts a new EventLog.txt section under this heading; each entry step starts its own
            // section and Close ends it.
            Events.StartEventLog("EventLog.txt", "Get Serial Number:");

            if (txnObj.PINPadObj != null)
            {
                string serialNumber = txnObj.PINPadObj.GetSerialNumber();
                if (serialNumber.Length > 0)
                {
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnStatus, (int)PTxCore.TxnStatus.Completed);
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Completed);
                }
                else
                {
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Unknown);
                    return PTxEngineStateCode.Finished;
                }
            }

            return PTxEngineStateCode.Finished;
        }

        /// <summary>
        /// Runs the PIN pad's Initialize and records Completed status and outcome, or an Unknown
        /// outcome on failure; the welcome screen is shown again and Finished is returned in both
        /// cases.
        /// </summary>
        public PTxEngineStateCode DeviceInitialize(PTxEngineTxnObject txnObj)
        {
            CheckForTxnObjects(txnObj, true, false);

            Events.StartEventLog("EventLog.txt", "Initialize:");
            Events.TriggerPosDisplayEvent(Message.GetOperatorText(Message.OperatorMessageID.PleaseWaitingInitializing));

            if (txnObj.PINPadObj != null)
            {
                if (txnObj.PINPadObj.Initialize() == true)
                {
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnStatus, (int)PTxCore.TxnStatus.Completed);
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Completed);
                }
                else
                {
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Unknown);
                    txnObj.PINPadObj.DisplayWelcomeScreen();
                    return PTxEngineStateCode.Finished;
                }
            }

            txnObj.PINPadObj.DisplayWelcomeScreen();
            return PTxEngineStateCode.Finished;
        }

        /// <summary>
        /// The file is checked before the PIN pad is touched. A null or missing name throws
        /// FileMissing with the name in brackets, e.g. " (pkg.bin)", or " ()" for null. The
        /// download result only sets the tags; Finished is returned either way.
        /// </summary>
        public PTxEngineStateCode DeviceDownloadToPINPad(PTxEngineTxnObject txnObj, string fileName, bool restartDevice)
        {
            CheckForTxnObjects(txnObj, true, false);

            Events.StartEventLog("EventLog.txt", "Download To PINPad:");

            if (fileName == null || File.Exists(fileName) == false)
            {
                throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.FileMissing) + " (" + fileName + ")"));
            }

            if (txnObj.PINPadObj != null)
            {
                if (txnObj.PINPadObj.Download(fileName, restartDevice) == true)
                {
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnStatus, (int)PTxCore.TxnStatus.Completed);
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Completed);
                }
                else
                {
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Unknown);
                    return PTxEngineStateCode.Finished;
                }
            }

            return PTxEngineStateCode.Finished;
        }

        /// <summary>
        /// Admin step needing both drivers. The host must allow ParameterDownload, the tags are
        /// marked as an Admin ParameterDownload, and the outcome is Completed only when the host
        /// call returns true and HostResult is Completed; every other case gives Unknown.
        /// </summary>
        public PTxEngineStateCode HostParameterDownload(PTxEngineTxnObject txnObj)
        {
            CheckForTxnObjects(txnObj, true, true);

            Events.StartEventLog("EventLog.txt", PTxCore.TxnType.ParameterDownload.ToDescription());
            Events.TriggerPosDisplayEvent(Message.GetOperatorText(Message.OperatorMessageID.ContactingHost));

            // Checked before any tag is written, so a refused type leaves the tags as they were
            // and throws InvalidTransaction.
            if (txnObj.HostObj.IsAdminTransactionTypeAllowed(PTxCore.TxnType.ParameterDownload) == false)
            {
                throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.InvalidTransaction)));
            }

            // Class and type are written into the shared tags before the host call, and stay there
            // for the log lines below.
            txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnClass, (int)PTxCore.TxnClass.Admin);
            txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnType, (int)PTxCore.TxnType.ParameterDownload);

            if (txnObj.HostObj.ParameterDownload() == true)
            {
                if (txnObj.TagsObj.GetIntValue(TagsObject.Element.HostResult) == (int)PTxCore.HostResult.Completed)
                {
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Completed);
                }
                else
                {
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Unknown);
                }
            }
            else
            {
                txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Unknown);
            }

            // TxnStatus is not set by this method; it is whatever the driver or earlier steps
            // left. It only picks the log form: the outcome alone when Completed, otherwise
            // "status: outcome" with EventLogArgs' extra true argument.
            PTxCore.TxnStatus txnStatus = (PTxCore.TxnStatus)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnStatus);
            PTxCore.TxnOutcome txnOutcome = (PTxCore.TxnOutcome)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnOutcome);

            if (txnStatus == PTxCore.TxnStatus.Completed)
            {
                Events.TriggerEventLog(this, new EventLogArgs(EventLogArgs.Level.Trace, txnOutcome.ToDescription()));
            }
            else
            {
                Events.TriggerEventLog(this, new EventLogArgs(EventLogArgs.Level.Trace, txnStatus.ToDescription() + ": " + txnOutcome.ToDescription(), true));
            }

            return PTxEngineStateCode.Finished;
        }

        /// <summary>
        /// Same shape as HostParameterDownload but sent through the host's general Transaction
        /// call. HostResult Accepted gives Approved, Declined gives Declined, and any other result
        /// or a false return gives Unknown.
        /// </summary>
        public PTxEngineStateCode HostKeyExchange(PTxEngineTxnObject txnObj)
        {
            CheckForTxnObjects(txnObj, true, true);

            Events.StartEventLog("EventLog.txt", PTxCore.TxnType.KeyExchange.ToDescription());
            Events.TriggerPosDisplayEvent(Message.GetOperatorText(Message.OperatorMessageID.PleaseWaitingProcessingKeys));

            if (txnObj.HostObj.IsAdminTransactionTypeAllowed(PTxCore.TxnType.KeyExchange) == false)
            {
                throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.InvalidTransaction)));
            }

            txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnClass, (int)PTxCore.TxnClass.Admin);
            txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnType, (int)PTxCore.TxnType.KeyExchange);

            if (txnObj.HostObj.Transaction() == true)
            {
                PTxCore.HostResult hostResult = (PTxCore.HostResult)txnObj.TagsObj.GetIntValue(TagsObject.Element.HostResult);

                if (hostResult == PTxCore.HostResult.Accepted)
                {
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Approved);
                }
                else if (hostResult == PTxCore.HostResult.Declined)
                {
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Declined);
                }
                else
                {
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Unknown);
                }
            }
            else
            {
                txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Unknown);
            }

            PTxCore.TxnStatus txnStatus = (PTxCore.TxnStatus)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnStatus);
            PTxCore.TxnOutcome txnOutcome = (PTxCore.TxnOutcome)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnOutcome);

            if (txnStatus == PTxCore.TxnStatus.Completed)
            {
                Events.TriggerEventLog(this, new EventLogArgs(EventLogArgs.Level.Trace, txnOutcome.ToDescription()));
            }
            else
            {
                Events.TriggerEventLog(this, new EventLogArgs(EventLogArgs.Level.Trace, txnStatus.ToDescription() + ": " + txnOutcome.ToDescription(), true));
            }

            return PTxEngineStateCode.Finished;
        }

        /// <summary>
        /// Settles the stored batch for this host, merchant and terminal. The batch is fetched
        /// first and passed to the host; after a call that returns true the local batch is deleted,
        /// with Completed or SettlementCompletedOutOfBalance copied to the outcome and any other
        /// HostResult giving Unknown. A false return only sets Unknown.
        /// </summary>
        public PTxEngineStateCode HostSettlement(PTxEngineTxnObject txnObj)
        {
            CheckForTxnObjects(txnObj, true, true);

            Events.StartEventLog("EventLog.txt", PTxCore.TxnType.Settlement.ToDescription());
            Events.TriggerPosDisplayEvent(Message.GetOperatorText(Message.OperatorMessageID.PleaseWaitingGettingTotals));

            if (txnObj.HostObj.IsAdminTransactionTypeAllowed(PTxCore.TxnType.Settlement) == false)
            {
                throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.InvalidTransaction)));
            }

            txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnClass, (int)PTxCore.TxnClass.Admin);
            txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnType, (int)PTxCore.TxnType.Settlement);

            List<TxnRecord> txnBatch = _txnBatch.GetBatch(txnObj.ConfigObj.Host.HostDriverType, txnObj.ConfigObj.Host.MerchantID, txnObj.ConfigObj.Host.TerminalID);
            // Only a null batch throws here, directly rather than through ErrorHandle, so this
            // engine logs and displays nothing for it.
            if (txnBatch == null)
            {
                throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.BatchNotFound));
            }

            if (txnObj.HostObj.Settlement(txnBatch) == true)
            {
                PTxCore.HostResult hostResult = (PTxCore.HostResult)txnObj.TagsObj.GetIntValue(TagsObject.Element.HostResult);

                if (hostResult == PTxCore.HostResult.Completed)
                {
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Completed);
                }
                else if (hostResult == PTxCore.HostResult.SettlementCompletedOutOfBalance)
                {
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.SettlementCompletedOutOfBalance);
                }
                else
                {
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Unknown);
                }

                // Runs for any Settlement call that returned true, whatever HostResult it mapped
                // to above.
                _txnBatch.DeleteBatch(txnObj.ConfigObj.Host.HostDriverType, txnObj.ConfigObj.Host.MerchantID, txnObj.ConfigObj.Host.TerminalID);
            }
            else
            {
                txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Unknown);
            }

            // Printed after both a successful and a failed settlement call.
            txnObj.HostObj.PrintSettlementReport();

            PTxCore.TxnStatus txnStatus = (PTxCore.TxnStatus)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnStatus);
            PTxCore.TxnOutcome txnOutcome = (PTxCore.TxnOutcome)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnOutcome);

            if (txnStatus == PTxCore.TxnStatus.Completed)
            {
                Events.TriggerEventLog(this, new EventLogArgs(EventLogArgs.Level.Trace, txnOutcome.ToDescription()));
            }
            else
            {
                Events.TriggerEventLog(this, new EventLogArgs(EventLogArgs.Level.Trace, txnStatus.ToDescription() + ": " + txnOutcome.ToDescription(), true));
            }

            return PTxEngineStateCode.Finished;
        }

        /// <summary>
        /// Sends a reopened stored transaction to the host again through Transaction. On Accepted
        /// the outcome is Approved and the stored record is rebuilt from the current tags under the
        /// same Guid. A false return maps HostResult to an outcome and returns FinishTxn, skipping
        /// the log lines below; the true path logs and returns Finished.
        /// </summary>
        public PTxEngineStateCode HostSendSAF(PTxEngineTxnObject txnObj)
        {
            CheckForTxnObjects(txnObj, true, true);

            // The header names the reopened transaction's own type, prefixed with "SAF: ".
            Events.TriggerEventLog(this, new EventLogArgs(EventLogArgs.Level.Header, "SAF: " + ((PTxCore.TxnType)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnType)).ToDescription()));

            if (txnObj.HostObj.Transaction() == true)
            {
                PTxCore.HostResult hostResult = (PTxCore.HostResult)txnObj.TagsObj.GetIntValue(TagsObject.Element.HostResult);

                if (hostResult == PTxCore.HostResult.Accepted)
                {
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Approved);

                    // The Guid is saved before TxnRecordObj is replaced, so UpdateRecord targets
                    // the stored record rather than whatever ID a newly constructed record
                    // carries.
                    Guid txnRecordID = txnObj.TxnRecordObj.ID;
                    txnObj.TxnRecordObj = new TxnRecord(txnObj.ConfigObj, txnObj.TagsObj);
                    txnObj.TxnRecordObj.ID = txnRecordID;
                    _txnBatch.UpdateRecord(txnObj.ConfigObj.Host.HostDriverType, txnObj.TxnRecordObj);
                }
                else if (hostResult == PTxCore.HostResult.Declined)
                {
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Declined);
                }
                else if (hostResult == PTxCore.HostResult.ReversalAccepted || hostResult == PTxCore.HostResult.KeyExchangeRequired)
                {
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Unknown);
                }
            }
            else
            {
                // Failed call: HostResult still Unknown gives DeclinedOffline, NoResponse and the
                // reversal or key-exchange results give Unknown, anything else Declined.
                PTxCore.HostResult hostResult = (PTxCore.HostResult)txnObj.TagsObj.GetIntValue(TagsObject.Element.HostResult);

                if (hostResult == PTxCore.HostResult.Unknown)
                {
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.DeclinedOffline);
                }
                else if (hostResult == PTxCore.HostResult.NoResponse)
                {
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Unknown);
                }
                else if (hostResult == PTxCore.HostResult.ReversalAccepted || hostResult == PTxCore.HostResult.KeyExchangeRequired)
                {
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Unknown);
                }
                else
                {
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Declined);
                }

                return PTxEngineStateCode.FinishTxn;
            }

            PTxCore.TxnStatus txnStatus = (PTxCore.TxnStatus)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnStatus);
            PTxCore.TxnOutcome txnOutcome = (PTxCore.TxnOutcome)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnOutcome);

            if (txnStatus == PTxCore.TxnStatus.Completed)
            {
                Events.TriggerEventLog(this, new EventLogArgs(EventLogArgs.Level.Trace, txnOutcome.ToDescription()));
            }
            else
            {
                Events.TriggerEventLog(this, new EventLogArgs(EventLogArgs.Level.Trace, txnStatus.ToDescription() + ": " + txnOutcome.ToDescription(), true));
            }

            return PTxEngineStateCode.Finished;
        }

        /// <summary>
        /// First step of a sale-type transaction. Reads the type and amount the caller put in the
        /// tags, stamps currency, brand, date, time, language and card sequence, zeroes amounts for
        /// tokenization and card verification, rejects a non-positive amount and branch mode,
        /// optionally asks for a tip, and returns PromptForCardEntry; a refused tip prompt returns
        /// FinishTxn.
        /// </summary>
        public PTxEngineStateCode StartTransaction(PTxEngineTxnObject txnObj)
        {
            // Neither driver is required yet; only the transaction object has to exist.
            CheckForTxnObjects(txnObj, false, false);

            PTxCore.TxnType txnType = (PTxCore.TxnType)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnType);
            // Read before the type-specific reset below, so the log heading shows the caller's
            // amount even for types that get zeroed.
            int amount = txnObj.TagsObj.GetIntValue(TagsObject.Element.AmountTran);

            Events.StartEventLog("EventLog.txt", txnType.ToDescription() + ": " + LanguageUtils.GetAmountString(amount, txnObj.ConfigObj.Merchant.CurrencyCode));

            txnObj.TagsObj.SetIntValue(TagsObject.Element.CurrencyCode, (int)txnObj.ConfigObj.Merchant.CurrencyCode);
            txnObj.TagsObj.SetIntValue(TagsObject.Element.CardBrand, (int)PTxCore.CardBrand.Unknown);
            // Local time in invariant culture: the date as two-digit year, month and day, the time
            // as 24-hour hours, minutes and seconds, so 14:07:09 gives 140709.
            txnObj.TagsObj.SetStringValue(TagsObject.Element.TransmissionDate, String.Format(CultureInfo.InvariantCulture, "{0:yyMMdd}", DateTime.Now));
            txnObj.TagsObj.SetStringValue(TagsObject.Element.TransmissionTime, String.Format(CultureInfo.InvariantCulture, "{0:HHmmss}", DateTime.Now));
            txnObj.TagsObj.SetIntValue(TagsObject.Element.LanguageID, (int)txnObj.ConfigObj.Merchant.Language);
            // A card sequence already in the tags is kept; only an empty one defaults to "00".
            if (txnObj.TagsObj.GetStringValue(TagsObject.Element.CardSequence).Length == 0)
            {
                txnObj.TagsObj.SetStringValue(TagsObject.Element.CardSequence, "00");
            }
            // Cleared here; the card-processing steps set it again when the type or the card calls
            // for a signature.
            txnObj.TagsObj.SetBoolValue(TagsObject.Element.SignatureFlag, false);

            // These two types are sent with zero transaction and rebate amounts, and are the only
            // types exempt from the positive-amount check below.
            if (txnType == PTxCore.TxnType.Tokenization || txnType == PTxCore.TxnType.CardVerification)
            {
                txnObj.TagsObj.SetIntValue(TagsObject.Element.AmountTran, 0);
                txnObj.TagsObj.SetIntValue(TagsObject.Element.AmountRebate, 0);
            }
            else if (txnType == PTxCore.TxnType.PrepaidLoad)
            {
                // Prepaid loads are fixed to PinDebit before card entry, which sends them down the
                // PIN debit branches of manual and stripe processing.
                txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnClass, (int)PTxCore.TxnClass.PinDebit);
            }

            // Zero or negative amounts are refused for all other types; AmountTran 0 on a purchase
            // throws DataMissingOrInvalid followed by ": AmountTran".
            if (amount <= 0 && txnType != PTxCore.TxnType.Tokenization && txnType != PTxCore.TxnType.CardVerification)
            {
                throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.DataMissingOrInvalid) + ": " + TagsObject.Element.AmountTran.ToString()));
            }

            // Branch-terminal mode is reserved for StartPinTransaction, which requires it;
            // ordinary transactions refuse it.
            if (txnObj.ConfigObj.Terminal.EnableBranchTerminal == true)
            {
                throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.NotSupportedBranchMode)));
            }

            // The tip prompt appears only when the core allows tips for these tags and config, the
            // engine lists this type for tip entry, and no positive tip was supplied up front.
            if (PTxCore.IsTipPromptAllowed(txnObj.TagsObj, txnObj.ConfigObj) == true &&
                Properties.TxnTypeListPromptForTipEntry(txnType) == true &&
                txnObj.TagsObj.GetIntValue(TagsObject.Element.AmountTip) <= 0)
            {
                // Asks for AmountTip with length 0 to 5 digits; the final true is passed through
                // to the callback. A false return ends the transaction with FinishTxn.
                if (Events.TriggerCallbackEvent(txnObj, TagsObject.Element.AmountTip, 0, 5, "^[0-9]+$", true) == false)
                {
                    return PTxEngineStateCode.FinishTxn;
                }

                // The entered tip is handed to PTxCore.SetTipAmount together with the
                // transaction's tags.
                PTxCore.SetTipAmount(txnObj.TagsObj.GetIntValue(TagsObject.Element.AmountTip), txnObj.TagsObj);
            }

            return PTxEngineStateCode.PromptForCardEntry;
        }

        /// <summary>
        /// Obtains the card: an optional refund token shortcut, manual entry on the PIN pad or
        /// through operator callbacks, or a swipe or insert read on the PIN pad; then an optional
        /// approval-code prompt, a counter per entry method and, for chip inserts, EmvStart.
        /// Returns CardEntered, PromptForCardEntry when a chip failure allows a swipe fallback, or
        /// FinishTxn.
        /// </summary>
        public PTxEngineStateCode GetCardEntry(PTxEngineTxnObject txnObj)
        {
            CheckForTxnObjects(txnObj, true, false);

            Events.TriggerPosDisplayEvent(Message.GetOperatorText(Message.OperatorMessageID.ProcessingSwipeTapInsert));

            PTxCore.TxnType txnType = (PTxCore.TxnType)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnType);

            // For refunds, give the merchant the opportunity to enter the transaction token
            // that links the refund to the prior transaction.
            if (txnType == PTxCore.TxnType.Refund && Properties.PromptTxnTokenForReturnTxn == true)
            {
                if (Events.TriggerCallbackEvent(txnObj, TagsObject.Element.TxnToken, 0, 20, "^[0-9]+$", true) == false)
                {
                    return PTxEngineStateCode.FinishTxn;
                }

                // A non-empty token skips card reading: the refund is marked a manual credit-card
                // transaction and goes straight to host authorisation. An empty entry falls
                // through to normal card entry.
                if (txnObj.TagsObj.GetStringValue(TagsObject.Element.TxnToken).Length > 0)
                {
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnClass, (int)PTxCore.TxnClass.CreditCard);
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.CardEntryMethod, (int)PTxCore.CardEntryMethod.Manual);
                    return PTxEngineStateCode.HostAuthRequired;
                }
            }

            // Types listed for forced manual entry skip the card reader; a CardEntryMethod tag
            // already set to Manual by the caller has the same effect.
            if (Properties.TxnTypeListForceManualEntry(txnType) == true)
            {
                txnObj.TagsObj.SetIntValue(TagsObject.Element.CardEntryMethod, (int)PTxCore.CardEntryMethod.Manual);
            }

            if (txnObj.TagsObj.GetIntValue(TagsObject.Element.CardEntryMethod) == (int)PTxCore.CardEntryMethod.Manual)
            {
                // With E2EE enabled the card is keyed on the PIN pad rather than handed in through
                // the operator callback.
                if (txnObj.ConfigObj.Terminal.E2EEMode != PTxCore.E2EEMode.Disabled)
                {
                    if (txnObj.PINPadObj.GetManualEntry() == false)
                    {
                        return PTxEngineStateCode.FinishTxn;
                    }
                }
                else
                {
                    // A PAN already in the tags is used as given; otherwise PAN (12 to 25 digits)
                    // and then expiry (exactly 4 digits) are requested, and because of the
                    // short-circuit a failed PAN prompt ends the transaction without asking for
                    // the expiry.
                    if (txnObj.TagsObj.GetStringValue(TagsObject.Element.PAN).Length == 0)
                    {
                        if (Events.TriggerCallbackEvent(txnObj, TagsObject.Element.PAN, 12, 25, "^[0-9]+$", false) == false ||
                            Events.TriggerCallbackEvent(txnObj, TagsObject.Element.PANExpiryDate, 4, 4, "^[0-9]+$", false) == false)
                        {
                            return PTxEngineStateCode.FinishTxn;
                        }
                    }
                }

                // These checks follow either entry path, so a callback that returned true but left
                // a tag empty still throws DataMissingOrInvalid naming that tag.
                if (txnObj.TagsObj.GetStringValue(TagsObject.Element.PAN).Length == 0)
                {
                    throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.DataMissingOrInvalid) + ": " + TagsObject.Element.PAN.ToString()));
                }

                if (txnObj.TagsObj.GetStringValue(TagsObject.Element.PANExpiryDate).Length == 0)
                {
                    throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.DataMissingOrInvalid) + ": " + TagsObject.Element.PANExpiryDate.ToString()));
                }
            }
            else
            {
                bool retValue;

                // With EMV enabled the reader accepts an insert as well as a swipe; the driver
                // records the entry method in the tags, and the switch below branches on it.
                if (txnObj.ConfigObj.EMV.EnableEMV == true)
                {
                    retValue = txnObj.PINPadObj.GetSwipeOrInsert();
                }
                else
                {
                    retValue = txnObj.PINPadObj.GetSwipe();
                }

                // A failed read ends the transaction, after counting a magnetic stripe read error,
                // except when status is Completed and the driver set a swipe-after-chip fallback:
                // then a card still inserted is asked out and PromptForCardEntry asks for the
                // fallback read.
                if (retValue == false)
                {
                    PTxCore.TxnStatus txnStatus = (PTxCore.TxnStatus)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnStatus);
                    PTxCore.Fallback fallback = (PTxCore.Fallback)txnObj.TagsObj.GetIntValue(TagsObject.Element.Fallback);

                    if (txnStatus == PTxCore.TxnStatus.MagneticStripeError)
                    {
                        _statsObj.Increment(StatsObject.Field.MsrReadError);
                        return PTxEngineStateCode.FinishTxn;
                    }
                    else if (txnStatus == PTxCore.TxnStatus.Completed)
                    {
                        if (fallback == PTxCore.Fallback.SwipeAfterChipNonSupported || fallback == PTxCore.Fallback.SwipeAfterChipFailed)
                        {
                            // Remove the card from the pinpad just in case 
                            if (txnObj.PINPadObj.IsCardInserted == true)
                            {
                                txnObj.PINPadObj.EmvRemoveCard("");
                            }
                            return PTxEngineStateCode.PromptForCardEntry;
                        }
                    }

                    return PTxEngineStateCode.FinishTxn;
                }
            }

            // For types listed as needing an approval code, an AuthCode supplied by the caller is
            // kept; otherwise 6 to 10 letters or digits are requested, and an empty value after a
            // true callback throws DataMissingOrInvalid.
            if (Properties.TxnTypeListPromptForApprovalCode(txnType) == true &&
                txnObj.TagsObj.GetStringValue(TagsObject.Element.AuthCode).Length == 0)
            {
                if (Events.TriggerCallbackEvent(txnObj, TagsObject.Element.AuthCode, 6, 10, "^[a-zA-Z0-9]*$", false) == false)
                {
                    return PTxEngineStateCode.FinishTxn;
                }
                if (txnObj.TagsObj.GetStringValue(TagsObject.Element.AuthCode).Length == 0)
                {
                    throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.DataMissingOrInvalid) + ": " + TagsObject.Element.AuthCode.ToString()));
                }
            }

            // Each successful entry method bumps its own counter; any entry method outside the
            // five handled values ends the transaction.
            switch ((PTxCore.CardEntryMethod)txnObj.TagsObj.GetIntValue(TagsObject.Element.CardEntryMethod))
            {
                case PTxCore.CardEntryMethod.Manual:
                    _statsObj.Increment(StatsObject.Field.ManualSuccess);
                    // Manual entry keeps the cardholder language at the merchant's setting.
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.LanguageID, (int)txnObj.ConfigObj.Merchant.Language);
                    break;
                case PTxCore.CardEntryMethod.MagneticStripeSwipe:
                    _statsObj.Increment(StatsObject.Field.MsrSwipeSuccess);
                    break;
                case PTxCore.CardEntryMethod.MagneticStripeContactless:
                    _statsObj.Increment(StatsObject.Field.MsrTapSuccess);
                    break;
                case PTxCore.CardEntryMethod.EMVInsertChipCard:
                    _statsObj.Increment(StatsObject.Field.EmvInsertSuccess);
                    // The insert is counted before EmvStart runs. If EmvStart fails, a
                    // swipe-after-chip fallback flag sends the card out and loops back to card
                    // entry; without it the transaction ends.
                    if (txnObj.PINPadObj.EmvStart() == false)
                    {
                        if (txnObj.TagsObj.GetIntValue(TagsObject.Element.Fallback) == (int)PTxCore.Fallback.SwipeAfterChipNonSupported ||
                            txnObj.TagsObj.GetIntValue(TagsObject.Element.Fallback) == (int)PTxCore.Fallback.SwipeAfterChipFailed)
                        {
                            if (txnObj.PINPadObj.IsCardInserted == true)
                            {
                                txnObj.PINPadObj.EmvRemoveCard("");
                            }

                            return PTxEngineStateCode.PromptForCardEntry;
                        }
                        else
                        {
                            return PTxEngineStateCode.FinishTxn;
                        }
                    }
                    break;
                case PTxCore.CardEntryMethod.EMVTapChipCard:
                    _statsObj.Increment(StatsObject.Field.EmvTapSuccess);
                    break;
                default:
                    return PTxEngineStateCode.FinishTxn;
            }

            return PTxEngineStateCode.CardEntered;
        }

        /// <summary>
        /// Classifies the card and dispatches by entry method. SetTxnClass and SetCardBrand must
        /// both succeed, otherwise status CouldNotProcess, outcome Rejected and a CardNotSupported
        /// log end the transaction. doCardChecks reaches only the manual and magnetic stripe paths;
        /// an unknown entry method throws InvalidCardEntryMethod.
        /// </summary>
        public PTxEngineStateCode ProcessCard(PTxEngineTxnObject txnObj, bool doCardChecks)
        {
            Events.TriggerPosDisplayEvent(Message.GetOperatorText(Message.OperatorMessageID.PleaseWaitingProcessingCard));

            // Short-circuit: SetCardBrand runs only after SetTxnClass returns true, so a failed
            // class leaves the CardBrand tag untouched.
            if (PTxCore.SetTxnClass(txnObj.ConfigObj, txnObj.TagsObj) == false ||
                PTxCore.SetCardBrand(txnObj.ConfigObj, txnObj.TagsObj) == PTxCore.CardBrand.Unknown)
            {
                txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnStatus, (int)PTxCore.TxnStatus.CouldNotProcess);
                txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Rejected);
                Events.TriggerEventLog(this, new EventLogArgs(EventLogArgs.Level.Trace, Message.GetOperatorText(Message.OperatorMessageID.CardNotSupported), true));
                return PTxEngineStateCode.FinishTxn;
            }

            switch ((PTxCore.CardEntryMethod)txnObj.TagsObj.GetIntValue(TagsObject.Element.CardEntryMethod))
            {
                case PTxCore.CardEntryMethod.Manual:
                    return ProcessManualCard(txnObj, doCardChecks);
                case PTxCore.CardEntryMethod.MagneticStripeSwipe:
                case PTxCore.CardEntryMethod.MagneticStripeContactless:
                    return ProcessMsrCard(txnObj, doCardChecks);
                case PTxCore.CardEntryMethod.EMVInsertChipCard:
                    return ProcessEmvCard(txnObj);
                case PTxCore.CardEntryMethod.EMVTapChipCard:
                    return ProcessEmvContactlessCard(txnObj);
                default:
                    throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.InvalidCardEntryMethod)));
            }
        }

        /// <summary>
        /// Runs the chip transaction after ProcessEmvCard. A failed EmvExecute either resets the
        /// tags and loops back for a fallback swipe or ends. On success with full data, the
        /// signature flag is set from the card's result and the cryptogram decides: TC ends SAFed,
        /// ARQC goes to the host, AAC ends DeclinedOffline. With partial data the host is asked
        /// without consulting the cryptogram.
        /// </summary>
        public PTxEngineStateCode ProcessEmv(PTxEngineTxnObject txnObj)
        {
            CheckForTxnObjects(txnObj, true, false);

            Events.TriggerPosDisplayEvent(Message.GetOperatorText(Message.OperatorMessageID.PleaseWaitingProcessingCard));

            if (txnObj.PINPadObj.EmvExecute() == false)
            {
                if (txnObj.TagsObj.GetIntValue(TagsObject.Element.Fallback) == (int)PTxCore.Fallback.SwipeAfterChipNonSupported ||
                    txnObj.TagsObj.GetIntValue(TagsObject.Element.Fallback) == (int)PTxCore.Fallback.SwipeAfterChipFailed)
                {
                    if (txnObj.PINPadObj.IsCardInserted == true)
                    {
                        txnObj.PINPadObj.EmvRemoveCard("");
                    }

                    // The transaction tags are reset before looping back, so the fallback entry
                    // starts from reset tags rather than the failed chip read's values.
                    txnObj.TagsObj.ResetTransactionTags();
                    return PTxEngineStateCode.PromptForCardEntry;
                }
                else
                {
                    return PTxEngineStateCode.FinishTxn;
                }
            }

            // With full EMV data the signature decision comes from CardConfirmationData1; with
            // anything less it comes from the per-type signature list and override, and the method
            // returns HostAuthRequired straight away.
            if (txnObj.TagsObj.GetIntValue(TagsObject.Element.EmvDataCaptured) == (int)PTxCore.EmvTxnData.Full)
            {
                // The hex text becomes a byte array; fewer than three bytes clears the signature
                // flag.
                byte[] ccd1 = B2Utilities.StringToHexArray(txnObj.TagsObj.GetStringValue(TagsObject.Element.CardConfirmationData1));
                if (ccd1.Length >= 3)
                {
                    // Masking with 0x3F keeps the low six bits of the first byte, so 0x5E gives
                    // 0x1E and 0x43 gives 0x03, both among the three listed values.
                    byte cvmResult = (byte)(ccd1[0] & 0x3F);
                    switch (cvmResult)
                    {
                        case 0x03:
                        case 0x05:
                        case 0x1E:
                            // Even for the listed values a configured signature override clears
                            // the flag.
                            if (PTxCore.IsSignatureOverrideAllowed(txnObj.ConfigObj, txnObj.TagsObj) == false)
                            {
                                txnObj.TagsObj.SetBoolValue(TagsObject.Element.SignatureFlag, true);
                            }
                            else
                            {
                                txnObj.TagsObj.SetBoolValue(TagsObject.Element.SignatureFlag, false);
                            }
                            break;
                        default:
                            txnObj.TagsObj.SetBoolValue(TagsObject.Element.SignatureFlag, false);
                            break;
                    }
                }
                else
                {
                    txnObj.TagsObj.SetBoolValue(TagsObject.Element.SignatureFlag, false);
                }
            }
            else
            {
                if (Properties.TxnTypeListRequireSignature((PTxCore.TxnType)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnType)) == true &&
                    PTxCore.IsSignatureOverrideAllowed(txnObj.ConfigObj, txnObj.TagsObj) == false)
                {
                    txnObj.TagsObj.SetBoolValue(TagsObject.Element.SignatureFlag, true);
                }

                return PTxEngineStateCode.HostAuthRequired;
            }

            // With quick chip enabled the card is asked out as soon as the chip step ends, before
            // any host contact; FinishEmv then skips the second chip pass.
            if (txnObj.ConfigObj.EMV.EnableQuickChip == true && txnObj.PINPadObj.IsCardInserted == true)
            {
                txnObj.PINPadObj.EmvRemoveCard("");
            }

            // GetCryptogramType turns the tag's text into one of the handled byte values; any
            // other value throws EMVErrorInvalidMessage.
            switch (PTxCore.GetCryptogramType(txnObj.TagsObj.GetStringValue(TagsObject.Element.ApplicationCryptogramType)))
            {
                case 0x40: // TC
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.SAFed);

                    // With a host driver, a TC also asks the host for an offline approval; the
                    // outcome stays SAFed whatever that call returns.
                    if (txnObj.HostObj != null)
                    {
                        txnObj.HostObj.GetOfflineApproval();
                    }

                    return PTxEngineStateCode.FinishTxn;
                case 0x80: // ARQC
                    return PTxEngineStateCode.HostAuthRequired;
                case 0x00: // AAC
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.DeclinedOffline);
                    // Counted as an EMV offline decline, the same counter FinishEmv uses for card
                    // declines.
                    _statsObj.Increment(StatsObject.Field.EmvOfflineDecline);
                    return PTxEngineStateCode.FinishTxn;
                default:
                    throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.EMVErrorInvalidMessage)));
            }
        }

        /// <summary>
        /// Sends the authorisation and maps the host reply to an outcome. Cancelled transactions
        /// end at once, and voids of a stored record still flagged SafNotProcessed end as SAFed
        /// without a host message. After a true call, full-data chip inserts go to FinishEmv and
        /// the rest to FinishTxn; after a false call, full-data chip inserts still go to FinishEmv,
        /// NoResponse goes to MerchantStandIn, and the rest end with an outcome.
        /// </summary>
        public PTxEngineStateCode HostAuthorization(PTxEngineTxnObject txnObj)
        {
            CheckForTxnObjects(txnObj, true, true);

            // A transaction whose status is already Cancelled is not sent.
            if (txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnStatus) == (int)PTxCore.TxnStatus.Cancelled)
            {
                return PTxEngineStateCode.FinishTxn;
            }

            Events.TriggerPosDisplayEvent(Message.GetOperatorText(Message.OperatorMessageID.PleaseWaitingContactingHost));
            // The PIN pad shows a wait message while the host call blocks.
            txnObj.PINPadObj.DisplayText(Message.PINPadMessageID.PleaseWait, false);

            PTxCore.CardEntryMethod cardEntryMethod = (PTxCore.CardEntryMethod)txnObj.TagsObj.GetIntValue(TagsObject.Element.CardEntryMethod);
            PTxCore.TxnType txnType = (PTxCore.TxnType)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnType);

            // For the three void types the original record is looked up by the ID tag; an unsent
            // SAF original means the void is resolved locally, and FinishTransaction later deletes
            // that original record.
            if (txnType == PTxCore.TxnType.Void || txnType == PTxCore.TxnType.VoidRefund || txnType == PTxCore.TxnType.VoidPreAuthCompletion)
            {
                Guid txnRecordID = new Guid(txnObj.TagsObj.GetStringValue(TagsObject.Element.ID));
                if (txnRecordID == Guid.Empty)
                {
                    throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.InvalidTransactionID)));
                }

                TxnRecord txnRecord = _txnBatch.GetRecord(txnObj.ConfigObj.Host.HostDriverType, txnRecordID);
                if (txnRecord != null && txnRecord.SafNotProcessed == true)
                {
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.SAFed);
                    return PTxEngineStateCode.FinishTxn;
                }
            }

            if (txnObj.HostObj.Transaction() == true)
            {
                PTxCore.EmvTxnData emvTxnData = (PTxCore.EmvTxnData)txnObj.TagsObj.GetIntValue(TagsObject.Element.EmvDataCaptured);
                PTxCore.TxnStatus txnStatus = (PTxCore.TxnStatus)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnStatus);
                PTxCore.HostResult hostResult = (PTxCore.HostResult)txnObj.TagsObj.GetIntValue(TagsObject.Element.HostResult);

                switch (hostResult)
                {
                    case PTxCore.HostResult.Accepted:
                        // An Accepted or Referred reply with status CapturedStatusFile is treated
                        // as Failed and ends at once, skipping FinishEmv even for a chip insert.
                        if (txnStatus == PTxCore.TxnStatus.CapturedStatusFile)
                        {
                            txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Failed);
                            return PTxEngineStateCode.FinishTxn;
                        }
                        else
                        {
                            txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Approved);
                        }
                        break;
                    case PTxCore.HostResult.Referred:
                        if (txnStatus == PTxCore.TxnStatus.CapturedStatusFile)
                        {
                            txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Failed);
                            return PTxEngineStateCode.FinishTxn;
                        }
                        else
                        {
                            txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Referred);
                        }
                        break;
                    case PTxCore.HostResult.Declined:
                        // A contactless Mastercard or Maestro decline whose DE39 tag is "65" is
                        // not final: the cardholder is asked to insert the card, the tags are
                        // reset and card entry starts again.
                        PTxCore.CardBrand cardBrand = (PTxCore.CardBrand)txnObj.TagsObj.GetIntValue(TagsObject.Element.CardBrand);

                        if (cardEntryMethod == PTxCore.CardEntryMethod.EMVTapChipCard ||
                            cardEntryMethod == PTxCore.CardEntryMethod.MagneticStripeContactless)
                        {
                            if (cardBrand == PTxCore.CardBrand.Mastercard || cardBrand == PTxCore.CardBrand.Maestro)
                            {
                                if (txnObj.TagsObj.GetStringValue(TagsObject.Element.DE39) == "65")
                                {
                                    txnObj.PINPadObj.DisplayText(Message.PINPadMessageID.InsertCard, false);
                                    // Two-second pause so the insert-card text stays visible
                                    // before entry restarts.
                                    System.Threading.Thread.Sleep(2000);

                                    txnObj.TagsObj.ResetTransactionTags();
                                    return PTxEngineStateCode.PromptForCardEntry;
                                }
                            }
                        }

                        txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Declined);
                        break;
                    // HostResult values without a case here, such as NoResponse after a true call,
                    // leave the outcome as it was.
                    case PTxCore.HostResult.ConnectionFailed:
                        txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.ConnectionFailed);
                        break;
                    case PTxCore.HostResult.ReversalAccepted:
                    case PTxCore.HostResult.KeyExchangeRequired:
                        txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Unknown);
                        break;
                }

                // Full-data chip inserts continue to FinishEmv, where the PIN pad finishes the
                // card's part; every other entry ends here.
                if (cardEntryMethod == PTxCore.CardEntryMethod.EMVInsertChipCard && emvTxnData == PTxCore.EmvTxnData.Full)
                {
                    return PTxEngineStateCode.FinishEmv;
                }
                else
                {
                    return PTxEngineStateCode.FinishTxn;
                }
            }

            // Re-read after the failed Transaction call, so they show what the driver left in the
            // tags.
            PTxCore.HostResult hostResult2 = (PTxCore.HostResult)txnObj.TagsObj.GetIntValue(TagsObject.Element.HostResult);
            PTxCore.TxnStatus txnStatus2 = (PTxCore.TxnStatus)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnStatus);
            PTxCore.EmvTxnData emvTxnData2 = (PTxCore.EmvTxnData)txnObj.TagsObj.GetIntValue(TagsObject.Element.EmvDataCaptured);

            // A failed call on a full-data chip insert still goes to FinishEmv; an unknown,
            // invalid or bad-MAC host message is first reset to status Completed, so the card's
            // final cryptogram and HostResult decide the outcome there.
            if (cardEntryMethod == PTxCore.CardEntryMethod.EMVInsertChipCard && emvTxnData2 == PTxCore.EmvTxnData.Full)
            {
                if (txnStatus2 == PTxCore.TxnStatus.UnknownHostMessage ||
                    txnStatus2 == PTxCore.TxnStatus.InvalidHostResponse ||
                    txnStatus2 == PTxCore.TxnStatus.InvalidHostResponseMAC)
                {
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnStatus, (int)PTxCore.TxnStatus.Completed);
                }

                return PTxEngineStateCode.FinishEmv;
            }

            // HostResult Unknown gives DeclinedOffline, NoResponse hands over to MerchantStandIn
            // without setting an outcome, reversal or key-exchange results give Unknown, and
            // anything else gives Declined.
            if (hostResult2 == PTxCore.HostResult.Unknown)
            {
                txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.DeclinedOffline);
            }
            else if (hostResult2 == PTxCore.HostResult.NoResponse)
            {
                return PTxEngineStateCode.MerchantStandIn;
            }
            else if (hostResult2 == PTxCore.HostResult.ReversalAccepted || hostResult2 == PTxCore.HostResult.KeyExchangeRequired)
            {
                txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Unknown);
            }
            else
            {
                txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Declined);
            }

            return PTxEngineStateCode.FinishTxn;
        }

        /// <summary>
        /// Finishes the chip transaction after the host exchange. It returns FinishTxn at once for
        /// a cancelled transaction or when quick chip is enabled, since ProcessEmv already asked
        /// for the card then. Otherwise, after the PIN pad's EmvFinish, the card's final cryptogram
        /// together with HostResult gives the outcome.
        /// </summary>
        public PTxEngineStateCode FinishEmv(PTxEngineTxnObject txnObj)
        {
            CheckForTxnObjects(txnObj, true, false);

            if (txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnStatus) == (int)PTxCore.TxnStatus.Cancelled)
            {
                return PTxEngineStateCode.FinishTxn;
            }

            if (txnObj.ConfigObj.EMV.EnableQuickChip == true)
            {
                return PTxEngineStateCode.FinishTxn;
            }

            Events.TriggerPosDisplayEvent(Message.GetOperatorText(Message.OperatorMessageID.PleaseWaitingProcessingCard));

            PTxCore.CardEntryMethod cardEntryMethod = (PTxCore.CardEntryMethod)txnObj.TagsObj.GetIntValue(TagsObject.Element.CardEntryMethod);
            // HostResult is read before EmvFinish, so whatever the driver writes to it during that
            // call does not change the mapping below.
            PTxCore.HostResult hostResult = (PTxCore.HostResult)txnObj.TagsObj.GetIntValue(TagsObject.Element.HostResult);

            if (txnObj.PINPadObj.EmvFinish() == false)
            {
                // After a failed EmvFinish the host's response and display texts are removed, so
                // FinishTransaction falls back to its default texts; the outcome is Failed for
                // CapturedStatusFile and Unknown otherwise.
                txnObj.TagsObj.RemoveTag(TagsObject.Element.ResponseText);
                txnObj.TagsObj.RemoveTag(TagsObject.Element.TransactionStatusDisplay);

                PTxCore.TxnStatus txnStatus = (PTxCore.TxnStatus)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnStatus);
                if (txnStatus == PTxCore.TxnStatus.CapturedStatusFile)
                {
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Failed);
                }
                else
                {
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Unknown);
                }

                return PTxEngineStateCode.FinishTxn;
            }

            switch (PTxCore.GetCryptogramType(txnObj.TagsObj.GetStringValue(TagsObject.Element.ApplicationCryptogramType)))
            {
                case 0x40: // TC
                    // A final TC after a host decline or connection failure is treated as invalid
                    // and throws EMVErrorInvalidMessage.
                    if (hostResult == PTxCore.HostResult.Declined || hostResult == PTxCore.HostResult.ConnectionFailed)
                    {
                        throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.EMVErrorInvalidMessage)));
                    }
                    else if (hostResult == PTxCore.HostResult.ReversalAccepted || hostResult == PTxCore.HostResult.KeyExchangeRequired)
                    {
                        txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Unknown);
                    }
                    else if (hostResult == PTxCore.HostResult.NoResponse)
                    {
                        // NoResponse with a final TC is kept as SAFed, which FinishTransaction
                        // stores through AddSafRecord for types listed for storage.
                        txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.SAFed);
                    }
                    else if (hostResult == PTxCore.HostResult.Referred)
                    {
                        txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Referred);
                    }
                    else
                    {
                        txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Approved);
                    }
                    return PTxEngineStateCode.FinishTxn;
                case 0x00: // AAC
                    // Host accepted but the card returned AAC: the outcome becomes DeclinedByCard,
                    // the host texts and token or expiry updates are removed, and
                    // FinishTransaction later returns HostSendChipReversal for this case.
                    if (hostResult == PTxCore.HostResult.Accepted)
                    {
                        txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.DeclinedByCard);
                        txnObj.TagsObj.RemoveTag(TagsObject.Element.TransactionStatusDisplay);
                        txnObj.TagsObj.RemoveTag(TagsObject.Element.ResponseText);
                        txnObj.TagsObj.RemoveTag(TagsObject.Element.CardTokenUpdate);
                        txnObj.TagsObj.RemoveTag(TagsObject.Element.ExpiryDateUpdate);
                        _statsObj.Increment(StatsObject.Field.EmvOfflineDecline);
                    }
                    else if (hostResult == PTxCore.HostResult.Unknown)
                    {
                        txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.DeclinedOffline);
                        _statsObj.Increment(StatsObject.Field.EmvOfflineDecline);
                    }
                    else if (hostResult == PTxCore.HostResult.NoResponse)
                    {
                        // No host response together with an AAC hands the decision to
                        // MerchantStandIn.
                        return PTxEngineStateCode.MerchantStandIn;
                    }
                    else if (hostResult == PTxCore.HostResult.ReversalAccepted || hostResult == PTxCore.HostResult.KeyExchangeRequired)
                    {
                        txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Unknown);
                    }
                    else
                    {
                        txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Declined);
                    }
                    return PTxEngineStateCode.FinishTxn;
                default:
                    throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.EMVErrorInvalidMessage)));
            }
        }

        public PTxEngineStateCode MerchantStandIn(PTxEngineTxnObject txnObj)
        {
            PTxCore.CardEntryMethod cardEntryMethod = (PTxCore.CardEntryMethod)txnObj.TagsObj.GetIntValue(TagsObject.Element.CardEntryMethod);
            PTxCore.TxnType txnType = (PTxCore.TxnType)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnType);

            if (Properties.TxnTypeListMerchantStandin(txnType) == false ||
                txnObj.TagsObj.GetIntValue(TagsObject.Element.AmountTran) > txnObj.ConfigObj.Host.StandinFloorLimit)
            {
                txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Unknown);
                return PTxEngineStateCode.FinishTxn;
            }

            if (cardEntryMethod == PTxCore.CardEntryMethod.EMVInsertChipCard)
            {
                if (txnObj.TagsObj.GetStringValue(TagsObject.Element.ApplicationLabel) != "Visa DEBIT" &&
                    txnObj.TagsObj.GetIntValue(TagsObject.Element.CountryCode) == (int)txnObj.ConfigObj.Merchant.CountryCode &&
                    B2Utilities.BinaryAnd(txnObj.TagsObj.GetStringValue(TagsObject.Element.TerminalVerificationResults), txnObj.ConfigObj.EMV.StandinTvrMask, 40) == "0000000000" &&
                    B2Utilities.BinaryAnd(txnObj.TagsObj.GetStringValue(TagsObject.Element.TransactionStatusInformation), txnObj.ConfigObj.EMV.StandinTsiMask, 16) == txnObj.ConfigObj.EMV.StandinTsiMask)
                {
                    if (txnObj.HostObj != null && txnObj.HostObj.GetOfflineApproval() == true)
                    {
                        txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnStatus, (int)PTxCore.TxnStatus.Completed);
                        // The type is rewritten to OfflinePurchase, so the record
                        // FinishTransaction builds carries that type.
                        txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnType, (int)PTxCore.TxnType.OfflinePurchase);
                        txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.StandInApproved);
                    }
                }
            }
            else if (cardEntryMethod == PTxCore.CardEntryMethod.EMVTapChipCard)
            {
                // No Standin for Contactless yet
            }
            else if (cardEntryMethod == PTxCore.CardEntryMethod.MagneticStripeSwipe || cardEntryMethod == PTxCore.CardEntryMethod.MagneticStripeContactless)
            {
                // Swipes taken as a chip fallback never stand in; for the others the second
                // service-code character must not be '2'.
                if (txnObj.TagsObj.GetIntValue(TagsObject.Element.Fallback) != (int)PTxCore.Fallback.SwipeAfterChipNonSupported &&
                    txnObj.TagsObj.GetIntValue(TagsObject.Element.Fallback) != (int)PTxCore.Fallback.SwipeAfterChipFailed &&
                    txnObj.TagsObj.GetStringValue(TagsObject.Element.ServiceCode)[1] != '2')
                {
                    if (txnObj.HostObj != null && txnObj.HostObj.GetOfflineApproval() == true)
                    {
                        txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnStatus, (int)PTxCore.TxnStatus.Completed);
                        txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnType, (int)PTxCore.TxnType.OfflinePurchase);
                        txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.StandInApproved);
                    }
                }
            }

            return PTxEngineStateCode.FinishTxn;
        }

        /// <summary>
        /// Closes out a card transaction: logs the result, fills default cardholder and merchant
        /// texts, shows them on the POS and PIN pad, captures a signature, asks for
        /// age-verification details, stores approvals in the batch, asks for the card, prints
        /// receipts and shows the welcome screen. Returns HostSendChipReversal when a host-accepted
        /// chip insert did not end approved, HostSendAdjustment when the host asks for one,
        /// otherwise Finished.
        /// </summary>
        public PTxEngineStateCode FinishTransaction(PTxEngineTxnObject txnObj)
        {
            CheckForTxnObjects(txnObj, true, false);

            // All five values are read once here; the later branches keep using these copies even
            // if a step below writes new tag values.
            PTxCore.TxnType txnType = (PTxCore.TxnType)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnType);
            PTxCore.TxnStatus txnStatus = (PTxCore.TxnStatus)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnStatus);
            PTxCore.TxnOutcome txnOutcome = (PTxCore.TxnOutcome)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnOutcome);
            PTxCore.HostResult hostResult = (PTxCore.HostResult)txnObj.TagsObj.GetIntValue(TagsObject.Element.HostResult);
            PTxCore.CardEntryMethod cardEntryMethod = (PTxCore.CardEntryMethod)txnObj.TagsObj.GetIntValue(TagsObject.Element.CardEntryMethod);

            if (txnStatus == PTxCore.TxnStatus.Completed)
            {
                Events.TriggerEventLog(this, new EventLogArgs(EventLogArgs.Level.Trace, txnOutcome.ToDescription()));
            }
            else
            {
                // The error form here puts the outcome before the status, the reverse order of the
                // admin steps' log lines.
                Events.TriggerEventLog(this, new EventLogArgs(EventLogArgs.Level.Trace, txnOutcome.ToDescription() + ": " + txnStatus.ToDescription(), true));
            }

            if (txnStatus == PTxCore.TxnStatus.Completed)
            {
                if (txnOutcome == PTxCore.TxnOutcome.Approved || txnOutcome == PTxCore.TxnOutcome.SAFed || txnOutcome == PTxCore.TxnOutcome.StandInApproved || txnOutcome == PTxCore.TxnOutcome.Referred)
                {
                    Events.TriggerEventLog(this, new EventLogArgs(EventLogArgs.Level.Detail, "Approval Code: " + txnObj.TagsObj.GetStringValue(TagsObject.Element.AuthCode)));
                }

                // Texts already set by the host driver win; each default below is used only when
                // the tag is empty and is written back into the tags.
                string cardholderDisplay = txnObj.TagsObj.GetStringValue(TagsObject.Element.TransactionStatusDisplay);
                string merchantDisplay = txnObj.TagsObj.GetStringValue(TagsObject.Element.ResponseText);

                switch (txnOutcome)
                {
                    case PTxCore.TxnOutcome.Approved:
                    case PTxCore.TxnOutcome.SAFed:
                    case PTxCore.TxnOutcome.StandInApproved:
                    case PTxCore.TxnOutcome.Referred:
                        if (cardholderDisplay.Length == 0)
                        {
                            // Uses the transaction's LanguageID, which the UnionPay swipe path may
                            // have taken from the card rather than the merchant.
                            cardholderDisplay = Message.GetPINPadText(Message.PINPadMessageID.Approved, (PTxCore.Language)txnObj.TagsObj.GetIntValue(TagsObject.Element.LanguageID));
                            txnObj.TagsObj.SetStringValue(TagsObject.Element.TransactionStatusDisplay, cardholderDisplay);
                        }
                        if (merchantDisplay.Length == 0)
                        {
                            merchantDisplay = Message.GetOperatorText(Message.OperatorMessageID.DisplayAuthCode);
                            // The merchant default is the DisplayAuthCode text, a space and the
                            // approval code.
                            merchantDisplay = merchantDisplay + " " + txnObj.TagsObj.GetStringValue(TagsObject.Element.AuthCode);
                            txnObj.TagsObj.SetStringValue(TagsObject.Element.ResponseText, merchantDisplay);
                        }
                        break;
                    case PTxCore.TxnOutcome.Declined:
                    case PTxCore.TxnOutcome.DeclinedOffline:
                    case PTxCore.TxnOutcome.DeclinedByCard:
                    case PTxCore.TxnOutcome.ConnectionFailed:
                        if (cardholderDisplay.Length == 0)
                        {
                            cardholderDisplay = Message.GetPINPadText(Message.PINPadMessageID.Declined, (PTxCore.Language)txnObj.TagsObj.GetIntValue(TagsObject.Element.LanguageID));
                            txnObj.TagsObj.SetStringValue(TagsObject.Element.TransactionStatusDisplay, cardholderDisplay);
                        }
                        if (merchantDisplay.Length == 0)
                        {
                            merchantDisplay = Message.GetOperatorText(Message.OperatorMessageID.Declined);
                            txnObj.TagsObj.SetStringValue(TagsObject.Element.ResponseText, merchantDisplay);
                        }
                        break;
                    // A Completed outcome gets no default text.
                    case PTxCore.TxnOutcome.Completed:
                        break;
                    default:
                        if (cardholderDisplay.Length == 0)
                        {
                            cardholderDisplay = Message.GetPINPadText(Message.PINPadMessageID.TransactionNotCompleted, (PTxCore.Language)txnObj.TagsObj.GetIntValue(TagsObject.Element.LanguageID));
                            txnObj.TagsObj.SetStringValue(TagsObject.Element.TransactionStatusDisplay, cardholderDisplay);
                        }
                        if (merchantDisplay.Length == 0)
                        {
                            merchantDisplay = Message.GetOperatorText(Message.OperatorMessageID.TransactionApprovedDeclinedOrFailed);
                            txnObj.TagsObj.SetStringValue(TagsObject.Element.ResponseText, merchantDisplay);
                        }
                        break;
                }

                // Display the results to the merchant
                if (merchantDisplay.Length > 0)
                {
                    Events.TriggerEventLog(this, new EventLogArgs(EventLogArgs.Level.Detail, "Merchant Display: " + merchantDisplay));
                    Events.TriggerPosDisplayEvent(merchantDisplay);
                }

                // Display the results to the cardholder
                if (cardholderDisplay.Length > 0)
                {
                    Events.TriggerEventLog(this, new EventLogArgs(EventLogArgs.Level.Detail, "Cardholder Display: " + cardholderDisplay));
                    // With a card still inserted the result text is shown as part of the removal
                    // request; otherwise it is displayed and held for two seconds.
                    if (txnObj.PINPadObj.IsCardInserted == true)
                    {
                        txnObj.PINPadObj.EmvRemoveCard(cardholderDisplay);
                    }
                    else
                    {
                        txnObj.PINPadObj.DisplayText(cardholderDisplay, false);
                        System.Threading.Thread.Sleep(2000);
                    }
                }
            }
            else
            {
                // For a non-completed status only the POS gets "outcome - status"; the PIN pad
                // shows a failure message only when a card entry method was recorded.
                Events.TriggerPosDisplayEvent(txnOutcome.ToDescription() + " - " + txnStatus.ToDescription());

                if (cardEntryMethod != PTxCore.CardEntryMethod.Unknown)
                {
                    // Host message errors show TransactionHasFailed; any other non-completed
                    // status shows TransactionNotCompleted.
                    if (txnStatus == PTxCore.TxnStatus.UnknownHostMessage || txnStatus == PTxCore.TxnStatus.InvalidHostResponseMAC || txnStatus == PTxCore.TxnStatus.InvalidHostResponse)
                    {
                        txnObj.PINPadObj.DisplayText(Message.PINPadMessageID.TransactionHasFailed, false);
                    }
                    else
                    {
                        txnObj.PINPadObj.DisplayText(Message.PINPadMessageID.TransactionNotCompleted, false);
                    }

                    System.Threading.Thread.Sleep(2000);
                }
            }

            // Signature capture runs only for approving outcomes when a card step set
            // SignatureFlag and the PIN pad reports signature capture support.
            if (txnOutcome == PTxCore.TxnOutcome.SAFed || txnOutcome == PTxCore.TxnOutcome.Approved || txnOutcome == PTxCore.TxnOutcome.StandInApproved || txnOutcome == PTxCore.TxnOutcome.Referred)
            {
                if (txnObj.TagsObj.GetBoolValue(TagsObject.Element.SignatureFlag) == true && txnObj.PINPadObj.IsSignatureCaptureSupported == true)
                {
                    Events.TriggerPosDisplayEvent(Message.GetOperatorText(Message.OperatorMessageID.WaitingForSignature));
                    PINPadBase.PINPadEvent pinpadEvent = txnObj.PINPadObj.GetSignatureCapture(null);
                    if (pinpadEvent != PINPadBase.PINPadEvent.SUCCESS)
                    {
                        txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnStatus, (int)PTxCore.TxnStatus.Completed);
                    }
                }
            }

            // Age details are asked only for an approved transaction flagged AgeVerified: a
            // missing document type (1 to 15 letters or digits), and an age when AgeVerifyAge is
            // below zero (0 to 5 digits).
            if (txnOutcome == PTxCore.TxnOutcome.Approved && txnObj.TagsObj.GetBoolValue(TagsObject.Element.AgeVerified) == true)
            {
                string docType = txnObj.TagsObj.GetStringValue(TagsObject.Element.AgeVerifyDocType);
                if (docType == null || docType.Length == 0)
                {
                    Events.TriggerCallbackEvent(txnObj, TagsObject.Element.AgeVerifyDocType, 1, 15, "^[a-zA-Z0-9]*$", false);
                }

                int docAge = txnObj.TagsObj.GetIntValue(TagsObject.Element.AgeVerifyAge);
                if (docAge < 0)
                {
                    Events.TriggerCallbackEvent(txnObj, TagsObject.Element.AgeVerifyAge, 0, 5, "^[0-9]+$", true);
                }
            }

            // Batch storage happens only with a host driver and only for SAFed, Approved,
            // StandInApproved or Referred outcomes.
            if (txnObj.ConfigObj.Host.HostDriverType != PTxCoreHostDriverType.None)
            {
                if (txnOutcome == PTxCore.TxnOutcome.SAFed || txnOutcome == PTxCore.TxnOutcome.Approved || txnOutcome == PTxCore.TxnOutcome.StandInApproved || txnOutcome == PTxCore.TxnOutcome.Referred)
                {
                    // Built from the final tags, after the default texts above were written back.
                    txnObj.TxnRecordObj = new TxnRecord(txnObj.ConfigObj, txnObj.TagsObj);

                    // For voids: an original still flagged SafNotProcessed is deleted so neither
                    // is sent; otherwise the void is added as a new record and the original is
                    // marked Voided, which StartVoidTransaction checks to refuse a second void. A
                    // missing original stores nothing.
                    if (txnType == PTxCore.TxnType.Void || txnType == PTxCore.TxnType.VoidRefund || txnType == PTxCore.TxnType.VoidPreAuthCompletion)
                    {
                        Guid txnRecordID = new Guid(txnObj.TagsObj.GetStringValue(TagsObject.Element.ID));
                        if (txnRecordID == Guid.Empty)
                        {
                            throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.InvalidTransactionID)));
                        }

                        TxnRecord txnRecord = _txnBatch.GetRecord(txnObj.ConfigObj.Host.HostDriverType, txnRecordID);
                        if (txnRecord != null)
                        {
                            if (txnRecord.SafNotProcessed == true)
                            {
                                _txnBatch.DeleteRecord(txnObj.ConfigObj.Host.HostDriverType, txnRecordID);
                            }
                            else
                            {
                                _txnBatch.AddRecord(txnObj.ConfigObj.Host.HostDriverType, txnObj.TxnRecordObj);

                                txnRecord.Voided = true;
                                _txnBatch.UpdateRecord(txnObj.ConfigObj.Host.HostDriverType, txnRecord);
                            }
                        }
                    }
                    else if (txnType == PTxCore.TxnType.PreAuthCompletionOnline)
                    {
                        // The completion is stored as its own record and the original
                        // pre-authorisation is marked Completed, which StartCompletionTransaction
                        // checks to refuse a second completion.
                        _txnBatch.AddRecord(txnObj.ConfigObj.Host.HostDriverType, txnObj.TxnRecordObj);

                        Guid txnRecordID = new Guid(txnObj.TagsObj.GetStringValue(TagsObject.Element.ID));
                        if (txnRecordID == Guid.Empty)
                        {
                            throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.InvalidTransactionID)));
                        }

                        TxnRecord txnRecord = _txnBatch.GetRecord(txnObj.ConfigObj.Host.HostDriverType, txnRecordID);
                        if (txnRecord != null)
                        {
                            txnRecord.Completed = true;
                            _txnBatch.UpdateRecord(txnObj.ConfigObj.Host.HostDriverType, txnRecord);
                        }
                    }
                    else if (Properties.TxnTypeListStoreInDatabase(txnType) == true)
                    {
                        // Other types listed for storage: offline approvals (SAFed,
                        // StandInApproved) are flagged SafNotProcessed and added through
                        // AddSafRecord, online approvals through AddRecord.
                        if (txnOutcome == PTxCore.TxnOutcome.SAFed || txnOutcome == PTxCore.TxnOutcome.StandInApproved)
                        {
                            txnObj.TxnRecordObj.SafNotProcessed = true;
                            _txnBatch.AddSafRecord(txnObj.ConfigObj.Host.HostDriverType, txnObj.TxnRecordObj);
                        }
                        else
                        {
                            _txnBatch.AddRecord(txnObj.ConfigObj.Host.HostDriverType, txnObj.TxnRecordObj);
                        }
                    }
                }
            }

            // A card still inserted, for instance when no cardholder text was shown, is asked out
            // before receipts print.
            if (txnObj.PINPadObj.IsCardInserted == true)
            {
                txnObj.PINPadObj.EmvRemoveCard("");
            }

            if (txnObj.HostObj != null)
            {
                // A receipt prints when the status is Completed, when an approval ID came back, or
                // when any HostResult other than Unknown was recorded.
                bool printFlag = false;

                if (txnStatus == PTxCore.TxnStatus.Completed)
                {
                    printFlag = true;
                }
                else if (txnObj.TagsObj.GetStringValue(TagsObject.Element.AuthIDResponse).Length > 0)
                {
                    printFlag = true;
                }
                else if (hostResult != PTxCore.HostResult.Unknown)
                {
                    printFlag = true;
                }

                if (printFlag == true)
                {
                    // Tokenization prints no merchant copy, and a pre-authorisation prints one
                    // only when PrintPreAuthMerchantCopy is set.
                    if (txnType != PTxCore.TxnType.Tokenization)
                    {
                        if (txnType != PTxCore.TxnType.PreAuthOnline || this.Properties.PrintPreAuthMerchantCopy == true)
                        {
                            txnObj.HostObj.PrintReceipt(PrinterBase.PrinterEventType.MerchantCopyVoid);
                        }
                    }

                    // Customer copies are skipped for completions, unreferenced transactions and
                    // tokenization.
                    if (txnType != PTxCore.TxnType.PreAuthCompletionOnline && txnType != PTxCore.TxnType.Unreferenced && txnType != PTxCore.TxnType.Tokenization)
                    {
                        txnObj.HostObj.PrintReceipt(PrinterBase.PrinterEventType.CustomerCopyVoid);
                    }
                }
            }

            // The welcome screen is shown before any follow-up step, so a reversal or adjustment
            // runs with the PIN pad already idle.
            txnObj.PINPadObj.DisplayWelcomeScreen();

            // Uses the copies read at the top: a host-accepted chip insert that ended
            // DeclinedByCard, Unknown or Failed goes on to HostSendChipReversal.
            if (hostResult == PTxCore.HostResult.Accepted && cardEntryMethod == PTxCore.CardEntryMethod.EMVInsertChipCard)
            {
                if (txnOutcome == PTxCore.TxnOutcome.DeclinedByCard ||
                    txnOutcome == PTxCore.TxnOutcome.Unknown || 
                    txnOutcome == PTxCore.TxnOutcome.Failed)
                {
                    return PTxEngineStateCode.HostSendChipReversal;
                }
            }

            // IsAdjustmentReqd is asked only after an approval with a host driver present.
            if (txnOutcome == PTxCore.TxnOutcome.Approved && txnObj.HostObj != null && txnObj.HostObj.IsAdjustmentReqd() == true)
            {
                return PTxEngineStateCode.HostSendAdjustment;
            }
            else
            {
                return PTxEngineStateCode.Finished;
            }
        }

        /// <summary>
        /// Reverses a host-accepted chip transaction the card did not complete. Status is forced to
        /// Completed first; DeclinedByCard uses ChipReversalAfterTC and any other outcome
        /// ChipReversalBeforeTC. A false driver return throws FailedToExecuteChipReversal; the
        /// outcome tag is not changed here.
        /// </summary>
        public PTxEngineStateCode HostSendChipReversal(PTxEngineTxnObject txnObj)
        {
            CheckForTxnObjects(txnObj, true, true);

            txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnStatus, (int)PTxCore.TxnStatus.Completed);

            bool success;
            // DeclinedByCard is the outcome FinishEmv sets when the host accepted but the card
            // returned AAC.
            PTxCore.TxnOutcome txnOutcome = (PTxCore.TxnOutcome)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnOutcome);

            if (txnOutcome == PTxCore.TxnOutcome.DeclinedByCard)
            {
                success = txnObj.HostObj.Reversal(PTxCore.ReversalType.ChipReversalAfterTC);
            }
            else
            {
                success = txnObj.HostObj.Reversal(PTxCore.ReversalType.ChipReversalBeforeTC);
            }
            
            if (success == false)
            {
                throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.FailedToExecuteChipReversal)));
            }

            return PTxEngineStateCode.Finished;
        }

        /// <summary>
        /// Online reversal of the current, usually reopened, transaction; no PIN pad is required.
        /// The host must allow reversing its type and class, the tags are reset, and the reversal
        /// is sent. Accepted or ReversalAccepted gives Approved and deletes the record named by the
        /// ID tag, Declined gives Declined, and a false return throws FailedToExecuteReversal.
        /// </summary>
        public PTxEngineStateCode HostSendReversal(PTxEngineTxnObject txnObj)
        {
            CheckForTxnObjects(txnObj, false, true);

            Events.StartEventLog("EventLog.txt", PTxCore.ReversalType.Online.ToDescription());
            Events.TriggerPosDisplayEvent(Message.GetOperatorText(Message.OperatorMessageID.PleaseWaitingContactingHost));

            // Class and type are the transaction's own, so the host rule checks what is being
            // reversed.
            PTxCore.TxnClass txnClass = (PTxCore.TxnClass)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnClass);
            PTxCore.TxnType txnType = (PTxCore.TxnType)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnType);

            if (txnObj.HostObj.isReversalAllowed(txnType, txnClass) == false)
            {
                throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.InvalidTransaction)));
            }

            // Resetting before the call means outcome, host result and texts reflect only the
            // reversal reply, not the original transaction's.
            txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Unknown);
            txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnStatus, (int)PTxCore.TxnStatus.Completed);
            txnObj.TagsObj.SetIntValue(TagsObject.Element.HostResult, (int)PTxCore.HostResult.Unknown);
            txnObj.TagsObj.RemoveTag(TagsObject.Element.ResponseText);
            txnObj.TagsObj.RemoveTag(TagsObject.Element.TransactionStatusDisplay);
            txnObj.TagsObj.RemoveTag(TagsObject.Element.ExpiryDateUpdate);
            txnObj.TagsObj.RemoveTag(TagsObject.Element.CardTokenUpdate);

            if (txnObj.HostObj.Reversal(PTxCore.ReversalType.Online) == true)
            {
                PTxCore.HostResult hostResult = (PTxCore.HostResult)txnObj.TagsObj.GetIntValue(TagsObject.Element.HostResult);

                if (hostResult == PTxCore.HostResult.Accepted || hostResult == PTxCore.HostResult.ReversalAccepted)
                {
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Approved);

                    // The ID tag names the batch entry to remove; the reversal itself is not
                    // stored.
                    Guid txnRecordID = new Guid(txnObj.TagsObj.GetStringValue(TagsObject.Element.ID));
                    _txnBatch.DeleteRecord(txnObj.ConfigObj.Host.HostDriverType, txnRecordID);
                }
                else if (hostResult == PTxCore.HostResult.Declined)
                {
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Declined);
                }
                else if (hostResult == PTxCore.HostResult.KeyExchangeRequired)
                {
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Unknown);
                }
            }
            else
            {
                throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.FailedToExecuteReversal)));
            }

            PTxCore.TxnStatus txnStatus = (PTxCore.TxnStatus)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnStatus);
            PTxCore.TxnOutcome txnOutcome = (PTxCore.TxnOutcome)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnOutcome);

            if (txnStatus == PTxCore.TxnStatus.Completed)
            {
                Events.TriggerEventLog(this, new EventLogArgs(EventLogArgs.Level.Trace, txnOutcome.ToDescription()));
            }
            else
            {
                Events.TriggerEventLog(this, new EventLogArgs(EventLogArgs.Level.Trace, txnStatus.ToDescription() + ": " + txnOutcome.ToDescription(), true));
            }

            return PTxEngineStateCode.Finished;
        }

        /// <summary>
        /// Follows FinishTransaction when the host wants an adjustment. The current type is copied
        /// into TxnTypeOriginal, the host's Adjustment runs, and when it returns true the record is
        /// rebuilt from the tags and written back under the same Guid. TxnRecordObj is set by
        /// FinishTransaction for any approval with a host driver.
        /// </summary>
        public PTxEngineStateCode HostSendAdjustment(PTxEngineTxnObject txnObj)
        {
            CheckForTxnObjects(txnObj, true, true);

            Events.TriggerEventLog(this, new EventLogArgs(EventLogArgs.Level.Header, "SAF: " + PTxCore.TxnType.Adjust.ToDescription()));

            PTxCore.TxnType txnType = (PTxCore.TxnType)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnType);
            // The type tag itself is not changed; only its copy in TxnTypeOriginal is written.
            txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnTypeOriginal, (int)txnType);

            if (txnObj.HostObj.Adjustment() == true)
            {
                // The Guid of the record FinishTransaction built is reused, so UpdateRecord
                // targets that same record.
                Guid txnRecordID = txnObj.TxnRecordObj.ID;
                txnObj.TxnRecordObj = new TxnRecord(txnObj.ConfigObj, txnObj.TagsObj);
                txnObj.TxnRecordObj.ID = txnRecordID;
                _txnBatch.UpdateRecord(txnObj.ConfigObj.Host.HostDriverType, txnObj.TxnRecordObj);
            }

            PTxCore.TxnStatus txnStatus = (PTxCore.TxnStatus)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnStatus);
            PTxCore.TxnOutcome txnOutcome = (PTxCore.TxnOutcome)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnOutcome);

            if (txnStatus == PTxCore.TxnStatus.Completed)
            {
                Events.TriggerEventLog(this, new EventLogArgs(EventLogArgs.Level.Trace, txnOutcome.ToDescription()));
            }
            else
            {
                Events.TriggerEventLog(this, new EventLogArgs(EventLogArgs.Level.Trace, txnStatus.ToDescription() + ": " + txnOutcome.ToDescription(), true));
            }

            return PTxEngineStateCode.Finished;
        }

        /// <summary>
        /// Starts voiding a transaction reopened with its record ID. The stored type picks the void
        /// type: purchase-like types give Void, Refund gives VoidRefund, PreAuthOnline gives
        /// VoidPreAuthCompletion, anything else throws. An already voided record or branch mode
        /// throws, host leftovers are cleared, and the host must allow the void for the original
        /// entry method. Returns PromptForCardEntry or, for SAF-type voids, FinishTxn as SAFed.
        /// </summary>
        public PTxEngineStateCode StartVoidTransaction(PTxEngineTxnObject txnObj)
        {
            CheckForTxnObjects(txnObj, false, false);

            PTxCore.TxnType txnTypeOrig = (PTxCore.TxnType)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnType);
            PTxCore.TxnType txnType;

            switch (txnTypeOrig)
            {
                case PTxCore.TxnType.Purchase:
                case PTxCore.TxnType.PreAuthCompletionOnline:
                case PTxCore.TxnType.PurchaseCashback:
                case PTxCore.TxnType.Withdrawal:
                case PTxCore.TxnType.Unreferenced:
                case PTxCore.TxnType.OfflinePurchase:
                    txnType = PTxCore.TxnType.Void;
                    break;
                case PTxCore.TxnType.Refund:
                    txnType = PTxCore.TxnType.VoidRefund;
                    break;
                case PTxCore.TxnType.PreAuthOnline:
                    txnType = PTxCore.TxnType.VoidPreAuthCompletion;
                    break;
                default:
                    throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.InvalidTransactionType)));
            }

            int amount = txnObj.TagsObj.GetIntValue(TagsObject.Element.AmountTran);
            Events.StartEventLog("EventLog.txt", txnType.ToDescription() + ": " + LanguageUtils.GetAmountString(amount, txnObj.ConfigObj.Merchant.CurrencyCode));

            // TxnRecordObj must be set, so this only works on a transaction opened with a record
            // ID; Voided is the flag FinishTransaction sets on the original.
            if (txnObj.TxnRecordObj.Voided == true)
            {
                throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.AlreadyVoided)));
            }

            if (txnObj.ConfigObj.Terminal.EnableBranchTerminal == true)
            {
                throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.NotSupportedBranchMode)));
            }

            // Clears the original's host reply, issuer data, display texts and updates so the void
            // starts from a clean result, with status Completed and outcome Unknown.
            txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnStatus, (int)PTxCore.TxnStatus.Completed);
            txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Unknown);
            txnObj.TagsObj.SetStringValue(TagsObject.Element.TransmissionDate, String.Format(CultureInfo.InvariantCulture, "{0:yyMMdd}", DateTime.Now));
            txnObj.TagsObj.SetStringValue(TagsObject.Element.TransmissionTime, String.Format(CultureInfo.InvariantCulture, "{0:HHmmss}", DateTime.Now));
            txnObj.TagsObj.RemoveTag(TagsObject.Element.IssuerAuthenticationData);
            txnObj.TagsObj.RemoveTag(TagsObject.Element.IssuerScript1);
            txnObj.TagsObj.RemoveTag(TagsObject.Element.IssuerScript2);
            txnObj.TagsObj.SetIntValue(TagsObject.Element.HostResult, (int)PTxCore.HostResult.Unknown);
            txnObj.TagsObj.RemoveTag(TagsObject.Element.HostResponseCode);
            txnObj.TagsObj.RemoveTag(TagsObject.Element.ResponseText);
            txnObj.TagsObj.RemoveTag(TagsObject.Element.TransactionStatusDisplay);
            txnObj.TagsObj.RemoveTag(TagsObject.Element.ExpiryDateUpdate);
            txnObj.TagsObj.RemoveTag(TagsObject.Element.CardTokenUpdate);

            // The original type is kept in TxnTypeOriginal, which GetCardReEntry checks for
            // Unreferenced originals.
            txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnType, (int)txnType);
            txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnTypeOriginal, (int)txnTypeOrig);
            // Class and entry method are the original's, read from the reopened tags.
            PTxCore.TxnClass txnClass = (PTxCore.TxnClass)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnClass);
            PTxCore.CardEntryMethod CEMethod = (PTxCore.CardEntryMethod)txnObj.TagsObj.GetIntValue(TagsObject.Element.CardEntryMethod);

            switch (CEMethod)
            {
                case PTxCore.CardEntryMethod.Manual:
                    if (txnObj.HostObj != null && txnObj.HostObj.IsManualTransactionTypeAllowed(txnType, txnClass) == false)
                    {
                        txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnStatus, (int)PTxCore.TxnStatus.CouldNotProcess);
                        throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.InvalidTransaction)));
                    }
                    break;
                case PTxCore.CardEntryMethod.MagneticStripeSwipe:
                case PTxCore.CardEntryMethod.MagneticStripeContactless:
                    if (txnObj.HostObj != null && txnObj.HostObj.IsMsrTransactionTypeAllowed(txnType, txnClass) == false)
                    {
                        txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnStatus, (int)PTxCore.TxnStatus.CouldNotProcess);
                        throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.InvalidTransaction)));
                    }
                    break;
                case PTxCore.CardEntryMethod.EMVInsertChipCard:
                case PTxCore.CardEntryMethod.EMVTapChipCard:
                    // ApplicationType is the key for both AID lookups: an insert must be in the
                    // contact EMV list, a tap in the contactless list, before the host rule is
                    // checked.
                    string appLabel = txnObj.TagsObj.GetStringValue(TagsObject.Element.ApplicationType);
                    if (CEMethod == PTxCore.CardEntryMethod.EMVInsertChipCard && txnObj.ConfigObj.EMV.RetrieveAid(appLabel) == null)
                    {
                        txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnStatus, (int)PTxCore.TxnStatus.CouldNotProcess);
                        throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.AidNotSupported)));
                    }
                    if (CEMethod == PTxCore.CardEntryMethod.EMVTapChipCard && txnObj.ConfigObj.Contactless.RetrieveAid(appLabel) == null)
                    {
                        txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnStatus, (int)PTxCore.TxnStatus.CouldNotProcess);
                        throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.AidNotSupported)));
                    }
                    if (txnObj.HostObj != null && txnObj.HostObj.IsEmvTransactionTypeAllowed(txnType, txnClass, appLabel) == false)
                    {
                        txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnStatus, (int)PTxCore.TxnStatus.CouldNotProcess);
                        throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.InvalidTransaction)));
                    }
                    break;
                default:
                    throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.InvalidTransaction)));
            }

            // Types the core does not treat as SAF, or any void when CardReentryOnVoids is set,
            // need the card again, with DE39 removed first. SAF-type voids need no card: the
            // outcome is SAFed, the signature flag follows the per-type list and override, and
            // FinishTxn is next.
            if (PTxCore.IsSafTransaction(txnType, (PTxCore.TxnClass)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnClass)) == false ||
                Properties.CardReentryOnVoids == true)
            {
                txnObj.TagsObj.RemoveTag(TagsObject.Element.DE39);
                return PTxEngineStateCode.PromptForCardEntry;
            }
            else
            {
                txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.SAFed);

                if (Properties.TxnTypeListRequireSignature(txnType) == true && PTxCore.IsSignatureOverrideAllowed(txnObj.ConfigObj, txnObj.TagsObj) == false)
                {
                    txnObj.TagsObj.SetBoolValue(TagsObject.Element.SignatureFlag, true);
                }

                return PTxEngineStateCode.FinishTxn;
            }
        }

        /// <summary>
        /// Completes a stored pre-authorisation reopened with its record ID. The type becomes
        /// PreAuthCompletionOnline with PreAuthOnline kept in TxnTypeOriginal, any amount above the
        /// authorised one is written as the tip, and host leftovers are cleared. With processAsSaf
        /// it ends as SAFed; otherwise EmvDataCaptured becomes None and the host is asked directly,
        /// with no card entry.
        /// </summary>
        public PTxEngineStateCode StartCompletionTransaction(PTxEngineTxnObject txnObj, bool processAsSaf)
        {
            CheckForTxnObjects(txnObj, false, false);

            int amount = txnObj.TagsObj.GetIntValue(TagsObject.Element.AmountTran);
            Events.StartEventLog("EventLog.txt", PTxCore.TxnType.PreAuthCompletionOnline.ToDescription() + ": " + LanguageUtils.GetAmountString(amount, txnObj.ConfigObj.Merchant.CurrencyCode));

            // Checked against the stored record: one that is not a PreAuthOnline, or one already
            // marked Completed by an earlier completion, throws NoPrimaryAuth.
            if (txnObj.TxnRecordObj.TxnType != PTxCore.TxnType.PreAuthOnline ||
                txnObj.TxnRecordObj.Completed == true)
            {
                throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.NoPrimaryAuth)));
            }

            if (txnObj.ConfigObj.Terminal.EnableBranchTerminal == true)
            {
                throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.NotSupportedBranchMode)));
            }

            txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Unknown);
            txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnStatus, (int)PTxCore.TxnStatus.Completed);
            txnObj.TagsObj.SetStringValue(TagsObject.Element.TransmissionDate, String.Format(CultureInfo.InvariantCulture, "{0:yyMMdd}", DateTime.Now));
            txnObj.TagsObj.SetStringValue(TagsObject.Element.TransmissionTime, String.Format(CultureInfo.InvariantCulture, "{0:HHmmss}", DateTime.Now));

            PTxCore.TxnType txnType = (PTxCore.TxnType)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnType);
            // A second guard on the tags' own type, which must also still be PreAuthOnline.
            if (txnType != PTxCore.TxnType.PreAuthOnline)
            {
                throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.InvalidTransactionType)));
            }

            txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnTypeOriginal, (int)txnType);
            txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnType, (int)PTxCore.TxnType.PreAuthCompletionOnline);

            // AmountTran 12000 with AmountAuthorized 10000 gives AmountTip 2000; a completion at
            // or below the authorised amount leaves the tip tag unchanged.
            int amountDelta = txnObj.TagsObj.GetIntValue(TagsObject.Element.AmountTran) - txnObj.TagsObj.GetIntValue(TagsObject.Element.AmountAuthorized);
            if (amountDelta > 0)
            {
                txnObj.TagsObj.SetIntValue(TagsObject.Element.AmountTip, amountDelta);
            }

            txnObj.TagsObj.SetBoolValue(TagsObject.Element.SignatureFlag, false);
            txnObj.TagsObj.SetIntValue(TagsObject.Element.HostResult, (int)PTxCore.HostResult.Unknown);
            txnObj.TagsObj.RemoveTag(TagsObject.Element.ResponseText);
            txnObj.TagsObj.RemoveTag(TagsObject.Element.TransactionStatusDisplay);
            txnObj.TagsObj.RemoveTag(TagsObject.Element.ExpiryDateUpdate);
            txnObj.TagsObj.RemoveTag(TagsObject.Element.CardTokenUpdate);
            // Removed here and set to None on the online path, so HostAuthorization ends a
            // completion with FinishTxn rather than FinishEmv.
            txnObj.TagsObj.RemoveTag(TagsObject.Element.EmvDataCaptured);

            // Only a negative amount throws; a zero completion passes.
            if (amount < 0)
            {
                throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.DataMissingOrInvalid) + ": " + TagsObject.Element.AmountTran.ToString()));
            }

            if (processAsSaf == true)
            {
                txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.SAFed);
                return PTxEngineStateCode.FinishTxn;
            }

            txnObj.TagsObj.SetIntValue(TagsObject.Element.EmvDataCaptured, (int)PTxCore.EmvTxnData.None);
            return PTxEngineStateCode.HostAuthRequired;
        }

        /// <summary>
        /// Reads the card again for a void and checks it is the same card. The stored masked PAN is
        /// kept, the card tags are cleared, and the card is re-entered the way it was first
        /// entered: manual stays manual, anything else is read by swipe or insert. After counting
        /// and, for inserts, EmvStart, the masked new PAN must equal the stored mask, otherwise the
        /// transaction is rejected.
        /// </summary>
        public PTxEngineStateCode GetCardReEntry(PTxEngineTxnObject txnObj)
        {
            CheckForTxnObjects(txnObj, true, false);

            Events.TriggerPosDisplayEvent(Message.GetOperatorText(Message.OperatorMessageID.ProcessingSwipeTapInsert));

            // Taken from the stored record, since the clear card tags are removed next.
            string maskedPan = txnObj.TxnRecordObj.MaskedPan;
            PTxCore.CardEntryMethod origCardEntryMethod = (PTxCore.CardEntryMethod)txnObj.TagsObj.GetIntValue(TagsObject.Element.CardEntryMethod);
            
            txnObj.TagsObj.RemoveTag(TagsObject.Element.Track2Data);
            txnObj.TagsObj.RemoveTag(TagsObject.Element.PAN);
            txnObj.TagsObj.RemoveTag(TagsObject.Element.PANExpiryDate);
            txnObj.TagsObj.RemoveTag(TagsObject.Element.CardEntryMethod);
            txnObj.TagsObj.RemoveTag(TagsObject.Element.CardBrand);
            
            // For an Unreferenced original the entry method tag is preset to Manual; the branch
            // below still follows the original entry method read before the tags were cleared.
            if (txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnTypeOriginal) == (int)PTxCore.TxnType.Unreferenced)
            {
                txnObj.TagsObj.SetIntValue(TagsObject.Element.CardEntryMethod, (int)PTxCore.CardEntryMethod.Manual);
            }

            if (origCardEntryMethod == PTxCore.CardEntryMethod.Manual)
            {
                if (txnObj.ConfigObj.Terminal.E2EEMode != PTxCore.E2EEMode.Disabled)
                {
                    if (txnObj.PINPadObj.GetManualEntry() == false)
                    {
                        return PTxEngineStateCode.FinishTxn;
                    }
                }
                else
                {
                    if (txnObj.TagsObj.GetStringValue(TagsObject.Element.PAN).Length == 0)
                    {
                        if (Events.TriggerCallbackEvent(txnObj, TagsObject.Element.PAN, 12, 25, "^[0-9]+$", false) == false ||
                            Events.TriggerCallbackEvent(txnObj, TagsObject.Element.PANExpiryDate, 4, 4, "^[0-9]+$", false) == false)
                        {
                            return PTxEngineStateCode.FinishTxn;
                        }
                    }
                }

                if (txnObj.TagsObj.GetStringValue(TagsObject.Element.PAN).Length == 0)
                {
                    throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.DataMissingOrInvalid) + ": " + TagsObject.Element.PAN.ToString()));
                }

                if (txnObj.TagsObj.GetStringValue(TagsObject.Element.PANExpiryDate).Length == 0)
                {
                    throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.DataMissingOrInvalid) + ": " + TagsObject.Element.PANExpiryDate.ToString()));
                }

                txnObj.TagsObj.SetIntValue(TagsObject.Element.CardEntryMethod, (int)PTxCore.CardEntryMethod.Manual);
            }
            else
            {
                bool retValue;

                if (txnObj.ConfigObj.EMV.EnableEMV == true)
                {
                    retValue = txnObj.PINPadObj.GetSwipeOrInsert();
                }
                else
                {
                    retValue = txnObj.PINPadObj.GetSwipe();
                }

                if (retValue == false)
                {
                    PTxCore.TxnStatus txnStatus = (PTxCore.TxnStatus)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnStatus);
                    PTxCore.Fallback fallback = (PTxCore.Fallback)txnObj.TagsObj.GetIntValue(TagsObject.Element.Fallback);

                    if (txnStatus == PTxCore.TxnStatus.MagneticStripeError)
                    {
                        _statsObj.Increment(StatsObject.Field.MsrReadError);
                        return PTxEngineStateCode.FinishTxn;
                    }
                    else if (txnStatus == PTxCore.TxnStatus.Completed)
                    {
                        if (fallback == PTxCore.Fallback.SwipeAfterChipNonSupported || fallback == PTxCore.Fallback.SwipeAfterChipFailed)
                        {
                            // Remove the card from the pinpad just in case 
                            if (txnObj.PINPadObj.IsCardInserted == true)
                            {
                                txnObj.PINPadObj.EmvRemoveCard("");
                            }
                            return PTxEngineStateCode.PromptForCardEntry;
                        }
                    }

                    return PTxEngineStateCode.FinishTxn;
                }
            }

            // Counting matches GetCardEntry, but a failed EmvStart here always ends the
            // transaction with no fallback loop.
            switch ((PTxCore.CardEntryMethod)txnObj.TagsObj.GetIntValue(TagsObject.Element.CardEntryMethod))
            {
                case PTxCore.CardEntryMethod.Manual:
                    _statsObj.Increment(StatsObject.Field.ManualSuccess);
                    break;
                case PTxCore.CardEntryMethod.MagneticStripeSwipe:
                    _statsObj.Increment(StatsObject.Field.MsrSwipeSuccess);
                    break;
                case PTxCore.CardEntryMethod.MagneticStripeContactless:
                    _statsObj.Increment(StatsObject.Field.MsrTapSuccess);
                    break;
                case PTxCore.CardEntryMethod.EMVInsertChipCard:
                    _statsObj.Increment(StatsObject.Field.EmvInsertSuccess);
                    if (txnObj.PINPadObj.EmvStart() == false)
                    {
                        return PTxEngineStateCode.FinishTxn;
                    }
                    // This path sets EmvDataCaptured itself from type and application, the same
                    // rule ProcessEmvCard applies.
                    if (PTxCore.IsFullEmvDataTransaction((PTxCore.TxnType)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnType), txnObj.TagsObj.GetStringValue(TagsObject.Element.ApplicationType)))
                    {
                        txnObj.TagsObj.SetIntValue(TagsObject.Element.EmvDataCaptured, (int)PTxCore.EmvTxnData.Full);
                    }
                    else
                    {
                        txnObj.TagsObj.SetIntValue(TagsObject.Element.EmvDataCaptured, (int)PTxCore.EmvTxnData.None);
                    }
                    break;
                case PTxCore.CardEntryMethod.EMVTapChipCard:
                    _statsObj.Increment(StatsObject.Field.EmvTapSuccess);
                    break;
                default:
                    return PTxEngineStateCode.FinishTxn;
            }

            // The stored mask and PciDss.MaskPan of the new PAN must be identical strings; a
            // different card gives CardSwipedDoesNotMatch, and an inserted chip's session is
            // cancelled.
            if (maskedPan != PciDss.MaskPan(txnObj.TagsObj.GetStringValue(TagsObject.Element.PAN)))
            {
                txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnStatus, (int)PTxCore.TxnStatus.CouldNotProcess);
                txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Rejected);
                Events.TriggerEventLog(this, new EventLogArgs(EventLogArgs.Level.Trace, Message.GetOperatorText(Message.OperatorMessageID.CardSwipedDoesNotMatch), true));

                if (txnObj.TagsObj.GetIntValue(TagsObject.Element.CardEntryMethod) == (int)PTxCore.CardEntryMethod.EMVInsertChipCard)
                {
                    txnObj.PINPadObj.EmvCancel();
                }

                return PTxEngineStateCode.FinishTxn;
            }

            return PTxEngineStateCode.CardEntered;
        }

        /// <summary>
        /// Starts a PIN change, PIN unblock or balance inquiry, which runs only in branch-terminal
        /// mode on a PIN pad that supports PIN operations. Tags get fixed defaults, including
        /// AmountTran 1, rebate 0 and card sequence "00", then card entry follows.
        /// </summary>
        public PTxEngineStateCode StartPinTransaction(PTxEngineTxnObject txnObj)
        {
            CheckForTxnObjects(txnObj, false, false);

            PTxCore.TxnType txnType = (PTxCore.TxnType)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnType);
            Events.StartEventLog("EventLog.txt", txnType.ToDescription());

            if (txnType != PTxCore.TxnType.ChangePin && txnType != PTxCore.TxnType.UnblockPin && txnType != PTxCore.TxnType.BalanceInquiry)
            {
                throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.InvalidPinTransaction)));
            }

            if (txnObj.ConfigObj.Terminal.EnableBranchTerminal != true)
            {
                throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.BranchModeRequired)));
            }

            if (txnObj.PINPadObj.IsPinOperationsSupported == false)
            {
                throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.PinOperationNotSupported)));
            }

            txnObj.TagsObj.SetIntValue(TagsObject.Element.CurrencyCode, (int)txnObj.ConfigObj.Merchant.CurrencyCode);
            txnObj.TagsObj.SetIntValue(TagsObject.Element.CardBrand, (int)PTxCore.CardBrand.Unknown);
            txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Unknown);
            txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnStatus, (int)PTxCore.TxnStatus.Completed);
            txnObj.TagsObj.SetStringValue(TagsObject.Element.TransmissionDate, String.Format(CultureInfo.InvariantCulture, "{0:yyMMdd}", DateTime.Now));
            txnObj.TagsObj.SetStringValue(TagsObject.Element.TransmissionTime, String.Format(CultureInfo.InvariantCulture, "{0:HHmmss}", DateTime.Now));
            txnObj.TagsObj.SetIntValue(TagsObject.Element.LanguageID, (int)txnObj.ConfigObj.Merchant.Language);
            txnObj.TagsObj.SetStringValue(TagsObject.Element.CardSequence, "00");
            txnObj.TagsObj.SetIntValue(TagsObject.Element.AmountTran, 1);
            txnObj.TagsObj.SetIntValue(TagsObject.Element.AmountRebate, 0);
            txnObj.TagsObj.SetBoolValue(TagsObject.Element.SignatureFlag, false);

            return PTxEngineStateCode.PromptForCardEntry;
        }

        /// <summary>
        /// Chip step for PIN operations. ChangePin and UnblockPin run EmvExecute; a false return
        /// ends the transaction, and on success anything but an ARQC (0x80) throws
        /// EMVErrorInvalidMessage, while an ARQC goes to the host. Other types end with FinishTxn.
        /// </summary>
        public PTxEngineStateCode ProcessEmvPinOperation(PTxEngineTxnObject txnObj)
        {
            CheckForTxnObjects(txnObj, true, false);

            Events.TriggerPosDisplayEvent(Message.GetOperatorText(Message.OperatorMessageID.PleaseWaitingProcessingCard));

            PTxCore.TxnType txnType = (PTxCore.TxnType)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnType);

            switch (txnType)
            {
                case PTxCore.TxnType.BalanceInquiry:
                    bool doOnlinePinFlag = true;
                    if (doOnlinePinFlag == true)
                    {
                        // A balance inquiry asks the chip to verify the offline PIN and then
                        // finishes.
                        txnObj.PINPadObj.EmvVerifyOfflinePin();
                        return PTxEngineStateCode.FinishTxn;
                    }
                    else
                    {
                        if (txnObj.PINPadObj.EmvExecute() == false)
                        {
                            return PTxEngineStateCode.FinishTxn;
                        }
                        else
                        {
                            return PTxEngineStateCode.HostAuthRequired;
                        }
                    }
                case PTxCore.TxnType.ChangePin:
                    if (txnObj.PINPadObj.EmvExecute() == false)
                    {
                        return PTxEngineStateCode.FinishTxn;
                    }
                    else
                    {
                        if (PTxCore.GetCryptogramType(txnObj.TagsObj.GetStringValue(TagsObject.Element.ApplicationCryptogramType)) != 0x80)
                        {
                            throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.EMVErrorInvalidMessage)));
                        }
                        return PTxEngineStateCode.HostAuthRequired;
                    }
                case PTxCore.TxnType.UnblockPin:
                    if (txnObj.PINPadObj.EmvExecute() == false)
                    {
                        return PTxEngineStateCode.FinishTxn;
                    }
                    else
                    {
                        if (PTxCore.GetCryptogramType(txnObj.TagsObj.GetStringValue(TagsObject.Element.ApplicationCryptogramType)) != 0x80)
                        {
                            throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.EMVErrorInvalidMessage)));
                        }
                        return PTxEngineStateCode.HostAuthRequired;
                    }
                default:
                    return PTxEngineStateCode.FinishTxn;
            }
        }

        /// <summary>
        /// After the host exchange for a PIN operation. When EmvFinish succeeds, a TC gives SAFed
        /// on NoResponse and Approved otherwise; an AAC gives DeclinedByCard when the host accepted
        /// (host texts removed), DeclinedOffline when HostResult is Unknown, and Declined
        /// otherwise. Any other cryptogram throws.
        /// </summary>
        public PTxEngineStateCode FinishEmvPinOperation(PTxEngineTxnObject txnObj)
        {
            CheckForTxnObjects(txnObj, true, false);

            Events.TriggerPosDisplayEvent(Message.GetOperatorText(Message.OperatorMessageID.PleaseWaitingProcessingCard));

            PTxCore.HostResult hostResult = (PTxCore.HostResult)txnObj.TagsObj.GetIntValue(TagsObject.Element.HostResult);

            if (txnObj.PINPadObj.EmvFinish() == true)
            {
                switch (PTxCore.GetCryptogramType(txnObj.TagsObj.GetStringValue(TagsObject.Element.ApplicationCryptogramType)))
                {
                    case 0x40: // TC
                        if (hostResult == PTxCore.HostResult.NoResponse)
                        {
                            txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.SAFed);
                        }
                        else
                        {
                            txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Approved);
                        }

                        return PTxEngineStateCode.FinishTxn;
                    case 0x00: // AAC
                        if (hostResult == PTxCore.HostResult.Accepted)
                        {
                            txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.DeclinedByCard);
                            txnObj.TagsObj.RemoveTag(TagsObject.Element.TransactionStatusDisplay);
                            txnObj.TagsObj.RemoveTag(TagsObject.Element.ResponseText);
                            txnObj.TagsObj.RemoveTag(TagsObject.Element.CardTokenUpdate);
                            txnObj.TagsObj.RemoveTag(TagsObject.Element.ExpiryDateUpdate);
                            _statsObj.Increment(StatsObject.Field.EmvOfflineDecline);
                        }
                        else if (hostResult == PTxCore.HostResult.Unknown)
                        {
                            txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.DeclinedOffline);
                            _statsObj.Increment(StatsObject.Field.EmvOfflineDecline);
                        }
                        else
                        {
                            txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Declined);
                        }
                        return PTxEngineStateCode.FinishTxn;
                    default:
                        throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.EMVErrorInvalidMessage)));
                }
            }

            // Reached only when EmvFinish failed: CapturedStatusFile gives Failed, anything else
            // Unknown.
            PTxCore.TxnStatus txnStatus = (PTxCore.TxnStatus)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnStatus);

            if (txnStatus == PTxCore.TxnStatus.CapturedStatusFile)
            {
                txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Failed);
            }
            else
            {
                txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Unknown);
            }

            return PTxEngineStateCode.FinishTxn;
        }

        /// <summary>
        /// Close-out for PIN operations: logs and shows the outcome description, asks for the card
        /// and returns to the welcome screen, with no batch storage, signature or receipts.
        /// </summary>
        public PTxEngineStateCode FinishPinTransaction(PTxEngineTxnObject txnObj)
        {
            CheckForTxnObjects(txnObj, true, false);

            PTxCore.TxnStatus txnStatus = (PTxCore.TxnStatus)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnStatus);
            PTxCore.TxnOutcome txnOutcome = (PTxCore.TxnOutcome)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnOutcome);

            if (txnStatus == PTxCore.TxnStatus.Completed)
            {
                Events.TriggerEventLog(this, new EventLogArgs(EventLogArgs.Level.Trace, txnOutcome.ToDescription()));
            }
            else
            {
                Events.TriggerEventLog(this, new EventLogArgs(EventLogArgs.Level.Trace, txnOutcome.ToDescription() + ": " + txnStatus.ToDescription(), true));
            }

            Events.TriggerPosDisplayEvent(txnOutcome.ToDescription());
            
            if (txnObj.PINPadObj.IsCardInserted == true)
            {
                txnObj.PINPadObj.EmvRemoveCard("");
            }
            txnObj.PINPadObj.DisplayWelcomeScreen();

            return PTxEngineStateCode.Finished;
        }

        /// <summary>
        /// Validates a keyed card before host authorisation. It builds Track2Data from PAN and
        /// expiry, picks the BIN table row, settles class and signature flag, checks the host
        /// allows manual entry, refuses UnionPay and Diners, optionally checks PAN length, Mod10,
        /// expiry month and date, then collects PIN debit data or AVS and CVV. Returns
        /// HostAuthRequired, or FinishTxn when a check fails or a prompt is refused.
        /// </summary>
        private PTxEngineStateCode ProcessManualCard(PTxEngineTxnObject txnObj, bool doCardChecks)
        {
            PTxCore.TxnType txnType = (PTxCore.TxnType)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnType);
            string primaryAccountNumber = txnObj.TagsObj.GetStringValue(TagsObject.Element.PAN);
            string expiryDate = txnObj.TagsObj.GetStringValue(TagsObject.Element.PANExpiryDate);

            // Track2Data format: PAN=EXPIRY_DATE
            txnObj.TagsObj.SetStringValue(TagsObject.Element.Track2Data, primaryAccountNumber + "=" + expiryDate);

            // Get the index of the entry in BIN table that matches with the primary account number
            int binTableIndex = txnObj.ConfigObj.GetBinRange(primaryAccountNumber);

            // An unset class defaults to credit card; debit cards take the chequing account;
            // credit cards set the signature flag from the per-type list unless overridden; PIN
            // debit needs a BIN row configured for PIN debit, which replaces the default row.
            if (txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnClass) == (int)PTxCore.TxnClass.Unknown)
            {
                txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnClass, (int)PTxCore.TxnClass.CreditCard);

                if (Properties.TxnTypeListRequireSignature(txnType) == true && PTxCore.IsSignatureOverrideAllowed(txnObj.ConfigObj, txnObj.TagsObj) == false)
                {
                    txnObj.TagsObj.SetBoolValue(TagsObject.Element.SignatureFlag, true);
                }
            }
            else if (txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnClass) == (int)PTxCore.TxnClass.DebitCard)
            {
                txnObj.TagsObj.SetIntValue(TagsObject.Element.AccountTypeFromCard, (int)PTxCore.AccountType.Chequing);
            }
            else if (txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnClass) == (int)PTxCore.TxnClass.CreditCard)
            {
                // This is the normal case

                if (Properties.TxnTypeListRequireSignature(txnType) == true && PTxCore.IsSignatureOverrideAllowed(txnObj.ConfigObj, txnObj.TagsObj) == false)
                {
                    txnObj.TagsObj.SetBoolValue(TagsObject.Element.SignatureFlag, true);
                }
            }
            else if (txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnClass) == (int)PTxCore.TxnClass.PinDebit)
            {
                // Find the entry in the BIN Table that matches the PAN and has been configured for PIN debit
                int binTableIndex2 = txnObj.ConfigObj.GetBinRangeByCardType(primaryAccountNumber, PTxCore.TxnClass.PinDebit);
                if (binTableIndex2 < 0)
                {
                    // The PAN is not in the merchant configuration file
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnStatus, (int)PTxCore.TxnStatus.CouldNotProcess);
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Rejected);
                    Events.TriggerEventLog(this, new EventLogArgs(EventLogArgs.Level.Trace, Message.GetOperatorText(Message.OperatorMessageID.CardNotSupported), true));
                    return PTxEngineStateCode.FinishTxn;
                }
                binTableIndex = binTableIndex2;

                txnObj.TagsObj.SetBoolValue(TagsObject.Element.SignatureFlag, false);
            }

            // The host rule gets the class settled above, re-read from the tags.
            if (txnObj.HostObj != null && txnObj.HostObj.IsManualTransactionTypeAllowed(
                (PTxCore.TxnType)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnType),
                (PTxCore.TxnClass)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnClass)) == false)
            {
                txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnStatus, (int)PTxCore.TxnStatus.CouldNotProcess);
                throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.InvalidTransaction)));
            }

            PTxCore.CardBrand cardBrand = (PTxCore.CardBrand)txnObj.TagsObj.GetIntValue(TagsObject.Element.CardBrand);
            // Runs before and independently of the card checks, so these brands are refused even
            // when doCardChecks is false.
            if (cardBrand == PTxCore.CardBrand.UnionPay || cardBrand == PTxCore.CardBrand.Diners)
            {
                txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnStatus, (int)PTxCore.TxnStatus.CouldNotProcess);
                txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Rejected);
                Events.TriggerEventLog(this, new EventLogArgs(EventLogArgs.Level.Trace, Message.GetOperatorText(Message.OperatorMessageID.ManualEntryInvalidCardType), true));
                return PTxEngineStateCode.FinishTxn; // Card brand not supported for manual entry
            }

            if (doCardChecks == true)
            {
                // With a BIN row allowing 13 to 19 digits, a 12- or 20-digit PAN is rejected as
                // CouldNotProcess and Rejected.
                if (primaryAccountNumber.Length < txnObj.ConfigObj.BinTable[binTableIndex].MinPANLength ||
                    primaryAccountNumber.Length > txnObj.ConfigObj.BinTable[binTableIndex].MaxPANLength)
                {
                    // PAN too short or long
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnStatus, (int)PTxCore.TxnStatus.CouldNotProcess);
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Rejected);
                    Events.TriggerEventLog(this, new EventLogArgs(EventLogArgs.Level.Trace, Message.GetOperatorText(Message.OperatorMessageID.CardCheckFailed) + " (PAN Length)", true));
                    return PTxEngineStateCode.FinishTxn;
                }

                // The Mod10 check is skipped when E2EE is enabled or the BIN row disables it.
                if (txnObj.ConfigObj.Terminal.E2EEMode == PTxCore.E2EEMode.Disabled &&
                    txnObj.ConfigObj.BinTable[binTableIndex].EnableMod10Check == true &&
                    PTxCore.Mod10Check(primaryAccountNumber) == false)
                {
                    // Fails Modulo 10 Check
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnStatus, (int)PTxCore.TxnStatus.CouldNotProcess);
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Rejected);
                    Events.TriggerEventLog(this, new EventLogArgs(EventLogArgs.Level.Trace, Message.GetOperatorText(Message.OperatorMessageID.CardCheckFailed) + " (MOD10)", true));
                    return PTxEngineStateCode.FinishTxn;
                }

                // The expiry is read as YYMM, so characters three and four are the month: "2513"
                // gives 13 and throws DataMissingOrInvalid, while "2512" goes on to the date
                // check.
                int month = System.Convert.ToInt16(expiryDate.Substring(2, 2), CultureInfo.InvariantCulture);
                if (month > 12)
                {
                    throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.DataMissingOrInvalid) + ": " + TagsObject.Element.PANExpiryDate.ToString()));
                }

                // Runs only when the BIN row enables it; PTxCore.ExpiryDateCheck gives the
                // verdict.
                if (txnObj.ConfigObj.BinTable[binTableIndex].EnableExpiryDateCheck == true && PTxCore.ExpiryDateCheck(expiryDate) == false)
                {
                    // Fails Expiry Date Check
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnStatus, (int)PTxCore.TxnStatus.CouldNotProcess);
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Rejected);
                    Events.TriggerEventLog(this, new EventLogArgs(EventLogArgs.Level.Trace, Message.GetOperatorText(Message.OperatorMessageID.CardCheckFailed) + " (Expiry Date)", true));
                    return PTxEngineStateCode.FinishTxn;
                }
            }

            // PIN debit: prepaid loads take the default account and ask for P2 (1 to 15 letters or
            // digits), refunds take the default account and run DoMsrDebit, voids run DoMsrDebit
            // only, and any other type asks the operator for the account type and then runs
            // DoMsrDebit. A refused prompt or non-SUCCESS result ends the transaction.
            if (txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnClass) == (int)PTxCore.TxnClass.PinDebit)
            {
                if (txnType == PTxCore.TxnType.PrepaidLoad)
                {
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.AccountTypeSelected, (int)PTxCore.AccountType.Default);
                    if (Events.TriggerCallbackEvent(txnObj, TagsObject.Element.P2, 1, 15, "^[a-zA-Z0-9]*$", false) == false)
                    {
                        return PTxEngineStateCode.FinishTxn;
                    }
                }
                else if (txnType == PTxCore.TxnType.Refund)
                {
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.AccountTypeSelected, (int)PTxCore.AccountType.Default);
                    if (txnObj.PINPadObj.DoMsrDebit(false) != PINPadBase.PINPadEvent.SUCCESS)
                    {
                        return PTxEngineStateCode.FinishTxn;
                    }
                }
                else if (txnType == PTxCore.TxnType.Void || txnType == PTxCore.TxnType.VoidRefund)
                {
                    if (txnObj.PINPadObj.DoMsrDebit(false) != PINPadBase.PINPadEvent.SUCCESS)
                    {
                        return PTxEngineStateCode.FinishTxn;
                    }
                }
                else
                {
                    // The account type is requested with no length limits or pattern.
                    if (Events.TriggerCallbackEvent(txnObj, TagsObject.Element.AccountTypeSelected, 0, 0, null, false) == false)
                    {
                        return PTxEngineStateCode.FinishTxn;
                    }
                    if (txnObj.PINPadObj.DoMsrDebit(false) != PINPadBase.PINPadEvent.SUCCESS)
                    {
                        return PTxEngineStateCode.FinishTxn;
                    }
                }
            }
            else
            {
                // AVS needs the type listed, terminal AVS on and the BIN row's AVS on. The postal
                // code (5 to 9 letters or digits) must not be refused; the street address (0 to 20
                // characters) is asked for but its callback result does not stop the transaction.
                if (Properties.TxnTypeListPromptForAvs(txnType) == true && 
                    txnObj.ConfigObj.Terminal.EnableAVSCheck == true && 
                    txnObj.ConfigObj.BinTable[binTableIndex].EnableAVSCheck == true)
                {
                    if (Events.TriggerCallbackEvent(txnObj, TagsObject.Element.AVSPostalCode, 5, 9, "^[a-zA-Z0-9]*$", true) == false)
                    {
                        return PTxEngineStateCode.FinishTxn;
                    }
                    Events.TriggerCallbackEvent(txnObj, TagsObject.Element.AVSAddress, 0, 20, "^[a-zA-Z0-9 ]*$", true);
                }

                // CVV is asked only when none is in the tags yet: Amex needs exactly 4 digits,
                // every other brand exactly 3. If the value stays empty the operator must give a
                // CVV presence indicator instead.
                if (Properties.TxnTypeListPromptForCvv(txnType) == true &&
                    txnObj.ConfigObj.Terminal.EnableCVVCheck == true && 
                    txnObj.ConfigObj.BinTable[binTableIndex].EnableCVVCheck == true &&
                    txnObj.TagsObj.GetStringValue(TagsObject.Element.CvvData).Length == 0)
                {
                    if (txnObj.TagsObj.GetIntValue(TagsObject.Element.CardBrand) == (int)PTxCore.CardBrand.Amex)
                    {
                        if (Events.TriggerCallbackEvent(txnObj, TagsObject.Element.CvvData, 4, 4, "^[0-9]+$", true) == false)
                        {
                            return PTxEngineStateCode.FinishTxn;
                        }
                    }
                    else
                    {
                        if (Events.TriggerCallbackEvent(txnObj, TagsObject.Element.CvvData, 3, 3, "^[0-9]+$", true) == false)
                        {
                            return PTxEngineStateCode.FinishTxn;
                        }
                    }

                    if (txnObj.TagsObj.GetStringValue(TagsObject.Element.CvvData).Length != 0)
                    {
                        txnObj.TagsObj.SetIntValue(TagsObject.Element.CvvPresence, (int)PTxCore.CvvPresenceIndicator.Present);
                    }
                    else if (Events.TriggerCallbackEvent(txnObj, TagsObject.Element.CvvPresence, 0, 0, null, false) == false)
                    {
                        return PTxEngineStateCode.FinishTxn;
                    }
                }
            }

            return PTxEngineStateCode.HostAuthRequired;
        }

        /// <summary>
        /// Validates a swiped or contactless magnetic-stripe card. A chip-capable swipe with EMV
        /// enabled is sent back to be inserted unless it is already a fallback. Class, brand,
        /// language and signature are then settled, the host must allow the type, optional card
        /// checks run, and PIN debit, debit PIN operations, AVS and CVV are collected. Returns
        /// HostAuthRequired, PromptForCardEntry or FinishTxn.
        /// </summary>
        private PTxEngineStateCode ProcessMsrCard(PTxEngineTxnObject txnObj, bool doCardChecks)
        {
            PTxCore.CardEntryMethod cardEntryMethod = (PTxCore.CardEntryMethod)txnObj.TagsObj.GetIntValue(TagsObject.Element.CardEntryMethod);
            PTxCore.TxnType txnType = (PTxCore.TxnType)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnType);
            string primaryAccountNumber = txnObj.TagsObj.GetStringValue(TagsObject.Element.PAN);
            string serviceCode = txnObj.TagsObj.GetStringValue(TagsObject.Element.ServiceCode);

            // Get the index of the entry in BIN table that matches with the primary account number
            int binTableIndex = txnObj.ConfigObj.GetBinRange(primaryAccountNumber);

            // If the card was swiped and EMV is enabled, check whether it could be a chip card.
            if (cardEntryMethod == PTxCore.CardEntryMethod.MagneticStripeSwipe &&
                (txnObj.ConfigObj.EMV.EnableEMV == true))
            {
                // Service code "201" starts with '2', so without a fallback flag the PIN pad shows
                // InsertCard for two seconds, the tags are reset and card entry starts again.
                if (serviceCode[0] == '2' || serviceCode[0] == '6')
                {
                    // This could be a chip card. 
                    // Unless this swipe is a fallback after a chip attempt, prompt for the card to be inserted.
                    PTxCore.Fallback fallback = (PTxCore.Fallback)txnObj.TagsObj.GetIntValue(TagsObject.Element.Fallback);
                    if (fallback != PTxCore.Fallback.SwipeAfterChipFailed && fallback != PTxCore.Fallback.SwipeAfterChipNonSupported)
                    {
                        txnObj.PINPadObj.DisplayText(Message.PINPadMessageID.InsertCard, false);
                        System.Threading.Thread.Sleep(2000);

                        txnObj.TagsObj.ResetTransactionTags();
                        return PTxEngineStateCode.PromptForCardEntry; // Prompt for a re-entry by either the same or a different method
                    }
                }
            }

            // A fallback flag survives only when the service code starts with '2' or '6'; for any
            // other code it is removed and the read counts as a plain swipe.
            if (txnObj.TagsObj.GetIntValue(TagsObject.Element.Fallback) == (int)PTxCore.Fallback.SwipeAfterChipNonSupported || txnObj.TagsObj.GetIntValue(TagsObject.Element.Fallback) == (int)PTxCore.Fallback.SwipeAfterChipFailed)
            {
                if (serviceCode[0] != '2' && serviceCode[0] != '6')
                {
                    txnObj.TagsObj.RemoveTag(TagsObject.Element.Fallback);
                }
            }

            // Only a SwipeAfterChipFailed flag that survived the step above is counted as a
            // technical fallback.
            if (txnObj.TagsObj.GetIntValue(TagsObject.Element.Fallback) == (int)PTxCore.Fallback.SwipeAfterChipFailed)
            {
                _statsObj.Increment(StatsObject.Field.EmvTechnicalFallback);
            }

            // Contactless stripe reads default to credit. For Amex the signature flag follows the
            // card's CardConfirmationData1 result, as in ProcessEmv but with no override check,
            // and fewer than three bytes leaves the flag as it was; other brands use the per-type
            // list and override.
            if (cardEntryMethod == PTxCore.CardEntryMethod.MagneticStripeContactless)
            {
                if (txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnClass) == (int)PTxCore.TxnClass.Unknown)
                {
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnClass, (int)PTxCore.TxnClass.CreditCard);
                }

                if (txnObj.TagsObj.GetIntValue(TagsObject.Element.CardBrand) == (int)PTxCore.CardBrand.Amex)
                {
                    byte[] ccd1 = B2Utilities.StringToHexArray(txnObj.TagsObj.GetStringValue(TagsObject.Element.CardConfirmationData1));
                    if (ccd1.Length >= 3)
                    {
                        byte cvmResult = (byte)(ccd1[0] & 0x3F);
                        switch (cvmResult)
                        {
                            case 0x03:
                            case 0x05:
                            case 0x1E:
                                txnObj.TagsObj.SetBoolValue(TagsObject.Element.SignatureFlag, true);
                                break;
                            default:
                                txnObj.TagsObj.SetBoolValue(TagsObject.Element.SignatureFlag, false);
                                break;
                        }
                    }
                }
                else if (Properties.TxnTypeListRequireSignature(txnType) == true && PTxCore.IsSignatureOverrideAllowed(txnObj.ConfigObj, txnObj.TagsObj) == false)
                {
                    txnObj.TagsObj.SetBoolValue(TagsObject.Element.SignatureFlag, true);
                }
                else
                {
                    txnObj.TagsObj.SetBoolValue(TagsObject.Element.SignatureFlag, false);
                }
            }
            else
            {
                int binTableIndex2 = -1;
                // The assignment inside the condition runs only for service codes "120" and "220";
                // a matching UnionPay BIN row makes this a UnionPay debit swipe with no signature,
                // and that row replaces the default one.
                if ((serviceCode == "120" || serviceCode == "220") &&
                    (binTableIndex2 = txnObj.ConfigObj.GetBinRangeByCardBrand(primaryAccountNumber, PTxCore.CardBrand.UnionPay)) >= 0)
                {
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.CardBrand, (int)PTxCore.CardBrand.UnionPay);
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnClass, (int)PTxCore.TxnClass.DebitCard);
                    txnObj.TagsObj.SetBoolValue(TagsObject.Element.SignatureFlag, false);

                    // Overwrite the default BIN Table index
                    binTableIndex = binTableIndex2;

                    // The language comes from a Track2Data character: the one before '?' when '?'
                    // appears after the first position, otherwise the last character. '1' gives
                    // English, '2' French, anything else the merchant language; a track ending
                    // "...1?" gives English.
                    string track2Data = txnObj.TagsObj.GetStringValue(TagsObject.Element.Track2Data);
                    char lang;
                    int index = track2Data.IndexOf('?');
                    if (index > 0)
                    {
                        lang = track2Data[index - 1];
                    }
                    else
                    {
                        lang = track2Data[track2Data.Length - 1];
                    }

                    switch (lang)
                    {
                        case '1':
                            txnObj.TagsObj.SetIntValue(TagsObject.Element.LanguageID, (int)PTxCore.Language.English);
                            break;
                        case '2':
                            txnObj.TagsObj.SetIntValue(TagsObject.Element.LanguageID, (int)PTxCore.Language.French);
                            break;
                        default:
                            txnObj.TagsObj.SetIntValue(TagsObject.Element.LanguageID, (int)txnObj.ConfigObj.Merchant.Language);
                            break;
                    }
                }
                else
                {
                    // With no class yet, the cardholder picks credit or debit on the PIN pad; the
                    // brand is then aligned with the choice, so Visa chosen as debit becomes
                    // VisaDebit, VisaDebit chosen as credit becomes Visa, and Maestro chosen as
                    // credit becomes Mastercard.
                    if (txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnClass) == (int)PTxCore.TxnClass.Unknown)
                    {
                        if (txnObj.PINPadObj.SelectCreditOrDebit() != PINPadBase.PINPadEvent.SUCCESS)
                        {
                            return PTxEngineStateCode.FinishTxn;
                        }

                        PTxCore.TxnClass txnClass = (PTxCore.TxnClass)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnClass);
                        PTxCore.CardBrand cardBrand = (PTxCore.CardBrand)txnObj.TagsObj.GetIntValue(TagsObject.Element.CardBrand);

                        if (cardBrand == PTxCore.CardBrand.Visa && txnClass == PTxCore.TxnClass.DebitCard)
                        {
                            txnObj.TagsObj.SetIntValue(TagsObject.Element.CardBrand, (int)PTxCore.CardBrand.VisaDebit);
                        }
                        else if (cardBrand == PTxCore.CardBrand.VisaDebit && txnClass == PTxCore.TxnClass.CreditCard)
                        {
                            txnObj.TagsObj.SetIntValue(TagsObject.Element.CardBrand, (int)PTxCore.CardBrand.Visa);
                        }
                        else if (cardBrand == PTxCore.CardBrand.Maestro && txnClass == PTxCore.TxnClass.CreditCard)
                        {
                            txnObj.TagsObj.SetIntValue(TagsObject.Element.CardBrand, (int)PTxCore.CardBrand.Mastercard);
                        }
                    }

                    // Then finished as in manual entry: debit takes chequing, credit takes the
                    // per-type signature rule, PIN debit needs its own BIN row.
                    if (txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnClass) == (int)PTxCore.TxnClass.DebitCard)
                    {
                        txnObj.TagsObj.SetIntValue(TagsObject.Element.AccountTypeFromCard, (int)PTxCore.AccountType.Chequing);
                    }
                    else if (txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnClass) == (int)PTxCore.TxnClass.CreditCard)
                    {
                        if (Properties.TxnTypeListRequireSignature(txnType) == true && PTxCore.IsSignatureOverrideAllowed(txnObj.ConfigObj, txnObj.TagsObj) == false)
                        {
                            txnObj.TagsObj.SetBoolValue(TagsObject.Element.SignatureFlag, true);
                        }
                    }
                    else if (txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnClass) == (int)PTxCore.TxnClass.PinDebit)
                    {
                        // Find the entry in the BIN Table that matches the PAN and has been configured for PIN debit
                        int binTableIndex3 = txnObj.ConfigObj.GetBinRangeByCardType(primaryAccountNumber, PTxCore.TxnClass.PinDebit);
                        if (binTableIndex3 < 0)
                        {
                            // The PAN is not in the merchant configuration file
                            txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnStatus, (int)PTxCore.TxnStatus.CouldNotProcess);
                            txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Rejected);
                            Events.TriggerEventLog(this, new EventLogArgs(EventLogArgs.Level.Trace, Message.GetOperatorText(Message.OperatorMessageID.CardNotSupported), true));
                            return PTxEngineStateCode.FinishTxn;
                        }
                        binTableIndex = binTableIndex3;

                        txnObj.TagsObj.SetBoolValue(TagsObject.Element.SignatureFlag, false);
                    }
                }
            }

            // Checked after class settling, so the host rule sees the class chosen by the
            // cardholder or the UnionPay BIN match.
            if (txnObj.HostObj != null && txnObj.HostObj.IsMsrTransactionTypeAllowed(
                txnType,
                (PTxCore.TxnClass)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnClass)) == false)
            {
                txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnStatus, (int)PTxCore.TxnStatus.CouldNotProcess);
                throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.InvalidTransaction)));
            }

            // Same length and Mod10 checks as manual entry; the expiry check applies only to
            // swipes, not contactless stripe reads.
            if (doCardChecks == true)
            {
                if (primaryAccountNumber.Length < txnObj.ConfigObj.BinTable[binTableIndex].MinPANLength ||
                    primaryAccountNumber.Length > txnObj.ConfigObj.BinTable[binTableIndex].MaxPANLength)
                {
                    // PAN too short or long
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnStatus, (int)PTxCore.TxnStatus.CouldNotProcess);
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Rejected);
                    Events.TriggerEventLog(this, new EventLogArgs(EventLogArgs.Level.Trace, Message.GetOperatorText(Message.OperatorMessageID.CardCheckFailed) + " (PAN Length)", true));
                    return PTxEngineStateCode.FinishTxn;
                }

                if (txnObj.ConfigObj.Terminal.E2EEMode == PTxCore.E2EEMode.Disabled &&
                    txnObj.ConfigObj.BinTable[binTableIndex].EnableMod10Check == true &&
                    PTxCore.Mod10Check(primaryAccountNumber) == false)
                {
                    // Fails Modulo 10 Check
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnStatus, (int)PTxCore.TxnStatus.CouldNotProcess);
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Rejected);
                    Events.TriggerEventLog(this, new EventLogArgs(EventLogArgs.Level.Trace, Message.GetOperatorText(Message.OperatorMessageID.CardCheckFailed) + " (MOD10)", true));
                    return PTxEngineStateCode.FinishTxn;
                }

                if (cardEntryMethod == PTxCore.CardEntryMethod.MagneticStripeSwipe &&
                    txnObj.ConfigObj.BinTable[binTableIndex].EnableExpiryDateCheck == true &&
                    PTxCore.ExpiryDateCheck(txnObj.TagsObj.GetStringValue(TagsObject.Element.PANExpiryDate)) == false)
                {
                    // Fails Expiry Date Check
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnStatus, (int)PTxCore.TxnStatus.CouldNotProcess);
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Rejected);
                    Events.TriggerEventLog(this, new EventLogArgs(EventLogArgs.Level.Trace, Message.GetOperatorText(Message.OperatorMessageID.CardCheckFailed) + " (Expiry Date)", true));
                    return PTxEngineStateCode.FinishTxn;
                }

                // For swiped credit cards of listed types whose BIN row enables it, the third
                // service-code character decides: '3' rejects the card as ATM-only, while '0',
                // '5', '6' or '7' runs DoMsrDebit and ends the transaction if that does not
                // succeed.
                if (cardEntryMethod == PTxCore.CardEntryMethod.MagneticStripeSwipe &&
                    txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnClass) == (int)PTxCore.TxnClass.CreditCard && 
                    Properties.TxnTypeListServiceCodeChecks(txnType) == true &&
                    txnObj.ConfigObj.BinTable[binTableIndex].EnableServiceCodeCheck == true)
                {
                    if (serviceCode[2] == '3')
                    {
                        // Card restricted to ATM use
                        txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnStatus, (int)PTxCore.TxnStatus.CouldNotProcess);
                        txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Rejected);
                        Events.TriggerEventLog(this, new EventLogArgs(EventLogArgs.Level.Trace, Message.GetOperatorText(Message.OperatorMessageID.CardCheckFailed) + " (ATM Only Card)", true));
                        return PTxEngineStateCode.FinishTxn;
                    }
                    else if (serviceCode[2] == '0' || serviceCode[2] == '5' || serviceCode[2] == '6' || serviceCode[2] == '7')
                    {
                        // The service code requires a PIN.
                        if (txnObj.PINPadObj.DoMsrDebit(false) != PINPadBase.PINPadEvent.SUCCESS)
                        {
                            return PTxEngineStateCode.FinishTxn;
                        }
                    }
                }
            }

            if (txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnClass) == (int)PTxCore.TxnClass.PinDebit)
            {
                if (txnType == PTxCore.TxnType.PrepaidLoad)
                {
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.AccountTypeSelected, (int)PTxCore.AccountType.Default);
                    // The prepaid P2 prompt here allows 0 to 15 characters, so it may be left
                    // empty, unlike manual entry's minimum of 1.
                    if (Events.TriggerCallbackEvent(txnObj, TagsObject.Element.P2, 0, 15, "^[a-zA-Z0-9]*$", false) == false)
                    {
                        return PTxEngineStateCode.FinishTxn;
                    }
                }
                else if (txnType == PTxCore.TxnType.Refund)
                {
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.AccountTypeSelected, (int)PTxCore.AccountType.Default);
                    if (txnObj.PINPadObj.DoMsrDebit(false) != PINPadBase.PINPadEvent.SUCCESS)
                    {
                        return PTxEngineStateCode.FinishTxn;
                    }
                }
                else if (txnType == PTxCore.TxnType.Void || txnType == PTxCore.TxnType.VoidRefund)
                {
                    if (txnObj.PINPadObj.DoMsrDebit(false) != PINPadBase.PINPadEvent.SUCCESS)
                    {
                        return PTxEngineStateCode.FinishTxn;
                    }
                }
                else
                {
                    if (Events.TriggerCallbackEvent(txnObj, TagsObject.Element.AccountTypeSelected, 0, 0, null, false) == false)
                    {
                        return PTxEngineStateCode.FinishTxn;
                    }
                    if (txnObj.PINPadObj.DoMsrDebit(false) != PINPadBase.PINPadEvent.SUCCESS)
                    {
                        return PTxEngineStateCode.FinishTxn;
                    }
                }
            }
            else
            {
                // Debit cards outside PIN debit: a PIN change asks for a new PIN and its
                // confirmation, an unblock asks for a new PIN and the unblock confirmation, a
                // balance inquiry asks for the PIN once, and any other type runs DoMsrDebit. Any
                // non-SUCCESS result ends the transaction.
                if (txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnClass) == (int)PTxCore.TxnClass.DebitCard)
                {
                    switch (txnType)
                    {
                        case PTxCore.TxnType.ChangePin:
                            if (txnObj.PINPadObj.GetOnlinePin(PINPadBase.PinEntryPrompt.NewPin) != PINPadBase.PINPadEvent.SUCCESS)
                            {
                                return PTxEngineStateCode.FinishTxn;
                            }
                            if (txnObj.PINPadObj.GetOnlinePin(PINPadBase.PinEntryPrompt.NewPinConfirm) != PINPadBase.PINPadEvent.SUCCESS)
                            {
                                return PTxEngineStateCode.FinishTxn;
                            }
                            break;
                        case PTxCore.TxnType.UnblockPin:
                            if (txnObj.PINPadObj.GetOnlinePin(PINPadBase.PinEntryPrompt.NewPin) != PINPadBase.PINPadEvent.SUCCESS)
                            {
                                return PTxEngineStateCode.FinishTxn;
                            }
                            if (txnObj.PINPadObj.GetOnlinePin(PINPadBase.PinEntryPrompt.UnblockNewPinConfirm) != PINPadBase.PINPadEvent.SUCCESS)
                            {
                                return PTxEngineStateCode.FinishTxn;
                            }
                            break;
                        case PTxCore.TxnType.BalanceInquiry:
                            if (txnObj.PINPadObj.GetOnlinePin(PINPadBase.PinEntryPrompt.Pin) != PINPadBase.PINPadEvent.SUCCESS)
                            {
                                return PTxEngineStateCode.FinishTxn;
                            }
                            break;
                        default:
                            if (txnObj.PINPadObj.DoMsrDebit(false) != PINPadBase.PINPadEvent.SUCCESS)
                            {
                                return PTxEngineStateCode.FinishTxn;
                            }
                            break;
                    }
                }
                else
                {
                    // PIN operations on a card that is not debit show NotSupported for two
                    // seconds, reset the tags and restart card entry.
                    if (txnType == PTxCore.TxnType.ChangePin || txnType == PTxCore.TxnType.UnblockPin || txnType == PTxCore.TxnType.BalanceInquiry)
                    {
                        txnObj.PINPadObj.DisplayText(Message.PINPadMessageID.NotSupported, false);
                        System.Threading.Thread.Sleep(2000);

                        txnObj.TagsObj.ResetTransactionTags();
                        return PTxEngineStateCode.PromptForCardEntry; // Prompt for a re-entry by either the same or a different method
                    }
                }
            }

            // Card verification asks for AVS and CVV on the terminal and BIN switches alone,
            // without the per-type lists manual entry uses, and asks for CVV even when one is
            // already in the tags.
            if (txnType == PTxCore.TxnType.CardVerification && txnObj.ConfigObj.Terminal.EnableAVSCheck == true &&
                txnObj.ConfigObj.BinTable[binTableIndex].EnableAVSCheck == true)
            {
                if (Events.TriggerCallbackEvent(txnObj, TagsObject.Element.AVSPostalCode, 5, 9, "^[a-zA-Z0-9]*$", true) == false)
                {
                    return PTxEngineStateCode.FinishTxn;
                }
                Events.TriggerCallbackEvent(txnObj, TagsObject.Element.AVSAddress, 0, 20, "^[a-zA-Z0-9 ]*$", true);
            }

            if (txnType == PTxCore.TxnType.CardVerification && txnObj.ConfigObj.Terminal.EnableCVVCheck == true &&
                txnObj.ConfigObj.BinTable[binTableIndex].EnableCVVCheck == true)
            {
                if (txnObj.TagsObj.GetIntValue(TagsObject.Element.CardBrand) == (int)PTxCore.CardBrand.Amex)
                {
                    if (Events.TriggerCallbackEvent(txnObj, TagsObject.Element.CvvData, 4, 4, "^[0-9]+$", true) == false)
                    {
                        return PTxEngineStateCode.FinishTxn;
                    }
                }
                else
                {
                    if (Events.TriggerCallbackEvent(txnObj, TagsObject.Element.CvvData, 3, 3, "^[0-9]+$", true) == false)
                    {
                        return PTxEngineStateCode.FinishTxn;
                    }
                }

                if (txnObj.TagsObj.GetStringValue(TagsObject.Element.CvvData).Length != 0)
                {
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.CvvPresence, (int)PTxCore.CvvPresenceIndicator.Present);
                }
                else if (Events.TriggerCallbackEvent(txnObj, TagsObject.Element.CvvPresence, 0, 0, null, false) == false)
                {
                    return PTxEngineStateCode.FinishTxn;
                }
            }

            return PTxEngineStateCode.HostAuthRequired;
        }

        /// <summary>
        /// Prepares an inserted chip card for ProcessEmv. The application must be in the EMV AID
        /// list and allowed by the host, otherwise the chip session is cancelled and the method
        /// throws. Optional PAN and expiry checks against Track2Data follow, then the debit account
        /// and the EMV data level are set, and ProcessEmv is returned.
        /// </summary>
        private PTxEngineStateCode ProcessEmvCard(PTxEngineTxnObject txnObj)
        {
            // The fallback flag is reset to None for the chip read.
            txnObj.TagsObj.SetIntValue(TagsObject.Element.Fallback, (int)PTxCore.Fallback.None);
            string appLabel = txnObj.TagsObj.GetStringValue(TagsObject.Element.ApplicationType);
            PTxCoreConfigAid aid = txnObj.ConfigObj.EMV.RetrieveAid(appLabel);
            if (aid == null)
            {
                txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnStatus, (int)PTxCore.TxnStatus.CouldNotProcess);
                txnObj.PINPadObj.EmvCancel();
                throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.AidNotSupported)));
            }

            PTxCore.TxnClass txnClass = (PTxCore.TxnClass)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnClass);
            if (txnObj.HostObj != null && txnObj.HostObj.IsEmvTransactionTypeAllowed(
                (PTxCore.TxnType)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnType),
                txnClass, appLabel) == false)
            {
                txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnStatus, (int)PTxCore.TxnStatus.CouldNotProcess);
                txnObj.PINPadObj.EmvCancel();
                throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.InvalidTransaction)));
            }

            // When the AID enables it, the chip PAN must be the leading characters of Track2Data,
            // and the first four characters of the chip expiry must equal the four after the
            // track's 'D' or '=' separator. Track2Data "1234567812345678D2512..." with chip PAN
            // "1234567812345678" and expiry "251231" passes both; a mismatch rejects the card and
            // cancels the chip session.
            if (aid.EnablePanExpiryValidation)
            {
                string track2 = txnObj.TagsObj.GetStringValue(TagsObject.Element.Track2Data);
                string chipPan = txnObj.TagsObj.GetStringValue(TagsObject.Element.PAN);

                //////////////////
                // Compare PANs //
                //////////////////
                if (chipPan != track2.Substring(0, chipPan.Length))
                {
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnStatus, (int)PTxCore.TxnStatus.CouldNotProcess);
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Rejected);
                    Events.TriggerEventLog(this, new EventLogArgs(EventLogArgs.Level.Trace, Message.GetOperatorText(Message.OperatorMessageID.CardSwipedDoesNotMatch), true));
                    txnObj.PINPadObj.EmvCancel();
                    return PTxEngineStateCode.FinishTxn;
                }

                ////////////////////////
                // Compare Exp Dates  //
                ////////////////////////
                string chipExpDate = txnObj.TagsObj.GetStringValue(TagsObject.Element.PANExpiryDate);
                int position = track2.IndexOf('D'); // the track 2 separator is either 'D' or '='
                if (position == -1)
                {
                    position = track2.IndexOf('=');
                }


                if (chipExpDate.Substring(0, 4) != track2.Substring(position + 1, 4))
                {
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnStatus, (int)PTxCore.TxnStatus.CouldNotProcess);
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.Rejected);
                    Events.TriggerEventLog(this, new EventLogArgs(EventLogArgs.Level.Trace, Message.GetOperatorText(Message.OperatorMessageID.CardExpired), true));
                    txnObj.PINPadObj.EmvCancel();
                    return PTxEngineStateCode.FinishTxn;
                }
            }

            if (txnClass == PTxCore.TxnClass.DebitCard)
            {
                txnObj.TagsObj.SetIntValue(TagsObject.Element.AccountTypeFromCard, (int)PTxCore.AccountType.Chequing);
            }

            // Decides from type and application whether ProcessEmv reads the card's result and
            // cryptogram (Full) or goes straight to the host (None).
            if (PTxCore.IsFullEmvDataTransaction((PTxCore.TxnType)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnType), txnObj.TagsObj.GetStringValue(TagsObject.Element.ApplicationType)))
            {
                txnObj.TagsObj.SetIntValue(TagsObject.Element.EmvDataCaptured, (int)PTxCore.EmvTxnData.Full);
            }
            else
            {
                txnObj.TagsObj.SetIntValue(TagsObject.Element.EmvDataCaptured, (int)PTxCore.EmvTxnData.None);
            }

            return PTxEngineStateCode.ProcessEmv;
        }

        /// <summary>
        /// Prepares a contactless chip read. The AID must be in the contactless list, a missing PAN
        /// and expiry are cut from Track2Data, the host must allow the type, and the debit account,
        /// EMV data level and signature flag are set. An outcome already set ends the transaction,
        /// partial data goes to the host, and otherwise the cryptogram decides.
        /// </summary>
        private PTxEngineStateCode ProcessEmvContactlessCard(PTxEngineTxnObject txnObj)
        {
            // Is the card supported?
            string appLabel = txnObj.TagsObj.GetStringValue(TagsObject.Element.ApplicationType);
            PTxCoreConfigContactlessAid aid = txnObj.ConfigObj.Contactless.RetrieveAid(appLabel);
            if (aid == null)
            {
                txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnStatus, (int)PTxCore.TxnStatus.CouldNotProcess);
                txnObj.PINPadObj.EmvCancel();
                throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.AidNotSupported)));
            }

            /////////////////////////////////////
            // Extract the PAN from the track2 //
            /////////////////////////////////////
            if (txnObj.TagsObj.GetStringValue(TagsObject.Element.PAN).Length == 0)
            {
                string pan = "";
                string track2 = txnObj.TagsObj.GetStringValue(TagsObject.Element.Track2Data);

                if (track2.Length == 0)
                {
                    throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.DataMissingOrInvalid) + ": " + TagsObject.Element.Track2Data.ToString()));
                }

                // Track2Data without a leading ';' is brought into ";PAN=...?" form:
                // "1234567812345678D2512101" becomes ";1234567812345678=2512101?", giving PAN
                // "1234567812345678" (between ';' and '=') and expiry "2512" (the four characters
                // after '=').
                if (track2[0] != ';')
                {
                    track2 = track2.Replace('D', '=');
                    track2 = ";" + track2;
                    if (track2[track2.Length - 1] != '?')
                    {
                        track2 += "?";
                    }
                }

                int posStart = track2.IndexOf(';');
                int posEnd = track2.IndexOf('=');
                
                if ((posStart >= 0) && (posEnd > 0) && (posEnd > posStart))
                {
                    pan = track2.Substring(posStart + 1, posEnd - posStart - 1);
                }

                txnObj.TagsObj.SetStringValue(TagsObject.Element.PAN, pan);

                // An expiry already in the tags is kept; only a missing one is cut from the track.
                if (txnObj.TagsObj.GetStringValue(TagsObject.Element.PANExpiryDate).Length == 0)
                {
                    string expiry = track2.Substring(posEnd + 1, 4);
                    txnObj.TagsObj.SetStringValue(TagsObject.Element.PANExpiryDate, expiry);
                }
            }

            PTxCore.TxnClass txnClass = (PTxCore.TxnClass)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnClass);
            if (txnObj.HostObj != null && txnObj.HostObj.IsEmvTransactionTypeAllowed(
                (PTxCore.TxnType)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnType),
                txnClass, appLabel) == false)
            {
                txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnStatus, (int)PTxCore.TxnStatus.CouldNotProcess);
                throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.InvalidTransaction)));
            }

            if (txnClass == PTxCore.TxnClass.DebitCard)
            {
                txnObj.TagsObj.SetIntValue(TagsObject.Element.AccountTypeFromCard, (int)PTxCore.AccountType.Chequing);
            }

            if (PTxCore.IsFullEmvDataTransaction((PTxCore.TxnType)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnType), txnObj.TagsObj.GetStringValue(TagsObject.Element.ApplicationType)))
            {
                txnObj.TagsObj.SetIntValue(TagsObject.Element.EmvDataCaptured, (int)PTxCore.EmvTxnData.Full);
            }
            else
            {
                txnObj.TagsObj.SetIntValue(TagsObject.Element.EmvDataCaptured, (int)PTxCore.EmvTxnData.None);
            }

            // Can only set the flag; a false result leaves whatever StartTransaction or the caller
            // set.
            if (PTxCore.IsContactlessSignatureRequired(txnObj.TagsObj) == true)
            {
                txnObj.TagsObj.SetBoolValue(TagsObject.Element.SignatureFlag, true);
            }

            if (txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnOutcome) != (int)PTxCore.TxnOutcome.Unknown)
            {
                // An outcome has already been set
                return PTxEngineStateCode.FinishTxn;
            }

            // Partial data goes online without looking at the cryptogram.
            if (txnObj.TagsObj.GetIntValue(TagsObject.Element.EmvDataCaptured) == (int)PTxCore.EmvTxnData.None)
            {
                return PTxEngineStateCode.HostAuthRequired;
            }

            PTxCore.CardBrand cardBrand = (PTxCore.CardBrand)txnObj.TagsObj.GetIntValue(TagsObject.Element.CardBrand);

            switch (PTxCore.GetCryptogramType(txnObj.TagsObj.GetStringValue(TagsObject.Element.ApplicationCryptogramType)))
            {
                // TC returned
                case 0x40:
                    // A TC ends as SAFed; with a host driver an offline approval is also
                    // requested, and its result does not change the outcome.
                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.SAFed);

                    if (txnObj.HostObj != null)
                    {
                        txnObj.HostObj.GetOfflineApproval();
                    }

                    return PTxEngineStateCode.FinishTxn;
                // ARQC returned
                case 0x80:
                    return PTxEngineStateCode.HostAuthRequired;
                // AAC returned
                case 0x00:
                    // An AAC is a final offline decline except for Mastercard and Maestro refunds,
                    // which go online instead.
                    PTxCore.TxnType txnType = (PTxCore.TxnType)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnType);
                    if (txnType == PTxCore.TxnType.Refund)
                    {
                        if (cardBrand == PTxCore.CardBrand.Mastercard ||
                            cardBrand == PTxCore.CardBrand.Maestro)
                        {
                            // Go Online as refunds are required to be performed online
                            return PTxEngineStateCode.HostAuthRequired;
                        }
                    }

                    txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)PTxCore.TxnOutcome.DeclinedOffline);
                    return PTxEngineStateCode.FinishTxn;
                default:
                    // Cryptogram not present or has a format we are not expecting.
                    throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.EMVErrorInvalidMessage)));
            }
        }

        // Check whether we have the necessary objects.
        // Throw the appropriate exception if an object is null
        private void CheckForTxnObjects(PTxEngineTxnObject txnObj, bool pinPadObjectRequired, bool hostObjectRequired)
        {
            // A null transaction goes through ErrorHandle with null, so only the message is
            // logged. The PIN pad check comes before the host check, so an object missing both
            // reports the PIN pad.
            if (txnObj == null)
            {
                throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.MissingTransactionObject)));
            }

            if (pinPadObjectRequired == true && txnObj.PINPadObj == null)
            {
                throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.MissingPinPadObject)));
            }

            if (hostObjectRequired == true && txnObj.HostObj == null)
            {
                throw ErrorHandle(txnObj, new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.MissingHostObject)));
            }
        }

        /// <summary>
        /// Logs the message; with a transaction it also logs outcome and status from the tags,
        /// shows an error with the outcome on the POS and asks for a card still inserted to be
        /// removed. The same exception is returned so callers can write throw ErrorHandle(...).
        /// </summary>
        private PTxCoreException ErrorHandle(PTxEngineTxnObject txnObj, PTxCoreException ex)
        {
            Events.TriggerEventLog(this, new EventLogArgs(EventLogArgs.Level.Trace, ex.Message, true));

            if (txnObj == null)
            {
                return ex;
            }

            PTxCore.TxnStatus txnStatus = (PTxCore.TxnStatus)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnStatus);
            PTxCore.TxnOutcome txnOutcome = (PTxCore.TxnOutcome)txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnOutcome);

            if (txnStatus == PTxCore.TxnStatus.Completed)
            {
                Events.TriggerEventLog(this, new EventLogArgs(EventLogArgs.Level.Trace, txnOutcome.ToDescription()));
            }
            else
            {
                Events.TriggerEventLog(this, new EventLogArgs(EventLogArgs.Level.Trace, txnOutcome.ToDescription() + ": " + txnStatus.ToDescription(), true));
            }

            // The POS shows the outcome description rather than the exception text, which went to
            // the event log above.
            Events.TriggerPosDisplayEvent(Message.GetOperatorText(Message.OperatorMessageID.ErrorMessage) + ": " + txnOutcome.ToDescription());

            // Removal is asked only on an open PIN pad with a card inserted; in Open's failure
            // path the PIN pad has already been closed, so no removal is attempted there.
            if (txnObj.PINPadObj != null && txnObj.PINPadObj.IsOpen == true && txnObj.PINPadObj.IsCardInserted == true)
            {
                txnObj.PINPadObj.EmvRemoveCard("");
            }

            return ex;
        }
    }
}
