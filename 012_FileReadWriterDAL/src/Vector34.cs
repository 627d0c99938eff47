/*
 * Four classes, one per record type, load, save, parse and serialize a record kept in a text file,
 * leaving the field-level work to GenericData and a System.Type obtained from DataAccess. Each
 * instance keeps its file path in FILE_PATH, seeded from an app setting with a numbered default
 * name, and its reads and writes reassign that field as they resolve the path, so a later call
 * without a path argument starts from whatever the last call left there. A write first reads the
 * record already on disk through the same instance's getter, then decides from that result whether
 * to write. The write, parse and serialize methods log exceptions through Helper.WriteLog and
 * return false or null, while the getter reports path problems through its Err argument.
 */
using System;
using System.IO;
using Model;
using PRUtility;
using DALFactory;
using FileReadWriterDAL;
using IDAL;
using System.Configuration;

namespace FileReadWriterDAL
{
    ///
    /// Vector 5.34
    /// 
    public class Vector_5_34 : IVector_5_34
    {
        /// <summary>
        /// Path of the backing file; the constructor seeds it, and the getter, the writer and
        /// GetFilePath each replace it, so its value carries over from one call to the next on the
        /// same instance.
        /// </summary>
        private string FILE_PATH;
        /// <summary>
        /// Working directory from the WorkingDirectory setting, passed with FILE_PATH to
        /// Helper.GetfullPath whenever a call comes without an explicit path.
        /// </summary>
        private string WD;
        /// <summary>
        /// Starts at -1 from the constructor; nothing else in this class assigns it.
        /// </summary>
        public int INDEX_POSITION { get; set; }
        public Vector_5_34() : base()
        {
            INDEX_POSITION = -1;
            // Falls back to 1334.txt both when the Vector34 setting is missing or empty and when
            // reading the configuration throws, so FILE_PATH is never null right after
            // construction.
            try { FILE_PATH = string.IsNullOrEmpty(ConfigurationManager.AppSettings["Vector34"]) ? "1334.txt" : ConfigurationManager.AppSettings["Vector34"]; } catch { FILE_PATH = "1334.txt"; }
            // A missing key already yields null from AppSettings; the catch only matters when the
            // configuration system itself fails.
            try { WD = ConfigurationManager.AppSettings["WorkingDirectory"]; } catch { WD = null; }
        }
        /// <summary>
        /// With FP given, GetFilePath decides the path; without it, the stored FILE_PATH is
        /// expanded against WD. Null comes back when no path is left, when the record type can't be
        /// resolved, or when GenericData returns nothing, and in the last case Err holds
        /// GET_OBJECT's own message.
        /// </summary>
        public VectorInfo_5_34 GetVector_5_34(out string Err, string FP = null)
        {
            Err = "";
            if (FP != null)
            {
                try { GetFilePath(FP, out Err); }
                catch (Exception e)
                {
                    Err = e.Message;
                    // Clearing the path sends control into the empty-path check below, which
                    // replaces this message with its own.
                    FILE_PATH = null;
                }
            }
            else { FILE_PATH = Helper.GetfullPath(FILE_PATH, WD); }
            if (string.IsNullOrEmpty(FILE_PATH)) { Err = "ERROR: Path to File not found..."; return null; }
            HeaderInfo h = new HeaderInfo();
            GenericData sGD = new GenericData();
            System.Type t = null;
            // Resolves the record type into t by reference; a null t ends the load just below with
            // Err still empty.
            DataAccess.GetAssemblyTypeVector34(ref t);

            if (string.IsNullOrEmpty(FILE_PATH) || t == null) { return null; }

            // WriteToVectorInfo_5_34 passes the Err filled here to Helper.IsFileNotExist to tell a
            // missing file from other outcomes.
            VectorInfo_5_34 v = sGD.GET_OBJECT<VectorInfo_5_34>(t, FILE_PATH, out Err);

            if (v != null && h != null)
            {
                // Every record returned gets a freshly built HeaderInfo, replacing any header set
                // during the read.
                v.header = h;
                return v;
            }
            else { return null; }
        }
        /// <summary>
        /// Turns a caller-supplied path into FILE_PATH. A path whose attributes can't be read, or
        /// one naming a non-directory, is used as given. For a directory, the current file name
        /// moves into it: FILE_PATH "1334.txt" with FP "C:\data" gives "C:\data\1334.txt".
        /// Otherwise Data.txt in FP is used, and an empty FP leaves FILE_PATH as it was.
        /// </summary>
        private void GetFilePath(string FP, out string Err)
        {
            Err = "";
            if (!string.IsNullOrEmpty(FP))
            {
                FileAttributes? attributes = null;
                // File.GetAttributes throws for a path that doesn't exist or can't be reached;
                // turning that into null lets the path of a file not yet created be accepted
                // unchanged.
                try { attributes = File.GetAttributes(FP); } catch { attributes = null; }
                if (attributes == null || ((attributes & FileAttributes.Directory) != FileAttributes.Directory && !string.IsNullOrEmpty(Path.GetFileName(FP))))
                {
                    FILE_PATH = FP;
                    return;
                }
                if ((attributes & FileAttributes.Directory) == FileAttributes.Directory && !string.IsNullOrEmpty(FILE_PATH) && !string.IsNullOrEmpty(Path.GetFileName(FILE_PATH)))
                {
                    FILE_PATH = Path.Combine(FP, Path.GetFileName(FILE_PATH));
                    return;
                }
                FILE_PATH = Path.Combine(FP, "Data.txt");

            }
        }
        /// <summary>
        /// Saves V34 depending on the record already stored at the resolved path. Returns the
        /// result of WriteToGenericObject when a write happens, true when no write is attempted,
        /// and false after any exception, which is logged.
        /// </summary>
        public bool WriteToVectorInfo_5_34(VectorInfo_5_34 V34, string FP = null)
        {
            string Err = "";
            try
            {
                if (FP != null)
                {
                    try
                    {
                        GetFilePath(FP, out Err);
                    }
                    catch
                    {
                        // The rethrown exception lands in the outer catch, so a path failure is
                        // logged and the method returns false.
                        throw;
                    }
                }
                else { FILE_PATH = Helper.GetfullPath(FILE_PATH, WD); }

                // Thrown only to reach the outer catch below, which logs the message and returns
                // false.
                if (string.IsNullOrEmpty(FILE_PATH)) { throw new ApplicationException("ERROR: Path to File not found..."); }

                // GetVector_5_34 is given the FILE_PATH just resolved here, so the read and the
                // write go to the same path.
                VectorInfo_5_34 v1 = GetVector_5_34(out Err, FILE_PATH);
                // Writes when the read reports a missing file, when it returns null with an empty
                // Err, or when the stored record compares greater than V34; a stored record
                // comparing equal or less leaves the file untouched and the method returns true.
                if ((v1 == null && Helper.IsFileNotExist(Err)) || (v1 == null && string.IsNullOrWhiteSpace(Err)) || v1.CompareTo(V34) > 0)
                {
                    System.Type t = null;

                    DataAccess.GetAssemblyTypeVector34(ref t);
                    GenericData sGD = new GenericData();

                    // Uses the same "N" argument that GetDataFromObject passes; if t or FILE_PATH
                    // is missing here, nothing is written and the method still returns true.
                    if (t != null && !string.IsNullOrEmpty(FILE_PATH)) { return sGD.WriteToGenericObject<VectorInfo_5_34>(V34, t, FILE_PATH, "N"); }
                }
            }
            catch (Exception ex)
            {
                Helper.WriteLog(ex.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Parses a record from a string instead of a file, handing GenericData the characters and
        /// the IS_TANDEM flag unchanged. Null, empty or whitespace-only input, an unresolved type
        /// or a null parse all give null.
        /// </summary>
        public VectorInfo_5_34 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA)) { return null; }
            HeaderInfo h = new HeaderInfo();
            GenericData sGD = new GenericData();
            System.Type t = null;
            VectorInfo_5_34 v = null;
            DataAccess.GetAssemblyTypeVector34(ref t);

            if (t == null) { return null; }
            try
            {
                v = sGD.GET_OBJECT_DATA<VectorInfo_5_34>(t, DATA.ToCharArray(), IS_TANDEM);
                if (v != null && h != null)
                {
                    v.header = h;
                    return v;
                }
                else { return null; }
            }
            catch (Exception e) { Helper.WriteLog(e.Message); }

            // Reached only after a logged exception; v is still null when GET_OBJECT_DATA itself
            // threw.
            return v;

        }
        /// <summary>
        /// Serializes d to a string through GenericData with the "N" argument the writer also uses;
        /// returns null when the type can't be resolved or when serialization throws, logging the
        /// latter.
        /// </summary>
        public string GetDataFromObject(VectorInfo_5_34 d)
        {
            try
            {
                System.Type t = null;
                DataAccess.GetAssemblyTypeVector34(ref t);
                GenericData sGD = new GenericData();
                if (t != null)
                {
                    return sGD.GetFromoGenericObject<VectorInfo_5_34>(d, t, "N");

                }
                else { return null; }
            }
            catch (Exception ex) { Helper.WriteLog(ex.Message); return null; }
        }
    }

    ///
    /// Vector 5.41
    /// 
    public class Vector_5_41 : IVector_5_41
    {
        /// <summary>
        /// Same role as FILE_PATH in Vector_5_34: reassigned by each read and write on this
        /// instance.
        /// </summary>
        private string FILE_PATH;
        private string WD;
        public int INDEX_POSITION { get; set; }
        public Vector_5_41() : base()
        {
            INDEX_POSITION = -1;
            // Defaults to 1341.txt when the Vector41 setting is missing, empty or unreadable.
            try { FILE_PATH = string.IsNullOrEmpty(ConfigurationManager.AppSettings["Vector41"]) ? "1341.txt" : ConfigurationManager.AppSettings["Vector41"]; } catch { FILE_PATH = "1341.txt"; }
            try { WD = ConfigurationManager.AppSettings["WorkingDirectory"]; } catch { WD = null; }
        }
        /// <summary>
        /// Same sequence as GetVector_5_34, using the Vector41 type; a null return with Err set to
        /// the path message means no usable path was resolved.
        /// </summary>
        public VectorInfo_5_41 GetVector_5_41(out string Err, string FP = null)
        {
            Err = "";
            if (FP != null)
            {
                try { GetFilePath(FP, out Err); }
                catch (Exception e)
                {
                    Err = e.Message;
                    FILE_PATH = null;
                }
            }
            else { FILE_PATH = Helper.GetfullPath(FILE_PATH, WD); }
            if (string.IsNullOrEmpty(FILE_PATH)) { Err = "ERROR: Path to File not found..."; return null; }
            HeaderInfo h = new HeaderInfo();
            GenericData sGD = new GenericData();
            System.Type t = null;
            DataAccess.GetAssemblyTypeVector41(ref t);

            if (string.IsNullOrEmpty(FILE_PATH) || t == null) { return null; }

            VectorInfo_5_41 v = sGD.GET_OBJECT<VectorInfo_5_41>(t, FILE_PATH, out Err);

            if (v != null && h != null)
            {
                v.header = h;
                return v;
            }
            else { return null; }
        }
        /// <summary>
        /// Same rules as in Vector_5_34: an unreadable path or a file path is kept, a directory
        /// receives the current file name (FP "out" with FILE_PATH "1341.txt" gives "out\1341.txt"
        /// on Windows), and Data.txt is the last resort.
        /// </summary>
        private void GetFilePath(string FP, out string Err)
        {
            Err = "";
            if (!string.IsNullOrEmpty(FP))
            {
                FileAttributes? attributes = null;
                try { attributes = File.GetAttributes(FP); } catch { attributes = null; }
                if (attributes == null || ((attributes & FileAttributes.Directory) != FileAttributes.Directory && !string.IsNullOrEmpty(Path.GetFileName(FP))))
                {
                    FILE_PATH = FP;
                    return;
                }
                if ((attributes & FileAttributes.Directory) == FileAttributes.Directory && !string.IsNullOrEmpty(FILE_PATH) && !string.IsNullOrEmpty(Path.GetFileName(FILE_PATH)))
                {
                    FILE_PATH = Path.Combine(FP, Path.GetFileName(FILE_PATH));
                    return;
                }
                FILE_PATH = Path.Combine(FP, "Data.txt");

            }
        }
        /// <summary>
        /// The path is resolved first, then GetVector_5_41 reads the current record from that same
        /// path before the comparison decides whether to write.
        /// </summary>
        public bool WriteToVectorInfo_5_41(VectorInfo_5_41 V41, string FP = null)
        {
            string Err = "";
            try
            {
                if (FP != null)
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
                else { FILE_PATH = Helper.GetfullPath(FILE_PATH, WD); }

                if (string.IsNullOrEmpty(FILE_PATH)) { throw new ApplicationException("ERROR: Path to File not found..."); }

                VectorInfo_5_41 v1 = GetVector_5_41(out Err, FILE_PATH);
                // A stored record that compares equal to V41 gives 0, so nothing is written and
                // the method returns true.
                if ((v1 == null && Helper.IsFileNotExist(Err)) || (v1 == null && string.IsNullOrWhiteSpace(Err)) || v1.CompareTo(V41) > 0)
                {
                    System.Type t = null;

                    DataAccess.GetAssemblyTypeVector41(ref t);
                    GenericData sGD = new GenericData();

                    if (t != null && !string.IsNullOrEmpty(FILE_PATH)) { return sGD.WriteToGenericObject<VectorInfo_5_41>(V41, t, FILE_PATH, "N"); }
                }
            }
            catch (Exception ex)
            {
                // Every exception in this method, including the path failure, ends here and
                // becomes false.
                Helper.WriteLog(ex.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Parses a string into VectorInfo_5_41 with a fresh HeaderInfo attached; null on blank
        /// input, an unresolved type or a failed parse.
        /// </summary>
        public VectorInfo_5_41 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA)) { return null; }
            HeaderInfo h = new HeaderInfo();
            GenericData sGD = new GenericData();
            System.Type t = null;
            VectorInfo_5_41 v = null;
            DataAccess.GetAssemblyTypeVector41(ref t);

            if (t == null) { return null; }
            try
            {
                v = sGD.GET_OBJECT_DATA<VectorInfo_5_41>(t, DATA.ToCharArray(), IS_TANDEM);
                if (v != null && h != null)
                {
                    v.header = h;
                    return v;
                }
                else { return null; }
            }
            catch (Exception e) { Helper.WriteLog(e.Message); }

            return v;

        }
        /// <summary>
        /// Returns null both when the Vector41 type can't be resolved and when GenericData throws;
        /// only the latter is logged.
        /// </summary>
        public string GetDataFromObject(VectorInfo_5_41 d)
        {
            try
            {
                System.Type t = null;
                DataAccess.GetAssemblyTypeVector41(ref t);
                GenericData sGD = new GenericData();
                if (t != null)
                {
                    return sGD.GetFromoGenericObject<VectorInfo_5_41>(d, t, "N");

                }
                else { return null; }
            }
            catch (Exception ex) { Helper.WriteLog(ex.Message); return null; }
        }    

    }

    ///
    /// Vector 5.44
    /// 
    public class Vector_5_44 : IVector_5_44
    {
        /// <summary>
        /// Backing file path for this record type, shared by all calls on the instance.
        /// </summary>
        private string FILE_PATH;
        private string WD;
        public int INDEX_POSITION { get; set; }
        public Vector_5_44() : base()
        {
            INDEX_POSITION = -1;
            // Defaults to 1344.txt when the Vector44 setting is missing, empty or unreadable.
            try { FILE_PATH = string.IsNullOrEmpty(ConfigurationManager.AppSettings["Vector44"]) ? "1344.txt" : ConfigurationManager.AppSettings["Vector44"]; } catch { FILE_PATH = "1344.txt"; }
            try { WD = ConfigurationManager.AppSettings["WorkingDirectory"]; } catch { WD = null; }
        }
        /// <summary>
        /// Same sequence as GetVector_5_34, using the Vector44 type from DataAccess.
        /// </summary>
        public VectorInfo_5_44 GetVector_5_44(out string Err, string FP = null)
        {
            Err = "";
            if (FP != null)
            {
                try { GetFilePath(FP, out Err); }
                catch (Exception e)
                {
                    Err = e.Message;
                    FILE_PATH = null;
                }
            }
            else { FILE_PATH = Helper.GetfullPath(FILE_PATH, WD); }
            if (string.IsNullOrEmpty(FILE_PATH)) { Err = "ERROR: Path to File not found..."; return null; }
            HeaderInfo h = new HeaderInfo();
            GenericData sGD = new GenericData();
            System.Type t = null;
            DataAccess.GetAssemblyTypeVector44(ref t);
            // A null t returns here with Err still empty, unlike the path failure above, which
            // sets a message.
            if (string.IsNullOrEmpty(FILE_PATH) || t == null) { return null; }

            VectorInfo_5_44 v = sGD.GET_OBJECT<VectorInfo_5_44>(t, FILE_PATH, out Err);

            if (v != null && h != null)
            {
                v.header = h;
                return v;
            }
            else { return null; }
        }
        /// <summary>
        /// Same path rules as Vector_5_34's GetFilePath, writing the outcome into FILE_PATH.
        /// </summary>
        private void GetFilePath(string FP, out string Err)
        {
            Err = "";
            if (!string.IsNullOrEmpty(FP))
            {
                FileAttributes? attributes = null;
                // A nonexistent path yields null here, so it is accepted as a file path to be
                // created.
                try { attributes = File.GetAttributes(FP); } catch { attributes = null; }
                if (attributes == null || ((attributes & FileAttributes.Directory) != FileAttributes.Directory && !string.IsNullOrEmpty(Path.GetFileName(FP))))
                {
                    FILE_PATH = FP;
                    return;
                }
                if ((attributes & FileAttributes.Directory) == FileAttributes.Directory && !string.IsNullOrEmpty(FILE_PATH) && !string.IsNullOrEmpty(Path.GetFileName(FILE_PATH)))
                {
                    FILE_PATH = Path.Combine(FP, Path.GetFileName(FILE_PATH));
                    return;
                }
                FILE_PATH = Path.Combine(FP, "Data.txt");

            }
        }
        /// <summary>
        /// Resolves the path, reads the stored record from it, then writes V44 only in the cases
        /// listed for WriteToVectorInfo_5_34.
        /// </summary>
        public bool WriteToVectorInfo_5_44(VectorInfo_5_44 V44, string FP = null)
        {
            string Err = "";
            try
            {
                if (FP != null)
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
                else { FILE_PATH = Helper.GetfullPath(FILE_PATH, WD); }

                if (string.IsNullOrEmpty(FILE_PATH)) { throw new ApplicationException("ERROR: Path to File not found..."); }

                VectorInfo_5_44 v1 = GetVector_5_44(out Err, FILE_PATH);
                // When the type lookup failed inside GetVector_5_44, v1 is null with an empty Err,
                // so this branch is entered, but the same lookup below leaves t null and the
                // method returns true without writing.
                if ((v1 == null && Helper.IsFileNotExist(Err)) || (v1 == null && string.IsNullOrWhiteSpace(Err)) || v1.CompareTo(V44) > 0)
                {
                    System.Type t = null;

                    DataAccess.GetAssemblyTypeVector44(ref t);
                    GenericData sGD = new GenericData();

                    if (t != null && !string.IsNullOrEmpty(FILE_PATH)) { return sGD.WriteToGenericObject<VectorInfo_5_44>(V44, t, FILE_PATH, "N"); }
                }
            }
            catch (Exception ex)
            {
                Helper.WriteLog(ex.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Parses a string into VectorInfo_5_44 with a fresh HeaderInfo attached; null on blank
        /// input, an unresolved type or a failed parse.
        /// </summary>
        public VectorInfo_5_44 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA)) { return null; }
            HeaderInfo h = new HeaderInfo();
            GenericData sGD = new GenericData();
            System.Type t = null;
            VectorInfo_5_44 v = null;
            DataAccess.GetAssemblyTypeVector44(ref t);

            if (t == null) { return null; }
            try
            {
                v = sGD.GET_OBJECT_DATA<VectorInfo_5_44>(t, DATA.ToCharArray(), IS_TANDEM);
                if (v != null && h != null)
                {
                    v.header = h;
                    return v;
                }
                else { return null; }
            }
            catch (Exception e) { Helper.WriteLog(e.Message); }

            // Holds null after an exception thrown by the parse itself.
            return v;

        }
        /// <summary>
        /// Serializes d with the Vector44 type and the "N" argument; null when the type is
        /// unresolved or serialization throws.
        /// </summary>
        public string GetDataFromObject(VectorInfo_5_44 d)
        {
            try
            {
                System.Type t = null;
                DataAccess.GetAssemblyTypeVector44(ref t);
                GenericData sGD = new GenericData();
                if (t != null)
                {
                    return sGD.GetFromoGenericObject<VectorInfo_5_44>(d, t, "N");

                }
                else { return null; }
            }
            catch (Exception ex) { Helper.WriteLog(ex.Message); return null; }
        }
    }

    ///
    /// Vector 5.64
    /// 
    public class Vector_5_64 : IVector_5_64
    {
        /// <summary>
        /// Backing file path for this record type, reassigned by each read and write on this
        /// instance.
        /// </summary>
        private string FILE_PATH;
        private string WD;
        public int INDEX_POSITION { get; set; }
        public Vector_5_64() : base()
        {
            INDEX_POSITION = -1;
            // Defaults to 1364.txt when the Vector64 setting is missing, empty or unreadable.
            try { FILE_PATH = string.IsNullOrEmpty(ConfigurationManager.AppSettings["Vector64"]) ? "1364.txt" : ConfigurationManager.AppSettings["Vector64"]; } catch { FILE_PATH = "1364.txt"; }
            try { WD = ConfigurationManager.AppSettings["WorkingDirectory"]; } catch { WD = null; }
        }
        /// <summary>
        /// Same sequence as GetVector_5_34, using the Vector64 type; Err carries either the path
        /// message or the reader's own message.
        /// </summary>
        public VectorInfo_5_64 GetVector_5_64(out string Err, string FP = null)
        {
            Err = "";
            if (FP != null)
            {
                try { GetFilePath(FP, out Err); }
                catch (Exception e)
                {
                    Err = e.Message;
                    FILE_PATH = null;
                }
            }
            else { FILE_PATH = Helper.GetfullPath(FILE_PATH, WD); }
            // A path can only be empty here after GetFilePath threw, since the constructor and
            // GetFilePath otherwise leave a non-empty value.
            if (string.IsNullOrEmpty(FILE_PATH)) { Err = "ERROR: Path to File not found..."; return null; }
            HeaderInfo h = new HeaderInfo();
            GenericData sGD = new GenericData();
            System.Type t = null;
            DataAccess.GetAssemblyTypeVector64(ref t);
            if (string.IsNullOrEmpty(FILE_PATH) || t == null) { return null; }

            VectorInfo_5_64 v = sGD.GET_OBJECT<VectorInfo_5_64>(t, FILE_PATH, out Err);

            if (v != null && h != null)
            {
                v.header = h;
                return v;
            }
            else { return null; }
        }
        /// <summary>
        /// Same path rules as Vector_5_34's GetFilePath; an empty FP changes nothing.
        /// </summary>
        private void GetFilePath(string FP, out string Err)
        {
            Err = "";
            if (!string.IsNullOrEmpty(FP))
            {
                FileAttributes? attributes = null;
                try { attributes = File.GetAttributes(FP); } catch { attributes = null; }
                if (attributes == null || ((attributes & FileAttributes.Directory) != FileAttributes.Directory && !string.IsNullOrEmpty(Path.GetFileName(FP))))
                {
                    FILE_PATH = FP;
                    return;
                }
                if ((attributes & FileAttributes.Directory) == FileAttributes.Directory && !string.IsNullOrEmpty(FILE_PATH) && !string.IsNullOrEmpty(Path.GetFileName(FILE_PATH)))
                {
                    FILE_PATH = Path.Combine(FP, Path.GetFileName(FILE_PATH));
                    return;
                }
                FILE_PATH = Path.Combine(FP, "Data.txt");

            }
        }
        /// <summary>
        /// Resolves the path, reads the stored record from it, then writes V64 only in the cases
        /// listed for WriteToVectorInfo_5_34.
        /// </summary>
        public bool WriteToVectorInfo_5_64(VectorInfo_5_64 V64, string FP = null)
        {
            string Err = "";
            try
            {
                if (FP != null)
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
                else { FILE_PATH = Helper.GetfullPath(FILE_PATH, WD); }

                if (string.IsNullOrEmpty(FILE_PATH)) { throw new ApplicationException("ERROR: Path to File not found..."); }

                VectorInfo_5_64 v1 = GetVector_5_64(out Err, FILE_PATH);
                // For example, a missing file gives a null v1 with an Err that
                // Helper.IsFileNotExist accepts, so the first file at this path gets written.
                if ((v1 == null && Helper.IsFileNotExist(Err)) || (v1 == null && string.IsNullOrWhiteSpace(Err)) || v1.CompareTo(V64) > 0)
                {
                    System.Type t = null;

                    DataAccess.GetAssemblyTypeVector64(ref t);
                    GenericData sGD = new GenericData();

                    // The write result becomes the return value; when t or FILE_PATH is missing
                    // nothing is written and true is returned below.
                    if (t != null && !string.IsNullOrEmpty(FILE_PATH)) { return sGD.WriteToGenericObject<VectorInfo_5_64>(V64, t, FILE_PATH, "N"); }
                }
            }
            catch (Exception ex)
            {
                Helper.WriteLog(ex.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Parses a string into VectorInfo_5_64 with a fresh HeaderInfo attached; null on blank
        /// input, an unresolved type or a failed parse.
        /// </summary>
        public VectorInfo_5_64 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA)) { return null; }
            HeaderInfo h = new HeaderInfo();
            GenericData sGD = new GenericData();
            System.Type t = null;
            VectorInfo_5_64 v = null;
            DataAccess.GetAssemblyTypeVector64(ref t);

            if (t == null) { return null; }

            try
            {
                v = sGD.GET_OBJECT_DATA<VectorInfo_5_64>(t, DATA.ToCharArray(), IS_TANDEM);
                if (v != null && h != null)
                {
                    v.header = h;
                    return v;
                }
                else { return null; }
            }
            catch (Exception e) { Helper.WriteLog(e.Message); }

            // Holds null after an exception thrown by the parse itself.
            return v;

        }
        /// <summary>
        /// Serializes d with the Vector64 type and the "N" argument; null when the type is
        /// unresolved or serialization throws, with the exception logged.
        /// </summary>
        public string GetDataFromObject(VectorInfo_5_64 d)
        {
            try
            {
                System.Type t = null;
                DataAccess.GetAssemblyTypeVector64(ref t);
                GenericData sGD = new GenericData();
                if (t != null)
                {
                    return sGD.GetFromoGenericObject<VectorInfo_5_64>(d, t, "N");

                }
                else { return null; }
            }
            catch (Exception ex) { Helper.WriteLog(ex.Message); return null; }
        }
    }
}
