/*
 * Reads and writes one fixed-width record of tourist parameters (a date, an entry count and an
 * array of TouristParams) in a text file found through app settings or a caller-given file or
 * directory. The main read resolves FILE_PATH, gets the record type from DataAccess and lets
 * GenericData parse the file. Both write paths first read the current file and write only when it
 * is missing, when the read returned null with no error text, or when the stored record compares
 * greater than the new one. FILE_PATH is shared instance state that each read and write
 * overwrites, so a resolved path carries over to later calls on the same instance. A second read
 * path parses lines itself from StructElementAttribute widths, and a second write path builds the
 * text field by field.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Model;
using PRUtility;
using StructSerializer;
using DALFactory;

namespace FileReadWriterDAL
{
    public class ParammSolekCartTayar : IDAL.IParammSolekCartTayar
    {
        /// <summary>
        /// Starts as the configured file name and is replaced in place by each resolution step, so
        /// after a call it holds the full path that call used.
        /// </summary>
        private string FILE_PATH;
        /// <summary>
        /// Working directory from settings, given to Helper.GetfullPath with FILE_PATH; it may be
        /// null.
        /// </summary>
        private string WD;
        /// <summary>
        /// Created on first use, and only by GetParammSolekCartTayar1, to read the file's header.
        /// </summary>
        private Lazy<Header> H;

        public ParammSolekCartTayar()
        {
            try
            {
                // A missing or empty "EVMTayar" setting falls back to "1004.txt", and the catch
                // gives the same default if reading configuration throws.
                FILE_PATH = String.IsNullOrEmpty(ConfigurationManager.AppSettings["EVMTayar"]) ? "1004.txt" : ConfigurationManager.AppSettings["EVMTayar"];

            }
            catch (Exception e) { FILE_PATH = "1004.txt"; }
            try
            {
                // WD stays null when the setting is absent or reading it throws.
                WD = ConfigurationManager.AppSettings["WorkingDirectory"];
            }
            catch (Exception e) { WD = null; }
            H = new Lazy<Header>();
        }
        /// <summary>
        /// Returns the record, or null with Err set. When FP is given, GetFilePath picks the path
        /// from it; otherwise the stored FILE_PATH is made full against WD and stored back.
        /// </summary>
        public ParammSolekCartTayarInfo GetParammSolekCartTayar(out string Err, string FP = null)
        {
            Err = "";
           
            if(FP != null)
            {
                try
                {
                    GetFilePath(FP, out Err);

                }
                catch (Exception e)
                {
                    Err = e.Message;
                    // Clearing the path makes the check below return the "not found" error and
                    // discard the exception text.
                    FILE_PATH = null;

                }

            }
            else
            {
                FILE_PATH = Helper.GetfullPath(FILE_PATH, WD);

            }
            if(String.IsNullOrEmpty(FILE_PATH))
            {
                Err = "ERROR: Path to File not found..."; 
                return null;
            }
            

            // A fresh, empty HeaderInfo that is attached to the result below; nothing on this path
            // fills it from the file.
            var header = new HeaderInfo();
            var G_D = new GenericData();
            Type T = null;
            // T is filled by reference with the record type; a null T ends the read with null and
            // leaves Err empty.
            var ASS = DataAccess.GetAssemblyTypeParammSolekCartTayar(ref T);
            if (String.IsNullOrEmpty(FILE_PATH) || T == null)
            {
                return null;
            }
            // Err from GET_OBJECT replaces the empty string, so callers can see why the parse gave
            // null.
            var tayar = G_D.GET_OBJECT<ParammSolekCartTayarInfo>(T,FILE_PATH,out Err);
 
            if(tayar != null && header != null)
            {
                tayar.header = header;
                return tayar;
            }

            return null;
        }
        /// <summary>
        /// Sets FILE_PATH from FP. A path that is not a directory, or whose attributes can't be
        /// read, is taken as the file itself. A directory is combined with the current file name,
        /// e.g. FP "C:\data" and FILE_PATH "x\1004.txt" give "C:\data\1004.txt". An empty FP
        /// changes nothing.
        /// </summary>
        private void GetFilePath(string FP, out string Err)
        {
            Err = "";

            if (!String.IsNullOrEmpty(FP))
            {
                FileAttributes? F_ATT;

                try
                {
                    // GetAttributes throws for a path that doesn't exist; turning that into null
                    // lets a file that isn't created yet still be used as the target.
                    F_ATT = File.GetAttributes(FP);

                }
                catch
                {
                    F_ATT = null;
                }

                if (F_ATT == null || ((F_ATT & FileAttributes.Directory) != FileAttributes.Directory && !String.IsNullOrEmpty(Path.GetFileName(FP))))
                {
                    FILE_PATH = FP;
                    return;
                }


                // Only a directory reaches the combine below; a non-directory path with no
                // file-name part leaves FILE_PATH as it was.
                if ((F_ATT & FileAttributes.Directory) == FileAttributes.Directory && F_ATT != null)
                {
                    if (!String.IsNullOrEmpty(FILE_PATH))
                    {
                        if (!String.IsNullOrEmpty(Path.GetFileName(FILE_PATH)))
                        {
                            FILE_PATH = Path.Combine(FP, Path.GetFileName(FILE_PATH));

                        }
                    }

                }

            }


        }


        /// <summary>
        /// Writes the record through GenericData in format "N" when the comparison with the stored
        /// record allows it. Returns true also when nothing needs writing, and false after logging
        /// any exception.
        /// </summary>
        public bool WriteParammSolekCartTayar(ParammSolekCartTayarInfo tayar, string FP = null)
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
                    catch (Exception e)
                    {
                        // Rethrown to the outer catch, which logs and returns false.
                        throw;
                    }

                }
                else
                {
                    FILE_PATH = Helper.GetfullPath(FILE_PATH, WD);

                }
                if (String.IsNullOrEmpty(FILE_PATH))
                {
                    throw new ApplicationException("ERROR: Path to File not found...");
                }
                // This read is given the FILE_PATH resolved above, so it uses the same path.
                var tr = GetParammSolekCartTayar(out Err, FILE_PATH);

                // When tr is null and Err names an error other than a missing file, the CompareTo
                // call throws and the outer catch returns false.
                if ((tr == null && Helper.IsFileNotExist(Err)) || (tr == null && String.IsNullOrWhiteSpace(Err)) || (tr.CompareTo(tayar) > 0))
                {


                    Type T = null;
                    var ASS = DataAccess.GetAssemblyTypeParammSolekCartTayar(ref T);
                    GenericData G_D = new GenericData();

                    if (T != null && !String.IsNullOrEmpty(FILE_PATH))
                    {
                        // The write's own result is returned; if T is null or the path is empty
                        // the method falls through to true without writing.
                        return G_D.WriteToGenericObject(tayar, T, FILE_PATH, "N");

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
        /// Reads the body with GET_TAYAR's own line parsing, then attaches the header that
        /// Header.GetHeader reads from the same file. Returns null if either step gives null or
        /// anything throws.
        /// </summary>
        public ParammSolekCartTayarInfo GetParammSolekCartTayar1()
        {
            string Err = "";

            try
            {
                FILE_PATH = Helper.GetfullPath(FILE_PATH, WD);
                ParammSolekCartTayarInfo T = GET_TAYAR();

                // Reading Value creates the Header, so IsValueCreated is true from here on.
                var hdr = H.Value;
                HeaderInfo head = null;

                if (T != null && H.IsValueCreated)
                {
                    if ((head = hdr.GetHeader(FILE_PATH, out Err)) != null)
                    {
                        T.header = head;
                        return T;
                    }
                }

            }
            catch(Exception e)
            {
                Helper.WriteLog(e.Message);
            }
            return null;

        }

        /// <summary>
        /// Parses a record from an in-memory string instead of a file, passing IS_TANDEM on to
        /// GenericData. Null or whitespace-only input gives null.
        /// </summary>
        public ParammSolekCartTayarInfo GetObject(string DATA, bool IS_TANDEM = false)
        {
            if(String.IsNullOrWhiteSpace(DATA))
            {
                return null;
            }


            // This local H hides the field, and the record gets an empty HeaderInfo.
            var H = new HeaderInfo();
            var G_D = new GenericData();
            Type T = null;
            var ASS = DataAccess.GetAssemblyTypeParammSolekCartTayar(ref T);
            ParammSolekCartTayarInfo TAYAR = null;
            if (T == null)
            {
                return null;
            }
            try
            {
                TAYAR = G_D.GET_OBJECT_DATA<ParammSolekCartTayarInfo>(T, DATA.ToCharArray(),IS_TANDEM);

                if (TAYAR != null && H != null)
                {
                    TAYAR.header = H;
                    return TAYAR;
                }

                return null;

            }
            catch (Exception e)
            {
                Helper.WriteLog(e.Message);

            }
            // Reached only after an exception, so TAYAR is still null here.
            return TAYAR;

        }

        /// <summary>
        /// Turns a record into its format "N" text through GenericData. Returns null if the type
        /// can't be found or serializing throws.
        /// </summary>
        public string GetDataFromObject(ParammSolekCartTayarInfo d)
        {
            try
            {
                Type T = null;
                var ASS = DataAccess.GetAssemblyTypeParammSolekCartTayar(ref T);
                GenericData G_D = new GenericData();
                if(T != null)
                {
                    return G_D.GetFromoGenericObject<ParammSolekCartTayarInfo>(d, T, "N");


                }
            }
            catch(Exception e)
            {
                Helper.WriteLog(e.Message);
                return null;
            }
            return null;
        }


        /// <summary>
        /// Writes to the configured path only, building the text here instead of through
        /// GenericData. Returns true when the file was written or the stored record is already up
        /// to date by CompareTo.
        /// </summary>
        public bool WriteParammSolekCartTayar1(ParammSolekCartTayarInfo tayar)
        {
            string Err = "";
            if (tayar == null)
            {
                return false;
            }
            try
            {
                // With no FP, this read also resolves FILE_PATH against WD, and the write below
                // uses that path.
                var TAYAR_READ = GetParammSolekCartTayar(out Err);
                // When the read returns null for an error other than a missing file, this
                // comparison throws, and the catch below returns false.
                if ((TAYAR_READ == null && Helper.IsFileNotExist(Err)) || (TAYAR_READ == null && String.IsNullOrWhiteSpace(Err)) || TAYAR_READ.CompareTo(tayar) > 0)
                {
                    if (FILE_PATH == null || String.IsNullOrEmpty(FILE_PATH))
                    {
                        return false;
                    }


                    Type T = null;
                    var ASS = DataAccess.GetAssemblyTypeParammSolekCartTayar(ref T);
                    StringBuilder S_B = new StringBuilder();

                    if (T != null && ASS != null)
                    {
                        // Fields are written in the order GetFields returns them, which sets their
                        // order in the output. The "header" field is written by Header and the
                        // others by WriteTayarData.
                        FieldInfo[] FIs = T.GetFields();

                        foreach (var FI in FIs)
                        {
                            if (FI.Name == "header")
                            {
                                var hd = new Header();
                                hd.GetWriteHeaderData(tayar.header, ref S_B );

                                continue;
                            }
                            Type TYPE1= Serializer.GetFieldType(FI);
                            WriteTayarData(tayar, FI, ASS, TYPE1, ref S_B);

                        }
                        if(S_B != null && S_B.Length > 0)
                        {
                            // Written with code page 1255. If the builder stayed empty, nothing is
                            // written and false is returned.
                            Helper.WriteDataToFiles(FILE_PATH, S_B.ToString(),encoding:1255);
                            return true;
                        }


                    }

                }
                else
                {
                    //File Up to Date - nothing to do
                    return true;
                }


            }
            catch (Exception e)
            {
                Helper.WriteLog(e.Message);
            }

            return false;
        }
        /// <summary>
        /// Appends one field's text to S_B, formatted to the attribute's Size by
        /// Helper.GetFormatData. For the TouristParams array it walks every entry and each
        /// attributed field in it, so N entries of K fields add N*K values in order. The returned
        /// string is only an error message, and the caller does not use it.
        /// </summary>
        private string WriteTayarData(ParammSolekCartTayarInfo TAYAR, FieldInfo NEXT_FIELD, Assembly ASS , Type TT,ref StringBuilder S_B)
        {
            //get Attributes
            Type OBJECT_TYPE = Serializer.GetFieldType(NEXT_FIELD);
            var attr = NEXT_FIELD.GetCustomAttributes(typeof(StructElementAttribute), false);
            if (attr == null)
            {
                return "WriteTayarData ERROR : Attribute of element is NULL";
            }
            string col_nm = NEXT_FIELD.Name;


            foreach (Attribute A in attr)
            {
                StructElementAttribute SEA = A as StructElementAttribute;
                if (SEA != null)
                {

                    //it's an object \ enum that we need to call his function
                    if (OBJECT_TYPE.IsArray && OBJECT_TYPE.IsClass)
                    {
                        Type FLIED_T = Serializer.GetFieldType(NEXT_FIELD);
                        if (FLIED_T == typeof(TouristParams[]))
                        {
                            for (int i = 0; i < TAYAR.touristParams.Length; i++)
                            {
                                FieldInfo[] mIns = TAYAR.touristParams[i].GetType().GetFields();

                                foreach (var nxtF in mIns)
                                {

                                    var inst_Name = nxtF.Name;
                                    var arr_meta = nxtF.GetCustomAttributes(typeof(StructElementAttribute), false);
                                    if ((arr_meta != null) && arr_meta.Length > 0)
                                    {

                                        foreach (var arr_item in arr_meta)
                                        {
                                            StructElementAttribute SEA_sub = arr_item as StructElementAttribute;
                                            if ((SEA_sub != null))
                                            {

                                                // Each sub-field value is formatted to its own Size
                                                // with the same two flags as the plain fields.
                                                S_B.Append(Helper.GetFormatData(nxtF.GetValue(TAYAR.touristParams[i]).ToString(), SEA_sub.Size, true, true));

                                            }

                                        }
                                    }

                                }
                            }
                        }
                           

                    }
                    else
                    {
                        // Plain fields are written from their ToString text and formatted to
                        // SEA.Size.
                        S_B.Append(Helper.GetFormatData(NEXT_FIELD.GetValue(TAYAR).ToString(), SEA.Size, true, true));
                    }


                }
            }
            return null;


        }

        /// <summary>
        /// Parses one line into a record by walking the attributed fields of T and reading each
        /// from the character array through Serializer.SetObjectData. Returns a one-item list, or
        /// null for an empty line, a null type or a type that is not a class.
        /// </summary>
        private IList<ParammSolekCartTayarInfo> GetParammSolekCartTayarTypes(string Line, Type T)
        {
            if (!string.IsNullOrEmpty(Line) && T != null && T.IsClass)
            {
                IList<ParammSolekCartTayarInfo> M = new List<ParammSolekCartTayarInfo>();

                ParammSolekCartTayarInfo TAYAR = new ParammSolekCartTayarInfo();
                TouristParams TYPE_PAR = null;
                FieldInfo[] TYPE_FIS = T.GetFields();


                char[] source = Line.ToCharArray();
                Type CUR_TYPE = null;
                Type ARR_TYPE = null;



                //save new root with data
                for (int MyIndex = 0; MyIndex < TYPE_FIS.Length; MyIndex++)
                {
                    // The header is skipped because the line holds only the body fields.
                    if (TYPE_FIS[MyIndex].Name == "header")
                        continue;

                    if (TYPE_FIS[MyIndex].MemberType != MemberTypes.Field)
                        continue;

                    CUR_TYPE = Serializer.GetFieldType(TYPE_FIS[MyIndex]);

                    var attr = TYPE_FIS[MyIndex].GetCustomAttributes(typeof(StructElementAttribute), false);
                    if ((attr != null) && attr.Length > 0)
                    {
                        string col_nm = TYPE_FIS[MyIndex].Name;

                        foreach (Attribute A in attr)
                        {
                            StructElementAttribute SEA = A as StructElementAttribute;
                            if (SEA != null)
                            {

                                //it's an object \ enum that we need to call his function
                                if (CUR_TYPE.IsArray && CUR_TYPE.IsClass)
                                {
                                    Type AType = DataAccess.CreateType(Helper.GetNameOfInstance(CUR_TYPE.Name));


                                    if (CUR_TYPE == typeof(TouristParams[]))
                                    {
                                        // The array length comes from num_entries, so num_entries
                                        // must already be parsed, that is earlier in field order;
                                        // otherwise it is still 0 and the array is empty.
                                        TAYAR.touristParams = new TouristParams[TAYAR.num_entries];
                                        Array MyInstance = Array.CreateInstance(CUR_TYPE.GetElementType(), TAYAR.num_entries);
                                        // d_size is the width of one entry, and entry i is read
                                        // with offset i*d_size, e.g. 40 for i = 2 when d_size is
                                        // 20.
                                        var d_size = Serializer.GetSizeOfArrayEntity(SEA.Occurs, SEA.Size);

                                        for (var i = 0; i < MyInstance.Length; i++)
                                        {
                                            // Each entry gets a new TouristParams, filled field by
                                            // field and then stored at index i.
                                            TYPE_PAR = new TouristParams();
                                            FieldInfo[] mIns = AType.GetFields();

                                            for (var j = 0; j < mIns.Length; j++)
                                            {

                                                var inst_Name = mIns[j].Name;
                                              
                                                ARR_TYPE = Serializer.GetFieldType(mIns[j]);

                                                var arr_meta = mIns[j].GetCustomAttributes(typeof(StructElementAttribute), false);
                                                foreach (var arr_item in arr_meta)
                                                {
                                                    StructElementAttribute SEA_sub = arr_item as StructElementAttribute;
                                                    if ((SEA_sub != null))
                                                    {

                                                        

                                                        Serializer.SetObjectData(source, ARR_TYPE, TYPE_PAR, SEA_sub, ref mIns[j], (i * d_size));

                                                    }
                                                }

                                            }
                                            MyInstance.SetValue(TYPE_PAR, i);
                                        }

                                        TAYAR.touristParams = (TouristParams[])MyInstance;


                                    }



                                }
                                else
                                {
                                    Serializer.SetObjectData(source, CUR_TYPE, TAYAR, SEA, ref TYPE_FIS[MyIndex], 0);
                                }


                            }
                        }


                    }
                }

                M.Add(TAYAR);
                return M;
            }
            return null;
        }

        
        /// <summary>
        /// Reads every non-blank line of FILE_PATH, parses each with GetParammSolekCartTayarTypes
        /// and keeps the last, so a file with several lines yields its final record. Returns null
        /// for an empty path, a missing type or assembly, a file with no non-blank lines, or any
        /// exception.
        /// </summary>
        private ParammSolekCartTayarInfo GET_TAYAR()
        {

            if (String.IsNullOrEmpty(FILE_PATH))
            {
                return null;
            }


            Type T = null;
            var ASS = DataAccess.GetAssemblyTypeParammSolekCartTayar(ref T);
            ParammSolekCartTayarInfo TAYAR = null;
            if (ASS != null && T != null)
            {
                try 
                {
                    // The query is lazy, so parsing and conversion run during the foreach below,
                    // still inside the try, and a parse error there is logged and gives null.
                    var TT = File.ReadAllLines(FILE_PATH).Where(line => !String.IsNullOrWhiteSpace(line)).Select(line => new { line, TayarRecord = GetParammSolekCartTayarTypes(line, T) })
                      .Select(d => new ParammSolekCartTayarInfo{
                          parm_tourist_date = (DateTime)Convert.ChangeType(d.TayarRecord[0].parm_tourist_date, typeof(DateTime)),
                          num_entries = (int)Convert.ChangeType(d.TayarRecord[0].num_entries, typeof(int)),
                          touristParams = (TouristParams[])Convert.ChangeType(d.TayarRecord[0].touristParams, typeof(TouristParams[]))
                      });

                    foreach (ParammSolekCartTayarInfo record in TT)
                    {
                        // Each pass replaces TAYAR, leaving only the values from the last line.
                        TAYAR = new ParammSolekCartTayarInfo();

                        TAYAR.parm_tourist_date = record.parm_tourist_date;
                        TAYAR.num_entries = record.num_entries;
                        TAYAR.touristParams = record.touristParams;


                    }



                }catch(Exception e)
                {
                    Helper.WriteLog(e.Message);
                    return null;
                }

            }
            else
            {
                return null;
            }
            return TAYAR;
        }
    }
}
