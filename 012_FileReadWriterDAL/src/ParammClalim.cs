/*
 * Reads and writes one ParammClalimInfo record kept in a fixed-width text file, and converts it to
 * and from a data string. The path starts as the EVMParamClal setting (or 1005.txt) and is stored
 * in FILE_PATH. Every read and write re-resolves FILE_PATH against WorkingDirectory or a caller
 * path, so calls share that state. The interface methods hand parsing and formatting to
 * GenericData with the record type from DALFactory, and the writes first read the stored record
 * and write only when none is found or it compares greater. The second region does the same by
 * reflection over StructElementAttribute fields, with the header handled by Header.
 */
using System;
using System.IO;
using System.Linq;
using System.Configuration;
using System.Text;

namespace FileReadWriterDAL{
    public class ParammClalim:IDAL.IParammClalim{
        string FILE_PATH;
        string WD;
        /// <summary>
        /// Header reader created on first use by GetParammClalim1; locals named H in other methods
        /// shadow this field.
        /// </summary>
        System.Lazy<Header> H;
        public ParammClalim() {
            try{
            // A missing or empty setting, or a configuration exception, leaves the default name
            // 1005.txt.
            FILE_PATH = string.IsNullOrEmpty(ConfigurationManager.AppSettings["EVMParamClal"])?"1005.txt":ConfigurationManager.AppSettings["EVMParamClal"];
            }catch{
                FILE_PATH = "1005.txt";
            }
            try{
            WD = ConfigurationManager.AppSettings["WorkingDirectory"];
            }catch{
                WD = null;
            }
            H = new System.Lazy<Header>();
        }
        
        #region Implement of interface
        /// <summary>
        /// Err carries GenericData's message or the path error. The attached header is a newly
        /// constructed HeaderInfo rather than one read from the file.
        /// </summary>
        public Model.ParammClalimInfo GetParammClalim(out string Err,string FP=null){
            Err = "";
           if(FP!=null)
                try{GetFilePath(FP,out Err);}catch(Exception e){Err = e.Message;FILE_PATH=null;}
            else
                FILE_PATH = PRUtility.Helper.GetfullPath(FILE_PATH, WD);
            if(string.IsNullOrEmpty(FILE_PATH)) {Err = "ERROR: Path to File not found..."; return null;}
            Model.HeaderInfo H = new Model.HeaderInfo();
            GenericData gd = new GenericData();
            Type T = null;
            DALFactory.DataAccess.GetAssemblyTypeParammClalim(ref T);
            if(string.IsNullOrEmpty(FILE_PATH) || T==null) return null;
            Model.ParammClalimInfo ParammClalim = gd.GET_OBJECT<Model.ParammClalimInfo>(T,FILE_PATH,out Err) as Model.ParammClalimInfo;
            if(ParammClalim!=null && H!=null){
                ParammClalim.header = H;
                return ParammClalim;
            }
            return null;
        }
        
        /// <summary>
        /// FP is taken as the file path when it can't be inspected or is a non-directory with a
        /// file name. An existing directory instead receives the current file name, so FILE_PATH
        /// 1005.txt with directory FP data becomes Path.Combine(data, 1005.txt). An empty FP
        /// changes nothing.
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
        /// Returns false after logging any failure, true when the stored record needs no change,
        /// and GenericData's result when it writes. Passing FILE_PATH into GetParammClalim re-reads
        /// the very file about to be replaced.
        /// </summary>
        public bool WriteParammClalim(Model.ParammClalimInfo param,string FP=null) {
            string Err = "";
           try{
               if(FP!=null)
                try{GetFilePath(FP,out Err);}catch{throw;}
                else
                    FILE_PATH = PRUtility.Helper.GetfullPath(FILE_PATH, WD);
            if(string.IsNullOrEmpty(FILE_PATH))
                throw new ApplicationException("ERROR: Path to File not found..."); ;
            Model.ParammClalimInfo ParammClalim = GetParammClalim(out Err,FILE_PATH);
            // A missing file, a null read with an empty error, or a stored record that compares
            // greater leads to a write. Any other null read makes CompareTo throw and ends in
            // false.
            if((ParammClalim==null && PRUtility.Helper.IsFileNotExist(Err)) ||(ParammClalim == null && string.IsNullOrWhiteSpace(Err)) || ParammClalim.CompareTo(param) > 0){
            Type T = null;

            DALFactory.DataAccess.GetAssemblyTypeParammClalim(ref T);
            GenericData gd = new GenericData();
            if(T!=null && !string.IsNullOrEmpty(FILE_PATH))
                return gd.WriteToGenericObject<Model.ParammClalimInfo>(param,T,FILE_PATH,"N");
            }
            }catch(Exception e){PRUtility.Helper.WriteLog(e.Message);return false;}
            
            return true;
        }
        /// <summary>
        /// Blank input, a missing record type or an empty parse give null; a parse that throws is
        /// logged and also ends in null.
        /// </summary>
        public Model.ParammClalimInfo GetObject(string DATA, bool IS_TANDEM=false){
            if(string.IsNullOrWhiteSpace(DATA))
                return null;
            Model.HeaderInfo H = new Model.HeaderInfo();
 
            GenericData gd = new GenericData();
            Type T= null;
            Model.ParammClalimInfo ParammClalim = null;

            DALFactory.DataAccess.GetAssemblyTypeParammClalim(ref T);
            if(T == null)
                return null;
            try
            {
              ParammClalim = gd.GET_OBJECT_DATA<Model.ParammClalimInfo>(T,DATA.ToCharArray(),IS_TANDEM) as Model.ParammClalimInfo;
            if(ParammClalim!=null && H!=null){
                ParammClalim.header = H;
                return ParammClalim;
            }
            return null;

            }catch(Exception e)
            {
                PRUtility.Helper.WriteLog(e.Message);
            }
            
            return ParammClalim;
        }
        /// <summary>
        /// Formats a record back to text with the same N argument the file write uses; a failure is
        /// logged and gives null.
        /// </summary>
        public string GetDataFromObject(Model.ParammClalimInfo d){
            try{
                Type T = null;
                DALFactory.DataAccess.GetAssemblyTypeParammClalim(ref T);
                GenericData gd = new GenericData();
                if(T!=null)
                    return gd.GetFromoGenericObject<Model.ParammClalimInfo>(d,T,"N");
                return null;
            }catch(Exception e){
            PRUtility.Helper.WriteLog(e.Message);
            return null;
            }
        }
        #endregion
        #region Technical Methods        
        public Model.ParammClalimInfo GetParammClalim1() {
            
            string Err = "";
            try
            {
                string vvErr = "";
                FILE_PATH = PRUtility.Helper.GetfullPath(FILE_PATH, WD);
                Model.ParammClalimInfo ParammClalim = GET_PARAMM(out vvErr);
                // Taking H.Value creates the Header, so IsValueCreated is already true by the
                // check below. The record is returned only when both it and the header were read;
                // the header's Err is not passed back.
                Header header = H.Value;
                Model.HeaderInfo _H = null;
                if(ParammClalim != null && H.IsValueCreated)
                if((_H = header.GetHeader(FILE_PATH, out Err)) != null)
                {
                    ParammClalim.header = _H;
                    return ParammClalim;
                }
            }
            catch(Exception e)
            {
                PRUtility.Helper.WriteLog(e.Message);
            }
            return null;
        }
        /// <summary>
        /// Returns true when the stored record needs no change and true after writing. It returns
        /// false when the record type or assembly is missing, nothing was formatted, or an
        /// exception was logged.
        /// </summary>
        public bool WriteParammClalim1(Model.ParammClalimInfo param) {
            string Err = "";
            if(param == null)
                return false;
           try{
            // A null result from GetParammClalim for an unreadable file throws here and ends with
            // false; a missing file is written anew.
            Model.ParammClalimInfo ParammClalim = GetParammClalim(out Err,null);
            if((ParammClalim==null && PRUtility.Helper.IsFileNotExist(Err)) ||(ParammClalim == null && string.IsNullOrWhiteSpace(Err)) || ParammClalim.CompareTo(param) > 0){
                if(string.IsNullOrEmpty(FILE_PATH))
                     return false;
                Type T = null;

                System.Reflection.Assembly ASS = DALFactory.DataAccess.GetAssemblyTypeParammClalim(ref T);
                
                
                StringBuilder S_B = new System.Text.StringBuilder();
                //  Enumerated  members in class for Serialization
                if(T!=null && ASS!=null){
                    System.Reflection.FieldInfo[] fs = T.GetFields();

            foreach (System.Reflection.FieldInfo _F in fs)
            {
                    if(_F.Name == "header")
                    {
                        // This local Header shadows the Lazy field H, and its text lands wherever
                        // the header field falls in GetFields order.
                        Header H = new Header();
                        H.GetWriteHeaderData(param.header,ref S_B);
                        continue;
                    }
                    Type TT = StructSerializer.Serializer.GetFieldType(_F);
                    WriteData(param, _F, ASS, TT,ref S_B);
            }
            if (S_B != null && S_B.Length>0)
            {
                    PRUtility.Helper.WriteDataToFiles(FILE_PATH, S_B.ToString(), 1255);
                    return true;
            }
                }
            } 
            else return true;
            }catch(Exception e){PRUtility.Helper.WriteLog(e.Message);}
            return false;
        }
        
        
        // Method for writing ALL ParammClalim data
        private string WriteData(Model.ParammClalimInfo param, System.Reflection.FieldInfo NEXT_FIELD, System.Reflection.Assembly ASS, Type TT, ref StringBuilder S_B) {
            // Each StructElementAttribute on the field appends the value formatted to its Size.
            // Strings pass false as the third GetFormatData flag and other types pass true,
            // whereas the MuadonIsracart writer passes true for strings too. A null field value
            // makes ToString throw, which ends the write in false.
            Type T = StructSerializer.Serializer.GetFieldType(NEXT_FIELD);
            var attrs = NEXT_FIELD.GetCustomAttributes(typeof(StructSerializer.StructElementAttribute), false);
            if (attrs == null)
                return "WriteTayarData ERROR : Attribute of element is NULL";
           string FIELD_NAME = NEXT_FIELD.Name;
            foreach (var attr in attrs)
            {
                var attrr = attr as StructSerializer.StructElementAttribute;
                if (attrr != null){       // write info
                     S_B.Append(PRUtility.Helper.GetFormatData(NEXT_FIELD.GetValue(param).ToString(), attrr.Size, ((T == typeof(string) )? false : true), true));
                }
            }
            return null;
        }
        
        /// <summary>
        /// Parses one line into a new ParammClalimInfo, feeding every attributed field of T, arrays
        /// included, to SetObjectData at position 0. ERR keeps only the last SetObjectData result.
        /// An empty line, a null T or a non-class T gives null.
        /// </summary>
        private Model.ParammClalimInfo GetParammClalimTypes(string Line, Type T,out string ERR) {
            ERR="";
            Model.ParammClalimInfo m = null;
            if(!string.IsNullOrEmpty(Line) && T!=null && T.IsClass)
            {
                m = new Model.ParammClalimInfo();
                System.Reflection.FieldInfo[] Fields = T.GetFields();
                char[] chars = Line.ToCharArray();
                Type NEXT_TYPE = null;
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
                        foreach (var attr in attrs)
                        {
                            StructSerializer.StructElementAttribute attrr = attr as StructSerializer.StructElementAttribute;
                            if (attrr == null)
                                continue;
                            
                                ERR = StructSerializer.Serializer.SetObjectData(chars, NEXT_TYPE, m,
                                                                            attrr,
                                                                            ref Fields[i],0);
                            
            }}}

            return m;
            }
            return null;
        }

        /// <summary>
        /// Reads FILE_PATH with the serializer's encoding, whereas GET_M_ISRACART uses
        /// File.ReadAllLines' default. Each non-blank line replaces the previous result, so the
        /// last one is returned with its ERR. No such lines give null, and an exception is logged
        /// and also gives null.
        /// </summary>
        Model.ParammClalimInfo GET_PARAMM(out string ERR)
        {
            ERR="";
            if(string.IsNullOrEmpty(FILE_PATH))
                return null;
        Type t = null;
        System.Reflection.Assembly ass  = DALFactory.DataAccess.GetAssemblyTypeParammClalim(ref t);
        Model.ParammClalimInfo vp_param = null;
        if(ass != null && t != null)
         try {
            var Is_Lines = System.IO.File.ReadAllLines(FILE_PATH, Encoding.GetEncoding(StructSerializer.Serializer.encoding)).Where(line => !string.IsNullOrWhiteSpace(line));
                foreach (string line in Is_Lines)
                {
                    vp_param = GetParammClalimTypes(line.ToString(), t,out ERR);
                }
            return vp_param as Model.ParammClalimInfo;
            } catch (Exception ex) {
                PRUtility.Helper.WriteLog(ex.Message);
            }
            return null;
        }
        
        #endregion
    }
}
