/*
 * Loads, saves and converts the TecrotShitaOneInfo_4_3 record through GenericData, using a record
 * type fetched from DataAccess on every call. Each read resolves the stored path again and keeps
 * the result. The write reads first, so it writes to the path that read settled on.
 */
using Model;
using PRUtility;
using System;
using DALFactory;
using System.Configuration;
using System.IO;
using IDAL;

namespace FileReadWriterDAL
{
    /// <summary>
    /// Reads and writes the floor-limit file for method 1 (1203.txt), the same way TecrotCartPL
    /// handles 1201.txt.
    /// </summary>
    public class TecrotShitaOne : ITecrotShitaOne
    {
        /// <summary>
        /// Starts as the configured file name and is overwritten with the resolved path by each
        /// GetTecrotShitaOne call.
        /// </summary>
        private string FILE_PATH;
        private string WD;

        public TecrotShitaOne()
        {
            try
            {
                // An empty or missing TecrotShitaOne setting falls back to 1203.txt, and so does
                // an exception while reading the configuration.
                this.FILE_PATH = string.IsNullOrEmpty(ConfigurationManager.AppSettings["TecrotShitaOne"]) ? "1203.txt" : ConfigurationManager.AppSettings["TecrotShitaOne"];
            }
            catch
            {
                this.FILE_PATH = "1203.txt";
            }
            try
            {
                this.WD = ConfigurationManager.AppSettings["WorkingDirectory"];
            }
            catch
            {
                this.WD = null;
            }
        }

        public TecrotShitaOneInfo_4_3 GetTecrotShitaOne(out string Err, string FP = null)
        {
            Err = "";
            // Any non-null FP, even an empty one, goes to GetFilePath. An empty FP returns
            // FILE_PATH unchanged and skips GetfullPath.
            if (FP != null)
                this.FILE_PATH = TecrotShitaZero.GetFilePath(FP, this.FILE_PATH);
            else
                this.FILE_PATH = Helper.GetfullPath(this.FILE_PATH, this.WD);

            Type type = null;
            DataAccess.GetAssemblyTypeTecrotShitaOne(ref type);
            if (string.IsNullOrEmpty(this.FILE_PATH) || type == null)
            {
                Err = "ERROR: Path to File not found...";
                return null;
            }
            // If GET_OBJECT returns null, that null is passed back with its Err text; otherwise
            // the header is replaced with a new HeaderInfo.
            var T = new GenericData().GET_OBJECT<TecrotShitaOneInfo_4_3>(type, this.FILE_PATH, out Err);
            if (T != null)
                T.header = new HeaderInfo();
            return T;
        }

        /// <summary>
        /// Writes when the file is missing or holds other data; returns true without writing when
        /// the data is the same.
        /// </summary>
        public bool WriteToTecrotShitaOne(TecrotShitaOneInfo_4_3 T_ONE, string FP = null)
        {
            string Err = "";
            try
            {
                var T = this.GetTecrotShitaOne(out Err, FP);
                // A write follows when no record came back and Err is either a file-not-found
                // error or blank, or when CompareTo against the new data is positive.
                if (((T == null) && Helper.IsFileNotExist(Err)) || (((T == null) && string.IsNullOrWhiteSpace(Err)) || (T.CompareTo(T_ONE) > 0)))
                {
                    Type type = null;
                    DataAccess.GetAssemblyTypeTecrotShitaOne(ref type);
                    if ((type != null) && !String.IsNullOrEmpty(this.FILE_PATH))
                        return new GenericData().WriteToGenericObject<TecrotShitaOneInfo_4_3>(T_ONE, type, this.FILE_PATH, "N");
                }
            }
            catch (Exception e)
            {
                Helper.WriteLog(e.Message);
                return false;
            }
            return true;
        }

        public TecrotShitaOneInfo_4_3 GetObject(string DATA, bool IS_TANDEM = false)
        {
            Type type = null;
            DataAccess.GetAssemblyTypeTecrotShitaOne(ref type);
            if (string.IsNullOrWhiteSpace(DATA) || type == null)
                return null;
            try
            {
                // Whitespace DATA or a missing record type returns null before parsing. Any
                // exception here, including one from the header assignment, is logged and also
                // returns null.
                var T = new GenericData().GET_OBJECT_DATA<TecrotShitaOneInfo_4_3>(type, DATA.ToCharArray(), IS_TANDEM);
                T.header = new HeaderInfo();
                return T;
            }
            catch (Exception e)
            {
                Helper.WriteLog(e.Message);
            }
            return null;
        }

        public string GetDataFromObject(TecrotShitaOneInfo_4_3 d)
        {
            Type type = null;
            DataAccess.GetAssemblyTypeTecrotShitaOne(ref type);
            // Uses the same "N" argument as the write, and returns null when no record type is
            // found.
            return type != null ? new GenericData().GetFromoGenericObject<TecrotShitaOneInfo_4_3>(d, type, "N") : null;
        }
    }
}
