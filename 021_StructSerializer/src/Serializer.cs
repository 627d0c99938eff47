/*
 * Fills the public fields of plain objects from a fixed-width character record and measures how
 * wide that record must be, with both steps driven by StructElementAttribute values on each field.
 * On the reading side, SetObjectData and SetObjectDataByPosition cut a window of Size characters
 * out of the char array, either at the attribute's Position plus an offset or at an absolute
 * index. They turn the text into the field's type through GetEnurableData and store it with
 * FieldInfo.SetValue. GetSize walks a type's attributed members, nested types included, and adds
 * up their widths, with MaxOccurs, Occurs and MaxSize changing the count. The date and time
 * classes at the end derive from Serializer and declare sized int fields, so they can be parsed
 * and measured the same way. The only shared mutable state is the static enc value behind the
 * encoding property.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Text;
using System.Reflection;
using PRUtility;
using System.Configuration;

namespace StructSerializer
{
    /// <summary>
    /// The class-level marker matters: GetSize returns 0 for any type that lacks
    /// StructElementAttribute, and it checks with inherit set to true, so every subclass of
    /// Serializer passes that check through this attribute.
    /// </summary>
    [StructElement]
    public class Serializer
    {

        /// <summary>
        /// טעינת מפת קידוד
        /// </summary>
        static int enc = 1255;
        /// <summary>
        /// Each read parses appSettings "encoding" again and overwrites the static enc. A missing
        /// key gives 0, because Convert.ToInt32 maps a null string to 0. Only a value that fails to
        /// parse falls back to 1255.
        /// </summary>
        public static int encoding
        {
            get
            {
                try
                {
                    enc = Convert.ToInt32(ConfigurationManager.AppSettings["encoding"]);
                }
                catch
                {
                    enc = 1255;
                }
                return enc;
            }
        }

        /// <summary>
        /// The base type accepts every instance; CDateOnlyShort overrides this to require a
        /// buildable date.
        /// </summary>
        public virtual bool IsValid()
        {
            return true;
        }

        /// <summary>
        /// Gives the width of one array element when the whole array width splits evenly: occurs 3
        /// with arraySize 12 gives 4, while arraySize 13 gives 0. Occurs 0 raises
        /// DivideByZeroException, which the catch also turns into 0.
        /// </summary>
        public static int GetSizeOfArrayEntity(int occurs, int arraySize)
        {
            try
            {
                if ((arraySize % occurs) > 0) return 0;
                return arraySize / occurs;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// The returned sequence is a deferred Where over the indices Position to Position+Size-1.
        /// It is only evaluated when enumerated, and indices outside the array simply yield no
        /// characters.
        /// </summary>
        public static IEnumerable GetReadData(char[] str_t, int Position, int Size)
        {
            try
            {
                return str_t.Where((r, index) => index >= Position && index < (Position + Size));
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Builds the text of a window by index filter instead of slicing, so an out-of-range
        /// window shortens instead of throwing. For "ABCDEF", Position 2 and Size 3 give "CDE",
        /// Size 10 gives "CDEF", and Position -1 with Size 3 gives "AB".
        /// </summary>
        public static string GetEnurableData(char[] str_t, int Position, int Size)
        {
            string result = "";

            Func<char[], int, int, IEnumerable<char>> s = (tr_t, p, Size1) =>
            {

                try
                {
                    return str_t.Where((r, index) => index >= Position && index < (Position + Size));
                }
                catch
                {
                    return null;
                }
            };
            foreach (char c in s(str_t, Position, Size))
                result += c;

            return result;
        }

        /// <summary>
        /// Sets T to the member's type and returns only the StructElementAttribute instances
        /// declared on the member itself, since inherit is false. A null FieldInfo throws inside
        /// the try, so the caller gets null and T stays null.
        /// </summary>
        public static object[] GetAttributeData(FieldInfo f, out Type T)
        {
            T = null;

            try
            {
                if ((f.MemberType != MemberTypes.Field) && (f.MemberType != MemberTypes.Property))
                    return null;

                if (f.MemberType == MemberTypes.Field)
                    T = f.FieldType;
                else if (f.MemberType == MemberTypes.Property)
                    T = f.GetType();

                return f.GetCustomAttributes(typeof(StructElementAttribute), false);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Reads one string or primitive member sequentially. For example, with Position 0 and Size
        /// 4 it returns characters 0 to 3 and leaves Position at 4, so the next call continues
        /// where this one stopped. It returns null for other types, for members without the
        /// attribute, and after logging an exception.
        /// </summary>
        public static string GetEntityData(char[] str_t, ref int Position, FieldInfo f, out Type T)
        {
            T = null;
            string res = "";
            try
            {
                object[] attrs = GetAttributeData(f, out T);
                if (attrs != null)
                {
                    foreach (Attribute a in attrs)
                    {
                        StructElementAttribute element = a as StructElementAttribute;
                        if (element == null) continue;

                        if (T == typeof(string) || T.IsPrimitive)
                        {
                            res = GetEnurableData(str_t, Position, element.Size);
                            Position += element.Size;
                            return res;
                        }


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
        /// Offset of an occurrence inside a repeated block, for example occurrence 3 of a 5-wide
        /// element starts at 15; callers can pass it as INDEX_POSITION.
        /// </summary>
        public static int GetLoopPosition(int Occur, int Size)
        {
            return Occur * Size;
        }

        /// <summary>
        /// Equality test, not an ordering: it returns 0 only when both arrays have the same length
        /// and every pair matches under EqualityComparer&lt;T&gt;.Default, and 1 otherwise.
        /// </summary>
        public static int compare<T>(T[] t1, T[] t2)
        {
            if (t1.Length != t2.Length) return 1;

            for (int i = 0; i < t1.Length; i++)
            {
                if (!EqualityComparer<T>.Default.Equals(t1[i], t2[i]))
                    return 1;
            }

            return 0;
        }

        /// <summary>
        /// Returns null for a null field; otherwise it returns the declared field type.
        /// </summary>
        public static Type GetFieldType(FieldInfo f)
        {
            if (f == null) return null;

            Type T = null;
            if (f.MemberType == MemberTypes.Field)
                T = f.FieldType;
            else T = f.GetType();

            return T;
        }

        /// <summary>
        /// Returns the Size of the first StructElementAttribute declared on the field. Because Size
        /// never reads below 1, a result of 0 means the field was null, had no attribute, or
        /// reading it threw.
        /// </summary>
        public static int GetSizeOfField(FieldInfo nextField)
        {
            try
            {
                if (nextField != null)
                {
                    object[] attrs = nextField.GetCustomAttributes(typeof(StructElementAttribute), false);

                    if ((attrs != null) && (attrs.Length > 0))
                    {
                        string s = nextField.Name;

                        foreach (Attribute a in attrs)
                        {
                            StructElementAttribute element = a as StructElementAttribute;
                            if (element == null) continue;

                            return element.Size;

                        }
                    }
                }
            }
            catch { }
            return 0;
        }

        /// <summary>
        /// Each element gets LENGTH divided by the element count, with integer division: LENGTH 10
        /// over 3 elements gives width 3 each, 9 characters in all. A null or empty array gives "".
        /// </summary>
        public static string GetArrToString(string[] arr, int LENGTH)
        {
            StringBuilder sb = new StringBuilder();
            if (arr != null && arr.Length > 0)
            {
                int ELEMENT_SIZE = LENGTH / arr.Length;
                for (int i = 0; i < arr.Length; i++)
                {
                    sb.Append(Helper.GetFormatData(arr[i], ELEMENT_SIZE, true, true));
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Same 0/1 result as compare, but uses each element's CompareTo. It needs
        /// IComparable&lt;T&gt;, and a null element in P1 throws.
        /// </summary>
        public static int Ch_Obj<T>(T[] P1, T[] P2) where T : IComparable<T>

        {
            if (P1.Length != P2.Length) return 1;

            for (int i = 0; i < P1.Length; i++)
            {
                if (P1[i].CompareTo(P2[i]) != 0) return 1;
            }
            return 0;
        }


        /// <summary>
        /// Reads the field at attr.Position plus INDEX_POSITION for attr.Size characters. For
        /// example, Position 10, INDEX_POSITION 15 and Size 4 read characters 25 to 28. A DateTime
        /// field is parsed with the caller's DT_PRED format instead of the attribute's. Success
        /// returns null, and failure returns a message instead of throwing.
        /// </summary>
        public static string SetObjectData(char[] data, Type T, object obj, StructElementAttribute attr, string DT_PRED, ref FieldInfo field, int INDEX_POSITION = 0)
        {

            // Any missing input, including an empty data array, returns this fixed message before
            // any parsing.
            if (data == null || data.Length == 0 || T == null || obj == null || attr == null || field == null) return "SetObjectData error: reference of object is NULL";

            try
            {

                int pos = attr.Position + INDEX_POSITION;
                // Decimal is not primitive, so it is added to this branch by hand; primitive types
                // not named below, such as bool or char, leave the field unchanged.
                if (T.IsPrimitive || T == typeof(decimal))
                {

                    if (T == typeof(int))
                        field.SetValue(obj, Convert.ToInt32(GetEnurableData(data, attr.Position + INDEX_POSITION, attr.Size)));
                    else if (T == typeof(Int64))
                        field.SetValue(obj, Convert.ToInt64(GetEnurableData(data, attr.Position + INDEX_POSITION, attr.Size)));

                    else if (T == typeof(Int16))
                        field.SetValue(obj, Convert.ToInt16(GetEnurableData(data, attr.Position + INDEX_POSITION, attr.Size)));
                    else if (T == typeof(byte))
                        field.SetValue(obj, Convert.ToByte(GetEnurableData(data, attr.Position + INDEX_POSITION, attr.Size)));
                    else if (T == typeof(float))
                        field.SetValue(obj, (float)Convert.ToDouble(GetEnurableData(data, attr.Position + INDEX_POSITION, attr.Size)));
                    else if (T == typeof(double))
                        field.SetValue(obj, Convert.ToDouble(GetEnurableData(data, attr.Position + INDEX_POSITION, attr.Size)));
                    else if (T == typeof(decimal))
                        field.SetValue(obj, Convert.ToDecimal(GetEnurableData(data, attr.Position + INDEX_POSITION, attr.Size)));
                }
                else if (T == typeof(string))
                    field.SetValue(obj, GetEnurableData(data, attr.Position + INDEX_POSITION, attr.Size));
                else if (T == typeof(DateTime))

                    field.SetValue(obj, Helper.GetShortDate(GetEnurableData(data, attr.Position + INDEX_POSITION, attr.Size), DT_PRED));

            }
            catch (Exception ex)
            {
                // Conversion failures become the returned text. For example, a window of only
                // spaces makes Convert.ToInt32 throw FormatException, and its message comes back
                // here.
                return ex.Message;
            }
            return null;
        }

        /// <summary>
        /// Same reading rules as the overload above, except that a DateTime field uses
        /// attr.DateTimeFormat, which reads as "N" when unset.
        /// </summary>
        public static string SetObjectData(char[] data, Type T, object obj, StructElementAttribute attr, ref FieldInfo field, int INDEX_POSITION = 0)
        {

            if (data == null || data.Length == 0 || T == null || obj == null || attr == null || field == null) return "SetObjectData error: reference of object is NULL";

            try
            {

                int pos = attr.Position + INDEX_POSITION;
                if (T.IsPrimitive || T == typeof(decimal))
                {

                    if (T == typeof(int))
                        field.SetValue(obj, Convert.ToInt32(GetEnurableData(data, attr.Position + INDEX_POSITION, attr.Size)));
                    else if (T == typeof(Int64))
                        field.SetValue(obj, Convert.ToInt64(GetEnurableData(data, attr.Position + INDEX_POSITION, attr.Size)));

                    else if (T == typeof(Int16))
                        field.SetValue(obj, Convert.ToInt16(GetEnurableData(data, attr.Position + INDEX_POSITION, attr.Size)));
                    else if (T == typeof(byte))
                        field.SetValue(obj, Convert.ToByte(GetEnurableData(data, attr.Position + INDEX_POSITION, attr.Size)));
                    else if (T == typeof(float))
                        field.SetValue(obj, (float)Convert.ToDouble(GetEnurableData(data, attr.Position + INDEX_POSITION, attr.Size)));
                    else if (T == typeof(double))
                        field.SetValue(obj, Convert.ToDouble(GetEnurableData(data, attr.Position + INDEX_POSITION, attr.Size)));
                    else if (T == typeof(decimal))
                        field.SetValue(obj, Convert.ToDecimal(GetEnurableData(data, attr.Position + INDEX_POSITION, attr.Size)));
                }
                else if (T == typeof(string))
                    field.SetValue(obj, GetEnurableData(data, attr.Position + INDEX_POSITION, attr.Size));
                else if (T == typeof(DateTime))

                    field.SetValue(obj, Helper.GetShortDate(GetEnurableData(data, attr.Position + INDEX_POSITION, attr.Size), attr.DateTimeFormat));

            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            return null;
        }


        /// <summary>
        /// Ignores attr.Position and treats INDEX_POSITION as the absolute start of the window. Any
        /// INDEX_POSITION of 0 or less is rejected with the same fixed message as the null checks.
        /// </summary>
        public static string SetObjectDataByPosition(char[] data, Type T, object obj, StructElementAttribute attr, ref FieldInfo field, int INDEX_POSITION)
        {

            if (data == null || data.Length == 0 || T == null || obj == null || attr == null || field == null || INDEX_POSITION <= 0) return "SetObjectData error: reference of object is NULL";

            try
            {



                if (T.IsPrimitive || T == typeof(decimal))
                {

                    if (T == typeof(int))
                        field.SetValue(obj, Convert.ToInt32(GetEnurableData(data, INDEX_POSITION, attr.Size)));
                    else if (T == typeof(Int64))
                        field.SetValue(obj, Convert.ToInt64(GetEnurableData(data, INDEX_POSITION, attr.Size)));

                    else if (T == typeof(Int16))
                        field.SetValue(obj, Convert.ToInt16(GetEnurableData(data, INDEX_POSITION, attr.Size)));
                    else if (T == typeof(byte))
                        field.SetValue(obj, Convert.ToByte(GetEnurableData(data, INDEX_POSITION, attr.Size)));
                    else if (T == typeof(float))
                        field.SetValue(obj, (float)Convert.ToDouble(GetEnurableData(data, INDEX_POSITION, attr.Size)));
                    else if (T == typeof(double))
                        field.SetValue(obj, Convert.ToDouble(GetEnurableData(data, INDEX_POSITION, attr.Size)));
                    else if (T == typeof(decimal))
                        field.SetValue(obj, Convert.ToDecimal(GetEnurableData(data, INDEX_POSITION, attr.Size)));
                }
                else if (T == typeof(string))
                    field.SetValue(obj, GetEnurableData(data, INDEX_POSITION, attr.Size));
                else if (T == typeof(DateTime))

                    field.SetValue(obj, Helper.GetShortDate(GetEnurableData(data, INDEX_POSITION, attr.Size), attr.DateTimeFormat));

            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            return null;
        }


        /// <summary>
        /// Reports whether any character is a letter whose code lies strictly between HEBREW_MIN
        /// and HEBREW_MAX; empty or null text gives false.
        /// </summary>
        private static bool isHebrue(string data)
        {
            if (string.IsNullOrEmpty(data))
                return false;


            try
            {
                for (int i = 0; i < data.Length; i++)
                {
                    if (Char.IsLetter(data[i]) && (data[i] > (int)ASCI_DATA.HEBREW_MIN && data[i] < (int)ASCI_DATA.HEBREW_MAX))
                    {
                        return true;
                    }
                }
            }
            catch
            { }
            return false;
        }

        /// <summary>
        /// Plain character reversal, for example "12" becomes "21"; null or empty input comes back
        /// as is.
        /// </summary>
        private static string HebruwRevers(string data)
        {
            if (string.IsNullOrEmpty(data)) return data;
            try
            {
                Char[] charArray = data.ToCharArray();
                Array.Reverse(charArray);
                return new string(charArray);
            }
            catch
            {
            }
            return (data);
        }

        /// <summary>
        /// Scans the text from its end and groups it into runs of Hebrew-range characters
        /// (inclusive of HEBREW_MIN and HEBREW_MAX) and runs of everything else, spaces included.
        /// Hebrew runs are appended in the reversed order in which they are read. Other runs are
        /// reversed again so digits and Latin text keep their reading order. Example: "אב12" reads
        /// '2','1' into tempnn, then 'ב' flushes "12", then the remaining "בא" is flushed at the
        /// end, giving "12בא".
        /// </summary>
        private static string IsContainDigitsHeb(string data)
        {
            if (string.IsNullOrEmpty(data)) return data;
            string tempAbc = "";
            string tempnn = "";
            int i;

            try
            {
                StringBuilder s = new StringBuilder();
                for (i = data.Length - 1; i >= 0; i--)
                {
                    int nn = data[i];
                    if (data[i] < (int)ASCI_DATA.HEBREW_MIN || data[i] > (int)ASCI_DATA.HEBREW_MAX)
                    {
                        tempnn += data[i];
                        if (!string.IsNullOrEmpty(tempAbc))
                        {
                            s.Append(tempAbc);
                            tempAbc = "";
                        }
                    }
                    else
                    {
                        tempAbc += data[i];
                        if (!string.IsNullOrEmpty(tempnn))
                        {
                            s.Append(HebruwRevers(tempnn));
                            tempnn = "";
                        }
                    }
                }

                // Flushes whichever run was still open when the scan reached the first character.
                if (!string.IsNullOrEmpty(tempnn))
                    s.Append(HebruwRevers(tempnn));

                if (!string.IsNullOrEmpty(tempAbc))
                {
                    s.Append(tempAbc);
                }

                return s.ToString();
            }
            catch
            {
            }

            return data;
        }

        /// <summary>
        /// Copies exactly Size characters starting at Position, so a window past the end of Data
        /// throws from Array.Copy instead of shortening. A blank window yields Size zeros for a
        /// numeric string, Size spaces for other strings, and default(T) for everything else. T
        /// must match ELEMENT_TYPE, because the final cast unboxes the converted value.
        /// </summary>
        public static T GetEnurableData<T>(char[] Data, int Position, int Size, Type ELEMENT_TYPE, StructElementAttribute attr, FieldInfo field, bool IS_TANDEM = false)
        {
            char[] str_t = new char[Size];
            Array.Copy(Data, Position, str_t, 0, Size);

            string result = new string(str_t);

            if (string.IsNullOrWhiteSpace(result))
            {
                if (ELEMENT_TYPE == typeof(string))
                {
                    if (attr.IsNumeric)
                        return (T)((object)(new string('0', Size)));

                    return (T)((object)(new string(' ', Size)));
                }
            }
            else
            {
                // The blank check runs before this cut, so a window that starts with NUL is not
                // blank and ends up as an empty string here. For example, "12\0  " becomes "12",
                // and for an int element that converts to 12.
                int index = result.IndexOf("\0");
                if (index >= 0)
                    result = result.Substring(0, index);

                object val = null;
                if (ELEMENT_TYPE == typeof(string))
                {
                    if (attr.IsNumeric)
                    {

                        // A string marked IsNumeric must pass Helper.IsNumericType, otherwise the
                        // field name goes into an ArgumentException.
                        if (Helper.IsNumericType(result))
                            val = result;
                        else throw new ArgumentException("Element " + field.Name + " Typeof String is not NUMERIC!");

                    }
                    else if (IS_TANDEM && isHebrue(result))
                    {
                        result = IsContainDigitsHeb(result);
                        val = result;
                    }
                    else
                        val = result;
                }
                else if (ELEMENT_TYPE == typeof(DateTime))
                {
                    // DateTime elements come back as raw text, so callers ask for T string and
                    // parse the date themselves.
                    val = result;
                }
                else if (ELEMENT_TYPE == typeof(int))
                {
                    val = Convert.ToInt32(result);
                }
                else if (ELEMENT_TYPE == typeof(Int16))
                {
                    val = Convert.ToInt16(result);
                }
                else if (ELEMENT_TYPE == typeof(Int64))
                {
                    val = Convert.ToInt64(result);
                }
                else if (ELEMENT_TYPE == typeof(float))
                {
                    val = (float)Convert.ToDouble(result);
                }
                else if (ELEMENT_TYPE == typeof(double))
                {
                    val = Convert.ToDouble(result);
                }
                else if (ELEMENT_TYPE == typeof(decimal))
                {
                    val = Convert.ToDecimal(result);
                }

                return (T)val;

            }
            return default(T);
        }

        /// <summary>
        /// Uses INDEX_POSITION as the absolute window start and keeps the raw window in res, so the
        /// error message can show the text that failed. Only int, Int64, Int16, float, double,
        /// decimal, string and DateTime are assigned; any other type leaves the field untouched. It
        /// returns the same FieldInfo it was given.
        /// </summary>
        public static FieldInfo SetObjectDataByPosition(char[] data, Type ELEMENT_TYPE, object obj, StructElementAttribute attr, FieldInfo field, int INDEX_POSITION, bool IS_TANDEM = false)
        {
            char[] str_t = new char[attr.Size];
            string res = string.Empty;
            try
            {
                // This copy runs before the type dispatch, so a window that overruns the data
                // fails here, with an empty res in the message.
                Array.Copy(data, INDEX_POSITION, str_t, 0, attr.Size);
                res = new string(str_t);
                if (ELEMENT_TYPE.IsPrimitive || ELEMENT_TYPE == typeof(decimal))
                {

                    if (ELEMENT_TYPE == typeof(int))
                    {
                        field.SetValue(obj, GetEnurableData<int>(data, INDEX_POSITION, attr.Size, ELEMENT_TYPE, attr, field));
                    }
                    else if (ELEMENT_TYPE == typeof(Int64))
                    {
                        field.SetValue(obj, GetEnurableData<Int64>(data, INDEX_POSITION, attr.Size, ELEMENT_TYPE, attr, field));
                    }

                    else if (ELEMENT_TYPE == typeof(Int16))
                    {
                        field.SetValue(obj, GetEnurableData<Int16>(data, INDEX_POSITION, attr.Size, ELEMENT_TYPE, attr, field));
                    }
                    else if (ELEMENT_TYPE == typeof(float))
                    {

                        field.SetValue(obj, GetEnurableData<float>(data, INDEX_POSITION, attr.Size, ELEMENT_TYPE, attr, field));
                    }
                    else if (ELEMENT_TYPE == typeof(double))
                    {
                        field.SetValue(obj, GetEnurableData<double>(data, INDEX_POSITION, attr.Size, ELEMENT_TYPE, attr, field));
                    }
                    else if (ELEMENT_TYPE == typeof(decimal))
                    {
                        field.SetValue(obj, GetEnurableData<decimal>(data, INDEX_POSITION, attr.Size, ELEMENT_TYPE, attr, field));
                    }
                }
                else if (ELEMENT_TYPE == typeof(string))
                {
                    // IS_TANDEM is passed only for strings, the one type whose reading uses it.
                    field.SetValue(obj, GetEnurableData<string>(data, INDEX_POSITION, attr.Size, ELEMENT_TYPE, attr, field, IS_TANDEM));
                }
                else if (ELEMENT_TYPE == typeof(DateTime))
                {

                    // For a DateTime element a blank window reaches Helper.GetShortDate as null,
                    // because default(string) is what GetEnurableData returns for non-string
                    // blanks.
                    field.SetValue(obj, Helper.GetShortDate(GetEnurableData<string>(data, INDEX_POSITION, attr.Size, ELEMENT_TYPE, attr, field), attr.DateTimeFormat));

                }
            }
            catch (Exception ex)
            {
                // Every failure is rethrown as a plain Exception that carries the index, declaring
                // type, field name, field type, raw window and the original message text.
                throw new Exception("Index element : " + INDEX_POSITION.ToString() + ",Name of Object : " + field.ReflectedType.FullName + ", FieldName : " + field.Name + ", FieldType : " + ELEMENT_TYPE.Name + ", Received data : " + res + ", Exception : " + ex.Message);
            }
            return field;
        }

        /// <summary>
        /// Adds up the record width of a type from its public members that carry
        /// StructElementAttribute, skipping constants and static fields. For example,
        /// CDateAndTimeLong gives 4+2+2 from its inherited date fields plus 2+2+2 for time, 14 in
        /// all. A nested type without the class-level attribute adds 0.
        /// </summary>
        public static int GetSize(Type T)
        {
            int s = 0;
            if (T.GetCustomAttributes(typeof(StructElementAttribute), true).Length == 0)
                return 0;

            MemberInfo[] mi = T.GetMembers();
            foreach (MemberInfo m in mi)
            {

                if ((m.MemberType != MemberTypes.Field) && (m.MemberType != MemberTypes.Property))
                    continue;


                Type t;
                if (m.MemberType == MemberTypes.Field)
                {
                    if (((FieldInfo)m).IsLiteral || ((FieldInfo)m).IsStatic) continue;
                    t = ((FieldInfo)m).FieldType;
                }
                else if (m.MemberType == MemberTypes.Property)
                    t = ((PropertyInfo)m).PropertyType;
                else continue;

                // Only the first attribute counts, even though AllowMultiple permits several on
                // one member.
                StructElementAttribute[] attrs = (StructElementAttribute[])m.GetCustomAttributes(typeof(StructElementAttribute), true);

                if (attrs.Length > 0)
                {
                    if (t.IsArray)
                    {
                        // MaxOccurs takes priority over Occurs. For example, MaxOccurs 5 on a
                        // string array with Size 3 adds 15 whatever Occurs says, and non-simple
                        // element types multiply by their own GetSize instead.
                        if (attrs[0].MaxOccurs > 0)
                        {
                            if ((t.GetElementType().IsPrimitive) || (t.GetElementType().IsEnum) || (t.GetElementType() == typeof(string)))
                                s += attrs[0].MaxOccurs * attrs[0].Size;
                            else
                                s += attrs[0].MaxOccurs * GetSize(t.GetElementType());
                        }
                        else
                        {
                            if ((t.GetElementType().IsPrimitive) || (t.GetElementType().IsEnum) || (t.GetElementType() == typeof(string)))
                                s += attrs[0].Occurs * attrs[0].Size;
                            else
                                s += attrs[0].Occurs * GetSize(t.GetElementType());
                        }
                    }
                    else
                    {

                        // For a single member a positive MaxSize replaces both Size and the
                        // nested-type recursion. A member with no Size set still adds 1, because
                        // Size never reads below 1.
                        if (attrs[0].MaxSize > 0)
                        {
                            s += attrs[0].MaxSize;
                        }
                        else
                        {
                            if (t.IsPrimitive || t == typeof(string) || t.IsEnum || t == typeof(Object) || t == typeof(DateTime) || t == typeof(decimal))
                                s += attrs[0].Size;
                            else
                                s += GetSize(t);
                        }
                    }
                }
            }

            return s;
        }
    }
    /// <summary>
    /// UpperCase, MsDos and UnicodeReversed take 2, 3 and 4 through implicit numbering after
    /// LowerCase = 1.
    /// </summary>
    public enum HebEncoding
    {
        Unicode = 0,
        LowerCase = 1,
        UpperCase,
        MsDos,
        UnicodeReversed
    }

    /// <summary>
    /// Multiple attributes are allowed on one member and are inherited, but GetSize and
    /// GetSizeOfField read only the first one they find.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct
        | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true, Inherited = true)]
    public class StructElementAttribute : System.Attribute
    {
        int m_Occurs;
        int m_Size;

        HebEncoding m_Encoding;

        string f_Size;
        string _DateTimeFormat;
        #region Public members
        /// <summary>
        /// Starts with a raw size of 0, which the Size getter reports as 1, LowerCase Hebrew
        /// encoding, spaces allowed and validation on.
        /// </summary>
        public StructElementAttribute()
        {
            m_Occurs = 0;
            MaxOccurs = 0;
            MinOccurs = 0;
            Position = 0;
            m_Size = 0;
            m_Encoding = HebEncoding.LowerCase;
            MaxSize = 0;
            AllowSpaces = true;
            Validate = true;
            IsNumeric = false;
            Description = "";
            ArrayEntitySize = 0;
            f_Size = null;
            _DateTimeFormat = null;
        }

        /// <summary>
        /// Occurences
        /// </summary>
        public int Occurs
        {
            get
            {
                // A negative count is reported as 0.
                return (m_Occurs > 0 ? m_Occurs : 0);
            }
            set
            {
                m_Occurs = value;
            }
        }
        int m_MaxOccurs;
        /// <summary>
        /// In GetSize a positive MaxOccurs overrides Occurs when sizing arrays.
        /// </summary>
        public int MaxOccurs { get => m_MaxOccurs; set => m_MaxOccurs = value; }
        int m_MinOccurs;
        public int MinOccurs { get => m_MinOccurs; set => m_MinOccurs = value; }
        /// <summary>
        /// size
        /// </summary>
        public int Size
        {
            get
            {
                // Zero or negative sizes read as 1, so every attributed field takes at least one
                // character.
                return (m_Size > 0 ? m_Size : 1);
            }
            set
            {
                m_Size = value;
            }
        }

        /// <summary>
        /// encoding
        /// </summary>
        public HebEncoding HebrewEncoding
        {
            get
            {
                return m_Encoding;
            }
            set
            {
                m_Encoding = value;
            }
        }

        /// <summary>
        /// position
        /// </summary>
        int m_Position;
        /// <summary>
        /// Offset of the field from the start of its record. SetObjectData adds INDEX_POSITION to
        /// it, while SetObjectDataByPosition ignores it.
        /// </summary>
        public int Position { get => m_Position; set => m_Position = value; }
        /// <summary>
        /// maxsize
        /// </summary>
        int m_MaxSize;
        /// <summary>
        /// When positive, GetSize counts this instead of Size for a non-array member.
        /// </summary>
        public int MaxSize { get => m_MaxSize; set => m_MaxSize = value; }
        /// <summary>
        /// allow spaces
        /// </summary>
        bool m_AllowSpaces;
        public bool AllowSpaces { get => m_AllowSpaces; set => m_AllowSpaces = value; }
        /// <summary>
        /// validate
        /// </summary>
        bool m_Validate;
        public bool Validate { get => m_Validate; set => m_Validate = value; }
        /// <summary>
        /// is numeric
        /// </summary>
        bool m_IsNumeric;
        /// <summary>
        /// Controls the blank fill (zeros instead of spaces) and the Helper.IsNumericType check in
        /// GetEnurableData&lt;T&gt;.
        /// </summary>
        public bool IsNumeric { get => m_IsNumeric; set => m_IsNumeric = value; }
        /// <summary>
        /// field description
        /// </summary>
        string m_Description;
        public string Description { get => m_Description; set => m_Description = value; }
        /// <summary>
        /// array entity size
        /// </summary>
        int m_ArrayEntitySize;
        public int ArrayEntitySize { get => m_ArrayEntitySize; set => m_ArrayEntitySize = value; }

        public string FieldSise
        {
            get
            {
                // An empty string is reported as null, the same as an unset value.
                return !string.IsNullOrEmpty(f_Size) ? f_Size : null;
            }

            set
            {
                f_Size = value;
            }
        }

        public string DateTimeFormat
        {
            get
            {
                // Null or empty falls back to "N", which the reading methods hand to
                // Helper.GetShortDate as the format.
                return !string.IsNullOrEmpty(_DateTimeFormat) ? _DateTimeFormat : "N";
            }

            set
            {
                _DateTimeFormat = value;
            }
        }



        #endregion
    }

    /// <summary>
    /// Assembly-level marker with no members or settings.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public class SupportsStructSerializerAttribute : Attribute
    {
        public SupportsStructSerializerAttribute()
        {
        }
    }

    /// <summary>
    /// HEBREW_MIN and HEBREW_MAX bound the Hebrew range: isHebrue excludes both ends, while
    /// IsContainDigitsHeb counts both as Hebrew.
    /// </summary>
    public enum ASCI_DATA
    {
        HEBREW_MIN = 1487,
        HEBREW_MAX = 1515,
        GERSHAIM = 34,
        EMPTY = 32,
        SYMBOL_MIN = 33,
        SYMBOL_MAX = 47,
        DOT = 46
    }

    /// <summary>
    /// Date with a 4-wide year and 2-wide month and day, 8 characters in all by GetSize. The
    /// default constructor leaves every part 0, which Date() cannot turn into a DateTime.
    /// </summary>
    public class CDateOnlyLong : Serializer
    {
        [StructElement(
            Size = 4
            )]
        public int Year = 0;

        [StructElement(
            Size = 2
            )]
        public int Month = 0;

        [StructElement(
            Size = 2
            )]
        public int Day = 0;

        public CDateOnlyLong()
        {
            Year = 0;
            Month = 0;
            Day = 0;
        }

        /// <summary>
        /// Overload, not an override: it compares only year, month and day, so any time of day on
        /// DT is ignored.
        /// </summary>
        public bool Equals(DateTime DT)
        {
            return Year == DT.Year && Month == DT.Month && Day == DT.Day;
        }

        public CDateOnlyLong(DateTime DT)
        {
            Year = DT.Year;
            Month = DT.Month;
            Day = DT.Day;
        }

        public CDateOnlyLong(CDateOnlyLong DT)
        {
            Year = DT.Year;
            Month = DT.Month;
            Day = DT.Day;
        }

        /// <summary>
        /// Returns a DateTime when the parts form a real date and DBNull.Value otherwise, for
        /// example for the all-zero default.
        /// </summary>
        public object Date()
        {
            try
            {
                return new DateTime(Year, Month, Day);
            }
            catch
            {
                return Convert.DBNull;
            }
        }
    }

    /// <summary>
    /// Date with a two-digit year, 6 characters in all. Month and Day default to 1, so only the
    /// year is zero by default.
    /// </summary>
    public class CDateOnlyShort : Serializer
    {
        [StructElement(
            Description = "שנה",
            Size = 2
            )]
        public int Year = 0;

        [StructElement(
            Description = "חודש",
            Size = 2
            )]
        public int Month = 1;

        [StructElement(
            Description = "יום",
            Size = 2
            )]
        public int Day = 1;

        public CDateOnlyShort()
        {
            Year = 0;
            Month = 1;
            Day = 1;
        }

        public CDateOnlyShort(DateTime DT)
        {
            // Keeps the last two digits of the year; Date() later restores the century with its 80
            // pivot.
            Year = DT.Year % 100;
            Month = DT.Month;
            Day = DT.Day;
        }

        public CDateOnlyShort(string S)
        {
            // Non-numeric text throws FormatException here. Null parses as 0 through
            // Convert.ToInt32, leaving every part 0.
            int Val = Convert.ToInt32(S);
            Day = Val % 100;
            Val = Val / 100;
            Month = Val % 100;
            Year = Val / 100;
        }

        /// <summary>
        /// Splits digits from the right without any range check: 123456 gives Day 56, Month 34 and
        /// Year 12, which Date() then rejects.
        /// </summary>
        public CDateOnlyShort(int D)
        {
            Day = D % 100;
            D = D / 100;
            Month = D % 100;
            Year = D / 100;
        }

        public CDateOnlyShort(CDateOnlyShort DT)
        {
            Year = DT.Year;
            Month = DT.Month;
            Day = DT.Day;
        }

        public object Date()
        {
            try
            {
                // Two-digit years above 80 go to the 1900s and the rest to the 2000s, so 81
                // becomes 1981 and 80 becomes 2080.
                return new DateTime((Year > 80 ? Year + 1900 : Year + 2000), Month, Day);
            }
            catch
            {
                return Convert.DBNull;
            }
        }

        public static implicit operator CDateOnlyShort(DateTime D)
        {
            return new CDateOnlyShort(D);
        }

        /// <summary>
        /// Converting an invalid date throws instead of producing DBNull.
        /// </summary>
        public static implicit operator DateTime(CDateOnlyShort D)
        {
            object T = D.Date();

            if (T is DateTime)
                return (DateTime)T;

            throw new Exception("Invalid Date");
        }

        /// <summary>
        /// Either operand being null gives false, so even null == null is false. Object.Equals is
        /// used because writing D1 == null here would call this operator again.
        /// </summary>
        public static bool operator ==(CDateOnlyShort D1, CDateOnlyShort D2)
        {
            if (Object.Equals(D1, null))
                return false;

            if (Object.Equals(D2, null))
                return false;

            if (D1.Year == D2.Year && D1.Month == D2.Month && D1.Day == D2.Day)
                return true;

            return false;
        }

        /// <summary>
        /// Defined as the negation of ==, so any null operand makes this true.
        /// </summary>
        public static bool operator !=(CDateOnlyShort D1, CDateOnlyShort D2)
        {
            if (D1 == D2)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Equals and GetHashCode keep reference semantics from the base, so two separate instances
        /// with the same parts are == but not Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Valid only when Date() can build a DateTime from the stored parts.
        /// </summary>
        public override bool IsValid()
        {
            return this.Date() is DateTime;
        }
    }

    /// <summary>
    /// Adds 2-wide hour, minute and second after the inherited 4/2/2 date, 14 characters in all by
    /// GetSize.
    /// </summary>
    public class CDateAndTimeLong : CDateOnlyLong
    {
        [StructElement(
            Size = 2
            )]
        public int Hour = 0;

        [StructElement(
            Size = 2
            )]
        public int Minute = 0;

        [StructElement(
            Size = 2
            )]
        public int Second = 0;

        public CDateAndTimeLong()
        {
            Hour = 0;
            Minute = 0;
            Second = 0;
        }

        public CDateAndTimeLong(DateTime DT)
            : base(DT)
        {
            Hour = DT.Hour;
            Minute = DT.Minute;
            Second = DT.Second;
        }

        /// <summary>
        /// Includes the time parts; any out-of-range part, such as the default year 0, gives
        /// DBNull.Value.
        /// </summary>
        public object Time()
        {
            try
            {
                return new DateTime(Year, Month, Day, Hour, Minute, Second, 0);
            }
            catch
            {
                return Convert.DBNull;
            }
        }
    }

    /// <summary>
    /// Adds 2-wide hour, minute and second to the two-digit-year date, 12 characters in all by
    /// GetSize.
    /// </summary>
    public class CDateAndTimeShort : CDateOnlyShort
    {
        [StructElement(
            Size = 2
            )]
        public int Hour = 0;

        [StructElement(
            Size = 2
            )]
        public int Minute = 0;

        [StructElement(
            Size = 2
            )]
        public int Second = 0;

        public CDateAndTimeShort()
        {
            Hour = 0;
            Minute = 0;
            Second = 0;
        }

        public CDateAndTimeShort(DateTime DT)
            : base(DT)
        {
            Hour = DT.Hour;
            Minute = DT.Minute;
            Second = DT.Second;
        }

        /// <summary>
        /// The cast passes DT to the base copy constructor, which copies the date parts before the
        /// time parts are copied here.
        /// </summary>
        public CDateAndTimeShort(CDateAndTimeShort DT)
            : base((CDateOnlyShort)DT)
        {
            Hour = DT.Hour;
            Minute = DT.Minute;
            Second = DT.Second;
        }

        public object Time()
        {
            try
            {
                // Uses the same 80 pivot as Date() to rebuild the four-digit year.
                return new DateTime((Year > 80 ? Year + 1900 : Year + 2000), Month, Day, Hour, Minute, Second, 0);
            }
            catch
            {
                return Convert.DBNull;
            }
        }

        /// <summary>
        /// Includes the time of day, and throws when Time() could not build a DateTime.
        /// </summary>
        public static implicit operator DateTime(CDateAndTimeShort T)
        {
            object obj = T.Time();

            if (obj is DateTime)
                return (DateTime)obj;

            throw new Exception("Invalid Time");
        }
    }
}
