/*
 * Reads and writes one VectorInfo_5_11 record as text through GenericData, using the type from
 * DataAccess.GetAssemblyTypeVector11 as the layout. The path starts as the "Vector11" app setting,
 * or "1311.txt" by default, and is held in the FILE_PATH field. GetVector_5_11,
 * WriteToVectorInfo_5_11 and GetFilePath all rewrite that field, so a path passed once is kept for
 * later calls. A write reads the current file first and replaces it only when the file is missing
 * or its record compares greater. GetObject and GetDataFromObject convert between strings and
 * records without touching files.
 */
using Model;
using DALFactory;
using System;
using System.IO;
using PRUtility;
using System.Linq;
using StructSerializer;
using System.Configuration;
using IDAL;

namespace FileReadWriterDAL
{
    public class Vector_5_11 : IVector_5_11
    {
        /// <summary>
        /// file name to use
        /// </summary>
        string FILE_PATH;

        /// <summary>
        /// Working directory setting. It is null when missing or unreadable, and it is combined
        /// with FILE_PATH by Helper.GetfullPath when no FP is given.
        /// </summary>
        string WD;

        public int INDEX_POSITION { set; get; }

        public Vector_5_11()
        {
            INDEX_POSITION = -1;

            try
            {
                FILE_PATH = string.IsNullOrEmpty(ConfigurationManager.AppSettings["Vector11"]) ? "1311.txt" : ConfigurationManager.AppSettings["Vector11"];
            }
            catch
            {
                FILE_PATH = "1311.txt";
            }

            try
            {
                WD = ConfigurationManager.AppSettings["WorkingDirectory"];
            }
            catch
            {
                WD = null;
            }
        }

        public VectorInfo_5_11 GetVector_5_11(out string Err, string FP = null)
        {
            Err = "";
            if (!string.IsNullOrEmpty(FP))
            {
                // GetFilePath is called without a surrounding try, so any exception from it
                // reaches the caller.
                GetFilePath(FP, out Err);
            }
            else
            {
                // The expanded path is stored back in the field, so it becomes the input to the
                // next expansion.
                FILE_PATH = Helper.GetfullPath(FILE_PATH, WD);
            }

            if (string.IsNullOrEmpty(FILE_PATH))
            {
                Err = "ERROR: Path to File not found...";
                return null;
            }

            HeaderInfo header = new HeaderInfo();
            GenericData GD = new GenericData();
            Type REF_ASS = null;

            DataAccess.GetAssemblyTypeVector11(ref REF_ASS);
            if (string.IsNullOrEmpty(FILE_PATH) || REF_ASS == null) return null;

            // Err carries GET_OBJECT's message when parsing fails, and a result gets a new,
            // default HeaderInfo below.
            var V11 = GD.GET_OBJECT<VectorInfo_5_11>(REF_ASS, FILE_PATH, out Err);
            if (V11 != null && header != null)
            {
                V11.header = header;
                return V11;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// used to get and validate file path
        /// </summary>
        private void GetFilePath(string FP, out string Err)
        {
            Err = "";
            // Chooses FP as given when it does not exist, cannot be inspected, or is a
            // non-directory with a file name. For a directory, the current file name is joined to
            // it, so "E:\v" with "1311.txt" gives "E:\v\1311.txt". A directory with no current
            // file name gives FP plus "Data.txt". An empty FP changes nothing.
            if (!string.IsNullOrEmpty(FP))
            {
                FileAttributes? FA = null;
                try
                {
                    FA = File.GetAttributes(FP);
                }
                catch
                {
                    FA = null;
                }

                if (FA == null || ((FA & FileAttributes.Directory) != FileAttributes.Directory
                               && !string.IsNullOrEmpty(Path.GetFileName(FP))))
                {
                    FILE_PATH = FP;
                }
                else if (FA != null && (FA & FileAttributes.Directory) == FileAttributes.Directory
                                    && !string.IsNullOrEmpty(FILE_PATH)
                                    && !string.IsNullOrEmpty(Path.GetFileName(FILE_PATH)))
                {
                    FILE_PATH = Path.Combine(FP, Path.GetFileName(FILE_PATH));
                }
                else
                {
                    FILE_PATH = Path.Combine(FP, "Data.txt");
                }

            }

        }

        /// <summary>
        /// Write VectorInfo_5_11 to GenericObject and FileSystem using Names from .config files..
        /// </summary>
        public bool WriteToVectorInfo_5_11(VectorInfo_5_11 V11, string FP = null)
        {
            // A null record returns false. Every other failure, including a read error that makes
            // CompareTo throw, is logged and rethrown.
            if (V11 == null) return false;
            string Err = "";
            try
            {
                if (!string.IsNullOrEmpty(FP))
                {
                    GetFilePath(FP, out Err);
                }
                else
                {
                    FILE_PATH = Helper.GetfullPath(FILE_PATH, WD);
                }

                if (string.IsNullOrEmpty(FILE_PATH)) { throw new ApplicationException("ERROR: Path to File not found..."); }
                VectorInfo_5_11 V11Ret;
                // Called with the FILE_PATH just resolved, so it reads the same file.
                V11Ret = GetVector_5_11(out Err, FILE_PATH);

                // Writes when the file is missing, when the read failed without an error, or when
                // the stored record compares greater than V11. Otherwise the method returns true
                // with the file unchanged.
                if ((V11Ret == null && Helper.IsFileNotExist(Err)) ||
                    (V11Ret == null && string.IsNullOrWhiteSpace(Err)) ||
                    V11Ret.CompareTo(V11) > 0)
                {
                    Type REF_ASS = null;
                    DataAccess.GetAssemblyTypeVector11(ref REF_ASS);

                    GenericData GD = new GenericData();
                    if (REF_ASS != null && !string.IsNullOrEmpty(FILE_PATH))
                    {
                        return GD.WriteToGenericObject<VectorInfo_5_11>(V11, REF_ASS, FILE_PATH, "N");
                    }
                }
            }
            catch (Exception Ex)
            {
                Helper.WriteLog(Ex.Message);
                throw;
            }
            return true;
        }

        /// <summary>
        /// Parses DATA instead of a file, passing IS_TANDEM to GET_OBJECT_DATA. Blank DATA, a
        /// missing type or a logged exception gives null, and a parsed record gets a new, default
        /// HeaderInfo.
        /// </summary>
        public VectorInfo_5_11 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA)) return null;
            HeaderInfo header = new HeaderInfo();
            GenericData GD = new GenericData();
            Type REF_ASS = null;
            VectorInfo_5_11 V11 = null;
            DataAccess.GetAssemblyTypeVector11(ref REF_ASS);
            if (REF_ASS == null) { return null; }
            try
            {
                V11 = GD.GET_OBJECT_DATA<VectorInfo_5_11>(REF_ASS, DATA.ToCharArray(), IS_TANDEM);

                if (V11 != null && header != null)
                {
                    V11.header = header;
                    return V11;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                Helper.WriteLog(ex.Message);
            }
            return V11;
        }

        /// <summary>
        /// Turns V into text through the layout type, with the "N" argument the write uses. A
        /// missing type or a logged exception gives null.
        /// </summary>
        public string GetDataFromObject(VectorInfo_5_11 V)
        {
            try
            {
                Type REF_ASS = null;
                DataAccess.GetAssemblyTypeVector11(ref REF_ASS);
                GenericData GD = new GenericData();
                if (REF_ASS != null)
                {
                    return GD.GetFromoGenericObject<VectorInfo_5_11>(V, REF_ASS, "N");
                }
            }
            catch (Exception ex)
            {
                Helper.WriteLog(ex.Message);
                return null;
            }
            return null;
        }
    }
}
