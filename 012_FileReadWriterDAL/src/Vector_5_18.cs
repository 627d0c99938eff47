/*
 * Loads, saves and converts one VectorInfo_5_18 record stored in a text file. Parsing and
 * formatting are left to GenericData, using the record type that DALFactory.DataAccess hands back
 * on each call. FILE_PATH is instance state shared by all methods: the constructor sets it from
 * configuration, and every read or write rewrites it with its resolved path, which the next call
 * then starts from. A write reads the stored record first and writes only when that read permits.
 */
using IDAL;
using PRUtility;
using System;
using System.IO;
using System.Configuration;
using Model;
using ModelInsideData;

namespace FileReadWriterDAL
{
    public class Vector_5_18 : IVector_5_18
    {
        /// <summary>
        /// Begins as the configured or default name; each Get or Write call then stores its
        /// resolved path here.
        /// </summary>
        private string FILE_PATH = null; // including .txt... 
        private string WD;

        public Int32 INDEX_POSITION { set; get; }

        /// <summary>
        /// Constructor initialize instance
        /// </summary>
        public Vector_5_18()
        {
            this.INDEX_POSITION = -1;

            try
            {
                // Falls back to the relative name 1318.txt when the Vector18 setting is missing or
                // empty, or when reading configuration fails.
                this.FILE_PATH = String.IsNullOrEmpty(ConfigurationManager.AppSettings["Vector18"])
                    ? "1318.txt"
                    : ConfigurationManager.AppSettings["Vector18"];
            }
            catch
            {
                this.FILE_PATH = "1318.txt";
            }
            try
            {
                // Null for a missing key or a failed read; Helper.GetfullPath receives it as it
                // is.
                this.WD = ConfigurationManager.AppSettings["WorkingDirectory"];
            }
            catch
            {
                this.WD = null;
            }
        }

        /// <summary>
        /// Getting the object as VectorInfo_5_18 from given path in file_path.
        /// If no file exists then it gives null object.
        /// </summary>
        /// <returns>result in respective class</returns>
        public VectorInfo_5_18 GetVector_5_18(out String Err, String FP = null)
        {
            Err = "";
            // A supplied FP is resolved by GetFilePath alone, never by Helper.GetfullPath; an
            // empty FP therefore keeps FILE_PATH as it was.
            if (FP != null)
            {
                try
                {
                    // custom datafile path is given, cover it...
                    GetFilePath(FP, out Err);
                }
                catch (Exception ex) { Err = ex.Message; this.FILE_PATH = null; }
            }
            else
                this.FILE_PATH = Helper.GetfullPath(this.FILE_PATH, WD);

            // A GetFilePath exception message in Err is replaced here by the fixed text.
            if (String.IsNullOrEmpty(FILE_PATH))
            {
                Err = "ERROR: Path to File not found...";
                return null;
            }


            HeaderInfo header = new HeaderInfo();
            var Data = new GenericData();
            Type stru = null;
            // Without a type from the factory, null is returned and Err is still empty.
            DALFactory.DataAccess.GetAssemblyTypeVector18(ref stru);
            if (!String.IsNullOrEmpty(FILE_PATH) && stru != null)
            {
                // GET_OBJECT reports through Err; a record it returns receives a new HeaderInfo.
                VectorInfo_5_18 hor = Data.GET_OBJECT<VectorInfo_5_18>(stru, FILE_PATH, out Err);
                if (hor != null && header != null)
                {
                    hor.header = header;
                    return hor;
                }
                else
                    return null;
            }
            return null;
        }

        /// <summary>
        /// Set ata file path, found out what has been asked...
        /// </summary>
        /// <param name="FP"></param>
        /// <param name="Err"></param>
        /// <returns></returns>
        private void GetFilePath(string FP, out String Err)
        {
            Err = "";
            if (!String.IsNullOrEmpty(FP))
            {
                FileAttributes? attr = null;
                try
                {
                    // Throws for a path that does not exist or cannot be read, which leaves attr
                    // null.
                    attr = File.GetAttributes(FP);
                }
                catch { attr = null; }

                // Unknown attributes or an existing file mean FP is taken unchanged as the data
                // file.
                if (attr == null || ((attr & FileAttributes.Directory) != FileAttributes.Directory && !String.IsNullOrEmpty(Path.GetFileName(FP))))
                {
                    FILE_PATH = FP;
                    return;
                }
                else if ((attr & FileAttributes.Directory) == FileAttributes.Directory && !String.IsNullOrEmpty(FILE_PATH) && !String.IsNullOrEmpty(Path.GetFileName(FILE_PATH)))
                {
                    // A directory takes over the current file name, so FP data with FILE_PATH
                    // 1318.txt becomes data\1318.txt.
                    FILE_PATH = Path.Combine(FP, Path.GetFileName(FILE_PATH));
                    return;
                }
                else
                {
                    // Every other case, such as a directory while FILE_PATH holds no file name,
                    // falls back to Data.txt inside FP.
                    FILE_PATH = Path.Combine(FP, "Data.txt");
                    return;
                }
            }
        }
        /// <summary>
        /// Write V18 vector, if FP=null file remains the same, otherwise 
        /// file is changed in given FP... make sure you give valid file with *.txt.
        /// </summary>
        /// <param name="V18">VectorInfo_5_18 data</param>
        /// <param name="FP">with *.txt format</param>
        /// <returns></returns>
        public bool WriteToVectorInfo_5_18(VectorInfo_5_18 V18, string FP = null)
        {
            String Err = "";
            try
            {
                // Rethrown path errors reach the outer catch, which logs them and returns false.
                if (FP != null) // changing output file...
                {
                    try
                    {
                        GetFilePath(FP, out Err);
                    }
                    catch
                    {
                        throw;
                    }
                }
                else
                    FILE_PATH = Helper.GetfullPath(this.FILE_PATH, WD);

                // Raising here sends an empty path to the catch, so the caller gets false and a
                // log entry.
                if (String.IsNullOrEmpty(FILE_PATH))
                    throw new ApplicationException("ERROR: Path to File not found...");

                // Called with the FILE_PATH just resolved, so it reads the same file.
                VectorInfo_5_18 vector18 = GetVector_5_18(out Err, FILE_PATH);

                // Writes if nothing was read and Helper.IsFileNotExist accepts Err, if nothing was
                // read and Err is empty, or if the stored record compares greater than V18.
                // Otherwise nothing is written and the result is true.
                if ((vector18 == null && Helper.IsFileNotExist(Err)) || (vector18 == null && String.IsNullOrWhiteSpace(Err)) || vector18.CompareTo(V18) > 0)
                {
                    Type stru = null;
                    DALFactory.DataAccess.GetAssemblyTypeVector18(ref stru);
                    GenericData gd = new GenericData();
                    // If the type or the path is missing, the write is skipped and the method
                    // still returns true.
                    if (stru != null && !String.IsNullOrEmpty(FILE_PATH))
                        return gd.WriteToGenericObject<VectorInfo_5_18>(V18, stru, FILE_PATH, "N");
                }
            }
            catch (Exception ex)
            {
                Helper.WriteLog(ex.Message);
                return false;
            }
            return true;
        }

        public VectorInfo_5_18 GetObject(String DATA, Boolean IS_TANDEM = false)
        {
            if (String.IsNullOrWhiteSpace(DATA))
            {
                return null;
            }
            var header = new HeaderInfo();
            var GenericD = new GenericData();
            Type stru = null;
            VectorInfo_5_18 veh = null;
            DALFactory.DataAccess.GetAssemblyTypeVector18(ref stru);
            if (stru == null)
                return null;
            try
            {
                // Parses the text as a char array with IS_TANDEM passed through; a parsed record
                // gets a new HeaderInfo, just as a file read does.
                veh = GenericD.GET_OBJECT_DATA<VectorInfo_5_18>(stru, DATA.ToCharArray(), IS_TANDEM);
                if (veh != null && header != null)
                {
                    veh.header = header;
                    return veh;
                }
                else
                    return null;
            }
            catch (Exception ex)
            {
                // Only logged; veh remains null when the parse threw.
                Helper.WriteLog(ex.Message);
            }
            return veh;
        }

        public String GetDataFromObject(VectorInfo_5_18 d)
        {
            try
            {
                // Serialises d with the same type and N argument as the write, returning null for
                // a missing type or after logging an exception.
                Type stru = null;
                DALFactory.DataAccess.GetAssemblyTypeVector18(ref stru);
                GenericData GenericD = new GenericData();
                if (stru != null)
                    return GenericD.GetFromoGenericObject<VectorInfo_5_18>(d, stru, "N");
            }
            catch (Exception ex)
            {
                Helper.WriteLog(ex.Message);
            }
            return null;
        }
    }
}
