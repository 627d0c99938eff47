/*
 * Checks three record helpers. The first is Serializer's fixed-width sizes and its field-by-field
 * reads from a character line. The second is XmlFileHelper's round trips of a header through a
 * file and through a string. The third is Track2's parsing of card input, created and read through
 * reflection by type and property name.
 */
using System;
using System.IO;
using System.Reflection;
using Model;
using RentaLor;
using StructSerializer;
using Xunit;

namespace Tests
{
    public class RecordTests
    {
        [Fact]
        public void SerializerSizesAndReadsAFixedWidthRecord()
        {
            // a vector-41 record: 12-character header, entry count, generation, 8 entries
            Assert.Equal(12, Serializer.GetSize(typeof(HeaderInfo)));
            // The vector's size is the header plus two 4-character fields plus eight fixed-size
            // entries.
            Assert.Equal(12 + 4 + 4 + 8 * Serializer.GetSize(typeof(Repetitions_5_41)), Serializer.GetSize(typeof(VectorInfo_5_41)));
            char[] line = "130101234105".ToCharArray();
            int pos = 0;
            Type t;
            // Each read takes its field's width from pos and advances it: 0→4 for messageID, 4→5
            // for compressed, 5→9 for reason. t reports the field's type, which is int for reason.
            Assert.Equal("1301", Serializer.GetEntityData(line, ref pos, typeof(HeaderInfo).GetField("messageID"), out t));
            Assert.Equal("0", Serializer.GetEntityData(line, ref pos, typeof(HeaderInfo).GetField("compressed"), out t));
            Assert.Equal("1234", Serializer.GetEntityData(line, ref pos, typeof(HeaderInfo).GetField("reason"), out t));
            Assert.Equal(9, pos);
            Assert.Equal(typeof(int), t);
        }

        [Fact]
        public void XmlFileHelperSavesAndLoadsARecord()
        {
            // The GUID folder does not exist yet, so SaveToFile has to create it.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "req.xml");
            var header = new HeaderInfo { messageID = 1301, reason = 7, MsgSeq = 2 };
            var helper = new XmlFileHelper("Header");
            Assert.True(helper.SaveToFile(file, header));
            // The text is cut at the second '<', past the XML declaration, so the root element
            // shown is the name given to the helper.
            Assert.StartsWith("<Header>", File.ReadAllText(file).Substring(File.ReadAllText(file).IndexOf('<', 1)));
            Assert.Equal(0, header.CompareTo(helper.LoadFromFile<HeaderInfo>(file)));
            Assert.Equal(0, header.CompareTo(XmlFileHelper.Deserialize<HeaderInfo>(XmlFileHelper.Serialize(header))));
            // An empty string gives null, while a missing file throws Exception itself, the exact
            // type Assert.Throws demands.
            Assert.Null(XmlFileHelper.Deserialize<HeaderInfo>(""));
            Assert.Throws<Exception>(() => helper.LoadFromFile<HeaderInfo>(file + ".missing"));
            Directory.Delete(Path.GetDirectoryName(file), true);
        }

        static object Track2(string input)
        {
            // Track2 is found by name in the assembly that holds INTIN, and its results are read
            // right after clientInput is set.
            object t = Activator.CreateInstance(typeof(INTIN).Assembly.GetType("RentaLor.Track2"));
            t.GetType().GetProperty("clientInput").SetValue(t, input);
            return t;
        }

        static string Get(object t, string name) =>
            t.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(t).ToString();

        [Fact]
        public void Track2ParsesCardExpiryAndServiceCode()
        {
            // Between ';' and '?': the PAN before '=', then four expiry digits and a three-digit
            // service code.
            object t = Track2(";4580000000000001=2512101000?");
            Assert.Equal("", Get(t, "sException"));
            Assert.Equal("4580000000000001", Get(t, "cardNumber"));
            Assert.Equal("2512", Get(t, "expirationDate"));
            Assert.Equal("101", Get(t, "serviceCode"));

            // a number without separator is a card number keyed by hand
            Assert.Equal("4580000000000001", Get(Track2("4580000000000001"), "cardNumber"));
            // A blank input and a letter in the expiry are reported through sException rather than
            // thrown.
            Assert.Equal("Missing pan", Get(Track2(" "), "sException"));
            Assert.Equal("expirationDate is out of range", Get(Track2("4580000000000001=25A2101"), "sException"));
        }
    }
}
