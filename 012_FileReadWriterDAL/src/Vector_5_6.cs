/*
 * Reads and writes one fixed-width VectorInfo_5_6 record in a text file. The constructor takes the
 * file name and working directory from AppSettings, and every later read or write overwrites
 * FILE_PATH with the path it resolves. Most reads go through GenericData, using the record type
 * from DataAccess.GetAssemblyTypeVector6. GetVector_5_6x instead uses the reflection parser
 * GET_VECTOR and VectorTypes6, which walk the record's public fields and their
 * StructElementAttribute positions with the shared INDEX_POSITION cursor. Every writer first
 * re-reads the stored record and writes only when none could be read or the stored one compares
 * greater than the new one. Failures are mostly logged through Helper.WriteLog and returned as
 * null or false rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using IDAL;
using StructSerializer;
using ModelInsideData;
using Model;
using DALFactory;
using PRUtility;
using System.Reflection;
using System.Configuration;

namespace FileReadWriterDAL
{
    public class Vector_5_6 : IVector_5_6
    {
        /// <summary>
        /// Configured file name or path of the record. Each read and write call replaces it with
        /// the path it resolves, so the result of one call becomes the starting point of the next.
        /// </summary>
        private string FILE_PATH;
        /// <summary>
        /// Working directory from the "WorkingDirectory" setting, passed to Helper.GetfullPath
        /// whenever no explicit path is given; it is null when reading the configuration throws.
        /// </summary>
        private string WD;

        /// <summary>
        /// Character offset cursor shared by VectorTypes6 and its recursive calls. A value of -1 or
        /// 0 means no array has set it yet, and GET_VECTOR resets it to -1 after each line.
        /// </summary>
        public int INDEX_POSITION { get; set; }

        /// <summary>
        /// Falls back to "1306.txt" both when the "Vector6" setting is empty or missing and when
        /// reading the configuration throws.
        /// </summary>
        public Vector_5_6()
        {
            INDEX_POSITION = -1;

            try
            {
                FILE_PATH = string.IsNullOrEmpty(ConfigurationManager.AppSettings["Vector6"]) ? "1306.txt" : ConfigurationManager.AppSettings["Vector6"];
            }
            catch
            {
                FILE_PATH = "1306.txt";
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

        /// <summary>
        /// Resolves the path (GetFilePath for an explicit FP, Helper.GetfullPath with WD
        /// otherwise), then lets GenericData.GET_OBJECT parse the file. Err carries the path error
        /// or whatever GET_OBJECT reports, and null is returned on any failure.
        /// </summary>
        public VectorInfo_5_6 GetVector_5_6(out string Err, string FP = null)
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
                    // Because FILE_PATH is cleared here, the empty-path check below returns null
                    // and replaces this exception text in Err with its own message.
                    Err = ex.Message;
                    FILE_PATH = null;
                }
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

            // A newly constructed HeaderInfo, not one read from the file, is attached to the
            // result; being new, it is never null in the check below.
            HeaderInfo header = new HeaderInfo();

            GenericData ge = new GenericData();
            Type t = null;
            // The record type is filled in by reference; when DataAccess leaves it null, null is
            // returned with Err still empty.
            DataAccess.GetAssemblyTypeVector6(ref t);

            if (string.IsNullOrEmpty(FILE_PATH) || t == null)
                return null;

            VectorInfo_5_6 v6 = ge.GET_OBJECT<VectorInfo_5_6>(t, FILE_PATH, out Err);

            if (v6 != null && header != null)
            {
                v6.header = header;

                return v6;
            }

            return null;
        }

        /// <summary>
        /// Reads the header with Header.GetHeader and the body with the reflection parser
        /// GET_VECTOR. FP is used exactly as given, without GetFilePath or WD, and both parts must
        /// be non-null for a result.
        /// </summary>
        public VectorInfo_5_6 GetVector_5_6x(out string Err, string FP = null)
        {
            Err = "";
            if (FP != null)
            {
                FILE_PATH = FP;
            }

            Header h = new Header();
            // Err holds only what GetHeader reports, because GET_VECTOR logs its own failures
            // instead.
            HeaderInfo header = h.GetHeader(FILE_PATH, out Err);
            VectorInfo_5_6 v6 = GET_VECTOR();

            if (v6 != null && header != null)
            {
                v6.header = header;

                return v6;
            }

            return null;

        }

        /// <summary>
        /// Turns FP into a file path in FILE_PATH. A path whose attributes cannot be read, or that
        /// names a file, is used as is. An existing directory keeps the current file name, so
        /// FILE_PATH "1306.txt" with FP "C:\data" gives "C:\data\1306.txt", and a directory with no
        /// current file name gets "Data.txt". An empty FP leaves FILE_PATH unchanged, and Err
        /// always ends empty.
        /// </summary>
        private void GetFilePath(string FP, out string Err)
        {
            Err = "";
            if (!string.IsNullOrEmpty(FP))
            {
                FileAttributes? attr = null;
                try
                {
                    attr = File.GetAttributes(FP);
                }
                catch
                {
                    attr = null;
                }

                // attr is null when GetAttributes threw, for example on a path that does not
                // exist, so such a path still becomes the target.
                if (attr == null
                   || ((attr & FileAttributes.Directory) != FileAttributes.Directory
                   && !string.IsNullOrEmpty(Path.GetFileName(FP))))
                {
                    FILE_PATH = FP;
                }
                else if ((attr & FileAttributes.Directory) == FileAttributes.Directory && attr!=null 
                    && !string.IsNullOrEmpty(FILE_PATH)
                    && !string.IsNullOrEmpty(Path.GetFileName(FILE_PATH)))
                {
                    FILE_PATH = Path.Combine(FP, Path.GetFileName(FILE_PATH));
                }
                else
                {
                    FILE_PATH = Path.Combine(FP, "Data.txt");
                }
            }
        }

        /// <summary>
        /// Returns false for a null record, an unresolvable path or any logged exception. It
        /// returns true after a skipped write and when no record type is found; otherwise it
        /// returns what WriteToGenericObject returns.
        /// </summary>
        public bool WriteToVectorInfo_5_6(VectorInfo_5_6 V6, string FP = null)
        {
            string Err = "";
            if (V6 == null) return false;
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
                else
                {
                    FILE_PATH = Helper.GetfullPath(FILE_PATH, WD);
                }

                // The ApplicationException is caught below, logged and turned into false.
                if (string.IsNullOrEmpty(FILE_PATH)) throw new ApplicationException("ERROR: Path to File not found...");

                // Re-reads the target through the resolved FILE_PATH, passed on as FP.
                VectorInfo_5_6 v6 = GetVector_5_6(out Err, FILE_PATH);
                // Writes when no record was read and Err is either a not-found error per
                // Helper.IsFileNotExist or blank, or when the stored record's CompareTo with V6 is
                // positive. A null read with any other error reaches v6.CompareTo, throws, and the
                // catch turns that into false.
                if (((v6 == null && Helper.IsFileNotExist(Err)) || ((v6 ==null) && string.IsNullOrWhiteSpace(Err))) || v6.CompareTo(V6) > 0)
                {
                    Type t = null;
                    DataAccess.GetAssemblyTypeVector6(ref t);

                    GenericData ge = new GenericData();
                    if (t != null && !string.IsNullOrEmpty(FILE_PATH))
                        return ge.WriteToGenericObject<VectorInfo_5_6>(V6, t, FILE_PATH, "N");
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
        /// Parses a record from the string DATA instead of a file, passing IS_TANDEM through to
        /// GenericData.GET_OBJECT_DATA; blank DATA or a missing record type gives null.
        /// </summary>
        public VectorInfo_5_6 GetObject(string DATA,bool IS_TANDEM=false)
        {
            if (string.IsNullOrWhiteSpace(DATA))
                return null;

            HeaderInfo header = new HeaderInfo();
            GenericData ge = new GenericData();
            Type t = null;
            VectorInfo_5_6 v6 = null;
            DataAccess.GetAssemblyTypeVector6(ref t);

            if (t == null)
                return null;

            try
            {
                v6 = ge.GET_OBJECT_DATA<VectorInfo_5_6>(t, DATA.ToCharArray(),IS_TANDEM);

                if (v6 != null && header != null)
                {
                    v6.header = header;

                    return v6;
                }

                return null;
            }
            catch (Exception ex)
            {

                // After a logged exception v6 is returned, and it is still null because
                // GET_OBJECT_DATA threw before the assignment.
                Helper.WriteLog(ex.Message);
            }

            return v6;
        }

        /// <summary>
        /// Serializes the record to a string through GenericData, with the same "N" argument the
        /// file writers pass. It returns null when the type is missing or an exception is logged.
        /// </summary>
        public string GetDataFromObject(VectorInfo_5_6 v6)
        {
            try
            {
                Type t = null;
                DataAccess.GetAssemblyTypeVector6(ref t);

                GenericData ge = new GenericData();
                if (t != null)
                    return ge.GetFromoGenericObject<VectorInfo_5_6>(v6, t, "N");

                return null;
            }
            catch (Exception ex)
            {
                Helper.WriteLog(ex.Message);
                return null;
            }
        }


        /// <summary>
        /// Will only write the data to the file if it is later than what is in the file
        /// </summary>
        public bool WriteToVectorInfo_5_6x(VectorInfo_5_6 V6)
        {
            if (V6 == null) return false;

            try
            {
                string Err = "";
                // Always uses the configured path: GetVector_5_6 with a null FP resolves FILE_PATH
                // through WD, and the write then goes to that resolved path.
                VectorInfo_5_6 v6 = GetVector_5_6(out Err, null);
                // An unreadable file throws here and the method returns false.
                if (((v6 == null && Helper.IsFileNotExist(Err)) || ((v6 ==null) && string.IsNullOrWhiteSpace(Err))) || v6.CompareTo(V6) > 0)
                {
                    Type t = null;
                    DataAccess.GetAssemblyTypeVector6(ref t);

                    GenericData ge = new GenericData();
                    if (t != null && !string.IsNullOrEmpty(FILE_PATH))
                        return ge.WriteToGenericObject<VectorInfo_5_6>(V6, t, FILE_PATH, "N");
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
        /// Uses the same read-and-compare step as WriteToVectorInfo_5_6x, but builds the text
        /// itself from V6's public fields and writes it with Helper.WriteDataToFiles. It returns
        /// true even when nothing is written.
        /// </summary>
        public bool WriteToVectorInfo_5_61x(VectorInfo_5_6 V6)
        {
            if (V6 == null) return false;

            try
            {
                string Err = "";
                VectorInfo_5_6 v6 = GetVector_5_6(out Err, null);
                if (((v6 == null && Helper.IsFileNotExist(Err)) || ((v6 ==null) && string.IsNullOrWhiteSpace(Err))) || v6.CompareTo(V6) > 0)
                {
                    Type t = null;
                    Assembly A = DataAccess.GetAssemblyTypeVector6(ref t);

                    StringBuilder sb = new StringBuilder();
                    if (t != null && A != null)
                    {
                        // Output order follows Type.GetFields, which .NET does not promise to be
                        // declaration order, so the fixed-width layout depends on the order the
                        // runtime returns.
                        FieldInfo[] fis = t.GetFields();
                        
                        foreach (FieldInfo fi in fis)
                        {
                            // The field named "header" is written by Header.GetWriteHeaderData
                            // from V6.header. Every other field goes through GetWriteVectorData,
                            // which adds nothing for fields without StructElementAttribute.
                            if (fi.Name == "header")
                            {
                                Header h = new Header();
                                h.GetWriteHeaderData(V6.header, ref sb);
                            }
                            else
                            {
                                GetWriteVectorData(V6, fi, ref sb);
                            }
                        }

                        // Nothing is written when no field produced any text.
                        if (sb != null && sb.Length > 0)
                            Helper.WriteDataToFiles(FILE_PATH, sb.ToString(), 1255);
                    }
                }
            }
            catch (Exception ex)
            {
                Helper.WriteLog(ex.Message);
                return false;
            }

            return true;
        }

        #region MAKE_DATA_FROM_OBJECT
        /// <summary>
        /// Appends data formatted by Helper.GetFormatData to length characters; both flags are
        /// passed straight through.
        /// </summary>
        private void WritePrimData(string data, int length, bool isNumData, bool isLeftPad,ref StringBuilder S_B)
        {
            S_B.Append(Helper.GetFormatData(data, length, isNumData, isLeftPad));
        }

        /// <summary>
        /// Writes each element of a primitive or string array to the attribute's Size, using
        /// IsNumeric as both the numeric flag and the left-pad flag. Null or empty arrays and
        /// arrays of other element types add nothing, and a null element throws on ToString.
        /// </summary>
        private void WriteArrData(object[] O,Type T, StructElementAttribute structElementAttribute,ref StringBuilder S_B)
        {
            if (O != null && O.Length > 0)
            {
                if (T.GetElementType().IsPrimitive || T.GetElementType() == typeof(string))
                {
                    for (int arr_i = 0; arr_i < O.Length; arr_i++)
                    {
                        WritePrimData(O[arr_i].ToString(), structElementAttribute.Size, structElementAttribute.IsNumeric, structElementAttribute.IsNumeric ? true : false,ref S_B);
                    }
                }
            }
        }

        /// <summary>
        /// Appends one field formatted to its attribute Size; fields without StructElementAttribute
        /// add nothing. Arrays of primitives or strings are written element by element, each to
        /// the attribute's Size.
        /// </summary>
        private void GetWriteVectorData(object V, FieldInfo NEXT_FIELD, ref StringBuilder S_B)
        {
            Type T = Serializer.GetFieldType(NEXT_FIELD);

            var atts = NEXT_FIELD.GetCustomAttributes(typeof(StructElementAttribute), false);
            if (atts != null)
            {
                var name = NEXT_FIELD.Name;

                foreach (var arrattr in atts)
                {
                    StructElementAttribute structElementAttribute = arrattr as StructElementAttribute;
                    if (structElementAttribute != null)
                    {
                        if (T == typeof(string) || T.IsPrimitive)
                        {
                            // Every scalar is formatted with the numeric and left-pad flags both
                            // set, whatever its type, and a null field value throws on ToString.
                            S_B.Append(Helper.GetFormatData(NEXT_FIELD.GetValue(V).ToString(), structElementAttribute.Size, true, true));
                        }
                        else if (T.IsArray)
                        {
                            //Must be primitive only as Vector 6 has no structure
                            if (T.GetElementType().IsPrimitive || T.GetElementType() == typeof(string))
                            {
                                // Each element is written at the same Size, and a null array
                                // throws when enumerated.
                                foreach (object item in (Array)NEXT_FIELD.GetValue(V))
                                    S_B.Append(Helper.GetFormatData(item.ToString(), structElementAttribute.Size, true, true));
                            }
                            else //I will never get to this part
                            {
                                // Elements are written by recursing into each element's own public
                                // fields, so only those fields that carry StructElementAttribute
                                // add text.
                                object[] O = (object[])NEXT_FIELD.GetValue(V);
                                for (int i = 0; i < O.Length; i++)
                                {
                                    FieldInfo[] fis = O[i].GetType().GetFields();
                                    foreach (FieldInfo fi in fis)
                                    {
                                        GetWriteVectorData(O[i], fi, ref S_B);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Descends one level into arrays of objects and writes each element's non-array fields
        /// that carry StructElementAttribute. Elements of string[] and int[] fields use the
        /// non-numeric flag, while every other value uses the numeric one.
        /// </summary>
        private void GetWriteVectorData1(VectorInfo_5_6 V, FieldInfo NEXT_FIELD, Assembly H_ASS, Type H_TYPE, ref StringBuilder S_B)
        {
            Type T = Serializer.GetFieldType(NEXT_FIELD);

            var atts = NEXT_FIELD.GetCustomAttributes(typeof(StructElementAttribute), false);
            if (atts != null)
            {
                var name = NEXT_FIELD.Name;

                foreach (var arrattr in atts)
                {
                    StructElementAttribute structElementAttribute = arrattr as StructElementAttribute;
                    if (structElementAttribute != null)
                    {
                        if (T == typeof(string) || T.IsPrimitive)
                        {
                            S_B.Append(Helper.GetFormatData(NEXT_FIELD.GetValue(V).ToString(), structElementAttribute.Size, true, true));
                        }
                        else if (T.IsArray)
                        {
                            if (T == typeof(string[]) || T == typeof(int[]))
                            {
                                object[] O = (object[])NEXT_FIELD.GetValue(V);
                                for (int i = 0; i < O.Length; i++)
                                {
                                    S_B.Append(Helper.GetFormatData(O[i].ToString(), structElementAttribute.Size, false, true));
                                }
                            }
                            else
                            {
                                Type Telement = Serializer.GetFieldType(NEXT_FIELD);
                                object[] O = (object[])NEXT_FIELD.GetValue(V);
                                for (int i = 0; i < O.Length; i++)
                                {
                                    FieldInfo[] fis = O[i].GetType().GetFields();
                                    foreach (FieldInfo fi in fis)
                                    {
                                        Type T1 = Serializer.GetFieldType(fi);
                                        var name1 = fi.Name;
                                        var atts1 = fi.GetCustomAttributes(typeof(StructElementAttribute), false);
                                        if (atts1 != null && atts1.Length > 0)
                                        {
                                            foreach (var arrattr1 in atts1)
                                            {
                                                StructElementAttribute structElementAttribute1 = arrattr1 as StructElementAttribute;
                                                if (structElementAttribute1 != null && !T1.IsArray)
                                                {
                                                    S_B.Append(Helper.GetFormatData(fi.GetValue(O[i]).ToString(), structElementAttribute1.Size, true, true));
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
        #endregion

        #region GENERIC VECTOR PROCESS
        /// <summary>
        /// Reads every non-blank line of FILE_PATH in Serializer.encoding and parses each into a
        /// new record with VectorTypes6, resetting the cursor between lines, so the record from the
        /// last line is returned. A file with no such lines gives null, and read or cast errors are
        /// logged and also give null.
        /// </summary>
        private VectorInfo_5_6 GET_VECTOR()
        {
            if (string.IsNullOrEmpty(FILE_PATH)) return null;

            Type T = null;
            Assembly A = DataAccess.GetAssemblyTypeVector6(ref T);
            Object O = null;
            if (A != null && T != null)
            {
                try
                {
                    IEnumerable<string> res = File.ReadAllLines(FILE_PATH, Encoding.GetEncoding(Serializer.encoding))
                               .Where(line => !String.IsNullOrWhiteSpace(line));

                    foreach (string s in res)
                    {
                        O = VectorTypes6(s.ToString(), T);
                        INDEX_POSITION = -1;
                    }

                    return (VectorInfo_5_6)O;
                }
                catch (Exception ex)
                {
                    Helper.WriteLog(ex.Message);
                }
            }

            return null;

        }

        /// <summary>
        /// Fills the public fields of T, or of the given O, from the fixed-width text in Line,
        /// taking positions and sizes from each field's StructElementAttribute. An empty Line, a
        /// null T or a T that is not a class returns O unchanged, which is null on the top-level
        /// call.
        /// </summary>
        private Object VectorTypes6(string Line, Type T, Object O = null)
        {
            if (!string.IsNullOrEmpty(Line) && T != null && T.IsClass)
            {
                FieldInfo[] fis = T.GetFields();
                char[] c_arr = Line.ToCharArray();
                Type t_type = null;


                // Only the top-level call creates the instance; recursive calls for array elements
                // pass the element to be filled in place.
                if (O == null)
                    O = Activator.CreateInstance(T);

                for (int fi_i = 0; fi_i < fis.Length; fi_i++)
                {
                    if ((fis[fi_i].Name == "header") || (fis[fi_i].MemberType != MemberTypes.Field))
                        continue;

                    t_type = Serializer.GetFieldType(fis[fi_i]);
                    var atts = fis[fi_i].GetCustomAttributes(typeof(StructElementAttribute), false);

                    if (atts == null || atts.Length == 0)
                        continue;

                    var y = fis[fi_i].Name;
                    StructElementAttribute sea = null;

                    // When a field has several matching attributes, the last one found is used.
                    foreach (var arrattr in atts)
                    {
                        sea = arrattr as StructElementAttribute;
                    }

                    if (t_type.IsArray)
                    {
                        int arr_len = 0;

                        // The element count comes from Occurs when positive, otherwise from the
                        // record's no_entries field, which therefore must be filled by an earlier
                        // field in the loop. If that lookup or conversion fails, the count stays 0
                        // and the array field is left unset.
                        if (sea.Occurs > 0)
                        {
                            arr_len = sea.Occurs;
                        }
                        else
                        {
                            try
                            {
                                arr_len = Convert.ToInt32(O.GetType().GetField("no_entries").GetValue(O));
                            }
                            catch { }
                        }

                        if (t_type.GetElementType().IsPrimitive || t_type.GetElementType() == typeof(string))
                        {
                            
                            if (arr_len > 0)
                            {
                                Array arr = Array.CreateInstance(t_type.GetElementType(), arr_len);
                                

                                fis[fi_i].SetValue(O, arr);
                                // The cursor starts at the attribute's Position only if nothing
                                // has moved it yet, then advances by Size per element. With
                                // Position 10, Size 4 and three elements, reads happen at 10, 14
                                // and 18 and leave the cursor at 22.
                                INDEX_POSITION = INDEX_POSITION <= 0 ? sea.Position : INDEX_POSITION;
                                for (int arr_i = 0; arr_i < arr.Length; arr_i++)
                                {
                                    arr.SetValue(Serializer.GetEnurableData(c_arr, INDEX_POSITION, sea.Size), arr_i);

                                    INDEX_POSITION += sea.Size;
                                }

                                fis[fi_i].SetValue(O, arr);
                            }
                        }
                        else
                        {
                            if (arr_len > 0)
                            {
                                Array arr = Array.CreateInstance(t_type.GetElementType(), arr_len);
                                fis[fi_i].SetValue(O, arr);
                                for (int arr_i = 0; arr_i < arr.Length; arr_i++)
                                {
                                    // Each element needs a public parameterless constructor. If
                                    // the cursor is not yet set it becomes arr_i * Size +
                                    // Position, so element 1 with Size 20 and Position 5 starts at
                                    // 25, while element 0 sets it to 0 and its scalars go through
                                    // SetObjectData.
                                    Object t_obj = t_type.GetElementType().GetConstructor(Type.EmptyTypes).Invoke(new object[] { });
                                    if (INDEX_POSITION <= 0)
                                    {
                                        INDEX_POSITION = arr_i * sea.Size > 0 ? arr_i * sea.Size + sea.Position : 0;
                                    }
                                    // The recursive call shares INDEX_POSITION, so fields read
                                    // inside the element move the cursor for the next element and
                                    // for the fields after this array.
                                    VectorTypes6(Line, t_obj.GetType(), t_obj);
                                    arr.SetValue(t_obj, arr_i);
                                }
                            }
                        }
                    }
                    else if (t_type.IsPrimitive || t_type == typeof(string))
                    {
                        // Once an array has set the cursor, later scalars are read from the cursor
                        // and advance it by Size. Otherwise they go through SetObjectData, which
                        // receives 0 in place of a cursor.
                        if (INDEX_POSITION > 0)
                        {
                            Serializer.SetObjectDataByPosition(c_arr, t_type, O, sea, ref fis[fi_i], INDEX_POSITION);
                            INDEX_POSITION += sea.Size;
                        }
                        else
                            Serializer.SetObjectData(c_arr, t_type, O, sea, ref fis[fi_i], 0);
                    }
                }
            }

            return O;
        }



        #endregion
    }
}
