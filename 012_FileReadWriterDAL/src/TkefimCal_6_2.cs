/*
 * Reads and writes a TkefimCalInfo_6_2 record in a text file through GenericData, using the record
 * type that DALFactory.DataAccess supplies. Reads and writes first resolve the mutable FILE_PATH
 * field, from a caller path or by joining it with the working directory, and the writer reads the
 * stored record before deciding whether to overwrite it. GetObject and GetDataFromObject convert
 * the same record to and from a string without touching the file.
 */
using System;
using IDAL;
using PRUtility;

namespace FileReadWriterDAL
{
public class TkefimCal_6_2 : ITkefimCal_6_2
{
    /// <summary>
    /// Configured file name at first (setting TkefimCal, else 1058.txt); each read or write
    /// replaces it with the resolved path, which later calls start from.
    /// </summary>
    private String FILE_PATH;
    private String WD;//working directory
    private Lazy<Header> H;
    public TkefimCal_6_2()
    {
        try
        {
            FILE_PATH = String.IsNullOrEmpty(System.Configuration.ConfigurationManager.AppSettings["TkefimCal"]) ? "1058.txt" : System.Configuration.ConfigurationManager.AppSettings["TkefimCal"];
        }
        catch
        {
            FILE_PATH = "1058.txt";
        }
        try
        {
            WD = System.Configuration.ConfigurationManager.AppSettings["WorkingDirectory"];
        }
        catch
        {
            WD = null;
        }
        H = new Lazy<Header>();

    }

    /// <summary>
    /// Err ends as GET_OBJECT's message or the path error; the header is a new HeaderInfo rather
    /// than data read from the file, and null comes back when the path, type or object is missing.
    /// </summary>
    public Model.TkefimCalInfo_6_2 GetTkefimCal(out String Err, String FP = null)
    {
        Err = "";
        if (FP != null)
        {
            try
            {
                GetFilePath(FP, out Err);
            }
            catch (Exception ex)
            {
                // The exception text becomes Err and FILE_PATH is cleared, so the path error below
                // replaces that text.
                Err = ex.Message;
                FILE_PATH = null;
            }

        }
        else
        {
            FILE_PATH = Helper.GetfullPath(FILE_PATH, WD);
        }

        if (String.IsNullOrEmpty(FILE_PATH))
        {
            Err = "ERROR: Path to File not found...";
            return null;
        }
        Model.HeaderInfo HI = new Model.HeaderInfo();

        GenericData GD = new GenericData();
        Type T = null;

        DALFactory.DataAccess.GetAssemblyTypeTkefimCal_6_2(ref T);
        if (String.IsNullOrEmpty(FILE_PATH) || T == null)
        {
            return null;
        }

        Model.TkefimCalInfo_6_2 CI = GD.GET_OBJECT<Model.TkefimCalInfo_6_2>(T, FILE_PATH, out Err);

        if (CI != null && HI != null)
        {
            CI.header = HI;
            return CI;
        }
        return null;
    }

    /// <summary>
    /// An existing directory gets the current file name appended, or Data.txt if there is none;
    /// anything else, including a path that does not exist, is used as the file path. An empty FP
    /// changes nothing.
    /// </summary>
    private void GetFilePath(String FP, out String Err)
    {
        Err = "";
        if (!String.IsNullOrEmpty(FP))
        {
            System.IO.FileAttributes? FA = null;
            try
            {
                FA = System.IO.File.GetAttributes(FP);
            }
            catch
            {
                FA = null;
            }

            if ((FA & System.IO.FileAttributes.Directory) != System.IO.FileAttributes.Directory)
            {
                FILE_PATH = FP;
                return;
            }

            if ((FA & System.IO.FileAttributes.Directory) == System.IO.FileAttributes.Directory && !String.IsNullOrEmpty(FILE_PATH) && !String.IsNullOrEmpty(System.IO.Path.GetFileName(FILE_PATH)))
            {
                FILE_PATH = System.IO.Path.Combine(FP, System.IO.Path.GetFileName(FILE_PATH));
                return;
            }

            FILE_PATH = System.IO.Path.Combine(FP, "Data.txt");
        }
    }
    /// <summary>
    /// Any exception is logged and gives false. The file is written when nothing was read because
    /// it is missing or no error was reported, or when the stored record compares greater than TCI;
    /// otherwise true is returned without writing.
    /// </summary>
    public Boolean WriteTkefimCal(Model.TkefimCalInfo_6_2 TCI, String FP = null)
    {
        String Err = "";
        try
        {
            if (FP != null)
            {
                try { GetFilePath(FP, out Err); }
                catch { throw; }
            }
            else
            {
                FILE_PATH = Helper.GetfullPath(FILE_PATH, WD);
            }

            if (String.IsNullOrEmpty(FILE_PATH))
            {
                throw new ApplicationException("ERROR: Path to File not found...");
            }
            // FILE_PATH is passed as FP, so the read goes through GetFilePath and uses the path
            // just resolved.
            Model.TkefimCalInfo_6_2 TI = GetTkefimCal(out Err, FILE_PATH);
            if ((TI == null && Helper.IsFileNotExist(Err)) || (TI == null && String.IsNullOrWhiteSpace(Err)) || TI.CompareTo(TCI) > 0)
            {

                Type T = null;

            DALFactory.DataAccess.GetAssemblyTypeTkefimCal_6_2(ref T);
            GenericData GD = new GenericData();
            if (T != null && !String.IsNullOrEmpty(FILE_PATH))
            {
                return GD.WriteToGenericObject(TCI, T, FILE_PATH);
            }
        }
        }
        catch (Exception e)
        {
            Helper.WriteLog(e.Message);
            return false;
        }

        return true;
    }


    /// <summary>
    /// Blank DATA gives null; an exception is logged and the method returns OO as assigned so far.
    /// </summary>
    public Model.TkefimCalInfo_6_2 GetObject(String DATA, bool IS_TANDEM = false)
    {
        if (String.IsNullOrWhiteSpace(DATA))
        {
            return null;
        }
        Model.HeaderInfo HI = new Model.HeaderInfo();

        GenericData GD = new GenericData();
        Type T = null;
        Model.TkefimCalInfo_6_2 OO = null;
        DALFactory.DataAccess.GetAssemblyTypeTkefimCal_6_2(ref T);
        if (T == null)
        {
            return null;
        }
        try
        {
            OO = GD.GET_OBJECT_DATA<Model.TkefimCalInfo_6_2>(T, DATA.ToCharArray(), IS_TANDEM);
            if (OO != null && HI != null)
            {
                OO.header = HI;
                return OO;
            }
            return null;

        }
        catch (Exception e)
        {
            Helper.WriteLog(e.Message);
        }
        return OO;
    }

    /// <summary>
    /// Null when the factory type is missing or serialization throws.
    /// </summary>
    public String GetDataFromObject(Model.TkefimCalInfo_6_2 d)
    {
        try
        {
            Type T = null;
            DALFactory.DataAccess.GetAssemblyTypeTkefimCal_6_2(ref T);
            GenericData GD = new GenericData();
            if (T != null)
            {
                return GD.GetFromoGenericObject(d, T);
            }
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
