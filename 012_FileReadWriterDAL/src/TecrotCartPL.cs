/*
 * Reads and writes TecrotCartPLInfo_4_1 data kept as a fixed-width text file. The file is 1201.txt
 * or the TekrotCartPL setting, resolved through Helper.GetfullPath with the WorkingDirectory
 * setting, or redirected by an FP argument. Two routes exist side by side. GetTecrotCartPL,
 * WriteToTecrotCartPL, GetObject and GetDataFromObject hand the work to GenericData along with the
 * type that DataAccess returns. GetTecrotCartPL1, WriteToTecrotCartPL1 and GET_TECROT_CART walk
 * the fields by reflection and read or build each fixed-width field from its
 * StructElementAttribute. The reflective reader recurses into Floor_Defs and the nested
 * Shekel_Floor arrays, keeps its current character offset in the shared INDEX_POSITION and resets
 * it after each line.
 */
using ModelInsideData;
using Model;
using PRUtility;
using System;
using DALFactory;
using StructSerializer;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using IDAL;

namespace FileReadWriterDAL
{
    public class TecrotCartPL : ITecrotCartPL
    {
        /// <summary>
        /// Target file; it is overwritten by GetFilePath or Helper.GetfullPath on each read or
        /// write, so later calls start from the last resolved path.
        /// </summary>
        private string FILE_PATH;
        private string WD;
        /// <summary>
        /// Character offset used by TecrotCartPLTypes for fields read in sequence. At zero or
        /// below, fields are read at their own attribute positions instead. It starts at -1, and
        /// GET_TECROT_CART resets it to -1 after each line.
        /// </summary>
        public int INDEX_POSITION { get; set; }


        public TecrotCartPL()
        {
            INDEX_POSITION = -1;
            try
            {
                this.FILE_PATH = string.IsNullOrEmpty(ConfigurationManager.AppSettings["TekrotCartPL"]) ? "1201.txt" : ConfigurationManager.AppSettings["TekrotCartPL"];
            }
            catch 
            {
                this.FILE_PATH = "1201.txt";
            }

            try
            {
                this.WD = ConfigurationManager.AppSettings["WorkingDirectory"];
            }
            catch 
            {
                this.WD = null;
            }
        }


        

        public TecrotCartPLInfo_4_1 GetTecrotCartPL(out string Err, string FP = null)
        {
            Err = "";
            // Only a null FP takes the WorkingDirectory route; an empty FP goes to GetFilePath,
            // which ignores it and leaves FILE_PATH as it was.
            if (FP != null)
            {
                try
                {
                    this.GetFilePath(FP, out Err);
                }
                catch (Exception ex)
                {
                    Err = ex.Message;
                    // Clearing FILE_PATH sends the call into the check below, which replaces this
                    // message with the path-not-found text.
                    this.FILE_PATH = null;
                }
            }
            else
                this.FILE_PATH = Helper.GetfullPath(this.FILE_PATH, this.WD);

            if(string.IsNullOrEmpty(this.FILE_PATH))
            {
                Err = "ERROR: Path to File not found...";
                return null;
            }
            var h_DAL = new HeaderInfo();
            var gen = new GenericData();
            Type type = null;

            DataAccess.GetAssemblyTypeTecrotCartPL(ref type);

            TecrotCartPLInfo_4_1 T = null;
            if (String.IsNullOrEmpty(this.FILE_PATH) || type == null) { return null; }

            // GenericData reads and parses the file. Its error text comes back in Err, and
            // WriteToTecrotCartPL passes that text to Helper.IsFileNotExist.
            T = gen.GET_OBJECT<TecrotCartPLInfo_4_1>(type, this.FILE_PATH, out Err);
            if (T != null && h_DAL != null)
            {
                // The header is a newly constructed HeaderInfo rather than one read from the file;
                // GetTecrotCartPL1 is the route that reads the header from the file.
                T.header = h_DAL;
                return T;
            }
            return null;
        }


        /// <summary>
        /// A directory keeps the current file name: FP C:\data naming a folder, with FILE_PATH
        /// 1201.txt, gives C:\data\1201.txt. An existing file, or a path whose attributes cannot be
        /// read, is used as given. A directory when FILE_PATH has no file name leaves FILE_PATH
        /// unchanged.
        /// </summary>
        private void GetFilePath(string FP, out string Err)
        {
            Err = "";
            if (!string.IsNullOrEmpty(FP))
            {
                FileAttributes? attributes = null;
                try
                {
                    attributes = File.GetAttributes(FP);
                }
                catch 
                {
                    attributes = null;
                }
                if (attributes != null)
                {
                    if (((FileAttributes.Directory & attributes) != FileAttributes.Directory) && !string.IsNullOrEmpty(Path.GetFileName(FP)))
                        this.FILE_PATH = FP;
                    else
                    {
                        if (((attributes & FileAttributes.Directory) == FileAttributes.Directory) && (!string.IsNullOrEmpty(this.FILE_PATH)) && (!string.IsNullOrEmpty(Path.GetFileName(this.FILE_PATH)))) 
                            this.FILE_PATH = Path.Combine(FP, Path.GetFileName(this.FILE_PATH));
                    }
                }
                else
                    this.FILE_PATH = FP;
            }
        }



        /// <summary>
        /// Returns false on any exception, including an unresolved path. Otherwise it returns what
        /// GenericData reports after writing, or true when no write was needed or the type lookup
        /// failed.
        /// </summary>
        public bool WriteToTecrotCartPL(TecrotCartPLInfo_4_1 t_cart, string FP = null)
        {
            string Err = "";
            try
            {
                if (FP != null)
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
                    this.FILE_PATH = Helper.GetfullPath(this.FILE_PATH, this.WD);

                if (string.IsNullOrEmpty(this.FILE_PATH))
                    throw new ApplicationException("ERROR: Path to File not found...");

                // Passing the resolved FILE_PATH as FP makes this read target the same file that
                // may be written below, since GetFilePath keeps a path that names a file or does
                // not exist.
                var T = this.GetTecrotCartPL(out Err, this.FILE_PATH);
                // Writes when there is no stored data and either the error says the file is
                // missing or there is no error, or when the stored data compares greater than
                // t_cart. A null result with any other error reaches T.CompareTo, whose exception
                // is caught and gives false.
                if (((T == null) && Helper.IsFileNotExist(Err)) || (((T == null) && string.IsNullOrWhiteSpace(Err)) || (T.CompareTo(t_cart) > 0)))
                {
                    Type Htype = null;
                    var Hassmbly = DataAccess.GetAssemblyTypeTecrotCartPL(ref Htype);
                    GenericData gen = new GenericData();
                    if ((Htype != null) && !String.IsNullOrEmpty(this.FILE_PATH))
                        return gen.WriteToGenericObject<TecrotCartPLInfo_4_1>(t_cart, Htype, this.FILE_PATH, "N");
                }
            }
            catch(Exception e)
            {
                Helper.WriteLog(e.Message);
                return false;
            }
            return true;
        }


        /// <summary>
        /// Parses text already in memory, with IS_TANDEM passed straight to GenericData; as in
        /// GetTecrotCartPL, a new HeaderInfo is attached instead of a parsed one.
        /// </summary>
        public TecrotCartPLInfo_4_1 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA))
                return null;
            var H_DAL = new HeaderInfo();
            var gen = new GenericData();

            Type Type = null;
            TecrotCartPLInfo_4_1 T = null;

            DataAccess.GetAssemblyTypeTecrotCartPL(ref Type);
            if (Type == null)
                return null;

            try
            {
                T = gen.GET_OBJECT_DATA<TecrotCartPLInfo_4_1>(Type, DATA.ToCharArray(), IS_TANDEM);
                if (T != null && H_DAL != null)
                {
                    T.header = H_DAL;
                    return T;
                }
                return null;
            }
            catch (Exception e)
            {
                // If GET_OBJECT_DATA throws, T was never assigned, so the return below gives null.
                Helper.WriteLog(e.Message);
            }
            return T;

        }


        /// <summary>
        /// Returns null when the type lookup fails or GenericData throws while building the text.
        /// </summary>
        public string GetDataFromObject(TecrotCartPLInfo_4_1 d)
        {
            try
            {
                Type Htype = null;
                DataAccess.GetAssemblyTypeTecrotCartPL(ref Htype);
                var gen = new GenericData();
                if (Htype != null)
                    return gen.GetFromoGenericObject<TecrotCartPLInfo_4_1>(d, Htype, "N");
                else
                    return null;
            }
            catch (Exception e)
            {
                Helper.WriteLog(e.Message);
                return null;
            }
        }


        /// <summary>
        /// Reads the header with Header.GetHeader and the remaining fields with GET_TECROT_CART,
        /// both from the same resolved file, and returns null unless both succeed. FILE_PATH is
        /// resolved first because GET_TECROT_CART uses it as it stands.
        /// </summary>
        public TecrotCartPLInfo_4_1 GetTecrotCartPL1()
        {
            string Err;

            Header hDAL = new Header();
            this.FILE_PATH = Helper.GetfullPath(this.FILE_PATH, this.WD);

            var h = hDAL.GetHeader(this.FILE_PATH, out Err);
            var mT = GET_TECROT_CART();
            if (mT != null && h != null)
            {
                mT.header = h;
                return mT;
            }
            return null;
        }


        /// <summary>
        /// Builds the file by hand in field declaration order, writing the header through Header
        /// and every other field in fixed-width form. It writes only when the stored data compares
        /// greater than t_cart, or when the file is missing. If the read of an existing file returns
        /// null, CompareTo throws, which leads to false.
        /// </summary>
        public bool WriteToTecrotCartPL1(TecrotCartPLInfo_4_1 t_cart)
        {
            string Err = "";
            if (t_cart == null)
                return false;
            try
            {
                // Called without FP, this read resolves FILE_PATH against WD, and the write below
                // goes to that same path.
                var RT_CART = this.GetTecrotCartPL(out Err);
                if (((RT_CART == null) && Helper.IsFileNotExist(Err)) || (((RT_CART == null) && string.IsNullOrWhiteSpace(Err)) || (RT_CART.CompareTo(t_cart) > 0)))
                {
                    if (String.IsNullOrEmpty(this.FILE_PATH))
                        return false;

                    Type Htype = null;
                    var Hassmbly = DataAccess.GetAssemblyTypeTecrotCartPL(ref Htype);
                    StringBuilder SB = new StringBuilder();
                    if (Htype != null && Hassmbly != null)
                    {
                        foreach (FieldInfo field in Htype.GetFields())
                        {
                            if (field.Name == "header")
                            {
                                var Header = new Header();
                                Header.GetWriteHeaderData(t_cart.header, ref SB);
                            }
                            else
                                GetWriteTecrotCartPLData(t_cart, field, Hassmbly, Htype, ref SB);
                        }
                        // An empty builder writes nothing, and the method still returns true.
                        if (SB != null && SB.Length > 0)
                            Helper.WriteDataToFiles(this.FILE_PATH, SB.ToString(), 1255);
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
        /// Appends one field of m_cal to S_B. A string or primitive is formatted to S_EA.Size
        /// characters by Helper.GetFormatData. A Floor_Defs[] field is written entry by entry, each
        /// entry's fields in GetFields order, with any Shekel_Floor[] inside an entry expanded the
        /// same way. Other arrays and other non-primitive types add nothing. A null field value
        /// makes ToString throw, and WriteToTecrotCartPL1 turns that into false.
        /// </summary>
        private void GetWriteTecrotCartPLData(TecrotCartPLInfo_4_1 m_cal, FieldInfo NEXT_FIELD, Assembly H_ASS, Type H_TYPE, ref StringBuilder S_B)
        {
            var field_Type = Serializer.GetFieldType(NEXT_FIELD);
            // A field carrying several StructElementAttribute instances is written once per
            // instance.
            foreach (var attributes in NEXT_FIELD.GetCustomAttributes(typeof(StructElementAttribute), false))
            {
                var S_EA = attributes as StructElementAttribute;
                var field_Name = NEXT_FIELD.Name;
                if (S_EA != null)
                {
                    if (field_Type == typeof(string) || field_Type.IsPrimitive)
                    {
                        S_B.Append(Helper.GetFormatData((NEXT_FIELD.GetValue(m_cal)).ToString(), S_EA.Size, true, true));
                    }
                    else if (field_Type.IsArray)
                    {
                        var CL_Type = Serializer.GetFieldType(NEXT_FIELD);
                        //FLOOR DEFINITIONS FROM TECROT CART PL
                        if (CL_Type == typeof(Floor_Defs[]))
                        {
                            // Entries come from m_cal.floor_defs directly, so its whole length is
                            // written regardless of the no_entries value.
                            for (var FD_e = 0; FD_e < m_cal.floor_defs.Length; FD_e++)
                            {
                                foreach (FieldInfo FD_FL in m_cal.floor_defs[FD_e].GetType().GetFields())
                                {
                                    var FD_Type = Serializer.GetFieldType(FD_FL);
                                    var FD_FL_Name = FD_FL.Name;
                                    foreach (var FD_FL_attributes in FD_FL.GetCustomAttributes(typeof(StructElementAttribute), false))
                                    {
                                        var FD_FL_S_EA = FD_FL_attributes as StructElementAttribute;
                                        if (FD_FL_S_EA != null)
                                        {
                                            if (FD_Type.IsArray)
                                            {
                                                //SHEKEL FLOOR FROM TECROT CART PL
                                                if (FD_Type == typeof(Shekel_Floor[]))
                                                {
                                                    for (var SF_e = 0; SF_e < m_cal.floor_defs[FD_e].shekel_floor.Length; SF_e++)
                                                    {
                                                        foreach (FieldInfo SF_FL in m_cal.floor_defs[FD_e].shekel_floor[SF_e].GetType().GetFields())
                                                        {
                                                            var SF_Type = Serializer.GetFieldType(SF_FL);
                                                            var SF_FL_Name = SF_FL.Name;
                                                            foreach (var SF_FL_attributes in SF_FL.GetCustomAttributes(typeof(StructElementAttribute), false))
                                                            {
                                                                var SF_FL_S_EA = SF_FL_attributes as StructElementAttribute;
                                                                if (SF_FL_S_EA != null)
                                                                {
                                                                    S_B.Append(Helper.GetFormatData((SF_FL.GetValue(m_cal.floor_defs[FD_e].shekel_floor[SF_e])).ToString(), SF_FL_S_EA.Size, true, true));
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                S_B.Append(Helper.GetFormatData((FD_FL.GetValue(m_cal.floor_defs[FD_e])).ToString(), FD_FL_S_EA.Size, true, true));
                                              
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Parses every non-blank line of FILE_PATH into a new object and returns the one from the
        /// last such line; a file of blank lines only gives null. FILE_PATH is used as it stands,
        /// so callers resolve it first. Read and parse errors are logged and give null.
        /// </summary>
        public TecrotCartPLInfo_4_1 GET_TECROT_CART()
        {
            if(string.IsNullOrEmpty(this.FILE_PATH))
                return null;
            Type Htype = null;
            var Hassmbly = DataAccess.GetAssemblyTypeTecrotCartPL(ref Htype);
            object s_data = null;
            if (Hassmbly != null && Htype != null)
            {
                try
                {  
                    var lines = (File.ReadAllLines(this.FILE_PATH)).Where(line => !string.IsNullOrWhiteSpace(line));
                    foreach (var line in lines)
                    {
                        s_data = this.TecrotCartPLTypes(line.ToString(), Htype);
                        // Resetting after each line stops an offset left by one line from carrying
                        // into the next.
                        this.INDEX_POSITION = -1;
                    }
                    return (TecrotCartPLInfo_4_1)s_data;
                }
                catch (Exception e)
                {
                    Helper.WriteLog(e.Message);
                }
            }
            return null;
        }


        /// <summary>
        /// Fills O, or a new T when O is null, from Line by walking T's fields in GetFields order,
        /// and returns it. The header field is skipped and keeps its default. Primitive and string
        /// fields are read at their attribute positions while INDEX_POSITION is not positive, and
        /// otherwise at INDEX_POSITION, which then moves on by the field's Size. Array fields
        /// recurse into each new element with the same Line, after INDEX_POSITION is set to where
        /// that element starts.
        /// </summary>
        private object TecrotCartPLTypes(string Line, Type T, object O = null)
        {
            if (!string.IsNullOrEmpty(Line) && T != null && T.IsClass)
            {
                var T_FIELDS = T.GetFields();
                var ca_Line = Line.ToCharArray();

                Type TTP = null;
                if (O == null)
                    O = Activator.CreateInstance(T);
                for (var e = 0; e < T_FIELDS.Length; e++)
                {
                    if (T_FIELDS[e].Name == "header")
                        continue;
                    if (T_FIELDS[e].MemberType == MemberTypes.Field)
                    {
                        TTP = Serializer.GetFieldType(T_FIELDS[e]);
                        object[] attrs = T_FIELDS[e].GetCustomAttributes(typeof(StructElementAttribute), false);
                        if (attrs != null && attrs.Length > 0)
                        {
                            var field_Name = T_FIELDS[e].Name;
                            StructElementAttribute sty_attribute = null;
                            // Only the last StructElementAttribute on the field is kept.
                            foreach (var attributes in attrs)
                                sty_attribute = attributes as StructElementAttribute;
                            {
                                {
                                    {
                                        {
                                            {
                                                {
                                                    {
                                                        {
                                                            if (TTP.IsArray)
                                                            {
                                                                if (TTP == typeof(Floor_Defs[]))
                                                                {
                                                                    if (O != null && O.GetType() == typeof(TecrotCartPLInfo_4_1))
                                                                    {
                                                                        // The entry count comes from the no_entries field of
                                                                        // O, so that field has to be filled earlier in the
                                                                        // field order for the array to get entries.
                                                                        var VA = Array.CreateInstance(TTP.GetElementType(), Convert.ToInt32(O.GetType().GetField("no_entries").GetValue(O)));
                                                                        T_FIELDS[e].SetValue(O, VA);
                                                                        for (var i = 0; i < VA.Length; i++)
                                                                        {
                                                                            var a1 = TTP.GetElementType().GetConstructor(Type.EmptyTypes).Invoke(new object[] { });
                                                                            // Entry 0 gets 0, so its fields are read at their
                                                                            // own attribute positions; entry i>0 starts at
                                                                            // i*Size+Position. With Size 40 and Position 10,
                                                                            // entry 1 starts at 50 and entry 2 at 90, and a Size
                                                                            // of 0 gives 0 for every entry.
                                                                            INDEX_POSITION = i * sty_attribute.Size > 0 ? (i * sty_attribute.Size) + sty_attribute.Position : 0;
                                                                            TecrotCartPLTypes(Line, a1.GetType(), a1);
                                                                            VA.SetValue(a1, i);
                                                                        }
                                                                    }
                                                                }
                                                                else if (TTP == typeof(Shekel_Floor[]))
                                                                {
                                                                    if (O != null && O.GetType() == typeof(Floor_Defs))
                                                                    {
                                                                        // A Shekel_Floor[] is filled only inside a
                                                                        // Floor_Defs object and gets exactly Occurs entries.
                                                                        var VA = Array.CreateInstance(TTP.GetElementType(), sty_attribute.Occurs);
                                                                        T_FIELDS[e].SetValue(O, VA);
                                                                        var ent_size = Serializer.GetSizeOfArrayEntity(sty_attribute.Occurs, sty_attribute.Size);
                                                                        for (var i = 0; i < VA.Length; i++)
                                                                        {
                                                                            var a1 = TTP.GetElementType().GetConstructor(Type.EmptyTypes).Invoke(new object[] { });
                                                                            // An offset of 0, which is what entry 0 of
                                                                            // Floor_Defs sets, becomes i*ent_size+Position; any
                                                                            // other value is kept, so the entries continue from
                                                                            // where the previous reads stopped. For example,
                                                                            // with INDEX_POSITION 0 and Position 12, entry 0
                                                                            // starts at 12, and later entries follow on from the
                                                                            // offset the nested reads leave.
                                                                            INDEX_POSITION = INDEX_POSITION == 0 ? INDEX_POSITION + (i * ent_size) + sty_attribute.Position : INDEX_POSITION;
                                                                            TecrotCartPLTypes(Line, a1.GetType(), a1);
                                                                            VA.SetValue(a1, i);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            else if (TTP.IsPrimitive || TTP == typeof(string))
                                                            {
                                                                if (INDEX_POSITION > 0)
                                                                {
                                                                    // The field is read at the running offset, which
                                                                    // then moves past its Size, so consecutive fields
                                                                    // follow one another without gaps.
                                                                    Serializer.SetObjectDataByPosition(ca_Line, TTP, O, sty_attribute, ref T_FIELDS[e], INDEX_POSITION);
                                                                    INDEX_POSITION += sty_attribute.Size;
                                                                }
                                                                else
                                                                    Serializer.SetObjectData(ca_Line, TTP, O, sty_attribute, ref T_FIELDS[e], 0);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return O;
        }

       
    }
}
