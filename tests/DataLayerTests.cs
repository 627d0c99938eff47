/*
 * Exercises the fixed-width table layer end to end: each test writes or builds record text in a
 * fresh temporary folder, reads it through a BLL class, and checks the record, the error text or
 * the text written back. Line and Value build a valid record line for any model type by reflecting
 * over its StructElement attributes, so one theory covers many tables without hand-written sample
 * files. The other facts cover the Data, Jenr and START.XML settings files, error texts for
 * missing or malformed input, array and date conversion, and the TermDataView reader. The tests
 * depend on the assembly-wide setting that runs them one at a time.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using StructSerializer;
using Xunit;

namespace Tests
{
    public class DataLayerTests
    {
        /// <summary>
        /// Each call gets a folder of its own, named by a fresh GUID, so tests never read one
        /// another's files.
        /// </summary>
        static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "dal" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        // A record line laid out as GenericData reads it: every number 1 (so every count is one
        // entry), every date 31.01.2024, every text "A".
        static string Line(Type t, bool top = true)
        {
            var sb = new StringBuilder();
            // MetadataToken order follows the order in which the fields are declared, and that
            // order is the column order of the line.
            foreach (var f in t.GetFields().OrderBy(f => f.MetadataToken))
            {
                // Fields without the attribute are not part of the line. A field named header, in
                // any case, is left out only at the top level; nested records keep theirs.
                var a = f.GetCustomAttributes(typeof(StructElementAttribute), false).Cast<StructElementAttribute>().LastOrDefault();
                if (a == null || (top && f.Name.ToLower() == "header")) continue;
                if (!f.FieldType.IsArray) { sb.Append(Value(f.FieldType, a)); continue; }
                var e = f.FieldType.GetElementType();
                // Entry count is Occurs when that is set. Otherwise it is one entry when FieldSise
                // is set or the type has a no_entries field, since every number, counts included,
                // is written as 1. In all other cases it is none. Example: Occurs 3 on a Size 2
                // int array gives 010101.
                int n = a.Occurs > 0 ? a.Occurs : (a.FieldSise != null || t.GetField("no_entries") != null) ? 1 : 0;
                // Primitive and string elements get a plain value, while record elements are built
                // by recursion with top false.
                for (int i = 0; i < n; i++)
                    sb.Append(e.IsPrimitive || e == typeof(string) ? Value(e, a) : Line(e, false));
            }
            return sb.ToString();
        }

        static string Value(Type t, StructElementAttribute a)
        {
            // Six-character dates are written year first without the century, and longer ones with
            // it. Both give 31.01.2024.
            if (t == typeof(DateTime)) return a.Size == 6 ? "240131" : "20240131";
            // Text pads right with spaces, so Size 4 gives A and three spaces. Numeric text falls
            // through to the number case.
            if (t == typeof(string) && !a.IsNumeric) return "A".PadRight(a.Size);
            // Numbers are zero-filled on the left: Size 3 gives 001.
            return "1".PadLeft(a.Size, '0');
        }

        [Theory]
        [InlineData("Vector1", "1301.txt")]
        [InlineData("Vector4", "1304.txt")]
        [InlineData("Vector6", "1306.txt")]
        [InlineData("Vector_5_11", "1311.txt")]
        [InlineData("Vector_5_12", "1312.txt")]
        [InlineData("Vector_5_15", "1315.txt")]
        [InlineData("Vector_5_18", "1318.txt")]
        [InlineData("Vector_5_31", "1331.txt")]
        [InlineData("Vector_5_34", "1334.txt")]
        [InlineData("Vector_5_41", "1341.txt")]
        [InlineData("Vector_5_44", "1344.txt")]
        [InlineData("Vector_5_64", "1364.txt")]
        [InlineData("Vector_5_80", "1380.txt")]
        [InlineData("Vector_5_81", "1381.txt")]
        [InlineData("Vector_5_82", "1382.txt")]
        [InlineData("Vector_5_83", "1383.txt")]
        [InlineData("Vector_5_90", "1390.txt")]
        [InlineData("Vector_5_91", "1391.txt")]
        [InlineData("Vector_5_92", "1392.txt")]
        [InlineData("Vector_5_93", "1393.txt")]
        [InlineData("Vector_5_97", "1397.txt")]
        [InlineData("DynamicMishudarMasof", "1002.txt")]
        [InlineData("ParamSolekManpik", "1003.txt")]
        [InlineData("ParammSolekCartTayar", "1004.txt")]
        [InlineData("ParammClalim", "1005.txt")]
        [InlineData("TkefimIsra_6_1", "1056.txt")]
        [InlineData("TkefimCal_6_2", "1058.txt")]
        [InlineData("TkefimFuture_6_3", "1059.txt")]
        [InlineData("MuadonIsracart", "1101.txt")]
        [InlineData("MoadonLeumiCard", "1102.txt")]
        [InlineData("MesparMoadonCal", "1103.txt")]
        [InlineData("TecrotCartPL", "1201.txt")]
        [InlineData("TecrotShitaZero", "1202.txt")]
        [InlineData("TecrotShitaOne", "1203.txt")]
        [InlineData("TekrotCartTayar", "1204.txt")]
        [InlineData("Download_1802", "1802.txt")]
        public void Table_is_read_and_written_back_through_BLL(string table, string file)
        {
            // The BLL class is looked up by name in the assembly that holds BLL.Start, so each
            // InlineData row needs only the class name and its table file.
            var bll = Activator.CreateInstance(typeof(BLL.Start).Assembly.GetType("BLL." + table));
            // Only methods declared on the class itself count, so inherited members are never
            // picked.
            var methods = bll.GetType().GetMethods().Where(m => m.DeclaringType == bll.GetType());
            // The reader is the first own Get method other than the two line converters. Its
            // return type is the model the test line is built from.
            var get = methods.First(m => m.Name.StartsWith("Get") && m.Name != "GetObject" && m.Name != "GetDataFromObject");
            var write = methods.First(m => m.Name.StartsWith("Write"));
            string from = NewDir(), to = NewDir(), line = Line(get.ReturnType);
            // Writes one record line ending in CRLF, in the same code page used to read the result
            // back.
            File.WriteAllText(Path.Combine(from, file), line + "\r\n", Encoding.GetEncoding(1255));

            // Parameters are filled by role: the one named FP gets the source folder, int
            // parameters get 1, and all others, such as the out error text, get null.
            var args = get.GetParameters().Select(p => p.Name == "FP" ? from : p.ParameterType == typeof(int) ? (object)1 : null).ToArray();
            var record = get.Invoke(bll, args);
            // Invoke copies out values back into args, so the message shows the error text the
            // reader gave: the first string that is not the folder.
            Assert.True(record != null, table + ": " + args.OfType<string>().FirstOrDefault(s => s != from));
            // The writer gets a separate target folder, so its output cannot be confused with the
            // input file, together with the record that was just read.
            var wargs = write.GetParameters().Select(p => p.Name == "FP" ? to : p.ParameterType == typeof(int) ? (object)1 : p.ParameterType == get.ReturnType ? record : null).ToArray();
            Assert.True((bool)write.Invoke(bll, wargs), table);
            // The round trip must be exact: the written file, minus trailing line breaks, equals
            // the generated line character for character.
            Assert.Equal(line, File.ReadAllText(Path.Combine(to, file), Encoding.GetEncoding(1255)).TrimEnd('\r', '\n'));
        }

        [Fact]
        public void Table_is_read_from_a_working_directory_ending_in_a_separator()
        {
            // wd ends with a directory separator, so the readers must still find their files when
            // given a folder in that form.
            string dir = NewDir(), err, wd = dir + Path.DirectorySeparatorChar;
            foreach (var t in new[] { Tuple.Create(typeof(Model.TkefimCalInfo_6_2), "1058.txt"), Tuple.Create(typeof(Model.TkefimFutureInfo_6_3), "1059.txt"), Tuple.Create(typeof(Model.TekrotCartTayarInfo_4_4), "1204.txt") })
                File.WriteAllText(Path.Combine(dir, t.Item2), Line(t.Item1) + "\r\n", Encoding.GetEncoding(1255));
            Assert.True(new BLL.TkefimCal_6_2().GetTkefimCal(out err, wd) != null, err);
            Assert.True(new BLL.TkefimFuture_6_3().GetTkefimFuture(out err, wd) != null, err);
            Assert.True(new BLL.TekrotCartTayar().GetTekrotCartTayar(out err, wd) != null, err);
        }

        [Fact]
        public void Unset_text_fields_are_written_as_padded_columns()
        {
            var download = new BLL.Download_1802();
            // GetObject parses the generated line directly, with no file involved.
            var d = download.GetObject(Line(typeof(Model.DownloadInfo_1802)));
            d.retailer = null;
            // A null retailer must still fill its column, so the first ten characters come out as
            // zeros.
            Assert.Equal("0000000000", download.GetDataFromObject(d).Substring(0, 10));
            var vector = new BLL.Vector_5_90();
            var v = vector.GetObject(Line(typeof(Model.VectorInfo_5_90)));
            v.repetitions[0].method1_or_method2 = null;
            // A null text field inside an array entry must not shorten the line, so later columns
            // keep their places.
            Assert.Equal(Line(typeof(Model.VectorInfo_5_90)).Length, vector.GetDataFromObject(v).Length);
        }

        [Fact]
        public void Data_and_Jenr_are_created_when_missing_and_written_back()
        {
            string dir = NewDir(), err;
            // The folder is empty, so GetDataInfo is expected to create Data.txt itself and still
            // return a record.
            var data = new BLL.Data().GetDataInfo(out err, dir);
            Assert.True(data != null, err);
            Assert.True(File.Exists(Path.Combine(dir, "Data.txt")));
            data.IncrementFileNumber();
            data.FileOpenDate = new DateTime(2024, 1, 31);
            Assert.True(new BLL.Data().WriteChangesToDataInfo(data, out err, dir), err);
            // A fresh read after the write must give a record that CompareTo calls equal, which
            // shows the changed file number and date were kept in the file.
            Assert.Equal(0, new BLL.Data().GetDataInfo(out err, dir).CompareTo(data));

            var jenr = new BLL.JENR().GetJENRInfo(out err, dir);
            Assert.True(jenr != null, err);
            Assert.True(File.Exists(Path.Combine(dir, "Jenr.txt")));
            jenr.Retailer = 1234567012;
            // The created record must have at least three repeatTkefimManpik entries for index 2
            // to exist.
            jenr.repeatTkefimManpik[2].manpik = 5;
            jenr.repeatTkefimManpik[2].TkefimFutureManpik = new DateTime(2024, 1, 31);
            Assert.True(new BLL.JENR().WriteChangesToJENRInfo(jenr, out err, dir), err);
            Assert.Equal(0, new BLL.JENR().GetJENRInfo(out err, dir).CompareTo(jenr));
        }

        static string Start(string retailer)
        {
            // Builds a minimal START.XML with the given retailer number and fixed settings for
            // logging, block size and a TCP connection.
            return "<?xml version=\"1.0\"?><StartInfo><RetailerNumber>" + retailer + "</RetailerNumber><WriteLog>True</WriteLog>" +
                "<SizeOfNegBlock>block500</SizeOfNegBlock><Address>127.0.0.1</Address><TcpipPort>5000</TcpipPort><ConnectByType>tcpip</ConnectByType></StartInfo>";
        }

        [Fact]
        public void Start_is_read_with_the_retailer_number_completed_and_written_back()
        {
            string dir = NewDir(), err;
            File.WriteAllText(Path.Combine(dir, "START.XML"), Start("1234567"));
            var start = new BLL.Start().GetStartInfo(out err, dir);
            Assert.True(start != null, err);
            // A seven-digit number is expected to come back completed to ten digits, here
            // 1234567013.
            Assert.Equal("1234567013", start.RetailerNumber_s);
            Assert.True(start.WriteLog);
            // block500 is expected to give a block value of 500.
            Assert.Equal(500, start.GetNegBlockValue());
            Assert.Equal(ModelInsideData.ConnectType.Tcpip, start.ConnectByType);
            // Changing a value not set in the XML above checks that writing covers it too.
            start.MsgBxTimeOut = 3000;
            Assert.True(new BLL.Start().WriteToStartInfo(start, dir));
            Assert.Equal(0, new BLL.Start().GetStartInfo(out err, dir).CompareTo(start));
        }

        [Fact]
        public void Bad_retailer_number_gives_the_error_text()
        {
            string dir = NewDir(), err;
            File.WriteAllText(Path.Combine(dir, "START.XML"), Start("1234567019"));
            // 1234567019 differs from the accepted 1234567013 only in its last digits, and it must
            // be refused with null.
            Assert.Null(new BLL.Start().GetStartInfo(out err, dir));
            Assert.Contains("Reatailer Num", err);
            // Ten digits at the most: a valid number with one digit more is refused.
            string eleven = "12345670135";
            File.WriteAllText(Path.Combine(dir, "START.XML"), Start(eleven));
            Assert.Null(new BLL.Start().GetStartInfo(out err, dir));
            // The check takes the number by ref, so it may change it; here it only has to return
            // false.
            Assert.False(EmvTran.GeneralFunction.checkRetailerNumber(ref eleven));
        }

        [Fact]
        public void Missing_table_or_short_line_gives_the_error_text()
        {
            string dir = NewDir(), err;
            // With no 1380.txt in the folder, the reader returns null and an error saying not
            // found.
            Assert.Null(new BLL.Vector_5_80().GetVector_5_80(out err, dir));
            Assert.Contains("not found", err);
            // A four-character line is shorter than the record, so reading must fail with some
            // error text.
            File.WriteAllText(Path.Combine(dir, "1380.txt"), "0001");
            Assert.Null(new BLL.Vector_5_80().GetVector_5_80(out err, dir));
            Assert.NotEqual("", err);
        }

        /// <summary>
        /// Tiny record for the array test: three number entries of two characters each, six
        /// characters in all.
        /// </summary>
        [StructElement]
        public class Counts
        {
            [StructElement(Occurs = 3, Size = 2)]
            public int[] counts;
        }

        [Fact]
        public void Numbers_of_an_array_field_are_read()
        {
            // 01  03 splits into 01, two spaces and 03. The blank entry is read as 0, giving 1, 0,
            // 3.
            var read = new FileReadWriterDAL.GenericData().GET_OBJECT_DATA<Counts>(typeof(Counts), "01  03".ToCharArray());
            Assert.Equal(new[] { 1, 0, 3 }, read.counts);
        }

        [Fact]
        public void TermDataView_reads_vector_83_and_Jenr_from_the_folder_given()
        {
            string dir = NewDir(), err;
            // TermDataView.Data reads the table from the folder passed in, not from a fixed
            // location.
            File.WriteAllText(Path.Combine(dir, "1383.txt"), Line(typeof(Model.VectorInfo_5_83)) + "\r\n", Encoding.GetEncoding(1255));
            Assert.True(TermDataView.Data.GetVector_5_83(out err, dir) != null, err);
            // No Jenr.txt was written, so the read is expected to create it.
            Assert.True(TermDataView.Data.GetJENRInfo(out err, dir) != null, err);
            Assert.True(File.Exists(Path.Combine(dir, "Jenr.txt")));
        }

        [Fact]
        public void Generic_converter_reads_back_the_date_it_writes()
        {
            var converter = new BLL.GenericConverterData<ModelInsideData.DataInfo>();
            var data = new ModelInsideData.DataInfo { FileOpenDate = new DateTime(2024, 1, 31) };
            // Writes the record to text and parses it back. The date must come out the same, so
            // the writer's and the reader's date formats agree.
            Assert.Equal(data.FileOpenDate, converter.GetGenericObject(converter.GetDataFromGenericObjectB(data)).FileOpenDate);
        }
    }
}
