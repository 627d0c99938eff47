/*
 * Reads and writes a VectorInfo1 record as fixed-width text in two ways. GetVector1,
 * WriteToVector1, GetObject and GetDataFromObject go through GenericData. WriteToVector2 and
 * GET_VECTOR use reflection code in this class: GetWriteVectorData builds each field's text, and
 * VectorTypes1 parses lines. The file name comes from the "Vector1" app setting, or "1301.txt" by
 * default, and stays in the readonly FILE_PATH1; paths are resolved into locals. INDEX_POSITION is
 * instance state shared by VectorTypes1 across its recursion and reset by GET_VECTOR after each
 * line, so parses on one instance must not overlap.
 */
using Model;
using DALFactory;
using System;
using System.Reflection;
using System.IO;
using PRUtility;
using System.Linq;
using System.Text;
using StructSerializer;
using System.Configuration;
using IDAL;

namespace FileReadWriterDAL
{
    /// <summary>
    /// Summary description for Vector.
    /// </summary>
    public class Vector1 : IVector1
    {
        /// <summary>
        /// file name to use
        /// </summary>
        readonly string FILE_PATH1;

        string WD;

        /// <summary>
        /// Character offset used while parsing array elements in VectorTypes1. A value of -1 or 0
        /// means fields are read through Serializer.SetObjectData instead of by position.
        /// </summary>
        public int INDEX_POSITION { set; get; }

        public Vector1()
        {
            INDEX_POSITION = -1;

            try
            {
                FILE_PATH1 = string.IsNullOrEmpty(ConfigurationManager.AppSettings["Vector1"]) ? "1301.txt" : ConfigurationManager.AppSettings["Vector1"];
            }
            catch
            {
                FILE_PATH1 = "1301.txt";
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

        public VectorInfo1 GetVector1(int vector, out string Err, string FP = null)
        {
            Err = "";

            string FILE_PATH = null;

            if (string.IsNullOrEmpty(FILE_PATH))
            {
                try
                {
                    // Both branches yield FILE_PATH1, so every vector value reads the same
                    // configured file.
                    FILE_PATH = vector == 1 ? FILE_PATH1 : FILE_PATH1;
                }
                catch
                {
                    FILE_PATH = null;
                }
            }

            // A non-empty FP replaces the configured path through GetFilePath. When no usable path
            // can be formed, GetFilePath returns an empty string, which ends in the path error
            // below.
            if (!string.IsNullOrEmpty(FP))
            {
                FILE_PATH = GetFilePath(FP, FILE_PATH, out Err);
            }
            else
            {
                FILE_PATH = Helper.GetfullPath(FILE_PATH, WD);
            }

            if (string.IsNullOrEmpty(FILE_PATH))
            {
                Err = "ERROR: Path to File not found...";
                return null;
            }
            HeaderInfo header = new HeaderInfo();
            GenericData GD = new GenericData();
            Type REF_ASS = null;

            DataAccess.GetAssemblyTypeVectorInfo1(ref REF_ASS);
            if (REF_ASS == null) return null;

            // On a parse failure Err receives GET_OBJECT's message. The assignment below gives any
            // result a new, default HeaderInfo.
            var V1 = GD.GET_OBJECT<VectorInfo1>(REF_ASS, FILE_PATH, out Err);
            if (V1 != null && header != null)
            {
                V1.header = header;
                return V1;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the path to use without touching any field. It gives FP itself when FP does not
        /// exist, cannot be inspected, or is a non-directory with a file name. When FP is a
        /// directory, it gives FP joined with FILE_PATH's file name, so "D:\in" with "1301.txt"
        /// gives "D:\in\1301.txt". Otherwise it returns an empty string, with no "Data.txt"
        /// fallback.
        /// </summary>
        private string GetFilePath(string FP, string FILE_PATH, out string Err)
        {
            Err = "";
            if (!string.IsNullOrEmpty(FP))
            {
                FileAttributes? FA = null;
                try
                {
                    FA = File.GetAttributes(FP);
                }
                catch
                {
                    FA = null;
                }

                if (FA == null || ((FA & FileAttributes.Directory) != FileAttributes.Directory
                               && !string.IsNullOrEmpty(Path.GetFileName(FP))))
                {
                    return FP;
                }
                else if (FA != null && (FA & FileAttributes.Directory) == FileAttributes.Directory
                                    && !string.IsNullOrEmpty(FILE_PATH)
                                    && !string.IsNullOrEmpty(Path.GetFileName(FILE_PATH)))
                {
                    return Path.Combine(FP, Path.GetFileName(FILE_PATH));
                }

            }
            return string.Empty;

        }
        /// <summary>
        /// Write VectorInfo1 to GenericObject and FileSystem using Names from .config files..
        /// </summary>
        public bool WriteToVector1(VectorInfo1 V1, int vector , string FP = null)
        {
            // A null record returns false at once. Path failures, read failures that reach
            // CompareTo, and write exceptions are logged and then rethrown to the caller instead
            // of being reported as false.
            string Err = "";
            if (V1 == null) return false;
            string FILE_PATH=null;

            if (string.IsNullOrEmpty(FILE_PATH))
            {
                try
                {
                    FILE_PATH = vector == 1 ? FILE_PATH1 : FILE_PATH1;
                }
                catch
                {
                    FILE_PATH = null;
                }
            }

            try
            {
                if (!string.IsNullOrEmpty(FP))
                {
                    FILE_PATH = GetFilePath(FP, FILE_PATH, out Err);
                }
                else
                {
                    FILE_PATH = Helper.GetfullPath(FILE_PATH, WD);
                }

                if (string.IsNullOrEmpty(FILE_PATH)) { throw new ApplicationException("ERROR: Path to File not found..."); }
                VectorInfo1 V1Ret;
                // This read uses the same FP, so the comparison is against the file that is
                // written.
                V1Ret = GetVector1(vector, out Err, FP);

                // Writes when the file is missing, when the read returned null without an error,
                // or when the stored record compares greater than V1. A null read with any other
                // error makes CompareTo throw, which is logged and rethrown.
                if ((V1Ret == null && Helper.IsFileNotExist(Err)) ||
                    (V1Ret == null && string.IsNullOrWhiteSpace(Err)) ||
                    V1Ret.CompareTo(V1) > 0)
                {
                    Type REF_ASS = null;
                    DataAccess.GetAssemblyTypeVectorInfo1(ref REF_ASS);

                    GenericData GD = new GenericData();
                    if (REF_ASS != null && !string.IsNullOrEmpty(FILE_PATH))
                    {
                        // Returns WriteToGenericObject's result. When the stored record is kept,
                        // the method ends with true.
                        return GD.WriteToGenericObject<VectorInfo1>(V1, REF_ASS, FILE_PATH, "N");
                    }
                }

            }
            catch (Exception Ex)
            {
                Helper.WriteLog(Ex.Message);
                throw;
            }
            return true;
        }

        /// <summary>
        /// Writing VectorInfo1 to FS in .bin format..
        /// </summary>
        public bool WriteToVector2(VectorInfo1 V1, int vector)
        {
            // Writes by hand instead of through GenericData. The record is turned into one string
            // by reflection and written to FILE_PATH1, resolved under WD, with
            // Serializer.encoding. Exceptions are logged and give false.
            if (V1 == null) return false;
            string Err = "";
            VectorInfo1 V1Ret;
            try
            {
                // Read without FP, so the comparison uses the configured file, which is also the
                // one written below.
                V1Ret = GetVector1(vector,out Err);

                // As in WriteToVector1, a missing file is written, while an unreadable file
                // makes CompareTo throw. That is logged, and the method returns false.
                if ((V1Ret == null && Helper.IsFileNotExist(Err)) ||
                    (V1Ret == null && string.IsNullOrWhiteSpace(Err)) ||
                    V1Ret.CompareTo(V1) > 0)
                {
                    Type REF_ASS = null;
                    Assembly H_ASS = DataAccess.GetAssemblyTypeVectorInfo1(ref REF_ASS);
                    StringBuilder S_B = new StringBuilder();
                    if (REF_ASS != null && H_ASS != null)
                    {
                        // Fields are emitted in the order GetFields returns them. The "header"
                        // field goes through Header.GetWriteHeaderData and every other field
                        // through GetWriteVectorData, all appending to the same StringBuilder.
                        FieldInfo[] FIELDS = REF_ASS.GetFields();

                        foreach (FieldInfo NEXT_FIELD in FIELDS)
                        {
                            if (NEXT_FIELD.Name == "header")
                            {
                                Header HEADER = new Header();
                                HEADER.GetWriteHeaderData(V1.header, ref S_B);
                            }
                            else
                            {
                                GetWriteVectorData(V1, NEXT_FIELD, H_ASS, REF_ASS, ref S_B);
                            }
                        }
                        // Nothing is written when no field produced text.
                        if(S_B!=null && S_B.Length>0)
                            Helper.WriteDataToFiles(Helper.GetfullPath(vector == 1 ? FILE_PATH1 : FILE_PATH1, WD), S_B.ToString(), Serializer.encoding);
                    }
                }
            }
            catch (Exception Ex) 
            { 
                Helper.WriteLog(Ex.Message); 
                return false;
            }
            return true;
        }

        /// <summary>
        /// Parses DATA with GenericData as the file read does, passing IS_TANDEM through. Blank
        /// DATA, a missing layout type or a logged exception gives null, and a parsed record gets a
        /// new, default HeaderInfo.
        /// </summary>
        public VectorInfo1 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA)) return null;
            HeaderInfo header =new HeaderInfo();
            GenericData GD = new GenericData();
            Type REF_ASS = null;
            VectorInfo1 V1 = null;
            DataAccess.GetAssemblyTypeVectorInfo1(ref REF_ASS);
            if (REF_ASS == null) { return null; }
            try
            {
                V1 = GD.GET_OBJECT_DATA<VectorInfo1>(REF_ASS, DATA.ToCharArray(), IS_TANDEM);

                if (V1 != null && header != null)
                {
                    V1.header = header;
                    return V1;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                Helper.WriteLog(ex.Message);
            }
            return V1;
        }

       


        /// <summary>
        /// Formats V into text with GenericData and the "N" argument the file write uses. A missing
        /// type or a logged exception gives null.
        /// </summary>
        public string GetDataFromObject(VectorInfo1 V)
        {
            try
            {
                Type REF_ASS = null;
                DataAccess.GetAssemblyTypeVectorInfo1(ref REF_ASS);
                GenericData GD = new GenericData();
                if (REF_ASS != null)
                {
                    return GD.GetFromoGenericObject<VectorInfo1>(V,REF_ASS, "N");
                }
            }
            catch (Exception ex)
            {
                Helper.WriteLog(ex.Message);
                return null;
            }
            return null;
        }

        /// <summary>
        /// This methdod is used to write each VectorInfo1 to FS..
        /// </summary>
        private void GetWriteVectorData(VectorInfo1 V, FieldInfo NEXT_FIELD, Assembly H_ASS, Type H_TYPE, ref StringBuilder S_B)
        {
            // Appends the text of one field of V. A string or primitive field is converted with
            // ToString and sized to its StructElementAttribute's Size by Helper.GetFormatData. An
            // array field contributes, element by element, each non-array attributed field of the
            // element in turn. A field of any other type adds nothing, and a field with several
            // attributes is appended once per attribute.
            Type FIELD_TYPE = Serializer.GetFieldType(NEXT_FIELD);
            string FIELD_NAME = NEXT_FIELD.Name;
            StructElementAttribute[] PROPERTIES = (StructElementAttribute[])Attribute.GetCustomAttributes(NEXT_FIELD, typeof(StructElementAttribute), false);
            if (PROPERTIES != null)
            {
                foreach (StructElementAttribute S_E_ATTRIB in PROPERTIES)
                {
                    if (S_E_ATTRIB != null)
                    {
                        if (FIELD_TYPE == typeof(string) || FIELD_TYPE.IsPrimitive)
                        {
                            S_B.Append(Helper.GetFormatData(NEXT_FIELD.GetValue(V).ToString(), S_E_ATTRIB.Size, true, true));
                        }
                        else if (FIELD_TYPE.IsArray)
                        {
                            Type M_A_ELEMENT_TYPE = Serializer.GetFieldType(NEXT_FIELD);
                            // The cast needs an array of a reference type. A null array, a null
                            // element or a null field value throws, which WriteToVector2 logs
                            // before returning false.
                            object[] ARRAY = (object[])NEXT_FIELD.GetValue(V);
                            for (int ARR = 0; ARR < ARRAY.Length; ARR++)
                            {
                                FieldInfo[] M_FIELDS = ARRAY[ARR].GetType().GetFields();
                                foreach (FieldInfo M_NEXT_FIELD in M_FIELDS)
                                {
                                    Type M_FIELD_TYPE = Serializer.GetFieldType(M_NEXT_FIELD);
                                    string M_FIELD_NAME = M_NEXT_FIELD.Name;
                                    Attribute[] M_PROPERTIES = (Attribute[])Attribute.GetCustomAttributes(M_NEXT_FIELD, typeof(StructElementAttribute), false);

                                    if ((M_PROPERTIES != null) && (M_PROPERTIES.Length > 0))
                                    {
                                        foreach (Attribute MAttib in M_PROPERTIES)
                                        {
                                            StructElementAttribute M_S_E_ATTRIB = MAttib as StructElementAttribute;

                                            // Array-typed fields inside an element are skipped by
                                            // the IsArray test.
                                            if (M_S_E_ATTRIB != null && !M_FIELD_TYPE.IsArray)
                                            {
                                                S_B.Append(Helper.GetFormatData(M_NEXT_FIELD.GetValue(ARRAY[ARR]).ToString(), M_S_E_ATTRIB.Size, true, true));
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
        /// reading file from FS to Model VectorInfo1 class.
        /// </summary>
        public VectorInfo1 GET_VECTOR(int vector)
        {
            // Reads FILE_PATH1 directly, not through Helper.GetfullPath, so a relative name
            // resolves against the process's current directory and not WD. Blank lines are
            // skipped, each other line is parsed into a fresh object, and only the last line's
            // object is returned. A file with no such line gives null, and any exception is logged
            // and gives null.
            Type REF_ASS1 = null;
            Assembly H_ASS1 = DataAccess.GetAssemblyTypeVectorInfo1(ref REF_ASS1);

            Object h = null;
            if (H_ASS1 != null && REF_ASS1 != null)
            {
                try
                {
                    // Decodes with the same Serializer.encoding that WriteToVector2 writes with.
                    var query = File.ReadAllLines(vector == 1 ? FILE_PATH1 : FILE_PATH1, System.Text.Encoding.GetEncoding(Serializer.encoding))
                        .Where(line => !string.IsNullOrWhiteSpace(line));

                    foreach (string line in query)
                    {
                        h = VectorTypes1(line.ToString(), REF_ASS1, null);
                        // Reset so that the next line starts its parse with no array offset left
                        // over from this one.
                        INDEX_POSITION = -1;
                    }

                    // The cast needs REF_ASS1 to be VectorInfo1 or a subtype; otherwise it throws
                    // and the exception is logged.
                    return (VectorInfo1)h;
                }
                catch (Exception Ex) { Helper.WriteLog(Ex.Message); }
            }
            return null;
        }

        /// <summary>
        /// Reading + Mapping every data in .bin FS to Model VectorInfo1 class. 
        /// </summary>
        private Object VectorTypes1(string Line, Type T, Object O = null)
        {
            // Fills O, or a new instance of T when O is null, from Line by recursion. Primitive
            // and string fields are read by Serializer. An array field gets one new element per
            // entry, and each element is filled by calling this method again on the same line. An
            // empty line, a null T or a non-class T leaves O as it is.
            if (!string.IsNullOrEmpty(Line) && T != null && T.IsClass)
            {
                FieldInfo[] GET_FIELD = T.GetFields();
                char[] LINE = Line.ToCharArray();
                Type FIELD_TYPE = null;

                if (O == null)
                {
                    O = Activator.CreateInstance(T);
                }
                int FIELD_CNT = GET_FIELD.Length;

                for (int VX = 0; VX < FIELD_CNT; VX++)
                {
                    if (GET_FIELD[VX].Name != "header" && GET_FIELD[VX].MemberType == MemberTypes.Field)
                    {
                        FIELD_TYPE = Serializer.GetFieldType(GET_FIELD[VX]);
                        Attribute[] Properties = Attribute.GetCustomAttributes(GET_FIELD[VX], typeof(StructElementAttribute), false);
                        if (Properties != null && Properties.Length > 0)
                        {
                            string FIELD_NAME = GET_FIELD[VX].Name;
                            StructElementAttribute St = null;

                            // When a field has several attributes, only the last one is used.
                            foreach (Attribute A in Properties)
                            {
                                St = A as StructElementAttribute;
                            }
                            if (FIELD_TYPE.IsArray)
                            {
                                // The array length is read from the object's "no_entries" field.
                                // That field must exist and already hold its parsed count, which
                                // depends on it coming before the array in GetFields order; a
                                // missing field throws.
                                Array ARR = Array.CreateInstance(FIELD_TYPE.GetElementType(), Convert.ToInt32(O.GetType().GetField("no_entries").GetValue(O)));
                                GET_FIELD[VX].SetValue(O, ARR);

                                for (int X = 0; X < ARR.Length; X++)
                                {
                                    // Each element type needs a public parameterless constructor;
                                    // otherwise GetConstructor returns null and Invoke throws.
                                    Object M_O = FIELD_TYPE.GetElementType().GetConstructor(Type.EmptyTypes).Invoke(new object[] { });

                                    // Offset of element X is zero for the first element, otherwise
                                    // X times the array attribute's Size plus its Position. With
                                    // Size 20 and Position 100, element 1 starts at 120 and
                                    // element 2 at 140.
                                    INDEX_POSITION = X * St.Size > 0 ? (X * St.Size) + St.Position : 0;

                                    VectorTypes1(Line, M_O.GetType(), M_O);
                                    ARR.SetValue(M_O, X);
                                }
                            }
                            else if (FIELD_TYPE.IsPrimitive || FIELD_TYPE==typeof(string))
                            {
                                // Inside an element after the first, fields are read one after
                                // another from INDEX_POSITION, which advances by each field's
                                // Size. For example, a Size 8 field read at 120 moves it to 128.
                                // Otherwise SetObjectData is called with 0.
                                if (INDEX_POSITION > 0)
                                {
                                    Serializer.SetObjectDataByPosition(LINE, FIELD_TYPE, O, St, ref GET_FIELD[VX], INDEX_POSITION);
                                    INDEX_POSITION += St.Size;
                                }
                                else
                                {
                                    Serializer.SetObjectData(LINE, FIELD_TYPE, O, St, ref GET_FIELD[VX], 0);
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
