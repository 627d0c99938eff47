/*
 * Runs TransEMVDLL's batch and authorisation calls against a TCP listener from HostStandIn.Listen,
 * each test on its own temporary copy of the repository's terminal folder and host tables. The
 * constructor copies both folders, starts the listener on a port the system picks, writes that
 * port into the copied START.XML, resets the static ApplicationArgs and shortens the static
 * receive timeout of TCPConnection by reflection. Dispose stops the listener, resets the arguments
 * and deletes the copy. Results are read back from the LOGS folder, DUMP.txt, the parameter files
 * through the BLL readers, and the host's static Sessions list. FakeHost swaps the listener for
 * one that answers a single request with fixed bytes or with nothing.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using BLL;
using EmvTran;
using ModelInsideData;
using TransEMV;
using TransStructures;
using Utils;
using Xunit;

namespace Tests
{
    /// <summary>
    /// BatchEMV's jobs through TransEMVDLL as its Main calls them, on a copy of the shipped terminal
    /// folder, against the host stand-in started on a free loopback port.
    /// </summary>
    [Collection("TransEMV")]
    public class BatchTests : IDisposable
    {
        /// <summary>
        /// Two folders above the test binaries; the terminal and stubs folders are looked up under
        /// it.
        /// </summary>
        static readonly string Repo = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", ".."));
        /// <summary>
        /// A Guid per instance, and xunit builds a new instance for each test, so no two tests
        /// share a folder.
        /// </summary>
        readonly string root = Path.Combine(Path.GetTempPath(), "batch.test" + Guid.NewGuid().ToString("N"));
        readonly string wd, hostDir;
        /// <summary>
        /// Stopped in Dispose, and earlier by the tests that need the host gone or replaced.
        /// </summary>
        readonly TcpListener host;

        public BatchTests()
        {
            wd = Copy(Path.Combine(Repo, "terminal"), Path.Combine(root, "term"));
            hostDir = Copy(Path.Combine(Repo, "stubs", "HostStandIn", "tables"), Path.Combine(root, "host"));
            // Port 0 lets the system choose a free port; the next line reads back the one it
            // chose.
            host = HostStandIn.HostStandIn.Listen(0, hostDir);
            Port(((IPEndPoint)host.LocalEndpoint).Port);
            // Args is static, so an "A=... ADT=..." left by an earlier test would otherwise change
            // this test's batch.
            TransEMVProcess.Args = new ApplicationArgs("");
            // The receive timeout the terminal's App.config would give, short for the tests.
            var cnf = (ConfigApp)typeof(TCPConnection).GetField("Cnf", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // Cnf is a static field, so the value holds for the whole run. At 3000 ms it ends
            // before FakeHost's 5000 ms hold, which is what makes the silent host end in a receive
            // timeout.
            cnf.ReceiveTimeOut = 3000;
        }

        public void Dispose()
        {
            host.Stop();
            TransEMVProcess.Args = new ApplicationArgs("");
            // A folder that can't be deleted is left behind rather than failing the test.
            try { Directory.Delete(root, true); } catch { }
        }

        /// <summary>
        /// Copies only the top-level files, not subfolders. File.Copy without overwrite throws if a
        /// target file already exists, so the target is expected to be new.
        /// </summary>
        internal static string Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string f in Directory.GetFiles(from))
                File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
            return to;
        }

        void Port(int port)
        {
            string start = Path.Combine(wd, "START.XML");
            // The pattern takes the tag with its digits, so any port number in the shipped
            // START.XML is replaced, at every place it occurs.
            File.WriteAllText(start, System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(start), "<TcpipPort>\\d+", "<TcpipPort>" + port));
        }

        /// <summary>
        /// All log files joined in the order GetFiles returns them; the tests only search it with
        /// Contains, so the order doesn't matter.
        /// </summary>
        string Log => string.Concat(Directory.GetFiles(Path.Combine(wd, "LOGS")).Select(File.ReadAllText));

        string Dump => File.ReadAllText(Path.Combine(wd, "DUMP.txt"));

        /// <summary>
        /// Runs a call on a thread of its own, as Main does: TransEMVDLL pumps messages until its
        /// worker's completion arrives, which xunit's context would queue behind the other tests.
        /// </summary>
        internal static T OnOwnThread<T>(Func<T> call)
        {
            T result = default(T);
            // The lambda writes into the captured local, and Join makes sure the thread has
            // finished before the value is returned.
            Thread t = new Thread(() => result = call());
            t.Start();
            t.Join();
            return result;
        }

        /// <summary>
        /// A null tranFile is passed through to StartBatch unchanged. ws goes to the constructor's
        /// second parameter, which the lock-file test uses as web service mode.
        /// </summary>
        int Batch(string tranFile = null, bool ws = false) => OnOwnThread(() => new TransEMVDLL(wd, ws).StartBatch(tranFile));

        /// <summary>A transaction record in the ISO form the terminal keeps: MTI, bitmaps, fields (2,) 3, 4, 49, 59.</summary>
        internal static byte[] Record(string tranType, string amount, string pan = "")
        {
            var iso = new clsISO();
            iso.mti_00.value = "0200";
            iso.pan_02.value = pan;
            iso.tranType_03.value = tranType;
            iso.transAmount_04.value = amount;
            iso.currency_49.value = "376";
            iso.messageSpecs_59.brand.value = "2";
            iso.messageSpecs_59.solek.value = "1";
            iso.messageSpecs_59.manpik.value = "3";
            iso.messageSpecs_59.uid.value = "26011412000012345678901";
            int[] fields = pan == "" ? new[] { 3, 4, 49, 59 } : new[] { 2, 3, 4, 49, 59 };
            // Sixteen bytes hold the primary and secondary bitmaps. 0x80 in byte 0 is bit 1,
            // marking the secondary one as present. Field n sets bit (n-1)%8 from the top of byte
            // (n-1)/8. For example, 49 gives byte 6 |= 0x80 and 59 gives byte 7 |= 0x20. Fields 3
            // and 4 make byte 0 equal 0xB0, or 0xF0 when field 2 is added.
            byte[] bitmap = new byte[16];
            bitmap[0] = 0x80;
            foreach (int n in fields)
                bitmap[(n - 1) / 8] |= (byte)(0x80 >> ((n - 1) % 8));
            // Kept as decimal bytes, each followed by a comma, e.g. "176,0,0,0,0,0,128,32,...,"
            // when there is no PAN.
            iso.bitMap_01.value = string.Join(",", bitmap) + ",";
            var members = typeof(clsISO).GetFields(BindingFlags.NonPublic | BindingFlags.Instance);
            // Packs the MTI (0), the bitmap (1), then each field in ascending order. For every
            // number it finds the private General member whose fieldIndex matches.
            return new[] { 0, 1 }.Concat(fields).SelectMany(n =>
            {
                FieldInfo fi = members.First(m => (int)((General)m.GetValue(iso)).fieldIndex == n);
                var g = (General)fi.GetValue(iso);
                string err = "";
                // err receives ToByte's message and isn't checked here.
                return g.ToByte(g, g.GetType(), fi, iso, g.fixSize, g.clsType, ref err);
            }).ToArray();
        }

        /// <summary>
        /// Two type "01" records of 1500 and 2500 and one type "53" of 700. The session test
        /// expects Debit 4000 (1500 + 2500) and Credit 700. Each record is Base64 encoded, the form
        /// of a tran.txt line.
        /// </summary>
        static string[] Records() => new[] { Record("01", "1500"), Record("01", "2500"), Record("53", "700") }.Select(Convert.ToBase64String).ToArray();

        /// <summary>
        /// A terminal sends a tran file only under the retailer its JENR holds, so a first batch
        /// (as at installation) takes the parameters before the records are written.
        /// </summary>
        void WriteTranFile()
        {
            // A first batch with no tran file.
            Assert.Equal(0, Batch());
            var tran = new clsTran(wd);
            foreach (string r in Records())
            {
                tran.strRecord = r;
                // Each addRecord call is given the current strRecord.
                tran.addRecord();
            }
        }

        [Fact]
        public void Batch_sends_the_tran_file_and_takes_report_tables_and_blocked_cards()
        {
            WriteTranFile();
            // Sessions is static and keeps earlier tests' sessions, so the count is taken before
            // the batch.
            int sessions = HostStandIn.HostStandIn.Sessions.Count;

            Assert.Equal(0, Batch());

            HostStandIn.HostSession s = HostStandIn.HostStandIn.Sessions.Last();
            Assert.Equal(sessions + 1, HostStandIn.HostStandIn.Sessions.Count);
            Assert.Equal(3, s.Records.Count);
            Assert.Equal(4000, s.Debit);
            Assert.Equal(700, s.Credit);
            // START's BackUpTran 0: the sent file is deleted
            Assert.False(File.Exists(Path.Combine(wd, "tran.txt")));
            // D8 pads the session number to eight digits, as the dump prints it.
            Assert.Contains("Session\t" + s.Number.ToString("D8"), Dump);
            string err = "";
            Assert.Equal(2, new Data().GetDataInfo(out err, wd).FileNumber);
            JENRInfo jenr = new JENR().GetJENRInfo(out err, wd);
            Assert.Equal(5, jenr.BlackListGen);
            Assert.Equal(3, jenr.GeneralVecGen);
            Assert.Equal(3, new ParammClalim().GetParammClalim(out err, wd).num_of_neg_records);
            Assert.Equal("1", new DynamicMishudarMasof().GetDynamicMishudarMasof(out err, wd).start_work.ToString());
            // 41 bytes per blocked card: three cards give 123. The merge test expects 164 for
            // four.
            Assert.Equal(3 * 41, new FileInfo(Path.Combine(wd, "NEG.bin")).Length);
            Assert.Equal(File.ReadAllText(Path.Combine(hostDir, "Config.xml")), File.ReadAllText(Path.Combine(wd, "Config.xml")));
        }

        [Fact]
        public void Batch_without_a_tran_file_still_takes_parameters_blocked_cards_and_pin_pad_files()
        {
            int sessions = HostStandIn.HostStandIn.Sessions.Count;
            Assert.Equal(0, Batch());
            // No records to send, so the host holds no new session.
            Assert.Equal(sessions, HostStandIn.HostStandIn.Sessions.Count);
            Assert.True(File.Exists(Path.Combine(wd, "1005.txt")));
            Assert.True(File.Exists(Path.Combine(wd, "NEG.bin")));
            Assert.True(File.Exists(Path.Combine(wd, "BinTable.xml")));
            Assert.StartsWith("Transmission report", Dump);
        }

        [Fact]
        public void Batch_with_the_host_down_ends_with_the_connection_error()
        {
            // Nothing listens on the port written into START.XML, so the connection attempt fails.
            host.Stop();
            Assert.Equal((int)TransReturnCode.ConnectionError, Batch());
            Assert.Contains("NOT Connected : 127.0.0.1", Log);
        }

        [Fact]
        public void Report_is_asked_again_by_session_and_date()
        {
            WriteTranFile();
            Assert.Equal(0, Batch());
            long number = HostStandIn.HostStandIn.Sessions.Last().Number;
            // Deleted so the next assertion can only match a report the second batch wrote.
            File.Delete(Path.Combine(wd, "DUMP.txt"));

            // A= gives the session number and ADT= today's date as yyyyMMdd.
            TransEMVProcess.Args = new ApplicationArgs("A=" + number + " ADT=" + DateTime.Now.ToString("yyyyMMdd"));
            Assert.Equal(0, Batch());
            Assert.Contains("Session\t" + number.ToString("D8"), Dump);

            // a session the host doesn't hold: its error, reason 1023
            TransEMVProcess.Args = new ApplicationArgs("A=99999 ADT=" + DateTime.Now.ToString("yyyyMMdd"));
            Assert.Equal((int)TransReturnCode.ApplicationError, Batch());
            Assert.Contains("Receive Error: 000001, Reason Code: 1023", Log);
        }

        [Fact]
        public void AuthReq_returns_the_hosts_reply_and_reason()
        {
            byte[] request = Record("01", "1200");
            byte[] reply = null;
            int reason = -1, field;
            // field is an out argument the test doesn't check.
            Assert.Equal(0, OnOwnThread(() => new TransEMVDLL(wd).AuthReq(request, out reply, out reason, out field)));
            Assert.Equal(0, reason);
            var answer = new clsISO();
            Assert.True(new clsConvertToISO().convertToIso(reply, ref answer));
            Assert.Equal("0210", answer.mti_00.value);
            // The amount comes back padded to twelve digits: 1200 becomes 000000001200.
            Assert.Equal("000000001200", answer.transAmount_04.value);
            Assert.Matches("^[0-9]{7}$", answer.authorizationNo_38.value);

            // A null request gives ApplicationError, reason 107 and a log line, without a
            // connection being needed.
            Assert.Equal((int)TransReturnCode.ApplicationError, OnOwnThread(() => new TransEMVDLL(wd).AuthReq(null, out reply, out reason, out field)));
            Assert.Equal(107, reason);
            Assert.Contains("InData is null", Log);
        }

        [Fact]
        public void StartBatch_sends_the_records_it_is_given()
        {
            StartBatchOut output = null;
            // This overload takes the Base64 records joined by ';' rather than a file, and returns
            // its report in output.
            Assert.Equal(0, OnOwnThread(() => new TransEMVDLL(wd, true).StartBatch(string.Join(";", Records()), out output)));
            Assert.Equal(3, HostStandIn.HostStandIn.Sessions.Last().Records.Count);
            Assert.Contains("Records\t3", output.TransactionsReport);
        }

        [Fact]
        public void A_list_of_added_cards_without_a_cancel_list_is_merged_into_the_blocked_cards()
        {
            // Installs the parameters, so JENR and NEG.bin exist before they are changed.
            Assert.Equal(0, Batch());
            // a 1603 list held for its merge (restart code 3), the host's list grown by its card
            string err = "";
            JENRInfo jenr = new JENR().GetJENRInfo(out err, wd);
            jenr.NegRestartCode = 3;
            Assert.True(new JENR().WriteChangesToJENRInfo(jenr, out err, wd));
            // One entry in the hashed form HashNegFile produces.
            File.WriteAllBytes(Path.Combine(wd, "1603.bin"), TransDAL.HashNegFile.ConvertToHashData("4580000000000027????"));
            // The host's list gains the same card, so after the merge NEG.bin is expected to hold
            // four entries of 41 bytes (164).
            File.AppendAllText(Path.Combine(hostDir, "blocked.txt"), "\n4580000000000027\n");

            Assert.Equal(0, Batch());
            Assert.Equal(4 * 41, new FileInfo(Path.Combine(wd, "NEG.bin")).Length);
            Assert.Equal(5, new JENR().GetJENRInfo(out err, wd).BlackListGen);
        }

        /// <summary>A host that answers every request with the given bytes, or with nothing.</summary>
        void FakeHost(byte[] answer)
        {
            host.Stop();
            // Port 0 again for a free port, then START.XML is pointed at it.
            var fake = new TcpListener(IPAddress.Loopback, 0);
            fake.Start();
            Port(((IPEndPoint)fake.LocalEndpoint).Port);
            new Thread(() =>
            {
                using (TcpClient c = fake.AcceptTcpClient())
                {
                    // One read of at most 4096 bytes, with no framing; it only waits for the
                    // terminal to send something.
                    c.GetStream().Read(new byte[4096], 0, 4096);
                    if (answer != null)
                        c.GetStream().Write(answer, 0, answer.Length);
                    // The connection stays open for 5000 ms, longer than the 3000 ms receive
                    // timeout. A null answer therefore ends in the terminal's timeout, not in a
                    // closed connection.
                    Thread.Sleep(5000);
                }
                fake.Stop();
            }) { IsBackground = true }.Start();
        }

        [Fact]
        public void A_header_not_valid_ends_the_batch_with_an_error()
        {
            // Bytes the terminal rejects as a header.
            FakeHost(Encoding.ASCII.GetBytes("XX|0002|001000|000016|000000|00|000001|000001|1002000000000001"));
            Assert.Equal((int)TransReturnCode.ApplicationError, Batch());
            Assert.Contains("Received Header is NOT VALID", Log);
        }

        [Fact]
        public void A_host_that_does_not_answer_ends_the_batch_with_a_receive_timeout()
        {
            FakeHost(null);
            Assert.Equal((int)TransReturnCode.ConnectionError, Batch());
            Assert.Contains("Receive TimeOut", Log);
        }

        [Fact]
        public void A_lock_file_in_web_service_mode_is_waited_out_and_left()
        {
            string lockFile = Path.Combine(wd, "TransLock.txt");
            // The lock file exists before the batch starts.
            File.WriteAllText(lockFile, "");
            // In web service mode the batch still returns 0, logs the failure about the lock file
            // and leaves the file in place.
            Assert.Equal(0, Batch(null, true));
            Assert.Contains("TransLock.txt' file failed", Log);
            Assert.True(File.Exists(lockFile));
        }
    }
}
