using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using EmvInterface;
using EmvPinpad;
using TELNOVO.PaymentTransactionEngine;
using Xunit;

namespace Tests
{
    // The engine's settings are static and 005 sets some (AllowPanStorageInBatch): these tests run
    // apart from the others.
    [CollectionDefinition("PinPad", DisableParallelization = true)]
    public class PinPadCollection
    {
    }

    // PinPadUpdate's commands and EmvInterface's PIN-pad requests against the PIN-pad stand-in
    // (stubs/PinPadStandIn), which each test starts on a pseudo-terminal of its own.
    [Collection("PinPad")]
    public class PinPadTests : IDisposable
    {
        static readonly string bin = AppDomain.CurrentDomain.BaseDirectory;
        readonly string dir = Path.Combine(Path.GetTempPath(), "pinpad-" + Guid.NewGuid().ToString("N"));
        readonly string workDir, port, padFolder;
        readonly StringBuilder padOutput = new StringBuilder();
        Process pad;

        public PinPadTests()
        {
            workDir = Path.Combine(dir, "wd");
            port = Path.Combine(dir, "ttyPinPad");
            padFolder = Path.Combine(dir, "pad");
            Directory.CreateDirectory(workDir);
            // The configuration files come from the terminal folder two levels above the output
            // folder, and every run reads them from workDir.
            foreach (string name in new[] { "Config.xml", "CAKey.xml", "BinTable.xml" })
                File.Copy(Path.Combine(bin, "..", "..", "terminal", name), Path.Combine(workDir, name));
        }

        public void Dispose()
        {
            if (pad != null && !pad.HasExited)
                pad.Kill();
            try { Directory.Delete(dir, true); } catch { }
        }

        void StartPad(string card = "4580000000000000=2812")
        {
            var ready = new ManualResetEvent(false);
            // Arguments are joined with spaces: port, pad folder, serial number, version, then the
            // card.
            pad = new Process { StartInfo = new ProcessStartInfo("mono", string.Join(" ", Path.Combine(bin, "PinPadStandIn.exe"), port, padFolder, "SN778899", "XPI_0210", card)) };
            pad.StartInfo.UseShellExecute = false;
            pad.StartInfo.RedirectStandardOutput = true;
            pad.StartInfo.EnvironmentVariables.Remove("LD_PRELOAD");
            // Output lines arrive on another thread, so appends are locked. The first line
            // starting with "ready" releases StartPad. A null Data at the end of output adds only
            // an empty line.
            pad.OutputDataReceived += (s, e) => { lock (padOutput) padOutput.AppendLine(e.Data); if (e.Data != null && e.Data.StartsWith("ready")) ready.Set(); };
            pad.Start();
            pad.BeginOutputReadLine();
            Assert.True(ready.WaitOne(20000), "the stand-in did not start");
        }

        // Waits up to 20 s for the stand-in to print the text.
        bool PadSaid(string text)
        {
            // 200 tries 100 ms apart; the sleep sits in the loop's increment, so it happens only
            // after a failed check.
            for (int i = 0; i < 200; i++, Thread.Sleep(100))
                lock (padOutput)
                    if (padOutput.ToString().Contains(text))
                        return true;
            return false;
        }

        // Runs PinPadUpdate as its user does and returns its exit code and the log it wrote.
        (int, string) PinPadUpdate(params string[] args)
        {
            var run = new ProcessStartInfo("mono", "\"" + Path.Combine(bin, "PinPadUpdate.exe") + "\" " + string.Join(" ", args));
            run.UseShellExecute = false;
            // The tool writes PinPadUpdate.log into its working directory, dir, where it is read
            // back.
            run.WorkingDirectory = dir;
            run.EnvironmentVariables["LD_PRELOAD"] = Path.Combine(bin, "libttyshim.so");
            // MONO_IOMAP=all lets mono resolve Windows-style paths.
            run.EnvironmentVariables["MONO_IOMAP"] = "all";
            run.EnvironmentVariables["PINPAD_PORT"] = port;
            using (Process p = Process.Start(run))
            {
                // A tool still running after 60 s fails the test instead of blocking it.
                Assert.True(p.WaitForExit(60000));
                return (p.ExitCode, File.ReadAllText(Path.Combine(dir, "PinPadUpdate.log")));
            }
        }

        [Fact]
        public void Info_ReportsThePadsSerialNumberAndVersion()
        {
            StartPad();
            // Arguments are the command, working directory, port and pad type; info leaves one log
            // line.
            Assert.Equal((0, "SerialNumber: SN778899, SoftVersion: XPI_0210"), PinPadUpdate("info", workDir, port, "verifone"));
        }

        [Fact]
        public void Init_InitialisesThePadAndLeavesAnEmptyLog()
        {
            StartPad();
            // A successful init writes nothing to the log.
            Assert.Equal((0, ""), PinPadUpdate("init", workDir, port, "verifone"));
            Assert.True(PadSaid("initialised"));
        }

        [Fact]
        public void Dnld_LoadsTheFileIntoThePad_AndRefusesMissingFileAndShortCommand()
        {
            StartPad();
            string file = Path.Combine(dir, "VX_0300.zip");
            File.WriteAllBytes(file, Encoding.ASCII.GetBytes("application image"));
            Assert.Equal((0, ""), PinPadUpdate("dnld", workDir, port, "verifone", file));
            // The pad receives the file byte for byte under its own name, and info then reports
            // the file name without its extension as the version.
            Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(Path.Combine(padFolder, "VX_0300.zip")));
            Assert.Equal((0, "SerialNumber: SN778899, SoftVersion: VX_0300"), PinPadUpdate("info", workDir, port, "verifone"));

            // A missing file exits with code 1 and a failure line; leaving out the file exits with
            // 9 and the usage text.
            Assert.Equal((1, "נכשלה PinPadDownload פעולת"), PinPadUpdate("dnld", workDir, port, "verifone", Path.Combine(dir, "none.zip")));
            var (code, log) = PinPadUpdate("dnld", workDir, port, "verifone");
            Assert.Equal(9, code);
            Assert.StartsWith("Run this program with following parameters:", log);
        }

        clsRequestTreatment Request()
        {
            // Each request points at this test's port and workDir.
            var request = new clsRequestTreatment { serialCommPort = port, pinpadDriverType = clsPinPad.pinpadType.verifone };
            request.path.workingDirectory = workDir;
            return request;
        }

        [Fact]
        public void GetSwipe_ReturnsTheCardNumber()
        {
            StartPad("swipe:4580000000000000=2812");
            string pan = "";
            Request().PinPadGetSwipe(workDir, "", ref pan, new clsPinPad());
            Assert.Equal("4580000000000000", pan);
        }

        [Fact]
        public void GetSwipe_WithoutAPadOrOnACaspitPad_ReportsNoCardAndDoesNotThrow()
        {
            string pan = "x";
            var pinPad = new clsPinPad();
            Request().PinPadGetSwipe(workDir, "", ref pan, pinPad);
            Assert.Equal("", pan);
            Assert.Contains(port, pinPad.sException);

            string track2 = "";
            // On this pad type, getSwipe leaves track2 empty.
            new clsPinPadF(new clsPinPad { type = clsPinPad.pinpadType.Caspit }).getSwipe(ref track2);
            Assert.Equal("", track2);
        }

        [Fact]
        public void CardTransaction_EndsApprovedWithField55()
        {
            StartPad();
            clsRequestTreatment request = Request();
            // tag9F02 carries the amount (EMV amount authorised). Init is called before Start.
            clsPinPad pinPad = new clsPinPad { tag9F02 = 1000, tag5F2A = 376, authTxnAuthType = PTxCore.TxnType.Sale };
            var input = new clsInput();
            request.PinPadInit(ref pinPad);
            request.PinPadStart(ref input, ref pinPad);
            Assert.Equal((int)PTxEngineResult.Success, pinPad.endTransaction);

            var pinPadF = new clsPinPadF(pinPad);
            pinPadF.processEmv(false);
            // field55 holds the card's CID as TLV: tag 9F27, length 01.
            Assert.Contains("9F2701", pinPad.field55);

            pinPad.hostResult = PTxCore.HostResult.Accepted;
            // The host's reply replaces field55 with tag 8A, the authorisation response code,
            // before the finish steps read it.
            pinPad.field55 = "8A023030";
            pinPadF.processFinishEmv();
            pinPadF.processFinishTransaction();
            Assert.Equal((int)PTxEngineResult.Approved, pinPad.endTransaction);
            Assert.Equal(PTxCore.TxnOutcome.Approved, pinPad.txnOutcome);
            // The CID is now 40, the TC of an approved transaction.
            Assert.Contains("9F270140", pinPad.field55);
        }

        [Fact]
        public void Cancel_StopsARunningTransaction()
        {
            StartPad("none");
            clsRequestTreatment request = Request();
            clsPinPad pinPad = new clsPinPad { tag9F02 = 1000, tag5F2A = 376, authTxnAuthType = PTxCore.TxnType.Sale };
            var input = new clsInput();
            request.PinPadInit(ref pinPad);
            var start = new Thread(() => request.PinPadStart(ref input, ref pinPad));
            start.Start();
            Assert.True(PadSaid("command C30"));
            Assert.True(start.IsAlive);
            // The cancel is a separate call from the test thread, with the same port and pad
            // object.
            request.PinPadCancel(workDir, port, pinPad);
            Assert.True(start.Join(20000));
            Assert.Equal(PTxEngineStateCode.TransactionComplete, pinPad.statusCode);
            Assert.True(PadSaid("cancel"));
        }
    }
}
