/*
 * Reads and writes one TkefimIsraInfo_6_1 record as a text file, using the type from
 * DataAccess.GetAssemblyTypeTkefimIsra_6_1 as the layout and GenericData to parse and format it.
 * The file name starts as the "TkefimIsra" app setting, or "1056.txt" by default, and is held in
 * the FILE_PATH field. GetTkefimIsra, WriteTkefimIsra and GetFilePath all overwrite that field, so
 * a path given to one call stays in effect for later calls on the same instance. A write first
 * reads the current file through GetTkefimIsra and replaces it only when the comparison allows.
 * GetObject and GetDataFromObject do the same conversion on strings instead of files.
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
    /// <summary>
    /// Summary description for TkefimIsra.
    /// </summary>
    public class TkefimIsra_6_1 : ITkefimIsra_6_1
    {
        /// <summary>
        /// file name to use
        /// </summary>
        string FILE_PATH;

        /// <summary>
        /// Working directory from the "WorkingDirectory" app setting. It is null when the setting
        /// is missing or unreadable, and it is passed to Helper.GetfullPath together with FILE_PATH
        /// whenever no path is given.
        /// </summary>
        string WD;

        private Lazy<Header> H;

        public TkefimIsra_6_1()
        {
            try
            {

                // An empty or missing setting falls back to "1056.txt"; the catch covers a
                // configuration that cannot be loaded.
                FILE_PATH = string.IsNullOrEmpty(ConfigurationManager.AppSettings["TkefimIsra"]) ? "1056.txt" : ConfigurationManager.AppSettings["TkefimIsra"];
            }
            catch
            {
                FILE_PATH = "1056.txt";
            }

            try
            {
                WD = ConfigurationManager.AppSettings["WorkingDirectory"];
            }
            catch
            {
                WD = null;
            }
            H = new Lazy<Header>();
        }

        /// <summary>
        /// Resolves the path, then parses the file into a record. On failure it returns null with
        /// Err holding the path error or GET_OBJECT's message, or with Err left empty when the
        /// layout type is not found. WriteTkefimIsra uses these Err values to decide whether to
        /// write.
        /// </summary>
        public TkefimIsraInfo_6_1 GetTkefimIsra(out string Err, string FP = null)
        {
            Err = "";
            if (FP != null)
            {
                try
                {
                    #region Check Passed in File Path

                    // Rewrites the FILE_PATH field from FP. An exception here clears FILE_PATH,
                    // which the check below turns into the path error.
                    GetFilePath(FP, out Err);

                    #endregion
                }
                catch (Exception ex)
                {
                    Err = ex.Message;
                    FILE_PATH = null;
                }
            }
            else
            {
                // With no FP, the stored path is expanded against WD and the result is kept in the
                // field for later calls.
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

            // Fills REF_ASS with the type GenericData reads the file through; when it stays null,
            // reading stops.
            DataAccess.GetAssemblyTypeTkefimIsra_6_1(ref REF_ASS);

            if (string.IsNullOrEmpty(FILE_PATH) || REF_ASS == null) return null;

            var TII = GD.GET_OBJECT<TkefimIsraInfo_6_1>(REF_ASS, FILE_PATH, out Err);
            if (TII != null && header != null)
            {
                // The returned record's header is set to a new, default HeaderInfo, whatever
                // GET_OBJECT put there.
                TII.header = header;
                return TII;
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
            // Chooses FILE_PATH from FP. A path that does not exist or cannot be inspected, or an
            // existing non-directory with a file name, is used as is. For a directory, the current
            // file name is kept, so "C:\data" with a FILE_PATH of "1056.txt" gives
            // "C:\data\1056.txt". A directory with no current file name gives FP plus "Data.txt".
            // An empty FP leaves FILE_PATH unchanged.
            if (!string.IsNullOrEmpty(FP))
            {
                FileAttributes? FA = null;
                try
                {
                    // A missing path is one case that throws here; the catch turns every such
                    // failure into null, which the next test treats as a plain file path.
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
        /// Write TkefimIsraInfo_6_1 to GenericObject and FileSystem using Names from .config files..
        /// </summary>
        public bool WriteTkefimIsra(TkefimIsraInfo_6_1 TII, string FP = null)
        {
            // Err only receives messages from the read. Failures are reported by logging and
            // returning false, not through Err.
            string Err = "";
            try
            {
                if (FP != null)
                {
                    try
                    {

                        #region Check Passed in File Path

                        GetFilePath(FP, out Err);

                        #endregion
                    }
                    catch
                    {

                        // Rethrown to the outer catch, which logs it and makes the method return
                        // false.
                        throw;
                    }

                }
                else
                {
                    FILE_PATH = Helper.GetfullPath(FILE_PATH, WD);
                }
                if (string.IsNullOrEmpty(FILE_PATH)) { throw new ApplicationException("ERROR: Path to File not found..."); }
                TkefimIsraInfo_6_1 Temp;
                // Called with the FILE_PATH just set above, so the existing file is read from
                // the same place the write goes to.
                Temp = GetTkefimIsra(out Err, FILE_PATH);

                // Writes when no file exists, when reading failed without an error, or when the
                // stored data compares as greater than TII. Any other read error leaves the file
                // untouched and, through the catch below, the method returns false.
                if ((Temp == null && Helper.IsFileNotExist(Err)) ||
                    (Temp == null && string.IsNullOrWhiteSpace(Err)) ||
                    Temp.CompareTo(TII) > 0)
                {
                    Type REF_ASS = null;
                    DataAccess.GetAssemblyTypeTkefimIsra_6_1(ref REF_ASS);

                    GenericData GD = new GenericData();
                    if (REF_ASS != null && !string.IsNullOrEmpty(FILE_PATH))
                    {
                        // Returns WriteToGenericObject's result directly. When the comparison
                        // keeps the stored data, control falls through and the method returns true
                        // without writing.
                        return GD.WriteToGenericObject<TkefimIsraInfo_6_1>(TII, REF_ASS, FILE_PATH, "N");
                    }
                }
            }
            catch (Exception Ex)
            {
                Helper.WriteLog(Ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Parses a record from DATA instead of from a file, passing IS_TANDEM straight to
        /// GET_OBJECT_DATA. Blank DATA or a missing layout type gives null, and a parsing exception
        /// is logged and also yields null.
        /// </summary>
        public TkefimIsraInfo_6_1 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA)) return null;
            HeaderInfo header = new HeaderInfo();
            GenericData GD = new GenericData();
            Type REF_ASS = null;
            TkefimIsraInfo_6_1 TII = null;
            DataAccess.GetAssemblyTypeTkefimIsra_6_1(ref REF_ASS);
            if (REF_ASS == null) { return null; }
            try
            {
                TII = GD.GET_OBJECT_DATA<TkefimIsraInfo_6_1>(REF_ASS, DATA.ToCharArray(), IS_TANDEM);

                if (TII != null && header != null)
                {
                    TII.header = header;
                    return TII;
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
            return TII;
        }

        /// <summary>
        /// Formats V back into text through the same layout type, with the same "N" argument the
        /// write uses. A missing type or any logged exception gives null.
        /// </summary>
        public string GetDataFromObject(TkefimIsraInfo_6_1 V)
        {
            try
            {
                Type REF_ASS = null;
                DataAccess.GetAssemblyTypeTkefimIsra_6_1(ref REF_ASS);
                GenericData GD = new GenericData();
                if (REF_ASS != null)
                {
                    return GD.GetFromoGenericObject<TkefimIsraInfo_6_1>(V, REF_ASS, "N");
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
