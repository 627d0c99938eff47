using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using EmvTran;
using OpenTran;
using TransDAL;
using Xunit;

namespace Tests
{
    /// <summary>
    /// StatView's jobs that run without WPF: the statistics query and "open" of a transaction
    /// file.
    /// </summary>
    public class StatViewTests
    {
        const string Retailer = "1234567013";
        const string Uid = "26011412000012345678901";

        static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "statview" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        // A transaction record as the terminal keeps it: the present fields packed by
        // General.ToByte after the MTI and the two bitmaps.
        static byte[] Record(string pan, string amount)
        {
            var iso = new clsISO();
            iso.mti_00.value = "0200";
            iso.pan_02.value = pan;
            iso.tranType_03.value = "01";
            iso.transAmount_04.value = amount;
            iso.currency_49.value = "376";
            iso.messageSpecs_59.brand.value = "2";
            iso.messageSpecs_59.solek.value = "1";
            iso.messageSpecs_59.manpik.value = "3";
            iso.messageSpecs_59.uid.value = Uid;
            int[] fields = { 2, 3, 4, 49, 59 };
            byte[] bitmap = new byte[16];
            bitmap[0] = 0x80;
            foreach (int n in fields)
                bitmap[(n - 1) / 8] |= (byte)(0x80 >> ((n - 1) % 8));
            iso.bitMap_01.value = string.Join(",", bitmap) + ",";
            var members = typeof(clsISO).GetFields(BindingFlags.NonPublic | BindingFlags.Instance);
            var bytes = new List<byte>();
            foreach (int n in new[] { 0, 1 }.Concat(fields))
            {
                FieldInfo fi = members.First(m => (int)((General)m.GetValue(iso)).fieldIndex == n);
                var g = (General)fi.GetValue(iso);
                string s = "";
                bytes.AddRange(g.ToByte(g, g.GetType(), fi, iso, g.fixSize, g.clsType, ref s));
            }
            return bytes.ToArray();
        }

        // START.XML of the retailer, pointed at as the data layer's START file.
        static void Start(string dir)
        {
            File.WriteAllText(Path.Combine(dir, "START.XML"), "<?xml version=\"1.0\"?><StartInfo><RetailerNumber>1234567</RetailerNumber>" +
                "<SizeOfNegBlock>block500</SizeOfNegBlock><Address>127.0.0.1</Address><TcpipPort>5000</TcpipPort><ConnectByType>tcpip</ConnectByType></StartInfo>");
            string err;
            Assert.NotNull(new BLL.Start().GetStartInfo(out err, dir));
        }

        [Fact]
        public void Open_writes_each_record_of_a_transaction_file_readably()
        {
            string dir = NewDir(), log = Path.Combine(dir, "OpenTran.txt");
            var writer = new clsTran { folderName = dir, fileName = "tran1.txt" };
            writer.strRecord = writer.prepareRecord(Record("4580123456789", "12345"), Retailer, Uid);
            writer.addRecord();
            writer.strRecord = Convert.ToBase64String(Record("4580000000001", "500"));
            writer.addRecord();
            Start(dir);

            Assert.Equal(0, new COpenTran(log, Path.Combine(dir, "tran1.txt")).OpenTranProc());
            string text = File.ReadAllText(log);
            Assert.Contains("Record 1", text);
            Assert.Contains("pan_02 = 4580123456789", text);
            Assert.Contains("transAmount_04 = 000000012345", text);
            Assert.Contains("messageSpecs_59.uid = " + Uid, text);
            Assert.Contains("pan_02 = 4580000000001", text);
        }

        [Fact]
        public void Open_of_a_missing_or_damaged_file_gives_its_status()
        {
            string dir = NewDir(), log = Path.Combine(dir, "OpenTran.txt");
            Start(dir);
            Assert.Equal(-6, new COpenTran(log, Path.Combine(dir, "none.txt")).OpenTranProc());
            File.WriteAllText(Path.Combine(dir, "bad.txt"), "%%not base64%%\r\n");
            Assert.Equal(-16, new COpenTran(log, Path.Combine(dir, "bad.txt")).OpenTranProc());
            Assert.Contains("error (-16)", File.ReadAllText(log));
        }

        [Fact]
        public void Empty_range_and_unknown_currency_find_no_session()
        {
            string dir = NewDir() + Path.DirectorySeparatorChar;
            var statis = new StatisXml(dir, "");
            var s = new StatisInfo(1, new DateTime(2024, 1, 30)) { SessionNumber = 11, Date = new DateTime(2024, 1, 31) };
            s.SetSolek(1, "376", "01", "000000012345", "0200");
            List<string> del = null, currencies;
            List<int> soleks;
            string total = null;
            Assert.True(statis.WriteToStatisInfo(s, 1, ref del, ref total));
            Assert.Single(statis.GetStatisByParams(new DateTime(2024, 1, 31), new DateTime(2024, 1, 31), "0", out currencies, -1, "", out soleks, Retailer));
            Assert.Empty(statis.GetStatisByParams(new DateTime(2024, 2, 1), new DateTime(2024, 1, 1), "0", out currencies, -1, "", out soleks, Retailer));
            Assert.Empty(soleks);
            Assert.Empty(statis.GetStatisByParams(DateTime.MinValue, DateTime.MaxValue, "999", out currencies, -1, "", out soleks, Retailer));
            Assert.Empty(currencies);
        }
    }
}
