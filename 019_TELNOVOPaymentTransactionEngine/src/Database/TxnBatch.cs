/*
 * Keeps the batch as one XML file per host driver type, named after the enum value. The whole file
 * is reread and rewritten on every call, so no records stay in memory between calls. Reads filter
 * by merchant and terminal or by record ID. Every change loads the full list, edits it and writes
 * it back. I/O and XML errors are rethrown as PTxCoreException with the operator text, the file
 * name and the original exception type name. One XmlSerializer with root element TxnBatch is built
 * on first use and shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

using TELNOVO.PaymentTransactionEngine.HostDrivers;

namespace TELNOVO.PaymentTransactionEngine
{
    /// <summary>
    /// The transaction batch: one XML file per host driver in the database folder, holding the
    /// records of every merchant and terminal of that host.
    /// </summary>
    public class TxnBatch
    {
        private readonly string _databaseFolder;

        public TxnBatch(string databaseFolder)
        {
            _databaseFolder = databaseFolder;
            try
            {
                // CreateDirectory does nothing when the folder already exists, so several
                // instances on one folder are fine.
                Directory.CreateDirectory(_databaseFolder);
            }
            catch (Exception ex)
            {
                throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.TXN_BATCH_FOLDER_ERROR) + ": " + ex.Message, ex.GetType().Name);
            }
        }

        public int GetBatchCount(PTxCoreHostDriverType hostDriverType, string merchantID, string terminalID)
        {
            List<TxnRecord> batch = GetBatch(hostDriverType, merchantID, terminalID);
            return batch == null ? 0 : batch.Count;
        }

        /// <summary>
        /// The merchant's and terminal's records; null when the host has no batch file.
        /// </summary>
        public List<TxnRecord> GetBatch(PTxCoreHostDriverType hostDriverType, string merchantID, string terminalID)
        {
            // GetBatch returns null when there is no file and an empty list when the file has no
            // matching records. GetBatchCount reports both as 0.
            if (!File.Exists(FileName(hostDriverType)))
                return null;
            return Read(hostDriverType).FindAll(r => r.MerchantID == merchantID && r.TerminalID == terminalID);
        }

        public void DeleteBatch(PTxCoreHostDriverType hostDriverType, string merchantID, string terminalID)
        {
            // A missing file reads as an empty list here, so DeleteBatch on a host with no file
            // still writes a file holding an empty TxnBatch element.
            List<TxnRecord> records = Read(hostDriverType);
            records.RemoveAll(r => r.MerchantID == merchantID && r.TerminalID == terminalID);
            Write(hostDriverType, records);
        }

        public TxnRecord GetRecord(PTxCoreHostDriverType hostDriverType, Guid id)
        {
            // Returns null when no record has this ID.
            return Read(hostDriverType).Find(r => r.ID == id);
        }

        public void AddRecord(PTxCoreHostDriverType hostDriverType, TxnRecord record)
        {
            List<TxnRecord> records = Read(hostDriverType);
            records.Add(record);
            Write(hostDriverType, records);
        }

        /// <summary>
        /// A record still to be forwarded to the host; it is marked so.
        /// </summary>
        public void AddSafRecord(PTxCoreHostDriverType hostDriverType, TxnRecord record)
        {
            // The flag is set on the caller's own object before it is saved, so the caller sees it
            // too.
            record.SafNotProcessed = true;
            AddRecord(hostDriverType, record);
        }

        public void UpdateRecord(PTxCoreHostDriverType hostDriverType, TxnRecord record)
        {
            List<TxnRecord> records = Read(hostDriverType);
            int index = records.FindIndex(r => r.ID == record.ID);
            // The record must already exist. An unknown ID throws instead of being added, and a
            // match is replaced whole.
            if (index < 0)
                throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.MISSING_TXN_BATCH_RECORD) + ": " + record.ID);
            records[index] = record;
            Write(hostDriverType, records);
        }

        public void DeleteRecord(PTxCoreHostDriverType hostDriverType, Guid id)
        {
            List<TxnRecord> records = Read(hostDriverType);
            records.RemoveAll(r => r.ID == id);
            Write(hostDriverType, records);
        }

        private string FileName(PTxCoreHostDriverType hostDriverType)
        {
            // The enum member's name becomes the file name, so renaming a member leaves its
            // existing file unread.
            return Path.Combine(_databaseFolder, hostDriverType + ".xml");
        }

        private static XmlSerializer _serializer;

        private static XmlSerializer Serializer()
        {
            // The serializer is created on the first call and reused by every later read and write
            // across all instances.
            return _serializer ?? (_serializer = new XmlSerializer(typeof(List<TxnRecord>), new XmlRootAttribute("TxnBatch")));
        }

        private List<TxnRecord> Read(PTxCoreHostDriverType hostDriverType)
        {
            string fileName = FileName(hostDriverType);
            if (!File.Exists(fileName))
                return new List<TxnRecord>();
            try
            {
                using (var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    return (List<TxnRecord>)Serializer().Deserialize(stream);
                }
            }
            catch (Exception ex)
            {
                throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.TXN_BATCH_FILE_ERROR) + ": " + fileName + ": " + ex.Message, ex.GetType().Name);
            }
        }

        private void Write(PTxCoreHostDriverType hostDriverType, List<TxnRecord> records)
        {
            string fileName = FileName(hostDriverType);
            try
            {
                // FileMode.Create truncates the file before writing, so a failure during
                // serialization can leave a partial file that the next Read reports as a file
                // error.
                using (var stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                {
                    Serializer().Serialize(stream, records);
                }
            }
            catch (Exception ex)
            {
                throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.TXN_BATCH_FILE_ERROR) + ": " + fileName + ": " + ex.Message, ex.GetType().Name);
            }
        }
    }
}
