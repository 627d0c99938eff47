/*
 * Static helpers for the configured code page, file reading and writing, timestamped logging, file
 * size checks, byte-packing conversions, base64 decoding and setting the system clock. All
 * FileWrite overloads, and the log and line writers built on them, serialize through one lock
 * object. Text writers use the code page from the encoding property. Failures are caught and
 * reported as false, an empty value or an error string, except in the byte conversion helpers.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace Utils
{
	public class Utils
	{
        /// <summary>
        /// One lock for the whole process, so writes to different files also wait for each other.
        /// It does not coordinate with other processes.
        /// </summary>
        private static object m_lockObj = new object();

        [System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool SetSystemTime([System.Runtime.InteropServices.In] ref SYSTEMTIME st);

        public static int encoding
        {
            get
            {
                try
                {
                    // A missing key gives 0, since Convert.ToInt32(null) returns 0, and
                    // GetEncoding(0) then uses the system default. Only a non-numeric value falls
                    // back to 1255.
                    return Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["encoding"]);
                }
                catch
                {
                    return 1255;
                }
            }
        }

		public static bool FileRead(string FileName, out string Data)
		{
            bool bOK = true;
            string sData = "";
            StreamReader sR = null;
            try
            {
                // Uses the reader's default UTF-8 detection, not the configured code page, and
                // takes no lock. On failure Data is "" and the result is false.
                sR = new StreamReader(FileName);
                sData = sR.ReadToEnd();

            }
            catch
            {
                bOK = false;
            }

            try
            {
                if (sR != null)
                    sR.Close();

            }
            catch
            {
            }

            Data = sData;

            return bOK;
		}

        public static bool FileWrite(string FileName, bool bAppend, string Data, out string sErr)
		{
            bool bOK=true;
            sErr = "";

            lock (m_lockObj)
            {
                StreamWriter sW;
                sW = null;
                try
                {
                    // With bAppend false the file is overwritten. With true it is created when
                    // missing and written at the end.
                    sW = new StreamWriter(FileName, bAppend, Encoding.GetEncoding(Utils.encoding));
                    sW.Write(Data);
                }
                catch (Exception E)
                {
                    sErr = "Write To File failed, FileName = " + FileName + " With Error : " + E.Message;
                    bOK = false;
                }
                finally
                {
                    try
                    {
                        if (sW != null)
                            sW.Close();

                    }
                    catch
                    {
                    }
                }
            }
			return bOK;
		}

        public static bool FileWrite(string FileName, bool bAppend, byte[] Data, out string sErr)
        {
            bool bOK = true;
            sErr = "";

            lock (m_lockObj)
            {
                FileStream fileStream;
                BinaryWriter BW;
                fileStream = null;
                BW = null;
                try
                {
                    // Append also creates a missing file, while Create truncates an existing one.
                    if (bAppend)
                        fileStream = new FileStream(FileName, FileMode.Append);
                    else
                        fileStream = new FileStream(FileName, FileMode.Create);

                    BW = new BinaryWriter(fileStream);
                    BW.Write(Data);
                }
                catch (Exception E)
                {
                    sErr = "Write To File failed, FileName = " + FileName + " With Error : " + E.Message;
                    bOK = false;
                }
                finally
                {
                    try
                    {
                        if (BW != null)
                            BW.Close();

                        if (fileStream != null)
                            fileStream.Close();
                    }
                    catch
                    {
                    }
                }
            }
            return bOK;
        }

        /// <summary>
        /// Lets the caller keep one open writer across calls. The first call with BW null opens the
        /// file exclusively. Later calls ignore FileName and bAppend and write to the same stream,
        /// and bClose true closes it. BW is not reset after closing, so the caller must pass null
        /// again before reusing it.
        /// </summary>
        public static bool FileWrite(string FileName, bool bAppend, byte[] Data, out string sErr, ref BinaryWriter BW, bool bClose)
        {
            bool bOK;
            sErr = "";

            lock (m_lockObj)
            {
                FileStream fileStream;

                bOK = true;
                fileStream = null;
                try
                {
                    if (BW==null)
                    { 
                        if (bAppend)
                            fileStream = new FileStream(FileName, FileMode.Append, FileAccess.Write, FileShare.None);
                        else
                            fileStream = new FileStream(FileName, FileMode.Create, FileAccess.Write, FileShare.None);

                        BW = new BinaryWriter(fileStream);
                    }
                    else
                    {
                        fileStream = (FileStream) BW.BaseStream;                    
                    }

                    BW.Write(Data);
                }
                catch (Exception E)
                {
                    sErr = "Write To File failed, FileName = " + FileName + " With Error : " + E.Message;
                    bOK = false;
                }
                finally
                {
                    try
                    {
                        if (bClose)
                        {
                            if (BW != null)
                                BW.Close();

                            if (fileStream != null)
                                fileStream.Close();
                        }
                    }
                    catch
                    {
                    }
                }
            }
            return bOK;
        }

        public static bool FileWriteLine(string FileName, bool bAppend, string Data, out string sErr)
		{
			return (FileWrite(FileName, bAppend, Data + Environment.NewLine, out sErr));
		}

        public static long GetFileSize(string FileName)
        {
            try
            {
                FileInfo fileInfo = new FileInfo(FileName);
                // new FileInfo never yields null. For a missing file Length throws, which lands in
                // the catch and gives 0, the same as an empty file.
                if (fileInfo != null)
                    return (fileInfo.Length);

                return 0;

            }
            catch
            {
                return 0;
            }

        }

        public static bool FileWriteToLog(string FileName, string Data)
        {
            string sErr = "";
            // The entry is always appended with a newline. The error text is discarded, leaving
            // only the bool.
            Data = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss ") + Data;
            return (FileWriteLine(FileName, true, Data, out sErr));
        }

        public static bool FileWriteToLog(LogInfo LogObj, string Data, bool bAddInfo=false)
		{
            // The collected copy has no timestamp and ends with \r\n regardless of
            // Environment.NewLine.
            if (bAddInfo == true)
                    LogObj.m_InfoText = LogObj.m_InfoText + Data + "\r\n" ;

            return (FileWriteToLog(LogObj.LogFile, Data));

		}

        public static void CheckMaxFileSize(string FileName, long MaxSize)
        {
            try
            {
                FileInfo fI = new FileInfo(FileName);
                // A file larger than MaxSize is deleted outright, not truncated. A file of exactly
                // MaxSize is kept, and a missing file is ignored.
                if (fI.Length > MaxSize)
                    fI.Delete();
            }
            catch
            {
            }



        }

        public static byte[] CompressedBytesToBytes(byte[] buf)
        {
            // Each input byte becomes two bytes, its high and low nibble each plus 0x30. 0x12
            // gives 0x31 0x32, and 0xAB gives 0x3A 0x3B, since nibbles above 9 land past the digit
            // range.
            byte[] retBuf = new byte[buf.Length * 2];
            for (int i = 0; i < buf.Length; i++)
            {
                retBuf[i * 2] = (byte)((buf[i] / 16) + 0x30);
                retBuf[i * 2 + 1] = (byte)((buf[i] % 16) + 0x30);
            }
            if (retBuf[retBuf.Length - 1] == 0)
            {
                byte[] tmp = new byte[retBuf.Length - 1];
                Array.Copy(retBuf, tmp, tmp.Length);
                retBuf = tmp;
            }
            return (retBuf);
        }

        public static byte[] CompressedStringToBytes(string str)
        {
            byte[] retBuf = new byte[str.Length * 2];
            for (int i = 0; i < str.Length; i++)
            {
                // Each char is stored as two bytes, low byte first, and a zero final byte is then
                // dropped. "AB" (41 00 42 00) becomes 41 00 42.
                UInt16 word = (UInt16)str[i];
                retBuf[i * 2] = (byte)(word & 0xFF);
                retBuf[i * 2 + 1] = (byte)((word & 0xFF00) >> 8);
            }
            if (retBuf[retBuf.Length - 1] == 0)
            {
                byte[] tmp = new byte[retBuf.Length - 1];
                Array.Copy(retBuf, tmp, tmp.Length);
                retBuf = tmp;
            }
            return (retBuf);
        }

        public static byte[] CompressedStringFromBytes(byte[] arr)
        {
            byte[] byteArr = null;
            // An odd length is padded with a trailing zero byte, restoring the pair that
            // CompressedStringToBytes trimmed.
            if ((arr.Length % 2) != 0)
            {
                byteArr = new byte[arr.Length + 1];
                byteArr[arr.Length - 1] = 0;
                Array.Copy(arr, byteArr, arr.Length);
            }
            else
                byteArr = arr;

            byte[] retByteArr = new byte[byteArr.Length / 2];
            for (int i = 0; i < retByteArr.Length; i++)
            {
                // The cast keeps only the low eight bits, so each result byte equals the first
                // byte of its pair: 41 00 42 gives 41 42.
                retByteArr[i] = (byte)(byteArr[i * 2]+(byteArr[i*2+1] << 8));
            }
            return retByteArr;
        }

        /// <summary>
        /// Decodes as UTF-8. Invalid base64 or a start past the end returns "". A length of 0, or
        /// one running past the end, means to the end.
        /// </summary>
        public static string GetStringFromBase64(string data, int fromIndex = 0, int length = 0)
        {
            string retValue = "";
            try
            {
                Byte[] data64 = Convert.FromBase64String(data);
                if (data64 == null)
                    return ("");
                // With 10 decoded bytes and fromIndex 4, a length of 0 or 20 becomes 6. A negative
                // fromIndex or length makes GetString throw, which returns "".
                if (length == 0 || length > data64.Length - fromIndex)
                    length = data64.Length - fromIndex;
                retValue = Encoding.UTF8.GetString(data64, fromIndex, length);
                return retValue;
            }
            catch
            {
                return ("");
            }
        }
        public static void AutoSetDateTime(System.DateTime DT)
        {
            // SetSystemTime expects UTC, and ToUniversalTime treats a DateTime of unspecified kind
            // as local.
            System.DateTime dt = DT.ToUniversalTime();
            SYSTEMTIME st = new SYSTEMTIME();
            st.wYear = (UInt16)dt.Year;
            st.wMonth = (UInt16)dt.Month;
            st.wDay = (UInt16)dt.Day;
            st.wHour = (UInt16)dt.Hour;
            st.wMinute = (UInt16)dt.Minute;
            st.wSecond = (UInt16)dt.Second;
            try
            {

                // Milliseconds and day of week stay 0, and the bool result is ignored. A refused
                // change, since the call needs the system-time privilege, goes unnoticed.
                SetSystemTime(ref st);
            }
            catch
            {

            }
        }
	}
}
