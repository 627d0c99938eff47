/*
 * Loads, stores and converts a single VectorInfo_5_93 record, handing the actual serialisation to
 * GenericData together with a Type obtained from DALFactory.DataAccess. Each read or write
 * resolves the file path and writes the result back into FILE_PATH, so later calls start from the
 * last resolved path rather than the configured one. WriteToVectorInfo_5_93 reads the current file
 * through GetVector_5_93 before choosing whether to overwrite it. Failures surface as Err text,
 * null or false, and caught exceptions are passed to PRUtility.Helper.WriteLog.
 */
using Model;
using StructSerializer;
using System;
using System.Configuration;
using System.IO;
using System.Xml.Serialization;
using DALFactory;
using PRUtility;

namespace FileReadWriterDAL
{
    public class Vector_5_93 : IDAL.IVector_5_93
    {
        /// <summary>
        /// Starts as the configured file name and is overwritten by every path resolution, so it
        /// carries over between calls.
        /// </summary>
        private string FILE_PATH;
        private string WD;
        public int INDEX_POSITION { get; set; }
        public Vector_5_93()
        {
            INDEX_POSITION = -1;
            try
            {
                // A missing or empty Vector93 setting, or any failure reading it, falls back to
                // the relative name 1393.txt.
                FILE_PATH = string.IsNullOrEmpty(System.Configuration.ConfigurationManager.AppSettings["Vector93"]) ? @"1393.txt" :
                           System.Configuration.ConfigurationManager.AppSettings["Vector93"];
            }
            catch { FILE_PATH = @"1393.txt"; }
            try
            {
                WD = System.Configuration.ConfigurationManager.AppSettings["WorkingDirectory"];
            }
            catch { WD = null; }
        }
        public VectorInfo_5_93 GetVector_5_93(out string Err, string FP = null)
        {
            Err = "";
            if (FP != null)
            {
                // A throw during resolution clears FILE_PATH, so the not-found branch below runs
                // and its message replaces the exception text in Err.
                try { GetFilePath(FP, out Err); }
                catch (Exception ex) { Err = ex.Message; FILE_PATH = null; }
            }
            else
                FILE_PATH = PRUtility.Helper.GetfullPath(FILE_PATH, WD);
            if (string.IsNullOrEmpty(FILE_PATH))
            {
                Err = "ERROR: Path to File not found...";
                return null;
            }

            HeaderInfo header = new HeaderInfo();
            GenericData objGenericData = new GenericData();
            Type AssemblyType = null;
            // The serializer needs the record's Type; if none comes back, null is returned with
            // Err still empty.
            DALFactory.DataAccess.GetAssemblyTypeVector93(ref AssemblyType);
            if (string.IsNullOrEmpty(FILE_PATH) || AssemblyType == null)
            {
                return null;
            }
            // GET_OBJECT reports its own failures through Err; on success the result receives a
            // freshly constructed HeaderInfo, not one read from the file.
            VectorInfo_5_93 objVectorInfo_5_93 = objGenericData.GET_OBJECT<VectorInfo_5_93>(AssemblyType, FILE_PATH, out Err);

            if (objVectorInfo_5_93 != null && header != null)
            {
                objVectorInfo_5_93.header = header;
                return objVectorInfo_5_93;
            }
            return null;

        }
        /// <summary>
        /// Resolves FP into FILE_PATH. A path whose attributes can't be read, such as one not yet
        /// created, or an existing file with a name part, is used directly. An existing directory
        /// is joined with the current file name; for example, FP C:\out and FILE_PATH 1393.txt give
        /// C:\out\1393.txt. Any other case joins FP with Data.txt. A null or empty FP leaves
        /// FILE_PATH as it was.
        /// </summary>
        private void GetFilePath(string FP, out string Err)
        {
            Err = "";
            if (!string.IsNullOrEmpty(FP))
            {
                FileAttributes? _FA = null;
                try { _FA = File.GetAttributes(FP); }
                catch { _FA = null; }
                if (_FA == null || ((_FA & FileAttributes.Directory) != FileAttributes.Directory
                    && !string.IsNullOrEmpty(Path.GetFileName(FP))))
                    FILE_PATH = FP;
                else if ((_FA & FileAttributes.Directory) == FileAttributes.Directory &&
                    (!string.IsNullOrEmpty(FILE_PATH)) && !string.IsNullOrEmpty(Path.GetFileName(FILE_PATH)))
                {
                    FILE_PATH = Path.Combine(FP, Path.GetFileName(FILE_PATH));
                }
                else
                {
                    FILE_PATH = Path.Combine(FP, @"Data.txt");
                }
            }
        }
        public bool WriteToVectorInfo_5_93(VectorInfo_5_93 V93, string FP = null)
        {
            string Err = "";
            try
            {
                if (FP != null)
                {
                    // Exceptions from path resolution reach the outer catch, so they are logged
                    // and the method returns false.
                    try { GetFilePath(FP, out Err); }
                    catch { throw; }
                }
                else
                    FILE_PATH = PRUtility.Helper.GetfullPath(FILE_PATH, WD);
                if (string.IsNullOrEmpty(FILE_PATH))
                {
                    throw new ApplicationException("ERROR: Path to File not found...");
                }
                // Reads from the path just resolved, which is passed on as FP, so FILE_PATH stays
                // as it is.
                var v = GetVector_5_93(out Err, FILE_PATH);
                // Writes only when the read found no object and Err either reports a missing file
                // or is blank, or when the stored object's CompareTo against V93 is positive. A
                // stored object that compares zero or less means nothing is written, and true is
                // still returned.
                if ((v == null && PRUtility.Helper.IsFileNotExist(Err)) ||
                    ((v == null && string.IsNullOrWhiteSpace(Err)) || v.CompareTo(V93) > 0))
                {
                    Type AssemblyType = null;
                    DALFactory.DataAccess.GetAssemblyTypeVector93(ref AssemblyType);
                    GenericData objGenericData = new GenericData();
                    // Without a Type, the write is skipped and control falls through to return
                    // true.
                    if (AssemblyType != null && !string.IsNullOrEmpty(FILE_PATH))
                        return objGenericData.WriteToGenericObject<VectorInfo_5_93>(V93, AssemblyType, FILE_PATH, "N");
                }
            }
            catch (Exception ex)
            {
                PRUtility.Helper.WriteLog(ex.Message);
                return false;
            }
            return true;
        }
        public VectorInfo_5_93 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA))
            {
                return null;
            }
            HeaderInfo header = new HeaderInfo();
            GenericData objGenericData = new GenericData();
            Type AssemblyType = null;
            VectorInfo_5_93 objVectorInfo_5_93 = null;
            DALFactory.DataAccess.GetAssemblyTypeVector93(ref AssemblyType);
            if (AssemblyType == null)
            {
                return null;
            }
            try
            {
                // Parses the given characters using the IS_TANDEM flag; no file is read and
                // FILE_PATH is untouched.
                objVectorInfo_5_93 = objGenericData.GET_OBJECT_DATA<VectorInfo_5_93>(AssemblyType, DATA.ToCharArray(), IS_TANDEM);

                if (objVectorInfo_5_93 != null && header != null)
                {
                    objVectorInfo_5_93.header = header;
                    return objVectorInfo_5_93;
                }
                return null;
            }
            catch (Exception ex)
            {
                PRUtility.Helper.WriteLog(ex.Message);
            }
            // Reached only after a logged exception; returns whatever was assigned, which is null
            // if the parse itself threw.
            return objVectorInfo_5_93;
        }
        public string GetDataFromObject(VectorInfo_5_93 d)
        {
            try
            {
                Type AssemblyType = null;
                DALFactory.DataAccess.GetAssemblyTypeVector93(ref AssemblyType);
                GenericData objGenericData = new GenericData();
                // Turns d into text with the same Type and "N" argument that file writes use;
                // returns null when no Type is available.
                if (AssemblyType != null)
                    return objGenericData.GetFromoGenericObject<VectorInfo_5_93>(d, AssemblyType, "N");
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
