using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using TELNOVO.PaymentTransactionEngine;
using TELNOVO.PaymentTransactionEngine.HostDrivers;
using TELNOVO.PaymentTransactionEngine.PINPadDrivers;
using Xunit;

namespace Tests
{
    // The payment engine's rules, configuration, statistics and batch, and its device jobs
    // against the PIN-pad stand-in (stubs/PinPadStandIn) on a pseudo-terminal. The message
    // language is process-wide and other tests set it, so messages are checked by their data.
    public class EngineTests : IDisposable
    {
        /// <summary>
        /// The GUID in "N" form makes the folder unique, so tests never share statistics, batch or
        /// trace files; every engine here is given this folder as its root.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "EngineTests." + Guid.NewGuid().ToString("N"));
        Process pad;

        public EngineTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            if (pad != null && !pad.HasExited)
                pad.Kill();
            Directory.Delete(folder, true);
        }

        // Starts the stand-in with the given card and returns a configuration for the XPI
        // driver on its port.
        PTxCoreConfig StartPad(string card)
        {
            // The port is a path inside the test folder rather than a system device, so each test
            // has its own.
            string port = Path.Combine(folder, "ttyPad");
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            pad = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(bin, "PinPadStandIn.exe") + "\" \"" + port + "\" \"" +
                Path.Combine(folder, "pad") + "\" 87654321 XPI_0100 " + card) { UseShellExecute = false, RedirectStandardOutput = true });
            pad.StandardOutput.ReadLine();
            // The variable is process-wide and stays set after the test ends.
            Environment.SetEnvironmentVariable("PINPAD_PORT", port);

            var config = new PTxCoreConfig();
            config.PINPad.PINPadDriverType = PTxCorePINPadDriverType.VeriFoneXPI;
            config.PINPad.SerialCommPort = port;
            config.Terminal.CardEntryTimeout = 10;
            config.EMV.Aids.Add(new PTxCoreConfigAid { Aid = "A000000003" });
            config.BinTable.Add(new PTxCoreConfigBinRange { LowRange = "45", HighRange = "45", CardBrand = PTxCore.CardBrand.Visa });
            return config;
        }

        [Fact]
        public void Mod10Check_accepts_only_a_luhn_valid_pan()
        {
            // For 79927398713, doubling every second digit from the right (1→2, 8→16→7, 3→6, 2→4,
            // 9→18→9) and adding the other digits gives 70, a multiple of 10. Raising the last
            // digit of the valid 16-digit PAN by one moves the sum off a multiple of 10.
            Assert.True(PTxCore.Mod10Check("4111111111111111"));
            Assert.True(PTxCore.Mod10Check("79927398713"));
            Assert.False(PTxCore.Mod10Check("4111111111111112"));
            // A letter and an empty string are rejected rather than throwing.
            Assert.False(PTxCore.Mod10Check("41111111A1111111"));
            Assert.False(PTxCore.Mod10Check(""));
        }

        [Fact]
        public void ExpiryDateCheck_is_valid_to_the_end_of_the_month()
        {
            // Expiry is yyMM, and the current month must still pass.
            Assert.True(PTxCore.ExpiryDateCheck(DateTime.Now.ToString("yyMM")));
            Assert.True(PTxCore.ExpiryDateCheck(DateTime.Now.AddYears(3).ToString("yyMM")));
            Assert.False(PTxCore.ExpiryDateCheck(DateTime.Now.AddMonths(-1).ToString("yyMM")));
            // Month 13 and a two-character string both fail, so the month and the length are
            // checked, not only the comparison with today.
            Assert.False(PTxCore.ExpiryDateCheck("2813"));
            Assert.False(PTxCore.ExpiryDateCheck("28"));
        }

        [Fact]
        public void GetCryptogramType_reads_the_top_two_bits_of_the_cid()
        {
            // The CID's top two bits select the EMV cryptogram: 0x80 is an ARQC (go online), 0x40
            // a TC (approved) and 0x00 an AAC (declined).
            Assert.Equal(0x80, PTxCore.GetCryptogramType("80"));
            // 0x41 masked to its top two bits gives 0x40, so the low bits are ignored. An empty
            // CID returns -1.
            Assert.Equal(0x40, PTxCore.GetCryptogramType("41"));
            Assert.Equal(0x00, PTxCore.GetCryptogramType("00"));
            Assert.Equal(-1, PTxCore.GetCryptogramType(""));
        }

        [Fact]
        public void Bin_range_lookup_finds_the_first_row_holding_the_pan()
        {
            // Rows are tried from index 0, and the broad "4" row sits before the narrower "4580"
            // row.
            var config = new PTxCoreConfig();
            config.BinTable.Add(new PTxCoreConfigBinRange { LowRange = "51", HighRange = "55", CardBrand = PTxCore.CardBrand.Mastercard });
            config.BinTable.Add(new PTxCoreConfigBinRange { LowRange = "4", HighRange = "4", CardBrand = PTxCore.CardBrand.Visa, CardType = PTxCore.TxnClass.DebitCard });
            config.BinTable.Add(new PTxCoreConfigBinRange { LowRange = "4580", HighRange = "4580", CardBrand = PTxCore.CardBrand.Isracard });

            // A PAN starting 53 lies between 51 and 55, so it lands in row 0. One starting 56 is
            // past the high bound and gives -1.
            Assert.Equal(0, config.GetBinRange("5300000000000000"));
            // 4580… matches both row 1 and row 2, and the first hit, row 1, wins. Plain lookup
            // therefore never returns the 4580 row.
            Assert.Equal(1, config.GetBinRange("4580000000000002"));
            Assert.Equal(-1, config.GetBinRange("5600000000000000"));
            Assert.Equal(-1, config.GetBinRange(""));
            // Filtering by brand skips rows of other brands and reaches row 2. Filtering by card
            // type reaches row 1 for debit, and gives -1 when no row holding the PAN has the type.
            Assert.Equal(2, config.GetBinRangeByCardBrand("4580000000000002", PTxCore.CardBrand.Isracard));
            Assert.Equal(1, config.GetBinRangeByCardType("4580000000000002", PTxCore.TxnClass.DebitCard));
            Assert.Equal(-1, config.GetBinRangeByCardType("4580000000000002", PTxCore.TxnClass.PinDebit));
        }

        [Fact]
        public void Config_files_load_under_their_root_names()
        {
            // Each loader is given the root element name it expects, and these files use exactly
            // those roots.
            string config = Path.Combine(folder, "Config.xml"), caKeys = Path.Combine(folder, "CAKey.xml"), binTable = Path.Combine(folder, "BinTable.xml");
            File.WriteAllText(config, "<PTxEngineSettings><PINPad><PINPadDriverType>VeriFoneXPI</PINPadDriverType></PINPad>" +
                "<Merchant><Language>HE</Language></Merchant><EMV><EnableQuickChip>true</EnableQuickChip></EMV></PTxEngineSettings>");
            File.WriteAllText(caKeys, "<PTxEngineCAKeys><PTxCoreConfigCaKey><Rid>A000000003</Rid><Index>92</Index></PTxCoreConfigCaKey></PTxEngineCAKeys>");
            File.WriteAllText(binTable, "<PTxEngineBinTable><PTxCoreConfigBinRange><LowRange>4</LowRange><HighRange>4</HighRange>" +
                "<CardBrand>Visa</CardBrand></PTxCoreConfigBinRange></PTxEngineBinTable>");

            var ptxConfig = new PTxCoreConfig();
            ptxConfig.LoadFromFile(config, "PTxEngineSettings");
            ptxConfig.LoadCaKeysFromFile(caKeys, "PTxEngineCAKeys");
            ptxConfig.LoadBinTableFromFile(binTable, "PTxEngineBinTable");

            Assert.Equal(PTxCorePINPadDriverType.VeriFoneXPI, ptxConfig.PINPad.PINPadDriverType);
            Assert.Equal(PTxCore.Language.HE, ptxConfig.Merchant.Language);
            // The settings file sets only EnableQuickChip, yet EnableEMV must read true after
            // loading as well.
            Assert.True(ptxConfig.EMV.EnableQuickChip && ptxConfig.EMV.EnableEMV);
            // The key index keeps its text form.
            Assert.Equal("92", ptxConfig.EMV.CaKeys[0].Index);
            // The loaded table has one "4" row, so a PAN beginning with 4 resolves to it.
            Assert.Equal(PTxCore.CardBrand.Visa, ptxConfig.BinTable[ptxConfig.GetBinRange("4580000000000002")].CardBrand);
        }

        [Fact]
        public void Config_loading_errors_name_the_file()
        {
            string config = Path.Combine(folder, "Config.xml"), caKeys = Path.Combine(folder, "CAKey.xml");
            var ptxConfig = new PTxCoreConfig();

            // A missing file raises PTxCoreException whose message carries the path in
            // parentheses.
            var missing = Assert.Throws<PTxCoreException>(() => ptxConfig.LoadFromFile(config, "PTxEngineSettings"));
            Assert.Contains("(" + config + ")", missing.Message);

            // A well-formed file whose root is not the expected one is rejected too.
            File.WriteAllText(config, "<Settings><PINPad /></Settings>");
            Assert.Throws<PTxCoreException>(() => ptxConfig.LoadFromFile(config, "PTxEngineSettings"));

            // A CA key file with the right root but no keys fails. This message ends with ": " and
            // the path, a different form from the settings loader's.
            File.WriteAllText(caKeys, "<PTxEngineCAKeys />");
            var empty = Assert.Throws<PTxCoreException>(() => ptxConfig.LoadCaKeysFromFile(caKeys, "PTxEngineCAKeys"));
            Assert.EndsWith(": " + caKeys, empty.Message);

            Assert.Throws<PTxCoreException>(() => ptxConfig.LoadBinTableFromFile(Path.Combine(folder, "none.xml"), "PTxEngineBinTable"));
        }

        [Fact]
        public void Statistics_are_read_printed_and_reset()
        {
            // The engine reads its counters from Traces/PTxEngineStats.xml under its folder; each
            // Stat element names a counter in its Field attribute.
            Directory.CreateDirectory(Path.Combine(folder, "Traces"));
            File.WriteAllText(Path.Combine(folder, "Traces", "PTxEngineStats.xml"),
                "<PTxEngineStats><Stat Field=\"EmvInsertSuccess\">3</Stat><Stat Field=\"MsrReadError\">1</Stat></PTxEngineStats>");
            var engine = new PTxEngine(folder);
            engine.Events.EnableLogging = true;

            // Passing true also prints the report to Printer/Reports.html as an HTML table with
            // one row per counter. Counters absent from the file, such as ManualSuccess, read 0.
            var stats = engine.GetStatistics(new PTxCoreConfig(), true);
            Assert.Equal(3, stats["EmvInsertSuccess"]);
            Assert.Equal(1, stats["MsrReadError"]);
            Assert.Equal(0, stats["ManualSuccess"]);
            Assert.Contains("<td>EmvInsertSuccess</td><td align=\"right\">3</td>", File.ReadAllText(Path.Combine(folder, "Printer", "Reports.html")));

            engine.ResetStatistics();
            // A fresh engine on the same folder reads 0, so the reset reaches the statistics file,
            // not only the first engine's memory. Passing false skips printing.
            Assert.Equal(0, new PTxEngine(folder).GetStatistics(new PTxCoreConfig(), false)["EmvInsertSuccess"]);
        }

        [Fact]
        public void Batch_is_counted_listed_and_deleted_per_merchant_and_terminal()
        {
            var config = new PTxCoreConfig();
            config.Host.HostDriverType = PTxCoreHostDriverType.Credorax;
            config.Host.MerchantID = "M1";
            config.Host.TerminalID = "T1";
            var tags = new TagsObject();
            tags.SetIntValue(TagsObject.Element.TxnType, (int)PTxCore.TxnType.Sale);
            tags.SetStringValue(TagsObject.Element.PAN, "4580000000000002");
            // The batch lives in Database under the folder, where an engine given the same folder
            // finds it.
            var batch = new TxnBatch(Path.Combine(folder, "Database"));
            // This setting is static, so it stays off for later tests in the process. With it off,
            // stored records carry no PAN tag.
            PTxCoreProperties.AllowPanStorageInBatch = false;
            // One ordinary record and one SAF record for T1, then one record for T2, give
            // per-terminal counts of 2 and 1.
            batch.AddRecord(config.Host.HostDriverType, new TxnRecord(config, tags));
            batch.AddSafRecord(config.Host.HostDriverType, new TxnRecord(config, tags));
            config.Host.TerminalID = "T2";
            batch.AddRecord(config.Host.HostDriverType, new TxnRecord(config, tags));

            var engine = new PTxEngine(folder);
            Assert.Equal(2, engine.GetBatchCount(PTxCoreHostDriverType.Credorax, "M1", "T1"));
            var records = engine.GetTxnBatch(PTxCoreHostDriverType.Credorax, "M1", "T1");
            // Masking keeps the first six and last four digits: 4580000000000002 becomes
            // 458000******0002.
            Assert.Equal("458000******0002", records[0].MaskedPan);
            // Records come back in the order they were added, with the SAF record second and still
            // marked as not processed.
            Assert.True(records[1].SafNotProcessed);
            Assert.False(records[0].TagsMap.ContainsKey(TagsObject.Element.PAN.ToString()));
            Assert.True(records[0].TagsMap.ContainsKey(TagsObject.Element.TxnType.ToString()));

            // Deletion is scoped to host type, merchant and terminal, so the T2 record remains.
            engine.DeleteTxnBatch(PTxCoreHostDriverType.Credorax, "M1", "T1");
            Assert.Equal(0, engine.GetBatchCount(PTxCoreHostDriverType.Credorax, "M1", "T1"));
            Assert.Equal(1, engine.GetBatchCount(PTxCoreHostDriverType.Credorax, "M1", "T2"));
            // A host type with no batch gives null, not an empty array.
            Assert.Null(engine.GetTxnBatch(PTxCoreHostDriverType.ChasePayNet, "M1", "T1"));
        }

        [Fact]
        public void Open_fails_on_a_port_that_is_not_there()
        {
            var config = new PTxCoreConfig();
            config.PINPad.PINPadDriverType = PTxCorePINPadDriverType.VeriFoneXPI;
            // Nothing ever creates this path, so opening the pad fails inside Open.
            config.PINPad.SerialCommPort = Path.Combine(folder, "noPort");
            var error = Assert.Throws<PTxCoreException>(() => new PTxEngine(folder).Open(config));
            Assert.Contains("(" + config.PINPad.SerialCommPort + ")", error.Message);
        }

        [Fact]
        public void DeviceInitialize_initialises_the_pad()
        {
            var engine = new PTxEngine(folder);
            var txn = engine.Open(StartPad("4580000000000002=2812"));
            // The device job reaches Finished in one call, without the card-entry states.
            Assert.Equal(PTxEngineStateCode.Finished, engine.DeviceInitialize(txn));
            engine.Close(txn);

            // The tags are read after Close, which leaves them intact; the job's outcome is
            // Completed.
            Assert.Equal((int)PTxCore.TxnOutcome.Completed, txn.TagsObj.GetIntValue(TagsObject.Element.TxnOutcome));
            Assert.False(txn.PINPadObj.IsOpen);
        }

        [Fact]
        public void DeviceGetSerialNumber_reads_serial_and_version()
        {
            var engine = new PTxEngine(folder);
            var txn = engine.Open(StartPad("4580000000000002=2812"));
            Assert.Equal(PTxEngineStateCode.Finished, engine.DeviceGetSerialNumber(txn));
            engine.Close(txn);

            Assert.Equal("87654321", txn.TagsObj.GetStringValue(TagsObject.Element.SerialNumber));
            Assert.Equal("XPI_0100", txn.TagsObj.GetStringValue(TagsObject.Element.SoftwareVersion));
            Assert.Equal((int)PTxCore.TxnOutcome.Completed, txn.TagsObj.GetIntValue(TagsObject.Element.TxnOutcome));
        }

        [Fact]
        public void DeviceDownloadToPINPad_loads_the_file_and_refuses_a_missing_one()
        {
            // After the download, the pad reports this file's name without its extension,
            // APP_0200, as its version.
            string file = Path.Combine(folder, "APP_0200.zip");
            File.WriteAllText(file, "new application");
            var engine = new PTxEngine(folder);
            var txn = engine.Open(StartPad("4580000000000002=2812"));
            // The loader sits next to the engine's assembly, which the test runner may have copied.
            string engineFolder = Path.GetDirectoryName(typeof(PTxEngine).Assembly.Location);
            // The loader is copied from the test output folder only when it is not already there.
            if (!File.Exists(Path.Combine(engineFolder, "ddl.exe")))
                File.WriteAllBytes(Path.Combine(engineFolder, "ddl.exe"), File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ddl.exe")));

            Assert.Equal(PTxEngineStateCode.Finished, engine.DeviceDownloadToPINPad(txn, file, true));
            Assert.Equal((int)PTxCore.TxnOutcome.Completed, txn.TagsObj.GetIntValue(TagsObject.Element.TxnOutcome));
            // Reading the serial number again shows that the pad now reports the loaded file.
            engine.DeviceGetSerialNumber(txn);
            Assert.Equal("APP_0200", txn.TagsObj.GetStringValue(TagsObject.Element.SoftwareVersion));

            // A missing file throws with a message ending in the path in parentheses. The pad is
            // still open afterwards, so Close follows.
            var error = Assert.Throws<PTxCoreException>(() => engine.DeviceDownloadToPINPad(txn, file + ".none", true));
            Assert.EndsWith(" (" + file + ".none)", error.Message);
            engine.Close(txn);
        }

        [Fact]
        public void GetSwipe_reads_the_stripe()
        {
            var engine = new PTxEngine(folder);
            var txn = engine.Open(StartPad("swipe:4580000000000002=2812"));
            // Calling the driver directly skips the engine's state steps; it returns true once a
            // stripe is read.
            Assert.True(txn.PINPadObj.GetSwipe());
            engine.Close(txn);

            // Track 2 starts with the ';' start sentinel. The engine splits the rest at '=' into
            // PAN and yyMM expiry.
            Assert.StartsWith(";4580000000000002=2812", txn.TagsObj.GetStringValue(TagsObject.Element.Track2));
            Assert.Equal("4580000000000002", txn.TagsObj.GetStringValue(TagsObject.Element.PAN));
            Assert.Equal("2812", txn.TagsObj.GetStringValue(TagsObject.Element.PANExpiryDate));
        }

        [Fact]
        public void Chip_transaction_runs_from_StartTransaction_to_Finished()
        {
            var engine = new PTxEngine(folder);
            var txn = engine.Open(StartPad("4580000000000002=2812"));
            // Type and amount must be in the tags before StartTransaction, which answers with the
            // first state to run.
            txn.TagsObj.SetIntValue(TagsObject.Element.TxnType, (int)PTxCore.TxnType.Sale);
            txn.TagsObj.SetIntValue(TagsObject.Element.AmountTran, 1234);

            // Each step returns a state, and the next call made is the one that state names.
            Assert.Equal(PTxEngineStateCode.PromptForCardEntry, engine.StartTransaction(txn));
            Assert.Equal(PTxEngineStateCode.CardEntered, engine.GetCardEntry(txn));
            Assert.Equal(PTxEngineStateCode.ProcessEmv, engine.ProcessCard(txn, true));
            // The card asks to go online: ProcessEmv stops at HostAuthRequired with an ARQC (0x80)
            // in the CID.
            Assert.Equal(PTxEngineStateCode.HostAuthRequired, engine.ProcessEmv(txn));
            Assert.Equal(0x80, PTxCore.GetCryptogramType(txn.TagsObj.GetStringValue(TagsObject.Element.CID)));

            // The host's approval, as the authorisation step hands it in.
            txn.TagsObj.SetIntValue(TagsObject.Element.HostResult, (int)PTxCore.HostResult.Accepted);
            txn.TagsObj.SetStringValue(TagsObject.Element.HostResponseCode, "00");
            txn.TagsObj.SetIntValue(TagsObject.Element.TxnStatus, (int)PTxCore.TxnStatus.Completed);
            // FinishEmv hands the host's answer to the card, which turns the ARQC into the TC
            // (0x40) checked below.
            Assert.Equal(PTxEngineStateCode.FinishTxn, engine.FinishEmv(txn));
            Assert.Equal(PTxEngineStateCode.Finished, engine.FinishTransaction(txn));
            engine.Close(txn);

            Assert.Equal((int)PTxCore.TxnOutcome.Approved, txn.TagsObj.GetIntValue(TagsObject.Element.TxnOutcome));
            Assert.Equal(0x40, PTxCore.GetCryptogramType(txn.TagsObj.GetStringValue(TagsObject.Element.CID)));
            Assert.Equal("4580000000000002", txn.TagsObj.GetStringValue(TagsObject.Element.PAN));
            Assert.False(txn.PINPadObj.IsCardInserted);
            // The insert counter is exactly 1 because this test's folder starts with no statistics
            // file.
            Assert.Equal(1, engine.GetStatistics(txn.ConfigObj, false)["EmvInsertSuccess"]);
        }
        [Fact]
        public void CancelPTxEngine_stops_a_waiting_card_read()
        {
            var engine = new PTxEngine(folder);
            var txn = engine.Open(StartPad("none"));
            txn.TagsObj.SetIntValue(TagsObject.Element.TxnType, (int)PTxCore.TxnType.Sale);
            txn.TagsObj.SetIntValue(TagsObject.Element.AmountTran, 500);
            engine.StartTransaction(txn);
            var state = PTxEngineStateCode.Idle;
            // The read blocks, so it runs on its own thread. The lambda writes state, which is
            // read only after Join.
            var cardEntry = new Thread(() => state = engine.GetCardEntry(txn));
            cardEntry.Start();
            // The one-second pause lets the read start waiting before it is cancelled.
            Thread.Sleep(1000);

            // Called from the test thread while the reader is blocked; the reader must return
            // within 5 s.
            engine.CancelPTxEngine();
            Assert.True(cardEntry.Join(5000));
            // A cancelled read goes to FinishTxn, not Finished, and records PTxResult Cancelled.
            Assert.Equal(PTxEngineStateCode.FinishTxn, state);
            Assert.Equal((int)PTxCore.Result.Cancelled, txn.TagsObj.GetIntValue(TagsObject.Element.PTxResult));

            // The pad's late answer to the cancelled read does not disturb the next command.
            engine.DeviceGetSerialNumber(txn);
            engine.Close(txn);
            // The serial number arriving shows that the exchange after the cancel still works.
            Assert.Equal("87654321", txn.TagsObj.GetStringValue(TagsObject.Element.SerialNumber));
        }
    }
}
