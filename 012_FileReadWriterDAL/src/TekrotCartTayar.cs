/*
 * Reads and writes a TekrotCartTayarInfo_4_4 record kept in a text file, either through
 * GenericData with the record type that DALFactory.DataAccess supplies, or through the
 * reflection-based reader and writer in the lower half of the class. Every public read or write
 * first resolves the mutable FILE_PATH field, from a caller path via GetFilePath or by joining it
 * with the working directory, and later steps use that field rather than a local, so calls on one
 * instance affect each other's path. Writers read the stored record first and overwrite it only
 * when nothing usable was read or the stored record compares greater than the new one.
 * GET_CART_TAYAR needs FILE_PATH already resolved, which GetTekrotCartTayar1 does before calling
 * it. The line parser shares its read offset across its recursive calls through INDEX_POSITION.
 */
using System;
using System.Linq;
using IDAL;
using PRUtility;

namespace FileReadWriterDAL
{

    public class TekrotCartTayar : ITekrotCartTayar
    {
        /// <summary>
        /// Starts as the configured file name and is replaced by the resolved path on every read or
        /// write, so a later call with no FP resolves from the previous result rather than from the
        /// configuration value.
        /// </summary>
        private String FILE_PATH;
        /// <summary>
        /// Read once in the constructor; null when the setting is absent or the configuration
        /// cannot be read.
        /// </summary>
        private String WD;//working directory

        /// <summary>
        /// Character offset used by TekrotCartTayarTypes while parsing array entries; a value of 0
        /// or below means fields are read with SetObjectData at offset 0 instead of by running
        /// position, and it is set back to -1 after each array and each file line.
        /// </summary>
        public int INDEX_POSITION { get; set; }
        public TekrotCartTayar()
        {
            INDEX_POSITION = -1;
            // Any failure while reading the configuration, not only a missing key, falls back to
            // the same default file name.
            try
            {
                FILE_PATH = String.IsNullOrEmpty(System.Configuration.ConfigurationManager.AppSettings["TekrotCartTayar"]) ? "1204.txt" : System.Configuration.ConfigurationManager.AppSettings["TekrotCartTayar"];
            }
            catch
            {
                FILE_PATH = "1204.txt";
            }
            try
            {
                WD = System.Configuration.ConfigurationManager.AppSettings["WorkingDirectory"];
            }
            catch
            {
                WD = null;
            }

        }

        /// <summary>
        /// Resolves FILE_PATH, then deserializes the whole file through GenericData.GET_OBJECT with
        /// the factory's record type; Err ends as GET_OBJECT's message, or as the path error when
        /// no path could be resolved, and null comes back when the type or the object is missing.
        /// </summary>
        public Model.TekrotCartTayarInfo_4_4 GetTekrotCartTayar(out String Err, String FP = null)
        {
            Err = "";
            if (FP != null)
            {
                try
                {
                    // An exception from path resolution becomes Err and clears FILE_PATH, so the
                    // check below returns the path error in place of that message.
                    GetFilePath(FP, out Err);
                }
                catch (Exception ex)
                {
                    Err = ex.Message;
                    FILE_PATH = null;
                }

            }
            else
            {
                FILE_PATH = Helper.GetfullPath(FILE_PATH, WD);
            }

            if (String.IsNullOrEmpty(FILE_PATH))
            {
                Err = "ERROR: Path to File not found...";
                return null;
            }
            // A freshly constructed HeaderInfo, not one read from the file, so the non-null test
            // below depends only on CI.
            Model.HeaderInfo HI = new Model.HeaderInfo();

            GenericData GD = new GenericData();
            Type T = null;

            DALFactory.DataAccess.GetAssemblyTypeTekrotCartTayar(ref T);
            if (String.IsNullOrEmpty(FILE_PATH) || T == null)
            {
                return null;
            }

            Model.TekrotCartTayarInfo_4_4 CI = GD.GET_OBJECT<Model.TekrotCartTayarInfo_4_4>(T, FILE_PATH, out Err);

            if (CI != null && HI != null)
            {
                CI.header = HI;
                return CI;
            }
            return null;
        }

        /// <summary>
        /// An existing directory gets the current file name appended; anything else, including a
        /// path that does not exist yet, becomes FILE_PATH as given. An empty FP leaves FILE_PATH
        /// and Err unchanged.
        /// </summary>
        private void GetFilePath(String FP, out String Err)
        {
            Err = "";
            if (!String.IsNullOrEmpty(FP))
            {
                System.IO.FileAttributes? FA = null;
                try
                {
                    // GetAttributes throws for a path that does not exist; FA then stays null, and
                    // null & Directory is null, which compares unequal to Directory, so the next
                    // branch takes a missing path as a file name.
                    FA = System.IO.File.GetAttributes(FP);
                }
                catch
                {
                    FA = null;
                }

                if ((FA & System.IO.FileAttributes.Directory) != System.IO.FileAttributes.Directory)
                {
                    FILE_PATH = FP;
                    return;
                }

                // Example: FP "D:\data" with FILE_PATH "1204.txt" gives "D:\data\1204.txt"; when
                // FILE_PATH is empty or ends in a separator, GetFileName yields nothing and the
                // directory gets Data.txt instead.
                if ((FA & System.IO.FileAttributes.Directory) == System.IO.FileAttributes.Directory && !String.IsNullOrEmpty(FILE_PATH) && !String.IsNullOrEmpty(System.IO.Path.GetFileName(FILE_PATH)))
                {
                    FILE_PATH = System.IO.Path.Combine(FP, System.IO.Path.GetFileName(FILE_PATH));
                    return;
                }

                FILE_PATH = System.IO.Path.Combine(FP, "Data.txt");
            }
        }
        /// <summary>
        /// Resolves the path like the reader, compares with the stored record and writes T_TAYAR
        /// whole through GenericData.WriteToGenericObject, returning its result. Any exception,
        /// including the ApplicationException for an unresolved path, is logged and gives false.
        /// </summary>
        public Boolean WriteToTekrotCartTayar(Model.TekrotCartTayarInfo_4_4 T_TAYAR, String FP = null)
        {
            String Err = "";
            try
            {
                if (FP != null)
                {
                    try { GetFilePath(FP, out Err); }
                    catch { throw; }
                }
                else
                {
                    FILE_PATH = Helper.GetfullPath(FILE_PATH, WD);
                }

                if (String.IsNullOrEmpty(FILE_PATH))
                {
                    throw new ApplicationException("ERROR: Path to File not found...");
                }
                // Reads from the path that was just resolved, passed on as FP.
                Model.TekrotCartTayarInfo_4_4 TI = GetTekrotCartTayar(out Err, FILE_PATH);
                // Writes when nothing was read because the file does not exist or the read
                // reported no error, or when the stored record compares greater than T_TAYAR;
                // otherwise nothing is written and the method returns true.
                if ((TI == null && Helper.IsFileNotExist(Err)) || (TI == null && String.IsNullOrWhiteSpace(Err)) || TI.CompareTo(T_TAYAR) > 0)
                {

                    Type T = null;

                    DALFactory.DataAccess.GetAssemblyTypeTekrotCartTayar(ref T);
                    GenericData GD = new GenericData();
                    if (T != null && !String.IsNullOrEmpty(FILE_PATH))
                    {
                        return GD.WriteToGenericObject(T_TAYAR, T, FILE_PATH);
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
        /// Parses a record from an in-memory string instead of a file; blank input gives null, and
        /// IS_TANDEM is handed unchanged to GET_OBJECT_DATA.
        /// </summary>
        public Model.TekrotCartTayarInfo_4_4 GetObject(String DATA, bool IS_TANDEM = false)
        {
            if (String.IsNullOrWhiteSpace(DATA))
            {
                return null;
            }
            Model.HeaderInfo HI = new Model.HeaderInfo();

            GenericData GD = new GenericData();
            Type T = null;
            Model.TekrotCartTayarInfo_4_4 OO = null;
            DALFactory.DataAccess.GetAssemblyTypeTekrotCartTayar(ref T);
            if (T == null)
            {
                return null;
            }
            try
            {
                OO = GD.GET_OBJECT_DATA<Model.TekrotCartTayarInfo_4_4>(T, DATA.ToCharArray(), IS_TANDEM);
                if (OO != null && HI != null)
                {
                    OO.header = HI;
                    return OO;
                }
                return null;

            }
            catch (Exception e)
            {
                // The exception is only logged; the return below then yields OO as assigned so
                // far, which is still null if GET_OBJECT_DATA itself threw.
                Helper.WriteLog(e.Message);
            }
            return OO;
        }

        /// <summary>
        /// Serializes d back to its text form with the same factory type; null when the type is
        /// unavailable or serialization throws.
        /// </summary>
        public String GetDataFromObject(Model.TekrotCartTayarInfo_4_4 d)
        {
            try
            {
                Type T = null;
                DALFactory.DataAccess.GetAssemblyTypeTekrotCartTayar(ref T);
                GenericData GD = new GenericData();
                if (T != null)
                {
                    return GD.GetFromoGenericObject(d, T);
                }
                return null;
            }
            catch (Exception e)
            {
                Helper.WriteLog(e.Message);
                return null;
            }
        }

        /// <summary>
        /// Unlike GetTekrotCartTayar, fills header from the file through Header.GetHeader and
        /// parses the body with the reflection reader GET_CART_TAYAR; returns null unless both give
        /// a result, and the header's error text is discarded.
        /// </summary>
        public Model.TekrotCartTayarInfo_4_4 GetTekrotCartTayar1()
        {
            String Err = "";
            Header HD = new Header();
            // Has to run before GET_CART_TAYAR, which reads FILE_PATH exactly as it stands.
            FILE_PATH = Helper.GetfullPath(FILE_PATH, WD);
            Model.HeaderInfo HI = HD.GetHeader(FILE_PATH, out Err);
            Model.TekrotCartTayarInfo_4_4 CI = GET_CART_TAYAR();
            if (CI != null && HI != null)
            {
                CI.header = HI;
                return CI;
            }
            return null;
        }

        /// <summary>
        /// Builds the output text itself: header through Header.GetWriteHeaderData, then every
        /// other public field of the factory type in the order GetFields returns them, all written
        /// in one call to Helper.WriteDataToFiles. Null input gives false.
        /// </summary>
        public Boolean WriteToTekrotCartTayar1(Model.TekrotCartTayarInfo_4_4 T_TAYAR)
        {
            String Err = "";
            if (T_TAYAR == null)
            {
                return false;
            }
            try
            {

                // Called without FP, so this read also re-resolves FILE_PATH against the working
                // directory, and the write below goes to the path it leaves.
                Model.TekrotCartTayarInfo_4_4 TI = GetTekrotCartTayar(out Err);
                // A failed read of an existing file throws here, and that exception is caught
                // below as a false result.
                if ((TI == null && Helper.IsFileNotExist(Err)) || (TI == null && String.IsNullOrWhiteSpace(Err)) || TI.CompareTo(T_TAYAR) > 0)
                {
                    if (String.IsNullOrEmpty(FILE_PATH))
                    {
                        return false;
                    }
                    Type TT = null;
                    System.Reflection.Assembly A = DALFactory.DataAccess.GetAssemblyTypeTekrotCartTayar(ref TT);
                    System.Text.StringBuilder S_B = new System.Text.StringBuilder();
                    if (TT != null && A != null)
                    {
                        foreach (System.Reflection.FieldInfo F_INFO in TT.GetFields())
                        {
                            if (F_INFO.Name == "header")
                            {
                                Header HD = new Header();
                                HD.GetWriteHeaderData(T_TAYAR.header, ref S_B);
                            }
                            else
                            {
                                GetWriteTecrotShitaOneData(T_TAYAR, F_INFO, A, TT, ref S_B);
                            }
                        }
                        // An empty builder means no field produced text; then no file is written
                        // and the method still returns true.
                        if (S_B != null && S_B.Length > 0)
                        {
                            Helper.WriteDataToFiles(FILE_PATH, S_B.ToString(), 1255);
                        }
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
        /// Appends one field of T_TAYAR in fixed-width form: a string or primitive value is
        /// formatted to its StructElementAttribute Size, and an array is walked element by element,
        /// appending each non-array sub-field that carries the attribute at that sub-field's own
        /// Size. Fields without the attribute, arrays nested in entries and any other field type
        /// append nothing.
        /// </summary>
        private void GetWriteTecrotShitaOneData(Model.TekrotCartTayarInfo_4_4 T_TAYAR, System.Reflection.FieldInfo NEXT_FIELD, System.Reflection.Assembly H_ASS, Type H_TYPE, ref System.Text.StringBuilder S_B)
        {
            Type NEXT_FIELD_TYPE = StructSerializer.Serializer.GetFieldType(NEXT_FIELD);
            var userAttrs = NEXT_FIELD.GetCustomAttributes(typeof(StructSerializer.StructElementAttribute), false);
            if (userAttrs != null)
            {
                foreach (var attr in userAttrs)
                {
                    var elemAttr = attr as StructSerializer.StructElementAttribute;
                    if (elemAttr != null)
                    {
                        if (NEXT_FIELD_TYPE == typeof(String) || NEXT_FIELD_TYPE.IsPrimitive)
                        {
                            // Convert.ToString turns a null field value into an empty string, so a
                            // null string field is formatted rather than failing.
                            S_B.Append(Helper.GetFormatData(Convert.ToString(NEXT_FIELD.GetValue(T_TAYAR)), elemAttr.Size, true, true));
                        }
                        else if (NEXT_FIELD_TYPE.IsArray)
                        {
                            var fT = StructSerializer.Serializer.GetFieldType(NEXT_FIELD);

                            var ARRR = (object[])NEXT_FIELD.GetValue(T_TAYAR);
                            for (int N = 0; N < ARRR.Length; N++)
                            {
                                var FFF = ARRR[N].GetType().GetFields();
                                foreach (var subF in FFF)
                                {
                                    var subFt = StructSerializer.Serializer.GetFieldType(subF);
                                    var GG = subF.GetCustomAttributes(typeof(StructSerializer.StructElementAttribute), false);
                                    if (GG != null && GG.Length > 0)
                                    {
                                        foreach (var attribute in GG)
                                        {
                                            var elementAttr = attribute as StructSerializer.StructElementAttribute;
                                            if (elementAttr != null)
                                            {
                                                if (!subFt.IsArray)
                                                {
                                                    S_B.Append(Helper.GetFormatData(subF.GetValue(ARRR[N]).ToString(), elementAttr.Size, true, true));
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
        /// Parses FILE_PATH line by line with TekrotCartTayarTypes, skipping blank lines; each line
        /// builds a new object that replaces the previous one, so only the last non-blank line is
        /// returned. A file with no such line gives null, and read failures are logged and give
        /// null.
        /// </summary>
        public Model.TekrotCartTayarInfo_4_4 GET_CART_TAYAR()
        {
            if (String.IsNullOrEmpty(FILE_PATH))
            {
                return null;
            }
            Type H_TYPE = null;
            System.Reflection.Assembly H_ASS = DALFactory.DataAccess.GetAssemblyTypeTekrotCartTayar(ref H_TYPE);
            object RESULT = null;

            if (H_ASS != null && H_TYPE != null)
            {
                try
                {
                    var DATA = System.IO.File.ReadAllLines(FILE_PATH).Where(line => !String.IsNullOrWhiteSpace(line));
                    foreach (var d in DATA)
                    {
                        RESULT = TekrotCartTayarTypes(d.ToString(), H_TYPE);
                        // Reset between lines so each line starts with fields read at offset 0.
                        INDEX_POSITION = -1;
                    }
                    return (Model.TekrotCartTayarInfo_4_4)RESULT;

                }
                catch (Exception e)
                {
                    Helper.WriteLog(e.Message);
                }
            }
            return null;
        }

        /// <summary>
        /// Fills O, or a new instance of T, from the characters of Line field by field, using each
        /// field's StructElementAttribute, the last one when several are present. It calls itself
        /// with each array entry's object, so one Line supplies both the top-level fields and all
        /// entries.
        /// </summary>
        private Object TekrotCartTayarTypes(String Line, Type T, Object O = null)
        {
            if (!string.IsNullOrEmpty(Line) && T != null && T.IsClass)
            {
                System.Reflection.FieldInfo[] FFi = T.GetFields();
                char[] C_Chars = Line.ToCharArray();
                Type fT = null;
                if (O == null)
                {
                    O = Activator.CreateInstance(T);
                }
                for (int i = 0; i < FFi.Length; i++)
                {
                    // header is filled by the callers, never from the data line.
                    if (FFi[i].Name == "header" || FFi[i].MemberType != System.Reflection.MemberTypes.Field)
                    {
                        continue;
                    }
                    fT = StructSerializer.Serializer.GetFieldType(FFi[i]);
                    var att = FFi[i].GetCustomAttributes(typeof(StructSerializer.StructElementAttribute), false);
                    if (att != null && att.Length > 0)
                    {
                        StructSerializer.StructElementAttribute strAtt = null;
                        foreach (var attr in att)
                        {
                            strAtt = attr as StructSerializer.StructElementAttribute;
                        }
                        if (strAtt != null)
                        {

                            // Only arrays on the top-level record are parsed; an array field
                            // inside an entry matches neither branch and is not set here.
                            if (fT.IsArray && O.GetType() == typeof(Model.TekrotCartTayarInfo_4_4))
                            {
                                // The entry count comes from no_entries already set on O, so that
                                // field has to be parsed before the array field in GetFields
                                // order.
                                var arry = System.Array.CreateInstance(fT.GetElementType(), Convert.ToInt32(O.GetType().GetField("no_entries").GetValue(O)));
                                FFi[i].SetValue(O, arry);

                                for (int NN_entry = 0; NN_entry < arry.Length; NN_entry++)
                                {
                                    var E_T = fT.GetElementType().GetConstructor(Type.EmptyTypes).Invoke(null);
                                    // Example with Size 30 and Position 12: entry 0 gets 0 and is
                                    // read with SetObjectData at offset 0, entry 1 starts at 42
                                    // and entry 2 at 72; inside an entry each primitive field
                                    // advances the offset by its own Size.
                                    INDEX_POSITION = NN_entry * strAtt.Size > 0 ? NN_entry * strAtt.Size + strAtt.Position : 0;
                                    TekrotCartTayarTypes(Line, E_T.GetType(), E_T);
                                    arry.SetValue(E_T, NN_entry);
                                }
                                // Back to -1 so later top-level fields are read with SetObjectData
                                // rather than continuing from the last entry's offset.
                                INDEX_POSITION = -1;

                            }
                            else if (fT.IsPrimitive || fT == typeof(string))
                            {
                                if (INDEX_POSITION > 0)
                                {
                                    StructSerializer.Serializer.SetObjectDataByPosition(C_Chars, fT, O, strAtt, ref FFi[i], INDEX_POSITION);
                                    INDEX_POSITION = INDEX_POSITION + strAtt.Size;
                                }
                                else
                                {
                                    StructSerializer.Serializer.SetObjectData(C_Chars, fT, O, strAtt, ref FFi[i], 0);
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
