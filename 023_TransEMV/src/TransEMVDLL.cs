/*
 * Exposes blocking authorization and batch-start calls that run the real work on a
 * BackgroundWorker while the calling thread shows the progress window and keeps pumping messages.
 * Each call first rebuilds the terminal, display and process objects from the working directory.
 * It then hands a request object to the worker, waits until the completed handler sets RetValue
 * and isCompleted, and copies the request's outputs into its out parameters. Failures are logged
 * and reported as code 200.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Utils;
using PRUtility;
using TransStructures;

namespace TransEMV
{
    public class TransEMVDLL
    {
        /// <summary>
        /// Returned when setup fails or an exception escapes, in place of a TransReturnCode value.
        /// </summary>
        private const int SystemErrorCode = 200;

        public string InfoText
        {
            get
            {
                return m_InfoText;
            }
        }        
        private string m_InfoText = "";

        string workingDirectory = "";
        TranPTR tranPtr = null;
        Terminal terminalData = null;
        TransEMVProcess transProcess = null;
        string downloadDirectory = "";
        DisplayProc displayProc = null;

        private TransReturnCode RetValue;
        private BackgroundWorker BackgroundWorker1;
        public string contentData = "";

        private bool bRunByWS;
        private bool isCompleted;

        public TransEMVDLL(string WD, bool isRunByWS = false)
        {
            // A non-empty directory gets a trailing backslash and a LOGS subfolder for the log:
            // "work" becomes "work\" and the log goes to "work\LOGS\Trans.log". An empty value
            // leaves the log path unchanged.
            if (WD != "")
            {
                if (WD.Substring(WD.Length - 1, 1) != "\\")
                {
                    WD = WD + "\\";
                }
                string LogPath = WD + "LOGS\\";
                Helper.CreateDir(LogPath);
                TransEMVProcess.LogFile = LogPath + "Trans.log";
            }

            bRunByWS = isRunByWS;
            // With no directory given, the configured working directory is used. When the pointer
            // data exists, the current terminal path replaces the directory kept for later calls.
            tranPtr = new TranPTR((WD != "") ? WD : TransEMVProcess.Cnf.WorkingDirectory);
            if (tranPtr.IsExist)
            {
                WD = tranPtr.GetCurrentTerminalPath();
            }
            workingDirectory = WD;
        }

        public TransEMVDLL()
            : this("")
        {
        }

        public TransEMVDLL(string WD, string DownloadDirectory)
            : this(WD, false)
        {
            downloadDirectory = DownloadDirectory;
        }

        /// <summary>
        /// Runs at the start of every request, so each request uses freshly installed terminal
        /// data. If installation fails, the error goes to InfoText and to the log, and transProcess
        /// stays null, which the callers turn into code 200.
        /// </summary>
        private void resetAll()
        {
            try
            {
                string wd = workingDirectory;
                transProcess = null;
                terminalData = new Terminal((wd != "") ? wd : TransEMVProcess.Cnf.WorkingDirectory, null);
                string err = "";
                string TermErr;
                if (!terminalData.InstallTerminal(null, out err, out TermErr, true))
                {
                    m_InfoText = err;
                    Utils.Utils.FileWriteToLog(TransEMVProcess.LogFile, m_InfoText);
                    return;
                }

                if (tranPtr.IsExist)
                {
                    tranPtr.RavSapakRetailer = terminalData.Start.RetailerNumber;
                }

                // The window is shown only when the terminal asks for dynamic printing and this
                // instance was not created for a web-service run.
                displayProc = new DisplayProc((terminalData.Start.DynamicPrint && !bRunByWS) ? 1 : 0);
                transProcess = new TransEMVProcess(displayProc, tranPtr, wd, downloadDirectory);
            }
            catch(Exception e)
            {
                throw new Exception("Exception in 'resetAll' " + e.Message);
            }
            
        }

        #region Background worker
        private void InitializeBackgroundWorker()
        {
            BackgroundWorker1 = new BackgroundWorker();
            // A new worker and a cleared completion flag for each request, so a result from an
            // earlier call cannot end the wait loop.
            isCompleted = false;
            BackgroundWorker1.DoWork += new DoWorkEventHandler(BackgroundWorker1_DoWork);
            BackgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackgroundWorker1_RunWorkerCompleted);
        }
        private void BackgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // An argument of any other type leaves Result null, which the completed handler turns
            // into SystemError.
            if (e.Argument.GetType() == typeof(AuthorizationRequest))
            {
                AuthorizationRequest DLLCall = (AuthorizationRequest)e.Argument;
                e.Result = DLLCall.AuthReq();
            }
            else if (e.Argument.GetType() == typeof(StartBatchRequest))
            {
                StartBatchRequest DLLCall = (StartBatchRequest)e.Argument;
                e.Result = DLLCall.StartBatch();
            }

        }
        // This event handler deals with the results of the
        // background operation.
        private void BackgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Reading Result rethrows if DoWork failed. The catch maps that to SystemError so
                // isCompleted is still set.
                if (e.Result != null)
                {
                    RetValue = (TransStructures.TransReturnCode)(e.Result);
                }
                else
                {
                    RetValue = TransReturnCode.SystemError;
                }

            }
            catch 
            {
                RetValue = TransReturnCode.SystemError;
            }
            isCompleted = true;
        }

        #endregion


        #region Dll calls
        public int AuthReq(byte[] InData, out byte[] OutData, out int ReasonCode, out int FieldInErr)
        {
            OutData = null;
            ReasonCode = -1;
            FieldInErr = -1;

            try
            {
                resetAll();
                if (transProcess == null)
                {
                    return SystemErrorCode;
                }
                // Cleared only after a successful reset, so an installation error stays readable
                // through InfoText when 200 is returned.
                m_InfoText = "";

                if (InData == null)
                {
                    Utils.Utils.FileWriteToLog(TransEMVProcess.LogFile, "InData is null");
                }

                InitializeBackgroundWorker();
                AuthorizationRequest DLLParam = new AuthorizationRequest(terminalData, InData, transProcess);
                BackgroundWorker1.RunWorkerAsync(DLLParam);
               

                // False keeps the form from closing itself on its idle timer; when the display is
                // off this returns at once.
                displayProc.ShowDialog(false);

                // DoEvents keeps this thread's messages moving, so the completed event, when
                // marshalled back to this thread, can run and set isCompleted.
                while (BackgroundWorker1.IsBusy || !isCompleted)
                {
                    Application.DoEvents();
                }


                OutData = DLLParam.OutData;
                ReasonCode = DLLParam.ReasonCode;
                FieldInErr = DLLParam.FieldInErr;
                m_InfoText = DLLParam.InfoText;

                return (int)RetValue;
            }
            catch (Exception e)
            {
                Utils.Utils.FileWriteToLog(TransEMVProcess.LogFile, "AuthReq Error:" + e.Message);
                return SystemErrorCode;
            }
        }

        private int StartBatch(string sTranFileName, string sTransactions, out StartBatchOut startBatchOut)
        {

            startBatchOut = null;

            try
            {
                resetAll();
                if (transProcess == null)
                {
                    return SystemErrorCode;
                }

                InitializeBackgroundWorker();
               
                StartBatchRequest DLLParam = new StartBatchRequest(terminalData, sTransactions, bRunByWS, transProcess, sTranFileName);
                BackgroundWorker1.RunWorkerAsync(DLLParam);


                // Unlike AuthReq, the default lets the form close itself once no message has
                // arrived for its timeout.
                displayProc.ShowDialog();

                while (BackgroundWorker1.IsBusy || !isCompleted)
                {
                    Application.DoEvents();
                }

                startBatchOut = DLLParam.StartBatchParam;
                // contentData keeps the batch content text after the call, while the out parameter
                // carries the StartBatchOut that the process filled in.
                contentData = DLLParam.sContentData;
                return (int)RetValue;
            }
            catch (Exception e)
            {
                Utils.Utils.FileWriteToLog(TransEMVProcess.LogFile, "StartBatch Error:" + e.Message);
                return SystemErrorCode;
            }

        }

        public int StartBatch()
        {
            StartBatchOut startBatchOut;
            return StartBatch(null, null, out startBatchOut);
        }

        public int StartBatch(out StartBatchOut startBatchOut)
        {
            return StartBatch(null, null, out startBatchOut);
        }

        public int StartBatch(string sTranFileName)
        {
            StartBatchOut startBatchOut;
            return StartBatch(sTranFileName, null, out startBatchOut);
        }

        public int StartBatch(string sTranData, out StartBatchOut startBatchOut)
        {
            // A string with a dot after its first character is taken as a file name and anything
            // else as transaction data. "tran.dat" goes to the file-name parameter, while ".dat"
            // (dot at index 0) or null goes to the data parameter.
            if (sTranData != null && sTranData.IndexOf(".") > 0)
            {
                return StartBatch(sTranData, null, out startBatchOut);
            }
            return StartBatch(null, sTranData, out startBatchOut);
        }
        #endregion
    }


}
