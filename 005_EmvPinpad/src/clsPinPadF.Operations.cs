/*
 * Finishes a PIN-pad card transaction and runs standalone pad operations through the payment
 * engine, sharing all state through the dal object (txnObj, statusCode, txnOutcome, txnStatus,
 * sException, sResult). processFinishEmv parses the host's field 55, copies issuer tags into
 * dal.txnObj, then goes through Finish_Emv to finishEmvVerifone, which steps the engine until the
 * host phase ends. processFinishTransaction goes through Finish_Transaction to
 * finishTransactionVerifone, which sets the final outcome, runs FinishTransaction, then closes and
 * disposes dal.txnObj, so work that reads that object must come before it. Download, getSwipe,
 * getDetails and DeviceInitialize each open their own engine session, and every Caspit branch does
 * nothing.
 */
using System;
using System.Threading;
using System.IO;
using System.Net.Sockets;


using TELNOVO.PaymentTransactionEngine;
using static TELNOVO.PaymentTransactionEngine.Message;
using static TELNOVO.PaymentTransactionEngine.PTxCore;
using ModelData;

namespace EmvPinpad
{
    public partial class clsPinPadF
    {
        #region Emv methods

        /// <summary>
        /// Applies the host's reply to the open chip transaction and stores the engine's finish
        /// result in dal.endTransaction. analysisField55 parses dal.field55 and clears boolRet on
        /// failure; on success the tags 91, 71, 72 and 8A are looked up with getTagObj, where a
        /// blank sName means the tag was not in the reply. Finish_Emv runs whether or not parsing
        /// succeeded, and its value becomes dal.endTransaction. Exceptions are logged into
        /// dal.sResult and not rethrown, unlike processFinishTransaction.
        /// </summary>
        public void processFinishEmv()
        {
            try
            {
                #region analysisField55
                bool boolRet = true;
                analysisField55(dal.field55, ref boolRet);
                if (boolRet)
                {
                    clsTag tg = new clsTag();
                    tg = getTagObj("91");

                    // Each tag that is present is logged and copied into the engine tag object
                    // under its matching element, so issuer authentication data and both script
                    // templates are in place before Finish_Emv.
                    if (!tg.sName.Trim().Equals(""))
                    {
                        writeToLog("received from tandem Tag " + tg.sName + " :  len = " + tg.sLen + " value = " + tg.sValue);
                        dal.txnObj.TagsObj.SetStringValue(TagsObject.Element.TAG_ISSUER_AUTHENTICATION_DATA, tg.sValue);
                    }
                    tg = getTagObj("71");
                    if (!tg.sName.Trim().Equals(""))
                    {
                        writeToLog("received from tandem Tag " + tg.sName + " :  len = " + tg.sLen + " value = " + tg.sValue);
                        dal.txnObj.TagsObj.SetStringValue(TagsObject.Element.TAG_ISSUER_SCRIPT_TEMPLATE_1, tg.sValue);
                    }
                    tg = getTagObj("72");
                    if (!tg.sName.Trim().Equals(""))
                    {
                        writeToLog("received from tandem Tag " + tg.sName + " :  len = " + tg.sLen + " value = " + tg.sValue);
                        dal.txnObj.TagsObj.SetStringValue(TagsObject.Element.TAG_ISSUER_SCRIPT_TEMPLATE_2, tg.sValue);
                    }
                    tg = getTagObj("8A");
                    if (!tg.sName.Trim().Equals(""))
                    {
                        writeToLog("received from tandem Tag " + tg.sName + " :  len = " + tg.sLen + " value = " + tg.sValue);
                        dal.txnObj.TagsObj.SetStringValue(TagsObject.Element.TAG_AUTH_RESPONSE_CODE, tg.sValue);
                    }
                    else
                    {
                        // When the reply has no 8A, the field 39 response code is used instead,
                        // but only if it is non-null and non-blank; otherwise the tag keeps
                        // whatever value it already holds.
                        if (dal.f39Response != null && !dal.f39Response.Trim().Equals(""))
                            dal.txnObj.TagsObj.SetStringValue(TagsObject.Element.TAG_AUTH_RESPONSE_CODE, dal.f39Response);
                    }
                    // 8A is read back from the tag object rather than from tg, so the check below
                    // sees whichever source filled it.
                    string sTag8A = this.dal.txnObj.TagsObj.GetStringValue(TagsObject.Element.TAG_AUTH_RESPONSE_CODE);
                    CardBrand cardBrand = (CardBrand)this.dal.txnObj.TagsObj.GetIntValue(TagsObject.Element.TAG_CARD_BRAND);
                    writeToLog("cardBrand = " + cardBrand + ", cardEntryMode = " + dal.cardEntryMode + " ," + "t8A =" + sTag8A);

                    // Only contactless or mobile Amex taps whose response code is exactly "65"
                    // take this branch: the pad shows Transaction Cancelled for two seconds and
                    // the transaction tags are reset before Finish_Emv runs.
                    if ((dal.cardEntryMode == CardEntryMethod.Mobile || dal.cardEntryMode == CardEntryMethod.Contactless)
                        && (cardBrand == CardBrand.Amex || cardBrand == CardBrand.AmexCtls)
                        && sTag8A.Equals("65"))
                    {
                        this.dal.txnObj.PINPadObj.DisplayText(PINPadMessageID.TransactionCancelled, false);
                        Thread.Sleep(2000);
                        this.dal.txnObj.TagsObj.ResetTransactionTags();
                    }
                }
                else
                {
                    dal.endTransaction = (int)PTxEngineResult.Unknown;
                }

                // Finish_Emv reads dal.hostResult, dal.txnStatus, dal.statusCode and
                // dal.cardEntryMode, so the caller must set these before calling this method.
                dal.endTransaction = (int)Finish_Emv();

                // After the engine has finished, dal.field55 is replaced with what
                // getField55(false) returns, so callers read the post-finish value rather than the
                // host reply parsed above.
                dal.field55 = getField55(false);
                dal.emptyTags = dal.emptyTags;
                dal.notCorrectTags = dal.notCorrectTags;

                #endregion
            }
            catch (Exception ex)
            {
                dal.endTransaction = (int)PTxEngineResult.Unknown;
                dal.sResult = "Exception : processFinishEmv function - " + ex.Message;
                writeToLog(dal.sResult);
            }
        }
        /// <summary>
        /// Runs the final engine step and stores its result in dal.endTransaction; on an exception
        /// it records Unknown and the message, then rethrows so the caller also sees the failure.
        /// </summary>
        public void processFinishTransaction()
        {
            try
            {
                dal.endTransaction = (int)Finish_Transaction();
            }
            catch (Exception ex)
            {
                dal.endTransaction = (int)PTxEngineResult.Unknown;
                dal.sResult = ex.Message;
                writeToLog("Exception : processFinishTransaction function - " + dal.sResult);
                throw;
            }
        }

        #endregion
        #region Others methods

        /// <summary>
        /// Sends the file at DownloadFullPath to the pad on a short engine session of its own,
        /// leaving dal.txnObj untouched. Returns Success or Unknown, and failures leave their text
        /// in dal.sException. For a Caspit pad nothing happens and Success is returned.
        /// </summary>
        public int Download(string DownloadFullPath)
        {
            int iRet = (int)PTxEngineResult.Success;
            PTxEngineTxnObject t_txnObj = null;
            dal.sException = "";
            try
            {
                clsPinPad.pinpadType ptype = (clsPinPad.pinpadType)dal.type;
                switch (ptype)
                {
                    case clsPinPad.pinpadType.Caspit:
                        {
                            break;
                        }
                    default:
                        {
                            try
                            {
                                writeToLog("========== Download");

                                // A path naming an existing folder gets a message that a file name
                                // is missing, and any other missing path gets a not-found message.
                                // Both return Unknown without opening the engine.
                                if (!System.IO.File.Exists(DownloadFullPath))
                                {
                                    if (System.IO.Directory.Exists(DownloadFullPath))
                                    //file does not exist - the parameter not include filename
                                    {
                                        dal.sException = "The parameter not include filename " + DownloadFullPath;
                                    }
                                    else
                                    {
                                        //file does not exist
                                        dal.sException = "File not found " + DownloadFullPath;
                                    }
                                    writeToLog(dal.sException);

                                    iRet = (int)PTxEngineResult.Unknown;
                                }
                                else
                                {
                                    t_txnObj = dal.ptxEngine.Open(dal.ptxConfig);
                                    writeToLog("ptxEngine.Open ");

                                    // If Download throws, Close is skipped, but the finally block
                                    // still disposes t_txnObj.
                                    t_txnObj.PINPadObj.Download(DownloadFullPath, true);

                                    writeToLog("ptxEngine.Close ");
                                    dal.ptxEngine.Close(t_txnObj);

                                    writeToLog("========== Download");
                                    iRet = (int)PTxEngineResult.Success;
                                }
                            }
                            catch (PTxCoreException ex_ptxCore)
                            {
                                // Engine errors are reported with EnhancedMessage; other
                                // exceptions reach the outer catch, which uses the plain Message.
                                iRet = (int)PTxEngineResult.Unknown;
                                dal.sException = ex_ptxCore.EnhancedMessage;
                                writeToLog("Download dunction PTxCoreException : " + dal.sException);
                            }
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                iRet = (int)PTxEngineResult.Unknown;
                dal.sException = ex.Message;
                writeToLog("Download dunction Exception : " + dal.sException);
            }
            finally
            {
                if (t_txnObj != null)
                    t_txnObj.Dispose();
            }
            return iRet;
        }

        /// <summary>
        /// Asks the engine to cancel its current work; the message of any failure goes to
        /// dal.sResult and the exception is rethrown.
        /// </summary>
        public void cancel()
        {
            try
            {
                dal.ptxEngine.CancelPTxEngine();
            }
            catch (Exception ex)
            {
                dal.sResult = ex.Message;
                throw;
            }

        }

        /// <summary>
        /// Reads a magnetic stripe by opening the engine into the shared dal.txnObj with the
        /// transaction type set to swipe only. track2 is overwritten only when GetSwipe returns
        /// true; otherwise the caller's value is kept, and dal.sException holds the message if an
        /// exception occurred.
        /// </summary>
        public void getSwipe(ref string track2)
        {
            dal.sException = "";
            bool bOpened = false;
            try
            {
                clsPinPad.pinpadType ptype = (clsPinPad.pinpadType)dal.type;
                switch (ptype)
                {
                    case clsPinPad.pinpadType.Caspit:
                        {
                            break;
                        }
                    default:
                        {
                            try
                            {
                                writeToLog("========== getSwipe");
                                // dal.txnObj is replaced here, so any transaction object it held
                                // before can no longer be reached through dal after this call.
                                dal.txnObj = dal.ptxEngine.Open(dal.ptxConfig);
                                bOpened = true;
                                writeToLog("ptxEngine.Open ");

                                TxnType txnType = TxnType.PktSwipeOnly;
                                dal.txnObj.TagsObj.SetIntValue(TagsObject.Element.TAG_T_TYPE, (int)txnType);
                                if (dal.txnObj.PINPadObj.GetSwipe())
                                {
                                    track2 = dal.txnObj.TagsObj.GetStringValue(TagsObject.Element.TAG_TRACK_2);
                                }
                            }
                            catch (PTxCoreException ex_ptxCore)
                            {
                                dal.sException = ex_ptxCore.EnhancedMessage;
                                writeToLog("getSwipe dunction PTxCoreException : " + dal.sException);
                            }
                            break;
                        }
                }
            }
            catch (Exception ex)
            {

                dal.sException = ex.Message;
                writeToLog("getSwipe function Exception : " + dal.sException);
            }
            finally
            {
                // The finally block ends and closes the engine transaction only when this call
                // opened it, so a Caspit pad or a failed open leaves dal.txnObj untouched.
                if (bOpened)
                {
                // The outcome tag is written before FinishTransaction, then the session is closed
                // and disposed. An exception thrown inside this finally block is not caught by the
                // catch blocks above and leaves the method.
                dal.txnObj.TagsObj.SetIntValue(TagsObject.Element.TAG_T_OUTCOME, (int)PTxEngineStateCode.EngineAppDef);
                Thread.Sleep(100);
                dal.ptxEngine.FinishTransaction(dal.txnObj);

                writeToLog("ptxEngine.Close ");
                dal.ptxEngine.Close(dal.txnObj);

                writeToLog("========== getSwipe");

                if (dal.txnObj != null)
                    dal.txnObj.Dispose();
                }
            }
        }

        /// <summary>
        /// Opens the engine into dal.txnObj, calls process_GetSerialNumber, then copies
        /// dal.pinpadSerialNumber and dal.pinpadSoftwareVersion into the ref arguments.
        /// process_GetSerialNumber runs for every pad type, Caspit included, and also after an
        /// engine-open failure, because that catch only logs and breaks.
        /// </summary>
        public void getDetails(ref string serialNumber, ref string softwareVersion)
        {
            dal.sException = "";
            try
            {
                clsPinPad.pinpadType ptype = (clsPinPad.pinpadType)dal.type;
                switch (ptype)
                {
                    case clsPinPad.pinpadType.Caspit:
                        {
                            break;
                        }
                    default:
                        {
                            try
                            {
                                writeToLog("========== getDetails");
                                dal.txnObj = dal.ptxEngine.Open(dal.ptxConfig);
                                writeToLog("ptxEngine.Open ");
                            }
                            catch (PTxCoreException ex_ptxCore)
                            {
                                dal.sException = ex_ptxCore.EnhancedMessage;
                                writeToLog("getDetails function PTxCoreException : " + dal.sException);
                            }
                            break;
                        }
                }

                process_GetSerialNumber();
                serialNumber = dal.pinpadSerialNumber;
                softwareVersion = dal.pinpadSoftwareVersion;
            }
            catch (Exception ex)
            {

                dal.sException = ex.Message;
                writeToLog("getDetails function Exception : " + dal.sException);
            }
            finally
            {
                // For every non-Caspit pad, Close and Dispose run here on whatever dal.txnObj
                // holds at this point. Only PTxCoreException is caught, so other exceptions from
                // Close leave the method.
                clsPinPad.pinpadType ptype = (clsPinPad.pinpadType)dal.type;
                switch (ptype)
                {
                    case clsPinPad.pinpadType.Caspit:
                        {
                            break;
                        }
                    default:
                        {
                            try
                            {
                                writeToLog("ptxEngine.Close ");
                                dal.ptxEngine.Close(dal.txnObj);

                                writeToLog("========== getDetails");
                                if (dal.txnObj != null)
                                    dal.txnObj.Dispose();
                            }
                            catch (PTxCoreException ex_ptxCore)
                            {
                                dal.sException = ex_ptxCore.EnhancedMessage;
                                writeToLog("getDetails function PTxCoreException : " + dal.sException);
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Initializes the pad on a temporary engine session. Returns Success only when the engine
        /// reports status Successful and outcome Completed.
        /// </summary>
        public int DeviceInitialize()
        {
            // For a Caspit pad nothing runs and Success is returned.
            int iRet = (int)PTxEngineResult.Success;
            PTxEngineTxnObject t_txnObj = null;

            dal.sException = "";
            try
            {
                clsPinPad.pinpadType ptype = (clsPinPad.pinpadType)dal.type;
                switch (ptype)
                {
                    case clsPinPad.pinpadType.Caspit:
                        {
                            break;
                        }
                    default:
                        {
                            try
                            {
                                writeToLog("========== DeviceInitialize");
                                t_txnObj = dal.ptxEngine.Open(dal.ptxConfig);
                                writeToLog("ptxEngine.Open ");

                                dal.ptxEngine.DeviceInitialize(t_txnObj);

                                writeToLog("ptxEngine.Close ");
                                dal.ptxEngine.Close(t_txnObj);

                                writeToLog("========== DeviceInitialize");

                                // The status and outcome tags are read after Close but before the
                                // finally block disposes t_txnObj, and the outcome is also kept in
                                // dal.txnOutcome. Example: status Successful with outcome Declined
                                // gives Unknown.
                                TxnStatus txnStatus = (TxnStatus)t_txnObj.TagsObj.GetIntValue(TagsObject.Element.TAG_T_STATUS);
                                dal.txnOutcome = (TxnOutcome)t_txnObj.TagsObj.GetIntValue(TagsObject.Element.TAG_T_OUTCOME);
                                if (txnStatus == TxnStatus.Successful && dal.txnOutcome == TxnOutcome.Completed)
                                {
                                    iRet = (int)PTxEngineResult.Success;
                                }
                                else
                                {
                                    iRet = (int)PTxEngineResult.Unknown;
                                }
                            }
                            catch (PTxCoreException ex_ptxCore)
                            {
                                iRet = (int)PTxEngineResult.Unknown;
                                dal.sException = ex_ptxCore.EnhancedMessage;
                                writeToLog("PTxCoreException ptxEngine.Open : " + dal.sException);
                            }
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                iRet = (int)PTxEngineResult.Unknown;
                dal.sException = ex.Message;
                writeToLog("DeviceInitialize Exception: " + dal.sException);
            }
            finally
            {
                if (t_txnObj != null)
                    t_txnObj.Dispose();
            }
            return iRet;
        }

        /// <summary>
        /// Turns a one-character string into its value as a hex-style digit. "7" goes through
        /// Convert.ToInt32 and gives 7; "B" is not a digit, so its code 66 minus 65 plus 10 gives
        /// 11. Convert.ToChar throws for null or for a string whose length is not one, and the
        /// catch rethrows the exception unchanged.
        /// </summary>
        public int convertCharToInt32(string s)
        {
            int intRet = 0;
            try
            {
                char c = Convert.ToChar(s);

                if (c >= '0' && c <= '9')
                {
                    intRet = Convert.ToInt32(s);
                }
                else
                {
                    intRet = Convert.ToInt32(Convert.ToChar(s)) - Convert.ToInt32('A') + 10;
                }
            }
            catch (Exception)
            {
                throw;
            }
            return intRet;
        }

        #endregion
        #region private methods
        /// <summary>
        /// Dispatches the EMV processing step by pad type. Caspit returns None, any other type runs
        /// processEmvVerifone, and an exception becomes Unknown with its text in dal.sResult.
        /// </summary>
        private PTxEngineResult process_Emv()
        {
            PTxEngineResult boolRet = PTxEngineResult.None;
            try
            {
                clsPinPad.pinpadType ptype = (clsPinPad.pinpadType)dal.type;
                switch (ptype)
                {
                    case clsPinPad.pinpadType.Caspit:
                        {
                            break;
                        }
                    default:
                        {
                            boolRet = processEmvVerifone();
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                boolRet = (PTxEngineResult.Unknown);
                dal.sResult = "Exception : process_Emv function - " + ex.Message;
                writeToLog(dal.sResult);
            }
            return boolRet;
        }

        /// <summary>
        /// Steps the engine through chip input, then maps the resulting outcome tag to a result.
        /// </summary>
        private PTxEngineResult processEmvVerifone()
        {
            PTxEngineResult boolRet = PTxEngineResult.None;
            try
            {
                // The loop advances only from Inputing, and each ProcessEmv call returns the next
                // state into dal.statusCode. Any other state that does not end the loop sets
                // Unknown, which ends it after one pass. Example: entering with Idle gives Unknown
                // at once without an engine call, while entering with Canceled skips the loop and
                // leaves None.
                while ((dal.statusCode != PTxEngineStateCode.Canceled) &&
                        (dal.statusCode != PTxEngineStateCode.HostCallCompleted) &&
                        (dal.statusCode != PTxEngineStateCode.InputCompleted) &&
                        (dal.statusCode != PTxEngineStateCode.InputCanceled) &&
                        (boolRet != PTxEngineResult.Unknown))
                {
                    PTxEngineStateCode statusCode = dal.statusCode;
                    switch (statusCode)
                    {
                        case PTxEngineStateCode.Inputing:
                            {
                                dal.statusCode = dal.ptxEngine.ProcessEmv(dal.txnObj);
                                break;
                            }
                        default:
                            {
                                boolRet = PTxEngineResult.Unknown;
                                break;
                            }
                    }
                }
                // The outcome checks below run even after the loop ended with Unknown, and they
                // can replace it. Declined, FailToGoOnline and TryAnotherInterface give
                // HostDeclined with "Transaction Declined" in dal.sException. ApprovedOffline,
                // ApprovedOnline, OnlineRequest and ContinueOnContactInterface give Approved. Any
                // other outcome keeps the loop's value.
                dal.txnStatus = (TxnStatus)dal.txnObj.TagsObj.GetIntValue(TagsObject.Element.TAG_T_STATUS);
                dal.txnOutcome = (TxnOutcome)dal.txnObj.TagsObj.GetIntValue(TagsObject.Element.TAG_T_OUTCOME);
                if (dal.txnOutcome == TxnOutcome.Declined || dal.txnOutcome == TxnOutcome.FailToGoOnline || dal.txnOutcome == TxnOutcome.TryAnotherInterface)
                {
                    boolRet = PTxEngineResult.HostDeclined;
                    dal.sException = "Transaction Declined";
                }
                if (dal.txnOutcome == TxnOutcome.ApprovedOffline || dal.txnOutcome == TxnOutcome.ApprovedOnline || dal.txnOutcome == TxnOutcome.OnlineRequest || dal.txnOutcome == TxnOutcome.ContinueOnContactInterface)
                {
                    boolRet = PTxEngineResult.Approved;
                }
            }
            catch (PTxCoreException ex_ptxCore)
            {
                boolRet = PTxEngineResult.Unknown;
                dal.sException = "PTxCoreException : processEmvVerifone function - " + ex_ptxCore.EnhancedMessage;
                writeToLog(dal.sException);
            }
            catch (Exception ex)
            {
                boolRet = PTxEngineResult.Unknown;
                dal.sResult = "Exception : processEmvVerifone function - " + ex.Message;
                writeToLog(dal.sResult);
            }
            return boolRet;
        }

        /// <summary>
        /// Same dispatch as process_Emv, for the finish step: Caspit returns None, and other types
        /// run finishEmvVerifone.
        /// </summary>
        private PTxEngineResult Finish_Emv()
        {
            PTxEngineResult boolRet = PTxEngineResult.None;
            try
            {
                clsPinPad.pinpadType ptype = (clsPinPad.pinpadType)dal.type;
                switch (ptype)
                {
                    case clsPinPad.pinpadType.Caspit:
                        {
                            break;
                        }
                    default:
                        {
                            boolRet = finishEmvVerifone();
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                boolRet = (PTxEngineResult.Unknown);
                dal.sResult = "Exception : Finish_Emv function - " + ex.Message;
                writeToLog(dal.sResult);
            }
            return boolRet;
        }

        /// <summary>
        /// Passes the host result to the engine and drives it until the host phase is over, then
        /// adjusts the status and outcome tags.
        /// </summary>
        private PTxEngineResult finishEmvVerifone()
        {
            PTxEngineResult bRet = PTxEngineResult.None;
            try
            {
                // These are written before the loop, so FinishEmv below is called with the host
                // result and status already in the tag object.
                dal.txnObj.TagsObj.SetIntValue(TagsObject.Element.TAG_HOST_RESULT, (int)dal.hostResult);
                dal.txnObj.TagsObj.SetIntValue(TagsObject.Element.TAG_T_STATUS, (int)dal.txnStatus);
                // Undo transactions, Caspit_SpecialTranChoiceError, absent chip data
                // (EmvNotPresent) and dal.bIgnorePP all set HostCallCompleted, which ends the
                // loop, so FinishEmv is never called for them.
                if (dal.authTxnAuthType.Equals(TxnType.Caspit_SpecialTranChoiceError) ||
                        dal.authTxnAuthType.Equals(TxnType.UndoTran))
                {
                    dal.statusCode = PTxEngineStateCode.HostCallCompleted;
                }

                EmvTxnData emvTxnData = (EmvTxnData)dal.txnObj.TagsObj.GetIntValue(TagsObject.Element.TAG_T_EMV_RESULT);
                if (emvTxnData.Equals(EmvTxnData.EmvNotPresent) || dal.bIgnorePP)
                {
                    dal.statusCode = PTxEngineStateCode.HostCallCompleted;
                }
                // Every state that does not end the loop, other than InputCompleted, is forced to
                // InputCompleted. At InputCompleted, swipe, contactless and mobile entries jump to
                // HostCallCompleted, and other entries call FinishEmv, whose returned state
                // decides the next pass. Example: Inputing becomes InputCompleted, then a chip
                // card calls FinishEmv; if that returns ReceiptPrinting the loop ends.
                while (dal.statusCode != PTxEngineStateCode.Canceled &&
                        dal.statusCode != PTxEngineStateCode.ReceiptPrinting &&
                        dal.statusCode != PTxEngineStateCode.ReceiptPrintCompleted &&
                        dal.statusCode != PTxEngineStateCode.Idle &&
                        dal.statusCode != PTxEngineStateCode.HostCalling &&
                        dal.statusCode != PTxEngineStateCode.HostCallCompleted)
                {
                    PTxEngineStateCode statusCode = dal.statusCode;
                    if (statusCode == PTxEngineStateCode.InputCompleted)
                    {
                        if (dal.cardEntryMode.Equals(CardEntryMethod.Swipe) || dal.cardEntryMode.Equals(CardEntryMethod.Contactless) ||
                                dal.cardEntryMode.Equals(CardEntryMethod.Mobile))
                        {
                            dal.statusCode = PTxEngineStateCode.HostCallCompleted;
                        }
                        else
                        {
                            dal.statusCode = dal.ptxEngine.FinishEmv(dal.txnObj);
                            dal.txnOutcome = (TxnOutcome)dal.txnObj.TagsObj.GetIntValue(TagsObject.Element.TAG_T_OUTCOME);
                            writeToLog("FinishEmv function - TxnOutcome property = " + dal.txnOutcome);
                        }
                    }
                    else
                    {
                        dal.statusCode = PTxEngineStateCode.InputCompleted;
                    }
                }
                // For an NFC entry with NfcEmvPresent, a not-successful, terminated or
                // try-another-interface status is rewritten as Successful, but only in the tag
                // object; dal.txnStatus keeps the value read here.
                dal.txnStatus = (TxnStatus)dal.txnObj.TagsObj.GetIntValue(TagsObject.Element.TAG_T_STATUS);
                if (dal.cardEntryMode == CardEntryMethod.Nfc && emvTxnData == EmvTxnData.NfcEmvPresent)
                {
                    if (dal.txnStatus == TxnStatus.NfcCtlsNotSuccessful || dal.txnStatus == TxnStatus.NfcCtlsTerminated
                            || dal.txnStatus == TxnStatus.NfcCtlsTryAnotherInterface)
                    {

                        dal.txnObj.TagsObj.SetIntValue(TagsObject.Element.TAG_T_STATUS, (int)TxnStatus.Successful);
                    }
                }
                // The response code is copied to dal.f39Response, and "Z3" forces the outcome to
                // Declined both in the tag and in dal.txnOutcome.
                dal.f39Response = dal.txnObj.TagsObj.GetStringValue(TagsObject.Element.TAG_AUTH_RESPONSE_CODE);
                writeToLog("FinishEmv function - t8A_AUTH_RESPONSE_CODE property = " + dal.f39Response);
                if (dal.f39Response.Equals("Z3"))
                {
                    dal.txnObj.TagsObj.SetIntValue(TagsObject.Element.TAG_T_OUTCOME, (int)TxnOutcome.Declined);
                    dal.txnOutcome = TxnOutcome.Declined;
                }
            }
            catch (PTxCoreException ex_ptxCore)
            {
                dal.sException = ex_ptxCore.EnhancedMessage;
                writeToLog("PTxCoreException : finishEmvVerifone function - " + dal.sException);
                bRet = PTxEngineResult.Unknown;
            }
            catch (Exception ex)
            {
                dal.sException = ex.Message;
                writeToLog("Exception : finishEmvVerifone function - " + dal.sException);
                bRet = PTxEngineResult.Unknown;
            }
            finally
            {
                // checkEndTransaction runs on every path, and its result replaces bRet unless an
                // exception has already set Unknown.
                PTxEngineResult tmp = checkEndTransaction();
                if (!bRet.Equals(PTxEngineResult.Unknown))
                {
                    bRet = tmp;
                }
            }
            return bRet;
        }

        /// <summary>
        /// Same dispatch for the last step: Caspit returns None, other types run
        /// finishTransactionVerifone, and an exception becomes Unknown.
        /// </summary>
        private PTxEngineResult Finish_Transaction()
        {
            PTxEngineResult boolRet = PTxEngineResult.None;
            try
            {
                clsPinPad.pinpadType ptype = (clsPinPad.pinpadType)dal.type;
                switch (ptype)
                {
                    case clsPinPad.pinpadType.Caspit:
                        {
                            break;
                        }
                    default:
                        {
                            boolRet = finishTransactionVerifone();
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                boolRet = (PTxEngineResult.Unknown);
                dal.sResult = "Exception : Finish_Transaction function - " + ex.Message;
                writeToLog(dal.sResult);
            }
            return boolRet;
        }

        /// <summary>
        /// Sets the final outcome tag, lets the engine finish the transaction, then closes and
        /// disposes dal.txnObj.
        /// </summary>
        private PTxEngineResult finishTransactionVerifone()
        {
            PTxEngineResult bRet = PTxEngineResult.None;
            try
            {
                // For an undo that the host denied or failed, the pad shows a fixed text for one
                // second and the outcome becomes Approved before it is written to the tag below.
                if (dal.authTxnAuthType.Equals(TxnType.UndoTran))
                {
                    if (dal.txnOutcome.Equals(TxnOutcome.Denied) || dal.txnOutcome.Equals(TxnOutcome.Failed))
                    {
                        dal.txnObj.PINPadObj.DisplayText("בוצע", false);
                        Thread.Sleep(1000);
                        dal.txnOutcome = TxnOutcome.Approved;
                    }
                }


                // ASH_PIN_REQUIRED shows Transaction Cancelled and sets Canceled, which ends the
                // loop below before FinishTransaction is called.
                if (dal.ashStatus.Equals(ErrorGlobal.ASH_PIN_REQUIRED))
                {
                    dal.txnObj.PINPadObj.DisplayText(PINPadMessageID.TransactionCancelled, false);
                    dal.statusCode = PTxEngineStateCode.Canceled;
                }

                // dal.txnOutcome is written to the outcome tag in every case except one: chip data
                // present, NFC entry, ashStatus SUCCESS and bIgnorePP false. In that case the tag
                // keeps the engine's own outcome.
                if (((EmvTxnData)dal.txnObj.TagsObj.GetIntValue(TagsObject.Element.TAG_T_EMV_RESULT)).Equals(EmvTxnData.EmvNotPresent) || !dal.cardEntryMode.Equals(CardEntryMethod.Nfc)
                   || !dal.ashStatus.Equals(ErrorGlobal.SUCCESS) || dal.bIgnorePP)
                {
                    dal.txnObj.TagsObj.SetIntValue(TagsObject.Element.TAG_T_OUTCOME, (int)dal.txnOutcome);
                }
                // For reversals and online voids the outcome is overwritten again.
                // ASH_REVERSAL_NOT_SUCCES shows Reversal Not Performed and sets Approved; any
                // other status sets Denied, or Failed for an NFC entry.
                if (((TxnType)dal.txnObj.TagsObj.GetIntValue(TagsObject.Element.TAG_T_TYPE)).Equals(TxnType.Reversal)
                        || ((TxnType)dal.txnObj.TagsObj.GetIntValue(TagsObject.Element.TAG_T_TYPE)).Equals(TxnType.OnlineVoid))
                {
                    if (dal.ashStatus.Equals(ErrorGlobal.ASH_REVERSAL_NOT_SUCCES))
                    {
                        dal.txnObj.PINPadObj.DisplayText(PINPadMessageID.ReversalNotPerformed, false);
                        Thread.Sleep(1000);
                        dal.txnObj.TagsObj.SetIntValue(TagsObject.Element.TAG_T_OUTCOME, (int)TxnOutcome.Approved);
                    }
                    else
                    {
                        if (!dal.cardEntryMode.Equals(CardEntryMethod.Nfc))
                            dal.txnObj.TagsObj.SetIntValue(TagsObject.Element.TAG_T_OUTCOME, (int)TxnOutcome.Denied);
                        else
                            dal.txnObj.TagsObj.SetIntValue(TagsObject.Element.TAG_T_OUTCOME, (int)TxnOutcome.Failed);
                    }
                }
                // Only HostCalling and HostCallCompleted call FinishTransaction. Any other state
                // that does not end the loop becomes InputCompleted, which ends it without an
                // engine call. Example: entering with HostCallCompleted calls FinishTransaction
                // once and stops if that returns ReceiptPrinting or Idle.
                while (dal.statusCode != PTxEngineStateCode.Canceled &&
                        dal.statusCode != PTxEngineStateCode.ReceiptPrinting &&
                        dal.statusCode != PTxEngineStateCode.ReceiptPrintCompleted &&
                        dal.statusCode != PTxEngineStateCode.Idle &&
                        dal.statusCode != PTxEngineStateCode.InputCompleted)
                {
                    switch (dal.statusCode)
                    {
                        case PTxEngineStateCode.HostCallCompleted:
                        case PTxEngineStateCode.HostCalling:
                            {
                                dal.statusCode = dal.ptxEngine.FinishTransaction(dal.txnObj);

                                break;
                            }
                        default:
                            {
                                dal.statusCode = PTxEngineStateCode.InputCompleted;
                                break;
                            }
                    }
                }
                // dal.txnOutcome is refreshed from the tag after the engine step, so callers see
                // the final outcome.
                dal.txnOutcome = (TxnOutcome)dal.txnObj.TagsObj.GetIntValue(TagsObject.Element.TAG_T_OUTCOME);
                writeToLog("ptxEngine.Close ");
                // A failing Close sets Unknown and nulls dal.txnObj, so the finally block neither
                // disposes it nor calls checkEndTransaction, and Unknown is returned.
                try
                {
                    dal.ptxEngine.Close(dal.txnObj);
                }
                catch (Exception ex)
                {
                    dal.sException = ex.Message;
                    writeToLog("error with ptxEngine.Close command : " + dal.sException);
                    bRet = PTxEngineResult.Unknown;
                    dal.txnObj = null;
                }

                writeToLog("========== finishTransactionVerifone");
            }
            catch (PTxCoreException ex_ptxCore)
            {
                dal.sException = ex_ptxCore.EnhancedMessage;
                writeToLog("PTxCoreException : finishTransactionVerifone function - " + dal.sException);
                bRet = PTxEngineResult.Unknown;
            }
            catch (Exception ex)
            {
                dal.sException = ex.Message;
                writeToLog("Exception : finishTransactionVerifone function - " + dal.sException);
                bRet = PTxEngineResult.Unknown;
            }
            finally
            {
                // After a successful Close the object is disposed but dal.txnObj still refers to
                // it. checkEndTransaction's result then replaces bRet unless bRet is already
                // Unknown.
                if (dal.txnObj != null)
                {
                    dal.txnObj.Dispose();

                    PTxEngineResult tmp = checkEndTransaction();
                    if (!bRet.Equals(PTxEngineResult.Unknown))
                    {
                        bRet = tmp;
                    }
                }
            }
            return bRet;
        }
        #endregion
    }
}
