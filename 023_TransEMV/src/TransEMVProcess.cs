/*
 * Drives a terminal's session with a remote host over TCP. StartBatch locks the working directory,
 * walks one or more terminal directories and runs BatchByTerminal for each one. BatchByTerminal
 * connects, sends a parameter update, uploads stored transactions in blocks, and downloads
 * blacklist blocks, pin-pad tables and software files, saving in DATA after each stage how far it
 * got. Every message exchange goes through StartMsgRequest, which loops send, response and
 * acknowledgement until a terminating reply, and passes each reply to ProcessResponseMsg to decode
 * it, set JENR fields by reflection and write the received data to .txt, .bin or .xml files. After
 * the session the partial blacklist files are merged into NEG.bin by NegHashProcess (or NEG.txt by
 * NegProcess) and encrypted. The steps share instance state (the open connection, the failure
 * summary, the final message, the host blacklist generation and the files awaiting encryption), so
 * interleaved runs on one instance would mix that state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Threading;
using System.Reflection;
using Utils;
using System.Windows.Forms;
using TransDAL;
using TransModel;
using TransStructures;
using TransReportManagement;
using ModelInsideData;
using BLL;
using System.Collections;
using PRUtility;
using EmvTran;
using Model;

namespace TransEMV
{
    /// <summary>
    /// The class that manages the communication with the host
    /// </summary>
    public class TransEMVProcess
    {

        /// <summary>
        /// Configuration shared by every instance. It supplies the working, log and download
        /// directories, the block and log size limits, the receive encoding and the protection
        /// scope used when files are encrypted.
        /// </summary>
        public static ConfigApp Cnf = new ConfigApp();

        /// <summary>
        /// Shared application arguments. SendTransactions asks them whether a session number was
        /// supplied; if so, the upload is skipped and only the report for that session is
        /// requested.
        /// </summary>
        public static ApplicationArgs Args = new ApplicationArgs();

        /// <summary>
        /// Built once from the configured log directory when the type is initialised, so a later
        /// change to the configured path does not move the log. StartBatch and AuthReq wrap this
        /// path in a new LogInfo on each run.
        /// </summary>
        public static string LogFile = Cnf.LogDirectoryPath + "Trans.log"; 
         
        public const string TransLogFile = "Trans.log";

        /// <summary>
        /// Name of the lock file StartBatch creates in the current working directory to notice a
        /// second concurrent run. The file is deleted at the end of the batch when this run owns
        /// it, whether the run succeeded or not.
        /// </summary>
        private const string BATCH_FILE_LOCK = "TransLock.txt";

        /// <summary>
        /// Selects the text-format blacklist path in addition to the binary one. Nothing in this
        /// class sets it, so with its initial false value NegProcess is not called, received
        /// blacklist text is not written to .txt files, and ClearTempNegFile also removes NEG.txt
        /// and NEGMIN.txt.
        /// </summary>
        private bool NEG_TXT = false;

        /// <summary>
        /// Host connection. ConnectHost creates it on first use, and every request of a batch
        /// reuses it across all terminal directories; StartBatch and AuthReq disconnect it and set
        /// it back to null when they finish.
        /// </summary>
        private TCPConnection tcpObject = null;

        /// <summary>
        /// True when StartBatch receives the transactions as a semicolon-separated string instead
        /// of a file name. In that case SendTransactions reads records from the string and never
        /// opens, closes, moves or deletes a transaction file.
        /// </summary>
        private bool m_bSendTranFlag = false;

        /// <summary>
        /// Set by StartBatch from its bRunByWS argument. In this mode no dialogs are shown, bad
        /// transaction records are collected instead of aborting, backup and deletion of the
        /// transaction file are skipped, and blacklist handling is limited to runs with a terminal
        /// list.
        /// </summary>
        private bool m_bRunByWebService = false;

        private DisplayProc m_DisplayForm;

        /// <summary>
        /// Cleared when the host reports a communication failure as the reason.
        /// RetCodeMngWithUpdateDump then leaves the stage description out of the error text.
        /// </summary>
        private bool m_MessageFinishTransac = true;

        /// <summary>
        /// Failure summary shown on the third display line. EditResumeFailed appends to it and caps
        /// it with a marker once it holds more than ten lines; StartBatch clears it after the lock
        /// step.
        /// </summary>
        private string m_ResumeFailed = "";

        /// <summary>
        /// Final message shown at the end of StartBatch. NegHashProcess appends the received
        /// blacklist generation, and RetCodeMngWithUpdateDump puts the error line of the root
        /// terminal in front of it.
        /// </summary>
        private string m_finallyMsg;

        /// <summary>
        /// Text files written by ProcessResponseMsg that still have to be encrypted. Encryption
        /// waits until a later response triggers a JENR update, so appended blocks of the same file
        /// are written before it is encrypted. A path is never queued twice.
        /// </summary>
        private IList<string> listDataFilesToSecure = new List<string>();

        /// <summary>
        /// Makes the encryption failure message appear in the summary only once per instance, while
        /// every failing file is still logged on its own.
        /// </summary>
        private bool m_bErrInEnc = false;

        /// <summary>
        /// Directory that all data files are read from and written to. A terminal list that exists
        /// takes priority with its current entry's path, then comes the directory passed to the
        /// four-argument constructor, then the configured working directory. Because the value
        /// follows m_tranPtr's index, calling NextPath or setting ind moves every later file
        /// operation to another directory.
        /// </summary>
        private string CurWorkDirectory
        {
            get
            {
                if (m_tranPtr.IsExist)
                    return m_tranPtr.GetCurrentTerminalPath();
                else if (m_WorkingDirectoryDLL != "")
                    return m_WorkingDirectoryDLL;
                else
                    return Cnf.WorkingDirectory;
            }
        }

        /// <summary>
        /// Working directory supplied by the hosting caller; an empty string means CurWorkDirectory
        /// falls back to the configured one.
        /// </summary>
        private string m_WorkingDirectoryDLL = "";
        /// <summary>
        /// Download directory supplied by the caller; DownloadReq prefers it over the configured
        /// download directory when it is not empty.
        /// </summary>
        private string m_DownloadDirectory = "";
        /// <summary>
        /// Transaction file name given to StartBatch. It may include a directory, which
        /// SendTransactions splits off; a bare name is looked for in the working directory.
        /// </summary>
        private string m_TranFileToSend = "";

        /// <summary>
        /// Semicolon-joined transaction strings that failed conversion in web service mode. When it
        /// is not empty, SendTransactions returns OK_TRANSEND_MANUAL, and GetContentData hands the
        /// strings back.
        /// </summary>
        private string m_ContentData = "";
        /// <summary>
        /// List of terminal directories for multi-terminal runs. ind is the current position: index
        /// 0 is the terminal the caller passed in, and higher indexes are loaded from their own
        /// directories.
        /// </summary>
        private TranPTR m_tranPtr = null;


        /// <summary>
        /// Log target of the current run. It is created at the start of StartBatch and AuthReq and
        /// used by every helper for logging.
        /// </summary>
        private Utils.LogInfo m_LogInfo = null;
        /// <summary>
        /// Blacklist generation most recently reported by the host, taken from a blacklist response
        /// or from stored dynamic parameters. It is compared with stored values to decide whether
        /// an interrupted blacklist download may resume, and after a successful merge it is saved
        /// into JENR. BatchByTerminal sets it to -1 when the stored dynamic parameters cannot be
        /// read.
        /// </summary>
        private int m_CurHostBlackListGen = 0;

        /******************************************************************************************/
        /*                                     Public Functions                                   */
        /******************************************************************************************/
        #region public functions


        //-------------------------------------------
        public TransEMVProcess()
        {
            // Standalone use: a display built with argument 0 and a terminal list on the
            // configured working directory. m_WorkingDirectoryDLL stays empty, so CurWorkDirectory
            // falls back to the configuration when there is no list.
            m_DisplayForm = new DisplayProc(0);
            m_tranPtr = new TranPTR(Cnf.WorkingDirectory);
        }

        //-------------------------------------------
        public TransEMVProcess(DisplayProc displayForm, TranPTR tranPtr, string WD, string DD)
        {
            // Hosted use: the caller supplies the display, the terminal list and the working and
            // download directories.
            m_tranPtr = tranPtr;
            m_DisplayForm = displayForm;

            m_WorkingDirectoryDLL = WD;
            m_DownloadDirectory = DD;
        }

        #region [Update File]
        public bool UpdateJenr(Terminal terminalData)
        {
            // Saves the terminal's JENR data. A failure the save reports is added to the summary,
            // while an exception is only logged; both return false, and callers in this class then
            // abandon the current step.
            try
            {
                string errMsg = "";
                if (!(terminalData.UpdateJenr(m_LogInfo, out errMsg)))
                {
                    EditResumeFailed(errMsg);
                    return false;
                }

            }
            catch (Exception ex)
            {
                Utils.Utils.FileWriteToLog(m_LogInfo, ex.Message);
                return false;
            }

            return true;
        }
        //-------------------------------------------

        public TransReturnCode UpdateDATAFinishTransac(Terminal terminalData, DataFinishTransac finishTransac)
        {
            string errMsg = "";
            // Stores the stage reached as the enum's integer text in DATA and saves it at once, so
            // a later failure report can tell how far the session got. StartBatch also tests for
            // AFTER_NEG to decide whether received blacklist files are merged after a failure.
            terminalData.Data.FinishTransac = ((int)finishTransac).ToString();
            if (!(terminalData.UpdateDATA(m_LogInfo, out errMsg)))
            {
                EditResumeFailed(errMsg);
                return TransReturnCode.ERR;
            }

            return TransReturnCode.OK;
        }

        //-------------------------------------------

        public void UpdateLastTransmitBlock(Terminal terminalData, DateTime dt)
        {
            // Starts at index 1, so the terminal at index 0, whose DATA the caller already holds
            // and saves, is skipped. For each other entry of the list the DATA file is read again
            // from that entry's directory, stamped with the given time and saved. Errors are
            // logged per terminal and the loop moves on.
            m_tranPtr.ind = 1;
            do
            {
                string errMsg = "";
                Terminal td = null;
                try
                {
                    td = new Terminal(CurWorkDirectory, terminalData);
                    td.ReadData(m_LogInfo, out errMsg);
                    td.Data.LastTransmitBlock = dt;
                    td.UpdateDATA(m_LogInfo, out errMsg);                    
                }
                catch (Exception ex)
                {
                    Utils.Utils.FileWriteToLog(m_LogInfo.LogFile, "Update DATA Failed with Error :" + ex.Message);
                }
            } while (m_tranPtr.IsExist && m_tranPtr.NextPath() != -1);
        }



        #endregion //[Update File]
        //-------------------------------------------

        private object GetEMVObjectByDataType(Type dataType, ref string DataMsg)
        {
            // Builds a message object by reflection. The type needs a public parameterless
            // constructor and a GetObject method that takes the raw string and true. Each missing
            // piece is logged and yields null, which the caller reports as a message it could not
            // receive.
            ConstructorInfo constructor = dataType.GetConstructor(Type.EmptyTypes);
            if (constructor == null)
            {
                Utils.Utils.FileWriteToLog(m_LogInfo, "Class Has no default constractor");
                return null;
            }

            object dataObj = constructor.Invoke(new object[] { });
            if (dataObj == null)
            {
                Utils.Utils.FileWriteToLog(m_LogInfo, "Class Has problem with default constractor");
                return null;
            }

            MethodInfo Method = dataObj.GetType().GetMethod("GetObject");
            if (Method == null)
            {
                Utils.Utils.FileWriteToLog(m_LogInfo, "Problem with Method GetObject");
                return null;
            }
            object oRet = Method.Invoke(dataObj, new object[] { DataMsg, true });
            if (oRet == null)
            {
                Utils.Utils.FileWriteToLog(m_LogInfo, "Problem with Convert received Data to object -  " + Method.ReturnType.ToString(), true);
                return null;
            }

            try
            {
                // Optional re-serialisation: GetDataFromObject turns the parsed object back into
                // text, and a non-empty result replaces DataMsg. The caller passes the message's
                // Data by reference, so the file written later holds this rebuilt text. Failures
                // here are only logged, and the parsed object is still returned.
                MethodInfo MethodStrR = dataObj.GetType().GetMethod("GetDataFromObject");
                if (MethodStrR == null)
                {
                    Utils.Utils.FileWriteToLog(m_LogInfo, "Problem with Method GetDataFromObject");
                }
                else
                {
                    string StrR = (string)MethodStrR.Invoke(dataObj, new object[] { oRet });
                    if (StrR != null && StrR != "")
                        DataMsg = StrR;
                }
            }
            catch
            {
                Utils.Utils.FileWriteToLog(m_LogInfo, "Problem to get new string data from object", true);
            }

            return oRet;
        }
        //-------------------------------------------
        private void EditResumeFailed(string s)
        {
            // Once the cap marker is present, every further call returns at once, so the display
            // is no longer refreshed either.
            if (m_ResumeFailed.IndexOf("_ _ _") == -1)
            {
                if (m_ResumeFailed != "") m_ResumeFailed += "\r\n";

                // Splitting on the CR and LF characters with empty entries removed counts the
                // lines already held. With 11 or more lines the marker is appended instead of the
                // new text. Example: the call after the 11th message appends the marker, and all
                // later calls are ignored.
                if (m_ResumeFailed.Split("\r\n".ToArray(), StringSplitOptions.RemoveEmptyEntries).Length > 10)
                {
                    m_ResumeFailed += "_ _ _";
                }
                else
                {
                    // Messages from any terminal after the first in the list get its one-based
                    // position as a prefix, e.g. ind 2 gives 3, so the user can tell which
                    // directory failed.
                    if (m_tranPtr.IsExist && m_tranPtr.ind > 0)
                    {
                        string str = (m_tranPtr.ind + 1).ToString();
                        str = "מסוף " + str + " : ";
                        m_ResumeFailed += str;
                    }
                    m_ResumeFailed += s;
                }
            }
            else
                return;
            

            // The whole summary, not only the new line, is redrawn on the third display line each
            // time.
            if (m_DisplayForm != null)
            {
                m_DisplayForm.DisplayMsg(m_ResumeFailed, DisplayTextType.LINE3, true);
            }
        }
        //-------------------------------------------
        private bool ProcessResponseMsg(Terminal terminalData, string DisplayText, TransEMVMsg RspMsg, bool bFirst, out object objRsp)
        {
            // Decodes one host response and stores what it carries. It returns false when a file
            // write, JENR update or parse fails, usually with a summary message, and
            // StartMsgRequest then stops with an error. objRsp hands the parsed download block
            // back for the caller's end-of-transfer test.
            string encErr = null;
            
            objRsp = null;

            string fileName = "";
            string retErr = "";
            string strHash = null;
            byte[] hashToSave = null;
            // Blocks after the first in a sequence (MsgSeq above 1) are appended to the existing
            // file, and the first one overwrites it. The blacklist and download branches below
            // override this choice.
            bool bAppend = RspMsg.HeaderBody.MsgSeq > 1 ? true : false;

            string LogMsg = "";
            // bAddWorkDir and fLastBlock change only in the download branch. That branch's target
            // path is already absolute, and its binary writer stays open across blocks until the
            // last one.
            bool bAddWorkDir = true;
            bool fLastBlock = true;
            BinaryWriter bw = null;

            // Acknowledgement replies are not announced on the status line.
            if (RspMsg.HeaderBody.AppMsgId != (int)AppMsgID.Ack)
            {
                LogMsg = "מתקבל מסר - " + RspMsg.HeaderBody.AppMsgId.ToString();
                m_DisplayForm.DisplayMsg(LogMsg, DisplayTextType.STATUS, true);
                if (RspMsg.HeaderBody.AppMsgId == (int)AppMsgID.DownloadFileReceive)
                    LogMsg += "cc";
            }
            // Compressed payloads are inflated back to UTF-8 text before any parsing. Blacklist
            // responses are left as they are because their binary content is read from BufData.
            if (RspMsg.HeaderBody.Compressed && RspMsg.Header.MessageCode != (Int32)AppMsgID.NEG_RESPONSE)
            {
                RspMsg.Data = Encoding.UTF8.GetString(Utils.Utils.CompressedStringToBytes(RspMsg.Data));
            }

            // A response with no entry in the message table cannot be decoded. It is reported, and
            // its raw data is written to a file named after its message id.
            if (RspMsg.MsgDtl == null)
            {
                Utils.Utils.FileWriteToLog(m_LogInfo, "Unknown messsage!!!", true);
                EditResumeFailed("מסר לא מזוהה, <MC>".Replace("<MC>", RspMsg.HeaderBody.AppMsgId.ToString()));
                fileName = RspMsg.HeaderBody.AppMsgId.ToString();

            }
            else
            {
                #region [Update Jenr File]
                // A terminating NULL_MSG, or a message that updates a JENR field, saves JENR
                // before anything else. Because the field itself is set further down, the value
                // taken from this message is saved at the next such trigger. This is also where
                // text files written by earlier responses are encrypted.
                if (RspMsg.MsgDtl.AppCode == AppMsgID.NULL_MSG || !string.IsNullOrEmpty(RspMsg.MsgDtl.UpdateData))
                {
                    if (terminalData.Jenr != null)
                    {
                        if (!UpdateJenr(terminalData))
                            return false;
                    }

                    // Only logged: a NULL_MSG detail arriving under an unexpected header code
                    // whose code also differs from the reason.
                    if (RspMsg.MsgDtl.AppCode == AppMsgID.NULL_MSG && RspMsg.Header.MessageCode != (Int32)AppMsgID.NULL_MSG && RspMsg.Header.MessageCode != (Int32)AppMsgID.FINISH_TRANSACTION && RspMsg.Header.MessageCode != RspMsg.HeaderBody.Reason)
                    {
                        Utils.Utils.FileWriteToLog(m_LogInfo, "Unknown Checking message", true);
                    }

                    // Each queued file is encrypted in place with the configured protection scope.
                    // Failures are logged per file, and the summary gets one message per instance.
                    // The queue is cleared even when some files failed, but an exception abandons
                    // the rest without clearing it, so those files are tried again at the next
                    // trigger.
                    if (listDataFilesToSecure.Count > 0)
                    {
                        try
                        {

                            foreach (var fileName2 in listDataFilesToSecure)
                            {
                                bool bENC = PRUtility.SecurityUtility.EncryptAshEMVFile(fileName2, out encErr, Cnf.ProtectionScope);

                                if (!bENC || encErr != "")
                                {
                                    if (encErr != "")
                                        Utils.Utils.FileWriteToLog(m_LogInfo, encErr);
                                    else
                                        Utils.Utils.FileWriteToLog(m_LogInfo, "Encryption DATA failed : " + fileName2);
                                    if (!m_bErrInEnc)
                                    {
                                        EditResumeFailed("תקלה בהצפנת קובץ נתונים");
                                        m_bErrInEnc = true;
                                    }

                                }
                            }
                            listDataFilesToSecure.Clear();
                        }
                        catch
                        {
                            Utils.Utils.FileWriteToLog(m_LogInfo, "ERROR ON ENCRYPTION");
                        }
                    }
                }
                #endregion //[Update Jenr File]

                // Messages that map to a file are stored. The rest of this branch decides which
                // text (strHash) and which binary content (hashToSave) to write.
                if (RspMsg.MsgDtl.FileName != "")
                {
                   // Pin-pad table responses carry data that is written to <FileName>.xml in the
                   // working directory. strHash takes the data hash, which the common code below
                   // writes to <FileName>.txt in place of the raw message.
                   if(RspMsg.Header.MessageCode == (int)AppMsgID.PINPAD_PARAM)
                   {
                        if (RspMsg.MsgDtl.AppCode == AppMsgID.CONFIG_FILE_TRANSFER || RspMsg.MsgDtl.AppCode == AppMsgID.BIN_TABLE_CONFIG_TRANSFER || RspMsg.MsgDtl.AppCode == AppMsgID.CA_KEY_CONFIG_TRANSFER)
                        {
                            PinPadRspMsg appMsg1700 = PinPadRspMsg.CreateIfMatch(RspMsg.Data);
                            if (appMsg1700 != null)
                            {
                                if (!Utils.Utils.FileWrite(CurWorkDirectory + RspMsg.MsgDtl.FileName + ".xml", bAppend, appMsg1700.ParamData, out retErr))
                                {
                                    Utils.Utils.FileWriteToLog(m_LogInfo, "Write data to file failed " + ((int)RspMsg.MsgDtl.AppCode).ToString() + "," + CurWorkDirectory + RspMsg.MsgDtl.FileName + ".xml", true);
                                    EditResumeFailed("תקלה בעדכון קובץ '<FN>'".Replace("<FN>", CurWorkDirectory + RspMsg.MsgDtl.FileName + ".xml"));
                                    return false;
                                }

                                strHash = appMsg1700.DataHash;
                            }
                            else
                            {
                                Utils.Utils.FileWriteToLog(m_LogInfo, "Problem Converting Message " + RspMsg.HeaderBody.AppMsgId.ToString());
                                EditResumeFailed("תקלה בקליטת מסר - <MC>".Replace("<MC>", RspMsg.HeaderBody.AppMsgId.ToString()));
                                return false;
                            }
                        }
                   }

                    // Blacklist data. The header-level and first packets start a new file and
                    // later packets are appended. A fresh download still starts empty because
                    // NegReq's ClearTempNegFile removed the old files first, while a resumed one
                    // keeps the file it is continuing.
                    if (RspMsg.Header.MessageCode == (int)AppMsgID.NEG_RESPONSE || RspMsg.MsgDtl.AppCode == AppMsgID.NEG_RESPONSE)
                    {
                        if (RspMsg.MsgDtl.AppCode == AppMsgID.NEG_RESPONSE || RspMsg.MsgDtl.AppCode == AppMsgID.FIRST_NEG_PACKET)
                            bAppend = false;
                        else
                            bAppend = true;

                        byte[] BufData = null;

                        // The first blacklist packet, and blacklist data inside an authorization
                        // reply, start with a fixed NegSmallLen prefix that is cut off before
                        // parsing. For example, a 120-byte buffer with a 20-byte prefix leaves 100
                        // bytes.
                        if (RspMsg.MsgDtl.AppCode == AppMsgID.FIRST_NEG_PACKET)
                        {
                            BufData = new byte[RspMsg.BufData.Length - NegResponseData.NegSmallLen];
                            Array.Copy(RspMsg.BufData, NegResponseData.NegSmallLen, BufData, 0, RspMsg.BufData.Length - NegResponseData.NegSmallLen);
                        }
                        else if(RspMsg.Header.MessageCode == (int)AppMsgID.AUTHORIZATION_REQUEST)
                        {
                            BufData = new byte[RspMsg.BufData.Length - AuthMsg.NegSmallLen];
                            Array.Copy(RspMsg.BufData, AuthMsg.NegSmallLen, BufData, 0, RspMsg.BufData.Length - AuthMsg.NegSmallLen);
                        }
                        else
                        {
                            BufData = RspMsg.BufData;
                        }

                        NegResponseData NegData = new NegResponseData(BufData, RspMsg.MsgDtl.AppCode == AppMsgID.NEG_RESPONSE || RspMsg.MsgDtl.AppCode == AppMsgID.FIRST_NEG_PACKET);


                        // Text content is written only in text mode; an empty strHash suppresses
                        // the .txt file below, while the converted hash data always goes to the
                        // binary file.
                        if (NEG_TXT == true)
                        {
                            strHash = NegData.Data;
                        }
                        else
                        {
                            strHash = "";
                        }

                        hashToSave = TransDAL.HashNegFile.ConvertToHashData(NegData.Data);

                        // Block counting and resume bookkeeping apply only to data blocks under
                        // the blacklist response header, not to the first packet.
                        if (RspMsg.Header.MessageCode == (int)AppMsgID.NEG_RESPONSE && RspMsg.MsgDtl.AppCode != AppMsgID.FIRST_NEG_PACKET)
                        {
                            // On the first response of the request, a pending resume is dropped
                            // when the host's generation differs from the one remembered. The
                            // restart code is cleared, the partial files are deleted, JENR is
                            // saved and the block counter restarts from 0. The host's generation
                            // is then remembered for NegHashProcess.
                            if (bFirst)
                            {
                                if (terminalData.Jenr.NegRestartCode != 0 && NegData.HostBlackListGen != m_CurHostBlackListGen)
                                {
                                    terminalData.Jenr.NegRestartCode = 0;
                                    ClearTempNegFile(terminalData.Jenr.NegRestartCode);

                                    if (!UpdateJenr(terminalData))
                                        return false;

                                    terminalData.ReceiveBlock = 0;
                                }
                                m_CurHostBlackListGen = NegData.HostBlackListGen;
                            }

                            try
                            {
                                // ReceiveBlock counts the blocks of this download, starting from
                                // the resume point NegReq set; a failure while showing the count
                                // is only logged.
                                terminalData.ReceiveBlock += 1;
                                m_DisplayForm.DisplayMsg("בלוק - " + terminalData.ReceiveBlock.ToString(), DisplayTextType.LINE2, true);
                            }
                            catch(Exception ex)
                            {
                                Utils.Utils.FileWriteToLog(m_LogInfo, "HERE!!!!! : " + ex.Message, true);
                            }

                            // At the first block the download kind is stored as restart code 1, 2
                            // or 3 and saved, so an interrupted run can resume this kind. The
                            // counter equals 1 only at the start of a fresh download, because
                            // NegReq starts a resumed one above 0.
                            if (terminalData.ReceiveBlock == 1) //resume - update first block data
                            {
                                if (RspMsg.MsgDtl.AppCode == AppMsgID.FORCE_FULL_NEG)
                                {
                                    terminalData.Jenr.NegRestartCode = 1;
                                }
                                else if (RspMsg.MsgDtl.AppCode == AppMsgID.NEG_ADD_RESPONSE)
                                {
                                    terminalData.Jenr.NegRestartCode = 2;
                                }
                                else if (RspMsg.MsgDtl.AppCode == AppMsgID.NEG_REMOVE_RESPONSE)
                                {
                                    terminalData.Jenr.NegRestartCode = 3;
                                }
                                    

                                if (!UpdateJenr(terminalData))
                                    return false;
                            }

                            // The last block resets the counter, so RetCodeMngWithUpdateDump no
                            // longer reports a block position for this download.
                            if (NegData.LastBlock)
                            {
                                terminalData.ReceiveBlock = 0;
                            }
                        }
                    }

                    try
                    {
                        // Messages with a data type are parsed by GetEMVObjectByDataType, which
                        // may also rewrite RspMsg.Data. A parse failure aborts handling of the
                        // response.
                        if (RspMsg.MsgDtl.DataType != null)
                        {
                            object isoData = GetEMVObjectByDataType(RspMsg.MsgDtl.DataType, ref RspMsg.Data);
                            if (isoData == null)
                            {
                                EditResumeFailed("תקלה בקליטת מסר - <MC>".Replace("<MC>", RspMsg.HeaderBody.AppMsgId.ToString()));
                                return false;
                            }

                            try
                            {
                                // The configured field of the parsed object is read by name and
                                // copied into JENR. Ids from TkefimFuture3 to TkefimFuture11 go
                                // through a dedicated setter that also receives the id; all others
                                // are set by the UpdateData field name.
                                if (isoData != null && RspMsg.MsgDtl.UpdateData != "" && RspMsg.MsgDtl.FieldInDataType != "")
                                {
                                    object isoField = isoData.GetType().GetField(RspMsg.MsgDtl.FieldInDataType).GetValue(isoData);
                                    if (RspMsg.HeaderBody.AppMsgId >= (int)AppMsgID.TkefimFuture3 && RspMsg.HeaderBody.AppMsgId <= (int)AppMsgID.TkefimFuture11)
                                        terminalData.SetJenrTkefimFutureManpik(RspMsg.HeaderBody.AppMsgId, isoField);
                                    else
                                        terminalData.SetJenrByField(RspMsg.MsgDtl.UpdateData, isoField);
                                }

                                // Dynamic parameters are kept on the terminal for later steps,
                                // such as the download flag BatchByTerminal reads. When
                                // AutoSetDateTime is on, the system clock is set from them, with
                                // the display timer stopped around the change.
                                if (isoData != null && RspMsg.HeaderBody.AppMsgId == (int)AppMsgID.DynamicParms && typeof(DynamicMishudarMasofInfo) == isoData.GetType())
                                {
                                    terminalData.DynamicMishudarMasof = (DynamicMishudarMasofInfo)isoData;
                                    
                                    if (terminalData.Start.AutoSetDateTime)
                                    {
                                        DateTime dt = ((DynamicMishudarMasofInfo)isoData).GetDT();
                                        m_DisplayForm.AutoSetDT_StopTimer(dt);
                                        Utils.Utils.AutoSetDateTime(dt);
                                        m_DisplayForm.AutoSetDT_StartTimer();
                                    }

                                    // A stored resume point is cleared when the host's current
                                    // generation differs from the one remembered. Unlike the
                                    // blacklist branch, the partial files are not deleted here.
                                    if (terminalData.Jenr.NegRestartCode != 0 && ((DynamicMishudarMasofInfo)isoData).BlackListGen != m_CurHostBlackListGen)
                                    {
                                        terminalData.Jenr.NegRestartCode = 0;
                                        if (!UpdateJenr(terminalData))
                                            return false;
                                    }
                                    
                                }
                            }
                            catch (Exception exUpd)
                            {
                                // Any failure while copying fields aborts with a summary message.
                                // The outer handler catches parse exceptions and only logs them.
                                Utils.Utils.FileWriteToLog(m_LogInfo, "Problem with Update data  of Message " + RspMsg.HeaderBody.AppMsgId.ToString() + " , " + RspMsg.MsgDtl.UpdateData + " : " + exUpd.Message, true);
                                EditResumeFailed("תקלה בקליטת מסר - <MC>".Replace("<MC>", RspMsg.HeaderBody.AppMsgId.ToString()));
                                return false;
                            }

                        }

                    }
                    catch (Exception ex)
                    {
                        Utils.Utils.FileWriteToLog(m_LogInfo, "Problem Converting Message " + RspMsg.HeaderBody.AppMsgId.ToString() + " : " + ex.Message, true);
                        return false;
                    }

                    // The table's file name is the base name used for both the text and the binary
                    // output below.
                    fileName = RspMsg.MsgDtl.FileName;
                }
                else if (RspMsg.Header != null && RspMsg.Header.MessageCode == (Int32)AppMsgID.DOWNLOAD_REQ && RspMsg.MsgDtl.AppCode == AppMsgID.DOWNLOAD_RECEIVE)
                {
                    // Software download block: the 1804 parser reads both the text and the binary
                    // buffer of the reply.
                    DownloadReceiveFile_1804 appMsg1804 = DownloadReceiveFile_1804.CreateIfMatch(RspMsg.Data, RspMsg.BufData);
                    if (appMsg1804 != null)
                    {

                        // Update types 1 and 2 carry file content. Every block after the first of
                        // this request is appended to the temporary receive file, whose full path
                        // comes from DownloadFiles, so the working directory is not prepended. The
                        // binary writer kept on the terminal is reused until the block marked
                        // last.
                        if (appMsg1804.UpdateType == 1 || appMsg1804.UpdateType == 2)
                        {
                            m_DisplayForm.DisplayMsg("בלוק - " + appMsg1804.BlockNumber.ToString(), DisplayTextType.LINE2, true);

                            if (!bFirst) bAppend = true;
                            strHash = "";
                            hashToSave = appMsg1804.Data;
                            fileName = terminalData.DNDfile.GetTempReceiveFileName(appMsg1804.FileName);
                            bAddWorkDir = false;
                            fLastBlock = appMsg1804.LastBlock == 1;
                            if (terminalData.curDownloadBW != null)
                                bw = terminalData.curDownloadBW;
                        }
                        else
                            fileName = "";

                        // The parsed block is returned even for update types that write nothing,
                        // so StartMsgRequest can still detect the end of the transfer.
                        objRsp = appMsg1804;
                    }
                    else
                    {
                        Utils.Utils.FileWriteToLog(m_LogInfo, "Problem Converting Message " + RspMsg.HeaderBody.AppMsgId.ToString());
                        EditResumeFailed("תקלה בקליטת מסר - <MC>".Replace("<MC>", RspMsg.HeaderBody.AppMsgId.ToString()));
                        return false;
                    }
                }
            }
            // Nothing to store for this message.
            if (fileName == "")
                return true;

            string fileToSecure = "";

            // Without a specific text, the raw and possibly rebuilt message data is written.
            if (strHash == null)
                    strHash = RspMsg.Data;

            // The text file is queued for encryption only after it has been written successfully,
            // at the end of this method.
            if (strHash != "")
            {
                fileToSecure = CurWorkDirectory + fileName + ".txt";
                if (!Utils.Utils.FileWrite(fileToSecure, bAppend, strHash, out retErr))
                {
                    Utils.Utils.FileWriteToLog(m_LogInfo, "Write data to file failed " + ((int)RspMsg.MsgDtl.AppCode).ToString(), true);
                    EditResumeFailed("תקלה בעדכון קובץ '<FN>'".Replace("<FN>", fileToSecure));
                    return false;
                }
            }

            // Binary content goes to the same base name. A file name without an extension gets
            // .bin, e.g. a blacklist name "x" becomes "x.bin", while a download name with an
            // extension is kept as it is.
            if (hashToSave != null)
            {
                string filePath = bAddWorkDir ? CurWorkDirectory + fileName : fileName;
                if (Path.GetFileName(filePath).IndexOf(".") == -1)
                    filePath += ".bin";

                // FileWrite takes the writer by reference. For a block that is not the last, the
                // writer stays open and is parked in curDownloadBW for the next block; DownloadReq
                // clears it before each file and at the end.
                if (!Utils.Utils.FileWrite(filePath, bAppend, hashToSave, out retErr, ref bw, fLastBlock))
                {
                    Utils.Utils.FileWriteToLog(m_LogInfo, "Write data to file failed " + ((int)RspMsg.MsgDtl.AppCode).ToString(), true);
                    EditResumeFailed("תקלה בעדכון קובץ '<FN>'".Replace("<FN>", filePath));
                    return false;
                }

                if (!fLastBlock)
                    terminalData.curDownloadBW = bw;
            }

            // Queued for the deferred encryption in the JENR update branch above.
            if (fileToSecure != "" && !listDataFilesToSecure.Contains(fileToSecure))
                listDataFilesToSecure.Add(fileToSecure);



            return true;
        }

        private TransReturnCode ConnectHost(Terminal terminalData)
        {
            try
            {
                // Creates the connection on first use and connects it. A host-side failure returns
                // USER_CLOSE if the user closed the dialog, otherwise CONNECTION_ERR with the
                // host's detail kept in DetailsErrDump for the report; any other failure returns
                // ERR. Every failure except a user close adds a summary message.
                m_DisplayForm.DisplayMsg("התחברות...", DisplayTextType.LINE1, true);
                if (terminalData.Start == null)
                    throw new Exception("Problem with START data");

                string s = "";
                
                // With thumbprint-based connection the stored thumbprint is passed with its spaces
                // removed; otherwise an empty string is passed.
                if (terminalData.Start.ConnectByType == ConnectType.THUMBPRINT)
                    s = terminalData.Start.ThumbPrint.Replace(" ", "");
                // An existing object is reused with the address and port it was created with;
                // BatchByTerminal discards a disconnected one before calling here.
                if (tcpObject == null)
                    tcpObject = new TCPConnection(m_LogInfo, terminalData.Start.Address, terminalData.Start.TcpipPort, terminalData.Start.ConnectByType == ConnectType.THUMBPRINT, s, m_DisplayForm);

                tcpObject.Connect();
                

            }
            catch (CHostException ex)
            {
                Utils.Utils.FileWriteToLog(m_LogInfo, ex.Message, true);

                if (m_DisplayForm.isClosedByUser())
                {
                    return TransReturnCode.USER_CLOSE;
                }
                
                string s = ex.GetErrorMsg();
                if(s != "")
                {
                    terminalData.DetailsErrDump = s;
                    s = "תקלת תקשורת " + s;
                }
                else
                    s = "תקלת תקשורת";
                EditResumeFailed(s);
                return TransReturnCode.CONNECTION_ERR;
            }
            catch (Exception ex)
            {
                Utils.Utils.FileWriteToLog(m_LogInfo, "Exit With Error: " + ex.Message);
                EditResumeFailed("ארעה שגיאה !");
                return TransReturnCode.ERR;
            }
            return TransReturnCode.OK;
        }
        private TransReturnCode StartMsgRequest(string DisplayText, TransEMVMsg ReqMsg, Terminal terminalData, ref Int32 MsgID, OptionalOut<TransEMVMsg> outResult = null, bool bClearMsgDisplay = true)
        {
            // Sends ReqMsg and keeps exchanging messages. Each response is checked for an error,
            // processed, and tested against the terminating combinations; otherwise it is
            // acknowledged with an AckMsg that becomes the next request. fError records an error
            // that ended the loop, and a null response also ends it with ERR. Selected responses
            // are handed back through outResult.
            bool fError = false;
            
            // Only the first response of this request sees bFirst true. ProcessResponseMsg uses it
            // for the blacklist resume check and to start a new download file.
            bool bFirst = true;
            
            try
            {
                m_DisplayForm.DisplayMsg(DisplayText + ", נא להמתין ...", DisplayTextType.LINE1, bClearMsgDisplay);
                TransEMVMsg RspMsg = null;

                if (terminalData.Start == null)
                    throw new Exception("Problem with 'START' data");

                if (tcpObject == null)
                    throw new Exception("TCPIP Error");


                do
                {
                    RspMsg = tcpObject.SendRequest(ReqMsg);

                    if (RspMsg != null)
                    {
                        // A disconnect code adds a summary message but does not stop the loop by
                        // itself.
                        if (RspMsg.Header.MessageCode == (Int32)MessageCodes.DisconnectOK || RspMsg.Header.MessageCode == (Int32)MessageCodes.DisconnectWithError)
                        {
                            EditResumeFailed("ניתוק מהמרכז");
                        }

                        // A non-zero error field ends the exchange with an error. The exception is
                        // an authorization reply to an authorization request, which is still
                        // processed and returned so AuthReq can pass the reason on. The reason
                        // text comes from TransError; when it has none, the error, reason and
                        // field numbers are shown instead.
                        if (Convert.ToInt32(RspMsg.Header.Error) > 0)
                        {
                            string em = TransError.GetReasonCodeText(RspMsg.HeaderBody.Reason);
                            if(em =="")
                                EditResumeFailed("קוד שגיאה : '<ER>', קוד סיבה : '<RC>', שדה מספר : <FE>".Replace("<ER>", RspMsg.Header.Error).Replace("<RC>", ((Int32)RspMsg.HeaderBody.Reason).ToString()).Replace("<FE>", RspMsg.HeaderBody.FieldInErr.ToString()));
                            else
                            {
                                EditResumeFailed(em + "(" + ((Int32)RspMsg.HeaderBody.Reason).ToString()+ ")");
                                terminalData.DetailsErrDump = em;
                            }

                            // A host communication failure reason suppresses the stage description
                            // in the final error text.
                            if (RspMsg.HeaderBody.Reason == (Int32)AppMsgID.HOST_COM_FAILURE)
                                m_MessageFinishTransac = false;

                            fError = true;
                            if (RspMsg.Header.MessageCode != (Int32)AppMsgID.AUTHORIZATION_REQUEST || RspMsg.MsgDtl.AppCode != AppMsgID.AUTHORIZATION_REQUEST)
                                break;

                        }

                        object objRsp = null;

                        if (!ProcessResponseMsg(terminalData, DisplayText, RspMsg, bFirst, out objRsp))
                        {
                            fError = true;
                            break;
                        }
                        bFirst = false;

                        // Responses that end the exchange without a reply: null messages, report,
                        // acknowledgement and download-info replies, and NULL_MSG details under
                        // the checking, blacklist, pin-pad and download headers.
                        if (RspMsg.Header.MessageCode == (Int32)AppMsgID.NULL_MSG || 
                            (RspMsg.Header.MessageCode == (Int32)AppMsgID.FINISH_TRANSACTION && RspMsg.MsgDtl.AppCode == AppMsgID.NULL_MSG && RspMsg.HeaderBody.Reason == (Int32)AppMsgID.NULL_MSG) ||
                            (RspMsg.Header.MessageCode == (Int32)AppMsgID.FINISH_TRANSACTION && RspMsg.MsgDtl.AppCode == AppMsgID.ACK_REQUEST) ||
                            (RspMsg.Header.MessageCode == (Int32)AppMsgID.FINISH_TRANSACTION && RspMsg.MsgDtl.AppCode == AppMsgID.TRANSACTION_REPORT) ||
                            (RspMsg.Header.MessageCode == (Int32)AppMsgID.DOWNLOAD_REQ && RspMsg.MsgDtl.AppCode == AppMsgID.DOWNLOAD_INFO) ||
                            (RspMsg.Header.MessageCode == (Int32)AppMsgID.CONFIG_CHECKING && RspMsg.MsgDtl.AppCode == AppMsgID.NULL_MSG) ||
                            (RspMsg.Header.MessageCode == (Int32)AppMsgID.NEG_RESPONSE && RspMsg.MsgDtl.AppCode == AppMsgID.NULL_MSG) ||
                            (RspMsg.Header.MessageCode == (Int32)AppMsgID.PINPAD_PARAM && RspMsg.MsgDtl.AppCode == AppMsgID.NULL_MSG) ||
                            (RspMsg.Header.MessageCode == (Int32)AppMsgID.RAV_SAPAK && RspMsg.MsgDtl.AppCode == AppMsgID.ACK_REQUEST) ||
                            (RspMsg.Header.MessageCode == (Int32)AppMsgID.DOWNLOAD_REQ && RspMsg.MsgDtl.AppCode == AppMsgID.NULL_MSG)
                           )
                        {
                            // && binds tighter than ||, so this breaks without a result unless the
                            // response is a transaction report or download info and the caller
                            // asked for a result. Only those two are returned from this branch.
                            if ((RspMsg.Header.MessageCode != (Int32)AppMsgID.FINISH_TRANSACTION || RspMsg.MsgDtl.AppCode != AppMsgID.TRANSACTION_REPORT) && (RspMsg.Header.MessageCode != (Int32)AppMsgID.DOWNLOAD_REQ || RspMsg.MsgDtl.AppCode != AppMsgID.DOWNLOAD_INFO) || outResult == null)
                                break;
                            outResult.Result = RspMsg;
                            break;
                        }
                        
                        // For a blacklist request every response that does not end the exchange is
                        // stored, so the caller ends up holding the last one.
                        if (ReqMsg.Header.MessageCode == (Int32)AppMsgID.NEG_RESPONSE && ReqMsg.HeaderBody.AppMsgId == (Int32)AppMsgID.NEG_REQUEST)
                        {
                            outResult.Result = RspMsg;
                        }

                        // The checking-OK reply is stored as its Clone() result; SendTransactions
                        // reads its BufData after the exchange ends.
                        if (RspMsg.Header.MessageCode == (Int32)AppMsgID.CONFIG_CHECKING && RspMsg.MsgDtl.AppCode == AppMsgID.CONFIG_CHECKING_OK)
                        {
                            outResult.Result = (TransEMVMsg)RspMsg.Clone();
                         }

                        // Any NULL_MSG detail with reason 0 also ends the exchange.
                        if (RspMsg.MsgDtl != null && RspMsg.HeaderBody.Reason == 0 && RspMsg.MsgDtl.AppCode == AppMsgID.NULL_MSG)
                            break;

                        // An authorization reply ends the exchange and is returned when the caller
                        // asked for it.
                        if (RspMsg.MsgDtl != null && RspMsg.Header.MessageCode == (Int32)AppMsgID.AUTHORIZATION_REQUEST && RspMsg.MsgDtl.AppCode == AppMsgID.AUTHORIZATION_REQUEST)
                        {
                            if (outResult == null)
                                break;                            
                            outResult.Result = RspMsg;
                            break;
                        }
                        // A download block ends the exchange once it is the last block or carries
                        // update type 0, 4 or 5. bNewData tells DownloadReq whether file content
                        // was written (types 1 and 2) and needs verifying. Other blocks are
                        // acknowledged and the next one is read.
                        if (RspMsg.MsgDtl != null && RspMsg.Header.MessageCode == (Int32)AppMsgID.DOWNLOAD_REQ && RspMsg.MsgDtl.AppCode == AppMsgID.DOWNLOAD_RECEIVE)
                        {
                            if (objRsp != null)
                            {
                                if (((DownloadReceiveFile_1804)objRsp).LastBlock == 1 || ((DownloadReceiveFile_1804)objRsp).UpdateType == 0 || ((DownloadReceiveFile_1804)objRsp).UpdateType == 5 || ((DownloadReceiveFile_1804)objRsp).UpdateType == 4)
                                {
                                    outResult.Result = RspMsg;
                                    outResult.bNewData = ((DownloadReceiveFile_1804)objRsp).UpdateType == 1 || ((DownloadReceiveFile_1804)objRsp).UpdateType == 2;
                                    break;
                                }
                            }
                        }
                        
                        // Every acknowledgement uses the reply id plus one, e.g. reply id 41 gives
                        // ack id 42. MsgID is passed back by reference, so the caller continues
                        // numbering from there.
                        MsgID = RspMsg.Header.ReplyID + 1;
                        ReqMsg = new AckMsg(RspMsg.Header.MessageCode, RspMsg.HeaderBody.AppMsgId, MsgID, RspMsg.HeaderBody.MsgSeq);
                        
                        
                    }
                } while (RspMsg != null);

                // A user close takes priority over any other outcome of the loop.
                if (m_DisplayForm.isClosedByUser())
                {
                    Utils.Utils.FileWriteToLog(m_LogInfo, "Terminated By the User", true);
                    return TransReturnCode.USER_CLOSE;
                }
                if (ReqMsg == null)
                    return TransReturnCode.OK;
                // A loop that ended with a null response or a recorded error returns ERR; a clean
                // break returns OK.
                if (RspMsg == null || fError == true)
                    return TransReturnCode.ERR;
            }
            catch (CHostException ex)
            {
                Utils.Utils.FileWriteToLog(m_LogInfo, ex.Message, true);

                if (m_DisplayForm.isClosedByUser())
                {
                    return TransReturnCode.USER_CLOSE;
                }
                
                string s = ex.GetErrorMsg();
                if (s != "")
                {
                    terminalData.DetailsErrDump = s;
                    s = "תקלת תקשורת " + s;
                }
                else
                    s = "תקלת תקשורת";
                EditResumeFailed(s);
                return TransReturnCode.CONNECTION_ERR;
            }
            catch (Exception ex)
            {
                Utils.Utils.FileWriteToLog(m_LogInfo, "Exit With Error: " + ex.Message);
                EditResumeFailed("ארעה שגיאה !");
                if(ex.GetType() == typeof(ExceptionUIMessage))
                    EditResumeFailed(((ExceptionUIMessage)ex).UIMessage);
                   
                return TransReturnCode.ERR;
            }
            return TransReturnCode.OK;
        }

        public string GetContentData()
        {
            // Rejected transaction strings from the last SendTransactions in web service mode;
            // empty when none were rejected.
            return m_ContentData;
        }

        public TransReturnCode SendTransactions(Terminal terminalData, string sTransactions, ref Int32 MsgID, OptionalOut<StartBatchOut> outParm = null)
        {
            // Uploads the stored transactions as a header (1401), blocks of records (1402) and a
            // check (1403). On success it rotates or removes the transaction file and updates
            // statistics and DATA, then requests the transaction summary report. ok means the host
            // confirmed the totals; bEndTrans means there was nothing to send but the report is
            // still requested.
            Boolean ok = false;
            Boolean bEndTrans = false;
            if (terminalData.Data == null)
                throw new Exception("Problem with 'DATA' data");
            if (terminalData.Start == null)
                throw new Exception("Problem with 'START' data");

            TransactionCheckingMsg checkMsg = null;
            TransactionOKResponse checkRspMsg = null;
            TransactionReportReq reportMsg = null;
            TransactionReportRsp reportRspMsg = null;
            OptionalOut<TransEMVMsg> checkRsp = new OptionalOut<TransEMVMsg>();
            OptionalOut<TransEMVMsg> reportRsp = new OptionalOut<TransEMVMsg>();
            TransReturnCode returnCode = TransReturnCode.OK;
            StatisInfo statObj = null;

            

            clsISO EMV_isoDataValid = null;
            clsTran EMV_transRec = null;

            Int64 sessionNumber = 0;
            DateTime today = DateTime.Now.Date; 

            Int32 Status = 0;
            string[] arrTransactions = null;
            try
            {
                m_DisplayForm.DisplayMsg("שידור עסקאות", DisplayTextType.LINE1, true);

                //get sesion number
                if (Args.IsSessionNumberReq(ref sessionNumber, ref today))
                    bEndTrans = true;

                // Nothing is sent when the arguments supply a session number, which requests only
                // that session's report for the given date, or in web service mode without a
                // transaction string.
                if (!m_bSendTranFlag && m_bRunByWebService)
                    bEndTrans = true;

                if (!bEndTrans)
                {
                    EMV_isoDataValid = new clsISO();
                    EMV_transRec = new clsTran();
                    EMV_transRec.retailerNum = terminalData.Start.RetailerNumber_s;

                    if (!m_bSendTranFlag)
                    {
                        // The given name may include a directory. It is split so clsTran gets a
                        // folder ending in a backslash, and a name without a directory is looked
                        // for in the working directory. If splitting throws, the whole value
                        // becomes the file name.
                        if (m_TranFileToSend != null)
                        {
                            try
                            {
                                string s = "";
                                EMV_transRec.fileName = Path.GetFileName(m_TranFileToSend);
                                s = Path.GetDirectoryName(m_TranFileToSend);
                                if (string.IsNullOrEmpty(s))
                                {
                                    s = CurWorkDirectory;
                                }
                                else
                                    if(s.Substring(s.Length-1,1) != "\\")
                                        s += "\\";
                                EMV_transRec.folderName = s;
                            }
                            catch
                            {
                                EMV_transRec.fileName = m_TranFileToSend;
                            }
                        }
                        else
                        {
                            EMV_transRec.folderName = CurWorkDirectory;
                        }

                        EMV_transRec.openR();
                        // Status -6 from openR is treated as a missing file: there is nothing to
                        // send, which is only logged. Any other non-zero status aborts with ERR.
                        if (EMV_transRec.status != 0)
                        {
                            if (EMV_transRec.status == -6)
                            {
                                bEndTrans = true;
                                if (!string.IsNullOrEmpty(m_TranFileToSend))
                                {
                                    Utils.Utils.FileWriteToLog(m_LogInfo, "'" + EMV_transRec.folderName + m_TranFileToSend + "' File NOT FOUND");
                                }
                            }
                            else
                            {
                                Utils.Utils.FileWriteToLog(m_LogInfo, "Open TRAN file Failed with error : " + EMV_transRec.sException);
                                EditResumeFailed("שגיאה בקריאה מקובץ <FN>".Replace("<FN>", EMV_transRec.folderName + EMV_transRec.fileName));
                                return TransReturnCode.ERR;
                            }
                        }

                    }
                    else
                    {
                        // An empty string means nothing to send; otherwise each
                        // semicolon-separated element is one transaction record.
                        if (string.IsNullOrEmpty(sTransactions))
                            bEndTrans = true;
                        else
                        {
                            arrTransactions = sTransactions.Split(';');

                            if (arrTransactions == null)
                            {
                                Utils.Utils.FileWriteToLog(m_LogInfo, "'sTransactions' Parameter is invalid");
                                return TransReturnCode.ERR;
                            }
                        }
                    }
                }
                



                if (!bEndTrans)
                {
                    TransactionHeaderMsg headerMsg = null;
                    
                    //send message 1401
                    MsgID += 1;
                    // The 1401 header carries the file number and open date from DATA, which are
                    // also used to create the statistics entry.
                    headerMsg = new TransactionHeaderMsg((Int32)AppMsgID.FINISH_TRANSACTION, (Int32)AppMsgID.TRANSACTION_HEADER, MsgID, terminalData.Data, terminalData.Start);
                    returnCode = StartMsgRequest("שידור עסקאות", headerMsg, terminalData, ref MsgID);
                    if (returnCode != TransReturnCode.OK)
                    {
                        return returnCode;
                    }
                    statObj = new StatisInfo(headerMsg.FileNumber, headerMsg.DateOpenFile);
                    

                    Byte[] buffData = null;
                    String uid = "";
                    Int32 currNumRec = 0;
                    Int32 currNumRecOnBlock = 0;
                    Int32 sentNumRec = 0;
                    Int32 currBlockSize = 0;

                    TransactionBodyMsg bodyMsg = null;
                    Int32 totalBlockNumbe = 0;

                    // fToAdd1402 marks that the record in buffData did not fit into the current
                    // block, so the next pass reuses it without reading and starts a new block.
                    // fNoBufData records that the source is exhausted and ends the loop after the
                    // check message.
                    bool fToAdd1402 = false;
                    bool fNoBufData = false;

                    checkMsg = new TransactionCheckingMsg((Int32)AppMsgID.FINISH_TRANSACTION, (Int32)AppMsgID.TRANSACTION_CHECKING);
                    do
                    {
                        if(!fToAdd1402)
                        {
                            string transtr = "";
                            if (m_bSendTranFlag)
                            {
                                // In string mode, the index past the last element yields a null
                                // buffer with status 0, which means end of data.
                                if (currNumRec == arrTransactions.Length)
                                {
                                    buffData = null;
                                    Status = 0;
                                }
                                else
                                {
                                    transtr = arrTransactions[currNumRec];
                                    Status = EMV_transRec.convertTranRecord(arrTransactions[currNumRec], ref buffData, ref EMV_isoDataValid);
                                }
                            }
                            else
                            {
                                Status = EMV_transRec.readAndConvert(ref uid, ref buffData, ref EMV_isoDataValid);
                                transtr = uid;
                            }

                            fNoBufData = buffData == null;
                            // A record that fails conversion aborts the upload, except in web
                            // service mode. There the raw string is added to m_ContentData and
                            // skipped; continue goes straight to the loop test with fNoBufData
                            // false, so the next record is read.
                            if (Status < 0)
                            {
                                string s2 = "";
                                string delm = "";
                                if (!string.IsNullOrEmpty(EMV_transRec.sException))
                                    s2 = " Exception: " + EMV_transRec.sException;
                                // The log line names the record by its one-based position and,
                                // when available, a decoded part of its id; the summary only says
                                // a record was invalid.
                                if (transtr != "")
                                    delm = " UID:" + Utils.Utils.GetStringFromBase64(transtr, 0, 23);
                                Utils.Utils.FileWriteToLog(m_LogInfo, "Get transaction record(" + (currNumRec + 1).ToString() + ")" + delm + " failed, return code:" + Status.ToString() + s2);

                                EditResumeFailed("רשומת תנועה לא תקינה");
                                if (!m_bRunByWebService)
                                    return TransReturnCode.ERR;
                                else
                                {
                                    fNoBufData = false;
                                    if (m_ContentData != "")
                                        m_ContentData += ";";

                                    m_ContentData += arrTransactions[currNumRec];
                                    currNumRec++;
                                    continue;
                                }
                            }
                        }



                        // A new block starts when the block's record count is a multiple of
                        // MaxTranInBlock (including 0 on the first pass) or after an overflow.
                        // Example with MaxTranInBlock 50: records 1 to 50 fill block 1, the check
                        // after record 50 sends it, and the next pass starts block 2.
                        if (currNumRecOnBlock % Cnf.MaxTranInBlock == 0 || fToAdd1402)
                        {
                            totalBlockNumbe++;
                            bodyMsg = new TransactionBodyMsg((Int32)AppMsgID.FINISH_TRANSACTION, (Int32)AppMsgID.TRANSACTION_DATA, ++MsgID, Cnf.MaxTranInBlock);
                            currBlockSize = 0;
                            currNumRecOnBlock = 0;
                        }

                        if (fToAdd1402)
                            fToAdd1402 = false;

                        if (Status == 0 && buffData != null)//FILE REC DATA, NOT LAST
                        {
                            // A block is also closed when adding the record would exceed 29000
                            // bytes. The record is not counted yet and is carried into the next
                            // block, e.g. a block holding 28900 bytes cannot take a 200-byte
                            // record.
                            if (currBlockSize + buffData.Length > 29000) // check buffer size
                            {
                                fToAdd1402 = true;
                            }
                            else
                            {
                                // The counters, the block total, the checking totals and the
                                // per-acquirer statistics are all updated from the same converted
                                // record.
                                sentNumRec++;
                                currNumRec++;
                                currNumRecOnBlock++;
                                bodyMsg.BlockTotal += Convert.ToInt64(EMV_isoDataValid.transAmount_04.value);


                                bodyMsg.RecordsData[currNumRecOnBlock - 1] = new TransactionsRecordsData(buffData);

                                currBlockSize += buffData.Length;
                                checkMsg.SetTotalTransSum(EMV_isoDataValid.tranType_03.value, EMV_isoDataValid.transAmount_04.value);

                                //ADD STATIS INFO
                                statObj.SetSolek(Convert.ToInt32(EMV_isoDataValid.messageSpecs_59.solek.value), EMV_isoDataValid.currency_49.value, EMV_isoDataValid.tranType_03.value, EMV_isoDataValid.transAmount_04.value, EMV_isoDataValid.mti_00.value);


                            }
                        }

                        //FINISH BLOCK DATA
                        if (currNumRecOnBlock % Cnf.MaxTranInBlock == 0 || buffData == null || fToAdd1402)
                        {
                            // A block is sent when it is full, at end of data or on overflow. An
                            // empty block is never sent, so a source with zero records goes
                            // straight to the check message. The return code of this send decides
                            // whether the loop continues.
                            if (currNumRecOnBlock != 0)
                            {
                                bodyMsg.CreateBuffData((Int32)currNumRecOnBlock, currBlockSize);
                                //SEND 1402
                                returnCode = StartMsgRequest("שידור עסקאות", bodyMsg, terminalData, ref MsgID, null, false);
                                m_DisplayForm.DisplayMsg("מס' עסקאות ששודרו - " + sentNumRec + ", בלוק - " + totalBlockNumbe.ToString(), DisplayTextType.STATUS, true);
                            }

                        }

                        // At end of data the 1403 check message with the accumulated totals is
                        // sent and the reply compared. On a mismatch, the terminal's and the
                        // host's record counts and sums are shown side by side.
                        if (buffData == null)
                        {
                            //AFTER SEND 1403
                            checkMsg.Header.MessageID = ++MsgID;
                            returnCode = StartMsgRequest("שידור עסקאות", checkMsg, terminalData, ref MsgID, checkRsp);

                            if (returnCode == TransReturnCode.OK && checkRsp != null && checkRsp.Result != null)
                            {
                                checkRspMsg = TransactionOKResponse.CreateIfMatch(checkRsp.Result.BufData);
                                if (checkRspMsg == null)
                                {
                                    Utils.Utils.FileWriteToLog(m_LogInfo, "Problem Converting Message " + checkRsp.Result.HeaderBody.AppMsgId.ToString());
                                    EditResumeFailed("תקלה בקליטת מסר - <MC>".Replace("<MC>", checkRsp.Result.HeaderBody.AppMsgId.ToString()));
                                }

                                // Success requires both an OK exchange and the host confirming the
                                // totals.
                                ok = (returnCode == TransReturnCode.OK && checkRspMsg != null && checkRspMsg.bOK());
                                if (checkRspMsg != null && checkRspMsg.bOK() == false)
                                {
                                    string stErr = "תקלה בקליטת העסקאות\r\n" +
                                                "מספר רשומות במסוף: " + checkRspMsg.SessionInfo.tNumRecs + "\r\n" +
                                                "מספר רשומות במרכז: " + checkRspMsg.SessionInfo.hNumRecs + "\r\n" +
                                                "סכום עסקאות חיוב במסוף: " + checkRspMsg.SessionInfo.tCreditSums + "\r\n" +
                                                "סכום עסקאות חיוב במרכז: " + checkRspMsg.SessionInfo.hCreditSums + "\r\n" +
                                                "סכום עסקאות זיכוי במסוף: " + checkRspMsg.SessionInfo.tDebitSums + "\r\n" +
                                                "סכום עסקאות זיכוי במרכז: " + checkRspMsg.SessionInfo.hDebitSums;
                                    EditResumeFailed(stErr);
                                }

                                // The caller receives the host's session number and the totals
                                // this terminal sent.
                                if (ok && outParm != null)
                                {
                                    outParm.Result.ReceiptNo = checkRspMsg.SessionNumber;
                                    outParm.Result.NumberOfRec = checkMsg.NumberOfRec;
                                    outParm.Result.TotalCreditTransSum = checkMsg.TotalCreditTransSum;
                                    outParm.Result.TotalDebitTransSum = checkMsg.TotalDebitTransSum;
                                }
                            }
                        }
                        
                        
                    } while (!fNoBufData && returnCode == TransReturnCode.OK);

                }
            }
            catch (Exception ex)
            {
                Utils.Utils.FileWriteToLog(m_LogInfo, "Send transactions failed with exception : " + ex.Message);
                EditResumeFailed("ארעה שגיאה !");
                return TransReturnCode.ERR;
            }
            finally
            {
                // The transaction file is closed on every exit once it was created for file mode.
                if (!m_bSendTranFlag && EMV_transRec != null)
                    EMV_transRec.closeR();
            }

            // After confirmed success with backups enabled outside web service mode, the
            // transaction file is moved (or the string records written) to a timestamped name,
            // statistics are written and old backups deleted. Otherwise the statistics are only
            // rendered to XML, and outside web service mode the file is deleted.
            if (ok)
            {
                //Fill statis
                statObj.SessionNumber = checkRspMsg.SessionNumber;
                statObj.Date = DateTime.Now;

                StatisXml statis = new StatisXml(CurWorkDirectory, "");
                
                //UPDATE STATIS FILE AND DELETE OLD FILES
                string NewFile = "";
                if (terminalData.Start.BackUpTran > 0 && !m_bRunByWebService)
                {
                    try
                    {
                        bool IsExist = false;
                        int counter = 0;
                        do
                        {
                            // If a name is taken, a counter is appended after the .txt extension
                            // and the next one is tried, e.g. a taken name gets 1 at its end on
                            // the second try.
                            NewFile = "tran" + DateTime.Now.ToString("yyMMddHHmmssffff") + ".txt";
                            NewFile += counter > 0 ? counter.ToString(): "";
                            IsExist = File.Exists(EMV_transRec.folderName + NewFile);

                            if (!IsExist)
                            {

                                if (!m_bSendTranFlag)
                                {
                                    string sourceFile = Path.Combine(new string[] { EMV_transRec.folderName + EMV_transRec.fileName });
                                    string backupFile = Path.Combine(new string[] { CurWorkDirectory + NewFile });
                                    File.Move(sourceFile, backupFile);
                                }
                                else
                                {
                                    try
                                    {
                                        string errMsg = "";

                                        for (int i = 0; i < arrTransactions.Length; i++ )
                                        {
                                            if (!Utils.Utils.FileWriteLine(CurWorkDirectory + NewFile, true, arrTransactions[i], out errMsg))
                                            {
                                                Utils.Utils.FileWriteToLog(m_LogInfo, "write transactions to backup file failed with error: " + errMsg);
                                            }
                                        }
                                    }
                                    catch(Exception ex)
                                    {
                                        Utils.Utils.FileWriteToLog(m_LogInfo, "write transactions to backup file failed with error: " + ex.Message);
                                    }
                                }
                            }
                            else
                            { 
                                counter++;
                            }


                        } while (IsExist);
                    }
                    catch (Exception ex)
                    {
                        Utils.Utils.FileWriteToLog(m_LogInfo, "rename tran file error :" + ex.Message);
                        EditResumeFailed("תקלה בביטול קובץ תנועות לאחר שידור");
                    }



                    statObj.BackupFileName = NewFile;
                    List<String> arrDelFiles = null;
                    string totalXml = null;
                    // WriteToStatisInfo receives the BackUpTran setting and returns the backup
                    // file names to delete and the totals XML for the caller.
                    bool bRet = statis.WriteToStatisInfo(statObj, terminalData.Start.BackUpTran, ref arrDelFiles, ref totalXml);
                    if (outParm != null)
                        outParm.Result.TotalXml = totalXml;

                    if (bRet == false)
                    {
                        Utils.Utils.FileWriteToLog(m_LogInfo, "Write Data To Statis File Failed");
                        EditResumeFailed("תקלה בעדכון קובץ '<FN>'".Replace("<FN>", StatisXml.STATIS_FILE+"\\"+StatisXml.TOTAL_FILE));
                    }
                    try
                    {
                        if (arrDelFiles != null)
                        {
                            foreach(var delFile in arrDelFiles)
                            {
                                if (File.Exists(EMV_transRec.folderName + delFile))
                                {
                                    File.Delete(EMV_transRec.folderName + delFile);
                                    Utils.Utils.FileWriteToLog(m_LogInfo, "Delete backup file : " + EMV_transRec.folderName + delFile);
                                }
                                
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Utils.Utils.FileWriteToLog(m_LogInfo, "Delete OLD Tran File Failed : " + ex.Message);
                    }
                }
                else
                {
                    string totalXml = statis.GetStatisObjXML(statObj);
                    if (outParm != null)
                        outParm.Result.TotalXml = totalXml;
                    if (!m_bRunByWebService)
                    {
                        try
                        {
                            File.Delete(EMV_transRec.folderName + EMV_transRec.fileName);
                        }
                        catch (Exception ex)
                        {
                            Utils.Utils.FileWriteToLog(m_LogInfo, "DELETE tran file error :" + ex.Message);
                            EditResumeFailed("ארעה שגיאה במחיקת קובץ '<FN>'".Replace("<FN>", "תנועות"));
                        }
                    }
                }


                
            }

        
            
            string updErr = "";
            try
            {
                // DATA is updated after success, and also when no tran.txt remains in the working
                // directory. The file number advances only on success, and a missing tran.txt
                // resets the open date to MinValue.
                if (ok || !File.Exists(CurWorkDirectory + "tran.txt"))
                {
                    //update file number in DATA file
                    if (ok)
                    {
                        terminalData.Data.IncrementFileNumber();
                        terminalData.Data.LastTransmitTransaction = DateTime.Now;
                    }
                    if (!File.Exists(CurWorkDirectory + "tran.txt"))
                        terminalData.Data.FileOpenDate = DateTime.MinValue;

                    if(!terminalData.UpdateDATA(m_LogInfo, out updErr))
                        EditResumeFailed(updErr);
                }
            }
            catch
            {
                EditResumeFailed("תקלה בעדכון קובץ '<FN>'".Replace("<FN>", terminalData.DATAPath));
            }
            // The summary report is requested after a confirmed upload or when nothing was sent.
            // The session number is the host's after an upload, otherwise the value from the
            // arguments (0 if none).
            if (ok || bEndTrans)
            {
                m_DisplayForm.DisplayMsg("דו\"ח סיכום תנועות", DisplayTextType.LINE1, true);
                if (checkRspMsg != null)
                    sessionNumber = checkRspMsg.SessionNumber;

                MsgID += 1;
                reportMsg = new TransactionReportReq(MsgID, sessionNumber, today, terminalData.Start.RetailerNumber);
                returnCode = StartMsgRequest("דו\"ח סיכום תנועות", reportMsg, terminalData, ref MsgID, reportRsp);

                if (returnCode == TransReturnCode.OK && reportRsp != null && reportRsp.Result != null)
                {
                    // The report text is decoded with the configured receive encoding and stored
                    // as a new report file. The caller gets either the processed or the original
                    // text, depending on ReceiptHebrewReverse.
                    reportRspMsg = TransactionReportRsp.CreateIfMatch(reportRsp.Result.BufData, Encoding.GetEncoding(Cnf.ReceiveEncoding));
                    if (reportRspMsg == null)
                    {
                        Utils.Utils.FileWriteToLog(m_LogInfo, "Problem Converting Message " + reportRsp.Result.HeaderBody.AppMsgId.ToString());
                        EditResumeFailed("תקלה בקליטת מסר - <MC>".Replace("<MC>", reportRsp.Result.HeaderBody.AppMsgId.ToString()));
                        return TransReturnCode.ERR;
                    }
                    TransReport report = new TransReport(reportRspMsg.ReportText);

                    TransReportFile trFile = terminalData.GetTransReport(true);
                    string errMsg = "";
                    bool bFile = trFile.WriteNewReport(report, ref errMsg);
                    
                    if (outParm != null)
                    {
                        if (!terminalData.Start.ReceiptHebrewReverse)
                            outParm.Result.TransactionsReport = report.data;
                        else
                            outParm.Result.TransactionsReport = report.originalData;
                    }

                    if (!bFile)
                    {
                        Utils.Utils.FileWriteToLog(m_LogInfo, "Write Transactions report failed with Error: " + errMsg);
                        EditResumeFailed("תקלה בעדכון קובץ '<FN>'".Replace("<FN>", "דו\"ח סיכום תנועות"));
                    }

                    // The report window opens on its own thread, so the batch does not wait for
                    // the user to close it.
                    if (bFile && terminalData.Start.PrintOnScreen && !m_bRunByWebService)
                    {
                        Thread ReportThread = new Thread(new ParameterizedThreadStart(OpenTransReportForm));
                        ReportThread.Start(report.data);
                    }

                    // Rejected web service records turn success into OK_TRANSEND_MANUAL.
                    if (string.IsNullOrEmpty(m_ContentData))
                        return TransReturnCode.OK;
                    else
                    return TransReturnCode.OK_TRANSEND_MANUAL;
                }

                return returnCode;
            }

            // Reached when the upload was not confirmed; the report is not requested.
            return TransReturnCode.ERR;
            
        }

        public TransReturnCode AuthReq(Terminal terminalData, byte[] InData, ref byte[] OutData, ref int ReasonCode, ref int FieldInErr, ref string OutInfoText)
        {
            // One authorization exchange on a fresh connection, with the log and display set up as
            // in StartBatch. On failure, the reason and field from the host's reply are returned
            // if there was one, otherwise CONNECTION_ERR as the reason when the send had
            // succeeded. The inner finally disconnects and clears the connection, and the log's
            // info text goes back in OutInfoText.
            int MsgID = 0;
            try
            {
                m_LogInfo = new Utils.LogInfo(LogFile, true);
                lock (m_LogInfo)
                {
                    Utils.Utils.CheckMaxFileSize(m_LogInfo.LogFile, Cnf.MaxSizeLogFile);
                }

                if (terminalData.Start == null)
                    throw new Exception("Problem with START data");

               m_DisplayForm.DisplayMsg("מסוף: " + terminalData.Start.RetailerNumber_s, DisplayTextType.HEADER, true);

                // The caller's bytes become the body of an authorization request, sent with the
                // same code in the header and the detail.
                AuthMsg AuthReqMsg = new AuthMsg((int)AppMsgID.AUTHORIZATION_REQUEST, (int)AppMsgID.AUTHORIZATION_REQUEST, InData);

                OptionalOut<TransEMVMsg> ClalimRsp = new OptionalOut<TransEMVMsg>();
                TransReturnCode ret = TransReturnCode.OK;

                try
                {
                    ret = ConnectHost(terminalData);
                    if (ret == TransReturnCode.OK)
                    ret = StartMsgRequest("בקשה לאישור", AuthReqMsg, terminalData, ref MsgID, ClalimRsp);

                    if (ret != TransReturnCode.OK)
                    {
                        if (ClalimRsp.Result != null && ClalimRsp.Result.HeaderBody != null)
                        {
                            ReasonCode = ClalimRsp.Result.HeaderBody.Reason;
                            FieldInErr = ClalimRsp.Result.HeaderBody.FieldInErr;
                        }
                        else 
                            if(tcpObject != null && tcpObject.isSendOK)
                                ReasonCode = (int)TransReturnCode.CONNECTION_ERR;

                        if (ret != TransReturnCode.USER_CLOSE)
                            m_DisplayForm.DisplayMsg("תקלה בתקשורת", DisplayTextType.LINE3, true);
                        return ret;
                    }

                    if (ClalimRsp.Result != null && ClalimRsp.Result.HeaderBody != null)
                    {
                        // OutData receives the raw reply buffer, together with the host's reason
                        // and field numbers.
                        OutData = ClalimRsp.Result.BufData;
                        ReasonCode = ClalimRsp.Result.HeaderBody.Reason;
                        FieldInErr = ClalimRsp.Result.HeaderBody.FieldInErr;
                    }

                    return TransReturnCode.OK;
                }
                catch (Exception ex)
                {
                    Utils.Utils.FileWriteToLog(m_LogInfo, "Exit With Error: " + ex.Message, true);
                    return TransReturnCode.ERR;
                }
                finally
                {
                    tcpObject.Disconnect(false, true);
                    tcpObject = null;
                }
            }
            catch (Exception ex)
            {
                Utils.Utils.FileWriteToLog(m_LogInfo, "Exit With Error: " + ex.Message);
                return TransReturnCode.ERR;
            }
            finally
            {
                OutInfoText = m_LogInfo.m_InfoText;
                m_DisplayForm.CloseDialog();
            }
        }

        private TransReturnCode NegReq(ref Int32 MsgID, Terminal terminalData)
        {
            // Requests blacklist data, either from scratch or by resuming an interrupted download.
            // The restart code in JENR tells which partial file exists; its size gives the number
            // of blocks already held, and the request asks for the next block.
            m_DisplayForm.DisplayMsg("קובץ חסומים", DisplayTextType.LINE1, true);

            TransReturnCode ret = TransReturnCode.OK;

            
            
            
            if (terminalData.Jenr == null)
                throw new Exception("Problem with 'JENR' data");

            if (terminalData.Jenr == null)
                throw new Exception("Problem with 'START' data");



            Int32 BlackListGen = 0;
            DynamicMishudarMasofInfo DynamicMishudarMasof = null;

            // A resume needs the stored dynamic parameters, because their generation is sent with
            // the request.
            if (terminalData.Jenr.NegRestartCode != 0)
            {
                DynamicMishudarMasof = terminalData.GetDynamicMishudarMasof(m_LogInfo);
                if (DynamicMishudarMasof == null)
                    throw new Exception("Problem With 'DynamicMishudarMasof' data");

                
            }

            terminalData.ReceiveBlock = 0;
            NegRequestMsg negReqMsg = null;
            try
            {
                if (terminalData.Jenr.NegRestartCode != 0)
                {
                    MsgDetails ac = null;
                    if (terminalData.Jenr.NegRestartCode == 1)
                        ac = TransHdrBody.MsgDetailsFindByMsgID(AppMsgID.FORCE_FULL_NEG);
                    else if (terminalData.Jenr.NegRestartCode == 2)
                        ac = TransHdrBody.MsgDetailsFindByMsgID(AppMsgID.NEG_ADD_RESPONSE);
                    else if (terminalData.Jenr.NegRestartCode == 3)
                        ac = TransHdrBody.MsgDetailsFindByMsgID(AppMsgID.NEG_REMOVE_RESPONSE);

                    // Bytes per block are the configured records per block times the record
                    // length; 0 is raised to 1 so the division cannot fail. Example: 1000-byte
                    // blocks and a 2500-byte partial file give ReceiveBlock 2, rounded up to 3, so
                    // StartBlockNo becomes 4.
                    int HashLen = terminalData.Start.GetNegBlockValue() * NegHashInfo.GetLength();
                    if (HashLen == 0)
                        HashLen = 1;

                    BlackListGen = DynamicMishudarMasof.BlackListGen;

                    long Sz = Utils.Utils.GetFileSize(CurWorkDirectory + ac.FileName + ".bin");
                    terminalData.ReceiveBlock = (int)(Sz / HashLen);
                    if (Sz % HashLen != 0)
                        terminalData.ReceiveBlock += 1;
                }
                else
                {
                    // Without a resume, the generation held in JENR is sent.
                    BlackListGen = terminalData.Jenr.BlackListGen;
                }

                negReqMsg = new NegRequestMsg((Int32)AppMsgID.NEG_RESPONSE, (Int32)AppMsgID.NEG_REQUEST, terminalData.Start, BlackListGen, terminalData.Jenr.NegRestartCode);
                MsgID = MsgID + 1;
                negReqMsg.Header.MessageID = MsgID;


                // StartBlockNo 0 asks for the start; otherwise it asks for the block after those
                // already held.
                if (terminalData.ReceiveBlock == 0)
                {
                    negReqMsg.StartBlockNo = terminalData.ReceiveBlock;
                }
                else
                {
                    negReqMsg.StartBlockNo = terminalData.ReceiveBlock + 1;
                }

                // Partial files of the other kinds are deleted, while the kind being resumed is
                // kept; a deletion failure arrives here as an ExceptionUIMessage and aborts.
                ClearTempNegFile(terminalData.Jenr.NegRestartCode);
            }
            catch (Exception ex)
            {
                
                Utils.Utils.FileWriteToLog(m_LogInfo, "Error Before get BlackList :" + ex.Message);
                EditResumeFailed("ארעה שגיאה בקליטת חסומים");
                if (ex.GetType() == typeof(ExceptionUIMessage))
                    EditResumeFailed(((ExceptionUIMessage)ex).UIMessage);
                return TransReturnCode.ERR;
            }

            OptionalOut<TransEMVMsg> clalimRsp = new OptionalOut<TransEMVMsg>();
            // The exchange writes the blocks through ProcessResponseMsg; merging happens later, in
            // StartBatch.
            ret = StartMsgRequest("קובץ חסומים", negReqMsg, terminalData, ref MsgID, clalimRsp);
            if (ret != TransReturnCode.OK)
            {
                return ret;
            }

            return ret;
        }

        private TransReturnCode NegHashProcess(Terminal terminalData)
        {
            
            string err = "";

            // The partial files are named after the numeric message ids of the three kinds, with
            // .bin.
            string neg3Path = CurWorkDirectory + ((Int32)AppMsgID.NEG_REMOVE_RESPONSE).ToString() + ".bin";
            string neg2Path = CurWorkDirectory + ((Int32)AppMsgID.NEG_ADD_RESPONSE).ToString() + ".bin";
            string neg1Path = CurWorkDirectory + ((Int32)AppMsgID.FORCE_FULL_NEG).ToString() + ".bin";
            string negPath = CurWorkDirectory + "NEG.bin";
            string tempNegPath = CurWorkDirectory + "TNEG.bin";

            bool negPathEx = File.Exists(neg1Path);
            bool neg2PathEx = File.Exists(neg2Path);
            bool neg3PathEx = File.Exists(neg3Path);

            // Nothing was received: only the in-memory LastTransmitBlock is updated, and DATA is
            // not saved here.
            if (!negPathEx && !neg2PathEx && !neg3PathEx)
            {
                terminalData.Data.LastTransmitBlock = DateTime.Now;
                return TransReturnCode.OK;
            }


            // The expected record count in the parameters is used to validate the final file.
            ParammClalimInfo param = terminalData.GetParamClalim(m_LogInfo);

            if (param == null)
            {
                throw new Exception("Problem With 'ParammClalim' data");
            }

            string excMsg = "תקלה בקבלת קובץ חסומים, דור <NG>".Replace("<NG>", m_CurHostBlackListGen.ToString());
            string finalFile = "";

            // A full list replaces NEG.bin as it is. Otherwise TNEG.bin is built: records of
            // NEG.bin are copied except those whose card number is found, and removed, in the
            // NEG_ADD_RESPONSE file, and all records of the NEG_REMOVE_RESPONSE file are appended
            // at the end.
            if (negPathEx)
            {
                finalFile = neg1Path;
            }
            else
            {
                if (neg2PathEx || neg3PathEx)
                {
                    Utils.Utils.FileWriteToLog(m_LogInfo, "NegHashProcess");
                    HashNegFile fileNew = null;
                    HashNegFile file1 = null;
                    HashNegFile file2 = null;
                    HashNegFile file3 = null;
                    

                    try
                    {
                        NegHashInfo neg1 = null;
                        NegHashInfo neg3 = null;

                        bool fileNexists = File.Exists(negPath);
                        if (fileNexists)
                        {
                            file1 = new HashNegFile(negPath);
                        }
                        if (neg2PathEx)
                        {
                            file2 = new HashNegFile(neg2Path);
                        }

                        if(neg3PathEx)
                        {
                            file3 = new HashNegFile(neg3Path);
                        }

                        // Any previous temporary file is removed first; a failure is reported and
                        // aborts the merge.
                        try
                        {
                            File.Delete(tempNegPath);
                        }
                        catch (Exception ex)
                        {
                            EditResumeFailed("ארעה שגיאה במחיקת קובץ '<FN>'".Replace("<FN>", tempNegPath));
                            throw ex;
                        }

                        fileNew = new HashNegFile(tempNegPath);
                        fileNew.OpenFile(true, FileAccess.Write);

                        if (fileNexists)
                        {
                            file1.OpenFile(false, FileAccess.Read);
                            
                        }
                        if (neg2PathEx)
                        {
                            file2.OpenFile(false, FileAccess.Read);
                            // The NEG_ADD_RESPONSE file is read fully into memory, so each NEG.bin
                            // record can be looked up and removed from it; its record count is
                            // logged before and after the pass.
                            file2.ReadRecords();

                        }

                      
                        bool fFindCardInfile2 = false;


                        if (file2 != null)
                            Utils.Utils.FileWriteToLog(m_LogInfo, "" + file2.negRecs.Count);

                        do
                        {
                            neg1 = file1.ReadNextRecord();

                            if (neg1 != null)
                            {
                                if (neg2PathEx)
                                {
                                    fFindCardInfile2 = file2.FindNegCardAndRemove(neg1.CardNumber);
                                    if (fFindCardInfile2 == false)
                                        fileNew.WriteRecord(neg1);
                                }
                                else
                                    fileNew.WriteRecord(neg1);


                            }
                        } while (neg1 != null);

                        if (file2 != null)
                            Utils.Utils.FileWriteToLog(m_LogInfo, "" + file2.negRecs.Count);

                        if (neg3PathEx)
                        {
                            file3.OpenFile(false, FileAccess.Read);

                            neg3 = file3.ReadNextRecord();
                            while (neg3 != null)
                            {
                                fileNew.WriteRecord(neg3);
                                neg3 = file3.ReadNextRecord();
                            }
                        }
                        
                    }
                    catch (Exception ex)
                    {
                        Utils.Utils.FileWriteToLog(m_LogInfo, "Create Neg File process Failed \r\n********** " + ex.Message);
                        EditResumeFailed(excMsg);
                        if (ex.GetType() == typeof(ExceptionUIMessage))
                            EditResumeFailed(((ExceptionUIMessage)ex).UIMessage);
                        return TransReturnCode.ERR;
                    }
                    finally
                    {
                        if (file1 != null)
                            file1.CloseFile();
                        if (file2 != null)
                            file2.CloseFile();

                        if (file3 != null)
                            file3.CloseFile();

                        if (fileNew != null)
                            fileNew.CloseFile();

                        if (err != "")
                        {
                            Utils.Utils.FileWriteToLog(m_LogInfo, "Create Neg File process Failed with Error: " + err);
                            EditResumeFailed(excMsg);
                        }
                    }

                    finalFile = tempNegPath;
                }
            }

            try
            {
                long negfileSz = Utils.Utils.GetFileSize(finalFile);

                // The final file must hold exactly num_of_neg_records records of HASH_LEN + 1
                // bytes, e.g. with 21-byte records a 2100-byte file counts 100. Integer division
                // ignores a trailing partial record.
                if (param.num_of_neg_records != negfileSz / (NegHashInfo.HASH_LEN + 1))
                {
                    Utils.Utils.FileWriteToLog(m_LogInfo, "Error ***  number of cards in received  neg file, different then terminal settings(num_of_neg_records)");
                    EditResumeFailed(excMsg);
                    EditResumeFailed("גודל הקובץ '<FN>' לא תקין".Replace("<FN>", finalFile));
                    return TransReturnCode.ERR;
                }

                try
                {
                    // NEG.bin is replaced by a delete followed by a move. Either failure returns
                    // ERR and leaves the new list under its temporary or partial name.
                    if (File.Exists(negPath))
                        File.Delete(negPath);
                }
                catch (Exception ex)
                {
                    Utils.Utils.FileWriteToLog(m_LogInfo, "Error ***  DELETE Exists Neg File with Error: " + ex.Message);
                    EditResumeFailed(excMsg);
                    EditResumeFailed("ארעה שגיאה במחיקת קובץ '<FN>'".Replace("<FN>", negPath));
                    return TransReturnCode.ERR;
                }

                try
                {
                    File.Move(finalFile, negPath);
                }
                catch (Exception ex)
                {
                    Utils.Utils.FileWriteToLog(m_LogInfo, "Error ***  Rename new Neg File To NEG.bin failed, with Error: " + ex.Message);
                    EditResumeFailed(excMsg);
                    EditResumeFailed("שינוי השם לקובץ <FN> נכשלה".Replace("<FN>", finalFile));
                    return TransReturnCode.ERR;
                }

            }
            catch(Exception ex)
            {
                Utils.Utils.FileWriteToLog(m_LogInfo, "Error *** finish create NEG.bin failed, with Error: " + ex.Message);
                EditResumeFailed(excMsg);
                return TransReturnCode.ERR;
            }

            
            String retErr = "";
            // The final NEG.bin is encrypted. A failure is logged and reported once but does not
            // fail the step.
            bool bENC = PRUtility.SecurityUtility.EncryptAshEMVFile(negPath, out retErr, Cnf.ProtectionScope);

            if (!bENC || retErr != "")
            {
                if (retErr != "")
                    Utils.Utils.FileWriteToLog(m_LogInfo, retErr);
                else
                    Utils.Utils.FileWriteToLog(m_LogInfo, "Encryption DATA failed : " + negPath);
                if (!m_bErrInEnc)
                {
                    EditResumeFailed("תקלה בהצפנת קובץ נתונים");
                    m_bErrInEnc = true;
                }
            }
            

            try
            {
                // The merge succeeded, so JENR gets the host's generation and the resume point is
                // cleared. The generation is also added to the final message and the report file,
                // and DATA is saved with the new LastTransmitBlock.
                terminalData.Jenr.BlackListGen = m_CurHostBlackListGen;
                terminalData.Jenr.NegRestartCode = 0;
                if (!UpdateJenr(terminalData))
                    return TransReturnCode.ERR;

                m_finallyMsg += "התקבל דור " + terminalData.Jenr.BlackListGen;

                terminalData.Data.LastTransmitBlock = DateTime.Now;
                string trdir = "";

                if (!terminalData.UpdateDATA(m_LogInfo, out trdir))
                {
                    EditResumeFailed(excMsg);
                    EditResumeFailed(trdir);
                    return TransReturnCode.ERR;
                }

                string errMsg = "";
                TransReportFile trFile = terminalData.GetTransReport(true);
                if (trFile != null)
                {
                    bool bFile = trFile.WriteReport("התקבל דור " + terminalData.Jenr.BlackListGen, out errMsg);
                    if (!bFile)
                    {
                        Utils.Utils.FileWriteToLog(m_LogInfo, errMsg);
                    }
                }
                
            }
            catch (Exception ex)
            {

                Utils.Utils.FileWriteToLog(m_LogInfo, "Error *** Update JENR / DATA files failed with Error: " + ex.Message);
                EditResumeFailed(excMsg);
                if (ex.GetType() == typeof(ExceptionUIMessage))
                    EditResumeFailed(((ExceptionUIMessage)ex).UIMessage);
            }

            return TransReturnCode.OK;

        }

        private TransReturnCode NegProcess(Terminal terminalData)
        {
            // Text-format counterpart of NegHashProcess, called only when NEG_TXT is set; it has
            // the same three inputs, the same replace-and-encrypt ending, and no JENR or DATA
            // update.
            string err = "";

            if (terminalData.Jenr == null)
                throw new Exception("Problem with 'JENR' data");

            ParammClalimInfo param = terminalData.GetParamClalim(m_LogInfo);

            if(param == null)
            {
                throw new Exception("Problem With 'ParammClalim' data");
            }

            string negPath = CurWorkDirectory + "NEG.txt";
            string neg3Path = CurWorkDirectory + ((Int32)AppMsgID.NEG_REMOVE_RESPONSE).ToString() + ".txt";
            string neg2Path = CurWorkDirectory + ((Int32)AppMsgID.NEG_ADD_RESPONSE).ToString() + ".txt";
            string neg1Path = CurWorkDirectory + ((Int32)AppMsgID.FORCE_FULL_NEG).ToString() + ".txt";
            string tempNegPath = CurWorkDirectory + "TNEG.txt";

            bool negPathEx = File.Exists(neg1Path);
            bool neg2PathEx = File.Exists(neg2Path);
            bool neg3PathEx = File.Exists(neg3Path);

            if (!negPathEx && !neg2PathEx && !neg3PathEx)
            {
                return TransReturnCode.OK;
            }

            string excMsg = "תקלה בקבלת קובץ חסומים, דור <NG>".Replace("<NG>", m_CurHostBlackListGen.ToString());
            string finalFile = "";

            if (negPathEx)
            {
                finalFile = neg1Path;
            }
            else
            {
                if (neg2PathEx || neg3PathEx)
                {
                    NegFile fileNew = null;
                    NegFile file1 = null;
                    NegFile file2 = null;
                    NegFile file3 = null;

                    try
                    {
                        NegInfo neg1 = null;
                        NegInfo neg2 = null;
                        NegInfo neg3 = null;

                        bool fileNexists = File.Exists(negPath);
                        if (fileNexists)
                        {
                            file1 = new NegFile(negPath);
                        }
                        if (neg2PathEx)
                        {
                            file2 = new NegFile(neg2Path);
                        }
                        if (neg3PathEx)
                        {
                            file3 = new NegFile(neg3Path);
                        }

                        File.Delete(tempNegPath);

                        fileNew = new NegFile(tempNegPath);
                        fileNew.OpenFile(true, FileAccess.Write);

                        if (fileNexists)
                        {
                            file1.OpenFile(false, FileAccess.Read);
                            neg1 = file1.ReadNextRecord();
                        }
                        if (neg2PathEx)
                        {
                            file2.OpenFile(false, FileAccess.Read);
                            neg2 = file2.ReadNextRecord();

                        }
                        if (neg3PathEx)
                        {
                            file3.OpenFile(false, FileAccess.Read);
                            neg3 = file3.ReadNextRecord();

                        }

                        // Streaming merge that works only when every file is sorted by card
                        // number. NEG_REMOVE_RESPONSE records are inserted before the first
                        // NEG.txt record not smaller than them. NEG.txt records equal to the
                        // current NEG_ADD_RESPONSE record are dropped together with it, smaller
                        // ones are copied, and the NEG_ADD_RESPONSE side skips past smaller card
                        // numbers. Example: NEG.txt 1,3,5 with NEG_ADD_RESPONSE 3 and
                        // NEG_REMOVE_RESPONSE 4 gives 1,4,5.
                        do
                        {
                            if (neg3 != null)
                            {
                                do
                                {
                                    if (neg1 == null || (neg1.CardNumber.CompareTo(neg3.CardNumber) >= 0))
                                    {
                                        fileNew.WriteRecord(neg3);
                                        neg3 = file3.ReadNextRecord();
                                    }

                                } while (neg3 != null && (neg1 == null || (neg1.CardNumber.CompareTo(neg3.CardNumber) >= 0)));



                            }

                            if (neg2 != null && neg1 != null)
                            {
                                if (neg1.CardNumber.CompareTo(neg2.CardNumber) == 0)
                                {
                                    neg1 = file1.ReadNextRecord();
                                    neg2 = file2.ReadNextRecord();
                                }
                                else if (neg1.CardNumber.CompareTo(neg2.CardNumber) < 0)
                                {
                                    fileNew.WriteRecord(neg1);
                                    neg1 = file1.ReadNextRecord();
                                }
                                else if (neg1.CardNumber.CompareTo(neg2.CardNumber) > 0)
                                {
                                    neg2 = file2.ReadNextRecord();
                                }
                            }
                            else if (neg1 != null)
                            {
                                fileNew.WriteRecord(neg1);
                                neg1 = file1.ReadNextRecord();
                            }

                        }
                        while (neg1 != null || neg2 != null || neg3 != null);
                    }
                    catch (Exception ex)
                    {
                        Utils.Utils.FileWriteToLog(m_LogInfo, "Create Neg File process Failed \r\n********** " + ex.Message);
                        EditResumeFailed(excMsg);
                        if (ex.GetType() == typeof(ExceptionUIMessage))
                            EditResumeFailed(((ExceptionUIMessage)ex).UIMessage);
                        return TransReturnCode.ERR;
                    }
                    finally
                    {
                        if (file1 != null)
                            file1.CloseFile();
                        if (file2 != null)
                            file2.CloseFile();

                        if (file3 != null)
                            file3.CloseFile();

                        if (fileNew != null)
                            fileNew.CloseFile();

                        if (err != "")
                        {
                            Utils.Utils.FileWriteToLog(m_LogInfo, "Create Neg File process Failed with Error: " + err);
                            EditResumeFailed(excMsg);
                        }
                    }

                    finalFile = tempNegPath;
                }
            }

            try
            {
                long negfileSz = Utils.Utils.GetFileSize(finalFile);

                // Each text record counts twice GetDataLength bytes, e.g. a data length of 16
                // makes 32-byte records, so a 3200-byte file holds 100.
                if (param.num_of_neg_records != negfileSz / (NegResponseData.GetDataLength() * 2))
                {
                    Utils.Utils.FileWriteToLog(m_LogInfo, "Error ***  number of cards in received  neg file, different then terminal settings(num_of_neg_records)");
                    EditResumeFailed(excMsg);
                    EditResumeFailed("גודל הקובץ '<FN>' לא תקין".Replace("<FN>", finalFile));
                    return TransReturnCode.ERR;
                }

                try
                {
                    if (File.Exists(negPath))
                        File.Delete(negPath);
                }
                catch (Exception ex)
                {
                    Utils.Utils.FileWriteToLog(m_LogInfo, "Error ***  DELETE Exists Neg File with Error: " + ex.Message);
                    EditResumeFailed(excMsg);
                    EditResumeFailed("ארעה שגיאה במחיקת קובץ '<FN>'".Replace("<FN>", negPath));
                    return TransReturnCode.ERR;
                }

                try
                {
                    File.Move(finalFile, negPath);
                }
                catch (Exception ex)
                {
                    Utils.Utils.FileWriteToLog(m_LogInfo, "Error ***  Rename new Neg File To NEG.txt failed, with Error: " + ex.Message);
                    EditResumeFailed(excMsg);
                    EditResumeFailed("שינוי השם לקובץ <FN> נכשלה".Replace("<FN>", finalFile));
                    return TransReturnCode.ERR;
                }

            }
            catch(Exception ex)
            {
                Utils.Utils.FileWriteToLog(m_LogInfo, "Error *** finish create NEG.txt failed, with Error: " + ex.Message);
                EditResumeFailed(excMsg);
                return TransReturnCode.ERR;
            }

            {
                string retErr = "";
                // Encryption works as in NegHashProcess: a failure is logged, reported once, and
                // does not fail the step.
                bool bENC = PRUtility.SecurityUtility.EncryptAshEMVFile(negPath, out retErr, Cnf.ProtectionScope);

                if (!bENC || retErr != "")
                {
                    if (retErr != "")
                        Utils.Utils.FileWriteToLog(m_LogInfo, retErr);
                    else
                        Utils.Utils.FileWriteToLog(m_LogInfo, "Encryption DATA failed : " + negPath);

                    if (!m_bErrInEnc)
                    {
                        EditResumeFailed("תקלה בהצפנת קובץ נתונים");
                        m_bErrInEnc = true;
                    }

                }
            }

            return TransReturnCode.OK;

        }

        private void ClearTempNegFile(int rc)
        {
            // Deletes the partial blacklist files of the kinds not being resumed; rc is the
            // restart code. rc 1 keeps the full-list files, rc 2 keeps the NEG_ADD_RESPONSE files,
            // rc 3 keeps both NEG_ADD_RESPONSE and NEG_REMOVE_RESPONSE files, and rc 0 deletes all
            // three kinds. File.Delete ignores missing files, and any other failure is rethrown as
            // an ExceptionUIMessage naming the file being deleted.
            string sFile = "";

            try
            {
                Utils.Utils.FileWriteToLog(m_LogInfo, "ClearTempNegFile NegRestartCode:" + rc.ToString());

                if (rc != 1)
                {
                    sFile = CurWorkDirectory + ((Int32)AppMsgID.FORCE_FULL_NEG).ToString() + ".txt";
                    File.Delete(sFile);

                    sFile = CurWorkDirectory + ((Int32)AppMsgID.FORCE_FULL_NEG).ToString() + ".bin";
                    File.Delete(sFile);
                }

                if (rc != 2 && rc != 3)
                {
                    sFile = CurWorkDirectory + ((Int32)AppMsgID.NEG_ADD_RESPONSE).ToString() + ".txt";
                    File.Delete(sFile);
                    sFile = CurWorkDirectory + ((Int32)AppMsgID.NEG_ADD_RESPONSE).ToString() + ".bin";
                    File.Delete(sFile);
                }
                
                if (rc != 3)
                {
                    sFile = CurWorkDirectory + ((Int32)AppMsgID.NEG_REMOVE_RESPONSE).ToString() + ".txt";
                    File.Delete(sFile);

                    sFile = CurWorkDirectory + ((Int32)AppMsgID.NEG_REMOVE_RESPONSE).ToString() + ".bin";
                    File.Delete(sFile);
                }

                // Outside text mode, the text blacklist files are removed as well.
                if (!NEG_TXT)
                {
                    File.Delete(CurWorkDirectory + "NEG.txt");
                    File.Delete(CurWorkDirectory + "NEGMIN.txt");
                }
            }
            catch (Exception ex)
            {
                throw new ExceptionUIMessage("Clear Temp Neg Files Faild with Error:" + ex.Message,
                    "תקלה במחיקת הקובץ - " + sFile);
            }
        }

        private TransReturnCode PINPADParamsReq(ref Int32 MsgID, Terminal terminalData)
        {
            // Requests the pin-pad tables, sending along the stored hashes for the Config, CAKey
            // and BinTable files when the terminal has them. ProcessResponseMsg writes the replies
            // to .xml files.
            m_DisplayForm.DisplayMsg("פרמטרים ל PINPAD", DisplayTextType.LINE1, true);

            TransReturnCode ret = TransReturnCode.OK;
            
            PinPadParamsReqMsg ppReqMsg = null;
            try
            {
                MsgID = MsgID + 1;
                ppReqMsg = new PinPadParamsReqMsg(MsgID, terminalData.Start);
                if (terminalData.PPHash != null)
                {
                    ppReqMsg.PinPadParamsHash = terminalData.PPHash.PinPadParamsHash;
                    ppReqMsg.CAKeysHash = terminalData.PPHash.CAKeysHash;
                    ppReqMsg.BinHash = terminalData.PPHash.BinHash;
                }

            }
            catch (Exception ex)
            {
                Utils.Utils.FileWriteToLog(m_LogInfo, "Request PIN PAD Params failed with Error: " + ex.Message);
                EditResumeFailed("תקלה בקבלת פרמטרים ל  PINPAD ");
                return TransReturnCode.ERR;
            }

            ret = StartMsgRequest("עדכון פרמטרים ל - PinPad", ppReqMsg, terminalData, ref MsgID);

            return ret;
        }

        private TransReturnCode DownloadReq(ref Int32 MsgID, Terminal terminalData)
        {
            // Two-level download. A 1801 request returns the list of files, then each file is
            // requested with a 1803 message carrying the version known in download.xml, and
            // ProcessResponseMsg writes its blocks to a temporary file. A file that arrived with
            // new data is checked for length and FVV before it replaces the previous one and is
            // recorded. After the last file, one acknowledgement is sent.
            try
            {
                string err = "";
                TransReturnCode ret = TransReturnCode.OK;
                OptionalOut<TransEMVMsg> clalimRsp = new OptionalOut<TransEMVMsg>();
                
                if (terminalData.Start == null)
                    throw new ExceptionUIMessage("Problem with 'START' data", "שגיאה בקובץ START");


                m_DisplayForm.DisplayMsg("עדכון גירסה", DisplayTextType.LINE1, true);
                
                MsgID = MsgID + 1;
                DownloadReqMsg_1801 downReqMsg = new DownloadReqMsg_1801(MsgID, terminalData.Start);
                ret = StartMsgRequest("עדכון גירסה", downReqMsg, terminalData, ref MsgID, clalimRsp);
                if (ret == TransReturnCode.OK && clalimRsp.Result != null)
                {
                    Download_1802 dND = new Download_1802();
                    DownloadInfo_1802 downRsp = dND.GetObject(clalimRsp.Result.Data, false);
                    if (downRsp.records != null)
                    {
                        int recNumb = 0;
                        string dir = "";
                        
                        // The directory passed to the constructor wins over the configured one;
                        // with neither, an empty directory is handed to DownloadFiles.
                        if (!string.IsNullOrEmpty(m_DownloadDirectory))
                        {
                            dir = m_DownloadDirectory;
                        }
                        else if (!string.IsNullOrEmpty(Cnf.DownloadDirectory))
                        {
                            dir = Cnf.DownloadDirectory;
                        }

                        terminalData.DNDfile = new DownloadFiles(CurWorkDirectory, dir);

                        // An unreadable download.xml is deleted; if the deletion fails too, the
                        // download stops with ERR.
                        if (terminalData.DNDfile.GetDownloadDoc() == null)
                        {
                            Utils.Utils.FileWriteToLog(m_LogInfo, "GetDownloadDoc failed ");
                            EditResumeFailed("שגיאה בקריאה מקובץ <FN>".Replace("<FN>", terminalData.DNDfile.filePath));
                            if (terminalData.DNDfile.DeleteFile() != 0)
                            {
                                Utils.Utils.FileWriteToLog(m_LogInfo, "Delete download.xml file failed");
                                EditResumeFailed("ארעה שגיאה במחיקת קובץ '<FN>'".Replace("<FN>", terminalData.DNDfile.filePath));
                                return TransReturnCode.ERR;
                            }
                        }

                        foreach (var rec in downRsp.records)
                        {
                            ++recNumb;

                            DownloadInfo dNloadInfo = terminalData.DNDfile.GetDownloadInfoByFile(rec.File_Name, rec.manuf_id, rec.model, ref err);

                            if(!string.IsNullOrEmpty(err))
                            {
                                Utils.Utils.FileWriteToLog(m_LogInfo, "GetDownloadInfoByFile  failed with error " + err);
                                EditResumeFailed("שגיאה בקריאה מקובץ <FN>".Replace("<FN>", terminalData.DNDfile.filePath));
                                return TransReturnCode.ERR;
                            }

                            MsgID = MsgID + 1;
                            DownloadFileReq_1803 downReqMsg2 = new DownloadFileReq_1803(MsgID, terminalData.Start);
                            downReqMsg2.FileName = rec.File_Name;
                            downReqMsg2.ManufId = rec.manuf_id;
                            downReqMsg2.Model = rec.model;
                            if (dNloadInfo != null)
                            {
                                downReqMsg2.FileVersion = dNloadInfo.FileVersion;
                                downReqMsg2.FileLen = dNloadInfo.FileLen.ToString();
                                downReqMsg2.FVV = dNloadInfo.FVV;
                                downReqMsg2.FvvType = dNloadInfo.FvvType;
                            }

                            OptionalOut<TransEMVMsg> clalimRsp2 = new OptionalOut<TransEMVMsg>();
                            // Clearing the writer makes the first block of each file open a new
                            // one.
                            terminalData.curDownloadBW = null;
                            ret = StartMsgRequest("עדכון גירסה", downReqMsg2, terminalData, ref MsgID, clalimRsp2);
                            if (ret == TransReturnCode.OK)
                            {
                                // Only transfers that wrote data are verified; update types 0, 4
                                // and 5 leave the files untouched.
                                if (clalimRsp2.bNewData)
                                {
                                    string newFile = terminalData.DNDfile.GetTempReceiveFileName(rec.File_Name);
                                    var fi = new FileInfo(newFile);
                                    if (fi == null)
                                    {
                                        Utils.Utils.FileWriteToLog(m_LogInfo, "Download File not found - " + newFile);
                                        return TransReturnCode.ERR;
                                    }
                                    // File_len from the list must parse as a number. A length
                                    // mismatch or a failed FVV comparison stops the whole download
                                    // with ERR and leaves the temporary file in place.
                                    if (fi.Length != long.Parse(rec.File_len))
                                    {
                                        Utils.Utils.FileWriteToLog(m_LogInfo, "Compare Download File Length failed with Error: File Length are not equal");
                                        return TransReturnCode.ERR;
                                    }

                                    //DOWNLOAD FVV
                                    if (!DownloadFiles.CompareFVV(rec.FVV, rec.fvv_type, newFile, ref err))
                                    {
                                        Utils.Utils.FileWriteToLog(m_LogInfo, "CompareFVV failed with Error: " + err);
                                        return TransReturnCode.ERR;
                                    }

                                    try
                                    {
                                        // The previously received file is deleted and the
                                        // temporary one moved to its final name.
                                        if (File.Exists(newFile))
                                        {
                                            File.Delete(terminalData.DNDfile.GetReceiveFileName(rec.File_Name));
                                            File.Move(newFile, terminalData.DNDfile.GetReceiveFileName(rec.File_Name));
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Utils.Utils.FileWriteToLog(m_LogInfo, "Rename '" + newFile + "' file failed - " + ex.Message);
                                        return TransReturnCode.ERR;
                                    }

                                    if (!terminalData.DNDfile.WriteToDownloadFileInfo(rec.File_Name, rec.File_version, long.Parse(rec.File_len), rec.manuf_id, rec.model, rec.FVV, rec.fvv_type, ref err))
                                    {
                                        Utils.Utils.FileWriteToLog(m_LogInfo, "Write To Download.xml failed with Error: " + err);
                                        EditResumeFailed("תקלה בעדכון קובץ '<FN>'".Replace("<FN>", terminalData.DNDfile.filePath));
                                        return TransReturnCode.ERR;
                                    }
                                }
                            }
                            else
                            {
                                return ret;
                            }

                            // After the last listed file, the final reply's message id and
                            // sequence are acknowledged under the download header.
                            if (recNumb == downRsp.records.Length)
                            {
                                MsgID = MsgID + 1;
                                ret = StartMsgRequest("עדכון גירסה", new AckMsg((Int32)AppMsgID.DOWNLOAD_REQ, clalimRsp2.Result.HeaderBody.AppMsgId, MsgID, clalimRsp2.Result.HeaderBody.MsgSeq), terminalData, ref MsgID);
                            }
                           


                        }

                        

                    }

                }

                return ret;

            }
            catch (Exception ex)
            {
                // Any exception is rethrown with a prefix. BatchByTerminal has no handler, so it
                // reaches the per-terminal handler in StartBatch.
                throw new Exception("DownloadReq Exception :" + ex.Message);
            }
            finally
            {
                // The writer is cleared on every exit, so no later request finds a writer from
                // this download.
                terminalData.curDownloadBW = null;
            }
        }

        public void CheckNecessaryFiles(ref Terminal terminalData)
        {
            // Aligns JENR and the pin-pad hashes with the files that exist on disk. It walks the
            // message table up to the first FINISH_TRANSACTION code, so the table's order matters.
            // For file-backed messages, a missing .txt resets the JENR field it feeds, and an
            // existing one is deleted when the stored retailer is 0 or differs from START.
            // BatchByTerminal calls it before storing the new retailer.
            string s = "";
            FieldInfo fInfo = null;
            bool applied = false;

            foreach (MsgDetails md in TransHdrBody.AppCode)
            {
                if ((Int32)md.MsgCode >= (Int32)AppMsgID.FINISH_TRANSACTION)
                    break;

                if (!string.IsNullOrEmpty(md.FileName))
                {
                    // s and applied carry over to following entries that have a file name but no
                    // field of their own, so such a group resets its field at most once, on the
                    // first missing file.
                    if (!string.IsNullOrEmpty(md.UpdateData) && !string.IsNullOrEmpty(md.FieldInDataType))
                    {
                        s = md.UpdateData;
                        applied = false;
                    }

                    string f = CurWorkDirectory + md.FileName + ".txt";

                    
                    if (s != "")
                    {
                        if (!File.Exists(f) && !applied)
                        {
                            // TKEFIM_FUTURE_01 to TKEFIM_FUTURE_08 are reset through the dedicated
                            // setter. Other fields are looked up on JENRInfo by name and reset to
                            // MinValue for dates or 0 for integers; fields of any other type are
                            // left unchanged.
                            if ((int)md.AppCode >= (int)AppMsgID.TKEFIM_FUTURE_01 && (int)md.AppCode <= (int)AppMsgID.TKEFIM_FUTURE_08)
                            {
                                terminalData.SetJenrTkefimFutureManpik((int)md.AppCode, DateTime.MinValue);
                            }
                            else
                            {
                                fInfo = typeof(JENRInfo).GetField(s);
                                if (fInfo.FieldType == typeof(DateTime))
                                {
                                    terminalData.SetJenrByField(fInfo.Name, DateTime.MinValue);
                                }
                                else if (fInfo.FieldType == typeof(Int32))
                                {
                                    terminalData.SetJenrByField(fInfo.Name, 0);
                                }
                            }
                            applied = true;
                            
                        }
                        if (File.Exists(f))
                        {
                            //check retailerNumber
                            if (terminalData.Jenr.Retailer == 0 || terminalData.Jenr.Retailer != terminalData.Start.RetailerNumber)
                            {
                                try
                                {
                                    File.Delete(f);
                                }
                                catch(Exception ex)
                                {
                                    Utils.Utils.FileWriteToLog(m_LogInfo, "DELETE file '" + f + "' failed:" + ex.Message);
                                }
                            }
                        }
                    }
                }
            }

            string tempName = CurWorkDirectory + "NEG.bin";
            string tempName2 = CurWorkDirectory + "NEG.txt";
            // Without a binary blacklist, or in text mode without a text one, the stored
            // generation is reset to 0.
            if (!File.Exists(tempName) || (!File.Exists(tempName2) && NEG_TXT))
            {
                terminalData.Jenr.BlackListGen = 0;
            }

            string[] arrFiles = TransStructures.PPConst.GetPPConst();
            // A changed or unset retailer clears all three pin-pad hashes and deletes the table
            // files. Otherwise only the hash of a missing table is cleared, e.g. a missing
            // CAKey.xml clears CAKeysHash alone.
            if (terminalData.Jenr.Retailer == 0 || terminalData.Jenr.Retailer != terminalData.Start.RetailerNumber)
            {
                terminalData.PPHash.PinPadParamsHash = "";
                terminalData.PPHash.CAKeysHash = "";
                terminalData.PPHash.BinHash = "";

                foreach (string tableName in arrFiles)
                {
                    string f = CurWorkDirectory + tableName + ".xml";
                    try
                    {
                        if (File.Exists(f))
                            File.Delete(f);
                    }
                    catch (Exception ex)
                    {
                        Utils.Utils.FileWriteToLog(m_LogInfo, "DELETE file '" + f + "' failed:" + ex.Message);
                    }
                }
            }
            else
            {
                foreach (string tableName in arrFiles)
                {
                    string f = CurWorkDirectory + tableName + ".xml";
                    if (!File.Exists(f))
                    {
                        if (tableName == "Config")
                        {
                            terminalData.PPHash.PinPadParamsHash = "";
                        }
                        if (tableName == "CAKey")
                        {
                            terminalData.PPHash.CAKeysHash = "";
                        }
                        if (tableName == "BinTable")
                        {
                            terminalData.PPHash.BinHash = "";
                        }
                    }
                }
            }
                
        }

        private TransReturnCode RetCodeMngWithUpdateDump(TransReturnCode retCode, Terminal terminalData)
        {
            // Turns a failed return code into an error line and records it; the code itself is
            // returned unchanged. Without DATA or START nothing is recorded.
            if (terminalData.Data == null)
                return retCode;
            if (terminalData.Start == null)
                return retCode;



            string errMsg;
            TransReportFile trFile = terminalData.GetTransReport(true);

            if (retCode != TransReturnCode.OK)
            {
                string s = "";
                int intFDT = 0;
                string rWhere = "";


                // The stage saved by UpdateDATAFinishTransac selects the description, but only for
                // values from 1 up to the table size minus one, and only when the host did not
                // report a communication failure.
                if (int.TryParse(terminalData.Data.FinishTransac, out intFDT))
                {
                    if (intFDT >= 1 && intFDT < AshEMVCodes.FinishTransacDesc.Count && m_MessageFinishTransac)
                    {
                        s = AshEMVCodes.FinishTransacDesc[(int)intFDT];
                    }

                    // A failure after the transmit stage with blocks already received adds the
                    // block position and names the blacklist kind from the restart code instead,
                    // e.g. ReceiveBlock 7 with restart code 3 gives the text for kind 3 after
                    // block 7.
                    if (intFDT == (int)DataFinishTransac.AFTER_TRANSMIT && terminalData.ReceiveBlock > 0)
                    {
                        rWhere = "לאחר בלוק " + terminalData.ReceiveBlock.ToString() + " ";
                        if (terminalData.Jenr != null)
                        {
                            if (terminalData.Jenr.NegRestartCode == 1)
                            {
                                s = "מלא";
                            }
                            else if (terminalData.Jenr.NegRestartCode == 2)
                            {
                                s = "ביטולים";
                            }
                            else if (terminalData.Jenr.NegRestartCode == 3)
                            {
                                s = "תוספות";
                            }
                        }
                    }
                }
                
                string err2 = "";

                // At the STARTUP stage the prefix is fixed. Otherwise it depends on the return
                // code (connection error, user close or any other error), and the stage text and
                // block position are appended when known.
                if (intFDT == (int)DataFinishTransac.STARTUP)
                {
                    err2 = "תקלה ";
                    if (s != "")
                        err2 += "ב" + s;
                }
                else if (retCode == TransReturnCode.CONNECTION_ERR)
                {
                    err2 = "ניתוק ";
                    if (s != "")
                        err2 += rWhere + "ב" + s;
                }
                else if (retCode == TransReturnCode.USER_CLOSE)
                {
                    err2 = "ניתוק ע\"י המשתמש ";
                    if (s != "")
                        err2 += rWhere + "ב" + s;
                }
                else
                {
                    err2 = "ארעה שגיאה ";
                    if (s != "")
                        err2 += rWhere + "ב" + s;
                }

                // The error line, followed by any detail from the host, goes to this terminal's
                // report file.
                if (trFile != null)
                {
                    errMsg = err2;
                    if (terminalData.DetailsErrDump != "")
                        errMsg += "\r\n" + terminalData.DetailsErrDump;
                    if (!trFile.WriteReport(errMsg, out errMsg))
                    {
                        Utils.Utils.FileWriteToLog(m_LogInfo, errMsg);
                    }
                }

                // For the root terminal the line is put in front of the final message. For a
                // terminal reached through the list it is added to the summary and also written,
                // prefixed with the terminal's directory, to the parent's report.
                if (terminalData.ParentTerminal == null)
                {
                    if (m_finallyMsg != "")
                        err2 += "\r\n";
                    m_finallyMsg = err2 + m_finallyMsg;
                }
                else
                {
                    EditResumeFailed(err2);

                    // Update errors in parent terminal
                    trFile = terminalData.ParentTerminal.GetTransReport(false);
                    if (trFile != null)
                    {
                        if (!trFile.WriteReport(CurWorkDirectory + Environment.NewLine + err2, out errMsg))
                        {
                            Utils.Utils.FileWriteToLog(m_LogInfo, errMsg);
                        }
                    }
                }
            }

            return retCode;
        }

        private TransReturnCode BatchByTerminal(Terminal terminalData, ref Int32 MsgID, string sTransactions, OptionalOut<StartBatchOut> outParm = null)
        {
            // Full session for one terminal directory. After each stage DATA records STARTUP,
            // CON_ESTABLISH, CON_1001, AFTER_TRANSMIT, AFTER_NEG, AFTER_PINPAD or NO_ERR, and the
            // first failure returns at once. The last stage reached is what the error report
            // describes.
            TransReturnCode ret = TransReturnCode.OK;
            m_DisplayForm.DisplayMsg("מסוף: " + terminalData.Start.RetailerNumber_s, DisplayTextType.HEADER, true);

            if (terminalData.Start == null)
                throw new ExceptionUIMessage("Problem with 'START' data", "שגיאה בקובץ START");

            if (terminalData.Jenr == null)
                throw new ExceptionUIMessage("Problem with 'JENR' data", "שגיאה בקובץ JENR");
            if (terminalData.Data == null)
                throw new ExceptionUIMessage("Problem with 'DATA' data", "שגיאה בקובץ DATA");

            String errMsg = null;

            // The previous error dump is removed at the start of each session.
            TransReportFile trFile = terminalData.GetTransReport(true);
            if (trFile != null)
            {
                if (!trFile.DeleteDump(out errMsg))
                {
                    Utils.Utils.FileWriteToLog(m_LogInfo, errMsg);
                }
            }

            // A retailer different from the one in JENR starts over. A pending transaction file
            // stops the run; if a retailer was set before, the statistics file is kept as .bak;
            // then JENR and DATA are reset.
            if (terminalData.Start.RetailerNumber != terminalData.Jenr.Retailer)
            {
                if (terminalData.Jenr.Retailer != 0)
                {
                    Utils.Utils.FileWriteToLog(m_LogInfo, "reset JENR file, retailer changed, " + terminalData.Jenr.Retailer.ToString() + " : " + terminalData.Start.RetailerNumber);
                }
                clsTran EMV_transCheck = new clsTran();

                // The retailer-change check looks for the given transaction name directly in the
                // working directory.
                if(m_TranFileToSend != null)
                {
                    EMV_transCheck.fileName = m_TranFileToSend;
                }

                EMV_transCheck.folderName = CurWorkDirectory;

                if (File.Exists(EMV_transCheck.folderName + EMV_transCheck.fileName))
                {
                    Utils.Utils.FileWriteToLog(m_LogInfo, "'" + EMV_transCheck.folderName + EMV_transCheck.fileName + "' file exists and retailer number changed , check retailer");
                    EditResumeFailed("נמצא קובץ תנועות, כאשר מספר מסוף שונה");
                    return TransReturnCode.ERR;
                }

                // rename statis file
                if (terminalData.Jenr.Retailer != 0)
                {

                    try
                    {
                        if (File.Exists(CurWorkDirectory + StatisXml.STATIS_FILE))
                        {
                            File.Delete(CurWorkDirectory + StatisXml.STATIS_FILE + ".bak");
                            File.Move(CurWorkDirectory + StatisXml.STATIS_FILE, CurWorkDirectory + StatisXml.STATIS_FILE + ".bak");
                        }
                    }
                    catch (Exception ex)
                    {
                        Utils.Utils.FileWriteToLog(m_LogInfo, "Rename '" + CurWorkDirectory + StatisXml.STATIS_FILE + "' file failed - " + ex.Message);
                    }
                }

                terminalData.ResetJenr();
                terminalData.ResetData();
            }

            CheckNecessaryFiles(ref terminalData);

            // Set after CheckNecessaryFiles, so its retailer comparison still sees the old value.
            if (terminalData.Jenr.Retailer == 0)
                terminalData.Jenr.Retailer = terminalData.Start.RetailerNumber;

            // Only the primary terminal (index 0 of the list, or a standalone run outside web
            // service mode) handles the blacklist. With a pending resume, the host generation is
            // first taken from the stored dynamic parameters, or set to -1 when they cannot be
            // read.
            if ((m_tranPtr.IsExist && m_tranPtr.ind == 0) || (!m_tranPtr.IsExist && !m_bRunByWebService))
            {
                if (terminalData.Jenr.NegRestartCode != 0)
                {
                    DynamicMishudarMasofInfo DynamicMishudarMasof = terminalData.GetDynamicMishudarMasof(m_LogInfo);
                    if(DynamicMishudarMasof != null)
                        m_CurHostBlackListGen = DynamicMishudarMasof.BlackListGen;
                    else
                        m_CurHostBlackListGen = -1;
                }
            }

            ret = UpdateDATAFinishTransac(terminalData, DataFinishTransac.STARTUP);
            if (ret != TransReturnCode.OK)
                return ret;


            // A connection object that is no longer connected is discarded so ConnectHost builds a
            // new one; a live connection from the previous terminal is reused.
            if (tcpObject != null && !tcpObject.Connected)
            {
                tcpObject.Disconnect(false, true);
                tcpObject = null;
            }

            if (tcpObject == null || !tcpObject.Connected)
            {
                //Establish connection
                ret = ConnectHost(terminalData);
                if (ret != TransReturnCode.OK)
                    return ret;
            }


            ret = UpdateDATAFinishTransac(terminalData, DataFinishTransac.CON_ESTABLISH);
            if (ret != TransReturnCode.OK)
                return ret;



            //Update connection parameters
            TransBatchMsg ClalimReqMsg1001 = new TransBatchMsg((Int32)AppMsgID.CONNECTION_PARAMS,
                                                                       (Int32)AppMsgID.UPDATE_PARAM, terminalData.Jenr, 
                                                                       terminalData.Start, m_bRunByWebService, out errMsg);
            // The 1001 parameter update is built from JENR and START; any construction error stops
            // the session before anything is sent.
            if (!string.IsNullOrEmpty(errMsg))
            {
                Utils.Utils.FileWriteToLog(m_LogInfo, "Create 1001 message failed with Error:" + errMsg);
                return TransReturnCode.ERR;
            }


            ret = StartMsgRequest("עדכון פרמטרים", ClalimReqMsg1001, terminalData, ref MsgID);
            if (ret != TransReturnCode.OK)
                return ret;


            ret = UpdateDATAFinishTransac(terminalData, DataFinishTransac.CON_1001);
            if (ret != TransReturnCode.OK)
                return ret;


            //Send Transactions
            ret = SendTransactions(terminalData, sTransactions, ref MsgID, outParm);
            if (ret != TransReturnCode.OK)
                return ret;


            // Blacklist request for the primary terminal only; an exception from NegReq counts as
            // ERR.
            if ((m_tranPtr.IsExist && m_tranPtr.ind == 0) || (!m_tranPtr.IsExist && !m_bRunByWebService))
            {

                ret = UpdateDATAFinishTransac(terminalData, DataFinishTransac.AFTER_TRANSMIT);
                if (ret != TransReturnCode.OK)
                    return ret;

                //negative management
                try
                {
                    ret = NegReq(ref MsgID, terminalData);
                }
                catch
                {
                    ret = TransReturnCode.ERR;
                }
                if (ret != TransReturnCode.OK)
                    return ret;

            }

            ret = UpdateDATAFinishTransac(terminalData, DataFinishTransac.AFTER_NEG);
            if (ret != TransReturnCode.OK)
                return ret;

            //update pinpad params
            ret = PINPADParamsReq(ref MsgID, terminalData);
            if (ret != TransReturnCode.OK)
                return ret;

            //download
            if(!m_tranPtr.IsExist || m_tranPtr.ind == 0)
            {
                // Software download runs only for the primary terminal, and only when the host's
                // dynamic parameters set the download flag to "1".
                if (terminalData.DynamicMishudarMasof != null && terminalData.DynamicMishudarMasof.download == "1")
                {
                    ret = UpdateDATAFinishTransac(terminalData, DataFinishTransac.AFTER_PINPAD);
                    if (ret != TransReturnCode.OK)
                        return ret;

                    ret = DownloadReq(ref MsgID, terminalData);
                }
            }
            
            if (ret != TransReturnCode.OK)
                return ret;

            ret = UpdateDATAFinishTransac(terminalData, DataFinishTransac.NO_ERR);

            // When more terminals follow in the list, RavSapakRequestMsg is sent with this
            // retailer number before the next terminal reuses the same connection.
            if (m_tranPtr.IsExist && (m_tranPtr.ind + 1 < m_tranPtr.Length))
            {
                MsgID = MsgID + 1;
                ret = StartMsgRequest("רב ספק", new RavSapakRequestMsg(MsgID, terminalData.Start.RetailerNumber), terminalData, ref MsgID);
                if (ret != TransReturnCode.OK)
                    return ret;
            }

            if (ret != TransReturnCode.OK)
                return ret;
            

            return (TransReturnCode.OK);
        }

        public TransReturnCode StartBatch(Terminal terminalData, string tranFileName, string sTransactions, bool bRunByWS, OptionalOut<StartBatchOut> outParm = null)
        {
            // Entry point for a batch run. It sets the run mode from the arguments, takes the lock
            // file, and runs BatchByTerminal for every directory of the list. It then disconnects,
            // merges received blacklist files, records errors, prints the report and shows the
            // final message. The return value is the primary terminal's outcome; failures of other
            // terminals appear only in the final message and their reports.
            string sLogPrnErr = "";
            TransReturnCode ret = TransReturnCode.OK;
            Utils.LockApp batLock = null;
            m_finallyMsg = "";
            // A non-null sTransactions, even an empty one, switches to string mode.
            m_bSendTranFlag = sTransactions == null ? false : true;
            m_bRunByWebService = bRunByWS;
            m_TranFileToSend = tranFileName;

            bool bLock = false;

            try
            {
                m_LogInfo = new Utils.LogInfo(LogFile, true);
                lock (m_LogInfo)
                {
                    Utils.Utils.CheckMaxFileSize(m_LogInfo.LogFile, Cnf.MaxSizeLogFile);
                }

                SoftwareTypeInfo swType = new SoftwareTypeInfo(bRunByWS);
                Utils.Utils.FileWriteToLog(m_LogInfo, "Start BATCH *** WD=" + CurWorkDirectory + " *** Version: " + swType.ManufID + "16.13 ***");

                if (terminalData == null)
                    throw new ExceptionUIMessage("Terminal Object is NULL", "ארעה שגיאה !");
                if (terminalData.Start == null)
                    throw new ExceptionUIMessage("Problem with 'START' data", "שגיאה בקובץ START");

                m_DisplayForm.DisplayMsg("מסוף: " + terminalData.Start.RetailerNumber_s, DisplayTextType.HEADER, true);


                batLock = new Utils.LockApp(CurWorkDirectory + BATCH_FILE_LOCK);
                // If the lock file cannot be created, a web service run waits MsgBxTimeOut and
                // then continues without owning the lock. An interactive run asks the user, and a
                // timed-out dialog (None) counts as yes, so only No stops the run. A lock this run
                // does not own is never deleted by it.
                if (!(bLock = batLock.Open(out sLogPrnErr)))
                {

                    Utils.Utils.FileWriteToLog(m_LogInfo, "Create '" + CurWorkDirectory + "TransLock.txt' file failed - " + sLogPrnErr);

                    MessageBoxButtons BoxType = MessageBoxButtons.YesNo;
                    string msgBF = "קובץ '<FN>' קיים,\r\n יתכן ותוכנית שידור הופעלה יותר מפעם אחת".Replace("<FN>", CurWorkDirectory + BATCH_FILE_LOCK);
                    if (bRunByWS)
                    {
                        System.Threading.Thread.Sleep(terminalData.Start.MsgBxTimeOut);
                    }
                    else
                    {
                        DialogResult result1 = Utils.AutoClosingMessageBox.Show(null, msgBF + ", האם ברצונך להמשיך?", "תקשורת שב\"א", terminalData.Start.MsgBxTimeOut, BoxType, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2);
                        if (result1 == System.Windows.Forms.DialogResult.Yes || result1 == System.Windows.Forms.DialogResult.None)
                        {
                            bLock = true;
                        }

                        if (!bLock)
                        {
                            EditResumeFailed(msgBF);
                            return TransReturnCode.ERR;
                        }
                    }
                  
                }

                // The summary restarts here, so only failures of this run are shown.
                m_ResumeFailed = "";

                Int32 MsgID = 0;
                // MsgID is shared by all terminals, so numbering continues across the whole
                // connection.
                do
                {
                    Terminal td = null;
                    try
                    {
                        // The primary terminal uses the caller's object; the others are loaded
                        // from their own directory, with the caller's object passed in.
                        if (!m_tranPtr.IsExist || m_tranPtr.ind == 0)
                        {
                            td = terminalData;
                        }
                        else
                        {
                            Utils.Utils.FileWriteToLog(m_LogInfo.LogFile, "*** START: " + CurWorkDirectory + " ***");
                            td = new Terminal(CurWorkDirectory, terminalData);
                        }

                        
                        string outErr;
                        string filename;
                        // Installing the terminal must succeed before the session; a failure is
                        // reported and treated as ERR.
                        bool retInst = td.InstallTerminal(m_LogInfo, out filename, out outErr);
                        if (!retInst)
                        {
                            ret = TransReturnCode.ERR;
                            EditResumeFailed(outErr);
                        }
                        else
                        {
                            ret = BatchByTerminal(td, ref MsgID, sTransactions, outParm);
                            
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception for the primary terminal aborts the batch through the outer
                        // handler; exceptions for the other terminals are logged and treated as
                        // ERR.
                        if (!m_tranPtr.IsExist || m_tranPtr.ind == 0)
                        {
                            throw ex;
                        }
                        else
                        { 
                            Utils.Utils.FileWriteToLog(m_LogInfo.LogFile, "BATCH failed, 'TRANPTR' index = " + m_tranPtr.ind.ToString() + (ex.Message != "" ? ", with ERROR: " + ex.Message : ""));
                            ret = TransReturnCode.ERR;
                        }
                    }
                    
                    //--------------------------------------------

                    if ((!m_tranPtr.IsExist || (m_tranPtr.IsExist && m_tranPtr.ind == 0)) && ret != TransReturnCode.OK || ret == TransReturnCode.USER_CLOSE)
                        break;
                    else
                    {
                        // The loop stops on any failure of the primary terminal or on a user
                        // close. Failures of other terminals are recorded by
                        // RetCodeMngWithUpdateDump and marked in the list, then reset to OK so the
                        // next terminal runs.
                        if (ret != TransReturnCode.OK)
                        {
                            RetCodeMngWithUpdateDump(ret, td);
                            m_tranPtr.UpdateError();
                            ret = TransReturnCode.OK;
                        }
                    }
                } while (m_tranPtr.IsExist && (m_tranPtr.NextPath() != -1));

                if (tcpObject != null)
                {
                    // The second argument tells the disconnect whether the batch succeeded.
                    tcpObject.Disconnect(true, ret == TransReturnCode.OK);
                    tcpObject = null;
                }

                // Blacklist files are merged after success, and also when the primary terminal
                // failed after the AFTER_NEG stage had been recorded.
                if (ret == TransReturnCode.OK || (terminalData.Data != null && terminalData.Data.FinishTransac == ((Int32)DataFinishTransac.AFTER_NEG).ToString()))
                {
                    

                    TransReturnCode ret2 = TransReturnCode.OK;

                    // Merging works on the primary directory, so the list is moved back to index 0
                    // first, and CurWorkDirectory follows it.
                    if (m_tranPtr.IsExist)
                    {
                        m_tranPtr.ind = 0;
                        m_DisplayForm.DisplayMsg("מסוף: " + terminalData.Start.RetailerNumber_s, DisplayTextType.HEADER, true);
                    }
                    if (terminalData.Jenr == null)
                        throw new Exception("Problem with 'JENR' data");

                    
                    // Merging is skipped in a standalone web service run.
                    if (!m_bRunByWebService || m_tranPtr.IsExist)
                    {

                        m_DisplayForm.DisplayMsg("עיבוד קבצי חסומים", DisplayTextType.LINE1, true);
                        m_DisplayForm.DisplayMsg("נא להמתין ...", DisplayTextType.STATUS, true);

                        DateTime lastTrTime = terminalData.Data.LastTransmitBlock;

                        // The stage is set back to AFTER_TRANSMIT while merging. If saving it
                        // fails, the method returns at once, skipping the final message; the
                        // finally block still removes the lock.
                        ret = UpdateDATAFinishTransac(terminalData, DataFinishTransac.AFTER_TRANSMIT);
                        if (ret != TransReturnCode.OK)
                            return ret;

                        if (NEG_TXT)
                        {
                            // A failed merge clears the generation and the resume point in JENR,
                            // so the next NegReq sends generation 0 and does not resume.
                            ret2 = NegProcess(terminalData);
                            if (ret2 != TransReturnCode.OK)
                            {
                                terminalData.Jenr.NegRestartCode = 0;
                                terminalData.Jenr.BlackListGen = 0;
                                UpdateJenr(terminalData);
                            }
                        }
                        

                        // The binary merge runs in every case, with the same reset of JENR when it
                        // fails.
                        ret2 = NegHashProcess(terminalData);
                        if (ret2 != TransReturnCode.OK)
                        {
                            terminalData.Jenr.NegRestartCode = 0;
                            terminalData.Jenr.BlackListGen = 0;
                            UpdateJenr(terminalData);
                        }
                            
                        // When the merge moved LastTransmitBlock to a later date, the other
                        // terminals of the list get the same time.
                        if (m_tranPtr.IsExist && terminalData.Data.LastTransmitBlock.Date > lastTrTime.Date)
                        {
                            UpdateLastTransmitBlock(terminalData, terminalData.Data.LastTransmitBlock);
                        }

                        m_DisplayForm.DisplayMsg("", DisplayTextType.STATUS, true);
                    }

                    // NO_ERR is stored only when both the batch and the merge succeeded; a merge
                    // failure becomes the result when the batch itself succeeded.
                    if (ret2 == TransReturnCode.OK && ret == TransReturnCode.OK)
                        ret2 = UpdateDATAFinishTransac(terminalData, DataFinishTransac.NO_ERR);

                    if (ret == TransReturnCode.OK)
                        ret = ret2;
                    
                }

                if (ret != TransReturnCode.OK)
                {
                    RetCodeMngWithUpdateDump(ret, terminalData);
                }
                // The lock is removed here and again in finally; clearing batLock turns the second
                // attempt into a no-op.
                if (batLock != null)
                {
                    if (bLock)
                    {
                        batLock.Delete();
                        batLock = null;
                    }
                }

                

                // The terminal's report file is sent to the configured printer; printer errors are
                // left in sLogPrnErr only.
                if (terminalData.Start.PrintOnPrinter)
                {
                    TransReportFile trp = terminalData.GetTransReport(false);

                    if (trp != null)
                    {
                        Utils.PrintToPrinter prn = new Utils.PrintToPrinter(CurWorkDirectory + trp.FileName, terminalData.Start.PrinterName);
                        prn.Print(out sLogPrnErr);
                    }
                }

            }
            catch (Exception ex)
            {
                // The outer handler shows the exception's UI text when it has one, otherwise a
                // generic message if nothing was reported yet, and records the error in the
                // report.
                Utils.Utils.FileWriteToLog(m_LogInfo, "StartBatch function failed, Error Message: " + ex.Message);

                if (ex.GetType() == typeof(ExceptionUIMessage))
                    EditResumeFailed(((ExceptionUIMessage)ex).UIMessage);
                if (m_ResumeFailed == "")
                    EditResumeFailed("ארעה שגיאה !");
                ret = TransReturnCode.ERR;

                RetCodeMngWithUpdateDump(ret, terminalData);

            }
            finally
            {
                if (batLock != null)
                {
                    if (bLock)
                    {
                        batLock.Delete();
                        batLock = null;
                    }
                }
            }

            // The final message says the run finished, finished with errors in other terminals of
            // the list, or failed, followed by everything collected during the run.
            if (ret != TransReturnCode.OK || (m_tranPtr.IsExist && m_tranPtr.ErrorOccur()))
            {
                if (ret == TransReturnCode.OK)
                    m_finallyMsg = "תקשורת הסתיימה \r\n" + m_finallyMsg;
                else
                    m_finallyMsg = "תקשורת נכשלה - " + m_finallyMsg;
            }
            else
            {
                m_finallyMsg = "תקשורת הסתיימה בהצלחה\r\n" + m_finallyMsg;
            }

            m_DisplayForm.DisplayMsg(m_finallyMsg, DisplayTextType.LINE1, true);

            if (terminalData != null)
            {
                if (terminalData.Start != null)
                {
                    // The dialog stays open when the report is shown on screen.
                    if (!terminalData.Start.PrintOnScreen)
                    {
                        m_DisplayForm.CloseDialog();
                    }
                }
            }


            // The connection reference is cleared, so the next run on this instance creates a new
            // connection.
            tcpObject = null;

            return ret;
        }


        #endregion

        /******************************************************************************************/
        /*                                     Private Functions                                  */
        /******************************************************************************************/
        #region private functions

        //-------------------------------------------
        private void OpenTransReportForm(object data)
        {
            TransReportForm form2;

            // Runs on the report thread started by SendTransactions; ShowDialog blocks only that
            // thread until the user closes the form.
            form2 = new TransReportForm();
            form2.txtReport = (string)data;
            form2.ShowDialog();

        }
        #endregion
    }
}
