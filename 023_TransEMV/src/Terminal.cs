/*
 * Holds the state of one terminal read from the files in its working directory: START settings,
 * JENR and DATA records, and hashes of the pinpad files. Each record is read through its
 * business-layer object, created on first use, and most results are cached in fields that the
 * public properties expose. InstallTerminal loads them in the order later steps depend on, and a
 * child terminal then takes some values from its parent. UpdateJenr and UpdateDATA write changed
 * records back, logging details while returning a short Hebrew message through resumeErr.
 */
using System;
using System.Linq;
using System.IO;

using ModelInsideData;
using Utils;
using TransDAL;

using BLL;
using TransEMV;
using TransStructures;
using TransReportManagement;

namespace TransEMV
{
    public class Terminal
    {
        private const string JENRFileName = "JENR.txt";
        private const string DATAFileName = "DATA.txt";

        private string              WorkingDirectory;
        private Terminal            parentTerminal;
        private StartInfo           start;
        private JENRInfo            jenr;
        private DataInfo            data;
        private PPHashInfo          ppHash;
        private Model.DynamicMishudarMasofInfo dynamicMishudarMasof;

        private Start               bllStart;
        private JENR                bllJENR;
        private Data                bllData;
        private DynamicMishudarMasof bllDynamicMishudarMasof;
        private BLL.ParammClalim     bllParammClalim;
        private TransReportFile      transReport;
        private TransDAL.DownloadFiles dndFile;
        public BinaryWriter curDownloadBW;

        private string detailsErrDump = "";


        /// <summary>
        /// WD is joined directly with file names, so it needs a trailing backslash, as the
        /// directories from ConfigApp and TranPTR have; receiveBlock starts at -1 until a caller
        /// sets it.
        /// </summary>
        public Terminal(string WD, Terminal parentT = null)
        {
            parentTerminal = parentT;
            WorkingDirectory = WD;
            receiveBlock = -1;
        }

        public StartInfo Start { get { return start; } }
        public JENRInfo Jenr { get { return jenr; } }
        public string DetailsErrDump { get { return detailsErrDump; } set { detailsErrDump = value; } }
        public DataInfo Data { get { return data; } }
        public PPHashInfo PPHash { get { return ppHash; } }
        private int receiveBlock;
        public int ReceiveBlock
        { get { return receiveBlock; } set { receiveBlock = value; } }
        public string JenrPath { get { return WorkingDirectory + JENRFileName; } }
        public Model.DynamicMishudarMasofInfo DynamicMishudarMasof { get { return dynamicMishudarMasof; } set { dynamicMishudarMasof = value; } }
        public DownloadFiles DNDfile { get { return dndFile; } set { dndFile = value; } }

        public string DATAPath
        {
            get { return WorkingDirectory + DATAFileName; }
        }

        public Terminal ParentTerminal { get { return parentTerminal; } }

        /// <summary>
        /// Stops at the first failing step and returns false with resumeErr set; with bStartOnly,
        /// only the START file is read. JENR and START must be loaded before InitPPHashData, which
        /// compares their retailer numbers. A child terminal takes the parent's START settings and
        /// LastTransmitBlock only after its own files are read.
        /// </summary>
        public bool InstallTerminal(LogInfo logInfo, out string errTrace, out string resumeErr, bool bStartOnly = false)
        {
            resumeErr = "";
            if (!ReadStartData(logInfo, out errTrace, out resumeErr))
            {
                // ReadStartData leaves resumeErr empty on failure, so a generic message is filled
                // in here.
                if (string.IsNullOrEmpty(resumeErr))
                    resumeErr = "שגיאה בקובץ START";
                return false;
            }

            if (bStartOnly)
                return true;

            if (!ReadJENRData(logInfo))
            {
                resumeErr = "שגיאה בקובץ JENR";
                return false;
            }

            if (!ReadData(logInfo, out errTrace))
            {
                resumeErr = "שגיאה בקובץ DATA";
                return false;
            }

            if (parentTerminal != null)
            {
                if (parentTerminal.Start != null)
                    SetParentStartData(parentTerminal.Start);

                if (parentTerminal.data != null)
                    data.LastTransmitBlock = parentTerminal.data.LastTransmitBlock;
            }
            InitPPHashData();
            return true;
        }

        #region JENR

        /// <summary>
        /// Unlike START and DATA, this rereads the file on every call; the reader's error text is
        /// dropped and only a fixed message is logged.
        /// </summary>
        private bool ReadJENRData(LogInfo logInfo)
        {
            try
            {
                if(bllJENR == null)
                    bllJENR = new JENR();

                string err = ""; ;
                jenr = bllJENR.GetJENRInfo(out err, WorkingDirectory);
                if (jenr == null || err != "")
                {
                    throw new Exception(err);
                }
            }
            catch
            {
                Utils.Utils.FileWriteToLog(logInfo, "Get data from JENR file failed ", true);
                return false;
            }
            return true;
        }

        public void ResetJenr()
        {
            jenr = new JENRInfo();
        }

        /// <summary>
        /// Sets a public JENRInfo field by name through reflection; an unknown name makes GetField
        /// return null and the SetValue call throw, and a value of the wrong type also throws.
        /// </summary>
        public void SetJenrByField(string UpdateField, object value)
        {
            System.Reflection.FieldInfo fld = typeof(JENRInfo).GetField(UpdateField);
            fld.SetValue(jenr, value);
        }
        
        /// <summary>
        /// Maps each future-date message id to a manpik number and a slot in repeatTkefimManpik,
        /// for example TkefimFuture7 to manpik 7 in slot 3; other ids change nothing.
        /// </summary>
        public void SetJenrTkefimFutureManpik(int AppMsgId, object myValue)
        {
            int manpik = 0;
            int i = -1;
            switch (AppMsgId)
            {
                case (int)AppMsgID.TkefimFuture3:
                    manpik = 3;
                    i = 0;
                    break;
                case (int)AppMsgID.TkefimFuture4:
                    manpik = 4;
                    i = 1;
                    break;
                case (int)AppMsgID.TkefimFuture5:
                    manpik = 5;
                    i = 2;
                    break;
                case (int)AppMsgID.TkefimFuture7:
                    manpik = 7;
                    i = 3;
                    break;
                case (int)AppMsgID.TkefimFuture8:
                    manpik = 8;
                    i = 4;
                    break;
                case (int)AppMsgID.TkefimFuture9:
                    manpik = 9;
                    i = 5;
                    break;
                case (int)AppMsgID.TkefimFuture10:
                    manpik = 10;
                    i = 6;
                    break;
                case (int)AppMsgID.TkefimFuture11:
                    manpik = 11;
                    i = 7;
                    break;
            }

            if (i != -1)
            {
                // A DateTime value is stored in the slot, and DateTime.MinValue clears the slot's
                // manpik to 0; any other value type only sets the manpik number.
                if (myValue.GetType() == typeof(DateTime))
                {
                    jenr.repeatTkefimManpik[i].TkefimFutureManpik = ((DateTime)myValue);
                    if (((DateTime)myValue) == DateTime.MinValue)
                        manpik = 0;
                }
                jenr.repeatTkefimManpik[i].manpik = manpik;
            }
        }

        /// <summary>
        /// Fails when the writer returns false or reports an error; the detail goes to the log and
        /// resumeErr gets a Hebrew message with the JENR path put in place of &lt;FN&gt;.
        /// </summary>
        public bool UpdateJenr(LogInfo logInfo, out string resumeErr)
        {
            resumeErr = "";
            try
            {
                if (bllJENR == null)
                    bllJENR = new JENR();

                string err;
                if (!bllJENR.WriteChangesToJENRInfo(jenr, out err, WorkingDirectory)  || err != "")
                {
                    if(err == "")
                        err = "Error writing file '" + JenrPath + "'";
                    Utils.Utils.FileWriteToLog(logInfo, err, false);
                    resumeErr = "תקלה בעדכון קובץ '<FN>'".Replace("<FN>", JenrPath);
                    return false;
                }
            }
            catch (Exception e)
            {
                Utils.Utils.FileWriteToLog(logInfo, e.Message, false);
                resumeErr = "תקלה בעדכון קובץ '<FN>'".Replace("<FN>", JenrPath);
                return false;
            }
            return true;
        }

        #endregion JENR

        #region Start

        /// <summary>
        /// Returns true at once when START is already loaded, so repeated installs keep the first
        /// copy. A null result with no error text gets a message naming the working directory, and
        /// a null logInfo means nothing is logged.
        /// </summary>
        public bool ReadStartData(LogInfo logInfo, out string err, out string resumeErr)
        {
            err = "";
            resumeErr = "";
            if (start != null)
                return true;

            try
            {
                if (bllStart == null)
                    bllStart = new Start();

                start = bllStart.GetStartInfo(out err, WorkingDirectory);
                if (start == null || err != "")
                {
                    if(err == "")
                        err = "file is not exists or empty Path = '" + WorkingDirectory + "'";
                    throw new Exception(err);
                }
            }
            catch (Exception e)
            {
                if(logInfo != null)
                    Utils.Utils.FileWriteToLog(logInfo.LogFile, "Get data from 'START' file failed with Error : " + e.Message);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Requires start to be loaded; copies the parent's backup, print, block size, address and
        /// port settings, and always turns off automatic date and time setting for the child.
        /// </summary>
        public void SetParentStartData(StartInfo parentStart)
        {
            start.BackUpTran = parentStart.BackUpTran;
            start.PrintOnScreen = parentStart.PrintOnScreen;
            start.DynamicPrint = parentStart.DynamicPrint;
            start.SizeOfNegBlock = parentStart.SizeOfNegBlock;
            start.Address = parentStart.Address;
            start.TcpipPort = parentStart.TcpipPort;
            start.AutoSetDateTime = false;
        }

        #endregion Start

        #region Data

        /// <summary>
        /// Cached like START: a loaded record is kept, including one replaced by ResetData.
        /// </summary>
        public bool ReadData(LogInfo logInfo, out string err)
        {
            err = "";
            if (data != null)
                return true;

            try
            {
                if (bllData == null)
                    bllData = new Data();

                data = bllData.GetDataInfo(out err, WorkingDirectory);
                if(data == null || err != "")
                {
                    throw new Exception(err);
                }
            }
            catch (Exception e)
            {
                if (logInfo != null)
                    Utils.Utils.FileWriteToLog(logInfo.LogFile, "Get data from DATA file failed with Error : " + e.Message);

                return false;
            }
            return true;
        }

        public bool UpdateDATA(LogInfo logInfo, out string resumeErr)
        {
            resumeErr = "";
            try
            {
                if (bllData == null)
                    bllData = new Data();

                string err;
                // Unlike UpdateJenr, only the writer's return value decides failure here; err is
                // used just for the log text.
                if (!bllData.WriteChangesToDataInfo(data, out err, WorkingDirectory))
                {
                    if (err == "")
                        err = "Error writing file '" + DATAPath + "'";
                    Utils.Utils.FileWriteToLog(logInfo, err, false);
                    resumeErr = "תקלה בעדכון קובץ '<FN>'".Replace("<FN>", DATAPath);
                    return false;
                }
            }
            catch (Exception e)
            {
                Utils.Utils.FileWriteToLog(logInfo, e.Message, false);
                resumeErr = "תקלה בעדכון קובץ '<FN>'".Replace("<FN>", DATAPath);
                return false;
            }
            return true;
        }

        public void ResetData()
        {
            data = new DataInfo();
        }

        #endregion Data

        #region PP

        /// <summary>
        /// Rebuilds the hashes on each call and reads the three files only when the JENR retailer
        /// equals the START retailer number. A missing file leaves that hash at its default, and an
        /// unreadable one sets it to an empty string. It always returns true and needs both Jenr
        /// and Start loaded.
        /// </summary>
        public bool InitPPHashData()
        {
            ppHash = new PPHashInfo();
            string cfgPath = WorkingDirectory + "Config.txt";
            string camPath = WorkingDirectory + "CAKey.txt";
            string binPath = WorkingDirectory + "BinTable.txt";

            if (Jenr.Retailer == Start.RetailerNumber)
            {
                if (File.Exists(cfgPath))
                {
                    if (!Utils.Utils.FileRead(cfgPath, out ppHash.PinPadParamsHash))
                        ppHash.PinPadParamsHash = "";
                }
                if (File.Exists(camPath))
                {
                    if (!Utils.Utils.FileRead(camPath, out ppHash.CAKeysHash))
                        ppHash.CAKeysHash = "";
                }
                if (File.Exists(binPath))
                {
                    if (!Utils.Utils.FileRead(binPath, out ppHash.BinHash))
                        ppHash.BinHash = "";
                }
            }
            return true;
        }

        #endregion PP

        #region DynamicMishudarMasof

        /// <summary>
        /// The reader's result is returned without being kept in the dynamicMishudarMasof field; an
        /// exception is logged with whatever error text was set and gives null.
        /// </summary>
        public Model.DynamicMishudarMasofInfo GetDynamicMishudarMasof(LogInfo logInfo)
        {
            string err = "";
            if (bllDynamicMishudarMasof == null)
                bllDynamicMishudarMasof = new DynamicMishudarMasof();

            Model.DynamicMishudarMasofInfo DynamicMishudarMasofInfo = null;
            try
            {
                DynamicMishudarMasofInfo = bllDynamicMishudarMasof.GetDynamicMishudarMasof(out err, WorkingDirectory);
            }
            catch
            {
                Utils.Utils.FileWriteToLog(logInfo, "Get data from DynamicMishudarMasof file failed with error: " + err, true);
            }
           
            return DynamicMishudarMasofInfo;
        }

        #endregion DynamicMishudarMasof

        #region ParammClalim

        /// <summary>
        /// Same pattern as GetDynamicMishudarMasof: no caching, and null after a logged exception.
        /// </summary>
        public Model.ParammClalimInfo GetParamClalim(LogInfo logInfo)
        {
            string err = "";
            if (bllParammClalim == null)
                bllParammClalim = new BLL.ParammClalim();

            Model.ParammClalimInfo ParammClalimInfo = null;
            try
            {
                ParammClalimInfo = bllParammClalim.GetParammClalim(out err, WorkingDirectory);
            }
            catch
            {
                Utils.Utils.FileWriteToLog(logInfo, "Get data from ParammClalim file failed with error: " + err, true);
            }

            return ParammClalimInfo;
        }

        #endregion ParammClalim

        /// <summary>
        /// Created on first request; with bCreate false it returns the existing report or null.
        /// </summary>
        public TransReportFile GetTransReport(bool bCreate = true)
        {
            if (transReport == null)
            {
                if (bCreate)
                {
                    transReport = new TransReportFile(WorkingDirectory);
                }
            }
            return transReport;
        }
   }
}
