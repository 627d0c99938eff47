/*
 * Reads, writes and converts one VectorInfo_5_80 record kept in a text file.
 * DataAccess.GetAssemblyTypeVector80 supplies the runtime type, and GenericData does the parsing
 * and formatting. The FILE_PATH field is shared state: the constructor seeds it from the Vector80
 * setting, and every read or write overwrites it, either with Helper.GetfullPath on its current
 * value and WD, or through GetFilePath when a path is passed. A later call without a path
 * therefore starts from whatever the previous call resolved. GetObject and GetDataFromObject
 * convert between a record and its text without touching the file.
 */
using System;
using System.Configuration;
using System.IO;
using IDAL;
using Model;
using DALFactory;
using PRUtility;

namespace FileReadWriterDAL
{
    public class Vector_5_80 : IVector_5_80
    {
        /// <summary>
        /// Target file; its value depends on the order of earlier read and write calls, since each
        /// one replaces it.
        /// </summary>
        String FILE_PATH;
        String WD;
        public int INDEX_POSITION {get; set;}

        public Vector_5_80()
        {
            INDEX_POSITION = -1;
            // An empty Vector80 setting, or any exception while reading configuration, leaves the
            // default file name.
            try
            {
                FILE_PATH = String.IsNullOrEmpty(ConfigurationManager.AppSettings["Vector80"]) ? @"1380.txt" : ConfigurationManager.AppSettings["Vector80"];
            }
            catch
            {
                FILE_PATH = @"1380.txt";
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

        // Function to get VectorInfo_5_80
        public VectorInfo_5_80 GetVector_5_80(out String Err, String FP = null)
        {
            Err = "";
            // An empty but non-null FP still goes through GetFilePath, which then leaves FILE_PATH
            // as it was, without GetfullPath applied.
            if ( FP != null )
            {
                try
                {
                    this.GetFilePath(FP, out Err);
                }
                catch ( Exception ex )
                {
                    Err = ex.Message;
                    FILE_PATH = null;
                }
            }
            else
            {
                FILE_PATH = Helper.GetfullPath(FILE_PATH, WD);
            }
            if ( String.IsNullOrEmpty(FILE_PATH) )
            {
                Err = "ERROR: Path to File not found...";
                return null;
            }
            HeaderInfo header = new HeaderInfo();
            GenericData obj = new GenericData();
            System.Type t = null;
            DataAccess.GetAssemblyTypeVector80( ref t );
            if ( String.IsNullOrEmpty(FILE_PATH) || t == null )
            {
                return null;
            }
            // GET_OBJECT overwrites Err, so its failure message reaches the caller; any record it
            // returns gets a fresh, empty HeaderInfo.
            VectorInfo_5_80 veh = obj.GET_OBJECT<VectorInfo_5_80>(t, FILE_PATH, out Err);
            if ( veh != null && header != null )
            {
                veh.header = header;
                return veh;
            } else {
                return null;
            }
        }

        // Function to determine FILE_PATH
        private void GetFilePath(String FP, out String Err )
        {
            Err = "";
            if ( !String.IsNullOrEmpty(FP) )
            {
                FileAttributes? attrs = null;
                
                try
                {
                    attrs = File.GetAttributes(FP);
                }
                catch
                {
                    attrs = null;
                }

                // Examples with Windows separators: FP "C:\data" that exists as a directory, with
                // FILE_PATH "a.txt", gives "C:\data\a.txt". An FP that does not exist, or whose
                // attributes cannot be read, is used unchanged. An existing directory while
                // FILE_PATH has no file name gives "C:\data\Data.txt".
                if ( attrs == null || ((attrs & FileAttributes.Directory) != FileAttributes.Directory && !String.IsNullOrEmpty(Path.GetFileName(FP))) )
                {
                    FILE_PATH = FP;
                    return;
                }
                else if ( (attrs & FileAttributes.Directory) == FileAttributes.Directory && !String.IsNullOrEmpty(FILE_PATH) && !String.IsNullOrEmpty(Path.GetFileName(FILE_PATH)) )
                {
                    FILE_PATH = Path.Combine(FP, Path.GetFileName(FILE_PATH));
                    return;
                }

                FILE_PATH = Path.Combine(FP, "Data.txt");
            }
        }

        // Function to write VectorInfo_5_80
        public bool WriteToVectorInfo_5_80(VectorInfo_5_80 V80, String FP = null)
        {
            String Err = "";
            try
            {
                if ( FP != null )
                {
                    try
                    {
                        this.GetFilePath(FP, out Err);
                    }
                    catch
                    {
                        throw;
                    }
                }
                else
                {
                    FILE_PATH = Helper.GetfullPath(FILE_PATH, WD);
                }
                if ( String.IsNullOrEmpty(FILE_PATH) )
                {
                    throw new ApplicationException("ERROR: Path to File not found...");
                }
                // Passing FILE_PATH back in keeps it unchanged when it names a file or does not
                // exist yet; the Err from this read drives the decision below.
                VectorInfo_5_80 v80 = this.GetVector_5_80(out Err, FILE_PATH);
                // Writes only when no record was read and Err is blank or reports a missing file
                // per Helper.IsFileNotExist, or when the stored record's CompareTo against V80 is
                // positive. Otherwise it returns true without writing.
                if ( (v80 == null && Helper.IsFileNotExist(Err)) || ((v80 == null && String.IsNullOrWhiteSpace(Err)) || v80.CompareTo(V80) > 0) )
                {
                    System.Type t = null;
                    DataAccess.GetAssemblyTypeVector80( ref t );
                    GenericData obj = new GenericData();
                    if ( t != null && !String.IsNullOrEmpty(FILE_PATH) ) 
                    {
                        return obj.WriteToGenericObject<VectorInfo_5_80>(V80, t, FILE_PATH, "N");
                    }
                }
            }
            catch ( Exception ex )
            {
                // Any exception, including one rethrown from GetFilePath, is logged and reported
                // as false.
                Helper.WriteLog(ex.Message);
                return false;
            }
            return true;
        }

        // Function to get VectorInfo_5_80 object from string data
        public VectorInfo_5_80 GetObject(String DATA, Boolean IS_TANDEM = false)
        {
            if ( String.IsNullOrWhiteSpace(DATA) )
            {
                return null;
            }
            HeaderInfo header = new HeaderInfo();
            GenericData obj = new GenericData();
            System.Type t = null;
            VectorInfo_5_80 veh = null;
            DataAccess.GetAssemblyTypeVector80( ref t );
            if ( t == null )
            {
                return null;
            }
            try
            {
                veh = obj.GET_OBJECT_DATA<VectorInfo_5_80>(t, DATA.ToCharArray(), IS_TANDEM);
                if ( veh != null && header != null )
                {
                    veh.header = header;
                    return veh;
                }
                else
                {
                    return null;
                }

            } catch ( Exception ex )
            {
                // Falls through to return veh, which is still null when GET_OBJECT_DATA itself
                // threw.
                Helper.WriteLog(ex.Message);
            }
            return veh;
        }

		// Function to get string data from VectorInfo_5_80 object
		public String GetDataFromObject(VectorInfo_5_80 V80)
        {
            try
            {
                System.Type t = null;
                DataAccess.GetAssemblyTypeVector80 ( ref t );
                GenericData obj = new GenericData( );
                if ( t != null )
                {
                    // Passes the same "N" argument that WriteToVectorInfo_5_80 gives the file
                    // writer. A failed type lookup or a logged exception yields null.
                    return obj.GetFromoGenericObject<VectorInfo_5_80>(V80, t, "N");
                }
                else
                {
                    return null;
                }
            }
            catch ( Exception ex )
            {
                Helper.WriteLog(ex.Message);
                return null;
            }
        }
    }
}
