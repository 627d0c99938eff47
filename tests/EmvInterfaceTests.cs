/*
 * Drives clsRequestTreatment, clsXmlFile and clsIniFile in a temporary folder that each test
 * creates with a START.XML holding only RetailerNumber. The full-flow test copies the terminal
 * folder over it and starts HostStandIn.exe and PinPadStandIn.exe as mono child processes. It
 * points START.XML at the port the host prints in its first line and installs the parameters with
 * a batch. Then it runs a PIN-pad sale through AshGen and sends it with a second batch. The other
 * tests check AshGen's refusal statuses and traces, tag and key lookups, and opening and closing
 * the tran file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using EmvInterface;
using EmvPinpad;
using TransEMV;
using TransStructures;
using Utils;
using Xunit;

namespace Tests
{
    // EmvInterface's jobs behind EmvSimulWPF, in a terminal folder each test makes.
    [Collection("TransEMV")]
    public class EmvInterfaceTests : IDisposable
    {
        readonly string wd = Path.Combine(Path.GetTempPath(), "emvif-" + Guid.NewGuid().ToString("N"));

        public EmvInterfaceTests()
        {
            Directory.CreateDirectory(wd);
            // The XML test expects RetailerNumber 1234567 from this content.
            File.WriteAllText(Path.Combine(wd, "START.XML"), "<StartInfo><RetailerNumber>1234567</RetailerNumber></StartInfo>");
        }

        public void Dispose()
        {
            try { Directory.Delete(wd, true); } catch { }
        }

        clsRequestTreatment Request()
        {
            var request = new clsRequestTreatment();
            // Every request is pointed at the test's folder through path.workingDirectory.
            request.path.workingDirectory = wd;
            return request;
        }

        // Starts a stand-in of bin/ and waits for its first line (the host's names its port).
        static Process Start(out string firstLine, string program, params string[] args)
        {
            var ready = new ManualResetEvent(false);
            string line = null;
            // Arguments are joined with single spaces, so an argument that contains a space would
            // reach the child as two.
            var p = new Process { StartInfo = new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, program) + " " + string.Join(" ", args)) };
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardOutput = true;
            // The child is started without the LD_PRELOAD of the runner's environment.
            p.StartInfo.EnvironmentVariables.Remove("LD_PRELOAD");
            // Only the first non-null line is kept; it sets the event that the wait below blocks
            // on.
            p.OutputDataReceived += (s, e) => { if (e.Data != null && line == null) { line = e.Data; ready.Set(); } };
            p.Start();
            p.BeginOutputReadLine();
            // Fails the test if no line comes within 20 seconds.
            Assert.True(ready.WaitOne(20000), program + " did not start");
            firstLine = line;
            return p;
        }

        string Day(string folder)
        {
            // The file is named by today's date, yyyyMMdd.xml, inside the given folder.
            return File.ReadAllText(Path.Combine(wd, folder, DateTime.Now.ToString("yyyyMMdd") + ".xml"));
        }

        // A request of the form with no card number: the card is read on the PIN-pad stand-in, the
        // host stand-in authorises it, and BatchEMV's transmission then sends the tran file.
        [Fact]
        public void AshGen_ApprovesAPinPadCard_WritesRecordReceiptsAndTraces_AndTheBatchSendsIt()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory, repo = Path.Combine(bin, "..", "..");
            foreach (string f in Directory.GetFiles(Path.Combine(repo, "terminal")))
                File.Copy(f, Path.Combine(wd, Path.GetFileName(f)), true);
            string hostDir = Path.Combine(wd, "host");
            Directory.CreateDirectory(hostDir);
            foreach (string f in Directory.GetFiles(Path.Combine(repo, "stubs", "HostStandIn", "tables")))
                File.Copy(f, Path.Combine(hostDir, Path.GetFileName(f)));
            Process host = Start(out string listening, "HostStandIn.exe", "0", hostDir);
            string start = Path.Combine(wd, "START.XML");
            // The port is the text after the last ':' of the host's first line. Replace matches
            // only the literal "<TcpipPort>9191", so the copied START.XML is expected to hold
            // 9191.
            File.WriteAllText(start, File.ReadAllText(start).Replace("<TcpipPort>9191", "<TcpipPort>" + listening.Substring(listening.LastIndexOf(':') + 1)));
            TransEMVProcess.Args = new ApplicationArgs("");
            string port = Path.Combine(wd, "ttyPad");
            // The serial number given here is asserted later in field 115. The card data's '='
            // comes back as 'D' in track2.
            Process pad = Start(out _, "PinPadStandIn.exe", port, Path.Combine(wd, "pad"), "SN778899", "XPI_0210", "4580000000000000=2812");
            try
            {
                // The terminal is installed by its first transmission.
                Assert.Equal(0, BatchTests.OnOwnThread(() => new TransEMVDLL(wd).StartBatch()));
                clsRequestTreatment request = Request();
                request.serialCommPort = port;
                request.pinpadDriverType = clsPinPad.pinpadType.verifone;
                var global = new clsGlobal();
                // "pinpad" as ClientInputPan has the card read on the PIN pad on the serial port
                // set above.
                int status = BatchTests.OnOwnThread(() => request.AshGen(new clsInput { xmlStr = "<Request><Mti>100</Mti><TranType>1</TranType><Amount>1000</Amount><Currency>376</Currency><CreditTerms>1</CreditTerms><ClientInputPan>pinpad</ClientInputPan></Request>" }, ref global));
                // On failure, ashStatusDes is shown as the message.
                Assert.True(status == 0, global.outputObj.ashStatusDes.valueTag);
                Assert.Equal("SN778899", global.requestObj.softwareDetails_115.pinpadSerialNumber.value);
                Assert.StartsWith("4580000000000000D2812", global.outputObj.track2.valueTag);
                // Exactly one line in tran.txt, equal to the record AshGen returned.
                Assert.Equal(new[] { global.outputObj.tranRecord.valueTag }, File.ReadAllLines(Path.Combine(wd, "tran.txt")));
                // The customer receipt shows only the last four digits of the card.
                Assert.Contains("****0000", File.ReadAllText(Path.Combine(wd, "Receiptcl.txt")));
                Assert.Contains("000000001000", File.ReadAllText(Path.Combine(wd, "Receipt.txt")));
                Assert.Contains("<Amount>1000</Amount>", Day("TracesRequest"));
                Assert.Contains("<status>0</status>", Day("intOt"));

                Assert.Equal(0, BatchTests.OnOwnThread(() => new TransEMVDLL(wd).StartBatch()));
                // The host confirmed the record's count and amount, so the sent file is deleted
                // (START's BackUpTran 0).
                Assert.False(File.Exists(Path.Combine(wd, "tran.txt")));
            }
            finally
            {
                // Runs even when an assertion fails, so neither child process outlives the test.
                pad.Kill();
                host.Kill();
            }
        }

        [Fact]
        public void AshGen_RefusesARequestWithoutAmountOrNotXml_AndTracesIt()
        {
            var global = new clsGlobal();
            // No Amount: AshGen refuses with status "174", gives no record and writes no tran.txt,
            // yet still traces the request and its output.
            int status = Request().AshGen(new clsInput { xmlStr = "<Request><Mti>100</Mti><ClientInputPan>4580000000000000</ClientInputPan></Request>" }, ref global);
            Assert.Equal(clsRequestTreatment.ERR_NECESSARY_FIELD_MISSING, status);
            Assert.Equal("174", global.outputObj.status.valueTag);
            Assert.Equal("", global.outputObj.tranRecord.valueTag);
            Assert.Contains("<ClientInputPan>4580000000000000</ClientInputPan>", Day("TracesRequest"));
            Assert.Contains("<status>174</status>", Day("intOt"));
            Assert.False(File.Exists(Path.Combine(wd, "tran.txt")));

            // XML that doesn't parse gives ERR_INPUT_DATA, and status 171 is added to the same
            // day's output trace.
            Assert.Equal(clsRequestTreatment.ERR_INPUT_DATA, Request().AshGen(new clsInput { xmlStr = "<Request><Amount>" }, ref global));
            Assert.Contains("<status>171</status>", Day("intOt"));
        }

        [Fact]
        public void XmlFile_ReadsStartTags_AndReportsMissingOrForeignFile()
        {
            var start = new clsXmlFile();
            Assert.Equal("1234567", start.getXmlTag("StartInfo", "RetailerNumber", wd));
            Assert.Equal(0, start.status);
            Assert.Equal("", start.getXmlTag("StartInfo", "PinpadType", wd));
            // A folder without START.XML gives "" and status -6; a file whose root isn't the
            // requested one gives -15.
            Assert.Equal("", start.getXmlTag("StartInfo", "RetailerNumber", Path.Combine(wd, "none")));
            Assert.Equal(-6, start.status);
            File.WriteAllText(Path.Combine(wd, "START.XML"), "<Other/>");
            start.getXmlTag("StartInfo", "RetailerNumber", wd);
            Assert.Equal(-15, start.status);
        }

        [Fact]
        public void IniFile_ReadsTheKeyOfItsSection()
        {
            string ini = Path.Combine(wd, "emvWeb.ini");
            // The same key under [other] is ignored, and spaces around '=' are trimmed. A missing
            // key or a missing file both give "".
            File.WriteAllLines(ini, new[] { "[other]", "userName=nobody", "[webService]", "userName = clerk", "password=secret" });
            Assert.Equal("clerk", new clsIniFile(ini).Read("userName", "webService"));
            Assert.Equal("secret", new clsIniFile(ini).Read("password", "webService"));
            Assert.Equal("", new clsIniFile(ini).Read("url", "webService"));
            Assert.Equal("", new clsIniFile(Path.Combine(wd, "none.ini")).Read("userName", "webService"));
        }

        [Fact]
        public void TranFile_OpensForAddingAndCloses()
        {
            clsRequestTreatment request = Request();
            StreamWriter writer = request.OpenTranFile(1);
            Assert.NotNull(writer);
            writer.WriteLine("record");
            Assert.True(request.CloseTranFile(writer));
            Assert.Equal(new[] { "record" }, File.ReadAllLines(Path.Combine(wd, "tran.txt")));
            // Closing a null writer returns false.
            Assert.False(request.CloseTranFile(null));
            request.path.tran = Path.Combine(wd, "none");
            // A tran path inside a folder that doesn't exist makes OpenTranFile return null.
            Assert.Null(request.OpenTranFile(2));
        }
    }
}
