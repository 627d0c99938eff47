/*
 * Loads, saves and converts the TecrotShitaZeroInfo_4_2 record through GenericData, using a record
 * type fetched from DataAccess on every call. Each read resolves the stored path again and keeps
 * it, and the write reads first, so it writes where that read looked. GetFilePath is shared with
 * TecrotShitaOne.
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
    /// Reads and writes the floor-limit file for method 0 (1202.txt), the same way TecrotCartPL
    /// handles 1201.txt.
    /// </summary>
    public class TecrotShitaZero : ITecrotShitaZero
    {
        /// <summary>
        /// Overwritten with the resolved path by every GetTecrotShitaZero call; later writes use
        /// that value.
        /// </summary>
        private string FILE_PATH;
        private string WD;

        public TecrotShitaZero()
        {
            try
            {
                // An empty or missing TecrotShitaZero setting falls back to 1202.txt, and so does
                // an exception while reading the configuration.
                this.FILE_PATH = string.IsNullOrEmpty(ConfigurationManager.AppSettings["TecrotShitaZero"]) ? "1202.txt" : ConfigurationManager.AppSettings["TecrotShitaZero"];
            }
            catch
            {
                this.FILE_PATH = "1202.txt";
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

        public TecrotShitaZeroInfo_4_2 GetTecrotShitaZero(out string Err, string FP = null)
        {
            Err = "";
            if (FP != null)
                this.FILE_PATH = GetFilePath(FP, this.FILE_PATH);
            else
                this.FILE_PATH = Helper.GetfullPath(this.FILE_PATH, this.WD);

            Type type = null;
            DataAccess.GetAssemblyTypeTecrotShitaZero(ref type);
            // An empty path or a missing record type stops here with the path error, before
            // GenericData is called.
            if (string.IsNullOrEmpty(this.FILE_PATH) || type == null)
            {
                Err = "ERROR: Path to File not found...";
                return null;
            }
            var T = new GenericData().GET_OBJECT<TecrotShitaZeroInfo_4_2>(type, this.FILE_PATH, out Err);
            if (T != null)
                T.header = new HeaderInfo();
            return T;
        }

        /// <summary>
        /// A directory keeps the current file name inside it; any other path is the file itself.
        /// </summary>
        internal static string GetFilePath(string FP, string FILE_PATH)
        {
            // For example, an FP of "data" that names an existing folder, with FILE_PATH
            // "1202.txt", gives "data\1202.txt". An FP that is not an existing folder, such as
            // "x\1202b.txt", is returned unchanged.
            if (string.IsNullOrEmpty(FP))
                return FILE_PATH;
            if (Directory.Exists(FP))
                return Path.Combine(FP, Path.GetFileName(FILE_PATH));
            return FP;
        }

        /// <summary>
        /// Writes when the file is missing or holds other data; returns true without writing when
        /// the data is the same.
        /// </summary>
        public bool WriteToTecrotShitaZero(TecrotShitaZeroInfo_4_2 t_zero, string FP = null)
        {
            string Err = "";
            try
            {
                var T = this.GetTecrotShitaZero(out Err, FP);
                // When CompareTo is zero or negative, the block is skipped and nothing is written.
                // A result from WriteToGenericObject is returned as it is, and any exception is
                // logged and returns false.
                if (((T == null) && Helper.IsFileNotExist(Err)) || (((T == null) && string.IsNullOrWhiteSpace(Err)) || (T.CompareTo(t_zero) > 0)))
                {
                    Type type = null;
                    DataAccess.GetAssemblyTypeTecrotShitaZero(ref type);
                    if ((type != null) && !String.IsNullOrEmpty(this.FILE_PATH))
                        return new GenericData().WriteToGenericObject<TecrotShitaZeroInfo_4_2>(t_zero, type, this.FILE_PATH, "N");
                }
            }
            catch (Exception e)
            {
                Helper.WriteLog(e.Message);
                return false;
            }
            return true;
        }

        public TecrotShitaZeroInfo_4_2 GetObject(string DATA, bool IS_TANDEM = false)
        {
            Type type = null;
            DataAccess.GetAssemblyTypeTecrotShitaZero(ref type);
            if (string.IsNullOrWhiteSpace(DATA) || type == null)
                return null;
            try
            {
                // IS_TANDEM is passed straight to GET_OBJECT_DATA. Any exception, including one
                // from the header assignment on a null result, is logged, and null is returned.
                var T = new GenericData().GET_OBJECT_DATA<TecrotShitaZeroInfo_4_2>(type, DATA.ToCharArray(), IS_TANDEM);
                T.header = new HeaderInfo();
                return T;
            }
            catch (Exception e)
            {
                Helper.WriteLog(e.Message);
            }
            return null;
        }

        public string GetDataFromObject(TecrotShitaZeroInfo_4_2 d)
        {
            Type type = null;
            DataAccess.GetAssemblyTypeTecrotShitaZero(ref type);
            // Uses the same "N" argument as the write, and returns null when no record type is
            // found.
            return type != null ? new GenericData().GetFromoGenericObject<TecrotShitaZeroInfo_4_2>(d, type, "N") : null;
        }
    }
}
