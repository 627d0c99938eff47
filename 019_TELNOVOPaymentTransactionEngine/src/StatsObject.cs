/*
 * Keeps a persistent count for each card-entry outcome in Field, loaded from and saved to an XML
 * file. The constructor makes sure the file's folder exists, then either loads the counts or
 * starts every field at zero, so the dictionary holds every Field value. Increment changes memory
 * only; the file is written by Save or Reset. RetrieveStats hands the counts out keyed by field
 * name, the shape StatsReport prints.
 */
using System;
using System.Collections.Generic;
using System.IO;
using static TELNOVO.PaymentTransactionEngine.PTxCore;
using TELNOVO.PaymentTransactionEngine.HostDrivers;
using System.Xml;

namespace TELNOVO.PaymentTransactionEngine
{
    internal class StatsObject
    {
        public enum Field
        {
            ManualSuccess,
            MsrSwipeSuccess,
            MsrReadError,
            MsrTapSuccess,
            EmvInsertSuccess,
            EmvTapSuccess,
            EmvReadError,
            EmvPinEntryError,
            EmvOfflineDecline,
            EmvTechnicalFallback
        }

        /// <summary>
        /// Filled by the constructor with an entry for every Field, which lets Increment use the
        /// indexer without a missing-key check.
        /// </summary>
        Dictionary<Field, int> _statsObjList;
        string _filename;

        public StatsObject(string filename)
        {
            _filename = filename;

            // A failure to create the folder is rethrown as PTxCoreException with the operator
            // StatsFileFolder text, the cause message and the exception type name.
            try
            {
                if (!Directory.Exists(Path.GetDirectoryName(_filename)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(_filename));
                }
            }
            catch (Exception e)
            {
                throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.StatsFileFolder) + ": " + e.Message, e.GetType().Name);
            }

            try
            {
                // An unreadable file, a non-numeric count or a field listed twice makes
                // ReadStatsObject throw, and the catch below reports that as StatsIOError with the
                // file name.
                if (File.Exists(_filename))
                {
                    _statsObjList = ReadStatsObject(_filename);
                }
                if (_statsObjList == null)
                {
                    _statsObjList = new Dictionary<Field, int>();
                    foreach (Field f in Enum.GetValues(typeof(Field)))
                    {
                        _statsObjList.Add(f, 0);
                    }
                }
            }
            catch (Exception e)
            {
                throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.StatsIOError) + ": " + filename + ": " + e.Message, e.GetType().Name);
            }
        }

        /// <summary>
        /// Only the in-memory count changes; nothing reaches the file until Save or Reset runs.
        /// </summary>
        public void Increment(Field field)
        {
            _statsObjList[field]++;
        }

        public void Save()
        {
            SaveStatsObj(_filename, _statsObjList);
        }

        public Dictionary<string, int> RetrieveStats()
        {
            var statsList = new Dictionary<string, int>();
            foreach (var stat in _statsObjList)
            {
                statsList.Add(stat.Key.ToString(), stat.Value);
            }
            return statsList;
        }

        public void Reset()
        {
            foreach (Field f in Enum.GetValues(typeof(Field)))
            {
                _statsObjList[f] = 0;
            }
            Save();
        }

        /// <summary>
        /// Replaces the file with an XML declaration, a comment and a PTxEngineStats root carrying
        /// a PTxCoreVersion attribute, holding one Stat element per entry whose Field attribute is
        /// the name and whose text is the count, such as ManualSuccess with 5. A null or empty
        /// dictionary writes nothing.
        /// </summary>
        private static void SaveStatsObj(string filename, Dictionary<Field, int> statsObj)
        {
            if (statsObj == null || statsObj.Count == 0)
                return;

            var xdoc = new XmlDocument();
            var xmlNode = xdoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xdoc.AppendChild(xmlNode);
            var root = xdoc.CreateElement("PTxEngineStats");
            xdoc.AppendChild(root);
            xdoc.InsertBefore(xdoc.CreateComment(PTxCoreProperties.xmlCommentText), root);

            var tmpVersion = xdoc.CreateAttribute("PTxCoreVersion");
            tmpVersion.Value = PTxCoreProperties.Version;
            root.Attributes.Append(tmpVersion);

            foreach (var x in statsObj)
            {
                var tmpNode = xdoc.CreateElement("Stat");
                tmpNode.InnerText = x.Value.ToString();

                var tmpField = xdoc.CreateAttribute("Field");
                tmpField.Value = x.Key.ToString();

                tmpNode.Attributes.Append(tmpField);
                root.AppendChild(tmpNode);
            }

            xdoc.Save(filename);
        }

        private static Dictionary<Field, int> ReadStatsObject(string filename)
        {
            if (filename == null || filename.Length == 0)
            {
                throw new PTxCoreException("Empty Filename");
            }

            var statsObjList = new Dictionary<Field, int>();
            var xmlObj = new XmlDocument();
            // A null XmlResolver stops the load from fetching external resources, such as DTDs,
            // that the file refers to.
            xmlObj.XmlResolver = null;
            xmlObj.Load(filename);

            // If the root element has another name, no Stat entries are read, so every field falls
            // back to zero below.
            var xnl = xmlObj.SelectNodes("PTxEngineStats");
            if (xnl.Count > 0)
            {
                var xnl1 = xnl[0].SelectNodes("Stat");
                foreach (XmlNode x in xnl1)
                {
                    Field field;
                    // The first attribute of each Stat is taken as the field name; names that do
                    // not parse as a Field are skipped.
                    if (Enum.TryParse(x.Attributes[0].InnerText, out field))
                    {
                        statsObjList.Add(field, Convert.ToInt32(x.InnerText));
                    }
                }
            }

            foreach (Field field in Enum.GetValues(typeof(Field)))
            {
                if (!statsObjList.ContainsKey(field))
                {
                    statsObjList.Add(field, 0);
                }
            }

            return statsObjList;
        }

    }
}
