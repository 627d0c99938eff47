using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Logger
{
    /// <summary>
    /// Framework de log: si IsLogEnabled vaut true on écrit les entrées de log dans un fichier (format CSV pour le traitement)
    /// et si SendLogByTCP vaut true on les envoie vers l'IHM de debug des caisses Telium.
    /// </summary>
    [XmlRoot("Logger")]
    public class Logger
    {
        // Nom du fichier Config.xml
        private const string ConfigFilename = "Config.xml";
        
        //Format: EvtetecLog_<date>.log
        private const string PrefixLogFilename = "EvtetecLog_";
       
        // taille maximum du fichier de log = 5Mo
        private const int maxFileSize = 5 * 1024 * 1024;
        
        // Format CSV
        private readonly string logDirectory = AppDomain.CurrentDomain.BaseDirectory + @"Log\";

        private byte[] m_Message;

        private Socket m_client;

        // EndPoint de destination pour les entrées de log
        public string IPAddress { get; set; }
        
        public int Port { get; set; }
        
        public bool IsLogEnabled { get; set; }

        public bool SendLogByTCP { get; set; }

        public int ArchiveDays { get; set; }

        /// <summary>
        /// Static, so every Logger instance in the process shares this lock.
        /// </summary>
        private static readonly object _obj = new object();

        private DateTime m_LastArchivedDate;
        
        /// <summary>
        /// Constructeur
        /// </summary>
        public Logger()
        {
            if (!Directory.Exists(logDirectory))
            {
                Directory.CreateDirectory(logDirectory);
            }

            // Starting one day back makes the first write after construction run the old-file
            // cleanup.
            m_LastArchivedDate = DateTime.Now.AddDays(-1);

            Initialize();
        }
        
        /// <summary>
        /// Recupere la configuration depuis le fichier Config.xml
        /// </summary>
        private void Initialize()
        {
            XmlDocument xmlDoc = new XmlDocument();

            // Si le fichier de config est manquant, on positionne la config par défaut
            if (!File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigFilename)))
            {
                LoadDefault();
            }
            else
            {
                try
                {
                    xmlDoc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigFilename));
                    
                    XmlNodeList elemList;

                    // The XPath is relative to the root element, so Settings must be a direct
                    // child of it with id="Logger".
                    XmlElement settingNode = (XmlElement)xmlDoc.DocumentElement.SelectSingleNode("Settings[@id='Logger']");
                    if (settingNode != null)
                    {
                        elemList = settingNode.GetElementsByTagName("IPAddress");
                        if (elemList.Count > 0)
                        {
                            if (!elemList[0].InnerText.Equals(string.Empty))
                            {
                                IPAddress = elemList[0].InnerText;
                            }
                        }

                        elemList = settingNode.GetElementsByTagName("IPPort");
                        if (elemList.Count > 0)
                        {
                            if (!elemList[0].InnerText.Equals(string.Empty))
                            {
                                // A non-numeric value makes Convert.ToInt32 throw. The catch below
                                // then stops reading, so settings already read keep their values
                                // and the later ones stay unchanged.
                                Port = Convert.ToInt32(elemList[0].InnerText);
                            }
                        }

                        elemList = settingNode.GetElementsByTagName("IsEnabled");
                        if (elemList.Count > 0)
                        {
                            if (!elemList[0].InnerText.Equals(string.Empty))
                            {
                                // Any text other than "true", in any case, turns file logging off.
                                IsLogEnabled = elemList[0].InnerText.ToLower().Equals("true");
                            }
                        }

                        elemList = settingNode.GetElementsByTagName("SendLogByTCP");
                        if (elemList.Count > 0)
                        {
                            if (!elemList[0].InnerText.Equals(string.Empty))
                            {
                                SendLogByTCP = elemList[0].InnerText.ToLower().Equals("true");
                            }
                        }

                        elemList = settingNode.GetElementsByTagName("ArchiveDays");
                        if (elemList.Count > 0)
                        {
                            if (!elemList[0].InnerText.Equals(string.Empty))
                            {
                                ArchiveDays = Convert.ToInt32(elemList[0].InnerText);
                            }
                        }
                    }
                    else
                    {
                        // Defaults are applied only when the file is missing or the Logger section
                        // is absent. After a read exception, properties keep the values set so
                        // far, or the type defaults (false, 0, null) for anything not yet read.
                        LoadDefault();
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("Logger.dll says: Exception while reading Config.xml file");
                    Trace.WriteLine(ex.Message);
                }
                finally
                {
                    //
                    // On supprime la reference
                    //
                    xmlDoc = null;
                }
            }
        }

        /// <summary>
        /// Setup default configuration
        /// </summary>
        private void LoadDefault()
        {
            IPAddress = string.Empty;
            Port = 0;
            // Missing configuration enables file logging with 30 days of retention and no TCP.
            IsLogEnabled = true;
            SendLogByTCP = false;
            ArchiveDays = 30;
        }

        /// <summary>
        /// set default values
        /// </summary>
        public void SetDefaultValues()
        {
            // This disables file logging, unlike LoadDefault, and leaves ArchiveDays unchanged.
            IPAddress = "";
            Port = 0;
            IsLogEnabled = false;
            SendLogByTCP = false;
        }
        
        /// <summary>
        /// Ajout d'une entrée dans les logs en passant le message d'erreur et le module concerné.
        /// </summary>
        /// <param name="message">descriptif de l'erreur</param>
        /// <param name="module">module concerné</param>
        public void Error(string message, string module)
        {
            WriteEntry(message, "Error", module, string.Empty);
        }

        public void Error(Exception ex, string module)
        {
            WriteEntry(ex.Message, "Error", module, string.Empty);
        }
        
        /// <summary>
        /// Ajout d'une entrée dans les logs en passant le message et le module concerné.
        /// </summary>
        /// <param name="message">message de log</param>
        /// <param name="module">module concerné</param>
        public void Warning(string message, string module)
        {
            WriteEntry(message, "Warning", module, string.Empty);
        }

        /// <summary>
        /// Ajout d'une entrée dans les logs en passant le message.
        /// </summary>
        /// <param name="message">message de log</param>
        public void Info(string message)
        {
            WriteEntry(message, "Info", string.Empty, string.Empty);
        }

        /// <summary>
        /// Ajout d'une entrée dans les logs en passant le message et le module concerné.
        /// </summary>
        /// <param name="message">message de log</param>
        /// <param name="module">module concerné</param>
        public void Info(string message, string module)
        {
            WriteEntry(message, "Info", module, string.Empty);
        }

        /// <summary>
        /// Ajout d'une entrée dans les logs en passant le message le module concerné et l'action.
        /// </summary>
        /// <param name="message">message de log</param>
        /// <param name="module">module concerné</param>
        /// <param name="action">action</param>
        public void Info(string message, string module, string action)
        {
            WriteEntry(message, "Info", module, action);
        }

        /// <summary>
        /// Recupere le message pour l'envoi 
        /// </summary>
        /// <param name="message">message de log</param>
        /// <param name="type">type de message Error, Warning ou Info</param>
        /// <param name="module">module concerné</param>
        /// <param name="action">>action</param>
        private void WriteEntry(string message, string type, string module, string action)
        {
            // The whole message, unsplit and ending with "\r", is stored for the TCP send, which
            // takes it along to its callback thread.
            m_Message = Encoding.Default.GetBytes(message + "\r");

            // Mise à jour du fichier de log à chaque appel a partir du processus appelant
            // Seulement si le log est activé
            if (IsLogEnabled)
            {
                string fileName = Path.Combine(logDirectory, PrefixLogFilename + DateTime.Now.ToString("yyyyMMdd") + ".log");
                // Rollover runs before the file is opened for append. The current line then goes
                // into a fresh file with the dated name, and the full one keeps the numbered name.
                CheckFileSize(fileName);

                try
                {
                    // This lock covers only this instance's file writes. The TCP send uses the
                    // static _obj, which is shared by every Logger.
                    lock (this)
                    {
                        using (var writer = new StreamWriter(new FileStream(fileName, FileMode.Append, FileAccess.Write)))
                        {
                            // Both CRLF and bare LF break the message into separate CSV rows, each
                            // with its own timestamp. Empty pieces, such as those from a trailing
                            // newline, are skipped.
                            string[] lines = message.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);

                            for (int i = 0; i < lines.Length; i++)
                            {
                                if (!string.IsNullOrEmpty(lines[i]))
                                {
                                    // Without a module a row has four fields (time, type, action,
                                    // text). With a module it has five, so a reader must not
                                    // assume a fixed column count. The action field is empty for
                                    // every entry except Info(message, module, action).
                                    if (string.IsNullOrEmpty(module))
                                    {
                                        writer.WriteLine(string.Format("{0}, {1}, {2}, {3}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), type, action, lines[i]));
                                    }
                                    else
                                    {
                                        writer.WriteLine(string.Format("{0}, {1}, {2}, {3}, {4}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), type, action, module, lines[i]));
                                    }
                                }
                            }

                            // The check ignores case, so any message containing "close", "Close"
                            // or "CLOSE" gets a separator. WriteLine(Environment.NewLine) writes
                            // two line breaks, which leaves a blank line after the entry.
                            if (message.ToLower().Contains("close"))
                            {
                                writer.WriteLine(Environment.NewLine); //New line
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("Logger.dll says: Exception while writing line in log file");
                    Trace.WriteLine(ex.Message);
                }
            }

            //
            // On envoie vers l'IHM de debug des caisses Telium: on ne traite pas la multiplicité des messages
            // i.e. on envoie tel quel le message passé en parametre.
            //
            if (SendLogByTCP)
            {
                // The static lock only serializes starting the connection. Connect and send
                // complete later on callback threads, outside the lock.
                lock (_obj)
                {
                    SendToTeliumLogListener();
                }
            }
        }

        /// <summary>
        /// Envoi du message à l'ip et au port specifié
        /// </summary>
        private void SendToTeliumLogListener()
        {
            Socket client = new Socket(AddressFamily.InterNetwork, SocketType.Stream,ProtocolType.Tcp);
            IPEndPoint RemoteEP = new IPEndPoint(System.Net.IPAddress.Parse(IPAddress), Port);
            // BeginConnect returns at once, so logging does not wait on the listener. Connected
            // receives the socket through AsyncState.
            byte[] message = m_Message;
            client.BeginConnect(RemoteEP, iar => Connected(iar, message), client);
        }

        /// <summary>
        /// Envoi le flux de donnees sur le thread de connection au serveur.
        /// </summary>
        /// <param name="iar">Parametres pour la comunication asynchrone du serveur distant</param>
        /// <param name="message">message de log</param>
        private void Connected(IAsyncResult iar, byte[] message)
        {
            m_client = (Socket)iar.AsyncState;
            try
            {
                // EndConnect throws SocketException if the listener cannot be reached. That case
                // is traced and no data is sent.
                m_client.EndConnect(iar);
                m_client.BeginSend(message, 0, message.Length, SocketFlags.None, new AsyncCallback(SendData), m_client);
            }
            catch (SocketException ex)
            {
                Trace.WriteLine("Logger.dll says: Exception while connecting to Telium Log Listener");
                Trace.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Envoi des données au serveur
        /// </summary>
        /// <param name="iar">Parametres pour la comunication asynchrone du serveur distant</param>
        private void SendData(IAsyncResult iar)
        {
            Socket remote = (Socket)iar.AsyncState;
            try
            {
                int sent = remote.EndSend(iar);
            }
            catch (SocketException ex)
            {
                Trace.WriteLine("Logger.dll says: Exception while sending to Telium Log Listener");
                Trace.WriteLine(ex.Message);
            }
        }
       
        /// <summary>
        /// Verifie que la taille du fichier ne depasse pas 5Mo, sinon on cree un nouveau fichier.
        /// </summary>
        /// <param name="fileName">nom du fichier</param>
        private void CheckFileSize(string fileName)
        {
            try
            {
                // Any elapsed time gives a positive TotalDays, so cleanup runs whenever the clock
                // has moved forward since m_LastArchivedDate. If DeleteOldFile fails,
                // m_LastArchivedDate is not updated, and the next write tries again.
                if ((DateTime.Now - m_LastArchivedDate).TotalDays > 0) DeleteOldFile();

                FileInfo fiCurrent = new FileInfo(fileName);
                // FileInfo.Length throws FileNotFoundException when today's file does not exist
                // yet. The catch below absorbs that, so the first write of the day only traces a
                // message and the append then creates the file.
                if (fiCurrent.Length >= maxFileSize)
                {
                    File.Move(fileName, GetNextAvailableFilename(fileName, 0));
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Logger.dll says: Exception while checking log file size");
                Trace.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Delete old file in the log folder
        /// </summary>
        private void DeleteOldFile()
        {
            try
            {
                string[] reports = Directory.GetFiles(logDirectory);
                foreach (string path in reports)
                {
                    FileInfo file = new FileInfo(path);
                    if (file.Name.StartsWith(PrefixLogFilename))
                    {
                        // Age is based on last access time, not creation time. With ArchiveDays =
                        // 30, a file not read or written for 30 days is deleted. Only names
                        // starting with the log prefix are touched, including numbered rollover
                        // files.
                        if (file.LastAccessTime < DateTime.Now.AddDays(ArchiveDays * -1))
                        {
                            file.Delete();
                        }
                    }
                }

                // Recorded only after the full scan succeeds.
                m_LastArchivedDate = DateTime.Now;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Logger.dll says: Exception while deleting old log files");
                Trace.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Recherche le prochain nom de fichier disponible
        /// </summary>
        /// <param name="filename">nom de fichier</param>
        /// <returns>nouveau nom</returns>
        private string GetNextAvailableFilename(string filename)
        {
            // Just in case it doesn't exist.
            if (!File.Exists(filename)) return filename;

            // Find the next available file name by adding an
            // auto-incremented number after the file name
            // and before the extension.
            string tempFileName = "";

            int number = 0;
            do
            {
                // Numbers are appended directly, with no separator: X.log becomes X1.log, X2.log
                // and so on. CreateNumberedFilename returns a bare file name without the
                // directory.
                tempFileName = CreateNumberedFilename(filename, ++number);
            } while (File.Exists(tempFileName));

            return tempFileName;
        }

        private string CreateNumberedFilename(string filename, int number)
        {
            string f_name = Path.GetFileNameWithoutExtension(filename);
            string extension = Path.GetExtension(filename);

            return string.Format("{0}{1}{2}", f_name, number, extension);
        }

        /// <summary>
        /// sets the new filename with the specified number appended just before the file extension
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="number"></param>
        /// <returns></returns>
        private string GetNextAvailableFilename(string filename, int number)
        {
            // Just in case it doesn't exist.
            if (!File.Exists(filename)) return filename;

            number++;
            string dir = Path.GetDirectoryName(filename);

            string name = Path.GetFileNameWithoutExtension(filename);

            string extension = Path.GetExtension(filename);

            // Each attempt builds on the previous candidate rather than on the base name. If X.log
            // and X_1.log both exist, the call for X_1.log with number 1 tries X_1_2.log next.
            // Recursion stops at the first name that does not exist.
            return GetNextAvailableFilename(string.Format(@"{0}\{1}_{2}{3}", dir, name, number, extension), number);
        }
    }
}
