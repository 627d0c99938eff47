using System;
using System.IO;
using EmvInterface;
using Xunit;

namespace Tests
{
    // EmvInterface's jobs behind EmvSimulWPF, in a terminal folder each test makes.
    public class EmvInterfaceTests : IDisposable
    {
        readonly string wd = Path.Combine(Path.GetTempPath(), "emvif-" + Guid.NewGuid().ToString("N"));

        public EmvInterfaceTests()
        {
            Directory.CreateDirectory(wd);
            File.WriteAllText(Path.Combine(wd, "START.XML"), "<StartInfo><RetailerNumber>1234567</RetailerNumber></StartInfo>");
        }

        public void Dispose()
        {
            try { Directory.Delete(wd, true); } catch { }
        }

        clsRequestTreatment Request()
        {
            var request = new clsRequestTreatment();
            request.path.workingDirectory = wd;
            return request;
        }

        string Day(string folder)
        {
            return File.ReadAllText(Path.Combine(wd, folder, DateTime.Now.ToString("yyyyMMdd") + ".xml"));
        }

        [Fact]
        public void AshGen_RefusesARequestWithoutAmountOrNotXml_AndTracesIt()
        {
            var global = new clsGlobal();
            int status = Request().AshGen(new clsInput { xmlStr = "<Request><Mti>100</Mti><ClientInputPan>4580000000000000</ClientInputPan></Request>" }, ref global);
            Assert.Equal(clsRequestTreatment.ERR_NECESSARY_FIELD_MISSING, status);
            Assert.Equal("174", global.outputObj.status.valueTag);
            Assert.Equal("", global.outputObj.tranRecord.valueTag);
            Assert.Contains("<ClientInputPan>4580000000000000</ClientInputPan>", Day("TracesRequest"));
            Assert.Contains("<status>174</status>", Day("intOt"));
            Assert.False(File.Exists(Path.Combine(wd, "tran.txt")));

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
            Assert.False(request.CloseTranFile(null));
            request.path.tran = Path.Combine(wd, "none");
            Assert.Null(request.OpenTranFile(2));
        }
    }
}
