/*
 * Keeps a JENRInfo record in a text file and converts it to and from strings, using a layout type
 * from DataAccess.GetAssemblyTypeJENRInfo. The path starts from the JENR app setting and is
 * rewritten in the FILE_PATH field by each read or write, either from a caller's FP through
 * GetFilePath or by resolving it against the WorkingDirectory setting, so later calls reuse the
 * last path. GetJENRInfo creates a missing file with default values and recreates it once if it
 * cannot be parsed. WriteChangesToJENRInfo reads the current record first and writes the new one
 * only when jp.CompareTo(JNI) is greater than zero.
 */
using ModelInsideData;
using PRUtility;
using IDAL;
using DALFactory;
using StructSerializer;
using System;
using System.IO;
using System.Configuration;

namespace FileReadWriterDAL
{
    public class JENR : IJENR
    {

        /// <summary>
        /// Starts as a file name or path from configuration and is overwritten by each public read
        /// or write, so it is state shared across calls.
        /// </summary>
        private string FILE_PATH;
        /// <summary>
        /// WorkingDirectory setting passed to Helper.GetfullPath when no FP is given; null if
        /// configuration cannot be read.
        /// </summary>
        private string WD;
        public JENR()
        {
            try
            {
                // A missing or empty JENR setting, or any error reading configuration, falls back
                // to "Jenr.txt".
                FILE_PATH = string.IsNullOrEmpty(ConfigurationManager.AppSettings["JENR"]) ? "Jenr.txt" : ConfigurationManager.AppSettings["JENR"];
            }
            catch
            {
                FILE_PATH = "Jenr.txt";
            }
            if (string.IsNullOrEmpty(FILE_PATH))
            {
                string WD;
                try
                {
                    WD = ConfigurationManager.AppSettings["WorkingDirectory"];
                }
                catch
                {
                    WD = "";
                }
                if ((WD != "") && (WD.Substring(WD.Length - 1, 1) != "\\"))
                {
                    WD += "\\";
                }
                FILE_PATH = WD + "JENR.txt";
            }
            try { this.WD = ConfigurationManager.AppSettings["WorkingDirectory"]; }
            catch { this.WD = null; }
        }
        /// <summary>
        /// Returns null with an error message when no path or layout type is available; otherwise
        /// the parsed record, or null if it still cannot be parsed after one retry.
        /// </summary>
        public JENRInfo GetJENRInfo(out string Err, string FP = null)
        {
            Err = "";
            if (!string.IsNullOrEmpty(FP))
            {
                GetFilePath(FP, out Err);
            }
            else
            {
                FILE_PATH = Helper.GetfullPath(FILE_PATH, WD);
            }
            GenericData GD = new GenericData();
            Type T = null;
            DataAccess.GetAssemblyTypeJENRInfo(ref T);
            if (string.IsNullOrEmpty(FILE_PATH) || (T == null))
            {
                Err = "File path of file DATA is NULL or empty...";
                return null;
            }
            JENRInfo ProcType = null;
            bool ok = true;
            bool reloop = false;
            // Runs at most twice: ok is true only on the first pass, so a bad file is deleted and
            // retried once, and the second pass, finding the file gone, recreates it with default
            // values.
            do
            {
                reloop = false;
                try
                {
                    // A missing file is created empty and seeded with a default JENRInfo before
                    // parsing; if GET_OBJECT then throws, ProcType still holds that default
                    // instance and is returned without a retry.
                    if (!File.Exists(FILE_PATH))
                    {
                        FileInfo FI = new FileInfo(FILE_PATH);
                        FileStream FS = FI.Create();
                        FS.Close();
                        ProcType = new JENRInfo();
                        WriteToJENRInfo(ProcType);
                    }
                    ProcType = GD.GET_OBJECT<JENRInfo>(T, FILE_PATH, out Err);
                }
                catch (Exception ex)
                {
                    PRUtility.Helper.WriteLog(ex.Message);
                }
                // Null here means parsing an existing file failed or threw; if the delete itself
                // fails, reloop stays false and null is returned.
                if (ProcType == null)
                {
                    if (ok == true)
                    {
                        try
                        {
                            Helper.WriteLog("Delete wrong JENR.txt file");
                            File.Delete(FILE_PATH);
                            reloop = true;
                        }
                        catch { }
                    }
                }
                ok = false;
            }
            while (reloop);
            return (ProcType);
        }
        /// <summary>
        /// Sets FILE_PATH from FP. If FP does not exist, or is not a directory and has a file name,
        /// it is used as given. If FP is an existing directory, the file name of the current
        /// FILE_PATH is joined to it, e.g. FP C:\data with FILE_PATH Jenr.txt gives
        /// C:\data\Jenr.txt; when neither case applies, Jenr.txt is joined instead.
        /// </summary>
        private void GetFilePath(string FP, out string Err)
        {
            Err = "";
            if (!string.IsNullOrEmpty(FP))
            {
                FileAttributes? FA = null;
                try
                {
                    // GetAttributes throws for a path that does not exist, which leaves FA null
                    // and sends FP to the first branch.
                    FA = File.GetAttributes(FP);
                }
                catch { FA = null; }
                if (!FA.HasValue || (((FA & FileAttributes.Directory) != FileAttributes.Directory) && !string.IsNullOrEmpty(Path.GetFileName(FP))))
                {
                    FILE_PATH = FP;
                    return;
                }
                if (((FA & FileAttributes.Directory) == FileAttributes.Directory) && FA.HasValue && !string.IsNullOrEmpty(FILE_PATH) && !string.IsNullOrEmpty(Path.GetFileName(FILE_PATH)))
                {
                    FILE_PATH = Path.Combine(FP, Path.GetFileName(FILE_PATH));
                    return;
                }
                FILE_PATH = Path.Combine(FP, "Jenr.txt");
            }
        }

        public bool WriteChangesToJENRInfo(JENRInfo JNI, out string Err, string FP = null)
        {
            Err = "";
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
                if (string.IsNullOrEmpty(FILE_PATH))
                {
                    Err = "Path to file is NULL or Empty";
                    return false;
                }
                // This call is given the FILE_PATH just set above; a null result throws and is
                // logged, giving false.
                JENRInfo jp = GetJENRInfo(out Err, FILE_PATH);
                // Writing happens only when CompareTo returns a positive value; otherwise nothing
                // is written and true is returned. Because GetJENRInfo ran first, the file now
                // exists, possibly holding defaults.
                if (jp.CompareTo(JNI) > 0)
                {
                    Type T = null;
                    DataAccess.GetAssemblyTypeJENRInfo(ref T);
                    GenericData GD = new GenericData();
                    if ((T != null) && (!string.IsNullOrEmpty(FILE_PATH)))
                    {
                        bool Ok = GD.WriteToGenericObject<JENRInfo>(JNI, T, FILE_PATH);
                        return Ok;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                PRUtility.Helper.WriteLog(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Writes JNI to the current FILE_PATH; returns true without writing when the layout type
        /// is unavailable, and false only when an exception is logged.
        /// </summary>
        private bool WriteToJENRInfo(JENRInfo JNI)
        {
            try
            {
                Type T = null;
                DataAccess.GetAssemblyTypeJENRInfo(ref T);
                GenericData GD = new GenericData();
                if ((T != null) && (!string.IsNullOrEmpty(FILE_PATH)))
                {
                    bool Ok = GD.WriteToGenericObject<JENRInfo>(JNI, T, FILE_PATH);
                    return Ok;
                }

                return true;
            }
            catch (Exception ex)
            {
                PRUtility.Helper.WriteLog(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// IS_TANDEM is passed straight through to GET_OBJECT_DATA; blank input, a missing layout
        /// type or a parse exception gives null.
        /// </summary>
        public JENRInfo GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA))
            {
                return null;
            }
            GenericData GD = new GenericData();
            Type T = null;
            JENRInfo ProcType = null;
            DataAccess.GetAssemblyTypeJENRInfo(ref T);
            if (T == null)
            {
                return null;
            }
            try
            {
                ProcType = GD.GET_OBJECT_DATA<JENRInfo>(T, DATA.ToCharArray(), IS_TANDEM);
            }
            catch (Exception ex)
            {
                PRUtility.Helper.WriteLog(ex.Message);
            }
            return (ProcType);
        }

        /// <summary>
        /// Inverse of GetObject: formats d into its record string, giving null when the layout type
        /// is unavailable or formatting throws.
        /// </summary>
        public string GetDataFromObject(JENRInfo d)
        {
            try
            {
                Type T = null;
                DataAccess.GetAssemblyTypeJENRInfo(ref T);
                GenericData GD = new GenericData();
                if (T != null)
                {
                    return GD.GetFromoGenericObject<JENRInfo>(d, T);
                }
                return null;
            }
            catch (Exception ex)
            {
                PRUtility.Helper.WriteLog(ex.Message);
                return null;
            }
        }
    }
}
