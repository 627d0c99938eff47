/*
 * Reads and writes one MuadonIsracartInfo_3_6_1 record held in a fixed-width text file, and
 * converts such a record to and from a data string. The path starts as the MuadonIsracart app
 * setting (or 1101.txt) and lives in FILE_PATH. Every read or write re-resolves FILE_PATH, either
 * against the WorkingDirectory setting or against a caller-supplied path, so calls share and
 * change that state. The interface methods hand parsing and formatting to GenericData, using the
 * record type supplied by DALFactory. The write methods first read the stored record and write
 * only when no file exists, the read returns nothing, or the stored record compares greater than
 * the new one; the second region does the same work by hand through reflection over
 * StructElementAttribute fields.
 */
using System;
using System.IO;
using System.Linq;
using System.Configuration;

namespace FileReadWriterDAL{
    public class MuadonIsracart:IDAL.IMuadonIsracart_3_6_1{
        /// <summary>
        /// Path of the data file; each read or write overwrites it through GetFilePath or
        /// GetfullPath, so the next call starts from the last resolved value.
        /// </summary>
        string FILE_PATH;
        /// <summary>
        /// Base directory handed to GetfullPath; null when the WorkingDirectory setting can't be
        /// read.
        /// </summary>
        string WD;
        public MuadonIsracart()  {
            try{
            // A missing or empty setting falls back to 1101.txt, and the catch gives the same
            // fallback if reading configuration throws.
            FILE_PATH = string.IsNullOrEmpty(ConfigurationManager.AppSettings["MuadonIsracart"])?"1101.txt":ConfigurationManager.AppSettings["MuadonIsracart"];
            }catch{
                FILE_PATH = "1101.txt";
            }
            try{
            WD = ConfigurationManager.AppSettings["WorkingDirectory"];
            }catch{
                WD = null;
            }
        }

        #region Implement of interface
        /// <summary>
        /// Resolves FILE_PATH, then parses the file with GenericData.GET_OBJECT. Err carries
        /// GET_OBJECT's message or the path error, and the result is null when the path is empty,
        /// the record type is unavailable or parsing yields nothing.
        /// </summary>
        public Model.MuadonIsracartInfo_3_6_1 GetMuadonIsracart(out string Err,string FP = null){
            Err = "";
           // Any non-null FP, even an empty string, skips the WorkingDirectory resolution; if
           // resolving FP throws, FILE_PATH is cleared so the check below returns the path error.
           if(FP!=null)
                try{GetFilePath(FP,out Err);}catch(Exception e){Err = e.Message;FILE_PATH=null;}
            else
                FILE_PATH = PRUtility.Helper.GetfullPath(FILE_PATH, WD);
            if(string.IsNullOrEmpty(FILE_PATH)) {Err = "ERROR: Path to File not found..."; return null;}
            // The header attached to the result is a newly constructed HeaderInfo, not one read
            // from the file; GetMuadonIsracart1 is the method that reads the stored header.
            Model.HeaderInfo H = new Model.HeaderInfo();
            GenericData gd = new GenericData();
            Type T = null;
            DALFactory.DataAccess.GetAssemblyTypeMuadonIsracart(ref T);
            if(string.IsNullOrEmpty(FILE_PATH) || T==null) return null;
            Model.MuadonIsracartInfo_3_6_1 M_ISR = gd.GET_OBJECT<Model.MuadonIsracartInfo_3_6_1>(T,FILE_PATH,out Err) as Model.MuadonIsracartInfo_3_6_1;
            if(M_ISR!=null && H!=null){
                M_ISR.header = H;
                return M_ISR;
            }
            return null;
        }
        
        /// <summary>
        /// Decides whether FP names the file itself or a folder for it. If FP can't be inspected
        /// (for example it doesn't exist yet), or it is a non-directory with a file name, FP
        /// becomes FILE_PATH. If FP is an existing directory, the current file name moves into it:
        /// FILE_PATH 1101.txt with directory FP out gives Path.Combine(out, 1101.txt). An empty FP,
        /// or a directory while FILE_PATH has no file name, leaves FILE_PATH unchanged.
        /// </summary>
        void GetFilePath(string FP,out string Err){
            Err = "";
            if(!string.IsNullOrEmpty(FP)){
                FileAttributes? FA = null;
                try{FA = File.GetAttributes(FP);}catch{FA=null;};
                if(FA==null || ((FA & FileAttributes.Directory) != FileAttributes.Directory && !string.IsNullOrEmpty(Path.GetFileName(FP)))){
                FILE_PATH = FP;
                }else if((FA!=null && (FA & FileAttributes.Directory) == FileAttributes.Directory) && !string.IsNullOrEmpty(FILE_PATH) && !string.IsNullOrEmpty(Path.GetFileName(FILE_PATH))){
                    FILE_PATH = Path.Combine(FP,Path.GetFileName(FILE_PATH));
                }
            }
        }
        
        /// <summary>
        /// Returns true when nothing needs writing or the record type is unavailable, returns
        /// GenericData's result when it writes, and returns false after logging any exception,
        /// including the empty-path one thrown below.
        /// </summary>
        public bool WriteMuadonIsracart(Model.MuadonIsracartInfo_3_6_1 m_isracart,string FP = null) {
            string Err = "";
           try{
               if(FP!=null)
                try{GetFilePath(FP,out Err);}catch{throw;}
                else
                    FILE_PATH = PRUtility.Helper.GetfullPath(FILE_PATH, WD);
            if(string.IsNullOrEmpty(FILE_PATH)) {throw new ApplicationException("ERROR: Path to File not found..."); ;}
            // The current file is read back from the FILE_PATH just resolved above; it reads the
            // same file that would be written.
            Model.MuadonIsracartInfo_3_6_1 M_ISR = GetMuadonIsracart(out Err,FILE_PATH);
            // The file is left untouched unless it is missing, the read returned nothing with an
            // empty error, or the stored record compares greater than the new one. A null read
            // with any other error makes CompareTo throw, and the catch turns that into false.
            if((M_ISR==null && PRUtility.Helper.IsFileNotExist(Err)) ||( M_ISR == null && string.IsNullOrWhiteSpace(Err))||M_ISR.CompareTo(m_isracart) >0){
            Type T = null;

            DALFactory.DataAccess.GetAssemblyTypeMuadonIsracart(ref T);
            GenericData gd = new GenericData();
            if(T!=null && !string.IsNullOrEmpty(FILE_PATH))
                return gd.WriteToGenericObject<Model.MuadonIsracartInfo_3_6_1>(m_isracart,T,FILE_PATH,"N");
            }
            }catch(Exception e){PRUtility.Helper.WriteLog(e.Message);return false;}
            
            return true;
        }
        /// <summary>
        /// Parses a record from an in-memory string rather than a file, passing IS_TANDEM through
        /// to GET_OBJECT_DATA. Blank input, a missing record type or an empty parse give null; if
        /// parsing throws, the message is logged and do_object is still null, so null comes back
        /// there too.
        /// </summary>
        public Model.MuadonIsracartInfo_3_6_1 GetObject(string DATA, bool IS_TANDEM=false){
             if(string.IsNullOrWhiteSpace(DATA))
                return null;
            Model.HeaderInfo H = new Model.HeaderInfo();
 
            GenericData gd = new GenericData();
            Type T= null;
            Model.MuadonIsracartInfo_3_6_1 do_object = null;

            DALFactory.DataAccess.GetAssemblyTypeMuadonIsracart(ref T);
            if(T == null)
                return null;
            try
            {
              do_object = gd.GET_OBJECT_DATA<Model.MuadonIsracartInfo_3_6_1>(T,DATA.ToCharArray(),IS_TANDEM) as Model.MuadonIsracartInfo_3_6_1;
            if(do_object!=null && H!=null){
                do_object.header = H;
                return do_object;
            }
            return null;

            }catch(Exception e)
            {
                PRUtility.Helper.WriteLog(e.Message);
            }
            
            return do_object;
        }
        /// <summary>
        /// Formats a record back into its text form, passing the same N argument as the file write;
        /// any failure is logged and gives null.
        /// </summary>
        public string GetDataFromObject(Model.MuadonIsracartInfo_3_6_1 d){
            try{
                Type T = null;
                DALFactory.DataAccess.GetAssemblyTypeMuadonIsracart(ref T);
                GenericData gd = new GenericData();
                if(T!=null)
                    return gd.GetFromoGenericObject<Model.MuadonIsracartInfo_3_6_1>(d,T,"N");
                return null;
            }catch(Exception e){
            PRUtility.Helper.WriteLog(e.Message);
            return null;
            }
        }
        #endregion

        #region Technical  Methods

        /// <summary>
        /// Reads the header and the record from FILE_PATH resolved against WD.
        /// </summary>
        public Model.MuadonIsracartInfo_3_6_1 GetMuadonIsracart1(out string Err) {
            Err = "";

            Header H = new Header();
            // FILE_PATH is resolved against WD again here. Err reports the Header.GetHeader read,
            // and the result is null unless both the header and the record were obtained.
            FILE_PATH = PRUtility.Helper.GetfullPath(FILE_PATH, WD);
            Model.HeaderInfo _H = H.GetHeader(FILE_PATH,out Err);
            Model.MuadonIsracartInfo_3_6_1 M_ISR = GET_M_ISRACART();
            if(M_ISR!=null && _H!=null){
                M_ISR.header = _H;
                return M_ISR;
            }
            return null;
        }
        
        /// <summary>
        /// Builds the whole fixed-width text in one StringBuilder and writes it in a single call; a
        /// null record is refused up front with false.
        /// </summary>
        public bool WriteMuadonIsracart1(Model.MuadonIsracartInfo_3_6_1 m_isracart) {
            string Err = "";
            if(m_isracart == null)
                return false;
           try{
            // With no FP, this call re-resolves FILE_PATH against WD, and that resolved path is
            // the one written below.
            Model.MuadonIsracartInfo_3_6_1 M_ISR = GetMuadonIsracart(out Err);
            // A missing file is written anew; when GetMuadonIsracart returns null for an unreadable
            // file, this comparison throws; the catch logs it and the method returns false.
            if((M_ISR==null && PRUtility.Helper.IsFileNotExist(Err)) || M_ISR.CompareTo(m_isracart) > 0){
                if(string.IsNullOrEmpty(FILE_PATH))
                     return false;
                Type T = null;

            System.Reflection.Assembly ASS = DALFactory.DataAccess.GetAssemblyTypeMuadonIsracart(ref T);
            
            
            System.Text.StringBuilder S_B = new System.Text.StringBuilder();
            //  Enumerated  members in class for Serialization
            if(T!=null && ASS!=null){
                // Output order follows the order in which GetFields returns the record type's
                // public fields. The header field is written by Header and every other field by
                // GetWriteMuadonIsracarData.
                System.Reflection.FieldInfo[] fs = T.GetFields();

            foreach (System.Reflection.FieldInfo _F in fs)
            {
                    if(_F.Name == "header"){
                        Header H = new Header();
                        H.GetWriteHeaderData(m_isracart.header,ref S_B);
                    }else
                        GetWriteMuadonIsracarData(m_isracart,_F,ASS,T,ref S_B);
            }
            // When no field produced text, nothing is written and the method still returns true.
            if (S_B != null && S_B.Length>0)
                    PRUtility.Helper.WriteDataToFiles(FILE_PATH, S_B.ToString(), 1255);
                }
            }
            }catch(Exception e){PRUtility.Helper.WriteLog(e.Message);return false;}
            
            return true;
        }

      
        /// <summary>
        /// Appends one field's text to S_B, once per StructElementAttribute on it. Strings and
        /// primitives are formatted to the attribute's Size. For an M_ISRACART[] field every entry
        /// is written field by field, each to its own Size, with the entries following one another
        /// and no separator. Other types add nothing, and a null value makes ToString throw, which
        /// the caller's catch turns into false.
        /// </summary>
        private void GetWriteMuadonIsracarData(Model.MuadonIsracartInfo_3_6_1 m_isracart, System.Reflection.FieldInfo NEXT_FIELD, System.Reflection.Assembly H_ASS, Type H_TYPE, ref System.Text.StringBuilder S_B) {
            Type T = StructSerializer.Serializer.GetFieldType(NEXT_FIELD);
            var attrs = NEXT_FIELD.GetCustomAttributes(typeof(StructSerializer.StructElementAttribute), false);
            if( attrs!= null){
            string FIELD_NAME = NEXT_FIELD.Name;
            
            foreach (var attr in attrs)
            {
                var attrr = attr as StructSerializer.StructElementAttribute;
                if (attrr != null){       // write info
                    
                        if (T == typeof(string) || T.IsPrimitive)
                            S_B.Append(PRUtility.Helper.GetFormatData(NEXT_FIELD.GetValue(m_isracart).ToString(), attrr.Size, true, true));
                        else if (T.IsArray){
                        Type TUP = StructSerializer.Serializer.GetFieldType(NEXT_FIELD);
                        if(TUP == typeof(Model.M_ISRACART[]))
                        {
                          
                            // The entries written come from ARR_M_ISRACART's own length, while the
                            // reader sizes the array from No_entries, so the two must agree for
                            // the file to read back the same entries.
                            for(int i = 0;i<m_isracart.ARR_M_ISRACART.Length;i++)
                            {
                                var var_fields = m_isracart.ARR_M_ISRACART[i].GetType().GetFields();
                                foreach(System.Reflection.FieldInfo _field in var_fields)
                                {
                                    string vp_name = _field.Name;
                                    object[] vp_atr = _field.GetCustomAttributes(typeof(StructSerializer.StructElementAttribute),false);
                                    if(vp_atr != null && vp_atr.Length>0){
                                        foreach (System.Attribute attr1 in vp_atr){
                                            var attrr1 = attr1 as StructSerializer.StructElementAttribute;
                                                if (attrr1 != null)
                                                {
                                                    S_B.Append(PRUtility.Helper.GetFormatData(_field.GetValue(m_isracart.ARR_M_ISRACART[i]).ToString(), attrr1.Size, true, true));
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
        
        
        
        
        /// <summary>
        /// Reads every line of FILE_PATH, skips blank ones and parses each into a fresh object, so
        /// only the last non-blank line's result is returned. A file without such lines gives null,
        /// and a read or parse exception is logged and gives null.
        /// </summary>
        public Model.MuadonIsracartInfo_3_6_1 GET_M_ISRACART() {
            if (string.IsNullOrEmpty(FILE_PATH))
                return null;
            Type T = null;

            System.Reflection.Assembly ASS = DALFactory.DataAccess.GetAssemblyTypeMuadonIsracart(ref T);
            
            
            object M_ISRACART = null;
            if(ASS != null && T!=null)
            try {
                string[] lines = System.IO.File.ReadAllLines(FILE_PATH);
                 var Is_Lines=from line in lines where !string.IsNullOrWhiteSpace(line) select line;
                foreach (string line in Is_Lines)
                {
                    M_ISRACART = GetMuadonIsracartTypes(line.ToString(), T);
                    
                }
            return M_ISRACART as Model.MuadonIsracartInfo_3_6_1;
            } catch (Exception ex) {
                PRUtility.Helper.WriteLog(ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Fills O, created from T when null, from one text line by walking T's fields and skipping
        /// header. String and primitive fields are set through SetObjectData at INDEX_POSITION,
        /// array fields are expanded entry by entry, and other types are left at their defaults.
        /// </summary>
        private object GetMuadonIsracartTypes(string Line, Type T,object O=null,int INDEX_POSITION=0) {
            if(Line!=null && !string.IsNullOrEmpty(Line) && T!=null && T.IsClass)
            {
                System.Reflection.FieldInfo[] Fields = T.GetFields();
                char[] chars = Line.ToCharArray();
                Type NEXT_TYPE = null;
                if(O==null)
                O = Activator.CreateInstance(T);
                for(int i = 0;i<Fields.Length;i++)
                {
                    if(Fields[i].Name == "header")
                        continue;
                    if (Fields[i].MemberType != System.Reflection.MemberTypes.Field)
                        continue;
                    
                        NEXT_TYPE = StructSerializer.Serializer.GetFieldType(Fields[i]);
                    
                        var attrs = Fields[i].GetCustomAttributes(typeof(StructSerializer.StructElementAttribute), false);
                        if( attrs!= null && attrs.Length>0){
                        string FIELD_NAME = Fields[i].Name;
                        StructSerializer.StructElementAttribute ATTR_ELEMENT = null;
                        // When a field carries several such attributes, only the last one is kept.
                        foreach (var attr in attrs)
                        {
                            ATTR_ELEMENT = attr as StructSerializer.StructElementAttribute;
                        }
                            if(ATTR_ELEMENT!=null){
                                if (NEXT_TYPE.IsArray)
                                {
                                    Func<int,int,int> q = StructSerializer.Serializer.GetLoopPosition;
                                    // Arrays are expanded only on the top-level record, so array
                                    // fields inside an entry stay unfilled.
                                    if(O!=null && O.GetType()==typeof(Model.MuadonIsracartInfo_3_6_1))
                                    {
                                        // The length comes from No_entries already set on O, so
                                        // No_entries must precede this field in GetFields order or
                                        // it still holds its default. A record type without
                                        // No_entries makes GetField return null, and this line
                                        // then throws.
                                        Array Arr_NEXT = Array.CreateInstance(NEXT_TYPE.GetElementType(),Convert.ToInt32(O.GetType().GetField("No_entries").GetValue(O)));
                                        Fields[i].SetValue(O,Arr_NEXT);
                                        for(int j =0;j<Arr_NEXT.Length;j++)
                                        {
                                            // GetConstructor(Type.EmptyTypes) returns null for an
                                            // element type that lacks a public parameterless
                                            // constructor, and Invoke then throws.
                                            var RT = NEXT_TYPE.GetElementType().GetConstructor(Type.EmptyTypes).Invoke(null);
                                             // Each entry is parsed from the same line at j times
                                             // the array field's Size: with Size 25, three entries
                                             // get 0, 25 and 50.
                                             INDEX_POSITION = j*ATTR_ELEMENT.Size;
                                            GetMuadonIsracartTypes(Line, RT.GetType(),RT,INDEX_POSITION);
                                                Arr_NEXT.SetValue(RT,j);
                                        }
                                        
                                    }
                                }else{
                                    if (NEXT_TYPE.IsPrimitive || NEXT_TYPE == typeof(string))
                                    {
                                            // Both calls pass the current start position; for the
                                            // top-level record it is 0.
                                            if(INDEX_POSITION > 0)
                                            StructSerializer.Serializer.SetObjectData(chars, NEXT_TYPE, O,
                                                                            ATTR_ELEMENT,
                                                                            ref Fields[i],INDEX_POSITION);
                                            else
                                            StructSerializer.Serializer.SetObjectData(chars, NEXT_TYPE, O,
                                                                            ATTR_ELEMENT,
                                                                            ref Fields[i],0);
                                    }
                                }
                            }
            }}}

            return O;
        
        }
        #endregion
    }
}
