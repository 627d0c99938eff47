/*
 * Reads and writes one VectorInfo_5_4 record kept as a fixed-width text line in a file. The file
 * path comes from application settings or from a path the caller passes in.
 * DataAccess.GetAssemblyTypeVector4 supplies the serialization type, and GenericData converts
 * between that type and text for the main read, write, parse and format methods. Writers first
 * read the stored record and replace it only when the file is missing, the read returned nothing
 * without an error, or the stored record compares greater than the new one. FILE_PATH is mutable
 * state shared by every call, and each read or write overwrites it with the path it resolves.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Configuration;
using PRUtility;
using StructSerializer;
using IDAL;
using System.Reflection;
using DALFactory;
using Model;
using System.Data;
namespace FileReadWriterDAL
{
    /// <summary>
    /// Each instance keeps FILE_PATH and INDEX_POSITION between calls, so calls on one instance
    /// affect each other.
    /// </summary>
    public class Vector_5_4 : IVector_5_4
    {
        /// <summary>
        /// Starts as the configured or default file name and is then replaced by each resolved
        /// path; GetFilePath reuses its file name when the caller passes a directory.
        /// </summary>
        private string FILE_PATH;
        /// <summary>
        /// Base directory that Helper.GetfullPath receives with FILE_PATH when no explicit path is
        /// passed; it is null if the setting cannot be read.
        /// </summary>
        private string WD;
        /// <summary>
        /// Running character cursor that VectorTypes4 uses on a fixed-width line; a value of zero
        /// or below means no array has set a start yet.
        /// </summary>
        public int INDEX_POSITION { get; set; }
        public Vector_5_4()
        {
            INDEX_POSITION = -1; 
            try
            { 
                // A missing or empty Vector4 setting falls back to the default name, and so does
                // any exception while reading the configuration.
                FILE_PATH = string.IsNullOrEmpty(ConfigurationManager.AppSettings["Vector4"]) ? "1304.txt" : ConfigurationManager.AppSettings["Vector4"]; 
            }
            catch { FILE_PATH = "1304.txt"; }
            try
            {
                WD = ConfigurationManager.AppSettings["WorkingDirectory"];
            }
            catch { WD = null; }
        }

        /// <summary>
        /// With FP, GetFilePath resolves the path, and an exception there goes into Err and clears
        /// FILE_PATH; without FP, the current FILE_PATH is expanded against WD. The result is null
        /// with an error text when no path results, null with Err empty when the type is missing,
        /// and otherwise the record from GenericData.
        /// </summary>
        public VectorInfo_5_4 GetVector_5_4(out string Err, string FP = null)
        {
            Err = "";
            if (FP != null)
            {
                try
                {
                    // An empty but non-null FP changes nothing here, so the last resolved
                    // FILE_PATH is used without expanding it against WD.
                    GetFilePath(FP, out Err);
                }
                catch (Exception ex)
                {
                    Err = ex.Message;
                    FILE_PATH = null;
                }
            }
            else
                FILE_PATH = Helper.GetfullPath(FILE_PATH, WD);

            if (string.IsNullOrEmpty(FILE_PATH))
            {
                Err = "ERROR: Path to File not found...";
                return null;
            }
            HeaderInfo H = new HeaderInfo();
            GenericData G = new GenericData();
            System.Type H_TYPE = null;
            DataAccess.GetAssemblyTypeVector4(ref H_TYPE);
            // A missing type returns null with Err still empty, which writers treat like an empty
            // read, although they then find no type either and write nothing.
            if (string.IsNullOrEmpty(FILE_PATH) || H_TYPE == null)
                return null;
            // GET_OBJECT sets Err itself, replacing any earlier value.
            VectorInfo_5_4 V_ = G.GET_OBJECT<VectorInfo_5_4>(H_TYPE, FILE_PATH, out Err);
            if (V_ != null && H != null)
            {
                // The returned record always carries a new HeaderInfo, which replaces any header
                // set by GET_OBJECT.
                V_.header = H;
                return V_;
            }
            return null;
        }


        /// <summary>
        /// FP is used as given when it cannot be inspected or names a file. If FP is an existing
        /// directory and FILE_PATH has a file name, that name moves into FP: FP "data" with
        /// FILE_PATH "old/1304.txt" gives "data/1304.txt". In the remaining cases the result is
        /// Data.txt inside FP. A null or empty FP leaves FILE_PATH as it is.
        /// </summary>
        private void GetFilePath(string FP, out string Err)
        {
            Err = "";
            if (!string.IsNullOrEmpty(FP))
            {
                // GetAttributes throws for a path that does not exist, and the catch turns that
                // into null, so the path of a file not yet created is accepted.
                FileAttributes? _FATTR = null; try { _FATTR = File.GetAttributes(FP); } catch { _FATTR = null; }
                // A null attribute value satisfies this test on its own, so a path that does not
                // exist is always taken as the file path, even one that looks like a directory.
                if (_FATTR == null || ((_FATTR & FileAttributes.Directory) != FileAttributes.Directory && !string.IsNullOrEmpty(Path.GetFileName(FP))))
                {
                    FILE_PATH = FP;
                    return;
                }
                else if ((_FATTR & FileAttributes.Directory) == FileAttributes.Directory && !string.IsNullOrEmpty(FILE_PATH) &&
                                !string.IsNullOrEmpty(Path.GetFileName(FILE_PATH)))
                {
                    FILE_PATH = Path.Combine(FP, Path.GetFileName(FILE_PATH));
                    return;
                }
                FILE_PATH = Path.Combine(FP, "Data.txt");
            }
        }
        /// <summary>
        /// Returns false for a null record or for any exception, which is logged. Returns true when
        /// it decides not to write or finds no type. Otherwise it returns the result of
        /// GenericData's write.
        /// </summary>
        public bool WriteToVector_5_4(VectorInfo_5_4 V4, string FP = null)
        {
            string Err = "";
            if (V4 == null) { return false; }
            try
            {
                if (FP != null)
                {
                    try
                    {
                        // The rethrow sends resolution failures to the outer catch, which logs
                        // them and returns false.
                        GetFilePath(FP, out Err);
                    }
                    catch { throw; }
                }
                else
                    FILE_PATH = Helper.GetfullPath(FILE_PATH, WD);
                if (string.IsNullOrEmpty(FILE_PATH))
                    throw new ApplicationException("ERROR: Path to File not found...");

                // Passes the FILE_PATH just resolved, so the read uses the same file.
                VectorInfo_5_4 V_ = GetVector_5_4(out Err, FILE_PATH);
                // Writes when nothing was read and the file is missing, when nothing was read and
                // there is no error, or when the stored record compares greater than V4. A null
                // read with any other error reaches CompareTo on null, which throws into the
                // catch. A stored record that compares equal or lower is kept, and the method
                // still returns true.
                if ((V_ == null && Helper.IsFileNotExist(Err)) || (V_ == null && string.IsNullOrWhiteSpace(Err)) || V_.CompareTo(V4) > 0)
                {
                    System.Type H_TYPE = null;
                    DataAccess.GetAssemblyTypeVector4(ref H_TYPE);
                    FileReadWriterDAL.GenericData G = new FileReadWriterDAL.GenericData();
                    if (H_TYPE != null && !string.IsNullOrEmpty(FILE_PATH))
                        return G.WriteToGenericObject<VectorInfo_5_4>(V4, H_TYPE, FILE_PATH, "N");
                }
            }
            catch (Exception exp)
            {
                Helper.WriteLog(exp.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Parses a record from one line of text instead of a file. Blank input, a missing type or
        /// an exception while parsing gives null. IS_TANDEM is passed on to GenericData unchanged.
        /// </summary>
        public VectorInfo_5_4 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA)) { return null; }
            HeaderInfo H = new HeaderInfo();
            GenericData G = new GenericData();
            System.Type SYS_H_TYPE = null;
            VectorInfo_5_4 V = null;
            DataAccess.GetAssemblyTypeVector4(ref SYS_H_TYPE);
            if (SYS_H_TYPE == null)
                return null;
            try
            {
                V = G.GET_OBJECT_DATA<VectorInfo_5_4>(SYS_H_TYPE, DATA.ToCharArray(), IS_TANDEM);
                if (V != null && H != null)
                {
                    // As in GetVector_5_4, the header is always a new HeaderInfo rather than
                    // parsed data.
                    V.header = H;
                    return V;
                }
                return null;
            }
            catch (Exception exp)
            {
                Helper.WriteLog(exp.Message);
            }
            return V;
        }

        /// <summary>
        /// Formats a record into text through GenericData, the reverse of GetObject. Returns null
        /// when the type is missing or formatting throws, and the exception is logged.
        /// </summary>
        public string GetDataFromObject(VectorInfo_5_4 V)
        {
            try
            {
                System.Type H_TYPE = null;
                DataAccess.GetAssemblyTypeVector4(ref H_TYPE);
                GenericData G = new GenericData();
                if (H_TYPE != null)
                    return G.GetFromoGenericObject<VectorInfo_5_4>(V, H_TYPE, "N");
                return null;
            }
            catch (Exception ex)
            { Helper.WriteLog(ex.Message); return null; }
        }

        /// <summary>
        /// Builds the line field by field, with the header written by Header and every other field
        /// through GetWriteVectorData, in GetFields order. The result goes to FILE_PATH. A missing
        /// file or an empty read is written; a null read with any other error ends in the catch
        /// and returns false.
        /// </summary>
        public bool WriteToVector_5_4x(VectorInfo_5_4 V4)
        {
            if (V4 == null) { return false; }
            string Err = "";
            try
            {
                // Passing null makes GetVector_5_4 expand the current FILE_PATH against WD, so the
                // file written below is the same one just read.
                VectorInfo_5_4 V_ = GetVector_5_4(out Err, null);
                if ((V_ == null && Helper.IsFileNotExist(Err)) || (V_ == null && string.IsNullOrWhiteSpace(Err)) || V_.CompareTo(V4) > 0)
                {
                    System.Type H_TYPE = null;
                     Assembly H_ASS = DataAccess.GetAssemblyTypeVector4(ref H_TYPE);
                    StringBuilder S_B = new StringBuilder();
                    if (H_TYPE != null && H_ASS != null)
                    {
                        FieldInfo[] H_FIELDS = H_TYPE.GetFields();
                        foreach (FieldInfo NEXT_FIELD in H_FIELDS)
                        {
                            // The header field is recognized only by the exact name "header" and
                            // gets its own formatter.
                            if (NEXT_FIELD.Name == "header")
                            {
                                Header H = new Header();
                                H.GetWriteHeaderData(V4.header, ref S_B);
                            }

                            else
                                GetWriteVectorData(V4, NEXT_FIELD, H_ASS, H_TYPE, ref S_B);
                        }

                        // When no field produced any text, nothing is written and the method still
                        // returns true.
                        if (S_B != null && S_B.Length > 0)
                        {
                            Helper.WriteDataToFiles(FILE_PATH, S_B.ToString(), 1255);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                Helper.WriteLog(exp.Message);
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Appends one field's text to S_B, once for each StructElementAttribute on the field.
        /// Strings and primitives are padded to SEL.Size. String and int arrays add one padded
        /// entry per element, so three ints with Size 4 add 12 characters. Other arrays are walked
        /// element by element through their attributed fields that are not arrays.
        /// </summary>
        private void GetWriteVectorData(VectorInfo_5_4 V, FieldInfo NEXT_FIELD, Assembly H_ASS, System.Type H_TYPE, ref StringBuilder S_B)
        {
            System.Type FT = Serializer.GetFieldType(NEXT_FIELD);
            object[] MEMBERS = NEXT_FIELD.GetCustomAttributes(typeof(StructElementAttribute), false);
            // GetCustomAttributes returns an empty array rather than null, so a field without the
            // attribute adds nothing because the loop does not run.
            if (MEMBERS != null)
            {
                String aTS    = NEXT_FIELD.Name;


                foreach (System.Attribute skel in MEMBERS)
                {
                    StructElementAttribute SEL = skel as StructElementAttribute;
                    if (SEL != null)
                    {
                        if (FT == typeof(string) || FT.IsPrimitive)
                        {
                            // A null field value throws here, and WriteToVector_5_4x catches it
                            // and returns false.
                            S_B.Append(Helper.GetFormatData(NEXT_FIELD.GetValue(V).ToString(), SEL.Size, true, true));
                        }
                        else if (FT.IsArray)
                        {
                            if (FT == typeof(string[]) || FT == typeof(int[]))
                            {
                                Array iVALUES = (Array)NEXT_FIELD.GetValue(V);
                                for (int i = 0; i < iVALUES.Length; i++)
                                {
                                    S_B.Append(Helper.GetFormatData(iVALUES.GetValue(i).ToString(), SEL.Size, false, true));
                                }
                            }
                            else
                            {
                                System.Type SUB = Serializer.GetFieldType(NEXT_FIELD);
                                // Each element's fields are found from the element's runtime type,
                                // not from the declared element type.
                                object[] IN_VECTOR = (object[])NEXT_FIELD.GetValue(V);
                                for (int j = 0; j < IN_VECTOR.Length; j++)
                                {
                                    FieldInfo[] ISUB_FIELDS = IN_VECTOR[j].GetType().GetFields();
                                    foreach (FieldInfo SUBK_FIELDS in ISUB_FIELDS)
                                    {
                                        System.Type SUBK = Serializer.GetFieldType(SUBK_FIELDS);
                                        string KVALUE = SUBK_FIELDS.Name;
                                        object[] KMEMBERS = SUBK_FIELDS.GetCustomAttributes(typeof(StructElementAttribute), false);
                                        if (KMEMBERS != null && KMEMBERS.Length > 0)
                                        {
                                            foreach (Attribute kskel in KMEMBERS)
                                            {
                                                StructElementAttribute KSEL = kskel as StructElementAttribute;
                                                // Array fields nested inside elements are skipped,
                                                // so only their scalar fields reach the output.
                                                if (KSEL != null && !SUBK.IsArray)
                                                {
                                                    S_B.Append(Helper.GetFormatData(SUBK_FIELDS.GetValue(IN_VECTOR[j]).ToString(), KSEL.Size, true, true));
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
        /// Reads every non-blank line of FILE_PATH with Serializer's encoding and parses each one
        /// into a new object. Only the last line's result is returned, and a file with no such
        /// lines gives null. INDEX_POSITION is reset after each line so the next line starts
        /// without a cursor.
        /// </summary>
        private VectorInfo_5_4 GET_VECTOR()
        {
            if (string.IsNullOrEmpty(FILE_PATH))
                return null;
            System.Type H_TYPE = null;
            var H_ASS = DataAccess.GetAssemblyTypeVector4(ref H_TYPE);
            object V_HEADER = null;

            if (H_ASS != null && H_TYPE != null)
            {

                {

                    try
                    {
                        IEnumerable<string> LINES = (from line in File.ReadAllLines(FILE_PATH, Encoding.GetEncoding(Serializer.encoding))
                                                     where !string.IsNullOrWhiteSpace(line)
                                                     select line);
                        foreach (string Line in LINES)
                        {
                            {
                                
                                V_HEADER = VectorTypes4(Line.ToString(), H_TYPE);
                                INDEX_POSITION = -1;
                                
                            }
                        }

                        return (VectorInfo_5_4)V_HEADER;
                    }
                    catch (Exception exp)
                    {
                        Helper.WriteLog(exp.Message);
                        return null;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Fills O, or a new instance of T, from fixed-width text, skipping the header field. For
        /// each attributed field, only the last StructElementAttribute is kept. Example: an array
        /// with Position 10, Size 4 and three entries is read at 10, 14 and 18, leaving the cursor
        /// at 22. A scalar after it with Size 2 is then read at 22 and moves the cursor to 24.
        /// </summary>
        private Object VectorTypes4(string Line, System.Type T, Object O = null)
        {

            if (!string.IsNullOrEmpty(Line) && T != null && T.IsClass)
            {

                FieldInfo[] Fields = T.GetFields();
                char[] C_Rec = Line.ToCharArray();
                System.Type FT = null;
                if (O == null) O = Activator.CreateInstance(T);

                for (int j = 0; j < Fields.Length; j++)
                {
                    if (Fields[j].Name != "header" && Fields[j].MemberType == MemberTypes.Field)
                    {
                        FT = Serializer.GetFieldType(Fields[j]);
                        object[] MEMBERS = Fields[j].GetCustomAttributes(typeof(StructElementAttribute), false);
                        if (MEMBERS != null && MEMBERS.Length > 0)
                        {


                            StructElementAttribute SEL = null;
                            foreach (System.Attribute skel in MEMBERS)
                            {
                                SEL = skel as StructElementAttribute;

                            }

                            if (FT.IsArray)
                            {
                                int SIZE = 0;
                                if (FT.GetElementType().IsPrimitive || FT.GetElementType() == typeof(string))
                                {
                                        // A positive Occurs fixes the length through
                                        // Serializer.GetSizeOfArrayEntity; otherwise the length
                                        // comes from no_entries.
                                        if (SEL.Occurs > 0)
                                            SIZE = Serializer.GetSizeOfArrayEntity(SEL.Occurs, SEL.Size);
                                        else
                                        {
                                            // Reads no_entries from O as it stands, so it counts
                                            // only if an earlier field or the caller filled it. A
                                            // missing field or an unconvertible value leaves SIZE
                                            // at 0.
                                            try { SIZE = Convert.ToInt32(O.GetType().GetField("no_entries").GetValue(O)); } catch { }
                                        }
                                    // With SIZE 0 the field stays unset and the cursor does not
                                    // move.
                                    if (SIZE > 0)
                                    {
                                        Array EA = Array.CreateInstance(FT.GetElementType(), SIZE);
                                        Fields[j].SetValue(O, EA);
                                        // The first array sets the cursor from its attribute's
                                        // Position, and every later array continues from where the
                                        // previous field ended.
                                        INDEX_POSITION = INDEX_POSITION <= 0 ? SEL.Position : INDEX_POSITION;
                                        for (int Msg_Idx = 0; Msg_Idx < EA.Length; Msg_Idx++)
                                        {
                                            EA.SetValue(Serializer.GetEnurableData(C_Rec, INDEX_POSITION, SEL.Size), Msg_Idx);
                                            INDEX_POSITION += SEL.Size;
                                        }

                                        Fields[j].SetValue(O, EA);

                                    }
                                }
                            }
                            else if (FT.IsPrimitive || FT == typeof(string))
                            {
                                // Once an array has set the cursor, scalars are read in sequence
                                // from it rather than through the plain SetObjectData call.
                                if (INDEX_POSITION > 0)
                                {
                                    Serializer.SetObjectDataByPosition(C_Rec, FT, O, SEL, ref Fields[j], INDEX_POSITION);
                                    INDEX_POSITION += SEL.Size;
                                }
                                else
                                    Serializer.SetObjectData(C_Rec, FT, O, SEL, ref Fields[j], 0);

                            }
                        }

                    }
                }

            }
            return O;
        }
    }
}
