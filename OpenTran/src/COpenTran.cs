using System;
using System.IO;
using System.Reflection;
using EmvTran;
using ModelInsideData;

namespace OpenTran
{
    /// <summary>
    /// Opens a transaction file: reads its records through clsTran, decrypted with the retailer
    /// number of START, and writes each record's ISO fields readably, one "name = value" line
    /// each, to the log file.
    /// </summary>
    public class COpenTran
    {
        private string m_LogFile;
        private string m_TranFile;

        public COpenTran(string logFile, string tranFile)
        {
            m_LogFile = logFile;
            m_TranFile = tranFile;
        }

        /// <summary>
        /// Returns 0 when every record was written; -1 when START can't be read or the log file
        /// can't be written, else the clsTran status of the open or of the record that failed.
        /// </summary>
        public int OpenTranProc()
        {
            string errMsg = "";
            StartInfo start = new BLL.Start().GetStartInfo(out errMsg);
            if (errMsg != "" || start == null)
            {
                return -1;
            }

            clsTran tran = new clsTran();
            tran.folderName = "";
            tran.fileName = m_TranFile;
            tran.retailerNum = start.RetailerNumber_s;
            tran.openR();
            if (tran.status != 0)
            {
                return tran.status;
            }

            try
            {
                using (StreamWriter log = new StreamWriter(m_LogFile, false))
                {
                    string record = "";
                    byte[] buff = null;
                    clsISO iso = null;
                    int recordNumber = 0;
                    int ret;
                    // readAndConvert returns 1 at the end of the file.
                    while ((ret = tran.readAndConvert(ref record, ref buff, ref iso)) == 0)
                    {
                        recordNumber++;
                        log.WriteLine("Record " + recordNumber.ToString());
                        WriteFields(log, "", iso);
                        log.WriteLine();
                    }
                    if (ret != 1)
                    {
                        log.WriteLine("Record " + (recordNumber + 1).ToString() + " error (" + ret.ToString() + "): " + tran.sException);
                        return ret;
                    }
                }
            }
            catch (Exception)
            {
                return -1;
            }
            finally
            {
                tran.closeR();
            }
            return 0;
        }

        /// <summary>
        /// Writes the fields that the record holds; a composite field's sub-fields are named after it,
        /// e.g. "messageSpecs_59.uid".
        /// </summary>
        private static void WriteFields(StreamWriter log, string prefix, object obj)
        {
            foreach (PropertyInfo prop in obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (prop.GetIndexParameters().Length > 0)
                {
                    continue;
                }
                object val = prop.GetValue(obj, null);
                if (!(val is General) || !((General)val).bIsExist)
                {
                    continue;
                }
                if (val is Field)
                {
                    if (!string.IsNullOrEmpty(((Field)val).value))
                    {
                        log.WriteLine(prefix + prop.Name + " = " + ((Field)val).value);
                    }
                }
                else
                {
                    WriteFields(log, prefix + prop.Name + ".", val);
                }
            }
        }
    }
}
