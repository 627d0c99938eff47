/*
 * Checks the host protocol code without a network. Requests are built and compared with their
 * exact pipe-delimited wire strings, host replies are parsed and malformed replies are refused,
 * and the negative-card hash files are merged the way the batch merges them. Session statistics
 * are written and queried, and a report is formatted with vector 97 headers into the dump files.
 * Each file-based test works in its own temp folder from NewDir, and Hdr builds the header that
 * every expected request string starts with.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ModelInsideData;
using TransDAL;
using TransReportManagement;
using TransStructures;
using Xunit;

namespace Tests
{
    public class TransTests
    {
        static string NewDir()
        {
            // The path ends in a separator so that callers can simply write dir + name for every
            // file.
            string dir = Path.Combine(Path.GetTempPath(), "trans" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            return dir;
        }

        static StartInfo Start()
        {
            // Every request built here takes the retailer and neg block size from this StartInfo,
            // so 1234567013 appears in the expected strings.
            return new StartInfo { RetailerNumber = 1234567013, SizeOfNegBlock = SizeOfNegBlock.Block500 };
        }

        static string Hdr(int code, int len, int id)
        {
            // For example, Hdr(1400, 42, 2) gives PP|0002|001400|000042|000000|00|000002|000000|,
            // with the code, the body length and the id each padded to six digits.
            return "PP|0002|" + code.ToString("D6") + "|" + len.ToString("D6") + "|000000|00|" + id.ToString("D6") + "|000000|";
        }

        [Fact]
        public void Requests_are_built_to_their_wire_strings()
        {
            var jenr = new JENRInfo { BlackListGen = 7, ParmTerm = new DateTime(2024, 1, 31), IsraVecGen = 12, VecFutureManpik = 5 };
            jenr.repeatTkefimManpik[0].manpik = 3;
            jenr.repeatTkefimManpik[0].TkefimFutureManpik = new DateTime(2024, 2, 1);
            string err;
            var m1001 = new TransBatchMsg((int)AppMsgID.CONNECTION_PARAMS, (int)AppMsgID.UPDATE_PARAM, jenr, Start(), false, out err);
            Assert.Equal("", err);
            string zeroDate = "00000000";
            // The data is 264 characters, matching 16 + 264 in the header, where 16 is the length
            // of the prefix that opens each body. Near the end comes 08 and then eight entries of
            // a two-digit manpik and an eight-digit date; only entry 0 was set, to 03 and
            // 20240201.
            string data1001 = "1234567013" + "0" + "0007" + "20240131" + string.Concat(Enumerable.Repeat(zeroDate, 7)) + zeroDate
                + string.Concat(Enumerable.Repeat(zeroDate, 4)) + "0012" + "0000" + "0000" + "0000" + "0000"
                + "ABS" + "001614" + "  " + "00" + "    EMV" + new string('0', 19)
                + "08" + "0320240201" + string.Concat(Enumerable.Repeat("00" + zeroDate, 7)) + "0005";
            Assert.Equal(Hdr(1000, 16 + 264, 1) + "1001000000000000" + data1001, m1001.ToString());

            // without version info the list is empty
            var bare = new TransBatchMsg((int)AppMsgID.CONNECTION_PARAMS, (int)AppMsgID.UPDATE_PARAM, null, Start(), false, out err);
            Assert.EndsWith(new string('0', 19) + "00" + "0000", bare.ToString());

            var data = new DataInfo { FileNumber = 0, FileOpenDate = new DateTime(2024, 1, 30) };
            var m1401 = new TransactionHeaderMsg((int)AppMsgID.FINISH_TRANSACTION, (int)AppMsgID.TRANSACTION_HEADER, 2, data, Start());
            Assert.Equal(Hdr(1400, 42, 2) + "1401000000000000" + "1234567013" + "01" + "20240130" + "000000", m1401.ToString());
            // The constructor moves FileNumber from 0 to 1 and writes it into the message as 01.
            Assert.Equal(1, data.FileNumber);

            var m1402 = new TransactionBodyMsg((int)AppMsgID.FINISH_TRANSACTION, (int)AppMsgID.TRANSACTION_DATA, 3, 2) { BlockTotal = 1500 };
            m1402.RecordsData[0] = new TransactionsRecordsData(Encoding.ASCII.GetBytes("ABC"));
            m1402.RecordsData[1] = new TransactionsRecordsData(Encoding.ASCII.GetBytes("DE"));
            m1402.CreateBuffData(2, 5);
            // The body length is 16 + 22 + 23: the 12-digit block total and the 10-digit record
            // count, then the 23-character buffer checked next.
            Assert.Equal(Hdr(1400, 16 + 22 + 23, 3) + "1402000000000000" + "000000001500" + "0000000002", m1402.ToString());
            // Each record is written as a four-digit length followed by its bytes, so ABC becomes
            // 0003ABC and DE becomes 0002DE, and ten zeros follow them.
            Assert.Equal("0003ABC0002DE0000000000", Encoding.ASCII.GetString(m1402.BufData));

            var m1403 = new TransactionCheckingMsg((int)AppMsgID.FINISH_TRANSACTION, (int)AppMsgID.TRANSACTION_CHECKING);
            m1403.Header.MessageID = 4;
            m1403.SetTotalTransSum("01", "1500");
            m1403.SetTotalTransSum("53", "700");
            // The count 0000000002 is followed by each sum as 12 digits in call order; 16 + 10 +
            // 12 + 12 gives the length of 50.
            Assert.Equal(Hdr(1400, 50, 4) + "1403000000000000" + "0000000002" + "000000001500" + "000000000700", m1403.ToString());

            var m1501 = new TransactionReportReq(5, 12345678, new DateTime(2024, 1, 31), 1234567013);
            Assert.Equal(Hdr(1500, 42, 5) + "1501000000000000" + "12345678" + "20240131" + "1234567013", m1501.ToString());

            var m1601 = new NegRequestMsg((int)AppMsgID.NEG_RESPONSE, (int)AppMsgID.NEG_REQUEST, Start(), 7, 0);
            m1601.Header.MessageID = 6;
            // The trailing 0007 is the 7 passed to the constructor, and 43 is 16 plus the 27 data
            // characters.
            Assert.Equal(Hdr(1600, 43, 6) + "1601000000000000" + "1234567013" + "2" + "0000" + "000" + "0" + "0000" + "0007", m1601.ToString());

            var m1701 = new PinPadParamsReqMsg(7, Start()) { CAKeysHash = new string('F', 40) };
            // After the retailer come 50 zeros, the 40-character CAKeysHash and 90 zeros: 190 data
            // characters, and with the prefix that makes 206.
            Assert.Equal(Hdr(1700, 206, 7) + "1701000000000000" + "1234567013" + new string('0', 50) + new string('F', 40) + new string('0', 90), m1701.ToString());

            var ack = new AckMsg((int)AppMsgID.FINISH_TRANSACTION, (int)AppMsgID.TRANSACTION_HEADER, 8, 1);
            // An ack has only its 16-character body, so the header declares a length of 16.
            Assert.Equal(Hdr(1400, 16, 8) + "9000014010000001", ack.ToString());
        }

        static byte[] Bytes(string s)
        {
            return Encoding.ASCII.GetBytes(s);
        }

        [Fact]
        public void Host_replies_are_parsed()
        {
            // The header is 46 characters long, which is the offset passed to TransEMVMsg below;
            // its fields give code 1400, body length 102 and reply id 4 in the eighth field.
            string reply = "PP|0002|001400|000102|000000|00|000009|000004|" + "1404000000000000";
            Assert.True(TransHdr.IsMatch(reply));
            var hdr = new TransHdr(reply);
            Assert.Equal(1400, hdr.MessageCode);
            Assert.Equal(102, hdr.BodyLength);
            Assert.Equal(4, hdr.ReplyID);
            // The body is 86 characters, and with the 16-character prefix that makes the 102 the
            // header declares.
            string body = "00001234" + "20240131" + "P0" + "0000000002" + "0000000002" + "000000000700" + "000000000700" + "000000001500" + "000000001500";
            byte[] buf = Bytes(reply + body);
            var msg = new TransEMVMsg(hdr, "1404000000000000" + body, buf, 46);
            Assert.Equal(AppMsgID.CONFIG_CHECKING_OK, msg.MsgDtl.AppCode);

            // The data holds session 00001234, date 20240131 and status P0, which makes bOK true;
            // the 1500 and 700 sums come out as hDebitSums and tCreditSums.
            var ok = TransactionOKResponse.CreateIfMatch(msg.BufData);
            Assert.Equal(1234, ok.SessionNumber);
            Assert.Equal(new DateTime(2024, 1, 31), ok.SessionDate);
            Assert.True(ok.bOK());
            Assert.Equal(1500, ok.SessionInfo.hDebitSums);
            Assert.Equal(700, ok.SessionInfo.tCreditSums);

            // Session, date and retailer have fixed widths, and all the text after them is kept as
            // ReportText.
            var report = TransactionReportRsp.CreateIfMatch(Bytes("00001234" + "20240131" + "1234567013" + "<12><T>15.00"), Encoding.ASCII);
            Assert.Equal(1234, report.SessionNumber);
            Assert.Equal(new DateTime(2024, 1, 31), report.DT);
            Assert.Equal(1234567013, report.Retailer);
            Assert.Equal("<12><T>15.00", report.ReportText);
        }

        [Fact]
        public void Replies_of_the_wrong_shape_are_refused()
        {
            // A letter in the six-digit code field fails the pattern.
            Assert.False(TransHdr.IsMatch("PP|0002|00140X|000102|000000|00|000009|000004|"));
            string info = "0000000002" + "0000000001" + "000000000700" + "000000000700" + "000000001500" + "000000001500";
            // An N status still parses but bOK is false; an X status, letters in the sums or
            // letters in the session number all make CreateIfMatch return null.
            Assert.False(TransactionOKResponse.CreateIfMatch(Bytes("00001234" + "20240131" + "N0" + info)).bOK());
            Assert.Null(TransactionOKResponse.CreateIfMatch(Bytes("00001234" + "20240131" + "X0" + info)));
            Assert.Null(TransactionOKResponse.CreateIfMatch(Bytes("00001234" + "20240131" + "P0" + info.Replace('7', 'A'))));
            Assert.Null(TransactionReportRsp.CreateIfMatch(Bytes("0000123A" + "20240131" + "1234567013" + "text"), Encoding.ASCII));
        }

        static byte[] Cards(params string[] cards)
        {
            // Each card is padded with ? to 20 characters before hashing, and each record then
            // takes HASH_LEN + 1 bytes, as the NEG.bin length check for three cards shows.
            return HashNegFile.ConvertToHashData(string.Concat(cards.Select(c => c.PadRight(20, '?'))));
        }

        [Fact]
        public void Neg_file_is_merged_with_the_cancelled_and_added_cards_and_looked_up()
        {
            string dir = NewDir();
            File.WriteAllBytes(dir + "NEG.bin", Cards("4580000000000001", "4580000000000002", "4580000000000003"));
            File.WriteAllBytes(dir + (int)AppMsgID.NEG_ADD_RESPONSE + ".bin", Cards("4580000000000002"));
            File.WriteAllBytes(dir + (int)AppMsgID.NEG_REMOVE_RESPONSE + ".bin", Cards("4580000000000004"));
            Assert.Equal(3 * (NegHashInfo.HASH_LEN + 1), new FileInfo(dir + "NEG.bin").Length);

            // the merge TransEMVProcess.NegHashProcess makes
            var neg = new HashNegFile(dir + "NEG.bin");
            var cancelled = new HashNegFile(dir + "1602.bin");
            var added = new HashNegFile(dir + "1603.bin");
            var merged = new HashNegFile(dir + "TNEG.bin");
            merged.OpenFile(true, FileAccess.Write);
            neg.OpenFile(false, FileAccess.Read);
            cancelled.OpenFile(false, FileAccess.Read);
            // ReadRecords loads the cancelled cards into negRecs, and FindNegCardAndRemove deletes
            // each card as it matches, so negRecs ends empty once every cancelled card has been
            // seen in NEG.
            cancelled.ReadRecords();
            NegHashInfo rec;
            while ((rec = neg.ReadNextRecord()) != null)
                if (!cancelled.FindNegCardAndRemove(rec.CardNumber))
                    merged.WriteRecord(rec);
            // The added cards are written after the kept ones: NEG keeps cards 1 and 3, drops card
            // 2 and gains card 4, three records in all.
            added.OpenFile(false, FileAccess.Read);
            while ((rec = added.ReadNextRecord()) != null)
                merged.WriteRecord(rec);
            foreach (var f in new[] { neg, cancelled, added, merged })
                f.CloseFile();
            Assert.Empty(cancelled.negRecs);

            var result = new HashNegFile(dir + "TNEG.bin");
            result.OpenFile(false, FileAccess.Read);
            result.ReadRecords();
            result.CloseFile();
            Assert.Equal(3, result.negRecs.Count);
            foreach (string card in new[] { "4580000000000001", "4580000000000003", "4580000000000004" })
                Assert.True(result.FindNegCardAndRemove(Encoding.ASCII.GetString(Cards(card), 0, NegHashInfo.HASH_LEN)), card);
            Assert.False(result.FindNegCardAndRemove(Encoding.ASCII.GetString(Cards("4580000000000002"), 0, NegHashInfo.HASH_LEN)));
        }

        [Fact]
        public void Statistics_are_written_after_each_session_and_queried()
        {
            string dir = NewDir();
            var statis = new StatisXml(dir, "");
            var s1 = new StatisInfo(1, new DateTime(2024, 1, 30)) { SessionNumber = 11, Date = new DateTime(2024, 1, 31), BackupFileName = "tran1.txt" };
            // Amounts for the same solek add up. Solek 1 gets 1500 with 0500 and 500 with 0520,
            // which show up as a 15.00 debit and a 5.00 credit, and solek 2's 2000 becomes a 20.00
            // credit, for a credit total of 25.00.
            s1.SetSolek(1, "376", "01", "1500", "0500");
            s1.SetSolek(2, "840", "53", "2000", "0500");
            s1.SetSolek(1, "376", "01", "500", "0520");
            List<string> del = null;
            string total = null;
            // After the first write the delete list is empty, and total holds exactly the text
            // that was written to TOTAL_FILE.
            Assert.True(statis.WriteToStatisInfo(s1, 1, ref del, ref total));
            Assert.Empty(del);
            Assert.Equal(total, File.ReadAllText(dir + StatisXml.TOTAL_FILE));
            var s2 = new StatisInfo(2, new DateTime(2024, 2, 1)) { SessionNumber = 12, Date = new DateTime(2024, 2, 2), BackupFileName = "tran2.txt" };
            s2.SetSolek(3, "978", "01", "100", "0500");
            Assert.True(statis.WriteToStatisInfo(s2, 1, ref del, ref total));
            // With 1 as the second argument, writing session 12 puts session 11's backup on the
            // delete list, and the stored row for session 11 then has an empty BackupFileName.
            Assert.Equal(new[] { "tran1.txt" }, del);

            List<string> currencies;
            List<int> soleks;
            var all = new StatisXml(dir, "").GetStatisByParams(DateTime.MinValue, DateTime.MaxValue, "0", out currencies, -1, "", out soleks, "1234567013");
            // Currency 0, solek -1 and an empty session return both sessions; soleks names the
            // soleks seen, 1, 2 and 3, while currencies stays empty.
            Assert.Equal(new[] { 1, 2, 3 }, soleks);
            Assert.Empty(currencies);
            Assert.Equal(new long[] { 11, 12 }, all.Select(s => s.SessionNumber));
            Assert.Equal("", all[0].BackupFileName);
            Assert.Equal(1, all[0].DebitNumRecs);
            Assert.Equal(15.00m, all[0].DebitSums);
            Assert.Equal(2, all[0].CreditNumRecs);
            Assert.Equal(25.00m, all[0].CreditSums);
            Assert.Equal(5.00m, all[0].repeatSolekSums[0].CreditSums);
            Assert.Equal(20.00m, all[0].repeatSolekSums[1].CreditSums);
            Assert.Equal(0, all[0].repeatSolekSums[2].DebitNumRecs);

            // The dollar code on 31 January keeps only session 11, and within it only solek 2,
            // with its 20.00 credit and no debit; an empty retailer still matches the rows.
            var dollar = statis.GetStatisByParams(new DateTime(2024, 1, 31), new DateTime(2024, 1, 31), StatisXml.DollarCode, out currencies, -1, "", out soleks, "");
            Assert.Single(dollar);
            Assert.Equal(new[] { 2 }, soleks);
            Assert.Equal(20.00m, dollar[0].CreditSums);
            Assert.Equal(0, dollar[0].DebitNumRecs);
            // Currency 1 with solek 3 finds nothing, while currency 2 narrowed to session 12 finds
            // that session alone.
            Assert.Empty(statis.GetStatisByParams(DateTime.MinValue, DateTime.MaxValue, "1", out currencies, 3, "", out soleks, ""));
            Assert.Single(statis.GetStatisByParams(DateTime.MinValue, DateTime.MaxValue, "2", out currencies, -1, "12", out soleks, ""));
        }

        [Fact]
        public void Report_is_formatted_with_vector_97_headers_and_written_to_the_dump_files()
        {
            string dir = NewDir(), err;
            // The file is written in the serializer's encoding, so GetVector_5_97 decodes the
            // Hebrew header correctly; each entry is a two-digit code followed by a 20-character
            // text.
            File.WriteAllText(dir + "1397.txt", "0002    " + "12" + "סה\"כ".PadRight(20) + "13" + "Total".PadRight(20) + "\r\n", Encoding.GetEncoding(StructSerializer.Serializer.encoding));
            TransReport.Vec97 = new BLL.Vector_5_97().GetVector_5_97(out err, dir);
            Assert.True(TransReport.Vec97 != null, err);

            var file = new TransReportFile(dir);
            File.WriteAllText(dir + "DUMP.txt", "old");
            Assert.True(file.DeleteDump(out err), err);
            Assert.False(File.Exists(dir + file.FileName));
            var report = new TransReport("<13>:<T>12<!><12> 15.00");
            err = "";
            Assert.True(file.WriteNewReport(report, ref err), err);
            // Tags are replaced: <13> becomes Total padded to 20 characters, <T> a tab, <!> a line
            // break and <12> the other header, with 12 and 15.00 kept after them.
            Assert.Equal("Total".PadRight(20) + ":\t12\r\n" + "סה\"כ".PadRight(20) + " 15.00", report.originalData);
            // data holds the Hebrew header with its characters reversed, and DUMP.txt receives
            // exactly that text.
            Assert.Contains("כ\"הס", report.data);
            Assert.Equal(report.data, File.ReadAllText(dir + "DUMP.txt"));
            Assert.True(file.WriteReport("התקבל דור 7", out err), err);
            // WriteReport appends a line to DUMPALL.txt; the Hebrew run comes out reversed while
            // the trailing 7 stays at the end.
            Assert.EndsWith("רוד לבקתה 7" + Environment.NewLine, File.ReadAllText(dir + "DUMPALL.txt"));

            // Reading back through the file object shows that DUMP.txt starts with the report
            // data.
            file.OpenFile(false, FileAccess.Read, false);
            Assert.StartsWith(report.data, file.fReader.ReadToEnd());
            file.CloseFile();
        }
    }
}
