using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.RegularExpressions;
using EmvTran;
using OpenTran;
using TransDAL;
using TransEMV;
using Utils;
using Xunit;

namespace Tests
{
    /// <summary>
    /// StatView's jobs that run without WPF, on what a batch run against the host stand-in left in
    /// a copy of the terminal folder: the statistics query, "open" of the backed-up transaction
    /// file, and the report re-request that runs BatchEMV.exe.
    /// </summary>
    [Collection("TransEMV")]
    public class StatViewTests : IDisposable
    {
        const string Retailer = "1234567013";
        const string Uid = "26011412000012345678901";
        static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        static readonly string Repo = Path.GetFullPath(Path.Combine(Bin, "..", ".."));
        /// <summary>
        /// xUnit builds a new instance for each test, and each instance gets a new GUID, so no two
        /// tests share a terminal copy.
        /// </summary>
        readonly string root = Path.Combine(Path.GetTempPath(), "statview" + Guid.NewGuid().ToString("N"));
        readonly string wd;
        readonly TcpListener host;

        public StatViewTests()
        {
            wd = BatchTests.Copy(Path.Combine(Repo, "terminal"), Path.Combine(root, "term"));
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint
            // below.
            host = HostStandIn.HostStandIn.Listen(0, BatchTests.Copy(Path.Combine(Repo, "stubs", "HostStandIn", "tables"), Path.Combine(root, "host")));
            // The host's port, and one backup of each sent tran file kept.
            string start = Path.Combine(wd, "START.XML");
            // The digits after TcpipPort are replaced with the listener's real port; if the system
            // chose 49731, the element becomes <TcpipPort>49731.
            string text = Regex.Replace(File.ReadAllText(start), "<TcpipPort>\\d+", "<TcpipPort>" + ((IPEndPoint)host.LocalEndpoint).Port);
            File.WriteAllText(start, Regex.Replace(text, "<BackUpTran>\\d+", "<BackUpTran>1"));
            TransEMVProcess.Args = new ApplicationArgs("");
        }

        public void Dispose()
        {
            host.Stop();
            TransEMVProcess.Args = new ApplicationArgs("");
            // Delete failures are swallowed, so a file that is still held open cannot fail a test
            // whose asserts already passed.
            try { Directory.Delete(root, true); } catch { }
        }

        /// <summary>
        /// Each call builds a new TransEMVDLL on the copied folder and returns StartBatch's result,
        /// which the tests expect to be 0.
        /// </summary>
        int Batch() => BatchTests.OnOwnThread(() => new TransEMVDLL(wd, false).StartBatch(null));

        /// <summary>
        /// A first batch takes the parameters; the second sends a debit (encrypted, as the
        /// terminal writes it) and a credit record and keeps the file as a backup.
        /// </summary>
        StatisInfo SendSession()
        {
            Assert.Equal(0, Batch());
            var tran = new clsTran(wd);
            // The debit goes through prepareRecord with the retailer and uid, while the credit is
            // only the raw record in Base64; both are appended to the same tran file.
            tran.strRecord = tran.prepareRecord(BatchTests.Record("01", "1500", "4580123456789"), Retailer, Uid);
            tran.addRecord();
            tran.strRecord = Convert.ToBase64String(BatchTests.Record("53", "700", "4580000000001"));
            tran.addRecord();
            Assert.True(tran.status == 0, "tran file: " + tran.status + " " + tran.sException);
            Assert.Equal(0, Batch());
            List<string> currencies;
            List<int> soleks;
            var rows = new StatisXml(wd + Path.DirectorySeparatorChar, "").GetStatisByParams(DateTime.Today, DateTime.Today, "0", out currencies, -1, "", out soleks, Retailer);
            Assert.Single(rows);
            Assert.Equal(HostStandIn.HostStandIn.Sessions.Last().Number, rows[0].SessionNumber);
            return rows[0];
        }

        [Fact]
        public void Statistics_of_a_sent_session_are_found_by_date_currency_and_acquirer()
        {
            StatisInfo row = SendSession();
            Assert.Equal(1, row.DebitNumRecs);
            // Amounts are kept in hundredths, so record amount 1500 becomes 15m and 700 becomes
            // 7m.
            Assert.Equal(15m, row.DebitSums);
            Assert.Equal(1, row.CreditNumRecs);
            Assert.Equal(7m, row.CreditSums);
            Assert.Equal(15m, row.repeatSolekSums.Single().DebitSums);

            var statis = new StatisXml(wd + Path.DirectorySeparatorChar, "");
            List<string> currencies;
            List<int> soleks;
            // Currency "1", solek 1 and the session number as text narrow the query to this one
            // session, and the soleks out list names solek 1 alone.
            Assert.Single(statis.GetStatisByParams(DateTime.MinValue, DateTime.MaxValue, "1", out currencies, 1, row.SessionNumber.ToString(), out soleks, Retailer));
            Assert.Equal(new[] { 1 }, soleks);
            // an empty date range, a currency no session holds
            Assert.Empty(statis.GetStatisByParams(DateTime.Today, DateTime.Today.AddDays(-1), "0", out currencies, -1, "", out soleks, Retailer));
            Assert.Empty(statis.GetStatisByParams(DateTime.MinValue, DateTime.MaxValue, StatisXml.DollarCode, out currencies, -1, "", out soleks, Retailer));
            Assert.Empty(soleks);
        }

        [Fact]
        public void Open_writes_each_record_of_the_backed_up_file_readably()
        {
            StatisInfo row = SendSession();
            string log = Path.Combine(wd, "OpenTran.txt"), err;
            Assert.NotNull(new BLL.Start().GetStartInfo(out err, wd));

            // BackupFileName is relative to the terminal folder; OpenTranProc returns 0 and writes
            // each record to the log, including the uid that prepareRecord put into the debit.
            Assert.Equal(0, new COpenTran(log, Path.Combine(wd, row.BackupFileName)).OpenTranProc());
            string text = File.ReadAllText(log);
            Assert.Contains("Record 2", text);
            Assert.Contains("pan_02 = 4580123456789", text);
            Assert.Contains("transAmount_04 = 000000001500", text);
            Assert.Contains("messageSpecs_59.uid = " + Uid, text);
            Assert.Contains("tranType_03 = 53", text);

            // A missing file returns -6, and a line that is not Base64 returns -16, which is also
            // written to the log.
            Assert.Equal(-6, new COpenTran(log, Path.Combine(wd, "none.txt")).OpenTranProc());
            File.WriteAllText(Path.Combine(wd, "bad.txt"), "%%not base64%%\r\n");
            Assert.Equal(-16, new COpenTran(log, Path.Combine(wd, "bad.txt")).OpenTranProc());
            Assert.Contains("error (-16)", File.ReadAllText(log));
        }

        // The host's report replies for the session that the batch logged.
        int Reports(long session) =>
            Directory.GetFiles(Path.Combine(wd, "LOGS")).Sum(f => Regex.Matches(File.ReadAllText(f), "<GET>1502.*Session<T>" + session.ToString("D8")).Count);

        [Fact]
        public void Report_of_a_session_is_asked_again_through_BatchEMV()
        {
            StatisInfo row = SendSession();
            // This is the count before the re-request. The session is matched as eight digits, so
            // session 42 is searched as Session<T>00000042, and it must be on the same line as
            // <GET>1502 because . does not cross line ends.
            int reports = Reports(row.SessionNumber);
            // StatView's ExtOperations, with BatchApp set as its App.config would set it.
            Type ext = Assembly.LoadFrom(Path.Combine(Bin, "StatView.exe")).GetType("StatView.ExtOperations");
            // ConfigApp is a private static field; it is reached by reflection so that BatchApp
            // can point at the BatchEMV.exe in the test output folder.
            var cnf = (ConfigApp)ext.GetField("ConfigApp", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            cnf.BatchApp = Path.Combine(Bin, "BatchEMV.exe");
            // The third element receives the method's by-ref message, because Invoke copies by-ref
            // results back into the args array.
            object[] args = { row.SessionNumber, row.Date, null };
            string cwd = Directory.GetCurrentDirectory();
            try
            {
                // StatView runs in the terminal folder, and the batch with it.
                Directory.SetCurrentDirectory(wd);
                Assert.Equal(0, ext.GetMethod("CallBatchforTransReport").Invoke(null, args));
            }
            finally
            {
                // The current directory is process-wide, so it is put back even when the call
                // throws.
                Directory.SetCurrentDirectory(cwd);
            }
            Assert.Equal("", args[2]);
            Assert.Equal(reports + 1, Reports(row.SessionNumber));

            cnf.BatchApp = Path.Combine(wd, "none.exe");
            // A BatchApp path that does not exist makes the call return -1 and leaves a non-empty
            // message in args[2].
            Assert.Equal(-1, ext.GetMethod("CallBatchforTransReport").Invoke(null, args));
            Assert.NotEqual("", args[2]);
        }
    }
}
