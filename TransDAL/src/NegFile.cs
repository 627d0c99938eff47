using System.IO;
using System.Text;
using TransStructures;

namespace TransDAL
{
    /// <summary>
    /// One record of the text blocked-card file (NEG.txt): a card as the host sends it.
    /// </summary>
    public class NegInfo
    {
        public string CardNumber;

        public NegInfo(string cardNumber)
        {
            CardNumber = cardNumber;
        }
    }

    /// <summary>
    /// The blocked-card file in its text form: fixed-width card records with no separator.
    /// </summary>
    public class NegFile
    {
        private string m_Path;
        private FileStream m_File;

        public NegFile(string path)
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
        public NegInfo ReadNextRecord()
        {
            byte[] rec = new byte[NegResponseData.GetDataLength() * 2];
            if (m_File.Read(rec, 0, rec.Length) < rec.Length)
                return null;
            return new NegInfo(Encoding.ASCII.GetString(rec));
        }

        public void WriteRecord(NegInfo rec)
        {
            byte[] buf = Encoding.ASCII.GetBytes(rec.CardNumber);
            m_File.Write(buf, 0, buf.Length);
        }
    }
}
