/*
 * Converts between a fixed-width parameter text file and a ParamSolekManpikInfo object in both
 * directions, using the StructElementAttribute position, size and occurrence values on the model's
 * fields. Each file operation resolves a path into the instance field FILE_PATH and then works on
 * it, so a path given to one call stays the default for later calls on the same instance. The main
 * read and write delegate to GenericData, using the type returned by
 * DataAccess.CreateParamSolekManpik. The ...1 variants and the private parsers do the same mapping
 * by hand, with reflection plus name-based switch setters and getters. A write first reads the
 * current file and replaces it only when nothing could be read or the stored object compares
 * greater than the new one.
 */
using DALFactory;
using IDAL;
using Model;
using ModelInsideData;
using PRUtility;
using StructSerializer;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace FileReadWriterDAL
{
    /// <summary>
    /// The instance keeps FILE_PATH between calls and each public method may overwrite it, so the
    /// order of calls decides which file a later read or write uses.
    /// </summary>
    public class ParamSolekManpik : IParamSolekManpik
    {
        /// <summary>
        /// Current target file. It starts as the configured name or "1003.txt", and GetFilePath,
        /// Helper.GetfullPath or a caller-supplied path can replace it on each call.
        /// </summary>
        private string FILE_PATH;
        /// <summary>
        /// Working directory from configuration. It is null when the setting is absent or cannot be
        /// read, and it is passed with FILE_PATH to Helper.GetfullPath.
        /// </summary>
        private string WD;
        /// <summary>
        /// Scratch result array written only by GetParamSolekManpikTypes. Each call assigns a new
        /// array sized to the field count, so arrays returned by earlier calls keep their values.
        /// </summary>
        private volatile object[] Resp;
        public ParamSolekManpik()
        {
            try
            {
                // An empty or missing "EVMSolecPath" setting falls back to the bare name
                // "1003.txt", so there is always a file name to combine with a directory later.
                FILE_PATH = string.IsNullOrEmpty(System.Configuration.ConfigurationManager.AppSettings["EVMSolecPath"]) ? "1003.txt" : System.Configuration.ConfigurationManager.AppSettings["EVMSolecPath"];
            }
            catch
            {
                // A configuration read failure is treated like an absent setting, so construction
                // never fails because of the path.
                FILE_PATH = "1003.txt";
            }

            try
            {
                // A missing key yields null here without an exception; the catch only covers
                // failures while reading the configuration itself.
                WD = System.Configuration.ConfigurationManager.AppSettings["WorkingDirectory"];
            }
            catch
            {
                WD = null;
            }
        }
        /// <summary>
        /// Reads the whole record through GenericData. When FP is given, GetFilePath resolves it.
        /// Otherwise the stored FILE_PATH is resolved against WD. On a path failure it returns null
        /// and puts the message in Err; otherwise Err holds whatever GET_OBJECT reports.
        /// </summary>
        public ParamSolekManpikInfo GetParamSolekManpik(out string Err, string FP = null)
        {
            Err = "";
            // A null FP means "reuse the instance path". Any non-null value, even an empty string,
            // goes through GetFilePath, which leaves FILE_PATH unchanged when FP is empty.
            if (FP != null)
            {
                try
                {
                    // GetFilePath overwrites FILE_PATH. It replaces Err with "" and reports no
                    // errors of its own through it.
                    GetFilePath(FP, out Err);
                }
                catch (Exception ex)
                {
                    Err = ex.Message;

                    // Clearing the path makes the check below return the generic path error. Err
                    // is then overwritten, so the exception message is not kept.
                    FILE_PATH = null;
                }
            }
            else
            {
                // The resolved value is stored back, so later calls without FP pass the already
                // resolved path to GetfullPath again.
                FILE_PATH = Helper.GetfullPath(FILE_PATH, WD);
            }
            // This catches both a cleared path and a resolution that produced an empty string.
            if (string.IsNullOrEmpty(FILE_PATH))
            {
                Err = "ERROR: Path to File not found...";
                return null;
            }
            // The header is a new, empty HeaderInfo. This method does not read the file header,
            // unlike GetParamSolekManpik1.
            HeaderInfo HD_INFO = new HeaderInfo() {
            };
            GenericData GENERIC_DATA = new GenericData();

            Type TPARAMS_SOLEK_MANPIK = null;
            // The model type comes back through the ref argument. Without it, the method returns
            // null with Err still "" or the message left by GetFilePath.
            Assembly AGET_PARAMS_SOLEK_MANPIK = DataAccess.CreateParamSolekManpik(ref TPARAMS_SOLEK_MANPIK);
          if (!string.IsNullOrEmpty(FILE_PATH) && TPARAMS_SOLEK_MANPIK != null)
            {
                // GET_OBJECT sets Err itself. A null result comes back to the caller together with
                // that message, so Err tells a missing file apart from other failures.
                ParamSolekManpikInfo res = GENERIC_DATA.GET_OBJECT<ParamSolekManpikInfo>(TPARAMS_SOLEK_MANPIK, FILE_PATH, out Err);
              

                // HD_INFO is always non-null here, so only res decides between returning the
                // object and falling through to null.
                if (res != null && HD_INFO != null)
                {
                    res.header = HD_INFO;
                    return res;
                }

            }

            return null;
        }
        /// <summary>
        /// Set FILE_PATH from the Input FilePath.
        /// If the Input FilePath is an existing Directory, the current File Name
        /// is combined with it; otherwise FILE_PATH takes the Input FilePath as is
        /// </summary>
        /// <param name="FP"></param>
        /// <param name="Err"></param>
        private void GetFilePath(string FP, out string Err)
        {
            Err = "";
            if (!string.IsNullOrEmpty(FP))
            {
                // The attributes are nullable so that "cannot be queried" stays distinct from
                // every real attribute combination.
                FileAttributes? AttributesDataInfo = null;

                try
                {
                    // GetAttributes throws for a path that does not exist or cannot be accessed.
                    // That case is turned into null so FP is treated as a new file path.
                    AttributesDataInfo = File.GetAttributes(FP);
                }
                catch
                {
                    AttributesDataInfo = null;
                }

                // Because && binds tighter than ||, this reads as "unknown path, or an existing
                // non-directory with a file name". For example, FP "D:\out\1003.txt" that does not
                // exist yet becomes FILE_PATH as given.
                if (AttributesDataInfo == null || (AttributesDataInfo & FileAttributes.Directory) != FileAttributes.Directory && !string.IsNullOrEmpty(Path.GetFileName(FP)))
                {

                    FILE_PATH = FP;
                }
                else
                {
                    // For an existing directory, the file name of the current FILE_PATH is kept.
                    // With FILE_PATH "C:\wd\1003.txt" and FP "D:\data", the result is
                    // "D:\data\1003.txt". If FILE_PATH has no file name, it stays unchanged.
                    if (AttributesDataInfo != null && (AttributesDataInfo & FileAttributes.Directory) == FileAttributes.Directory && !string.IsNullOrEmpty(FILE_PATH) && !string.IsNullOrEmpty(Path.GetFileName(FILE_PATH)))

                    {
                        FILE_PATH = Path.Combine(FP, Path.GetFileName(FILE_PATH));
                    }

                }
            }
        }
        /// <summary>
        /// The older read path. It assigns FP to FILE_PATH without directory handling or
        /// working-directory resolution, reads the header with Header.GetHeader, and parses the
        /// body with GET_PARAMS_SOLEK_MANPIK. It returns an object only when both parts succeed.
        /// </summary>
        public ParamSolekManpikInfo GetParamSolekManpik1(out string Err, string FP = null)
        {
            Err = "";
            if (FP != null)
            {
                // The raw FP is stored and kept for later calls, including calls on the
                // GenericData path.
                FILE_PATH = FP;
            }
            Header HEADER = new Header();
            // Err reflects only the header read. The body parse logs its own failures and does not
            // report them through Err.
            HeaderInfo HD_INFO = HEADER.GetHeader(FILE_PATH, out Err);
            // This parses every non-blank line and keeps the object built from the last one.
            ParamSolekManpikInfo RESULT = GET_PARAMS_SOLEK_MANPIK();
            if (RESULT != null && HD_INFO != null)
            {
                RESULT.header = HD_INFO;
                return RESULT;
            }
            return null;

        }
        /// <summary>
        /// Saves the object through GenericData. It returns false when any exception is logged, the
        /// result of WriteToGenericObject when a write is attempted, and true when the write is
        /// skipped because the compare says the file need not change.
        /// </summary>
        public bool WriteChangesToParamSolekManpik(ParamSolekManpikInfo paramSolekManpik, string FP = null)
        {

            string Err = "";
            try
            {
                // Path resolution matches GetParamSolekManpik, so both methods agree on which file
                // FP points to.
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
                    // Without FP, the stored path is resolved against WD before the read below,
                    // which then receives it as an explicit path.
                    FILE_PATH = Helper.GetfullPath(FILE_PATH, WD);
                }

                // The exception goes to the catch below, which logs the message and returns false.
                if (string.IsNullOrEmpty(FILE_PATH))
                {
                    throw new ApplicationException("ERROR: Path to File not found...");
                }
                // Called with the FILE_PATH chosen above, so it reads the same file.
                ParamSolekManpikInfo result = GetParamSolekManpik(out Err, FILE_PATH);
                // The write happens when no object was read because the file is missing or there
                // was no error text, or when the stored object's CompareTo the new one is
                // positive. A null result with other error text makes CompareTo raise, and the
                // catch returns false.
                if ((result == null && Helper.IsFileNotExist(Err)) || (result == null && string.IsNullOrWhiteSpace(Err)) || result.CompareTo(paramSolekManpik) > 0)
                {
                    Type TPARAMS_SOLEK_MANPIK = null;
                    // The type is fetched again for the write. If it is null, the block ends and
                    // the method returns true without writing.
                    DataAccess.CreateParamSolekManpik(ref TPARAMS_SOLEK_MANPIK);

                    GenericData GENERIC_DATA = new GenericData();

                    if (TPARAMS_SOLEK_MANPIK != null && !string.IsNullOrEmpty(FILE_PATH))
                    {
                        // The serialization and file output both happen inside GenericData, and
                        // its boolean becomes the method result.
                        return GENERIC_DATA.WriteToGenericObject<ParamSolekManpikInfo>(paramSolekManpik, TPARAMS_SOLEK_MANPIK, FILE_PATH);
                    }
                }
            }
            catch (Exception ex)
            {
                Helper.WriteLog(ex.Message);
                return false;
            }
            // This is also reached when the compare decides no write is needed, so true means "no
            // failure", not "file written".
            return true;


        }
        /// <summary>
        /// Parses a record held in a string, not a file. IS_TANDEM is passed to GenericData
        /// unchanged. It returns null for blank input, a missing model type or a logged parse
        /// failure, and otherwise the object with an empty header.
        /// </summary>
        public ParamSolekManpikInfo GetObject(string DATA, bool IS_TANDEM = false)
        {
            // A whitespace-only string is rejected before any reflection work.
            if (string.IsNullOrWhiteSpace(DATA)) return null;


            HeaderInfo HD_INFO = new HeaderInfo();

            GenericData GENERIC_OBJ = new GenericData();

            Type TPARAMS_SOLEK_MANPIK_DATA = null;
            ParamSolekManpikInfo RESULT = null;

            // Without the model type there is no layout to parse against, so the method returns
            // null.
            DataAccess.CreateParamSolekManpik(ref TPARAMS_SOLEK_MANPIK_DATA);
            
              if (TPARAMS_SOLEK_MANPIK_DATA == null)
            {
                return RESULT;
            }

            try
            {

                // The string goes in as a char array, so the positions from the attributes index
                // characters directly.
                RESULT = GENERIC_OBJ.GET_OBJECT_DATA<ParamSolekManpikInfo>(TPARAMS_SOLEK_MANPIK_DATA, DATA.ToCharArray(), IS_TANDEM);

                if (RESULT != null && HD_INFO != null)
                {
                    RESULT.header = HD_INFO;
                }
                
            }
            catch (Exception ex)
            {
                // On an exception RESULT keeps whatever it held before the throw. Since it is only
                // assigned from GET_OBJECT_DATA's return, a throw inside that call leaves it null.
                Helper.WriteLog(ex.Message);
            }




            return RESULT;
        }

        /// <summary>
        /// Reverse of GetObject: it turns the object into its fixed-width string through
        /// GenericData. It returns null when the model type is unavailable or serialization throws;
        /// the exception is logged.
        /// </summary>
        public string GetDataFromObject(ParamSolekManpikInfo d)
        {
            try
            {
                Type TPARAMS_SOLEK_MANPIK_DATA = null;
                DataAccess.CreateParamSolekManpik(ref TPARAMS_SOLEK_MANPIK_DATA);
                GenericData GENERIC_OBJ = new GenericData();
                if (TPARAMS_SOLEK_MANPIK_DATA != null)
                {
                    // Whatever GetFromoGenericObject returns for a null d is passed straight
                    // through; this method does no null check.
                    return GENERIC_OBJ.GetFromoGenericObject<ParamSolekManpikInfo>(d, TPARAMS_SOLEK_MANPIK_DATA);
                }

                return null;
            }
            catch (Exception ex)
            {
                Helper.WriteLog(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Older write path that builds the output text here through reflection. Like the
        /// GenericData write, it returns true when it decides not to write or when there is nothing
        /// to write, and false on null input or any logged exception.
        /// </summary>
        public bool WriteChangesToParamSolekManpik1(ParamSolekManpikInfo paramSolekManpik)
        {
            // A null object is rejected before any read, so the compare below always has a real
            // argument.
            if (paramSolekManpik == null) return false;
            try
            {
                string Err = "";
                // No FP is given, so FILE_PATH is resolved against WD and the file found here is
                // the one that gets overwritten below.
                ParamSolekManpikInfo result = GetParamSolekManpik(out Err);
                // A null read result for an error other than a missing file throws here and is
                // caught below, returning false.
                if ((result == null && Helper.IsFileNotExist(Err)) || (result == null && string.IsNullOrWhiteSpace(Err)) || result.CompareTo(paramSolekManpik) > 0)
                {
                    // GetParamSolekManpik sets FILE_PATH to null when path resolution throws. This
                    // check turns that into false instead of writing to an empty path.
                    if (string.IsNullOrEmpty(FILE_PATH))
                    {
                        return false;
                    }
                    Type TPARAMS_SOLEK_MANPIK = null;
                    Assembly AGET_PARAMS_SOLEK_MANPIK = DataAccess.CreateParamSolekManpik(ref TPARAMS_SOLEK_MANPIK);

                    StringBuilder WRITE_DATA = new StringBuilder();
                    // The assembly must also be present because GetWriteParamSolekManpikData
                    // receives it with the type.
                    if (TPARAMS_SOLEK_MANPIK != null && AGET_PARAMS_SOLEK_MANPIK != null)
                    {
                        // Output follows the order GetFields returns, and each field's text is
                        // appended straight after the previous one. The order of the model's
                        // fields therefore decides the column layout of the written line.
                        FieldInfo[] INPUT_FIELDS = TPARAMS_SOLEK_MANPIK.GetFields();
                        foreach (FieldInfo TEMP in INPUT_FIELDS)
                        {
                            // The header is formatted by Header so its layout matches what
                            // Header.GetHeader reads back.
                            if (TEMP.Name == "header")
                            {
                                Header HEADER = new Header();
                                HEADER.GetWriteHeaderData(paramSolekManpik.header, ref WRITE_DATA);

                            }
                            else
                            {
                                // All other fields go to the per-field formatter, which appends
                                // only for the simple and ParmData[] fields it handles.
                                GetWriteParamSolekManpikData(paramSolekManpik, TEMP, AGET_PARAMS_SOLEK_MANPIK, TPARAMS_SOLEK_MANPIK, ref WRITE_DATA);
                            }
                        }
                        // The builder is never null here, so only its length matters. An empty
                        // result skips the write and falls through to return true.
                        if (WRITE_DATA != null && WRITE_DATA.Length > 0)
                        {
                            // Code page 1255 is passed so the text is written in that encoding
                            // instead of the default.
                            Helper.WriteDataToFiles(FILE_PATH, WRITE_DATA.ToString(), encoding: 1255);
                            return true;
                        }
                    }
                }
                // Reached when the compare rules out a write or the model type is missing; neither
                // case counts as a failure.
                return true;
            }
            catch (Exception ex)
            {
                Helper.WriteLog(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// * 
        /// * This Method Format ParamSolekManpik Data
        /// * and Append it to The Ontput StringBuilder for
        /// * Writing
        /// * @param paramSolekManpik- The Readed ParamSolekManpik Object 
        /// * @param NEXT_FIELD - The Next Field Readed From The ParamSolekManpik Class
        /// * @param H_ASS - The Assembly that Containing The ParamSolekManpik Class
        /// * @param H_TYPE - The Class Of ParamSolekManpik
        /// * @param S_B - The StringBuilder Used As a Output Param Containing The Write ParamSolekManpik Data
        /// */
        private void GetWriteParamSolekManpikData(ParamSolekManpikInfo paramSolekManpik, FieldInfo NEXT_FIELD, Assembly H_ASS, Type H_TYPE, ref StringBuilder S_B)
        {
            // Serializer.GetFieldType decides the branch below. String and primitive fields are
            // written as one padded value, and ParmData[] is expanded element by element.
            Type TEMP = Serializer.GetFieldType(NEXT_FIELD);
            // GetCustomAttributes returns an empty array rather than null when nothing matches, so
            // a field without the attribute simply skips the loop.
            Attribute[] ATTRIBUTES = (Attribute[])NEXT_FIELD.GetCustomAttributes(typeof(StructElementAttribute), false);
            if (ATTRIBUTES != null)
            {
                string FIELD_NAME = NEXT_FIELD.Name;
                foreach (Attribute ATTR in ATTRIBUTES)
                {
                    StructElementAttribute ELEMENT_ATTR = ATTR as StructElementAttribute;
                    if (ELEMENT_ATTR != null)
                    {
                        // Only Size is used for width. The start position is implied by appending
                        // in field order.
                        if (TEMP == typeof(String) || TEMP.IsPrimitive)
                        {
                            int POSITION = ELEMENT_ATTR.Position;
                            int ARRAY_LENGTH = ELEMENT_ATTR.Size;

                            // The two flags are true for every non-string type and false for
                            // strings, so numbers and text get different padding.
                            // GetParamSolekManpikByName knows only two names and returns null for
                            // the rest.
                            S_B.Append(Helper.GetFormatData(GetParamSolekManpikByName(paramSolekManpik, NEXT_FIELD.Name), ARRAY_LENGTH, TEMP != typeof(String), TEMP != typeof(String)));

                        }
                        else if (TEMP.IsArray && TEMP == typeof(ParmData[]))
                        {

                   
                            // Every element of parmData is written in index order. A null parmData
                            // throws here, and the calling write catches that and returns false.
                            for (int d = 0; d < paramSolekManpik.parmData.Length; d++)
                            {
                                Type TYPE = paramSolekManpik.parmData[d].GetType();
                                if (TYPE != null)
                                {
                                    // Child fields are read from each element's runtime type and
                                    // written in GetFields order, just as the top level is.
                                    FieldInfo[] PARAM_DATA_FIELDS = TYPE.GetFields();

                                    foreach (FieldInfo DATA_CHILD in PARAM_DATA_FIELDS)
                                    {
                                        TEMP = Serializer.GetFieldType(DATA_CHILD);
                                        Attribute[] ATTRIBUTES_CHILD = (Attribute[])DATA_CHILD.GetCustomAttributes(typeof(StructElementAttribute), false);
                                        string NAME_CHILD = DATA_CHILD.Name;
                                        foreach (Attribute ATD in ATTRIBUTES_CHILD)
                                        {
                                            StructElementAttribute ELEMENT_ATTR_CHILD = ATD as StructElementAttribute;
                                            if (ELEMENT_ATTR_CHILD != null)
                                            {
                                                // Array children carry their own width logic, so
                                                // they do not go through the single-value padding in
                                                // the else branch.
                                                if (TEMP.IsArray)
                                                {
                                                    // ipay_defs is formatted by IpayDefsToString from
                                                    // the widths of the Ipay_defs fields, so no array
                                                    // length is passed.
                                                    if (TEMP == typeof(Ipay_defs[]))
                                                    {
                                                        S_B.Append(GetParamParmDataByName(paramSolekManpik.parmData[d], NAME_CHILD));
                                                    }
                                                    else
                                                    {
                                                        // Other arrays pass the attribute Size as
                                                        // arr_length; in GetParamParmDataByName only
                                                        // gift_list_def uses it. Names that are not matched
                                                        // return null, and Append(null) adds nothing.
                                                        S_B.Append(GetParamParmDataByName(paramSolekManpik.parmData[d], NAME_CHILD, ELEMENT_ATTR_CHILD.Size));
                                                    }
                                                }
                                                else
                                                {
                                                    // Scalar children are padded to their attribute
                                                    // Size. The number-or-string flags follow the same
                                                    // rule as the top-level fields.
                                                    S_B.Append(Helper.GetFormatData(GetParamParmDataByName(paramSolekManpik.parmData[d], NAME_CHILD), ELEMENT_ATTR_CHILD.Size, TEMP != typeof(String), TEMP != typeof(String)));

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
        /// Recursive reflection parser. It fills O, or a new instance of T, from one line.
        /// INDEX_POSITION shifts scalar reads for array elements. At the top level, No_entries sets
        /// how many ParmData elements are built, and each nested array gets Occurs elements.
        /// </summary>
        private object GetParamSolekManpikTypes1(string Line, Type T, object O = null, int INDEX_POSITION = 0)
        {
            // Only class types are filled. For a non-class T, or an empty line, O is returned
            // unchanged, possibly null.
            if (!string.IsNullOrEmpty(Line) && T != null && T.IsClass)
            {
                FieldInfo[] FIELDS = T.GetFields();
                char[] Line_Char = Line.ToCharArray();

                Type TEMP = null;
                if (O == null)
                {
                    // A new instance is created only on the first call. Recursive calls pass the
                    // element they already constructed.
                    O = Activator.CreateInstance(T);
                }
                for (int i = 0; i < FIELDS.Length; i++)
                {
                    // The header is skipped because it is read separately by Header.GetHeader.
                    if (FIELDS[i].Name == "header" || FIELDS[i].MemberType != MemberTypes.Field)
                    {
                        continue;
                    }
                    TEMP = Serializer.GetFieldType(FIELDS[i]);
                    Attribute[] ATTRIBUTES = (Attribute[])FIELDS[i].GetCustomAttributes(typeof(StructElementAttribute), false);
                    if (ATTRIBUTES != null && ATTRIBUTES.Length > 0)
                    {
                        string FIELD_NAME = FIELDS[i].Name;
                        StructElementAttribute ELEMENT_ATTR = null;
                        // If several StructElementAttribute instances are present, the last one in
                        // the returned array decides the layout.
                        foreach (Attribute ATTR in ATTRIBUTES)
                        {
                            ELEMENT_ATTR = ATTR as StructElementAttribute;
                        }
                        if (ELEMENT_ATTR != null)
                        {
                            // Arrays split into value arrays, read in one pass, and object arrays,
                            // each element of which is parsed by a recursive call.
                            if (TEMP.IsArray)
                            {
                                if (TEMP.GetElementType().IsPrimitive || TEMP.GetElementType() == typeof(String) || TEMP.GetElementType().IsEnum)
                                {
                                    // The per-entry width comes from Occurs and Size together.
                                    // Entries sit back to back from Position, so entry j starts at
                                    // Position + j * width.
                                    int SIZE_OF_ARRAY_ENTITY = Serializer.GetSizeOfArrayEntity(ELEMENT_ATTR.Occurs, ELEMENT_ATTR.Size);

                                    // The array length is Occurs from the attribute, not a count
                                    // read from the line.
                                    Array RESULT_ARRAY = Array.CreateInstance(TEMP.GetElementType(), ELEMENT_ATTR.Occurs);

                                    int ARRAY_POS = ELEMENT_ATTR.Position;
                                    for (int j = 0; j < ELEMENT_ATTR.Occurs; j++)
                                    {
                                        // GetEnurableData returns each slice as read, and SetValue
                                        // must accept it for the element type. A mismatch throws,
                                        // and GET_PARAMS_SOLEK_MANPIK logs that and returns null.
                                        RESULT_ARRAY.SetValue(Serializer.GetEnurableData(Line_Char, ARRAY_POS, SIZE_OF_ARRAY_ENTITY), j);
                                        ARRAY_POS += SIZE_OF_ARRAY_ENTITY;
                                    }
                                    FIELDS[i].SetValue(O, RESULT_ARRAY);
                                }
                                else
                                {
                                    Func<int, int, int> LOOP_POSITION = new Func<int, int, int>(Serializer.GetLoopPosition);
                                    if (O != null)
                                    {
                                        // Only the top-level object sizes its array from data. For
                                        // that to work, No_entries must already have been parsed
                                        // into O earlier in this loop.
                                        if (O.GetType() == typeof(ParamSolekManpikInfo))
                                        {
                                            // No_entries is read through reflection and converted,
                                            // so a count of 0 produces an empty array and no
                                            // elements are parsed.
                                            Array ARRAY_INFO = Array.CreateInstance(TEMP.GetElementType(), Convert.ToInt32(O.GetType().GetField("No_entries").GetValue(O)));
                                            FIELDS[i].SetValue(O, ARRAY_INFO);
                                            for (int j = 0; j < ARRAY_INFO.Length; j++)
                                            {
                                                object 
                                                VAL = TEMP.GetElementType().GetConstructor(Type.EmptyTypes).Invoke(new object[] { });
                                                // Each top-level element starts at j * Size. With
                                                // Size 300, element 2 reads its fields shifted by
                                                // 600.
                                                INDEX_POSITION = j * ELEMENT_ATTR.Size;
                                                // The element's fields are read relative to the
                                                // offset and then stored into the array slot below.
                                                GetParamSolekManpikTypes1(Line, VAL.GetType(), VAL, INDEX_POSITION);

                                                ARRAY_INFO.SetValue(VAL, j);
                                            }
                                        }
                                        else
                                        {
                                            // Nested object arrays use the Occurs and Size width,
                                            // matching the way value arrays are laid out.
                                            int SIZE_OF_ARRAY_ENTITYs = Serializer.GetSizeOfArrayEntity(ELEMENT_ATTR.Occurs, ELEMENT_ATTR.Size);

                                            Array RESULT_ARRAYs = Array.CreateInstance(TEMP.GetElementType(), ELEMENT_ATTR.Occurs);


                                            FIELDS[i].SetValue(O, RESULT_ARRAYs);
                                            for (int j = 0; j < RESULT_ARRAYs.Length; j++)
                                            {
                                                object
                                                 VAL = TEMP.GetElementType().GetConstructor(Type.EmptyTypes).Invoke(new object[] { });
                                                // The nested offset adds to the parent's offset. A
                                                // parent at 600 with entry width 5 puts entry 3 at
                                                // 615.
                                                int TPOS = INDEX_POSITION + (j * SIZE_OF_ARRAY_ENTITYs);
                                                GetParamSolekManpikTypes1(Line, VAL.GetType(), VAL, TPOS);

                                                RESULT_ARRAYs.SetValue(VAL, j);
                                            }
                                        }


                                    }
                                }

                            }
                            else if (TEMP.IsPrimitive || TEMP == typeof(String))
                            {
                                // A zero offset uses the overload without a position argument, so
                                // the first top-level element and non-array objects are read at
                                // their attribute positions.
                                if (INDEX_POSITION > 0)
                                {
                                    Serializer.SetObjectData(Line_Char, TEMP, O, ELEMENT_ATTR, ref FIELDS[i], INDEX_POSITION);
                                }
                                else
                                {
                                    Serializer.SetObjectData(Line_Char, TEMP, O, ELEMENT_ATTR, ref FIELDS[i]);
                                }
                            }

                        }

                    }
                }
            }

            // Fields that are neither primitive, string nor array, DateTime included, are left at
            // their current values.
            return O;
        }
        /// <summary>
        /// *
        /// * This Method Used Reflection to Check and Set the Value of
        /// * Every Field from the Type ParamSolekManpik
        /// * It Uses The StructElementAttribute to Get the Start Position and 
        /// * The Size of The Contained Data.
        /// * AND use that Information as The Position and length 
        /// * Required to Get the Preciese Data From Single Input Line
        /// * Containing the Preciese Data.
        /// * </summary>
        /// * 
        /// * <param name="Line">
        /// * The Input Line Data
        /// * That Contains
        /// *  The Requried Data that We want To Extract; (Write Back to Object of ParamSolekManpik
        /// * </param>
        /// * <param name="T">
        /// * 
        /// * The Type Variable that Contains Reflection Object for ParamSolekManpik
        /// * </param>
        /// * 
        /// * <returns></returns> object arrays
        private object[] GetParamSolekManpikTypes(string Line, Type T)
        {
            // This variant returns raw slices indexed like the field array.
            // GET_PARAMS_SOLEK_MANPIK1 reads slots 1, 2 and 3 as No_entries, parm_upd_date and
            // parmData, so the field order must match those slots.
            if (!string.IsNullOrEmpty(Line) && T != null && T.IsClass)
            {
                FieldInfo[] FIELDS = T.GetFields();

                char[] Line_Char = Line.ToCharArray();
                // A new array per call. The header slot and any field without an attribute stay
                // null.
                Resp = new object[FIELDS.Length];
                Type TEMP = null;
                // II starts at -1 and is increased before the header check, so it always equals
                // the field's index even for skipped fields.
                int II = -1;
                foreach (FieldInfo FIELD_INFO in FIELDS)
                {
                    II++;
                    if (FIELD_INFO.Name == "header")
                    {
                        continue;
                    }
                    if (FIELD_INFO.MemberType == MemberTypes.Field || FIELD_INFO.MemberType == MemberTypes.Property)
                    {
                        TEMP = Serializer.GetFieldType(FIELD_INFO);
                        Attribute[] ATTRIBUTES = (Attribute[])FIELD_INFO.GetCustomAttributes(typeof(StructElementAttribute), false);
                        if (ATTRIBUTES != null && ATTRIBUTES.Length > 0)
                        {
                            string FIELD_NAME = FIELD_INFO.Name;
                            foreach (Attribute ATTR in ATTRIBUTES)
                            {
                                StructElementAttribute ELEMENT_ATTR = ATTR as StructElementAttribute;
                                if (ELEMENT_ATTR != null)
                                {
                                    if (TEMP == typeof(String) || TEMP.IsPrimitive)
                                    {


                                        // Scalar slots keep the raw slice. Conversion to int or
                                        // DateTime is done later by the caller.
                                        Resp[II] = Serializer.GetEnurableData(Line_Char, ELEMENT_ATTR.Position, ELEMENT_ATTR.Size);
                                    }
                                    else if (TEMP.IsArray && !TEMP.IsClass)
                                    {
                                        int SIZE_OF_ARRAY_ENTITY = Serializer.GetSizeOfArrayEntity(ELEMENT_ATTR.Occurs, ELEMENT_ATTR.Size);
                                        int ARRAY_POS = ELEMENT_ATTR.Position;

                                        for (int j = 0; j < ELEMENT_ATTR.Occurs; j++)
                                        {
                                            Resp[II] = Serializer.GetEnurableData(Line_Char, ARRAY_POS, SIZE_OF_ARRAY_ENTITY);
                                            ARRAY_POS += SIZE_OF_ARRAY_ENTITY;
                                        }

                                    }

                                    else if (TEMP.IsArray && TEMP.IsClass)
                                    {
                                        Func<int, int, int> LOOP_POSITION = new Func<int, int, int>(Serializer.GetLoopPosition);
                                        int SIZE_OF_ARRAY_ENTITY = ELEMENT_ATTR.Size;

                                        Type H_TYPE = DataAccess.CreateParams();
                                        // The element count is taken from slot 1, so the count
                                        // field must already have been parsed into that slot. A
                                        // null there converts to 0 and gives an empty array.
                                        Array RESULT_ARRAY = Array.CreateInstance(TEMP.GetElementType(), Convert.ToInt32(Resp[1]));

                                        // Each pass builds one ParmData from the child field
                                        // layout returned by DataAccess.CreateParams, shifted by
                                        // the element's loop position.
                                        for (int j = 0; j < Convert.ToInt32(Resp[1]); j++)
                                        {

                                            if (H_TYPE != null)
                                            {
                                                ParmData NEW_PARM_DATA = new ParmData();
                                                FieldInfo[] PARAM_DATA_FIELDS = H_TYPE.GetFields();

                                                foreach (FieldInfo DATA in PARAM_DATA_FIELDS)
                                                {
                                                    if (DATA.MemberType == MemberTypes.Field || DATA.MemberType == MemberTypes.Property)
                                                    {
                                                        TEMP = Serializer.GetFieldType(DATA);
                                                        Attribute[] ATTRIBUTES_CHILD = (Attribute[])DATA.GetCustomAttributes(typeof(StructElementAttribute), false);
                                                        if (ATTRIBUTES_CHILD != null && ATTRIBUTES_CHILD.Length > 0)
                                                        {
                                                            string NAME_CHILD = DATA.Name;
                                                            foreach (Attribute ATD in ATTRIBUTES_CHILD)
                                                            {
                                                                StructElementAttribute ELEMENT_ATTR_CHILD = ATD as StructElementAttribute;
                                                                if (ELEMENT_ATTR_CHILD != null)
                                                                {
                                                                    if (TEMP == typeof(String) || TEMP.IsPrimitive)
                                                                    {

                                                                        // The child position is its attribute Position plus
                                                                        // Serializer.GetLoopPosition(j, Size). The setter
                                                                        // converts the slice by field name and logs failed
                                                                        // conversions.
                                                                        SetObjectData(DATA.Name, Serializer.GetEnurableData(Line_Char, ELEMENT_ATTR_CHILD.Position + LOOP_POSITION(j, SIZE_OF_ARRAY_ENTITY), ELEMENT_ATTR_CHILD.Size), ref NEW_PARM_DATA);
                                                                    }
                                                                    else if (TEMP.IsArray)
                                                                    {
                                                                        if (TEMP == typeof(string[]))
                                                                        {
                                                                            int SIZE_OF_ARRAY_ENTITY1 = Serializer.GetSizeOfArrayEntity(ELEMENT_ATTR_CHILD.Occurs, ELEMENT_ATTR_CHILD.Size);

                                                                            // gift_list_def entries are read back to back from
                                                                            // the shifted position, each with the width derived
                                                                            // from the child's Occurs and Size.
                                                                            int ARRAY_POS = ELEMENT_ATTR_CHILD.Position + LOOP_POSITION(j, SIZE_OF_ARRAY_ENTITY);
                                                                            NEW_PARM_DATA.gift_list_def = new string[ELEMENT_ATTR_CHILD.Occurs];
                                                                            for (int k = 0; k < ELEMENT_ATTR_CHILD.Occurs; k++)
                                                                            {
                                                                                (NEW_PARM_DATA.gift_list_def[k]) = Serializer.GetEnurableData(Line_Char, ARRAY_POS, SIZE_OF_ARRAY_ENTITY1);
                                                                                ARRAY_POS += SIZE_OF_ARRAY_ENTITY1;

                                                                            }
                                                                        }
                                                                        else if (TEMP.IsClass)
                                                                        {
                                                                            // The Ipay_defs layout is looked up from the field
                                                                            // type's name, and ipay_defs always gets Occurs
                                                                            // entries.
                                                                            Type IPAY_TYPE = DataAccess.CreateType(Helper.GetNameOfInstance(TEMP.Name));
                                                                            NEW_PARM_DATA.ipay_defs = new Ipay_defs[ELEMENT_ATTR_CHILD.Occurs];
                                                                            int ARRAY_POS = ELEMENT_ATTR_CHILD.Position + LOOP_POSITION(j, SIZE_OF_ARRAY_ENTITY);
                                                                            Ipay_defs PARM_DATA_IPAY = null;
                                                                            Type MULTIPLE_PARM_DATA_L = null;
                                                                            for (int k = 0; k < NEW_PARM_DATA.ipay_defs.Length; k++)
                                                                            {
                                                                                PARM_DATA_IPAY = new Ipay_defs();
                                                                                FieldInfo[] PARAM_DATA_FIELDS_IPAY = IPAY_TYPE.GetFields();
                                                                                foreach (FieldInfo DATAS in PARAM_DATA_FIELDS_IPAY)
                                                                                {
                                                                                    // GetEntityData advances ARRAY_POS by reference, so
                                                                                    // each field and each entry continues from where the
                                                                                    // previous read stopped.
                                                                                    SetIpayData(DATAS.Name, Serializer.GetEntityData(Line_Char, ref ARRAY_POS, DATAS, out MULTIPLE_PARM_DATA_L), ref PARM_DATA_IPAY);
                                                                                }
                                                                                (NEW_PARM_DATA.ipay_defs[k]) = PARM_DATA_IPAY;
                                                                                PARM_DATA_IPAY = null;
                                                                            }
                                                                        }

                                                                    }

                                                                }

                                                            }
                                                        }
                                                    }
                                                }
                                                RESULT_ARRAY.SetValue(NEW_PARM_DATA, j);
                                            }
                                        }

                                        // The built ParmData array replaces the slot, and slot 3
                                        // is then converted by the caller.
                                        Resp[II] = RESULT_ARRAY;

                                    }
                                }
                            }
                        }
                    }

                }

                // The same reference is also kept in Resp until the next call replaces it.
                return Resp;

            }
            return null;
        }
        /// <summary>
        /// *Get ParamSolekManpik Object From file
        /// *Using Specific parsing techniques allow us to create ParamSolekManpik Object From Input File
        /// *Exceptions are Logged
        /// *@return may return null in an event of Exception
        /// </summary>
        /// <returns></returns>
        private ParamSolekManpikInfo GET_PARAMS_SOLEK_MANPIK()
        {

            if (string.IsNullOrEmpty(FILE_PATH))
            {
                return null;
            }
            Type T_SOLEK = null;
            Assembly A_SOLEK = DataAccess.CreateParamSolekManpik(ref T_SOLEK);
            object O = null;
            if (A_SOLEK != null && T_SOLEK != null)
            {

                try
                {
                    // Blank lines are dropped, and every remaining line is treated as a full
                    // record.
                    IEnumerable<string> records = File.ReadAllLines(FILE_PATH).Where(line => !string.IsNullOrWhiteSpace(line));
                    foreach (string record in records)
                    {
                        // No object is passed in, so each line builds a new object and only the
                        // last one is kept.
                        O = GetParamSolekManpikTypes1(record, T_SOLEK);
                    }
                    // A file with no non-blank lines leaves O null, so the method returns null.
                    return (ParamSolekManpikInfo)O;
                }
                catch (Exception ex)
                {
                    Helper.WriteLog(ex.Message);
                    return null;
                }
            }
            return null;
        }
        /// <summary>
        /// *Get ParamSolekManpik Object From file
        /// *Using Specific parsing techniques allow us to create ParamSolekManpik Object From Input File
        /// *Exceptions are Logged
        /// *@return may return null in an event of Exception
        /// </summary>
        /// <returns></returns>
        private ParamSolekManpikInfo GET_PARAMS_SOLEK_MANPIK1()
        {

            if (string.IsNullOrEmpty(FILE_PATH))
            {
                return null;
            }
            Type T_SOLEK = null;
            Assembly A_SOLEK = DataAccess.CreateParamSolekManpik(ref T_SOLEK);
            ParamSolekManpikInfo O = null;
            if (A_SOLEK != null && T_SOLEK != null)
            {

                try
                {
                    // The query is deferred, so lines are parsed during the foreach below. Failed
                    // conversions of slots 1 to 3 throw there, are logged, and make the method
                    // return null.
                    var resultat = File.ReadAllLines(FILE_PATH).Where(line => !string.IsNullOrWhiteSpace(line)).Select(line => new { SolekRecord = line, Params = GetParamSolekManpikTypes(line, T_SOLEK) }).Select(d => new ParamSolekManpikInfo()
                    {
                        No_entries = (int)Convert.ChangeType(d.Params[1], typeof(int)),
                        parm_upd_date = (DateTime)Convert.ChangeType(d.Params[2], typeof(DateTime)),
                        parmData = (ParmData[])Convert.ChangeType(d.Params[3], typeof(ParmData[]))
                    });
                    // Each record is copied into a new object, so only the last non-blank line's
                    // values are returned.
                    foreach (ParamSolekManpikInfo d in resultat)
                    {
                        O = new ParamSolekManpikInfo();
                        ((ParamSolekManpikInfo)O).No_entries = d.No_entries;
                        ((ParamSolekManpikInfo)O).parm_upd_date = d.parm_upd_date;
                        ((ParamSolekManpikInfo)O).parmData = d.parmData;


                    }
                    // The header is not set here; GetParamSolekManpik1 would attach it if it used
                    // this reader.
                    return (ParamSolekManpikInfo)O;
                }
                catch (Exception ex)
                {
                    Helper.WriteLog(ex.Message);
                    return null;
                }
            }
            return null;
        }
        /// <summary>
        /// *
        /// *This Methos Used To Check The Name of The Field In 
        /// *The Object ParamSolekManpik and Get its data from Input ParmData SubObject
        /// Accordingly.
        /// *If The Check Is Done and The Field is TYPE that of an array Then 
        /// *We Read All The Array Data (Not Just the First)
        /// *Else We Find Its Corresponding Data And Return a Formated String With It.
        /// *If The Name Field Not Exists or EMPTY Then We Return null Instead.
        /// *If Exception Thrown We Log it And return null.
        /// *
        /// </summary>
        /// <param name="paramSolekManpik">
        /// *The Data from ParmData Class
        /// </param>
        /// <param name="NAME">The NAME of The Field for Which The Input Is Readed</param>
        /// <returns></returns> Formated StringExtracted.
        private string GetParamParmDataByName(ParmData paramSolekManpik, string NAME, int arr_length = 0)
        {
            // A null element or empty name returns null. Names not listed below, the numbered
            // fillers among them, also return null.
            if (!string.IsNullOrEmpty(NAME) && paramSolekManpik != null)
            {
                try
                {
                    switch (NAME)
                    {
                        case "manpik":
                            {
                                return paramSolekManpik.manpik.ToString();
                            }
                        case "brand":
                            {
                                return paramSolekManpik.brand.ToString();
                            }
                        case "solek":
                            {
                                return paramSolekManpik.solek.ToString();
                            }
                        case "cash_auth":
                            {

                                return paramSolekManpik.cash_auth.ToString();
                            }
                        case "cashback_auth":
                            {
                                return paramSolekManpik.cashback_auth.ToString();
                            }

                        case "comp_retailer_num":
                            {
                                return paramSolekManpik.comp_retailer_num.ToString();
                            }
                        case "telephon_company":
                            {
                                return paramSolekManpik.telephon_company.ToString();
                            }
                        case "UFL":
                            {
                                return paramSolekManpik.UFL.ToString();
                            }
                        case "floor_limit":
                            {
                                return paramSolekManpik.floor_limit.ToString();
                            }
                        case "frequency":
                            {
                                return paramSolekManpik.frequency.ToString();
                            }
                        case "foreign_curr":
                            {
                                return paramSolekManpik.foreign_curr.ToString();
                            }
                        case "payment_auth":
                            {
                                return paramSolekManpik.payment_auth.ToString();
                            }
                        case "phone_auth":
                            {
                                return paramSolekManpik.phone_auth.ToString();
                            }
                        case "debit_imm_auth":
                            {
                                return paramSolekManpik.debit_imm_auth.ToString();
                            }
                        case "top_up_units":
                            {
                                return paramSolekManpik.top_up_units.ToString();
                            }
                        case "no_transac_inq":
                            {
                                return paramSolekManpik.no_transac_inq.ToString();
                            }
                        case "small_amount_inq":
                            {
                                return paramSolekManpik.small_amount_inq.ToString();
                            }
                        case "add_on_param":
                            {
                                return paramSolekManpik.add_on_param.ToString();
                            }
                        case "indx_pay_auth":
                            {
                                return paramSolekManpik.indx_pay_auth.ToString();
                            }
                        case "offer_auth":
                            {
                                return paramSolekManpik.offer_auth.ToString();
                            }
                        case "codes_auth":
                            {
                                return paramSolekManpik.codes_auth.ToString();
                            }
                        case "deferred_auth":
                            {
                                return paramSolekManpik.deferred_auth.ToString();
                            }

                        case "ragil_auth":
                            {
                                return paramSolekManpik.ragil_auth.ToString();
                            }
                        case "refund_auth":
                            {
                                return paramSolekManpik.refund_auth.ToString();
                            }

                        case "floor_method":
                            {
                                return paramSolekManpik.floor_method.ToString();
                            }
                        case "gift_list_def":
                            {

                                // arr_length is passed through so the array text uses the width
                                // supplied from the attribute Size.
                                return Serializer.GetArrToString(paramSolekManpik.gift_list_def, arr_length);
                            }
                        case "sug2_auth":
                            {
                                return paramSolekManpik.sug2_auth.ToString();
                            }
                        case "must_cvv":
                            {
                                return paramSolekManpik.must_cvv.ToString();
                            }
                        case "must_tz":
                            {
                                return paramSolekManpik.must_tz.ToString();
                            }
                        case "stnd_ordr_auth":
                            {
                                return paramSolekManpik.stnd_ordr_auth.ToString();
                            }
                        case "credit_auth":
                            {
                                return paramSolekManpik.credit_auth.ToString();
                            }
                        case "credit_min_no_pay":
                            {
                                return paramSolekManpik.credit_min_no_pay.ToString();
                            }
                        case "credit_max_no_pay":
                            {
                                return paramSolekManpik.credit_max_no_pay.ToString();
                            }
                        case "min_amount":
                            {
                                return paramSolekManpik.min_amount.ToString();
                            }
                        case "no_pause_over_floor":
                            {
                                return paramSolekManpik.no_pause_over_floor.ToString();
                            }
                        case "tip_auth":
                            {
                                return paramSolekManpik.tip_auth.ToString();
                            }
                        case "max_no_pay":
                            {
                                return paramSolekManpik.max_no_pay.ToString();
                            }
                        case "top_up_auth":
                            {
                                return paramSolekManpik.top_up_auth.ToString();
                            }
                        case "keyed_auth":
                            {
                                return paramSolekManpik.keyed_auth.ToString();
                            }
                        case "mobile_auth":
                            {
                                return paramSolekManpik.mobile_auth.ToString();
                            }
                        case "service_code_587":
                            {
                                return paramSolekManpik.service_code_587.ToString();
                            }
                        case "receipt":
                            {
                                return paramSolekManpik.receipt.ToString();
                            }
                        case "min_receipt_sum":
                            {
                                return paramSolekManpik.min_receipt_sum.ToString();
                            }
                        case "no_tran_log":
                            {
                                return paramSolekManpik.no_tran_log.ToString();
                            }
                        case "must_avs":
                            {
                                return paramSolekManpik.must_avs.ToString();
                            }
                        case "ipay_defs":
                            {

                                // The three fields of each Ipay_defs entry are written back to
                                // back for every entry in the array.
                                return IpayDefsToString(paramSolekManpik.ipay_defs);
                            }
                        case "online_only_brand":
                            {
                                return paramSolekManpik.online_only_brand.ToString();
                            }
                        case "due_date_auth":
                            {
                                return paramSolekManpik.due_date_auth.ToString();
                            }
                        case "filler":
                            {
                                return paramSolekManpik.filler.ToString();

                            }


                    }
                }
                catch (Exception ex)
                {
                    Helper.WriteLog(ex.Message);
                }
            }

            // Reached for unmatched names and after a logged exception, so callers cannot tell the
            // two apart.
            return null;
        }
        /// <summary>
        /// String Format String Data From Array of Objects Ipay_defs
        /// </summary>
        /// <param name="arr">Array of Ipay_defs</param>
        /// <returns>Formated Data</returns>
        private string IpayDefsToString(Ipay_defs[] arr)
        {
            // A null or empty array gives an empty string rather than null, so appending it adds
            // nothing.
            StringBuilder SB = new StringBuilder();
            if (arr != null && arr.Length > 0)
            {
                Type T = null;
                Assembly AS = DataAccess.CreateIpay_defs(ref T);
                if (T != null && AS != null)
                {

                    // Widths come from the Ipay_defs field metadata, so each value is padded to
                    // the width the reader expects.
                    FieldInfo[] ARRFIELD = T.GetFields();
                    int ai = 0, aif = 0, mo = 0;
                    foreach (FieldInfo F in ARRFIELD)
                    {
                        switch (F.Name)
                        {
                            case "ipay_code":
                                {
                                    ai = Serializer.GetSizeOfField(F);
                                    break;
                                }
                            case "ipay_credit_terms":
                                {
                                    aif = Serializer.GetSizeOfField(F);
                                    break;
                                }
                            case "moadon_check":
                                {
                                    mo = Serializer.GetSizeOfField(F);
                                    break;
                                }
                        }
                    }
                    // All three widths must be found and positive. If any is missing, no entries
                    // are written and the result is empty.
                    if (ai > 0 && aif > 0 && mo > 0)
                    {
                        // Entries are written in array order with numeric formatting, matching the
                        // read order in GetEntityData.
                        for (int i = 0; i < arr.Length; i++)
                        {
                            SB.Append(Helper.GetFormatData(arr[i].ipay_code.ToString(), ai, true, true));
                            SB.Append(Helper.GetFormatData(arr[i].ipay_credit_terms.ToString(), aif, true, true));
                            SB.Append(Helper.GetFormatData((arr[i].moadon_check).ToString(), mo, true, true));
                        }
                    }
                }
            }
            return SB.ToString();
        }
        /// <summary>
        /// *
        /// *This Methos Used To Check The Name of The Field In 
        /// *The Object ParamSolekManpik and Get its data from Input ParamSolekManpik Subject
        /// Accordingly.
        /// *We Find Its Corresponding Data And Return a Formated String With It.
        /// *If The Name Field Not Exists or EMPTY Then We Return null Instead.
        /// *If Exception Thrown We Log it And return null.
        /// *
        /// </summary>
        /// <param name="paramSolekManpik">
        /// *The Data from ParamSolekManpik Class
        /// </param>
        /// <param name="NAME">The NAME of The Field for Which The Input Is Readed</param>
        /// <returns></returns> The Data Corresponding to NAME INput Param From The ParamSolekManpik Subjetcs `Formated-String Value
        private string GetParamSolekManpikByName(ParamSolekManpikInfo paramSolekManpik, string NAME)
        {
            // Only two names are handled. Every other field name returns null, so those fields get
            // no value text.
            if (!string.IsNullOrEmpty(NAME) && paramSolekManpik != null)
            {
                try
                {
                    switch (NAME)
                    {

                        case "No_entries":
                            {
                                return (paramSolekManpik.No_entries.ToString());
                            }

                        case "parm_upd":
                            {
                                // ToShortDateString follows the current culture's short date
                                // pattern, so the text depends on the machine's culture settings.
                                return paramSolekManpik.parm_upd_date.ToShortDateString();
                            }


                    }
                }
                catch (Exception ex)
                {
                    Helper.WriteLog(ex.Message);
                }
            }


            // Null here makes the formatter get a null value for the field.
            return null;
        }
        /// <summary>
        /// Set and Store data To the Object Ipay_defs
        /// </summary>
        /// <param name="NAME">The Name Of the Var To Set its respective Input</param>
        /// <param name="data">The Data Set to be Placed inside</param>
        /// <param name="P_DATA">The Pointer To the Object immplementing Ipay_defs.cs</param>
        private void SetIpayData(string NAME, string data, ref Ipay_defs P_DATA)
        {
            // Matching is case-sensitive, and names other than the three below are ignored
            // silently.
            if (!string.IsNullOrEmpty(NAME))
            {
                try
                {
                    switch (NAME)
                    {

                        case "ipay_code":
                            {
                                // Convert.ToInt32 returns 0 for a null string and allows leading
                                // and trailing spaces, so padded slices parse. Other non-numeric
                                // text throws and is logged, leaving the field unchanged.
                                P_DATA.ipay_code = (Convert.ToInt32(data));
                                break;
                            }
                        case "ipay_credit_terms":
                            {
                                P_DATA.ipay_credit_terms = (Convert.ToInt32(data));
                                break;
                            }
                        case "moadon_check":
                            {
                                P_DATA.moadon_check = (Convert.ToInt32(data));
                                break;
                            }


                    }
                }
                catch (Exception ex)
                {
                    // A null P_DATA also ends up here, because the assignment throws inside the
                    // try.
                    Helper.WriteLog(ex.Message);
                }

            }
        }
        /// <summary>
        /// Set And Store data to Object Of implemetation ParmData.cs
        /// </summary>
        /// <param name="NAME">Name of the Input</param>
        /// <param name="data">Data To Be Set Inside</param>
        /// <param name="P_DATA">Pointer That Reference The Main Object Implementing ParmData.cs</param>
        private void SetObjectData(string NAME, string data, ref ParmData P_DATA)
        {
            // Maps a field name from the reflected ParmData layout to a typed assignment. Unknown
            // names are ignored, and a conversion failure is logged and leaves the field as it
            // was.
            if (!string.IsNullOrEmpty(NAME))
            {
                try
                {
                    switch (NAME)
                    {

                        case "manpik":
                            {
                                (P_DATA.manpik) = Convert.ToInt32(data);
                                break;
                            }
                        case "brand":
                            {
                                P_DATA.brand = Convert.ToInt32(data);
                                break;
                            }
                        case "solek":
                            {
                                P_DATA.solek = Convert.ToInt32(data);
                                break;
                            }
                        case "cash_auth":
                            {
                                P_DATA.cash_auth = Convert.ToInt32(data);
                                break;
                            }
                        case "cashback_auth":
                            {
                                P_DATA.cashback_auth = Convert.ToInt32(data);
                                break;
                            }
                        case "comp_retailer_num":
                            {
                                P_DATA.comp_retailer_num = Convert.ToInt32(data);
                                break;
                            }
                        case "telephon_company":
                            {
                                // telephon_company is kept as text, so its slice is stored without
                                // numeric conversion.
                                P_DATA.telephon_company = (data);
                                break;
                            }
                        case "UFL":
                            {
                                P_DATA.UFL = Convert.ToInt32(data);
                                break;
                            }
                        case "floor_limit":
                            {
                                P_DATA.floor_limit = Convert.ToInt32(data);
                                break;
                            }
                        case "frequency":
                            {
                                P_DATA.frequency = Convert.ToInt32(data);
                                break;
                            }
                        case "foreign_curr":
                            {
                                P_DATA.foreign_curr = Convert.ToInt32(data);
                                break;
                            }
                        case "payment_auth":
                            {
                                P_DATA.payment_auth = Convert.ToInt32(data);
                                break;
                            }
                        case "phone_auth":
                            {
                                P_DATA.phone_auth = Convert.ToInt32(data);
                                break;
                            }
                        case "debit_imm_auth":
                            {
                                P_DATA.debit_imm_auth = Convert.ToInt32(data);
                                break;
                            }
                        case "top_up_units":
                            {
                                P_DATA.top_up_units = Convert.ToInt32(data);
                                break;
                            }
                        case "filler":
                            {
                                // ToString on a null slice throws and is logged, so the filler
                                // keeps its previous value.
                                P_DATA.filler = data.ToString();
                                break;
                            }
                        case "no_transac_inq":
                            {
                                P_DATA.no_transac_inq = Convert.ToInt32(data);
                                break;
                            }
                        case "small_amount_inq":
                            {
                                P_DATA.small_amount_inq = Convert.ToInt32(data);
                                break;
                            }
                        case "add_on_param":
                            {
                                P_DATA.add_on_param = Convert.ToInt32(data);
                                break;
                            }
                        case "indx_pay_auth":
                            {
                                P_DATA.indx_pay_auth = Convert.ToInt32(data);
                                break;
                            }
                        case "offer_auth":
                            {
                                P_DATA.offer_auth = Convert.ToInt32(data);
                                break;
                            }
                        case "codes_auth":
                            {
                                P_DATA.codes_auth = data;
                                break;
                            }
                        case "deferred_auth":
                            {
                                P_DATA.deferred_auth = Convert.ToInt32(data);
                                break;
                            }
                        case "filler1":
                            {
                                P_DATA.filler1 = data.ToString();
                                break;
                            }
                        case "ragil_auth":
                            {
                                P_DATA.ragil_auth = Convert.ToInt32(data);
                                break;
                            }
                        case "refund_auth":
                            {
                                P_DATA.refund_auth = Convert.ToInt32(data);
                                break;
                            }
                        case "filler2":
                            {
                                P_DATA.filler2 = data.ToString();
                                break;
                            }
                        case "floor_method":
                            {
                                P_DATA.floor_method = Convert.ToInt32(data);
                                break;
                            }
                        case "sug2_auth":
                            {
                                P_DATA.sug2_auth = Convert.ToInt32(data);
                                break;
                            }
                        case "must_cvv":
                            {
                                P_DATA.must_cvv = Convert.ToInt32(data);
                                break;
                            }
                        case "must_tz":
                            {
                                P_DATA.must_tz = Convert.ToInt32(data);
                                break;
                            }
                        // The layout name "recurrent_auth" is stored in the stnd_ordr_auth field;
                        // the writer reads that field back under the name "stnd_ordr_auth".
                        case "recurrent_auth":
                            {
                                P_DATA.stnd_ordr_auth = Convert.ToInt32(data);
                                break;
                            }
                        case "credit_auth":
                            {
                                P_DATA.credit_auth = Convert.ToInt32(data);
                                break;
                            }
                        case "credit_min_no_pay":
                            {
                                P_DATA.credit_min_no_pay = Convert.ToInt32(data);
                                break;
                            }
                        case "credit_max_no_pay":
                            {
                                P_DATA.credit_max_no_pay = Convert.ToInt32(data);
                                break;
                            }
                        case "min_amount":
                            {
                                // min_amount is converted as a 64-bit value, so amounts above the
                                // Int32 range are accepted here.
                                P_DATA.min_amount = Convert.ToInt64(data);
                                break;
                            }
                        case "no_pause_over_floor":
                            {
                                P_DATA.no_pause_over_floor = Convert.ToInt32(data);
                                break;
                            }
                        case "tip_auth":
                            {
                                P_DATA.tip_auth = Convert.ToInt32(data);
                                break;
                            }
                        case "max_no_pay":
                            {
                                P_DATA.max_no_pay = Convert.ToInt32(data);
                                break;
                            }
                        case "top_up_auth":
                            {
                                P_DATA.top_up_auth = Convert.ToInt32(data);
                                break;
                            }
                        case "keyed_auth":
                            {
                                P_DATA.keyed_auth = Convert.ToInt32(data);
                                break;
                            }
                        case "mobile_auth":
                            {
                                P_DATA.mobile_auth = Convert.ToInt32(data);
                                break;
                            }
                        case "service_code_587":
                            {
                                P_DATA.service_code_587 = Convert.ToInt32(data);
                                break;
                            }
                        case "receipt":
                            {
                                P_DATA.receipt = Convert.ToInt32(data);
                                break;
                            }
                        case "min_receipt_sum":
                            {
                                P_DATA.min_receipt_sum = Convert.ToInt32(data);
                                break;
                            }
                        case "no_tran_log":
                            {
                                P_DATA.no_tran_log = Convert.ToInt32(data);
                                break;
                            }
                        case "must_avs":
                            {
                                P_DATA.must_avs = Convert.ToInt32(data);
                                break;
                            }
                        case "filler3":
                            {
                                P_DATA.filler3 = data.ToString();
                                break;
                            }

                        case "online_only_brand":
                            {
                                P_DATA.online_only_brand = Convert.ToInt32(data);
                                break;
                            }
                        // The layout name "top_up_currency" is stored in due_date_auth, which the
                        // writer emits under "due_date_auth".
                        case "top_up_currency":
                            {
                                P_DATA.due_date_auth = Convert.ToInt32(data);
                                break;
                            }
                        case "filler4":
                            {
                                P_DATA.filler4 = data.ToString();
                                break;
                            }
                    }




                }
                catch (Exception ex)
                {
                    // Only the failing field is skipped. The caller continues with the next field
                    // of the same element.
                    Helper.WriteLog(ex.Message);
                }
            }


        }

    }




}
