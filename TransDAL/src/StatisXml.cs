using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using TransStructures;

namespace TransDAL
{
    /// <summary>
    /// Debit and credit counts and sums (in currency units) of one acquirer and currency, or of
    /// a whole session.
    /// </summary>
    public class StatisSums
    {
        public int Solek { get; set; }
        public string Currency { get; set; }
        public int DebitNumRecs { get; set; }
        public decimal DebitSums { get; set; }
        public int CreditNumRecs { get; set; }
        public decimal CreditSums { get; set; }

        public void Add(StatisSums s)
        {
            DebitNumRecs += s.DebitNumRecs;
            DebitSums += s.DebitSums;
            CreditNumRecs += s.CreditNumRecs;
            CreditSums += s.CreditSums;
        }
    }

    /// <summary>
    /// The statistics of one transmission session: its totals, and in Sums the totals of each
    /// acquirer and currency. repeatSolekSums is filled by a query only.
    /// </summary>
    public class StatisInfo : StatisSums
    {
        public long SessionNumber { get; set; }
        public DateTime Date { get; set; }
        public int FileNumber { get; set; }
        public DateTime DateOpenFile { get; set; }
        public string BackupFileName { get; set; }
        public List<StatisSums> Sums { get; set; }
        [XmlIgnore]
        public List<StatisSums> repeatSolekSums { get; set; }

        public StatisInfo()
        {
            BackupFileName = "";
            Sums = new List<StatisSums>();
        }

        public StatisInfo(int fileNumber, DateTime dateOpenFile) : this()
        {
            FileNumber = fileNumber;
            DateOpenFile = dateOpenFile;
        }

        /// <summary>
        /// Adds one transaction: a type under 50 is a debit, as in the 1403 totals, and a
        /// cancellation (MTI 520) counts on the other side. The amount is in agorot/cents.
        /// </summary>
        public void SetSolek(int solek, string currency, string tranType, string amount, string mti)
        {
            int type, iMti;
            decimal sum;
            int.TryParse(tranType, out type);
            decimal.TryParse(amount, out sum);
            bool credit = type >= 50;
            if (int.TryParse(mti, out iMti) && iMti == (int)MTICodes.Canceled)
                credit = !credit;

            StatisSums one = credit ? new StatisSums { CreditNumRecs = 1, CreditSums = sum / 100 } : new StatisSums { DebitNumRecs = 1, DebitSums = sum / 100 };
            StatisSums s = Sums.Find(x => x.Solek == solek && x.Currency == currency);
            if (s == null)
                Sums.Add(s = new StatisSums { Solek = solek, Currency = currency });
            s.Add(one);
            Add(one);
        }
    }

    /// <summary>
    /// The statistics file of a working directory (Statis.xml: every session), and Total.xml with
    /// the last session's statistics.
    /// </summary>
    public class StatisXml
    {
        public const string STATIS_FILE = "Statis.xml";
        public const string TOTAL_FILE = "Total.xml";
        public const string ShekelCode = "376";
        public const string DollarCode = "840";
        public const string EuroCode = "978";

        private string m_WD;
        private string m_FileName;
        private static XmlSerializer m_Ser = new XmlSerializer(typeof(List<StatisInfo>));

        /// <summary>
        /// fileName "" is STATIS_FILE.
        /// </summary>
        public StatisXml(string workingDirectory, string fileName)
        {
            m_WD = workingDirectory;
            m_FileName = workingDirectory + (fileName == "" ? STATIS_FILE : fileName);
        }

        public List<StatisInfo> ReadStatis()
        {
            if (!File.Exists(m_FileName))
                return new List<StatisInfo>();
            using (FileStream fs = File.OpenRead(m_FileName))
                return (List<StatisInfo>)m_Ser.Deserialize(fs);
        }

        public string GetStatisObjXML(StatisInfo statObj)
        {
            StringWriter sw = new StringWriter();
            new XmlSerializer(typeof(StatisInfo)).Serialize(sw, statObj);
            return sw.ToString();
        }

        /// <summary>
        /// Adds the session to the file. Sessions older than the last backUpTran that kept a backup
        /// of their transactions lose it: their backup file names are handed back for deletion.
        /// </summary>
        public bool WriteToStatisInfo(StatisInfo statObj, int backUpTran, ref List<string> arrDelFiles, ref string totalXml)
        {
            try
            {
                List<StatisInfo> list = ReadStatis();
                list.Add(statObj);
                arrDelFiles = new List<string>();
                List<StatisInfo> backups = list.Where(s => s.BackupFileName != "").ToList();
                for (int i = 0; i < backups.Count - backUpTran; i++)
                {
                    arrDelFiles.Add(backups[i].BackupFileName);
                    backups[i].BackupFileName = "";
                }
                using (FileStream fs = File.Create(m_FileName))
                    m_Ser.Serialize(fs, list);
                totalXml = GetStatisObjXML(statObj);
                File.WriteAllText(m_WD + TOTAL_FILE, totalXml);
                return true;
            }
            catch
            {
                return false;
            }
        }

        private static bool CurrencyMatch(string currency, string currencyCode)
        {
            switch (currencyCode)
            {
                case "-1":
                case "0":
                    return true;
                case "1":
                    return currency == ShekelCode;
                case "2":
                    return currency != ShekelCode;
                default:
                    return currency == currencyCode;
            }
        }

        /// <summary>
        /// The sessions from startDate to endDate (and of session number sNum when given) with
        /// transactions of the currency (0 all, 1 shekel, 2 foreign, else a currency code) and of
        /// the acquirer (-1 all). Their totals cover only those transactions, and repeatSolekSums
        /// holds one entry for each acquirer of repeatSolekeyList. currencyList gets the currencies
        /// found besides shekel, dollar and euro.
        /// </summary>
        public List<StatisInfo> GetStatisByParams(DateTime startDate, DateTime endDate, string currencyCode, out List<string> currencyList, int selSolek, string sNum, out List<int> repeatSolekeyList, string retailer)
        {
            long session;
            bool bSession = long.TryParse(sNum, out session);
            List<StatisInfo> rows = ReadStatis().Where(s => s.Date.Date >= startDate.Date && s.Date.Date <= endDate.Date && (!bSession || s.SessionNumber == session)).ToList();

            currencyList = rows.SelectMany(s => s.Sums).Select(x => x.Currency).Distinct()
                .Where(c => c != ShekelCode && c != DollarCode && c != EuroCode).OrderBy(c => c).ToList();

            foreach (StatisInfo s in rows)
                s.Sums = s.Sums.Where(x => CurrencyMatch(x.Currency, currencyCode) && (selSolek == -1 || x.Solek == selSolek)).ToList();
            rows = rows.Where(s => s.Sums.Count > 0).ToList();

            repeatSolekeyList = rows.SelectMany(s => s.Sums).Select(x => x.Solek).Distinct().OrderBy(x => x).ToList();
            foreach (StatisInfo s in rows)
            {
                s.DebitNumRecs = s.CreditNumRecs = 0;
                s.DebitSums = s.CreditSums = 0;
                s.repeatSolekSums = new List<StatisSums>();
                foreach (int solek in repeatSolekeyList)
                {
                    StatisSums sum = new StatisSums { Solek = solek };
                    foreach (StatisSums x in s.Sums.Where(x => x.Solek == solek))
                        sum.Add(x);
                    s.repeatSolekSums.Add(sum);
                    s.Add(sum);
                }
            }
            return rows;
        }
    }
}
