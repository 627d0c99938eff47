/*
 * Drives a PIN pad card transaction through the PTxEngine library, using the shared clsPinPad
 * object in dal as both its input settings and its output results. processInit must run first: it
 * builds the engine, hooks its events and loads the XML configuration. processCard then opens a
 * transaction, reads the device serial number and runs card entry. processEmv writes the decision
 * flags back and runs the EMV step. Most errors are caught and recorded in dal.sException or
 * dal.sResult and the log, though configuration, processEmv and UpdateAshraitDecisionVerifone also
 * rethrow, and the Caspit type bypasses the engine-specific steps and is refused by processCard.
 */
using System;
using System.IO;
using System.Collections;
using System.Security.Cryptography;
using System.Xml.Serialization;

using TELNOVO.PaymentTransactionEngine;
using TELNOVO.PaymentTransactionEngine.PINPadDrivers;
using PINPadDrivers = TELNOVO.PaymentTransactionEngine.PINPadDrivers;
using TELNOVO.PaymentTransactionEngine.HostDrivers;
using BLL;
using ModelInsideData;

namespace EmvPinpad
{
    public partial class clsPinPadF
    {
        /// <summary>
        /// Replaced by the constructor argument; every method reads its settings from this shared
        /// object and writes its results back to it, so callers see outcomes through it rather than
        /// through return values.
        /// </summary>
        public clsPinPad dal = new clsPinPad();
        public ArrayList field55Tags { get; set; }
        /// <summary>
        /// Taken from the WriteLog start setting at construction, and false if reading the settings
        /// throws.
        /// </summary>
        public bool bWriteToLog { get; set; }
         
        /// <summary>
        /// dal must be assigned before getWriteLogField runs, because the start settings are read
        /// from dal.workingDirectory.
        /// </summary>
        public clsPinPadF(clsPinPad obj)
        {
            dal = obj;
            this.field55Tags = new ArrayList();
            bWriteToLog = getWriteLogField();
        }

        /// <summary>
        /// Loads StartInfo through BLL.Start for the working directory; any exception while loading
        /// leaves bWriteToLog false. The property is assigned here and the value is also returned,
        /// so the constructor's assignment sets the same value again.
        /// </summary>
        private bool getWriteLogField()
        {
            try
            {
                BLL.Start objBLL = new BLL.Start();
                string sResult = "";
                StartInfo StartInfo = new StartInfo();
                StartInfo = objBLL.GetStartInfo(out sResult, dal.workingDirectory);
                this.bWriteToLog = StartInfo.WriteLog;
            }
            catch (Exception ex)
            {
                this.bWriteToLog = false;
            }

            return bWriteToLog;
        }

        /// <summary>
        /// Must precede processCard, which opens its transaction with dal.ptxEngine and
        /// dal.ptxConfig. For Caspit no engine is created and only configuration runs.
        /// configuration rethrows, so its exceptions end up here and are recorded in dal.sException
        /// instead of reaching the caller.
        /// </summary>
        public void processInit()
	    {
            try
            {
                switch (dal.type)
                {
                    case clsPinPad.pinpadType.Caspit:
                        break;
                    default:
                        processInitVerifone();
                        break;
                }
                configuration();
            }
		    catch(Exception ex)
		    {
                dal.sException = "Exception : processInit function - " + ex.Message;
				writeToLog(dal.sException);
			}
            
		}

		/// <summary>
		/// Exposes dal.ptxEngine as set by processInitVerifone; processInit does not create it for
		/// the Caspit type.
		/// </summary>
		public PTxEngine ptxEngine()
		{
		    try
		    {
				return dal.ptxEngine;
			}
            catch (Exception e)
			{
                return null;
			}
		}

		/// <summary>
		/// Creates the engine on the working directory, turns on its options and logging, and
		/// subscribes this object's display, callback and trace handlers to its events.
		/// DriversFolder and AllowPanStorageInBatch are set through the PTxCoreProperties type
		/// rather than through this engine instance. The drivers path keeps a trailing backslash,
		/// e.g. C:\App combined with Drivers\ gives C:\App\Drivers\.
		/// </summary>
		private void processInitVerifone()
		{
            try
			{
                dal.ptxEngine = new PTxEngine(dal.workingDirectory);

                dal.ptxEngine.Properties.SendSAFsImmediately = true;
                dal.ptxEngine.Properties.CardReentryOnVoids = true;
                dal.ptxEngine.Properties.PrintPreAuthMerchantCopy = true;
                dal.ptxEngine.Events.PosDisplayEvent += PosDisplayEventHandler;
                dal.ptxEngine.Events.EngineCallbackEvent += CallbackEventHandler;
                dal.ptxEngine.Events.HostDriverCallbackEvent += HostDriverCallbackEventHandler;
                dal.ptxEngine.Events.EnableLogging = true;
                dal.ptxEngine.DebugEvents.HostTraceEvent += HostTraceEventHandler;
                dal.ptxEngine.DebugEvents.PINPadTraceEvent += PINPadTraceEventHandler;
                dal.ptxEngine.DebugEvents.EnableLogging = true;

                string sDriverPath = Path.Combine(dal.workingDirectory, @"Drivers\");
                PTxCoreProperties.DriversFolder = sDriverPath;
                PTxCoreProperties.AllowPanStorageInBatch = true;
                writeToLog("processInitVerifone function - DriversFolder = " + PTxCoreProperties.DriversFolder);
			}
            catch (Exception ex)
			{
                dal.sException = "Exception : processInitVerifone - " + ex.Message;
				writeToLog(dal.sException);
			}
		}

		/// <summary>
		/// Runs SetConfiguration and logs the message it left in dal.sException on failure. On
		/// success it clears dal.sException, including any message left there by
		/// processInitVerifone.
		/// </summary>
		private void configuration()
		{
            try
            {
                bool isConfiguuratiounSeted = SetConfiguration();
                if (!isConfiguuratiounSeted)
                {
                    writeToLog(dal.sException);
                }
                else
                {
                    dal.sException = "";
                }
            }
            catch (Exception ex)
            {
                dal.sException = "Exception : configuration function - " + ex.Message;
                writeToLog(dal.sException);
                throw;
            }

            return;
		}

        /// <summary>
        /// Returns true only when the engine configuration loaded; the Caspit type returns false
        /// without touching dal.sException.
        /// </summary>
        public bool SetConfiguration()
        {
            bool bSettedConfiguration = false;
			
	        try
	        {
                switch (dal.type)
                {
                    case clsPinPad.pinpadType.Caspit:
                        break;
                    default:
                        bSettedConfiguration = SetConfigurationVerifone();
                        break;
                }
	        }
            catch (Exception ex)
	        {
                dal.sException = "Exception : SetConfiguration function - " + ex.Message;
                writeToLog(dal.sException);
                return false;
	        }

            return bSettedConfiguration;
        }

        /// <summary>
        /// Loads Config.xml first, then points the loaded config at CAKey.xml and BinTable.xml in
        /// the same working directory and loads those, each under its own XML root name. The PIN
        /// pad port, driver, connection, address, currency and host fields are written afterwards,
        /// so dal's values replace whatever Config.xml held for them. On any exception it records
        /// the message in dal.sException and returns false, using EnhancedMessage for a
        /// PTxCoreException.
        /// </summary>
        private bool SetConfigurationVerifone()
        {
            string sFunName = "";
            try
            {
                sFunName = "";
                writeToLog("Start SetConfigurationVerifone function");
                String configFileName = Path.Combine(dal.workingDirectory, "Config.xml");
                dal.ptxConfig = new PTxCoreConfig();
                dal.ptxConfig.LoadFromFile(configFileName, "PTxEngineSettings");
                // sFunName is set only after each load returns, so each logged line confirms that
                // the load finished.
                sFunName = "_ptxConfig.LoadFromFile (" + configFileName + ",PTxEngineSettings)";
                writeToLog(sFunName);

                dal.ptxConfig.EMV.CaKeyFileName = Path.Combine(dal.workingDirectory, "CAKey.xml");
                dal.ptxConfig.LoadCaKeysFromFile(dal.ptxConfig.EMV.CaKeyFileName, "PTxEngineCAKeys");
                sFunName = "_ptxConfig.LoadCaKeysFromFile (" + dal.ptxConfig.EMV.CaKeyFileName + ", PTxEngineCAKeys)";
                writeToLog(sFunName);

                dal.ptxConfig.Terminal.BinTableFileName = Path.Combine(dal.workingDirectory, "BinTable.xml");
                dal.ptxConfig.LoadBinTableFromFile(dal.ptxConfig.Terminal.BinTableFileName, "PTxEngineBinTable");
                sFunName = "_ptxConfig.LoadBinTableFromFile (" + dal.ptxConfig.Terminal.BinTableFileName + ",PTxEngineBinTable)";
                writeToLog(sFunName);

                dal.ptxConfig.PINPad.SerialCommPort = dal.serialCommPort.Trim();
                dal.ptxConfig.PINPad.PINPadDriverType = getPINPadDriverType(dal.type);
                dal.ptxConfig.PINPad.ConnectionType = getConnectionType(dal.connectionType);
                dal.ptxConfig.PINPad.IPAddress = dal.ipAddress;
                dal.ptxConfig.PINPad.IPPort = dal.ipPort;
                // The numeric currency tag is cast directly to PTxCore.CurrencyCode; the same
                // dal.tag5F2A is later written as the transaction currency tag in
                // processCardVerifone.
                dal.ptxConfig.Merchant.CurrencyCode = (PTxCore.CurrencyCode)dal.tag5F2A;
                dal.ptxConfig.Host.HostDriverType = PTxCoreHostDriverType.None;

                sFunName = "SerialCommPort = " + dal.ptxConfig.PINPad.SerialCommPort + " ,PINPadDriverType = " + dal.type +
                        " ,CurrencyCode = " + dal.tag5F2A.ToString();

                writeToLog(sFunName);
            }
            catch (PTxCoreException ex)
            {
                dal.sException = "PTxCoreException : SetConfigurationVerifone function - " + ex.EnhancedMessage;
                writeToLog(dal.sException);
                return false;
            }
            catch (Exception ex)
            {
                dal.sException = "Exception : SetConfigurationVerifone function - " + ex.Message;
                writeToLog(dal.sException);
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Maps the clsPinPad connection enum onto the engine's enum member by member. Any value
        /// not listed, and any exception, yields SerialPort.
        /// </summary>
        public PTxCore.DeviceConnectionType getConnectionType(clsPinPad.DeviceConnectionType ppConnectionType)
		{
			PTxCore.DeviceConnectionType lConnectionType = PTxCore.DeviceConnectionType.SerialPort;
            try
            {
                switch (ppConnectionType)
                {
                    case clsPinPad.DeviceConnectionType.BlueTooth:
                       lConnectionType = PTxCore.DeviceConnectionType.BlueTooth;
                        break;
                    case clsPinPad.DeviceConnectionType.Ethernet:
                        lConnectionType = PTxCore.DeviceConnectionType.Ethernet;
                        break;
                    case clsPinPad.DeviceConnectionType.SerialPort:
                        lConnectionType = PTxCore.DeviceConnectionType.SerialPort;
                        break;
                    case clsPinPad.DeviceConnectionType.UsbHid:
                        lConnectionType = PTxCore.DeviceConnectionType.UsbHid;
                        break;
                    default:
                        lConnectionType = PTxCore.DeviceConnectionType.SerialPort;
                        break;
                }    
            }
            catch (Exception ex)
			{
                dal.sException = "Exception : getConnectionType function - " + ex.Message;
                writeToLog(dal.sException);
				return PTxCore.DeviceConnectionType.SerialPort;
			}

		    return lConnectionType;
		}

		/// <summary>
		/// Maps the pad type onto an engine driver type. ModularityMP3, Pax and Xac all share the
		/// ModulaPP driver, verifone maps to Verifone, and any unlisted type or exception falls
		/// back to Caspit.
		/// </summary>
		public PINPadDrivers.PTxCorePINPadDriverType getPINPadDriverType(clsPinPad.pinpadType ppType)
		{
			PINPadDrivers.PTxCorePINPadDriverType lPinpadDriverType = PINPadDrivers.PTxCorePINPadDriverType.Caspit;
		    try
		    {
				switch(ppType)
				{
					case clsPinPad.pinpadType.Caspit:
                        lPinpadDriverType = PINPadDrivers.PTxCorePINPadDriverType.Caspit;
                        break;
					case clsPinPad.pinpadType.Uicpp791:
                        lPinpadDriverType = PINPadDrivers.PTxCorePINPadDriverType.Uicpp791;
                        break;
					case clsPinPad.pinpadType.verifone:
                        lPinpadDriverType = PINPadDrivers.PTxCorePINPadDriverType.Verifone;
                        break;
					case clsPinPad.pinpadType.ModularityMP3:
                        lPinpadDriverType = PINPadDrivers.PTxCorePINPadDriverType.ModulaPP;
                        break;
                    case clsPinPad.pinpadType.Pax:
                        lPinpadDriverType = PINPadDrivers.PTxCorePINPadDriverType.ModulaPP;
                        break;
                    case clsPinPad.pinpadType.Xac:
                        lPinpadDriverType = PINPadDrivers.PTxCorePINPadDriverType.ModulaPP;
                        break;
					default:
						lPinpadDriverType = PINPadDrivers.PTxCorePINPadDriverType.Caspit;
						break;
				}
			}
		    catch (Exception ex)
			{
                dal.sException = "Exception : getPINPadDriverType function - " + ex.Message;
                writeToLog(dal.sException);
				return PINPadDrivers.PTxCorePINPadDriverType.Caspit;
			}

		    return lPinpadDriverType;
		}

        /// <summary>
        /// Runs the card-reading phase and leaves the outcome in dal.endTransaction as an int
        /// PTxEngineResult. The order is fixed: Open on the configuration from
        /// SetConfigurationVerifone, then the serial number request, then card entry, all on the
        /// same dal.txnObj. Caspit is refused with Aborted and ApplicationError before any engine
        /// call.
        /// </summary>
        public void processCard()
        {
            try
            {
                // statusCode is reset to Success because the polling loop in processCardVerifone
                // calls GetCardEntry while the state is Success.
                dal.statusCode = PTxEngineStateCode.Success;
                PTxEngineResult lReturnCode;
                switch (dal.type)
                {
                    case clsPinPad.pinpadType.Caspit:
                        dal.txnStatus = PTxCore.TxnStatus.Aborted;
                        dal.endTransaction = (int)PTxEngineResult.ApplicationError;
                        dal.sResult = "Caspit pinpad is not supported";
                        writeToLog(dal.sResult);
                        return;
                }

                try
                {
                    writeToLog("========== processCard");
                    // A PTxCoreException from Open marks the transaction Failed and returns before
                    // the device is queried. Other exceptions fall to the outer handler, which
                    // sets ApplicationError but leaves txnStatus as it was.
                    dal.txnObj = dal.ptxEngine.Open(dal.ptxConfig);
                    writeToLog("ptxEngine.Open ");
                }
                catch (PTxCoreException ex)
                {
                    dal.errDescription = ex.Message;
                    dal.txnStatus = PTxCore.TxnStatus.Failed;
                    dal.endTransaction = (int)PTxEngineResult.ApplicationError;
                    dal.sResult = "Exception : processCard function (Verifone pinpad : ptxEngine.Open function) - " + ex.Message;
                    writeToLog(dal.sResult);
                    return;
                }
                // Only the card step's result reaches endTransaction. A failed serial number
                // request is visible only through dal.sResult, the log and the all-zero serial
                // number and version strings.
                lReturnCode = process_GetSerialNumber();
                lReturnCode = process_Card();

                dal.endTransaction = (int)lReturnCode;
            }
            catch (Exception ex)
            {
                dal.endTransaction = (int)PTxEngineResult.ApplicationError;
                dal.sResult = "Exception : processCard function - " + ex.Message;
                writeToLog(dal.sResult);
            }
        }

        /// <summary>
        /// Asks the device for its serial number and software version on the open transaction and
        /// reads both from the tags object. An exception returns ApplicationError; an unsuccessful
        /// reply still returns Success but stores all-zero strings.
        /// </summary>
        private PTxEngineResult process_GetSerialNumber()
        {
            PTxEngineResult lReturnCode = PTxEngineResult.Success;
            PTxCore.TxnStatus lTxnStatus;

            try
            {
                switch (dal.type)
                {
                    case clsPinPad.pinpadType.Caspit:
                        break;
                    default:
                        dal.ptxEngine.DeviceGetSerialNumber(dal.txnObj);
                        // The status stays local, but the outcome is stored in dal.txnOutcome,
                        // where UpdateAshraitDecisionVerifone later reads it.
                        lTxnStatus = (PTxCore.TxnStatus)dal.txnObj.TagsObj.GetIntValue(TagsObject.Element.Status);
                        dal.txnOutcome = (PTxCore.TxnOutcome)dal.txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnOutcome);

                        // Only a Successful status together with a Success outcome is taken as a
                        // valid reply.
                        if ((lTxnStatus == PTxCore.TxnStatus.Successful) && (dal.txnOutcome == PTxCore.TxnOutcome.Success))
                        {
                            dal.pinpadSerialNumber = dal.txnObj.TagsObj.GetStringValue(TagsObject.Element.SerialNumber);
                            dal.pinpadSoftwareVersion = dal.txnObj.TagsObj.GetStringValue(TagsObject.Element.SoftwareVersion);
                        }
                        else
                        {
                            writeToLog("process_GetSerialNumber function (DeviceGetSerialNumber) faild, txnStatus=" + lTxnStatus + ", txnOutcome=" + dal.txnOutcome);
                            dal.pinpadSerialNumber = "00000000";
                            dal.pinpadSoftwareVersion = "000000";
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                lReturnCode = PTxEngineResult.ApplicationError;
                dal.sResult = "Exception : process_GetSerialNumber function :" + ex.Message;
                writeToLog(dal.sResult);
            }

            return lReturnCode;
        }

        /// <summary>
        /// Dispatches on pad type. For Caspit it returns Success without doing anything, but
        /// processCard has already refused that type before reaching here.
        /// </summary>
        private PTxEngineResult process_Card()
        {
            PTxEngineResult lReturnCode = PTxEngineResult.Success;
            switch (dal.type)
            {
                case clsPinPad.pinpadType.Caspit:
                    break;
                default:
                    lReturnCode = processCardVerifone();
                    break;
            }
            
            return lReturnCode;
        }

        /// <summary>
        /// Writes the transaction tags, starts the transaction and polls until the engine reports
        /// card data, fallback, a result or completion. It then derives the BIN card type and
        /// brand, the contactless result, the mobile flag, fallback and track 2 into dal. A
        /// PTxCoreException from StartTransaction returns early; later failures set
        /// ApplicationError, but the method still returns normally.
        /// </summary>
        private PTxEngineResult processCardVerifone()
        {
            PTxEngineResult lReturnCode = PTxEngineResult.Success;
            try
            {
                // These values go onto dal.txnObj before StartTransaction is called with it, so
                // the transaction begins with dal's tag fields and authorisation type.
                dal.txnObj.TagsObj.SetIntValue(TagsObject.Element.TransactionDate, dal.tag9A);
                dal.txnObj.TagsObj.SetIntValue(TagsObject.Element.TransactionTime, dal.tag9F21);
                dal.txnObj.TagsObj.SetIntValue(TagsObject.Element.TransactionCurrencyCode, dal.tag5F2A);
                dal.txnObj.TagsObj.SetIntValue(TagsObject.Element.TransactionType, dal.tag9C);
                dal.txnObj.TagsObj.SetIntValue(TagsObject.Element.DECIMAL_POINT, dal.tag9F02);
                dal.txnObj.TagsObj.SetIntValue(TagsObject.Element.CURRENCY_EXPO, dal.tag9F03);
                dal.txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnType, (int)dal.authTxnAuthType);
                // Only when authForceManualEntry is set is the entry method preset to Manual;
                // otherwise it keeps whatever value Open gave it.
                if (dal.authForceManualEntry == true)
                {
                    dal.txnObj.TagsObj.SetIntValue(TagsObject.Element.CardEntryMethod, (int)PTxCore.CardEntryMethod.Manual);
                }

                try
                {
                    dal.statusCode = dal.ptxEngine.StartTransaction(dal.txnObj);
                }
                catch (PTxCoreException ex)
                {
                    dal.txnStatus = PTxCore.TxnStatus.NoCard;
                    // NoCard is reported for any engine exception at start, not only for a missing
                    // card.
                    lReturnCode = PTxEngineResult.ApplicationError;
                    dal.sResult = ex.EnhancedMessage;
                    writeToLog("Exception : processCardVerifone function (_ptxEngine.StartTransaction) - " + dal.sResult);
                    return lReturnCode;
                }

                // While the state is Success, each pass calls GetCardEntry again.
                // ApplicationSelectionNeeded is turned into CardDataReceived so that the loop
                // exits, and any other non-final state becomes ApplicationError. Example:
                // StartTransaction returns Success, GetCardEntry returns CardEntered, ProcessCard
                // returns TransactionResultAvailable, and the loop ends with lReturnCode still
                // Success.
                while (dal.statusCode != PTxEngineStateCode.TransactionComplete  &&
                        dal.statusCode != PTxEngineStateCode.FallbackRequested &&
                        dal.statusCode != PTxEngineStateCode.CardDataReceived &&
                        dal.statusCode != PTxEngineStateCode.TransactionResultAvailable &&
                        lReturnCode != PTxEngineResult.ApplicationError)
                {
                    switch (dal.statusCode)
                    {
                        case PTxEngineStateCode.Success:
                            dal.statusCode = dal.ptxEngine.GetCardEntry(dal.txnObj);
                            // The engine checks the card read before its EMV step.
                            if (dal.statusCode == PTxEngineStateCode.CardEntered)
                                dal.statusCode = dal.ptxEngine.ProcessCard(dal.txnObj, true);
                            // The entry method read back decides fallback. A magnetic stripe read,
                            // a data transfer error or an MSR contactless read forces
                            // FallbackRequested, which ends the loop whatever state ProcessCard
                            // returned.
                            dal.cardEntryMode = (PTxCore.CardEntryMethod)dal.txnObj.TagsObj.GetIntValue(TagsObject.Element.CardEntryMethod);
                            if (dal.cardEntryMode == PTxCore.CardEntryMethod.MagneticStripeRead ||
                                dal.cardEntryMode == PTxCore.CardEntryMethod.DataTransferError ||
                                dal.cardEntryMode == PTxCore.CardEntryMethod.MsrContactless)
                            {
                                dal.statusCode = PTxEngineStateCode.FallbackRequested;
                            }
                            // NotEntered is only recorded and logged; the loop goes on with
                            // whatever state GetCardEntry returned.
                            if (dal.cardEntryMode == PTxCore.CardEntryMethod.NotEntered)
                            {
                                dal.sResult = "((PTxCore.CardEntryMethod)this.txnObj.TagsObj.GetIntValue(TagsObject.Element.CARD_ENTRY_METHOD)) return PTxCore.CardEntryMethod.NotEntered";
                                writeToLog("processCardVerifone function - _ptxEngine.GetCardEntry return  PTxCore.CardEntryMethod.NotEntered. \r\n " + dal.sResult);
                            }
                            break;
                        case PTxEngineStateCode.ApplicationSelectionNeeded:
                            dal.statusCode = PTxEngineStateCode.CardDataReceived;
                            break;
                        default:
                            lReturnCode = PTxEngineResult.ApplicationError;
                            break;
                    }
                }

                // The BIN lookup runs for every entry method except magnetic stripe. GetBinRange
                // returns an index into ptxConfig.BinTable; a negative index leaves the card type
                // and brand tags unchanged.
                if (dal.cardEntryMode != PTxCore.CardEntryMethod.MagneticStripeRead)
                {
                    dal.iBinEntry = dal.ptxConfig.GetBinRange(dal.txnObj.TagsObj.GetStringValue(TagsObject.Element.PanString));
                    if (dal.iBinEntry >= 0)
                    {
                        dal.txnObj.TagsObj.GetIntValue(TagsObject.Element.CardType);
                        dal.txnObj.TagsObj.SetIntValue(TagsObject.Element.CardType, (int)dal.ptxConfig.BinTable[dal.iBinEntry].CardType);
                        dal.txnObj.TagsObj.GetIntValue(TagsObject.Element.CardType);

                        dal.txnObj.TagsObj.GetIntValue(TagsObject.Element.CardBrand);
                        dal.txnObj.TagsObj.SetIntValue(TagsObject.Element.CardBrand, (int)dal.ptxConfig.BinTable[dal.iBinEntry].CardBrand);
                        dal.txnObj.TagsObj.GetIntValue(TagsObject.Element.CardBrand);
                    }
                }

                // For MSR contactless, the reader result decides the outcome: 40 gives Approved,
                // 80 keeps the current return code and sets statusCode to
                // TransactionResultAvailable, and any other value gives Declined. The value is
                // also copied into dal.sResult.
                if (dal.cardEntryMode == PTxCore.CardEntryMethod.MsrContactless)
                {
                    int iDataOrigin = dal.txnObj.TagsObj.GetIntValue(TagsObject.Element.CONTACTLESS_READER_RESULT);

                    switch (iDataOrigin)
                    {
                        case 40: // Success
                            lReturnCode = PTxEngineResult.Approved;
                            break;
                        case 80: //Online Is Needed
                            dal.statusCode = PTxEngineStateCode.TransactionResultAvailable;
                            break;
                        default:
                            lReturnCode = PTxEngineResult.Declined;
                            break;
                    }
                    dal.sResult = "cardEntryMode = MsrContactless/EmvContactless and Tag 9f27 = " + iDataOrigin;
                }

                // A blank profile string skips this block. Otherwise the first two characters are
                // dropped and each following character pair is combined as high * 16 + low into
                // the single byte aipByte, so the last complete pair is the one tested. For
                // example, with four characters left, the second pair is tested. If that byte has
                // bit 0x40 or 0x20 set, dal.mobile becomes true; it is never set false here.
                string sAip = dal.txnObj.TagsObj.GetStringValue(TagsObject.Element.ApplicationInterchangeProfile);
                if (!sAip.Trim().Equals(""))
                {
                    sAip = sAip.Substring(2);
                    byte[] aipByte = new byte[1];
                    int iHigh = 0;
                    int iLow = 0;
                    for (int i = 0; i < sAip.Length - 1; i += 2)
                    {
                        iHigh = convertCharToInt32(sAip.Substring(i, 1));
                        iLow = convertCharToInt32(sAip.Substring(i + 1, 1));
                        aipByte[0] = Convert.ToByte(iHigh * 16 + iLow);
                    }
                    if ((aipByte[0] & 0x40) != 0 || (aipByte[0] & 0x20) != 0)
                    {
                        dal.mobile = true;
                    }
                }

                // A negative fallback value from the tags is replaced with Fallback.minusOne.
                dal.txnStatus = (PTxCore.TxnStatus)dal.txnObj.TagsObj.GetIntValue(TagsObject.Element.Status);
                dal.fallback = (PTxCore.Fallback)dal.txnObj.TagsObj.GetIntValue(TagsObject.Element.Fallback);
                if ((int)dal.fallback < 0)
                {
                    dal.fallback = PTxCore.Fallback.minusOne;
                }

                // For both contactless entry methods, MID_CONTACTLESS_ONLINE_MODE is set to 1 when
                // IsFullEmvDataTransaction accepts the transaction type and AID, and to 0
                // otherwise. An exception here sets ApplicationError and logs the AID, but track 2
                // is still read afterwards.
                if ((dal.cardEntryMode == PTxCore.CardEntryMethod.EmvContactless) ||
                    (dal.cardEntryMode == PTxCore.CardEntryMethod.MsrContactless))
                {
                    string sAid = "";
                    try
                    {
                        sAid = dal.txnObj.TagsObj.GetStringValue(TagsObject.Element.ApplicationIdentifier);
                        if (PTxCore.IsFullEmvDataTransaction((PTxCore.TxnType)dal.txnObj.TagsObj.GetIntValue(TagsObject.Element.TxnType),
                                                            dal.txnObj.TagsObj.GetStringValue(TagsObject.Element.ApplicationIdentifier)))
                        {
                            dal.txnObj.TagsObj.SetIntValue(TagsObject.Element.MID_CONTACTLESS_ONLINE_MODE, 1);
                        }
                        else
                        {
                            dal.txnObj.TagsObj.SetIntValue(TagsObject.Element.MID_CONTACTLESS_ONLINE_MODE, 0);
                        }
                    }
                    catch(Exception ex)
                    {
                        lReturnCode = PTxEngineResult.ApplicationError;
                        dal.sResult = "Exception : processCardVerifone function - " + ex.Message +
                                      "\r\nIsFullEmvDataTransaction(subFunction) AID : '" + sAid + "'";
                        writeToLog(dal.sResult);
                    }
                }

                // Track 2 equivalent data is copied for every entry that reaches this point,
                // including declined contactless reads.
                dal.track2 = (String)dal.txnObj.TagsObj.GetStringValue(TagsObject.Element.Track2EquivalentData);
            }
            catch (PTxCoreException ex)
            {
                lReturnCode = PTxEngineResult.ApplicationError;
                dal.sResult = ex.EnhancedMessage;
                writeToLog("PTxCoreException : processCardVerifone function - " + dal.sResult);
            }
            catch (Exception ex)
            {
                lReturnCode = PTxEngineResult.ApplicationError;
                dal.sResult = ex.Message;
                writeToLog("Exception : processCardVerifone function - " + dal.sResult);
            }

            return lReturnCode;
        }

        /// <summary>
        /// Maps a numeric data origin to an entry method: 1 is magnetic stripe, 2 EMV contactless,
        /// 3 MSR contactless and 4 manual, while 0 and any other value give NotEntered.
        /// </summary>
        private PTxCore.CardEntryMethod ConvertToCardEntryMode(int tag_T003_DATA_ORIGIN)
        {
            PTxCore.CardEntryMethod cardEntryMode;
            switch (tag_T003_DATA_ORIGIN)
            {
                case 0: cardEntryMode = PTxCore.CardEntryMethod.NotEntered; break;
                case 1: cardEntryMode = PTxCore.CardEntryMethod.MagneticStripeRead; break;
                case 2: cardEntryMode = PTxCore.CardEntryMethod.EmvContactless; break;
                case 3: cardEntryMode = PTxCore.CardEntryMethod.MsrContactless; break;
                case 4: cardEntryMode = PTxCore.CardEntryMethod.ManuallyEntered; break;
                default: cardEntryMode = PTxCore.CardEntryMethod.NotEntered; break;
            }

            return cardEntryMode;
        }

        /// <summary>
        /// Maps a numeric fallback reason: 1 gives FromChipToMagstripe, 2 gives NoFallback, and 0
        /// or any other value gives minusOne.
        /// </summary>
        private PTxCore.Fallback ConvertToFallback(int tag_T04D_FALLBACK_REASON)
        {
            PTxCore.Fallback fallback = PTxCore.Fallback.minusOne;
            switch (tag_T04D_FALLBACK_REASON)
            {
                case 0: fallback = PTxCore.Fallback.minusOne; break;
                case 1: fallback = PTxCore.Fallback.FromChipToMagstripe; break;
                case 2: fallback = PTxCore.Fallback.NoFallback; break;
                default: fallback = PTxCore.Fallback.minusOne; break;
            }

            return fallback;
        }

        /// <summary>
        /// Runs after processCard. It writes the decision flags into the transaction, stores the
        /// result of process_Emv in dal.endTransaction, then builds dal.field55 with getField55,
        /// passing bWrongArqc through. Unlike processCard, it rethrows after recording
        /// ApplicationError and the message. For Caspit the flags are skipped, but process_Emv and
        /// getField55 still run.
        /// </summary>
        public void processEmv(bool bWrongArqc)
        {
            try
            {
                switch(dal.type)
                {
                    case clsPinPad.pinpadType.Caspit:
                        break;
                    default:
                        UpdateAshraitDecisionVerifone();
                        break;
                }

                dal.endTransaction = (int)process_Emv();
                dal.field55 = getField55(bWrongArqc);
                dal.emptyTags = dal.emptyTags;
                dal.notCorrectTags = dal.notCorrectTags;
            }
            catch (Exception ex)
            {
                dal.endTransaction = (int)PTxEngineResult.ApplicationError;
                dal.sResult = "Exception :  processEmv function - " + ex.Message;
                writeToLog(dal.sResult);
                throw;
            }
        }

        /// <summary>
        /// Copies the force-online, black list, floor limit and random selection flags from dal
        /// into the EMV decision tags. It marks a different card when txnOutcome is
        /// DifferentInterface, and for a Refund records originalAuthTxnAuthType as the additional
        /// type. txnOutcome is then written back to the tags for every transaction. The
        /// different-card flag is only ever set true here, never cleared. Failures mark the
        /// transaction Failed with ApplicationError and rethrow to processEmv.
        /// </summary>
        private void UpdateAshraitDecisionVerifone()
        {
            try
            {
                dal.txnObj.TagsObj.SetBoolValue(TagsObject.Element.EMV_DECISION_FORCE_ONLINE, dal.bForceOnline);
                dal.txnObj.TagsObj.SetBoolValue(TagsObject.Element.EMV_DECISION_BLACK_LIST_FAILED, dal.bBlackList);
                dal.txnObj.TagsObj.SetBoolValue(TagsObject.Element.EMV_DECISION_FLOOR_LIMIT_EXCEEDED, dal.bFloorLimit);
                dal.txnObj.TagsObj.SetBoolValue(TagsObject.Element.EMV_DECISION_RANDOM_TRANSACTION, dal.bRandomSelection);
                if (dal.txnOutcome == PTxCore.TxnOutcome.DifferentInterface)
                {
                    dal.txnObj.TagsObj.SetBoolValue(TagsObject.Element.EMV_DECISION_DIFFERENT_CARD, true);
                }
                if (dal.authTxnAuthType == PTxCore.TxnType.Refund)
                {
                    dal.txnObj.TagsObj.SetIntValue(TagsObject.Element.AdditionalType, (int)dal.originalAuthTxnAuthType);
                }
                dal.txnObj.TagsObj.SetIntValue(TagsObject.Element.TxnOutcome, (int)dal.txnOutcome);
            }
            catch (Exception ex)
            {
                dal.txnStatus = PTxCore.TxnStatus.Failed;
                dal.endTransaction = (int)PTxEngineResult.ApplicationError;
                dal.sResult = "Exception :  UpdateAshraitDecisionVerifone function - " + ex.Message;
                writeToLog(dal.sResult);
                throw;
            }

            return;
        }
    }
}
