/*
 * Static helpers for fixed-width text records: parsing and formatting compact date and time
 * strings, fitting fields to a width, turning digit strings into numbers with zero fallbacks,
 * resizing arrays, and writing output and log files. Many methods catch exceptions and return a
 * fallback value (blank strings, DateTime.MinValue, default, or the input) instead of throwing.
 * WriteDataToFiles reports its failures through WriteLog, which appends to a file per day. The
 * Hebrew converters reverse runs of Hebrew characters and keep runs of other characters in their
 * original order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Configuration;

namespace PRUtility
{
    public sealed class Helper
    {
        /// <summary>
        /// Parse functions per target type used by the generic GetEnurableNullData. The string
        /// entry ignores its input and returns an empty string, and a type not listed here makes
        /// that method return default(T).
        /// </summary>
        static Dictionary<Type, Delegate> converters = new Dictionary<Type, Delegate>
        {
            { typeof(string), new Func<string, string>(x => String.Empty) },
            { typeof(short), new Func<string, short>(x=> Int16.Parse(x))},
            { typeof(int), new Func<string, int>(x=> Int32.Parse(x))},
            { typeof(long), new Func<string, long>(x=> Int64.Parse(x))},
            { typeof(decimal), new Func<string, decimal>(x=> Decimal.Parse(x))},
        };
        /// <summary>
        /// Returns a new array of the same element type holding the first min(old length,
        /// desiredSize) elements, so {1,2,3} with size 5 gives {1,2,3,0,0} and with size 2 gives
        /// {1,2}. A size of zero or less, or any failure such as a null input, returns the original
        /// array unchanged.
        /// </summary>
        public static Array Redim(Array origArray, int desiredSize)
        {
            if (desiredSize > 0)
            {
                try
                {
                    // create an array of the same type.
                    Type t = origArray.GetType().GetElementType();
                    Array newArray = Array.CreateInstance(t, desiredSize);

                    // after array copy this array will have desiredSize 
                    Array.Copy(origArray, 0, newArray, 0, Math.Min(origArray.Length, desiredSize));
                    return newArray;
                }
                catch { } // exception is thrown if casting is not valid
            }
            return origArray;
        }

        /// <summary>
        /// Works like Redim but through the ref argument. A null array is replaced by a new one of
        /// newSize, and an array already of that length keeps its reference. A size of zero or less
        /// leaves the argument untouched.
        /// </summary>
        public static void Resize<T>(ref T[] array, int newSize)
        {
            if (newSize > 0)
            {
                T[] arr = array;

                if (arr == null)
                {
                    array = new T[newSize];
                }
                else if (arr.Length != newSize)
                {
                    T[] narr = new T[newSize];
                    Array.Copy(arr, 0, narr, 0, arr.Length > newSize ? newSize : arr.Length);
                    array = narr;
                }
            }

        }

        /// <summary>
        /// Collects the characters whose index lies in [position, position + length) and parses
        /// them as an int, so ("123456", 2, 2) gives 34. When the range lies past the end the
        /// collected text is empty, and Convert.ToInt32 throws FormatException, which the date and
        /// time callers catch.
        /// </summary>
        private static int GetPart(string data, int position, int length)
        {
            char[] chars = data.ToCharArray();
            string output = "";
            var filter = chars.Where((r, index) => index >= position && index < position + length);
            foreach (char ch in filter)
                output += ch;
            return Convert.ToInt32(output);
        }
        public static DateTime GetShortDate(string data, string Format)
        {
            // Text shorter than six characters cannot hold a day, a month and a two-digit year, so
            // it is rejected before parsing.
            if (string.IsNullOrWhiteSpace(data) || data.Length < 6)
                return DateTime.MinValue;

            try
            {
                switch (Format)
                {
                    // Null and "N" read year, month, day. Six characters mean a two-digit year
                    // counted from 2000, while longer input reads a four-digit year from the first
                    // eight characters.
                    case null:
                    case "N":
                        if (data.Length == 6)
                            return new DateTime(2000 + GetPart(data, 0, 2), GetPart(data, 2, 2), GetPart(data, 4, 2));
                        else
                            return new DateTime(GetPart(data, 0, 4), GetPart(data, 4, 2), GetPart(data, 6, 2));
                    // Day, month, year order. The year is two digits plus 2000 at length six,
                    // otherwise four digits starting at index 4.
                    case "F":
                        return new DateTime(data.Length == 6 ? 2000 + GetPart(data, 4, 2) : GetPart(data, 4, 4), GetPart(data, 2, 2), GetPart(data, 0, 2));
                    // Month, day, year order, with the same year rule as "F".
                    case "L":
                        return new DateTime(data.Length == 6 ? 2000 + GetPart(data, 4, 2) : GetPart(data, 4, 4), GetPart(data, 0, 2), GetPart(data, 2, 2));
                    default:
                        // The default case reads the date year first, like an eight-digit "N".
                        return new DateTime(GetPart(data, 0, 4), GetPart(data, 4, 2), GetPart(data, 6, 2));
                }
            }
            catch
            {
                // An out-of-range month or day makes the DateTime constructor throw, and a
                // non-numeric part makes GetPart throw; both give MinValue.
                return DateTime.MinValue;
            }
        }
        /// <summary>
        /// Keeps only the digit characters, so "12:34:56" becomes "123456", the form GetShortTime
        /// expects. Null or empty input gives six spaces, but input with no digits gives an empty
        /// string.
        /// </summary>
        public static string GetShortTimeFromTimeString(string data)
        {
            if (string.IsNullOrEmpty(data))
                return new string(' ', 6);

            string stime = "";
            for (int i = 0; i < data.Length; i++)
            {
                if (Char.IsDigit(data[i]))
                    stime += data[i];
            }
            return stime;

        }
        /// <summary>
        /// Reads three two-character fields and joins them with colons, so "123456" gives
        /// "12:34:56". Each field is parsed to int and padded back to two digits. Input too short
        /// for the third field makes GetPart throw, and the result is six spaces.
        /// </summary>
        public static string GetShortTime(string data)
        {
            try
            {
                return GetPart(data, 0, 2).ToString().PadLeft(2, '0')
                    + ":" + GetPart(data, 2, 2).ToString().PadLeft(2, '0')
                    + ":" + GetPart(data, 4, 2).ToString().PadLeft(2, '0');
            }
            catch
            {
                return new string(' ', 6);
            }
        }

        /// <summary>
        /// Builds the eight-digit form that GetShortDate reads back with the same Format letter.
        /// Null or an unknown letter gives the year-first layout, and each part is zero-padded so
        /// that a single-digit month still takes two places.
        /// </summary>
        public static string GetStringFromShortDate(DateTime data, string Format)
        {
            try
            {
                switch (Format)
                {
                    case "N":
                        return data.Year.ToString().PadLeft(4, '0') + data.Month.ToString().PadLeft(2, '0') + data.Day.ToString().PadLeft(2, '0');
                    case "F":
                        return data.Day.ToString().PadLeft(2, '0') + data.Month.ToString().PadLeft(2, '0') + data.Year.ToString().PadLeft(4, '0');
                    case "L":
                        return data.Month.ToString().PadLeft(2, '0') + data.Day.ToString().PadLeft(2, '0') + data.Year.ToString().PadLeft(4, '0');
                    default:
                        return data.Year.ToString().PadLeft(4, '0') + data.Month.ToString().PadLeft(2, '0') + data.Day.ToString().PadLeft(2, '0');

                }
            }
            catch
            {

                return new string(' ', 8);
            }
        }

        /// <summary>
        /// Creates the directory only when it is missing. Any failure, such as an invalid path or
        /// missing rights, is silently ignored, so callers cannot tell whether the directory exists
        /// afterwards.
        /// </summary>
        public static void CreateDir(string DirPath)
        {
            if (!string.IsNullOrEmpty(DirPath))
            {
                try
                {
                    if (Directory.Exists(DirPath) == false)
                    {
                        DirectoryInfo di = Directory.CreateDirectory(DirPath);
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Replaces the whole content of the file with data plus a line break, written in the given
        /// code page (1255 by default). An empty path or empty data, and any I/O error, are logged
        /// through WriteLog and reported as false rather than thrown.
        /// </summary>
        public static bool WriteDataToFiles(string path, string data, int encoding = 1255)
        {
            if (string.IsNullOrEmpty(path) || string.IsNullOrEmpty(data))
            {
                WriteLog("Write to file is fault! \r\nFile's path or data is NULL.");
                return false;
            }

            try
            {
                if (File.Exists(path) == false)
                {
                    FileInfo TheFile = new FileInfo(path);
                    FileStream fs = TheFile.Create();
                    fs.Close();
                }

                // The false append flag makes the writer truncate any existing content.
                using (StreamWriter TheFile = new StreamWriter(path, false, Encoding.GetEncoding(encoding)))
                {
                    TheFile.WriteLine(data);
                }
                return true;
            }
            catch (Exception ex)
            {
                WriteLog(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Appends a timestamped entry to a file per day, named from the current year, month and
        /// day, inside the configured LogDirectoryPath. LOGS is used when that setting is empty or
        /// unreadable, and a relative directory resolves against the working directory. Failures
        /// while writing the file are swallowed.
        /// </summary>
        public static void WriteLog(string ErrorMessage)
        {
            string LogDirectoryPath = null;
            try
            {
                LogDirectoryPath = string.IsNullOrEmpty(ConfigurationManager.AppSettings["LogDirectoryPath"]) ? "LOGS"
                                   : ConfigurationManager.AppSettings["LogDirectoryPath"];
            }
            catch
            {
                LogDirectoryPath = "LOGS";
            }
            // An empty message writes nothing.
            if (ErrorMessage.Length > 0)
            {
                CreateDir(LogDirectoryPath);
                // A backslash separator is added by hand before the file name is appended.
                if (LogDirectoryPath.Substring(LogDirectoryPath.Length - 1, 1) != "\\")
                    LogDirectoryPath += "\\";

                string log = "\r\n" + System.DateTime.Now.ToString() + " *** \n\n" + ErrorMessage + "\n";
                DateTime date = DateTime.Now;
                string fName = date.Year.ToString() + checkDTData(date.Month.ToString())
                    + checkDTData(date.Day.ToString()) + ".log";
                LogDirectoryPath += fName;
                try
                {
                    // Locking on the shared typeof(int) object serializes the create-or-append
                    // step between threads of this process. Without it, two writers could both
                    // take the create branch for a new file, and one entry would overwrite the
                    // other.
                    lock (typeof(int))
                    {
                        if (!File.Exists(LogDirectoryPath))
                        {
                            File.WriteAllText(LogDirectoryPath, log, Encoding.UTF8);
                        }
                        else
                            File.AppendAllText(LogDirectoryPath, log, Encoding.UTF8);
                    }
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Left-pads a one-character value with '0', so "7" becomes "07". Null, empty or longer
        /// values are returned as given.
        /// </summary>
        private static string checkDTData(string data)
        {
            if (!string.IsNullOrEmpty(data))
            {
                if (data.Length < 2)
                {
                    data = data.PadLeft(2, '0');
                }
            }
            return data;
        }

        /// <summary>
        /// Delegates to lht.Equals, so for reference types lht must not be null; value types
        /// compare through their own Equals.
        /// </summary>
        public static bool IsEquelObjectsData<T>(T lht, T rht)
        {
            return lht.Equals(rht);
        }
        /// <summary>
        /// Fits data into exactly length characters. Longer data keeps its first length - 2
        /// characters plus its last two, so ("ABCDEFG", 5, ...) gives "ABCFG". Shorter data is
        /// padded with '0' when numeric and with spaces otherwise, on the left when IsLeftPad is
        /// true and on the right otherwise. Null data throws, and so does a length below 2 when
        /// data is longer than length.
        /// </summary>
        public static string GetFormatData(string data, int length, bool IsNumericData, bool IsLeftPad)
        {
            bool retVal = true;

            if (IsLeftPad == false)
            {
                if (IsNumericData == false)
                {
                    if (data.Length > length)
                        return data.Substring(0, length - 2) + data.Substring(data.Length - 2, 2);
                    else
                        return data.PadRight(length, ' ');
                }
                else if (IsNumericData == retVal)
                {
                    if (data.Length > length)
                        return data.Substring(0, length - 2) + data.Substring(data.Length - 2, 2);
                    else
                        return data.PadRight(length, '0');
                }
            }
            else
            {

                if (IsLeftPad == retVal)
                {
                    if (IsNumericData == false)
                    {
                        if (data.Length > length)
                            return data.Substring(0, length - 2) + data.Substring(data.Length - 2, 2);
                        else
                            return data.PadLeft(length, ' ');
                    }
                    else if (IsNumericData == retVal)
                    {
                        if (data.Length > length)
                            return data.Substring(0, length - 2) + data.Substring(data.Length - 2, 2);
                        else
                            return data.PadLeft(length, '0');
                    }
                }
                else
                    return data.PadLeft(length, '0');
            }
            return null;
        }
        /// <summary>
        /// Drops every square and angle bracket and keeps all other characters, so
        /// "List&lt;Int32&gt;" becomes "ListInt32"; null or empty input gives an empty string.
        /// </summary>
        public static string GetNameOfInstance(string data)
        {
            if (string.IsNullOrEmpty(data))
                return string.Empty;
            string retVal = "";
            char[] chars = data.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                if (chars[i] == '[' || chars[i] == ']' || chars[i] == '<' || chars[i] == '>')
                    continue;
                retVal += (chars[i]);

            }
            return retVal;
        }
        /// <summary>
        /// True only for a non-blank string whose every character is a decimal digit, so signs,
        /// separators and surrounding spaces make it false. The length is not limited, as nothing
        /// is parsed.
        /// </summary>
        public static bool IsNumericType(string data)
        {
            if (string.IsNullOrWhiteSpace(data))
                return false;
            try
            {
                char[] chars = data.ToCharArray();
                for (int i = 0; i < chars.Length; i++)
                {
                    if (!char.IsDigit(chars[i]))
                        return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Rearranges a year-first compact date into slash form: eight characters "12345678" give
        /// "78/56/1234", and six characters "123456" give "56/34/12". The digits are not validated,
        /// and other lengths come back unchanged.
        /// </summary>
        public static string GetDateTimeFormatString(string data)
        {
            if (string.IsNullOrWhiteSpace(data))
                return string.Empty;
            try
            {

                if (data.Length == 8)
                {
                    return data.Substring(6, 2) + "/" + data.Substring(4, 2) + "/" + data.Substring(0, 4);
                }
                else if (data.Length == 6)
                {
                    return data.Substring(4, 2) + "/" + data.Substring(2, 2) + "/" + data.Substring(0, 2);
                }
            }
            catch
            {
            }
            return data;
        }
        /// <summary>
        /// Returns 0 for blank text or for any non-digit after trimming, and the parsed int
        /// otherwise. Null data throws on Trim, and a digit string beyond the int range makes
        /// Convert.ToInt32 throw OverflowException; neither is caught.
        /// </summary>
        public static int GetEnurableNullData(string data)
        {
            data = data.Trim();
            if (string.IsNullOrWhiteSpace(data))
                return 0;
            for (int i = 0; i < data.Length; i++)
            {
                if (!Char.IsDigit(data, i))
                    return 0;
            }
            return Convert.ToInt32(data);
        }
        /// <summary>
        /// Replaces blank text, or text with any non-digit, by "0" before parsing through the
        /// converters table, so "12a" gives 0 rather than 12. Overflow and unlisted types both end
        /// in default(T), and T = string gives an empty string.
        /// </summary>
        public static T GetEnurableNullData<T>(string data)
        {

            try
            {
                if (string.IsNullOrWhiteSpace(data))
                {
                    data = "0";
                }
                for (int i = 0; i < data.Length; i++)
                {
                    if (!Char.IsDigit(data, i))
                        data = "0";
                }
                Delegate conv;

                if (converters.TryGetValue(typeof(T), out conv))
                {
                    var func = (Func<string, T>)conv;
                    return func(data);
                }
            }
            catch { }
            return default(T);
        }

        /// <summary>
        /// True only when the text is at least two characters long and both begins and ends with
        /// '*', as in "*x*" or "**". A lone "*", or a star only inside the text, gives false.
        /// </summary>
        public static bool IsFileNotExist(string D)
        {
            if (string.IsNullOrWhiteSpace(D) || D.Length < 2)
                return false;
            try
            {
                if (D.Contains("*"))
                {
                    if (D.Substring(0, 1) == "*" && D.Substring(D.Length - 1, 1) == "*")
                        return true;
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// A bare file name with no directory part is joined onto WD when WD is given, and a path
        /// that already has a directory is returned unchanged. Blank input, or a path that
        /// Path.GetDirectoryName rejects, gives an empty string.
        /// </summary>
        public static string GetfullPath(string FILE_PATH, string WD)
        {
            if (string.IsNullOrWhiteSpace(FILE_PATH))
                return string.Empty;
            try
            {
                if (string.IsNullOrEmpty(System.IO.Path.GetDirectoryName(FILE_PATH)))
                {
                    if (!string.IsNullOrEmpty(WD))
                        return System.IO.Path.Combine(WD, FILE_PATH);
                    else
                        return FILE_PATH;
                }
                else
                {
                    return FILE_PATH;
                }
            }
            catch
            { }
            return string.Empty;
        }

        /// <summary>
        /// True as soon as one letter has a code strictly between HEBREW_MIN and HEBREW_MAX. Both
        /// bounds are excluded here, while the string converter below includes them.
        /// </summary>
        public static bool isHebrue(string data)
        {
            if (string.IsNullOrEmpty(data))
                return false;

            try
            {
                for (int i = 0; i < data.Length; i++)
                {
                    if (Char.IsLetter(data[i]) && data[i] > (char)ASCI_DATA.HEBREW_MIN && data[i] < (char)ASCI_DATA.HEBREW_MAX)
                        return true;
                }
            }
            catch
            {
            }
            return false;
        }
        /// <summary>
        /// Reverses the trimmed text and leaves the leading and trailing spaces where they were, so
        /// " ab  " becomes " ba  ". Despite their names, preData holds the trailing spaces and
        /// postData the leading ones, which is why postData is placed first.
        /// </summary>
        private static string HebrewRevers(string data)
        {
            if (string.IsNullOrEmpty(data))
                return data;
            try
            {
                string preData = "";
                string postData = "";
                char[] reversData = null;

               
                // The search starts at the last index, so this is true only when the last
                // character is a space.
                if (data.LastIndexOf(' ', data.Length - 1) == data.Length - 1)
                {
                    for (int i = data.Length - 1; i >= 0; i--)
                    {
                        if (data[i] == ' ')
                            preData += data[i];
                        else
                            break;
                    }
                }
                if (data.StartsWith(" "))
                {
                    for (int i = 0; i < data.Length; i++)
                    {
                        if (data[i] == ' ')
                            postData += data[i];
                        else
                            break;
                    }
                }
                reversData = data.Trim().ToCharArray();
                Array.Reverse(reversData);
                return postData + new string(reversData) + preData;
            }
            catch { }
            return data;
        }
        /// <summary>
        /// Converts each string with the string overload into a new list. Null or empty input is
        /// returned as the same object, and a failure gives null.
        /// </summary>
        public static List<string> IsContainDigitsHebReversConverter(List<string> list)
        {
            if (list == null || list.Count == 0)
                return list;
            List<string> newList = new List<string>();
            try
            {
                for (int i = 0; i < list.Count; i++)
                {
                    newList.Add(Helper.IsContainDigitsHebReversConverter(list[i]));
                }
                return newList;
            }
            catch { }
            return null;

        }
        /// <summary>
        /// Runs the list overload on a list copy of the array and returns the result as a new
        /// array.
        /// </summary>
        public static string[] IsContainDigitsHebReversConverter(string[] arr)
        {
            if (arr == null || arr.Length == 0)
                return arr;
            try
            {
                return IsContainDigitsHebReversConverter(arr.ToList<string>()).ToArray<string>();
            }
            catch 
            { }
            return null;

            
        }
        /// <summary>
        /// Rebuilds the text run by run. Characters outside the Hebrew range, other than the double
        /// quote, space and dot, form runs kept in order. Hebrew characters, together with quotes,
        /// dots and spaces that follow them, form runs that HebrewRevers reverses, so digits stay
        /// in order while Hebrew words are mirrored. Example: Hebrew letters A then B, a space and
        /// "12" give "BA 12", because the run "AB " is reversed with its trailing space kept.
        /// </summary>
        public static string IsContainDigitsHebReversConverter(string data)
        {
            if (string.IsNullOrEmpty(data))
                return data;
           
            string hebLocal = "";
            string engLocal = "";
            try
            {
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < data.Length; i++)
                {
                    // Unlike isHebrue, this range includes both HEBREW_MIN and HEBREW_MAX.
                    if ((data[i] < (int)ASCI_DATA.HEBREW_MIN || (data[i] > (int)ASCI_DATA.HEBREW_MAX)) && (
                        data[i] != (int)ASCI_DATA.GERSHAIM && data[i] != (int)ASCI_DATA.EMPTY && data[i] != (int)ASCI_DATA.DOT))
                    {
                        engLocal += data[i];
                        if (!string.IsNullOrEmpty(hebLocal))
                        {
                            if (string.IsNullOrWhiteSpace(hebLocal))
                            {
                                sb.Append(hebLocal);
                            }
                            else
                            {
                                sb.Append(Helper.HebrewRevers(hebLocal));
                            }
                            hebLocal = "";
                        }
                    }
                    else
                    {
                        // A space with no Hebrew run open is written directly, after any pending
                        // run of other characters. This keeps spaces before or between non-Hebrew
                        // words out of a reversed run.
                        if ((int)data[i] == (int)ASCI_DATA.EMPTY && string.IsNullOrWhiteSpace(hebLocal))
                        {
                            if (!string.IsNullOrEmpty(engLocal))
                            {
                                sb.Append(engLocal);
                                engLocal = "";
                            }
                            sb.Append(data[i]);
                        }
                        else
                        {
                            // Opening or extending a Hebrew run closes the run of other
                            // characters, which is written out first to keep the original order of
                            // runs.
                            hebLocal += data[i];
                            if (!string.IsNullOrEmpty(engLocal))
                            {
                                sb.Append(engLocal);
                                engLocal = "";
                            }
                        }
                    }
                }
                // The run still open at the end is flushed, and a Hebrew run is reversed.
                if (!string.IsNullOrEmpty(engLocal))
                    sb.Append(engLocal);
                if (!string.IsNullOrEmpty(hebLocal))
                    sb.Append(Helper.HebrewRevers(hebLocal));
                return sb.ToString();
            }
            catch
            { }
            // Any failure returns the input unchanged.
            return data;
        }

    }

}
