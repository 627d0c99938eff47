/*
 * Reads and writes one fixed-width VectorInfo_5_90 record in a text file, taking its file name
 * from the "Vector90" setting (default "1390.txt") and its directory from "WorkingDirectory". Each
 * repetition carries a raw method1_or_method2 string whose layout depends on card_type_method.
 * After a file read, SetRedefinesFields parses that string into methodFields1 or methodFields2;
 * before a file write, GetRedefinesFields turns those objects back into the string. FILE_PATH is
 * overwritten by every read and write, so the resolved path carries over between calls.
 */
using System;
using System.IO;
using IDAL;
using StructSerializer;
using ModelInsideData;
using Model;
using DALFactory;
using PRUtility;
using System.Configuration;

namespace FileReadWriterDAL
{
    public class Vector_5_90 : IVector_5_90
    {
        /// <summary>
        /// Values of card_type_method that choose the layout of method1_or_method2: 1 for
        /// MethodFields1 and 2 for MethodFields2.
        /// </summary>
        enum SUG_METHOD { SUG_METHOD1 = 1, SUG_METHOD2 = 2 }
        private string FILE_PATH;
        private string WD;
        public int INDEX_POSITION { get; set; }

        public Vector_5_90()
        {
            INDEX_POSITION = -1;
            try
            {
                FILE_PATH = string.IsNullOrEmpty(ConfigurationManager.AppSettings["Vector90"]) ? "1390.txt" : ConfigurationManager.AppSettings["Vector90"];
            }
            catch
            {
                FILE_PATH = "1390.txt";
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
        /// Parses each repetition's non-blank method1_or_method2 into methodFields1 or
        /// methodFields2 according to card_type_method, leaving other codes alone. The record is
        /// changed in place and returned. Any exception, including one from a null repetitions
        /// array, is swallowed, so earlier repetitions may already be filled.
        /// </summary>
        private VectorInfo_5_90 SetRedefinesFields(VectorInfo_5_90 V90)
        {
            if (V90 == null) return null;

            try
            {
                GenericData ge = new GenericData();
                for (int i = 0; i < V90.repetitions.Length; i++)
                {
                    if (V90.repetitions[i].card_type_method == (int)SUG_METHOD.SUG_METHOD1 &&
                        !String.IsNullOrWhiteSpace(V90.repetitions[i].method1_or_method2))
                    {
                        DataAccess.GetTypeVector90Method1();
                        V90.repetitions[i].methodFields1 = ge.GET_OBJECT_DATA<MethodFields1>(DataAccess.GetTypeVector90Method1(), V90.repetitions[i].method1_or_method2.ToCharArray(), false);
                    }
                    else if (V90.repetitions[i].card_type_method == (int)SUG_METHOD.SUG_METHOD2 &&
                        !String.IsNullOrWhiteSpace(V90.repetitions[i].method1_or_method2))
                    {
                        V90.repetitions[i].methodFields2 = ge.GET_OBJECT_DATA<MethodFields2>(DataAccess.GetTypeVector90Method2(), V90.repetitions[i].method1_or_method2.ToCharArray(), false);
                    }
                }
            }
            catch { }

            return V90;
        }

        /// <summary>
        /// Rebuilds method1_or_method2 through WriteFromGenericObjectToString for each repetition
        /// of type 1 or 2 that has a non-null methodFields object. A null result becomes five '0'
        /// characters. Exceptions are swallowed and the same, possibly partly updated, record is
        /// returned.
        /// </summary>
        private VectorInfo_5_90 GetRedefinesFields(VectorInfo_5_90 V90)
        {
            if (V90 == null) return null;

            try
            {
                GenericData ge = new GenericData();
                for (int i = 0; i < V90.repetitions.Length; i++)
                {
                    if (V90.repetitions[i].card_type_method == (int)SUG_METHOD.SUG_METHOD1 && V90.repetitions[i].methodFields1 != null)
                    {
                        Type T = DataAccess.GetTypeVector90Method1();
                        string method1_2 = ge.WriteFromGenericObjectToString<MethodFields1>(V90.repetitions[i].methodFields1, T);
                        if(method1_2 !=null)
                        {
                            V90.repetitions[i].method1_or_method2 = method1_2;
                        }
                        else
                        {
                            V90.repetitions[i].method1_or_method2 = new string('0',5);
                        }
                       
                    }
                    else if (V90.repetitions[i].card_type_method == (int)SUG_METHOD.SUG_METHOD2 && V90.repetitions[i].methodFields2 != null)
                    {
                        Type T = DataAccess.GetTypeVector90Method2();
                        string method1_2 = ge.WriteFromGenericObjectToString<MethodFields2>(V90.repetitions[i].methodFields2, T);
                        if (method1_2 != null)
                        {
                            V90.repetitions[i].method1_or_method2 = method1_2;
                        }
                        else
                        {
                            V90.repetitions[i].method1_or_method2 = new string('0', 5);
                        }
                    }
                }
            }
            catch { }

            return V90;
        }

        /// <summary>
        /// Resolves the path through GetFilePath or Helper.GetfullPath, reads with
        /// GenericData.GET_OBJECT, then runs SetRedefinesFields before attaching a newly
        /// constructed HeaderInfo. Err holds the path or read error.
        /// </summary>
        public VectorInfo_5_90 GetVector_5_90(out string Err, string FP = null)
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
                    // Clearing FILE_PATH makes the check below return null, replacing this
                    // exception text in Err with the path-not-found message.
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

            HeaderInfo header = new HeaderInfo();

            GenericData ge = new GenericData();
            Type t = null;
            DataAccess.GetAssemblyTypeVector90(ref t);

            if (string.IsNullOrEmpty(FILE_PATH) || t == null)
                return null;

            VectorInfo_5_90 v90 = ge.GET_OBJECT<VectorInfo_5_90>(t, FILE_PATH, out Err);

            if (v90 != null && header != null)
            {
                v90 = SetRedefinesFields(v90);

                v90.header = header;

                return v90;
            }

            return null;
        }

        /// <summary>
        /// An uninspectable or file path is used as is. An existing directory is joined with the
        /// current file name, so "1390.txt" with "C:\data" gives "C:\data\1390.txt", or with
        /// "Data.txt" when there is no file name.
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

                if (attr == null
                   || ((attr & FileAttributes.Directory) != FileAttributes.Directory
                   && !string.IsNullOrEmpty(Path.GetFileName(FP))))
                {
                    FILE_PATH = FP;
                }
                else if ((attr & FileAttributes.Directory) == FileAttributes.Directory && attr != null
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
        /// Writes when no record was read and the error is not-found or blank, or when the stored
        /// record compares greater than V90. A read failing with another error throws at CompareTo,
        /// which is logged and returns false.
        /// </summary>
        public bool WriteToVectorInfo_5_90(VectorInfo_5_90 V90, string FP = null)
        {
            string Err = "";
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

                if (string.IsNullOrEmpty(FILE_PATH)) throw new ApplicationException("ERROR: Path to File not found...");

                VectorInfo_5_90 v90 = GetVector_5_90(out Err, FILE_PATH);
                if (((v90 == null && Helper.IsFileNotExist(Err)) || ((v90 == null) && string.IsNullOrWhiteSpace(Err))) || v90.CompareTo(V90) > 0)
                {
                    Type t = null;
                    DataAccess.GetAssemblyTypeVector90(ref t);

                    GenericData ge = new GenericData();
                    if (t != null && !string.IsNullOrEmpty(FILE_PATH))
                    {
                        // The method objects are folded back into method1_or_method2 first, which
                        // changes the caller's V90, so the written text matches methodFields1 or
                        // methodFields2.
                        V90 = GetRedefinesFields(V90);
                        return ge.WriteToGenericObject<VectorInfo_5_90>(V90, t, FILE_PATH, "N");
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

        /// <summary>
        /// Parses a record from DATA without SetRedefinesFields, so methodFields1 and methodFields2
        /// stay as GET_OBJECT_DATA leaves them. Exceptions are logged and give null.
        /// </summary>
        public VectorInfo_5_90 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA))
                return null;

            HeaderInfo header = new HeaderInfo();
            GenericData ge = new GenericData();
            Type t = null;
            VectorInfo_5_90 v90 = null;
            DataAccess.GetAssemblyTypeVector90(ref t);

            if (t == null)
                return null;

            try
            {
                v90 = ge.GET_OBJECT_DATA<VectorInfo_5_90>(t, DATA.ToCharArray(),IS_TANDEM);

                if (v90 != null && header != null)
                {
                    v90.header = header;

                    return v90;
                }

                return null;
            }
            catch (Exception ex)
            {

                Helper.WriteLog(ex.Message);
            }

            return v90;
        }

        /// <summary>
        /// Serializes with GenericData and "N" without GetRedefinesFields, so the output uses
        /// method1_or_method2 as it stands in v90.
        /// </summary>
        public string GetDataFromObject(VectorInfo_5_90 v90)
        {
            try
            {
                Type t = null;
                DataAccess.GetAssemblyTypeVector90(ref t);

                GenericData ge = new GenericData();
                if (t != null)
                    return ge.GetFromoGenericObject<VectorInfo_5_90>(v90, t, "N");

                return null;
            }
            catch (Exception ex)
            {
                Helper.WriteLog(ex.Message);
                return null;
            }
        }
    }
}
