/*
 * Converts objects to and from fixed-width text by reflection, using each public field's
 * StructElementAttribute and taking fields in MetadataToken order. The writers walk a type's
 * fields, skip any named header, and append one formatted piece per field, recursing into nested
 * objects and arrays. They then return the text or pass it to Helper.WriteDataToFiles. The readers
 * load a file's non-blank lines and rebuild objects through StructSerializer.Serializer.
 * GET_STRUCT_DATA and GET_VECTOR share the INDEX_POSITION property as a read cursor across their
 * recursion, while the GET_OBJECT_DATA family passes the cursor as a parameter and returns it.
 */
using PRUtility;
using StructSerializer;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace FileReadWriterDAL
{
    public sealed class GenericData
    {

        /// <summary>
        /// Read cursor shared by DataStructTypes and DataTypes. At zero or below, scalars are set
        /// through Serializer.SetObjectData and the cursor does not move. Above zero, scalars are
        /// read one after another from this offset, each moving it by its Size.
        /// </summary>
        public int INDEX_POSITION { get; set; }

        public GenericData()
        {
            // -1 starts in the non-sequential mode. The line readers set it back to -1 after each
            // line, and the GET_OBJECT_DATA methods never touch it because their parameter of the
            // same name hides it.
            this.INDEX_POSITION = -1;
        }

        /// <summary>
        /// Returns the fixed-width text for O built from T_Type's public instance fields. It
        /// returns null when O or T_Type is null, when no field produced output, or when an
        /// exception was logged. DT_PREF goes to Helper.GetStringFromShortDate for top-level
        /// DateTime fields; nested dates use "N".
        /// </summary>
        public string GetFromoGenericObject<T>(T O, Type T_Type, string DT_PREF = "N")
        {
            if (O == null)
            {
                return null;
            }
            try
            {
                var S_B = new StringBuilder();
                if (T_Type != null)
                {
                    FieldInfo[] Fields = T_Type.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
                    // Sorting by MetadataToken puts fields in the order they are defined in
                    // metadata, which fixes the column order; GetFields alone promises no order.
                    Fields = Fields.OrderBy(F => F.MetadataToken).ToArray();
                    foreach (var NEXT_FIELD in Fields)
                    {
                        // The header field is compared after trimming and lower-casing, so Header
                        // or HEADER is left out of the text as well.
                        if (!NEXT_FIELD.Name.Trim().ToLower().Equals("header"))
                        {
                            GetWriteGenericData(O, NEXT_FIELD, DT_PREF, ref S_B);
                        }
                    }
                    // Empty output counts as failure, so an object whose fields all lack the
                    // attribute yields null rather than an empty string.
                    if (S_B != null && S_B.Length > 0)
                    {
                        return S_B.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                Helper.WriteLog(ex.Message);
            }
            return null;
        }
       
        /// <summary>
        /// Write structured data to flat files
        /// </summary>
        public bool WriteToGenericObject<T>(T O, Type T_Type, string FILE_PATH, string DT_PREF = "N")
        {
            // Only a null object with a non-blank path returns false here; any exception inside
            // the try is logged and also ends in false.
            if (O == null && !string.IsNullOrWhiteSpace(FILE_PATH))
            {
                return false;
            }
            try
            {
                var S_B = new StringBuilder();
                if (T_Type != null)
                {
                    // GetFields without flags returns all public fields, static ones included,
                    // unlike the instance-only lookup in GetFromoGenericObject.
                    FieldInfo[] Fields = T_Type.GetFields();
                    Fields = Fields.OrderBy(F => F.MetadataToken).ToArray();
                    foreach (var NEXT_FIELD in Fields)
                    {
                        if (!NEXT_FIELD.Name.ToLower().Trim().Equals("header"))
                        {
                            GetWriteGenericData(O, NEXT_FIELD, DT_PREF,ref S_B);
                        }
                    }
                    if (S_B != null && S_B.Length > 0)
                    {

                        // The file is written only when at least one field produced output, and
                        // the result of Helper.WriteDataToFiles becomes the return value.
                        return Helper.WriteDataToFiles(FILE_PATH, S_B.ToString(), 1255);
                    }
                }
               
            }
            catch (Exception ex)
            {
                Helper.WriteLog(ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Write structured data to String
        /// </summary>
        public string WriteFromGenericObjectToString<T>(T O, Type T_Type)
        {
            if (O == null)
            {
                return null;
            }
            try
            {
                var S_B = new StringBuilder();
                // Dates are always formatted with "N" here, the same value the other two writers
                // use by default.
                var DT_PREF = "N";
                
                if (T_Type != null)
                {
                    FieldInfo[] Fields = T_Type.GetFields();
                    Fields = Fields.OrderBy(F => F.MetadataToken).ToArray();
                    foreach (var NEXT_FIELD in Fields)
                    {
                        if (!NEXT_FIELD.Name.ToLower().Trim().Equals("header"))
                        {
                            GetWriteGenericData(O, NEXT_FIELD, DT_PREF, ref S_B);
                        }
                    }
                    if (S_B != null && S_B.Length > 0)
                    {

                        return S_B.ToString();
                    }
                }

            }
            catch (Exception ex)
            {
                Helper.WriteLog(ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Appends the text of one field of V to S_B, once for each StructElementAttribute on it; a
        /// field without the attribute adds nothing. Strings pass the attribute's IsNumeric as both
        /// flags of Helper.GetFormatData, and primitives pass true for both. Nested objects and
        /// arrays of objects recurse into the three-argument overload. So below the top level,
        /// header fields are not skipped, dates use "N", and strings pass false for both flags.
        /// </summary>
        private void GetWriteGenericData(object V, FieldInfo NEXT_FIELD,  string DT_PREF, ref StringBuilder S_B)
        {
            Type FieldType = StructSerializer.Serializer.GetFieldType(NEXT_FIELD); //find type here
            object[] objAttrs = NEXT_FIELD.GetCustomAttributes(typeof(StructElementAttribute), false);
            if (objAttrs == null)
            {
                return;
            }

            foreach (Attribute attr in objAttrs)
            {
                var elementAttr = attr as StructElementAttribute;

                if (elementAttr == null)
                {
                    continue;
                }
                // Value types other than primitives and DateTime, such as decimal or enums, match
                // no branch below and add nothing.
                if (FieldType == typeof(string)    || FieldType.IsPrimitive)
                {
                    // A null value is formatted as an empty string with the field's Size instead
                    // of throwing.
                    S_B.Append(Helper.GetFormatData((NEXT_FIELD.GetValue(V) ?? "").ToString(),  elementAttr.Size, FieldType ==typeof(string) ? elementAttr.IsNumeric: true, FieldType == typeof(string) ? elementAttr.IsNumeric : true));
                }
                else if(FieldType ==typeof(DateTime))
                {

                    var P = NEXT_FIELD.GetValue(V).ToString();
                    // The date is turned into text by Helper.GetStringFromShortDate with DT_PREF,
                    // then formatted to Size with both flags false, as for text.
                    S_B.Append(Helper.GetFormatData(Helper.GetStringFromShortDate(Convert.ToDateTime(NEXT_FIELD.GetValue(V)), DT_PREF) , elementAttr.Size, false,false));
                }
                else if (FieldType.IsClass && !FieldType.IsArray)
                {
                    // A null nested object makes GetType throw. The exception reaches the public
                    // writer, which logs it and returns null or false.
                    var O = NEXT_FIELD.GetValue(V);
                    FieldInfo[] Fields = O.GetType().GetFields();
                    Fields = Fields.OrderBy(F => F.MetadataToken).ToArray();
                    foreach (var field in Fields)
                    {
                        GetWriteGenericData(O, field, ref S_B);
                    }
                }
                else if (FieldType.IsArray)
                {
                    // Only these seven array types are written element by element; any other array
                    // is cast to object[], which succeeds for arrays of reference types. Every
                    // element uses the same Size, so a string[] of 3 items with Size 5 adds three
                    // pieces of Size 5.
                    if (FieldType == typeof(string[]) || FieldType == typeof(int[]) || FieldType == typeof(long[]) ||
                        FieldType == typeof(short[]) || FieldType == typeof(float[]) || FieldType == typeof(double[]) ||
                        FieldType == typeof(decimal[]) )
                    {
                       var vv = (Array)NEXT_FIELD.GetValue(V);
                        for (int q = 0; q < vv.Length; q++)
                        {
                            S_B.Append(Helper.GetFormatData(vv.GetValue(q).ToString(), elementAttr.Size, FieldType.GetElementType() ==typeof(string) ? false : true, FieldType.GetElementType() == typeof(string) ? false : true));
                        }
                    }
                    else
                    {
                        // Each element's public fields are written in token order through the
                        // three-argument overload, one element after another, with nothing between
                        // them.
                        var N = (object[])NEXT_FIELD.GetValue(V);
                        for (int c = 0; c < N.Length; c++)
                        {
                            FieldInfo[] Fields = N[c].GetType().GetFields();
                            Fields = Fields.OrderBy(F => F.MetadataToken).ToArray();
                            foreach (var field in Fields)
                            {
                                GetWriteGenericData(N[c], field, ref S_B);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same walk as the overload above, with the date prefix fixed to "N". It serves every
        /// level below the top, and strings here always pass false for both formatting flags
        /// instead of IsNumeric.
        /// </summary>
        private void GetWriteGenericData(object V, FieldInfo NEXT_FIELD, ref StringBuilder S_B)
        {
            Type FieldType = StructSerializer.Serializer.GetFieldType(NEXT_FIELD); //find type here
            object[] objAttrs = NEXT_FIELD.GetCustomAttributes(typeof(StructElementAttribute), false);
            if (objAttrs == null)
            {
                return;
            }

            foreach (Attribute attr in objAttrs)
            {
                var elementAttr = attr as StructElementAttribute;

                if (elementAttr == null)
                {
                    continue;
                }
                if (FieldType == typeof(string) || FieldType.IsPrimitive)
                {
                    S_B.Append(Helper.GetFormatData((NEXT_FIELD.GetValue(V) ?? "").ToString(), elementAttr.Size, FieldType == typeof(string) ? false : true, FieldType == typeof(string) ? false : true));
                }
                else if (FieldType == typeof(DateTime))
                {

                    var P = NEXT_FIELD.GetValue(V).ToString();
                    S_B.Append(Helper.GetFormatData(Helper.GetStringFromShortDate(Convert.ToDateTime(NEXT_FIELD.GetValue(V)), "N"), elementAttr.Size, false, false));
                }
                else if (FieldType.IsClass && !FieldType.IsArray)
                {
                    var O = NEXT_FIELD.GetValue(V);
                    FieldInfo[] Fields = O.GetType().GetFields();
                    Fields = Fields.OrderBy(F => F.MetadataToken).ToArray();
                    foreach (var field in Fields)
                    {
                        GetWriteGenericData(O, field, ref S_B);
                    }
                }
                else if (FieldType.IsArray)
                {
                    if (FieldType == typeof(string[]) || FieldType == typeof(int[]) || FieldType == typeof(long[]) ||
                        FieldType == typeof(short[]) || FieldType == typeof(float[]) || FieldType == typeof(double[]) ||
                        FieldType == typeof(decimal[]))
                    {
                        var vv = (Array)NEXT_FIELD.GetValue(V);
                        for (int q = 0; q < vv.Length; q++)
                        {
                            S_B.Append(Helper.GetFormatData(vv.GetValue(q).ToString(), elementAttr.Size, FieldType.GetElementType() == typeof(string) ? false : true, FieldType.GetElementType() == typeof(string) ? false : true));
                        }
                    }
                    else
                    {
                        var N = (object[])NEXT_FIELD.GetValue(V);
                        for (int c = 0; c < N.Length; c++)
                        {
                            FieldInfo[] Fields = N[c].GetType().GetFields();
                            Fields = Fields.OrderBy(F => F.MetadataToken).ToArray();
                            foreach (var field in Fields)
                            {
                                GetWriteGenericData(N[c], field, ref S_B);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Parses each non-blank line into a new object of T_Type and returns the object from the
        /// last line, since each line overwrites V. On an exception the message is logged and V is
        /// returned as it stands, which is null if no line finished.
        /// </summary>
        public T GET_STRUCT_DATA<T>(Type T_Type, string FILE_PATH)
        {
            object V = null;

            try
            {
                // Serializer.encoding selects the encoding for the read, and whitespace-only lines
                // are dropped before parsing.
                var f = File.ReadAllLines(FILE_PATH, Encoding.GetEncoding(Serializer.encoding)).Where(line => !string.IsNullOrWhiteSpace(line));
                foreach (var line in f)
                {
                    V=  DataStructTypes(line.ToString(), T_Type);
                    // The reset makes every later line begin in the non-sequential mode rather
                    // than continuing from the previous line's offset. The first line starts from
                    // whatever the property holds, which is -1 on a fresh instance.
                    INDEX_POSITION = -1;
                }
                return (T)V;
            }
            catch (Exception ex)
            {
                Helper.WriteLog(ex.Message);
            }
            return (T)V;
        }

        /// <summary>
        /// Fills O, or a new instance of T when O is null, from the characters of Line and returns
        /// it. Null comes back for an empty line, a null T, or a type that is not a class. Only
        /// fields with a StructElementAttribute are read, the last such attribute wins, and a field
        /// named exactly header is skipped (case-sensitive here). Nested non-array classes match no
        /// branch and keep their default.
        /// </summary>
        private object DataStructTypes(string Line, Type T, object O = null)
        {
            if (string.IsNullOrEmpty(Line) || T == null || !T.IsClass)
            {
                return null;
            }
            FieldInfo[] Fields = T.GetFields();
            Fields = Fields.OrderBy(F => F.MetadataToken).ToArray();
            char[] cm = Line.ToCharArray();
            Type FieldType = null;

            if (O == null)
            {
                O = Activator.CreateInstance(T);
            }
            for (int index = 0; index < Fields.Length; index++)
            {
                if (Fields[index].Name == "header")
                {
                    continue;
                }
                if (Fields[index].MemberType != MemberTypes.Field)
                {
                    continue;
                }
                FieldType = Serializer.GetFieldType(Fields[index]); //find type here

                object[] objAttrs = Fields[index].GetCustomAttributes(typeof(StructElementAttribute), false);
                if (objAttrs == null || objAttrs.Length == 0)
                {
                    continue;
                }

                StructElementAttribute ss = null;
                foreach (Attribute attr in objAttrs)
                {
                    ss = attr as StructElementAttribute;
                }
                if (ss == null)
                {
                    continue;

                }

                if (FieldType.IsArray)
                {
                    // The array length comes from Occurs when it is positive, otherwise from the
                    // field named by FieldSise, otherwise from a field called no_entries. Fields
                    // are read in order, so that count field must come before the array. A missing
                    // field or failed conversion is swallowed and leaves the length 0, and then no
                    // array is created.
                    var arrLenBuf = 0;

                    if (ss.Occurs > 0)
                    {
                        arrLenBuf = ss.Occurs;
                    }
                    else
                    {
                        try
                        {
                            if (!string.IsNullOrEmpty(ss.FieldSise))
                            {
                                arrLenBuf = Convert.ToInt32((O.GetType().GetField(ss.FieldSise)).GetValue(O));
                            }
                            else
                            {
                                arrLenBuf =  Convert.ToInt32((O.GetType().GetField("no_entries")).GetValue(O));
                            }
                        }
                        catch { }
                    }

                    if (FieldType.GetElementType().IsPrimitive || FieldType.GetElementType() == typeof(string))
                    {
                        if (arrLenBuf > 0)
                        {
                            var arrl = Array.CreateInstance(FieldType.GetElementType(), arrLenBuf);
                            Fields[index].SetValue(O, arrl);
                            // The first primitive array moves the cursor to its Position, and
                            // later arrays carry on from the cursor. With Position 10, Size 3 and
                            // length 4, elements are read at 10, 13, 16 and 19, and the cursor
                            // ends at 22; from then on, scalars are read sequentially.
                            INDEX_POSITION = INDEX_POSITION <= 0 ? ss.Position :  INDEX_POSITION ;
                            for (int j = 0; j < arrl.Length; j++)
                            {
                                arrl.SetValue(Serializer.GetEnurableData(cm, INDEX_POSITION, ss.Size), j);
                                INDEX_POSITION += ss.Size;
                            }

                            Fields[index].SetValue(O, arrl);
                        }
                    }
                    else
                    {
                        if (arrLenBuf > 0)
                        {
                            var arrl = Array.CreateInstance(FieldType.GetElementType(), arrLenBuf);
                            Fields[index].SetValue(O, arrl);

                            for (int j = 0; j < arrl.Length; j++)
                            {
                                var O_IN = FieldType.GetElementType().GetConstructor(Type.EmptyTypes).Invoke(new object[] { });

                                // While the cursor is not positive, element j starts at j*Size +
                                // Position, except element 0, which gets 0. Once the cursor is
                                // positive it is kept, so each element follows on where the
                                // previous one stopped. With Size 20 and Position 5, element 0
                                // gets 0, and if its fields leave the cursor at 0, element 1 gets
                                // 25.
                                INDEX_POSITION =
                                    INDEX_POSITION <= 0 ?
                                    j * ss.Size > 0 ? (j * ss.Size) + ss.Position :
                                     0
                                    : INDEX_POSITION;
                                // The recursion fills O_IN in place and moves the shared cursor,
                                // so its return value is not needed.
                                DataStructTypes(Line, O_IN.GetType(), O_IN);
                                arrl.SetValue(O_IN, j);
                            }
                        }
                    }
                }

                else if (FieldType == typeof(DateTime))
                {
                    // In sequential mode the date is read at the cursor, which then moves by Size.
                    // Otherwise SetObjectData receives 0 and the cursor stays where it is.
                    if (INDEX_POSITION > 0)
                    {

                        Serializer.SetObjectDataByPosition(cm, FieldType, O, ss, ref Fields[index], INDEX_POSITION);
                        INDEX_POSITION += ss.Size;
                    }
                    else
                    {
                        Serializer.SetObjectData(cm, FieldType, O, ss, ref Fields[index], 0);
                    }
                }

                else if (FieldType.IsPrimitive || FieldType == typeof(string))
                {
                    if (INDEX_POSITION > 0)
                    {
                        Serializer.SetObjectDataByPosition(cm, FieldType, O, ss, ref Fields[index],
                            INDEX_POSITION
                            );
                        INDEX_POSITION += ss.Size;
                    }
                    else
                    {
                        Serializer.SetObjectData(cm, FieldType, O, ss, ref Fields[index],
                            0
                            );
                    }
                }
            }
            return O;
        }


        /// <summary>
        /// Works like GET_STRUCT_DATA, but DT_PRED is passed to DataTypes. There it reaches the
        /// SetObjectData overload used while the cursor is not positive; reads at the cursor do not
        /// receive it.
        /// </summary>
        public T GET_VECTOR<T>(Type T_Type, string FILE_PATH,string DT_PRED="N")
        {
            object V = null;

            try
            {
                var f = File.ReadAllLines(FILE_PATH, Encoding.GetEncoding(Serializer.encoding)).Where(line => !string.IsNullOrWhiteSpace(line));
                foreach (var line in f)
                {
                    V =  DataTypes(line.ToString(), T_Type, DT_PRED);
                    INDEX_POSITION = -1;
                }
                return (T)V;
            }
            catch (Exception ex)
            {
                Helper.WriteLog(ex.Message);
            }
            return (T)V;

        }

        /// <summary>
        /// Same walk and cursor rules as DataStructTypes. The only difference is DT_PRED, which
        /// goes to Serializer.SetObjectData for DateTime and scalar fields in the non-sequential
        /// mode and into the recursion for arrays of objects.
        /// </summary>
        private object DataTypes(string Line, Type T, string DT_PRED, object O = null)
        {
            if (string.IsNullOrEmpty(Line) || T == null || !T.IsClass)
            {
                return null;
            }
            FieldInfo[] Fields = T.GetFields();
            Fields = Fields.OrderBy(F => F.MetadataToken).ToArray();
            char[] cm = Line.ToCharArray();
            Type FieldType = null;

            if (O == null)
            {
                O = Activator.CreateInstance(T);
            }
            for (int index = 0; index < Fields.Length; index++)
            {
                if (Fields[index].Name == "header")
                {
                    continue;
                }
                if (Fields[index].MemberType != MemberTypes.Field)
                {
                    continue;
                }
                FieldType = Serializer.GetFieldType(Fields[index]); //find type here

                object[] objAttrs = Fields[index].GetCustomAttributes(typeof(StructElementAttribute), false);
                if (objAttrs == null || objAttrs.Length == 0)
                {
                    continue;
                }

                StructElementAttribute ss = null;
                foreach (Attribute attr in objAttrs)
                {
                    ss = attr as StructElementAttribute;
                }
                if (ss == null)
                {
                    continue;

                }

                if (FieldType.IsArray)
                {
                    var arrLenBuf = 0;

                    if (ss.Occurs > 0)
                    {
                        arrLenBuf = ss.Occurs;
                    }
                    else
                    {
                        try
                        {
                            if (!string.IsNullOrEmpty(ss.FieldSise))
                            {
                                arrLenBuf = Convert.ToInt32((O.GetType().GetField(ss.FieldSise)).GetValue(O));
                            }
                            else
                            {
                                arrLenBuf = Convert.ToInt32((O.GetType().GetField("no_entries")).GetValue(O));
                            }
                        }
                        catch { }
                    }

                    if (FieldType.GetElementType().IsPrimitive || FieldType.GetElementType() == typeof(string))
                    {
                        if (arrLenBuf > 0)
                        {
                            var arrl = Array.CreateInstance(FieldType.GetElementType(), arrLenBuf);
                            Fields[index].SetValue(O, arrl);
                            // As in DataStructTypes, the first primitive array starts at its
                            // Position and leaves the cursor just after its last element.
                            INDEX_POSITION = INDEX_POSITION <= 0 ? ss.Position : INDEX_POSITION;
                            for (int j = 0; j < arrl.Length; j++)
                            {
                                arrl.SetValue(Serializer.GetEnurableData(cm, INDEX_POSITION, ss.Size), j);
                                INDEX_POSITION += ss.Size;
                            }

                            Fields[index].SetValue(O, arrl);
                        }
                    }
                    else
                    {
                        if (arrLenBuf > 0)
                        {
                            var arrl = Array.CreateInstance(FieldType.GetElementType(), arrLenBuf);
                            Fields[index].SetValue(O, arrl);

                            for (int j = 0; j < arrl.Length; j++)
                            {
                                var O_IN = FieldType.GetElementType().GetConstructor(Type.EmptyTypes).Invoke(new object[] { });
                                // Element 0 starts at 0 while the cursor is not positive, and
                                // later elements start at j*Size + Position until some read makes
                                // the cursor positive.
                                INDEX_POSITION =
                                    INDEX_POSITION <= 0 ?
                                    j * ss.Size > 0 ? (j * ss.Size) + ss.Position :
                                    0
                                    : INDEX_POSITION;
                                DataTypes(Line, O_IN.GetType(), DT_PRED, O_IN);
                                arrl.SetValue(O_IN, j);
                            }
                        }
                    }
                }

                else if (FieldType == typeof(DateTime))
                {
                    if (INDEX_POSITION > 0)
                    {

                        Serializer.SetObjectDataByPosition(cm, FieldType, O, ss, ref Fields[index], INDEX_POSITION);
                        INDEX_POSITION += ss.Size;
                    }
                    else
                    {
                        // Only this non-sequential call carries DT_PRED; the positional call above
                        // reads the date without it.
                        Serializer.SetObjectData(cm, FieldType, O, ss, DT_PRED, ref Fields[index], 0);
                    }
                     
                }

                else if (FieldType.IsPrimitive || FieldType == typeof(string))
                {
                    if (INDEX_POSITION > 0)
                    {
                        Serializer.SetObjectDataByPosition(cm, FieldType, O, ss, ref Fields[index],
                            INDEX_POSITION
                            );
                        INDEX_POSITION += ss.Size;
                    }
                    else
                    {
                        Serializer.SetObjectData(cm, FieldType, O, ss, DT_PRED, ref Fields[index],
                            0
                            );
                    }
                }
            }
            return O;
        }

        /// <summary>
        /// Parses only the first non-blank line of the file through the cursor-passing
        /// GET_OBJECT_DATA. A missing file sets ERROR and returns null, and a file with no
        /// non-blank line returns null with ERROR empty. Any exception, including the length check
        /// thrown by GET_OBJECT_DATA, is logged and its message becomes ERROR.
        /// </summary>
        public T GET_OBJECT<T>(Type T_Type, string FILE_PATH, out string ERROR) where T : class
        {
            ERROR = "";
            try
            {
                if (!File.Exists(FILE_PATH))
                {
                    ERROR = "*ERROR: File " + FILE_PATH + " not found...*";
                    return  (T) null;
                }
                var f = File.ReadAllLines(FILE_PATH, Encoding.GetEncoding(Serializer.encoding)).Where(line => !string.IsNullOrWhiteSpace(line));
                foreach (var line in f)
                {
                    // Returning inside the loop stops the read after the first line, so any
                    // further lines are ignored.
                    return GET_OBJECT_DATA<T>(T_Type, line.ToString().ToCharArray());
                }
            }
            catch (Exception ex)
            {
                ERROR = ex.Message;
                Helper.WriteLog(ex.Message);
            }
            return (T)null;

        }

        /// <summary>
        /// Creates a T with its parameterless constructor and parses Data into it from offset 0.
        /// Fields come from T_Type but are set on the T instance, so T must declare or inherit
        /// those fields. Exceptions, including the length check, reach the caller unchanged.
        /// </summary>
        public T GET_OBJECT_DATA<T>(Type T_Type, char[] Data, bool IS_TANDEM = false)
        {
            object O = null;

            try
            {
                if (O == null)
                {
                    O = Activator.CreateInstance<T>();
                }
                if (O != null)
                {
                    return GET_OBJECT_DATA<T>(O, T_Type, Data, 0, IS_TANDEM);
                }
            }
            catch (Exception)
            {
                throw;
            }
            return default(T);
        }

        /// <summary>
        /// Reads one field from Data starting at INDEX_POSITION and returns the offset just after
        /// it, so callers chain fields by passing each result into the next call. A field without
        /// StructElementAttribute returns the offset unchanged, as does a type matching no branch,
        /// such as a nested non-array class. When several attributes are present, the last one is
        /// used.
        /// </summary>
        public int GET_OBJECT_DATA(object Obj, Type FieldType, char[] Data, FieldInfo NEXT_FIELD, int INDEX_POSITION,bool IS_TANDEM=false)
        {

            object[] objAttrs = NEXT_FIELD.GetCustomAttributes(typeof(StructElementAttribute), false);
            if (objAttrs != null && objAttrs.Length > 0)
            {
                StructElementAttribute NEXT_CUSTOM_ATTR = null;
                foreach (Attribute attr in objAttrs)
                {
                    NEXT_CUSTOM_ATTR = attr as StructElementAttribute;
                }
                if (NEXT_CUSTOM_ATTR != null)
                {
                    if (FieldType.IsArray)
                    {
                        // The length rules match DataStructTypes: Occurs first, then the field
                        // named by FieldSise, then no_entries. Failures leave 0 and the array
                        // unset, and the count field must be read before the array.
                        var arrLenBuf = 0;

                        if (NEXT_CUSTOM_ATTR.Occurs > 0)
                        {
                            arrLenBuf = NEXT_CUSTOM_ATTR.Occurs;
                        }
                        else
                        {
                            try
                            {
                                if (!string.IsNullOrEmpty(NEXT_CUSTOM_ATTR.FieldSise))
                                {
                                    arrLenBuf = Convert.ToInt32((Obj.GetType().GetField(NEXT_CUSTOM_ATTR.FieldSise)).GetValue(Obj));
                                }
                                else
                                {
                                    arrLenBuf = Convert.ToInt32((Obj.GetType().GetField("no_entries")).GetValue(Obj));
                                }
                            }
                            catch { }
                        }
                        if (FieldType.GetElementType() .IsPrimitive || FieldType.GetElementType() == typeof(string))
                        {
                            if (arrLenBuf > 0)
                            {
                                var arrl = Array.CreateInstance(FieldType.GetElementType(), arrLenBuf);
                                NEXT_FIELD.SetValue(Obj, arrl);
                                // A negative start is clamped to 0, so the first element is read
                                // from the beginning of Data.
                                INDEX_POSITION = INDEX_POSITION < 0 ?  0 : INDEX_POSITION;

                                for (int j = 0; j < arrl.Length; j++)
                                {
                                    // Each element is read as its element type (a blank number
                                    // stays 0) and moves the cursor by Size, so the columns stay
                                    // aligned. Four elements of Size 3 move it by 12.
                                    arrl.SetValue(Serializer.GetEnurableData<object>(Data, INDEX_POSITION,
                                        NEXT_CUSTOM_ATTR.Size, FieldType.GetElementType(), NEXT_CUSTOM_ATTR, NEXT_FIELD,IS_TANDEM), j);
                                    INDEX_POSITION = INDEX_POSITION + NEXT_CUSTOM_ATTR.Size;
                                }

                                NEXT_FIELD.SetValue(Obj, arrl);
                            }
                        }
                        else
                        {
                            if (arrLenBuf > 0)
                            {
                                var arrl = Array.CreateInstance(FieldType.GetElementType(), arrLenBuf);
                                NEXT_FIELD.SetValue(Obj, arrl);

                                for (int j = 0; j < arrl.Length; j++)
                                {
                                    // Each element needs a public parameterless constructor. Its
                                    // fields, header included, are read in token order with the
                                    // offset threaded through them, so elements lie end to end.
                                    // Two elements whose fields take 10 characters each move the
                                    // offset from 30 to 50.
                                    var O_IN = FieldType.GetElementType().GetConstructor(Type.EmptyTypes).Invoke(new object[] { });

                                    FieldInfo[] Fields = O_IN.GetType().GetFields();
                                    Fields = Fields.OrderBy(F => F.MetadataToken).ToArray();


                                    for (int formatIndex = 0; formatIndex < Fields.Length; formatIndex++)
                                    {

                                        Type FormatFieldType = Serializer.GetFieldType(Fields[formatIndex]);

                                        INDEX_POSITION = GET_OBJECT_DATA(O_IN, FormatFieldType, Data, Fields[formatIndex],
                                            INDEX_POSITION, IS_TANDEM);
                                    }

                                    arrl.SetValue(O_IN, j);
                                }
                            }
                        }
                    }
                    
                    else if (FieldType == typeof(System.DateTime))
                    {
                        // Dates always pass false for the tandem flag, whatever IS_TANDEM is, and
                        // the offset then moves by Size.
                        NEXT_FIELD = Serializer.SetObjectDataByPosition(Data, FieldType, Obj, NEXT_CUSTOM_ATTR,
                                NEXT_FIELD, INDEX_POSITION
                                ,false);
                        INDEX_POSITION = INDEX_POSITION + NEXT_CUSTOM_ATTR.Size;
                    }

                    else if (FieldType.IsPrimitive || FieldType == typeof(string))
                    {
                        NEXT_FIELD = Serializer.SetObjectDataByPosition(Data, FieldType, Obj, NEXT_CUSTOM_ATTR,
                                NEXT_FIELD, INDEX_POSITION
                                ,IS_TANDEM
                                );
                        INDEX_POSITION = INDEX_POSITION + NEXT_CUSTOM_ATTR.Size;
                    }
                }
            }
            return  INDEX_POSITION;
        }
        /// <summary>
        /// Reads every field of T_Type into Obj in token order, skipping header in any letter case.
        /// It threads the offset from one field to the next and returns Obj cast to T.
        /// </summary>
        public T GET_OBJECT_DATA<T>(object Obj, Type T_Type, char[] Data, int INDEX_POSITION,bool IS_TANDEM)
        {
            FieldInfo[] Fields = T_Type.GetFields();
            Fields = Fields.OrderBy(F => F.MetadataToken).ToArray();


            for (int index = 0; index < Fields.Length; index++)
            {
                Type FieldType = null;
                if (Fields[index].Name.ToLower() == "header")
                {
                    continue;
                }
                if (Fields[index].MemberType != MemberTypes.Field)
                {
                    continue;
                }
                FieldType = Serializer.GetFieldType(Fields[index]); //find type here
                INDEX_POSITION = GET_OBJECT_DATA(Obj, FieldType, Data, Fields[index], INDEX_POSITION,IS_TANDEM);
            }

            // After all fields, an offset short of Data.Length means the line has more characters
            // than the structure uses, so an ApplicationException is thrown; a shorter line is not
            // checked here. With fields of Size 4 and 6 and a 12-character line, the offset ends
            // at 10 and the message reports 10 and 12.
            if ((INDEX_POSITION) < Data.Length)
            {
                throw new ApplicationException("Received data length more then structure length!!! Name of Object : " + T_Type.Name
                    + "\r\n Index the last element : " + INDEX_POSITION.ToString() + "\r\n Length of DATA : " + Data.Length.ToString());
            }

            return (T)Obj;
        }
    }
}
