using System.IO;
using System.Xml;
using ModelData;

namespace EmvInterface
{
    /// <summary>
    /// Reads one value of the terminal's start file (START.XML in the given folder). status is 0,
    /// or FILE_NOT_FOUND_EXCEPTION when the file is missing, or XmlException when it is not the
    /// section asked for.
    /// </summary>
    public class clsXmlFile
    {
        public int status { get; set; }

        public string getXmlTag(string section, string tag, string workingDirectory)
        {
            status = clsConstant.ERROR_TRAN.OK;
            string sFile = Path.Combine(workingDirectory ?? "", "START.XML");
            if (!File.Exists(sFile))
            {
                status = clsConstant.ERROR_TRAN.FILE_NOT_FOUND_EXCEPTION;
                return "";
            }
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(sFile);
                if (doc.DocumentElement == null || doc.DocumentElement.Name != section)
                {
                    status = clsConstant.ERROR_TRAN.XmlException;
                    return "";
                }
                XmlNode node = doc.DocumentElement.SelectSingleNode(tag);
                return node == null ? "" : node.InnerText.Trim();
            }
            catch (XmlException)
            {
                status = clsConstant.ERROR_TRAN.XmlException;
                return "";
            }
        }
    }
}
