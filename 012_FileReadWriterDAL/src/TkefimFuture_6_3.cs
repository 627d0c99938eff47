/*
 * Reads and writes a TkefimFutureInfo_6_3 record from one of several text files, chosen by N_MESER
 * through GET_FILE_PATH_N_MESER, using GenericData and the record type from DALFactory.DataAccess.
 * A read or write without a caller path re-selects the file from its own N_MESER argument and
 * joins it with the working directory into the mutable FILE_PATH field; with a caller path,
 * GetFilePath resolves it instead. The writer reads the stored record through the same selection
 * before deciding whether to overwrite it, and GetObject and GetDataFromObject convert the record
 * to and from a string without the file.
 */
using System;
using IDAL;
using PRUtility;

namespace FileReadWriterDAL
{
public class TkefimFuture_6_3 : ITkefimFuture_6_3
{
    /// <summary>
    /// Holds the selected or resolved path; every read or write overwrites it, so it reflects the
    /// last call.
    /// </summary>
    private String FILE_PATH;
    private String WD;//working directory
    private Lazy<Header> H;

    public TkefimFuture_6_3()
    {
        try
        {
            FILE_PATH = String.IsNullOrEmpty(System.Configuration.ConfigurationManager.AppSettings["TkefimFuture03"]) ? "1059.txt" : System.Configuration.ConfigurationManager.AppSettings["TkefimFuture03"];
        }
        catch
        {
            FILE_PATH = "1059.txt";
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
    /// Maps N_MESER to a configuration key and default file: 0 and 3 give TkefimFuture03 or
    /// 1059.txt, 4, 5 and 7 to 11 have their own entries, and any other value, 6 included, takes
    /// the default case, which is the same as 0.
    /// </summary>
    void GET_FILE_PATH_N_MESER(int N_MESER = 0)
    {
        switch (N_MESER)
        {
            default:
            case 0:
                FILE_PATH = String.IsNullOrEmpty(System.Configuration.ConfigurationManager.AppSettings["TkefimFuture03"]) ? "1059.txt" : System.Configuration.ConfigurationManager.AppSettings["TkefimFuture03"];
                break;
            case 3:
                FILE_PATH = String.IsNullOrEmpty(System.Configuration.ConfigurationManager.AppSettings["TkefimFuture03"]) ? "1059.txt" : System.Configuration.ConfigurationManager.AppSettings["TkefimFuture03"];
                break;
            case 4:
                FILE_PATH = String.IsNullOrEmpty(System.Configuration.ConfigurationManager.AppSettings["TkefimFuture04"]) ? "1060.txt" : System.Configuration.ConfigurationManager.AppSettings["TkefimFuture04"];
                break;
            case 5:
                FILE_PATH = String.IsNullOrEmpty(System.Configuration.ConfigurationManager.AppSettings["TkefimFuture05"]) ? "1061.txt" : System.Configuration.ConfigurationManager.AppSettings["TkefimFuture05"];
                break;
            case 7:
                FILE_PATH = String.IsNullOrEmpty(System.Configuration.ConfigurationManager.AppSettings["TkefimFuture07"]) ? "1062.txt" : System.Configuration.ConfigurationManager.AppSettings["TkefimFuture07"];
                break;
            case 8:
                FILE_PATH = String.IsNullOrEmpty(System.Configuration.ConfigurationManager.AppSettings["TkefimFuture08"]) ? "1063.txt" : System.Configuration.ConfigurationManager.AppSettings["TkefimFuture08"];
                break;
            case 9:
                FILE_PATH = String.IsNullOrEmpty(System.Configuration.ConfigurationManager.AppSettings["TkefimFuture09"]) ? "1064.txt" : System.Configuration.ConfigurationManager.AppSettings["TkefimFuture09"];
                break;
            case 10:
                FILE_PATH = String.IsNullOrEmpty(System.Configuration.ConfigurationManager.AppSettings["TkefimFuture10"]) ? "1065.txt" : System.Configuration.ConfigurationManager.AppSettings["TkefimFuture10"];
                break;
            case 11:
                FILE_PATH = String.IsNullOrEmpty(System.Configuration.ConfigurationManager.AppSettings["TkefimFuture11"]) ? "1066.txt" : System.Configuration.ConfigurationManager.AppSettings["TkefimFuture11"];
                break;

        }
    }
    /// <summary>
    /// N_MESER sets only the initial FILE_PATH; if reading the configuration throws, 1059.txt is
    /// used.
    /// </summary>
    public TkefimFuture_6_3(int N_MESER)
    {
        try
        {
            GET_FILE_PATH_N_MESER(N_MESER);
        }
        catch
        {
            FILE_PATH = "1059.txt";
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
    /// With FP null the file comes from this call's N_MESER, not from the constructor's, so the
    /// default 0 reads the TkefimFuture03 file even on an instance built with another N_MESER.
    /// </summary>
    public Model.TkefimFutureInfo_6_3 GetTkefimFuture(out String Err, String FP = null, int N_MESER = 0)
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
                // replaces it.
                Err = ex.Message;
                FILE_PATH = null;
            }

        }
        else
        {
            GET_FILE_PATH_N_MESER(N_MESER);
            FILE_PATH = Helper.GetfullPath(FILE_PATH, WD);
        }

        if (String.IsNullOrEmpty(FILE_PATH))
        {
            Err = "ERROR: Path to File not found...";
            return null;
        }
        // A freshly constructed HeaderInfo, not one read from the file.
        Model.HeaderInfo HI = new Model.HeaderInfo();

        GenericData GD = new GenericData();
        Type T = null;

        DALFactory.DataAccess.GetAssemblyTypeTkefimFuture_6_3(ref T);
        if (String.IsNullOrEmpty(FILE_PATH) || T == null)
        {
            return null;
        }

        Model.TkefimFutureInfo_6_3 CI = GD.GET_OBJECT<Model.TkefimFutureInfo_6_3>(T, FILE_PATH, out Err);

        if (CI != null && HI != null)
        {
            CI.header = HI;
            return CI;
        }
        return null;
    }

    /// <summary>
    /// Resolves like the other readers, except that a directory with no current file name gets
    /// 1059.txt. A path whose attributes cannot be read, such as one that does not exist, leaves FA
    /// null; null &amp; Directory compares unequal to Directory, so that path is taken as the file
    /// path.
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

            FILE_PATH = System.IO.Path.Combine(FP, "1059.txt");
        }
    }
    /// <summary>
    /// Logs and returns false on any exception. Writes TFI when nothing was read because the file
    /// is missing or no error came back, or when the stored record compares greater than TFI;
    /// otherwise returns true without writing.
    /// </summary>
    public Boolean WriteTkefimFuture(Model.TkefimFutureInfo_6_3 TFI, String FP = null, int N_MESER = 0)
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
                // Selection comes from this call's N_MESER, so a caller that relies on a
                // constructor choice has to pass the same value here.
                GET_FILE_PATH_N_MESER(N_MESER);
                FILE_PATH = Helper.GetfullPath(FILE_PATH, WD);
            }

            if (String.IsNullOrEmpty(FILE_PATH))
            {
                throw new ApplicationException("ERROR: Path to File not found...");
            }
            // The same FP and N_MESER are passed in, so the comparison reads the same file that will
            // be written.
            Model.TkefimFutureInfo_6_3 TI = GetTkefimFuture(out Err, FP, N_MESER);
            if ((TI == null && Helper.IsFileNotExist(Err)) || (TI == null && String.IsNullOrWhiteSpace(Err)) || TI.CompareTo(TFI) > 0)
            {

                Type T = null;

                DALFactory.DataAccess.GetAssemblyTypeTkefimFuture_6_3(ref T);
                GenericData GD = new GenericData();
                if (T != null && !String.IsNullOrEmpty(FILE_PATH))
                {
                    return GD.WriteToGenericObject(TFI, T, FILE_PATH);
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
    /// Blank DATA gives null; IS_TANDEM goes unchanged to GET_OBJECT_DATA, and an exception is
    /// logged with OO returned as assigned so far.
    /// </summary>
    public Model.TkefimFutureInfo_6_3 GetObject(String DATA, bool IS_TANDEM = false)
    {
        if (String.IsNullOrWhiteSpace(DATA))
        {
            return null;
        }
        Model.HeaderInfo HI = new Model.HeaderInfo();

        GenericData GD = new GenericData();
        Type T = null;
        Model.TkefimFutureInfo_6_3 OO = null;
        DALFactory.DataAccess.GetAssemblyTypeTkefimFuture_6_3(ref T);
        if (T == null)
        {
            return null;
        }
        try
        {
            OO = GD.GET_OBJECT_DATA<Model.TkefimFutureInfo_6_3>(T, DATA.ToCharArray(), IS_TANDEM);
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
    /// Serializes d with the factory type; null when that type is missing or serialization throws.
    /// </summary>
    public String GetDataFromObject(Model.TkefimFutureInfo_6_3 d)
    {
        try
        {
            Type T = null;
            DALFactory.DataAccess.GetAssemblyTypeTkefimFuture_6_3(ref T);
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
