using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using TransStructures;

namespace TransDAL
{
    /// <summary>
    /// One record of NEG.bin: the SHA-1 of a blocked card number, as 40 hex digits, and a line end.
    /// </summary>
    public class NegHashInfo
    {
        public const int HASH_LEN = 40;
        public string CardNumber;

        public NegHashInfo(string cardNumber)
        {
            CardNumber = cardNumber;
        }

        public static int GetLength()
        {
            return HASH_LEN + 1;
        }
    }

    /// <summary>
    /// The blocked-card file in its hashed form (NEG.bin and the received 1602/1603/1604 lists),
    /// read and written record by record.
    /// </summary>
    public class HashNegFile
    {
        private string m_Path;
        private FileStream m_File;
        public HashSet<string> negRecs = new HashSet<string>();

        public HashNegFile(string path)
        {
            m_Path = path;
        }

        public void OpenFile(bool bCreate, FileAccess FA)
        {
            m_File = new FileStream(m_Path, bCreate ? FileMode.Create : FileMode.Open, FA);
        }

        public void CloseFile()
        {
            if (m_File != null)
                m_File.Close();
            m_File = null;
        }

        /// <summary>
        /// Returns null at the end of the file.
        /// </summary>
        public NegHashInfo ReadNextRecord()
        {
            byte[] rec = new byte[NegHashInfo.GetLength()];
            if (m_File.Read(rec, 0, rec.Length) < rec.Length)
                return null;
            return new NegHashInfo(Encoding.ASCII.GetString(rec, 0, NegHashInfo.HASH_LEN));
        }

        /// <summary>
        /// Reads every record left into negRecs, for FindNegCardAndRemove.
        /// </summary>
        public void ReadRecords()
        {
            NegHashInfo rec;
            while ((rec = ReadNextRecord()) != null)
                negRecs.Add(rec.CardNumber);
        }

        public bool FindNegCardAndRemove(string cardNumber)
        {
            return negRecs.Remove(cardNumber);
        }

        public void WriteRecord(NegHashInfo rec)
        {
            byte[] buf = Encoding.ASCII.GetBytes(rec.CardNumber + "\n");
            m_File.Write(buf, 0, buf.Length);
        }

        /// <summary>
        /// Turns the host's card list (fixed-width card records, the number padded with the nibble F,
        /// which expands to '?') into NEG.bin records. A short tail is not a card and is dropped.
        /// </summary>
        public static byte[] ConvertToHashData(string data)
        {
            int len = NegResponseData.GetDataLength() * 2;
            StringBuilder sb = new StringBuilder();
            using (SHA1 sha = SHA1.Create())
            {
                for (int i = 0; i + len <= data.Length; i += len)
                {
                    byte[] hash = sha.ComputeHash(Encoding.ASCII.GetBytes(data.Substring(i, len).TrimEnd('?')));
                    foreach (byte b in hash)
                        sb.Append(b.ToString("X2"));
                    sb.Append('\n');
                }
            }
            return Encoding.ASCII.GetBytes(sb.ToString());
        }
    }
}
