/*
 * Tests EmvTran's transaction-record handling and its floor-limit lookups, each test in a
 * temporary folder of its own. Sample fills an ISO message, and Record packs it as the terminal
 * sends it. The packed record is written through clsTran both encrypted by prepareRecord and as
 * plain Base64, then read back with readAndConvert and compared field by field. Damaged, cut or
 * empty records are checked for their return codes. Tables writes the four ceiling tables through
 * the BLL writers. The Ceiling_4_xEx lookups are then checked for the floors they put in ceilD and
 * for the status they set when a row or table is missing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using DAL;
using EmvTran;
using Model;
using ModelData;
using Xunit;

namespace Tests
{
    public class EmvTranTests
    {
        /// <summary>
        /// The writer's prepareRecord and the reader's retailerNum are given this same value.
        /// </summary>
        const string Retailer = "1234567013";
        const string Uid = "26011412000012345678901";

        static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "tran" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        static clsISO Sample()
        {
            var iso = new clsISO();
            iso.mti_00.value = "0200";
            iso.pan_02.value = "4580123456789";
            iso.tranType_03.value = "01";
            iso.transAmount_04.value = "12345";
            iso.transDateTime_07.transDate.value = "0114";
            iso.transDateTime_07.transTime.value = "120000";
            iso.track2Data_35.value = "4580123456789D2512101";
            iso.rrn_37.value = "AB1234567890";
            iso.additionalData_48.cvv2Number.value = "123";
            iso.additionalData_48.mustCvv.value = "1";
            iso.currency_49.value = "376";
            iso.emvData_55.value = "9F0206000000012345";
            iso.messageSpecs_59.brand.value = "2";
            iso.messageSpecs_59.solek.value = "1";
            iso.messageSpecs_59.manpik.value = "3";
            iso.messageSpecs_59.uid.value = Uid;
            iso.originalData_90.amount.value = "500";
            iso.originalData_90.authNum.value = "ABC1234";
            return iso;
        }

        // The record as the ISO form is sent: each present field packed by General.ToByte, in
        // field order after the MTI and the two bitmaps.
        static byte[] Record(clsISO iso, params int[] fields)
        {
            var members = typeof(clsISO).GetFields(BindingFlags.NonPublic | BindingFlags.Instance);
            byte[] bitmap = new byte[16];
            bitmap[0] = 0x80;
            // Field n sets bit (n-1)%8 from the top of byte (n-1)/8. For the sample, 0x80 with
            // fields 2, 3, 4 and 7 makes byte 0 equal 0xF2 (242). Field 90 sets byte 11 |= 0x40.
            foreach (int n in fields)
                bitmap[(n - 1) / 8] |= (byte)(0x80 >> ((n - 1) % 8));
            iso.bitMap_01.value = string.Join(",", bitmap) + ",";
            var bytes = new List<byte>();
            foreach (int n in new[] { 0, 1 }.Concat(fields))
            {
                FieldInfo fi = members.First(m => (int)((General)m.GetValue(iso)).fieldIndex == n);
                var g = (General)fi.GetValue(iso);
                string s = "";
                byte[] b = g.ToByte(g, g.GetType(), fi, iso, g.fixSize, g.clsType, ref s);
                Assert.True(b != null, "field " + n + ": " + s + g.exception);
                bytes.AddRange(b);
            }
            return bytes.ToArray();
        }

        static byte[] SampleRecord()
        {
            return Record(Sample(), 2, 3, 4, 7, 35, 37, 48, 49, 55, 59, 90);
        }

        static void AssertSample(clsISO iso)
        {
            Assert.Equal("0200", iso.mti_00.value);
            Assert.Equal("4580123456789", iso.pan_02.value);
            Assert.Equal("01", iso.tranType_03.value);
            // Conversion pads numeric fields: amount 12345 becomes twelve digits, cvv "123"
            // becomes "0123", and manpik and solek become two digits.
            Assert.Equal("000000012345", iso.transAmount_04.value);
            Assert.Equal("0114", iso.transDateTime_07.transDate.value);
            Assert.Equal("4580123456789D2512101", iso.track2Data_35.value);
            Assert.Equal("AB1234567890", iso.rrn_37.value);
            Assert.Equal("0123", iso.additionalData_48.cvv2Number.value);
            Assert.Equal("376", iso.currency_49.value);
            Assert.Equal("9F0206000000012345", iso.emvData_55.value);
            Assert.Equal("03", iso.messageSpecs_59.manpik.value);
            Assert.Equal("01", iso.messageSpecs_59.solek.value);
            Assert.Equal(Uid, iso.messageSpecs_59.uid.value);
            Assert.Equal("000000000500", iso.originalData_90.amount.value);
            Assert.Equal("ABC1234", iso.originalData_90.authNum.value);
            // Bit 6 was never set, so field 6 is read back as absent.
            Assert.False(iso.conversionAmount_06.bIsExist);
        }

        [Fact]
        public void Records_are_written_encrypted_and_in_clear_and_read_back_with_their_fields()
        {
            string dir = NewDir();
            byte[] record = SampleRecord();
            var writer = new clsTran(dir);
            // prepareRecord returns the encrypted line; status 0 means it succeeded.
            writer.strRecord = writer.prepareRecord(record, Retailer, Uid);
            Assert.Equal(0, writer.status);
            writer.addRecord();
            writer.strRecord = Convert.ToBase64String(record);
            writer.addRecord();
            string[] lines = File.ReadAllLines(Path.Combine(dir, "tran.txt"));
            Assert.Equal(2, lines.Length);
            // The RRN is readable only in the plain line, so the first line is stored encrypted.
            Assert.DoesNotContain("AB1234567890", System.Text.Encoding.ASCII.GetString(Convert.FromBase64String(lines[0])));
            Assert.Contains("AB1234567890", System.Text.Encoding.ASCII.GetString(Convert.FromBase64String(lines[1])));

            var reader = new clsTran(dir) { retailerNum = Retailer };
            reader.openR();
            string original = null;
            byte[] bytes = null;
            clsISO iso = null;
            for (int i = 0; i < 2; i++)
            {
                // Both lines give 0, the line as stored, the same packed bytes and the sample's
                // fields, whether encrypted or not.
                Assert.Equal(0, reader.readAndConvert(ref original, ref bytes, ref iso));
                Assert.Equal(lines[i], original);
                Assert.Equal(record, bytes);
                AssertSample(iso);
            }
            // 1 once no line is left.
            Assert.Equal(1, reader.readAndConvert(ref original, ref bytes, ref iso));
            reader.closeR();
        }

        [Fact]
        public void A_damaged_record_gives_its_error_status()
        {
            string dir = NewDir();
            File.WriteAllText(Path.Combine(dir, "tran.txt"), "%%not base64%%\r\n");
            var reader = new clsTran(dir) { retailerNum = Retailer };
            reader.openR();
            string original = null;
            byte[] bytes = null;
            clsISO iso = null;
            // Text that isn't Base64 gives -16, with the exception text kept in sException.
            Assert.Equal(-16, reader.readAndConvert(ref original, ref bytes, ref iso));
            Assert.NotEqual("", reader.sException);
            reader.closeR();
        }

        [Fact]
        public void Record_errors_give_decrypt_and_conversion_statuses()
        {
            byte[] record = SampleRecord();
            byte[] bytes = null;
            clsISO iso = null;
            string encrypted = new clsTran(NewDir()).prepareRecord(record, Retailer, Uid);
            // An encrypted record that lost its last bytes can't be decrypted.
            string damaged = Convert.ToBase64String(Convert.FromBase64String(encrypted).Take(60).ToArray());
            Assert.Equal(-16, new clsTran(NewDir()) { retailerNum = Retailer }.convertTranRecord(damaged, ref bytes, ref iso));
            // A record cut short in a field can't be converted.
            string cut = Convert.ToBase64String(record.Take(record.Length - 20).ToArray());
            // A plain record short by 20 bytes fails in conversion with -13; an empty record gives
            // 1, the code readAndConvert returns at the end of the file.
            Assert.Equal(-13, new clsTran(NewDir()).convertTranRecord(cut, ref bytes, ref iso));
            Assert.Equal(1, new clsTran(NewDir()).convertTranRecord("", ref bytes, ref iso));
        }

        [Fact]
        public void Conversion_reports_a_record_cut_short()
        {
            var cti = new clsConvertToISO();
            clsISO iso = new clsISO();
            byte[] record = SampleRecord();
            // 30 bytes end inside a field: convertToIso returns false, sets the ref argument to
            // null and names the field number in sException.
            Assert.False(cti.convertToIso(record.Take(30).ToArray(), ref iso));
            Assert.Null(iso);
            Assert.Equal(ErrorGlobal.ERROR_MSG_RESP, cti.status);
            Assert.Contains("field number", cti.sException);
        }

        [Fact]
        public void Composite_field_with_a_wrong_length_is_not_packed()
        {
            var iso = Sample();
            iso.messageSpecs_59.uid.value = "";
            string s = "";
            var g = iso.messageSpecs_59;
            // With uid emptied, the composite field 59 no longer has its fixed length, so ToByte
            // returns null and says the length should be 29.
            Assert.Null(g.ToByte(g, g.GetType(), null, iso, g.fixSize, g.clsType, ref s));
            Assert.Contains("should be 29", s);
        }

        [Fact]
        public void A_variable_field_of_full_size_is_packed()
        {
            // emvData_55 holds up to 255 bytes; its two length bytes don't count against that.
            var iso = Sample();
            // 510 hex characters are 255 bytes, the field's full size.
            iso.emvData_55.value = new string('A', 510);
            var g = iso.emvData_55;
            var fi = typeof(clsISO).GetFields(BindingFlags.NonPublic | BindingFlags.Instance).First(m => m.GetValue(iso) == g);
            string s = "";
            byte[] b = g.ToByte(g, g.GetType(), fi, iso, g.fixSize, g.clsType, ref s);
            Assert.True(b != null, s);
            // Two length bytes plus 255 data bytes: 257. The length 255 is packed as 0x02 0x55,
            // and "AA" becomes 0xAA.
            Assert.Equal(257, b.Length);
            Assert.Equal(new byte[] { 0x02, 0x55, 0xAA }, b.Take(3).ToArray());
        }

        static string Tables()
        {
            string dir = NewDir();
            // The manpik 5, brand 3 row, with a cnp_percent of 30 and a shekel floor in slot 1
            // only.
            var pl = new Floor_Defs { manpik = 5, brand = 3, cnp_percent = 30, ufl_floor = 100, refund_ufl_floor = 200, cl_offline_floor = 300, debit_imm_offline_floor = 400, stnd_ordr_floor = 500 };
            pl.shekel_floor[1] = new Shekel_Floor { floor = 5000, refund_floor = 1000 };
            Assert.True(new BLL.TecrotCartPL().WriteToTecrotCartPL(new TecrotCartPLInfo_4_1 { floor_method = 1, no_entries = 1, floor_defs = new[] { pl } }, dir));
            var zero = new LocalFloors { manpik = 5, brand = 3, shekel_floor = 2000, cnp_floor = 700, ufl_floor = 100, filler = "" };
            Assert.True(new BLL.TecrotShitaZero().WriteToTecrotShitaZero(new TecrotShitaZeroInfo_4_2 { no_entries = 1, filler = " ", local_floors = new[] { zero } }, dir));
            var one = new LocalFloorsTSO { manpik = 5, brand = 3, cnp_percent = 10, ufl_floor = 100 };
            // Only slot 9 of shekel_floorTSO is filled; the lookup with 10 finds it and the one
            // with 11 does not.
            one.shekel_floorTSO[9] = new Shekel_FloorTSO { floor = 3000, refund_floor = 600 };
            Assert.True(new BLL.TecrotShitaOne().WriteToTecrotShitaOne(new TecrotShitaOneInfo_4_3 { no_entries = 1, filler = " ", local_floorsTSO = new[] { one } }, dir));
            var tourist = new TouristFloors { brand = 3, shekel_floor = 4000, delek_floor = 800, filler = "" };
            Assert.True(new BLL.TekrotCartTayar().WriteToTekrotCartTayar(new TekrotCartTayarInfo_4_4 { no_entries = 1, filler = " ", tourist_floors = new[] { tourist } }, dir));
            return dir;
        }

        [Fact]
        public void Floor_limits_are_found_in_the_four_ceiling_tables()
        {
            string dir = Tables();
            var share = new clsShareDetails();
            var c1 = new Ceiling_4_1Ex(share, dir);
            // Arguments (2, 5) find the manpik 5 row and the floors of its shekel_floor[1].
            c1.isExist(2, 5);
            Assert.Equal(ErrorGlobal.NONE, c1.status);
            Assert.Equal(5000, c1.ceilD.shekelFloor);
            Assert.Equal(1000, c1.ceilD.refundFloor);
            // The CNP floors are the percentage of the shekel floors: 5000 × 30 / 100 = 1500 and
            // 1000 × 30 / 100 = 300.
            Assert.Equal(1500, c1.ceilD.cnpFloor);
            Assert.Equal(300, c1.ceilD.refundCnpFloor);
            Assert.Equal(400, c1.ceilD.debitImmOfflineFloor);

            var c2 = new Ceiling_4_2Ex(share, dir);
            c2.isExist(5, 3);
            Assert.Equal(ErrorGlobal.NONE, c2.status);
            Assert.Equal(2000, c2.ceilD.shekelFloor);
            // Table 4.2 gives its CNP floor as it is stored, 700, not as a percentage.
            Assert.Equal(700, c2.ceilD.cnpFloor);

            var c3 = new Ceiling_4_3Ex(share, dir);
            c3.isExist(10, 5, 3);
            Assert.Equal(ErrorGlobal.NONE, c3.status);
            Assert.Equal(3000, c3.ceilD.shekelFloor);
            // 3000 × 10 / 100 = 300.
            Assert.Equal(300, c3.ceilD.cnpFloor);

            var c4 = new Ceiling_4_4Ex(share, dir);
            c4.isExist(3);
            Assert.Equal(ErrorGlobal.NONE, c4.status);
            Assert.Equal(4000, c4.ceilD.shekelFloor);
            // The tourist row's delek_floor is returned as clOfflineFloor.
            Assert.Equal(800, c4.ceilD.clOfflineFloor);
        }

        [Fact]
        public void A_missing_floor_latches_its_status()
        {
            string dir = Tables(), empty = NewDir();
            var share = new clsShareDetails();
            var c1 = new Ceiling_4_1Ex(share, dir);
            // No manpik 9 row: HQF_To40_400.
            c1.isExist(2, 9);
            Assert.Equal(ErrorGlobal.HQF_To40_400, c1.status);
            c1 = new Ceiling_4_1Ex(share, dir);
            c1.isExist(41, 5);
            // 41 finds no shekel floor, but uflFloor is still filled from the row.
            Assert.Equal(ErrorGlobal.NO_FLOORNO_SHEKEL, c1.status);
            Assert.Equal(100, c1.ceilD.uflFloor);
            var c3 = new Ceiling_4_3Ex(share, dir);
            c3.isExist(11, 5, 3);
            Assert.Equal(ErrorGlobal.NO_FLOORNO_SHEKEL, c3.status);
            var c4 = new Ceiling_4_4Ex(share, dir);
            c4.isExist(7);
            // No tourist row for brand 7.
            Assert.Equal(ErrorGlobal.HQF_TourNum_400, c4.status);

            c1 = new Ceiling_4_1Ex(share, empty);
            c1.isExist(2, 5);
            // In a folder with no tables, each lookup sets its own table's status, and sException
            // is set as well.
            Assert.Equal(ErrorGlobal.HQF_To40_400_TAMIN_MANPIK, c1.status);
            Assert.NotEqual("", c1.sException);
            var c2 = new Ceiling_4_2Ex(share, empty);
            c2.isExist(5, 3);
            Assert.Equal(ErrorGlobal.HQF_TamarZero_400_TAMIN_MANPIK, c2.status);
            c3 = new Ceiling_4_3Ex(share, empty);
            c3.isExist(1, 5, 3);
            Assert.Equal(ErrorGlobal.HQF_TamarOne_400_TAMIM_MANPIK, c3.status);
            c4 = new Ceiling_4_4Ex(share, empty);
            c4.isExist(3);
            Assert.Equal(ErrorGlobal.HQF_TourNum_400_TAMIN_MANPIK, c4.status);
        }
    }
}
