/*
 * Loads and saves the start settings as an XML file. The file path comes from the START app
 * setting, or START.xml when that setting is empty. An optional FP argument can point it at a
 * file, or at START.XML inside a directory, and otherwise the path goes through Helper.GetfullPath
 * with the WorkingDirectory setting. Reading pulls the whole file into a string, normalizes the
 * spelling of some text values and deserializes it with XmlSerializer, then rejects the result
 * unless its RetailerNumber passes checkRetailerNumber. Writing first reads the current file and
 * replaces it only when the comparison rules allow, producing the text with ToXML. FILE_PATH is
 * instance state rewritten by every read and write, so a later call without FP starts from the
 * last resolved path.
 */
using IDAL;
using ModelInsideData;
using PRUtility;
using System;
using DALFactory;
using StructSerializer;
using System.Configuration;
using System.IO;
using System.Text.RegularExpressions;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace FileReadWriterDAL
{
    public class Start : IStart
    {
        /// <summary>
        /// Target file; it is overwritten by GetFilePath or Helper.GetfullPath on each read and
        /// write, so its value carries over between calls.
        /// </summary>
        private string FILE_PATH;
        /// <summary>
        /// WorkingDirectory setting, used as the base when FILE_PATH is resolved; null when the
        /// setting cannot be read.
        /// </summary>
        private string WD;

        public Start()
        {
            try
            {
                // An absent or empty START setting falls back to START.xml, as does any exception
                // while reading the settings.
                this.FILE_PATH = string.IsNullOrEmpty(ConfigurationManager.AppSettings["START"])
                    ? "START.xml"
                    : ConfigurationManager.AppSettings["START"];
            }
            catch
            {
                this.FILE_PATH = "START.xml";
            }

            if (string.IsNullOrEmpty(this.FILE_PATH))
            {
                string workingDir;
                try
                {
                    workingDir = ConfigurationManager.AppSettings["WorkingDirectory"];
                }
                catch
                {
                    workingDir = "";
                }

                if ((workingDir != "") && ((workingDir.Substring(workingDir.Length - 1, 1) != @"\")))
                    workingDir += @"\";

                this.FILE_PATH = workingDir + "START.XML";
            }

            try
            {
                this.WD = ConfigurationManager.AppSettings["WorkingDirectory"];
            }
            catch
            {
                this.WD = null;
            }
        }


        /// <summary>
        /// Returns null with Err empty when the path is empty, the type lookup fails or the file
        /// holds only whitespace. Returns null with Err set when the file cannot be opened or read,
        /// or when LoadFromXMLString rejects the content.
        /// </summary>
        public StartInfo GetStartInfo(out string Err, string FP = null)
        {
            Err = "";
            // A non-empty FP replaces FILE_PATH as GetFilePath decides and skips
            // Helper.GetfullPath; otherwise the stored path is resolved against WD.
            if (!string.IsNullOrEmpty(FP))
                this.GetFilePath(FP, out Err);
            else
                this.FILE_PATH = Helper.GetfullPath(this.FILE_PATH, this.WD);

            GenericData gen = new GenericData();
            Type type = null;

            DataAccess.GetAssemblyTypeStartInfo(ref type);

            StartInfo S = null;
            if (string.IsNullOrEmpty(this.FILE_PATH) || type == null)
            {
                return null;
            }

            try
            {
                // Decodes with the encoding named by Serializer.encoding instead of the
                // StreamReader default.
                using (StreamReader reader = new StreamReader(this.FILE_PATH, System.Text.Encoding.GetEncoding(Serializer.encoding)))
                {
                    var DATA = reader.ReadToEnd();
                    S = this.GetObject(DATA, out Err);
                }
            }
            catch (Exception e)
            {
                Helper.WriteLog(e.Message);
                Err = e.Message;
            }

            return S;
        }


        /// <summary>
        /// An existing file is used as given. An existing directory, or a path whose file-name part
        /// is empty, becomes that path plus START.XML; for example, FP C:\cfg naming a folder gives
        /// C:\cfg\START.XML. A path whose attributes cannot be read, such as one that does not
        /// exist, is used as given. An empty FP leaves FILE_PATH unchanged.
        /// </summary>
        private void GetFilePath(string FP, out string Err)
        {
            Err = "";
            if (!string.IsNullOrEmpty(FP))
            {
                FileAttributes? attributes = null;
                try
                {
                    attributes = File.GetAttributes(FP);
                }
                catch
                {
                    attributes = null;
                }
                if (attributes != null)
                {
                    if ((FileAttributes.Directory & attributes) != FileAttributes.Directory && !string.IsNullOrEmpty(Path.GetFileName(FP)))
                        this.FILE_PATH = FP;
                    else
                        this.FILE_PATH = Path.Combine(FP, "START.XML");
                }
                else
                {
                    this.FILE_PATH = FP;
                }
            }
        }


        /// <summary>
        /// The file is written only when there is no current data and either no read error or no
        /// file yet, or when the stored data compares greater than StI. If the read of an existing
        /// file fails with an error, s is null and the CompareTo call throws, which the catch turns
        /// into false.
        /// </summary>
        public bool WriteToStartInfo(StartInfo StI, string FP = null)
        {
            string Err = "";
            if (StI == null)
                return false;
            try
            {
                // This read uses the same FP, so the comparison is against the file that is
                // written.
                StartInfo s = this.GetStartInfo(out Err, FP);
                if (((s == null) && (string.IsNullOrWhiteSpace(Err) || !File.Exists(this.FILE_PATH))) || (s.CompareTo(StI) > 0))
                {
                    if (!string.IsNullOrEmpty(FP))
                        this.GetFilePath(FP, out Err);
                    else
                        this.FILE_PATH = Helper.GetfullPath(this.FILE_PATH, this.WD);

                    if (string.IsNullOrEmpty(this.FILE_PATH))
                        return false;

                    string Data;
                    Type type = null;
                    var assembly = DataAccess.GetAssemblyTypeStartInfo(ref type);
                    if (type != null && assembly != null)
                    {
                        Data = ToXML(StI);
                        if (Data != null && Data.Length > 0)
                            Helper.WriteDataToFiles(this.FILE_PATH, Data, 1255);
                    }
                }
            }
            catch (Exception e)
            {
                Helper.WriteLog(e.Message);
                return false;
            }
            // True means no exception occurred, not that the file changed: a stored value that
            // does not compare greater than StI, or a ToXML failure that returns null, also ends
            // here.
            return true;
        }



        /// <summary>
        /// Parses an XML string with no file involved; the error text from LoadFromXMLString is
        /// dropped, so callers see only null on failure.
        /// </summary>
        public StartInfo GetObject(string DATA)
        {
            string Err = "";
            return this.GetObject(DATA, out Err);
        }

        private StartInfo GetObject(string DATA, out string Err)
        {
            Err = "";
            if (string.IsNullOrWhiteSpace(DATA))
                return null;

            StartInfo S = null;
            GenericData GEN = new GenericData();

            Type T = null;
            var ASS = DataAccess.GetAssemblyTypeStartInfo(ref T);
            // A failed type lookup returns null before any parsing, with Err left empty.
            if (T == null)
                return null;

            try
            {
                S = LoadFromXMLString(DATA, out Err);
                
            }
            catch (Exception e)
            {
                Helper.WriteLog(e.Message);
            }

            return S;
        }


        public string GetDataFromObject(StartInfo d)
        {
            try
            {
                Type type = null;
                DataAccess.GetAssemblyTypeStartInfo(ref type);
                var gen = new GenericData();
                if (type != null)
                    return ToXML(d);
                else
                    return null;
            }
            catch (Exception e)
            {
                Helper.WriteLog(e.Message);
                return null;
            }
        }


        public string ToXML(StartInfo Sti)
        {
            try
            {
                StringWriter stringwriter = new StringWriter();
                // Serializes with the runtime type of Sti; a null Sti throws here, and the catch
                // logs it and gives null.
                XmlSerializer serializer = new XmlSerializer(Sti.GetType());
                serializer.Serialize(stringwriter, Sti);
                return stringwriter.ToString();
            }
            catch(Exception e)
            {
                Helper.WriteLog(e.Message);
                return null;
            }
        }


        public static StartInfo LoadFromXMLString(string xmlText, out string Err)
        {
            Err = "";
            try
            {
                // These replacements run over the whole text, not only element values: every
                // occurrence of true or false in any case, even inside longer words, becomes
                // lowercase, which is the form XmlSerializer accepts for bool.
                xmlText = Regex.Replace(xmlText, "True", "true", RegexOptions.IgnoreCase);
                xmlText = Regex.Replace(xmlText, "False", "false", RegexOptions.IgnoreCase);
                // Element text that is exactly tcpip or https in any case, and any element text
                // starting with block, gets a leading capital, so the deserializer always sees one
                // fixed spelling of these values.
                xmlText = Regex.Replace(xmlText, ">tcpip</", ">Tcpip</", RegexOptions.IgnoreCase);
                xmlText = Regex.Replace(xmlText, ">https</", ">Https</", RegexOptions.IgnoreCase);
                xmlText = Regex.Replace(xmlText, ">block", ">Block", RegexOptions.IgnoreCase);

                XmlReaderSettings settings = new XmlReaderSettings();
                // With no resolver, external DTDs and entities referenced by the text are not
                // fetched.
                settings.XmlResolver = null;
                StringReader stringReader = new StringReader(xmlText);
                XmlReader xmlReader = XmlReader.Create(stringReader, settings);
                XmlSerializer xmlser = new XmlSerializer(typeof(StartInfo));
                var res = (StartInfo)xmlser.Deserialize(xmlReader);

                // checkRetailerNumber can rewrite the string through ref, and the result is parsed
                // back into the RetailerNumber field, so the returned object holds the checked
                // form.
                var strRetNum = res.RetailerNumber.ToString();
                var isValid = PRUtility.GeneralFunc.checkRetailerNumber(ref strRetNum);

                if (isValid)
                    isValid = long.TryParse(strRetNum ,out res.RetailerNumber);

                // When TryParse fails it has already set RetailerNumber to 0, so the message then
                // reports 0 rather than the number from the file.
                if (!isValid)
                {
                    Err = "Get 'Start' data failed, INVALID -  Reatailer Num: " + res.RetailerNumber.ToString();
                    Helper.WriteLog(Err);
                    return null;
                }

                return res;

            }
            catch (Exception e)
            {
                // Malformed XML or values that do not fit StartInfo land here; the message is
                // logged and also returned through Err with a prefix.
                Helper.WriteLog(e.Message);
                Err = "Get 'Start' data failed with ERROR: " + e.Message;
                return null;
            }
        }

    }
}
