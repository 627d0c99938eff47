/*
 * Reads and writes a single DataInfo record stored in a text file, and converts such a record to
 * and from a string. The target path is kept in the FILE_PATH field: the constructor sets it from
 * configuration, and each read or write call rewrites it, either from the FP argument through
 * GetFilePath or by combining it with the working directory. Later calls start from whatever path
 * the last call left there. A read creates the file with a default record when it is missing, and
 * retries once after deleting a file that could not be parsed. Serialization is handed to
 * GenericData, using a type obtained from DataAccess on each call.
 */
namespace FileReadWriterDAL
{
    using System;
    using System.IO;
    using System.Linq;
    using ModelInsideData;
    using StructSerializer;
    using PRUtility;
    using IDAL;
    using DALFactory;

    /// <summary>
    /// Class Data
    /// </summary>
    public class Data : IData
    {
        #region Variables
        /// <summary>
        /// Current data file path, shared by all methods and overwritten on each GetDataInfo or
        /// WriteChangesToDataInfo call.
        /// </summary>
        private string FILE_PATH;
        //path to working directory
        private string WD;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="Data"/> class.
        /// </summary>
        public Data()
        {
            try
            {
                // Uses the DATA app setting when it is present and non-empty, otherwise the bare
                // name Data.txt; any configuration failure also falls back to Data.txt.
                FILE_PATH = string.IsNullOrEmpty(System.Configuration.ConfigurationManager.AppSettings["DATA"]) ? "Data.txt" : System.Configuration.ConfigurationManager.AppSettings["DATA"];
            }
            catch
            {
                FILE_PATH = "Data.txt";
            }

            if (string.IsNullOrEmpty(FILE_PATH))
            {
                //get working directory from config, if not defined set to empty
                string WD;
                try
                {
                    WD = System.Configuration.ConfigurationManager.AppSettings["WorkingDirectory"];

                    if (WD == null)
                        WD = "";
                }
                catch
                {
                    WD = "";
                }

                if (!String.IsNullOrEmpty(WD))
                        if (!WD.EndsWith("\\"))
                    WD += '\\';
                FILE_PATH = WD + "DATA.txt";
            }

            try
            {
                // Working directory passed to GetfullPath when no FP is given; stays null when the
                // key is absent or reading the configuration throws.
                WD = System.Configuration.ConfigurationManager.AppSettings["WorkingDirectory"];
            }
            catch
            {
                //working direcory is not defined
                WD = null;
            }
        }

        /// <summary>
        /// Gets the data_info.
        /// </summary>
        /// <param name="Err">The Error:</param>
        /// <param name="FP">The file path.</param>
        /// <returns>ModelInsideData.DataInfo.</returns>
        public ModelInsideData.DataInfo GetDataInfo(out string Err, string FP = null)
        {
            // Err is reset here, but GetFilePath or GET_OBJECT below may overwrite it.
            Err = "";

            //check file path
            if (!String.IsNullOrEmpty(FP))
            {
                //create full path from file name or source directory
                GetFilePath(FP, out Err);
            }
            else
                FILE_PATH = Helper.GetfullPath(FILE_PATH, WD);
            GenericData gn = new GenericData();
            Type d_inf_tp = null;
              DataAccess.GetAssemblyTypeDataInfo(ref d_inf_tp);
            // Returns null with an error message when path resolution produced nothing or no
            // DataInfo type was found.
            if (string.IsNullOrEmpty(FILE_PATH) || d_inf_tp == null)
            {
                Err = "File path of file DATA is NULL or empty...";
                return null;
            }
            DataInfo DI = null;

            // Allows at most two passes: the first reads normally, and if it yields no record the
            // file is deleted so the second pass recreates it with defaults.
            bool firstTry = true;
            bool retry = false;

            do
            {
                retry = false;

                try
                {
                    // A missing file is created empty and closed to release its handle, then
                    // filled with a default DataInfo through WriteToDataInfo before being read
                    // back.
                    if (!File.Exists(FILE_PATH))
                    {
                        FileInfo fi = new FileInfo(FILE_PATH);
                        FileStream fs = fi.Create();
                        fs.Close();

                        DI = new DataInfo();

                        WriteToDataInfo(DI);
                    }

                    // If GET_OBJECT throws after a new file was seeded, DI still holds the default
                    // object created above, so no retry happens and that default is returned.
                    DI = gn.GET_OBJECT<DataInfo>(d_inf_tp, FILE_PATH, out Err);
                }
                catch (Exception e)
                {
                    Helper.WriteLog(e.Message);
                }
                if (DI == null)
                {
                    // Example: a corrupt file reads as null on pass one, so it is deleted and
                    // retry is set; pass two finds no file, seeds defaults and reads them. If the
                    // delete throws, retry stays false and null is returned.
                    if (firstTry)
                    {
                        try
                        {
                            Helper.WriteLog("Delete wrong DATA.txt file");
                            File.Delete(FILE_PATH);
                            retry = true;
                        }
                        catch
                        {
                        }
                    }
                }
                // Clearing firstTry means a second failed read cannot trigger a third pass.
                firstTry = false;
            }
            while (retry);

            return DI;
        }

        /// <summary>
        /// Gets the file path.
        /// </summary>
        /// <param name="FP">The file path.</param>
        /// <param name="Err">The error.</param>
        private void GetFilePath(string FP, out string Err)
        {
            // Err is always empty on return; the outcome shows only in FILE_PATH.
            Err = "";
            if (!String.IsNullOrEmpty(FP))
            {
                // Example: FP D:\in, an existing directory, with FILE_PATH MyData.txt gives
                // D:\in\MyData.txt; if FILE_PATH has no file name part, Data.txt is appended
                // instead.
                FileAttributes? FileAttr = null;
                try
                {
                    // GetAttributes throws for a path that does not exist, so such a path leaves
                    // FileAttr null and is taken as a file path exactly as given.
                    FileAttr = File.GetAttributes(FP);
                }
                catch
                {
                    FileAttr = null;
                }

                //parameter is File
                if (FileAttr == null || ((FileAttr & FileAttributes.Directory) != FileAttributes.Directory &&
                (!string.IsNullOrEmpty(Path.GetFileName(FP)))))
                {
                    //call - common path with file name
                    FILE_PATH = FP;
                }
                else
                {
                    //parameter is Directory

                    if ((FileAttr != null && (FileAttr & FileAttributes.Directory) == FileAttributes.Directory) &&
                   (!String.IsNullOrEmpty(FILE_PATH) && !String.IsNullOrEmpty(Path.GetFileName(FILE_PATH))))
                    {
                        //call - path + file name
                        FILE_PATH = Path.Combine(FP, Path.GetFileName(FILE_PATH));
                    }
                    else
                    {
                        //call - path + default file name
                        FILE_PATH = Path.Combine(FP, "Data.txt");
                    }
                }
            }
        }

        /// <summary>
        /// Writes the changes to data_info.
        /// </summary>
        /// <param name="d">The current data_info.</param>
        /// <param name="Err">The error.</param>
        /// <param name="FP">The file path.</param>
        /// <returns>True  - if data saved.</returns>
        public bool WriteChangesToDataInfo(DataInfo d, out string Err, string FP = null)
        {
            Err = "";
            try
            {
                //check file path
                if (!string.IsNullOrEmpty(FP))
                {
                    //create full path from file name or source directory
                    GetFilePath(FP, out Err);
                }
                else
                    FILE_PATH = Helper.GetfullPath(FILE_PATH, WD);
                // Only the else branch can clear the path here, since GetFilePath leaves FILE_PATH
                // unchanged or assigns a non-empty value.
                if (string.IsNullOrEmpty(FILE_PATH))
                {
                    Err += " Path to file is NULL or Empty ";
                    return false;
                }
                // Reading through GetDataInfo with the resolved path leaves FILE_PATH unchanged
                // and creates the file with defaults if it is missing; a null result makes
                // CompareTo below throw, and the catch turns that into false.
                ModelInsideData.DataInfo DI = GetDataInfo(out Err, FILE_PATH);

                // The record is written only when CompareTo returns a positive value; otherwise
                // nothing is written and the method still returns true.
                if (DI.CompareTo(d) > 0)
                {
                    Type d_inf_tp = null;
                      DataAccess.GetAssemblyTypeDataInfo(ref d_inf_tp);
                    GenericData gn = new GenericData();
                    if ((d_inf_tp
                        != null) && (!string.IsNullOrEmpty(FILE_PATH)))
                        return gn.WriteToGenericObject<ModelInsideData.DataInfo>(d, d_inf_tp, FILE_PATH, "N");
                }
            }
            catch (Exception e)
            {
                // Any exception from resolving, reading or writing is logged and reported as
                // false.
                Helper.WriteLog(e.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes to data_info.
        /// </summary>
        /// <param name="DI">The DataInfo.</param>
        /// <returns>bool.</returns>
        private bool WriteToDataInfo(ModelInsideData.DataInfo DI)
        {
            // Writes DI to the current FILE_PATH; GetDataInfo uses this to seed a new file and
            // ignores the return value.
            try
            {
                Type d_inf_tp = null;
                  DataAccess.GetAssemblyTypeDataInfo(ref d_inf_tp);
                GenericData gn = new GenericData();
                if ((d_inf_tp
                    != null) && (!string.IsNullOrEmpty(FILE_PATH)))
                    return gn.WriteToGenericObject<ModelInsideData.DataInfo>(DI, d_inf_tp, FILE_PATH, "N");
            }
            catch (Exception e)
            {
                Helper.WriteLog(e.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gets the data_info.
        /// </summary>
        /// <param name="DATA">The data.</param>
        /// <returns>ModelInsideData.DataInfo.</returns>
        public ModelInsideData.DataInfo GetObject(string DATA)
        {
            // Parses a record from the given text instead of a file; blank input returns null
            // without touching FILE_PATH.
            if (string.IsNullOrWhiteSpace(DATA))
                return null;
            GenericData gn = new GenericData();
            Type d_inf_tp = null;
            DataInfo DI = null;
            DataAccess.GetAssemblyTypeDataInfo(ref d_inf_tp);
            if (d_inf_tp == null)
                return null;
            try
            {
                // A parse exception is logged and leaves DI null, which is then returned.
                DI = gn.GET_OBJECT_DATA<DataInfo>(d_inf_tp, DATA.ToCharArray(), false);
            }
            catch (Exception e)
            {
                Helper.WriteLog(e.Message);
            }

            return DI;
        }

        /// <summary>
        /// Gets the data_info as string.
        /// </summary>
        /// <param name="d">The Data info.</param>
        /// <returns>System.String.</returns>
        public string GetDataFromObject(ModelInsideData.DataInfo d)
        {
            try
            {
                Type d_inf_tp = null;
                  DataAccess.GetAssemblyTypeDataInfo(ref d_inf_tp);
                GenericData gn = new GenericData();
                // Inverse of GetObject: serializes d to text with the same N argument used for
                // file writes; returns null when no type is found or serialization throws.
                if (d_inf_tp != null)
                    return gn.GetFromoGenericObject<DataInfo>(d, d_inf_tp, "N");
                else
                    return null;
            }
            catch (Exception e)
            {
                Helper.WriteLog(e.Message);
                return null;
            }
        }
    }
}
