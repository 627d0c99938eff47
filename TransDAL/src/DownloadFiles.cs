using System;
using System.IO;
using System.Security.Cryptography;
using System.Xml;
using TransStructures;

namespace TransDAL
{
    /// <summary>
    /// What download.xml records of one received file, sent back in the next 1803 request.
    /// </summary>
    public class DownloadInfo
    {
        public string FileVersion = "";
        public long FileLen;
        public string FVV = "";
        public int FvvType;
    }

    /// <summary>
    /// The software-download bookkeeping: download.xml in the working directory lists the files
    /// received so far; the files themselves go to the download directory (the working directory
    /// when none is set), first under a temporary name.
    /// </summary>
    public class DownloadFiles
    {
        public const string FILE_NAME = "download.xml";
        public string filePath;
        private string m_DownloadDir;
        private XmlDocument m_Doc;

        public DownloadFiles(string workingDirectory, string downloadDirectory)
        {
            filePath = workingDirectory + FILE_NAME;
            m_DownloadDir = string.IsNullOrEmpty(downloadDirectory) ? workingDirectory : downloadDirectory;
            if (m_DownloadDir != "" && !m_DownloadDir.EndsWith("\\") && !m_DownloadDir.EndsWith("/"))
                m_DownloadDir += "\\";
        }

        /// <summary>
        /// Loads download.xml, or starts an empty one when there is none yet. Returns null when the
        /// file can't be read.
        /// </summary>
        public XmlDocument GetDownloadDoc()
        {
            try
            {
                m_Doc = new XmlDocument();
                if (File.Exists(filePath))
                    m_Doc.Load(filePath);
                else
                    m_Doc.AppendChild(m_Doc.CreateElement("Download"));
                return m_Doc;
            }
            catch
            {
                m_Doc = null;
                return null;
            }
        }

        public int DeleteFile()
        {
            try
            {
                File.Delete(filePath);
                m_Doc = null;
                return 0;
            }
            catch
            {
                return -1;
            }
        }

        private XmlElement FindFile(string fileName, string manufId, string model)
        {
            foreach (XmlElement e in m_Doc.DocumentElement.SelectNodes("File"))
                if (e.GetAttribute("Name") == fileName.Trim() && e.GetAttribute("ManufId") == manufId.Trim() && e.GetAttribute("Model") == model.Trim())
                    return e;
            return null;
        }

        /// <summary>
        /// Returns null when the file was never received.
        /// </summary>
        public DownloadInfo GetDownloadInfoByFile(string fileName, string manufId, string model, ref string err)
        {
            try
            {
                if (m_Doc == null && GetDownloadDoc() == null)
                    throw new Exception("Read '" + filePath + "' failed");
                XmlElement e = FindFile(fileName, manufId, model);
                if (e == null)
                    return null;
                DownloadInfo info = new DownloadInfo();
                info.FileVersion = e.GetAttribute("Version");
                info.FileLen = long.Parse(e.GetAttribute("Len"));
                info.FVV = e.GetAttribute("FVV");
                info.FvvType = int.Parse(e.GetAttribute("FvvType"));
                return info;
            }
            catch (Exception ex)
            {
                err = ex.Message;
                return null;
            }
        }

        public bool WriteToDownloadFileInfo(string fileName, string fileVersion, long fileLen, string manufId, string model, string fvv, int fvvType, ref string err)
        {
            try
            {
                if (m_Doc == null && GetDownloadDoc() == null)
                    throw new Exception("Read '" + filePath + "' failed");
                XmlElement e = FindFile(fileName, manufId, model);
                if (e == null)
                    e = (XmlElement)m_Doc.DocumentElement.AppendChild(m_Doc.CreateElement("File"));
                e.SetAttribute("Name", fileName.Trim());
                e.SetAttribute("ManufId", manufId.Trim());
                e.SetAttribute("Model", model.Trim());
                e.SetAttribute("Version", fileVersion.Trim());
                e.SetAttribute("Len", fileLen.ToString());
                e.SetAttribute("FVV", fvv.Trim());
                e.SetAttribute("FvvType", fvvType.ToString());
                m_Doc.Save(filePath);
                return true;
            }
            catch (Exception ex)
            {
                err = ex.Message;
                return false;
            }
        }

        public string GetReceiveFileName(string fileName)
        {
            return m_DownloadDir + fileName.Trim();
        }

        public string GetTempReceiveFileName(string fileName)
        {
            return GetReceiveFileName(fileName) + ".tmp";
        }

        /// <summary>
        /// Checks a received file against the check value the host listed for it. A time stamp or
        /// a version number says nothing about the bytes, so it passes; a signed hash can't be
        /// checked without the signer's key, so it fails.
        /// </summary>
        public static bool CompareFVV(string fvv, int fvvType, string file, ref string err)
        {
            HashAlgorithm alg;
            switch ((DownloadFvvType)fvvType)
            {
                case DownloadFvvType.TimeStamp:
                case DownloadFvvType.FileVersion:
                    return true;
                case DownloadFvvType.SHA1Hash:
                    alg = SHA1.Create();
                    break;
                case DownloadFvvType.SHA256Hash:
                    alg = SHA256.Create();
                    break;
                default:
                    err = "FVV type " + fvvType + " not supported";
                    return false;
            }
            try
            {
                using (alg)
                using (FileStream fs = File.OpenRead(file))
                {
                    string hash = BitConverter.ToString(alg.ComputeHash(fs)).Replace("-", "");
                    if (string.Equals(hash, fvv.Trim(), StringComparison.OrdinalIgnoreCase))
                        return true;
                    err = "FVV of '" + file + "' is " + hash + ", expected " + fvv.Trim();
                    return false;
                }
            }
            catch (Exception ex)
            {
                err = ex.Message;
                return false;
            }
        }
    }
}
