/*
 * Loads, saves and converts one VectorInfo_5_15 record held in a text file. GenericData parses and
 * formats it against a record type that DALFactory.DataAccess supplies on every call. The
 * FILE_PATH field carries state between calls: the constructor fills it from configuration, then
 * each read or write replaces it with the path it resolves. A write reads the current record first
 * and only writes when that read allows it.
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
    public class Vector_5_15 : IVector_5_15
    {
        /// <summary>
        /// Holds the configured or default name at first, then whatever path the most recent Get or
        /// Write call resolved.
        /// </summary>
        private string FILE_PATH = null; // including .txt... 
        private string WD;

        public Int32 INDEX_POSITION { set; get; }

        /// <summary>
        /// Constructor initialize instance
        /// </summary>
        public Vector_5_15()
        {
            this.INDEX_POSITION = -1;

            try
            {
                // An empty or missing Vector15 setting, or a configuration error, leaves the
                // relative default 1315.txt.
                this.FILE_PATH = String.IsNullOrEmpty(ConfigurationManager.AppSettings["Vector15"])
                    ? "1315.txt"
                    : ConfigurationManager.AppSettings["Vector15"];
            }
            catch
            {
                this.FILE_PATH = "1315.txt";
            }
            try
            {
                // Stays null if the key is absent or the read fails, and is handed unchanged to
                // Helper.GetfullPath.
                this.WD = ConfigurationManager.AppSettings["WorkingDirectory"];
            }
            catch
            {
                this.WD = null;
            }
        }

        /// <summary>
        /// Getting the object as VectorInfo_5_15 from given path in file_path.
        /// If no file exists then it gives null object.
        /// </summary>
        /// <returns>result in respective class</returns>
        public VectorInfo_5_15 GetVector_5_15(out String Err, String FP = null)
        {
            Err = "";
            // A given FP is resolved only by GetFilePath, without Helper.GetfullPath; an empty FP
            // is non-null but makes GetFilePath change nothing.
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

            // When GetFilePath threw, this fixed message overwrites the exception text in Err.
            if (String.IsNullOrEmpty(FILE_PATH))
            {
                Err = "ERROR: Path to File not found...";
                return null;
            }


            HeaderInfo header = new HeaderInfo();
            var Data = new GenericData();
            Type stru = null;
            // A null stru from the factory makes the method return null with Err left empty.
            DALFactory.DataAccess.GetAssemblyTypeVector15(ref stru);
            if (!String.IsNullOrEmpty(FILE_PATH) && stru != null)
            {
                // Err comes from GET_OBJECT; a returned record is given a fresh HeaderInfo.
                VectorInfo_5_15 hor = Data.GET_OBJECT<VectorInfo_5_15>(stru, FILE_PATH, out Err);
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
                    // Reading attributes of a missing or unreachable path throws, and attr stays
                    // null.
                    attr = File.GetAttributes(FP);
                }
                catch { attr = null; }

                // With no attributes, or with an existing non-directory, FP itself becomes the
                // data file.
                if (attr == null || ((attr & FileAttributes.Directory) != FileAttributes.Directory && !String.IsNullOrEmpty(Path.GetFileName(FP))))
                {
                    FILE_PATH = FP;
                    return;
                }
                else if ((attr & FileAttributes.Directory) == FileAttributes.Directory && !String.IsNullOrEmpty(FILE_PATH) && !String.IsNullOrEmpty(Path.GetFileName(FILE_PATH)))
                {
                    // For a directory, the current file name moves into it: FP data with FILE_PATH
                    // 1315.txt gives data\1315.txt.
                    FILE_PATH = Path.Combine(FP, Path.GetFileName(FILE_PATH));
                    return;
                }
                else
                {
                    // Any remaining case, such as a directory while FILE_PATH holds no file name,
                    // uses Data.txt inside FP.
                    FILE_PATH = Path.Combine(FP, "Data.txt");
                    return;
                }
            }
        }
        /// <summary>
        /// Write V15 vector, if FP=null file remains the same, otherwise 
        /// file is changed in given FP... make sure you give valid file with *.txt.
        /// </summary>
        /// <param name="V15">VectorInfo_5_15 data</param>
        /// <param name="FP">with *.txt format</param>
        /// <returns></returns>
        public bool WriteToVectorInfo_5_15(VectorInfo_5_15 V15, string FP = null)
        {
            String Err = "";
            try
            {
                // Exceptions from GetFilePath land in the catch below and end as a logged false;
                // without FP, the stored path is resolved against WD.
                if (FP != null) // changing output file...
                    GetFilePath(FP, out Err);
                else
                    FILE_PATH = Helper.GetfullPath(this.FILE_PATH, WD);

                // Called with the FILE_PATH just resolved, so it reads the same file.
                VectorInfo_5_15 vector15 = GetVector_5_15(out Err, FILE_PATH);

                // Writes if nothing was read and Helper.IsFileNotExist accepts Err, if nothing was
                // read with empty Err, or if the stored record compares greater than V15.
                // Otherwise the file is left alone and true comes back.
                if ((vector15 == null && Helper.IsFileNotExist(Err)) || (vector15 == null && String.IsNullOrWhiteSpace(Err)) || vector15.CompareTo(V15) > 0)
                {
                    Type stru = null;
                    DALFactory.DataAccess.GetAssemblyTypeVector15(ref stru);
                    GenericData gd = new GenericData();
                    // With no type or no path the write is skipped and the method still returns
                    // true.
                    if (stru != null && !String.IsNullOrEmpty(FILE_PATH))
                        return gd.WriteToGenericObject<VectorInfo_5_15>(V15, stru, FILE_PATH, "N");
                }
            }
            catch (Exception ex)
            {
                Helper.WriteLog(ex.Message);
                return false;
            }
            return true;
        }

        public VectorInfo_5_15 GetObject(String DATA, Boolean IS_TANDEM = false)
        {
            if (String.IsNullOrWhiteSpace(DATA))
            {
                return null;
            }
            var header = new HeaderInfo();
            var GenericD = new GenericData();
            Type stru = null;
            VectorInfo_5_15 veh = null;
            DALFactory.DataAccess.GetAssemblyTypeVector15(ref stru);
            if (stru == null)
                return null;
            try
            {
                // The text is parsed as a char array with IS_TANDEM passed on, and success
                // attaches a new HeaderInfo.
                veh = GenericD.GET_OBJECT_DATA<VectorInfo_5_15>(stru, DATA.ToCharArray(), IS_TANDEM);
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
                // The error is logged only, and veh is null if the parse threw.
                Helper.WriteLog(ex.Message);
            }
            return veh;
        }

        public String GetDataFromObject(VectorInfo_5_15 d)
        {
            try
            {
                // Turns d back into text with the same type and N argument as the write; a missing
                // type or a logged exception yields null.
                Type stru = null;
                DALFactory.DataAccess.GetAssemblyTypeVector15(ref stru);
                GenericData GenericD = new GenericData();
                if (stru != null)
                    return GenericD.GetFromoGenericObject<VectorInfo_5_15>(d, stru, "N");
            }
            catch (Exception ex)
            {
                Helper.WriteLog(ex.Message);
            }
            return null;
        }
    }
}
