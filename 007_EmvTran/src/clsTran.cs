/*
 * Reads and writes transaction records that are kept one per line as Base64 text, either in a file
 * (tran.txt by default) or in a ';'-separated string assigned to encodStr. On the write side,
 * prepareRecord encrypts clear bytes through the native KeepT and puts the uid in front, and
 * addRecord appends whatever strRecord holds by running openW, add and closeW under a named mutex.
 * On the read side, openR must come first, then each readAndConvert call takes the next record,
 * decrypts it through the native OpenT in decryptRecord and parses it into a clsISO. Every method
 * reports through the shared status and sException fields rather than by throwing.
 */
using ModelRepository;
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.IO;
using System.Security;
using DAL;

namespace EmvTran
{
    public class clsTran
    {
        private int _status;
        private string _sException;
        private string _encodStr;
        /// <summary>
        /// Cached result of splitting encodStr on ';'. read indexes it with index when encodStr is
        /// not blank.
        /// </summary>
        private string[] splitEncodStr;
        StreamWriter _outFile;
        StreamReader _inFile;

        public string folderName { get; set; }



        public string fileName { get; set; }
        public int index { get; set; }

        public string retailerNum { get; set; }

        public clsISO isoObj { get; set; }

        public byte[] bRecord { get; set; }

        public string strRecord { get; set; }

        /// <summary>
        /// Every assignment re-splits the text, so splitEncodStr always matches encodStr. Assigning
        /// does not reset index.
        /// </summary>
        public string encodStr
        {
            get { return _encodStr; }
            set
            {
                _encodStr = value;
                splitEncodStr = _encodStr.Split(';');
            }
        }
        /// <summary>
        /// Keeps only the first message. A later set is ignored until the text is blank again,
        /// which constructorF does by writing _sException directly.
        /// </summary>
        public string sException
        {
            get { return _sException; }
            set
            {
                if (_sException == null || _sException.Trim().Equals(""))
                    _sException = value;
            }
        }
        /// <summary>
        /// Errors stick. A new value is accepted only when the current value is 0 or -8, or when
        /// the new value is 1 (end of records). So once an error like -5 is recorded, later "status
        /// = 0" lines have no effect. -8 is the one error that can be overwritten, which lets
        /// addRecord retry after a failed open.
        /// </summary>
        public int status
        {
            get { return _status; }
            set
            {
                if (_status.Equals(0) || _status.Equals(-8) || value.Equals(1))
                    _status = value;
            }
        }

        public StreamWriter outFile
        {
            get { return _outFile; }
            set { _outFile = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sPathTran">folder path cannot end with "\\"</param>
        public clsTran(string sPathTran)
        {
            try
            {
                this.folderName = sPathTran;
                constructorF();
            }
            catch (Exception ex)
            {
                this.status = -1;
                this.sException = ex.Message;
            }
        }

        /// <summary>
        /// Constructor
        /// path of folder =  local path
        /// </summary>
        public clsTran()
        {
            try
            {
                // The trailing "\" makes the last split segment empty, so constructorF takes the
                // file name from configuration or the default.
                this.folderName =
                  System.IO.Directory.GetCurrentDirectory() +@"\";
                constructorF();
            }
            catch (Exception ex)
            {
                this.status = -1;
                this.sException = ex.Message;
            }
        }

        private void constructorF()
        {
            // Example: "C:\data\tran2.txt" splits into a last segment "tran2.txt", which contains
            // '.', so fileName becomes "tran2.txt" and folderName becomes "C:\data". For "C:\data"
            // the last segment has no dot, so fileName comes from the "TRAN" configuration entry,
            // or stays "tran.txt" if that entry is empty.
            try
            {
                _outFile = null;
                fileName = "tran.txt";
                string[] words = folderName.Split('\\');
                if (words.Length > 1 &&
                    words[words.Length - 1].Contains('.'))
                {
                    fileName = words[words.Length - 1];
                    folderName = folderName.Substring(
                        0,folderName.LastIndexOf('\\'));
                }
                else
                {//from generalDetails..
                    clsGenralDetails obj = new clsGenralDetails();
                    string temp = obj.getConfigurationEntry("TRAN");
                    if (!temp.Equals(""))
                        fileName = temp;
                }

                this.index = 0;
                this.isoObj = new clsISO();
                this.bRecord = null;
                this.status = 0;
                this.strRecord = "";
                encodStr = "";
                _sException = "";
                retailerNum = "";
            }
            catch (Exception ex)
            {
                this.status = -1;
                this.sException = ex.Message;
            }

        }





        /// <summary>
        /// Opens the file for appending with ASCII encoding and a 64 KB buffer, and maps each
        /// failure to its own status code.
        /// </summary>
        public void openW()
        {
            string path = System.IO.Path.Combine(folderName, fileName);
            try
            {
                _outFile = new StreamWriter(path, true,
                                            System.Text.Encoding.ASCII, 65536);
                this.status = 0;
            }
            catch (SecurityException ex)
            {
                this.status = -5;
                this.sException = ex.Message;
            }
            catch (System.ArgumentNullException ex)
            {
                this.status = -3;
                this.sException = ex.Message;
            }
            catch (System.ArgumentException ex)
            {
                this.status = -2;
                this.sException = ex.Message;
            }
            catch (DirectoryNotFoundException ex)
            {
                this.status = -4;
                this.sException = ex.Message;
            }
            catch (System.IO.PathTooLongException ex)
            {
                this.status = -10;
                this.sException = ex.Message;
            }
            catch (System.IO.IOException ex)
            {
                this.status = -8;
                this.sException = ex.Message;
            }
            catch (System.UnauthorizedAccessException ex)
            {
                this.status = -9;
                this.sException = ex.Message;
            }
            catch (Exception ex)
            {
                this.status = -1;
                this.sException = ex.Message;
            }
        }

        /// <summary>
        /// Opens the file read-only with FileShare.ReadWrite, so the file can be read while another
        /// writer still has it open. Resets index so counting starts at the first line.
        /// </summary>
        public void openR()
        {
            try
            {
                string path = System.IO.Path.Combine(folderName, fileName);
                FileInfo fileInfo = new System.IO.FileInfo(path);
                System.IO.FileStream fs = fileInfo.Open(System.IO.FileMode.Open,
                System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);

                _inFile = new StreamReader(fs,
                System.Text.Encoding.ASCII);

                this.index = 0;
                this.status = 0;
            }
            catch (System.NotSupportedException ex)
            {
                this.status = -5;
                this.sException = ex.Message;
            }
            catch (DirectoryNotFoundException ex)
            {
                this.status = -4;
                this.sException = ex.Message;
            }
            catch (System.ArgumentNullException ex)
            {
                this.status = -3;
                this.sException = ex.Message;
            }
            catch (System.ArgumentException ex)
            {
                this.status = -2;
                this.sException = ex.Message;
            }
            catch (System.IO.FileNotFoundException ex)
            {
                this.status = -6;
                this.sException = ex.Message;
            }
            catch (Exception ex)
            {
                this.status = -1;
                this.sException = ex.Message;
            }
        }

        /// <summary>
        /// Calls Close and Dispose on the writer and sets status to 0 only if a writer exists.
        /// _outFile is not set back to null.
        /// </summary>
        public void closeW()
        {
            try
            {
                if (_outFile != null)
                {
                    _outFile.Close();
                    _outFile.Dispose();
                    this.status = 0;
                }
            }
            catch (Exception ex)
            {
                this.status = -1;
                this.sException = ex.Message;
            }
        }
        public void closeR()
        {
            try
            {
                if (_inFile == null) return;
                _inFile.Close();
                this.status = 0;
            }
            catch (Exception ex)
            {
                this.status = -1;
                this.sException = ex.Message;
            }
        }

        /// <summary>
        /// read the next record and decrypt it   status=1:end of file
        /// </summary>
        private void read(ref string originalRecord,
                                     ref byte[] bRecord)
        {

            try
            {
                if (!encodStr.Trim().Equals(""))
                {//read string line..

                    if (index >= splitEncodStr.Length)
                        originalRecord = null;
                    else
                        originalRecord = splitEncodStr[index];
                }
                else
                {
                    // With no encoded string and no reader, it returns without changing status or
                    // the output arguments.
                    if (_inFile == null) return;
                    originalRecord = _inFile.ReadLine();
                }

                if (originalRecord == null)
                {
                    this.status = 1; //End
                    return;
                }
                index++;
                //convert byte[] bTran

                if (decryptRecord(originalRecord, ref bRecord))
                    status = 0;
                else
                    return;
            }
            catch (System.OutOfMemoryException ex)
            {
                this.status = -7;
                this.sException = ex.Message;
            }
            catch (Exception ex)
            {
                this.status = -1;
                this.sException = ex.Message;
            }
        }

        /// <summary>
        /// convert iso record and store the data in RequestObj
        /// </summary>
        public int readAndConvert(ref string originalRecord,
                                     ref byte[] bResponse,
                                         ref clsISO RequestObj)
        {
            try
            {
                bResponse = null;
                clsISO RequestObj1 = new clsISO();
                RequestObj = RequestObj1;

                read(ref originalRecord, ref bResponse);
                if (!status.Equals(0))
                    return status;

                convertToIso(bResponse, ref RequestObj);
                if (!status.Equals(0))
                    return status;
                status = 0;

            }
            catch (Exception ex)
            {
                this.status = -1;
                this.sException = ex.Message;
            }
            return this.status;
        }

        /// <summary>
        /// Decrypts and parses one record supplied by the caller instead of one taken from the
        /// file. It returns its own code (1 for null or blank, -16 decrypt failed, -13 parse
        /// failed, -1 exception, 0 success), which can differ from status since the setter may
        /// ignore the assignments here.
        /// </summary>
        public int convertTranRecord(string originalRecord,
                                     ref byte[] bResponse,
                                         ref clsISO RequestObj)
        {
            try
            {
                bResponse = null;
                clsISO RequestObj1 = new clsISO();
                RequestObj = RequestObj1;
                status = 0;
                if ((originalRecord == null) ||
                    originalRecord.Trim().Equals(""))
                {
                    this.status = 1; //End
                    return 1;
                }



                if (!decryptRecord(originalRecord, ref bResponse))
                  return -16; 

                if (convertToIso(bResponse, ref RequestObj) != 0)
                    return -13;
                status = 0;
            }
            catch (Exception ex)
            {
                this.status = -1;
                this.sException = ex.Message;
                return -1;
            }
            return 0;
        }





        /// <returns>true: there is no error,false: not succed to decrypt</returns>
        public bool decryptRecord(string originalRecord, ref byte[] bResponse)
        {
            bool res = true;
            Mutex openMut = null;
            try
            {
                byte[] orRecord = Convert.FromBase64String(originalRecord);
                // A decoded record shorter than 23 bytes throws here, which ends in the catch with
                // status -16 and false.
                for (int i = 0; i < 23; i++)
                {
                    if (orRecord[i] < '0' || orRecord[i] > '9')
                    {
                        bResponse = orRecord;
                        return res;
                    }
                }
                byte[] cutRcord = new byte[orRecord.Length - 23];
                Array.Copy(orRecord, 23, cutRcord, 0, orRecord.Length - 23);

                string RetailerNum = this.retailerNum;
                // Builds a 33-byte buffer: the retailerNum bytes at the start, then bytes 10 to 32
                // overwritten by the 23-digit prefix. With a 10-character retailerNum and a
                // 23-digit uid this is the same byte sequence prepareRecord builds as retailerNum
                // + uid.
                byte[] totRetailerNum = new byte[33];
                byte[] RetailerNum1 =
                    System.Text.Encoding.UTF8.GetBytes(RetailerNum);
                Array.Copy(RetailerNum1, totRetailerNum, RetailerNum1.Length);
                Array.Copy(orRecord, 0, totRetailerNum, 10, 23);
                // The output buffer has the length of the whole decoded record. OpenT reports the
                // real length in dcRecordLength, and 0 is taken as failure.
                byte[] dicrTran = new byte[orRecord.Length];
                int dcRecordLength = 0;
                // This system-wide mutex name is shared by prepareRecord and addRecord, so native
                // calls and file appends from any process using this class are serialized.
                openMut = new Mutex(false, "AshEMV-TRAN-2016");
                openMut.WaitOne(1000);
                // An 8-byte IntPtr means a 64-bit process, which needs the 64-bit native binding.
                if (IntPtr.Size == 8)
                    BindingDll64.OpenT(cutRcord, cutRcord.Length,
                                dicrTran, ref dcRecordLength,
                                totRetailerNum, totRetailerNum.Length, new byte[1]);
                else
                    BindingDll.OpenT(cutRcord, cutRcord.Length,
                                      dicrTran, ref dcRecordLength,
                                      totRetailerNum, totRetailerNum.Length, new byte[1]);
                openMut.ReleaseMutex();

                if (dcRecordLength == 0)
                {
                    this.status = -16;
                    this.sException = Encoding.ASCII.GetString(totRetailerNum);
                    res = false;
                }
                else
                {
                    bResponse = new byte[dcRecordLength];
                    Array.Copy(dicrTran, bResponse, dcRecordLength);
                }
            }
            catch (Exception ex)
            {
                this.status = -16;
                this.sException = ex.Message;
                res = false;
                if (openMut != null)
                    openMut.ReleaseMutex();
            }
            return res;

        }

        /// <summary>
        /// Encrypt the input byte array(bTran)
        /// </summary>
        /// <param name="bTran">Transaction data in clear</param>
        /// <param name="retailerNum">number of retailer</param>
        /// <param name="uid">uid</param>
        /// <returns>returns the encrypted data</returns>

        public string prepareRecord(byte[] bTran, string retailerNum, string uid)
        {
            string res = "";
            Mutex openMut = null;
            status = 0;
            try
            {
                string totretailerNum = retailerNum + uid;
                byte[] totRetailerNum = System.Text.Encoding.UTF8.GetBytes(totretailerNum);
                int encyRecordLength = 0;
                if (bTran == null)
                    return res;
                // The output buffer leaves 100 bytes of room beyond the clear length for the
                // encrypted form. KeepT reports the used length in encyRecordLength.
                byte[] encryTran = new byte[bTran.Length + 100];
                openMut = new Mutex(false, "AshEMV-TRAN-2016");
                openMut.WaitOne(1000);
                int ret;
                if (IntPtr.Size == 8)
                    ret = BindingDll64.KeepT(bTran, bTran.Length,
                              encryTran, ref encyRecordLength,
                              totRetailerNum, totRetailerNum.Length,
                                new byte[1]);
                else
                    ret = BindingDll.KeepT(bTran, bTran.Length,
                              encryTran, ref encyRecordLength,
                              totRetailerNum, totRetailerNum.Length,
                                new byte[1]);

                
                openMut.ReleaseMutex();
                if (ret < 0)
                {
                    this.status = -411;
                    return res;
                }
                // Sized for a 23-byte uid. The uid goes first and the ciphertext directly after
                // it.
                byte[] totEncryTran = new byte[encyRecordLength + 23];
                byte[] uidByte = System.Text.Encoding.UTF8.GetBytes(uid);
                Array.Copy(uidByte, totEncryTran, uidByte.Length);//add uid
                Array.Copy(encryTran, 0, totEncryTran, uidByte.Length, encyRecordLength);
                res = Convert.ToBase64String(totEncryTran);
            }
            catch (Exception ex)
            {
                this.sException = ex.Message;
                this.status = -1;
                if (openMut != null)
                    openMut.ReleaseMutex();
            }
            return res;
        }

        /// <summary>
        /// add strRecord to file;
        /// </summary>
        public void add()
        {
            try
            {
                if (outFile == null)
                {
                    this.status = -6;
                    return;
                }
                if (!strRecord.Trim().Equals(""))
                    _outFile.WriteLine(strRecord);
                this.status = 0;
            }
            catch (Exception ex)
            {
                this.sException = ex.Message;
                this.status = -1;
            }

        }
        /// <summary>
        /// Appends strRecord while holding the shared mutex. If openW fails with -8 (the file is in
        /// use), it waits 10 ms and retries, up to 10 attempts. Any other open failure stops the
        /// loop. After a successful add, i = 10 ends the loop. The writer is closed afterwards in
        /// every case that reaches the end of the block.
        /// </summary>
        public void addRecord()
        {
            Mutex openMut = null;
            try
            {
                using (openMut = new Mutex(false, "AshEMV-TRAN-2016"))
                {
                    openMut.WaitOne(1000);
                    for (int i = 0; i < 10; i++)
                    {
                        openW();
                        if (status.Equals(-8)) //can not open, try again..
                        {
                            Thread.Sleep(10);
                            continue;
                        }

                        if (!status.Equals(0))
                            break;

                        add();
                        i = 10;
                    }

                    closeW();
                    openMut.ReleaseMutex();
                }
            }
            catch (Exception)
            {
                if (openMut != null)
                    openMut.ReleaseMutex();
                if (this.status.Equals(0))
                    closeW();
            }
        }
        /// <summary>
        /// Hands the bytes to clsConvertToISO, which fills a fresh clsISO. A false result becomes
        /// -13, and that converter's own message is copied into sException.
        /// </summary>
        private int convertToIso(byte[] bResponse, ref clsISO RequestObj)
        {
            try
            {
                clsConvertToISO cti = new clsConvertToISO();
                clsISO RequestObj1 = new clsISO();
                RequestObj = RequestObj1;
                if (cti.convertToIso(bResponse, ref RequestObj))
                {
                    this.status = 0;
                    return 0;
                }
                else
                {
                    this.status = -13;
                    this.sException = cti.sException;
                    return this.status;
                }
            }
            catch (Exception ex)
            {
                this.status = -1;
                this.sException = ex.Message;
            }

            return this.status;
        }
        public void GetErrDes()
        {

        }
    }
}
