/*
 * Runs the logger in a separate AppDomain whose base folder is a fresh temp folder holding a
 * generated Config.xml, then checks what it produced. With TCP off, that is a dated log file with
 * one line per message, and older files pruned. With TCP on, each message must arrive at a local
 * listener. WriteIn creates the domain, writes two messages through a proxy, runs an optional
 * callback and unloads the domain even when a step throws.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Xunit;

namespace Tests
{
    public class LoggerTests
    {
        // Logger reads Config.xml and writes Log\ in its AppDomain's base folder, so each test
        // runs it in a domain whose base folder is a temp folder.
        public class LoggerInDomain : MarshalByRefObject
        {
            public void Write()
            {
                var log = new Logger.Logger();
                log.Info("card read", "EMV");
                log.Error("host down", "TCP");
            }
        }

        /// <summary>
        /// byTcp is concatenated as "True" or "False". ArchiveDays is fixed at 30, which the
        /// pruning test relies on, and Log is created up front for the logger to write into.
        /// </summary>
        static string NewBase(string ip, int port, bool byTcp)
        {
            string dir = Path.Combine(Path.GetTempPath(), "loggertest" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "Log"));
            File.WriteAllText(Path.Combine(dir, "Config.xml"),
                "<Config><Settings id=\"Logger\"><IPAddress>" + ip + "</IPAddress><IPPort>" + port + "</IPPort>" +
                "<IsEnabled>true</IsEnabled><SendLogByTCP>" + byTcp + "</SendLogByTCP><ArchiveDays>30</ArchiveDays></Settings></Config>");
            return dir;
        }

        static void WriteIn(string dir, Action whileLoaded = null)
        {
            // The trailing separator marks ApplicationBase as a folder.
            var domain = AppDomain.CreateDomain("logger", null, new AppDomainSetup { ApplicationBase = dir + Path.DirectorySeparatorChar });
            try
            {
                var type = typeof(LoggerInDomain);
                var runner = (LoggerInDomain)domain.CreateInstanceFromAndUnwrap(new Uri(type.Assembly.CodeBase).LocalPath, type.FullName);
                runner.Write();
                // The callback runs after Write and before the unload, while the logger's domain
                // is still alive.
                whileLoaded?.Invoke();
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        [Fact]
        public void WritesDatedFileWithLevelAndDeletesOldFiles()
        {
            string dir = NewBase("", 0, false);
            string old = Path.Combine(dir, "Log", "EvtetecLog_20200101.log");
            string recent = Path.Combine(dir, "Log", "EvtetecLog_" + DateTime.Now.AddDays(-3).ToString("yyyyMMdd") + ".log");
            File.WriteAllText(old, "x");
            File.WriteAllText(recent, "x");
            // The old file's last access is 31 days back, past the 30 archive days; the recent
            // file's is 3 days back, matching the date in its name.
            File.SetLastAccessTime(old, DateTime.Now.AddDays(-31));
            File.SetLastAccessTime(recent, DateTime.Now.AddDays(-3));

            WriteIn(dir);

            string[] lines = File.ReadAllLines(Path.Combine(dir, "Log", "EvtetecLog_" + DateTime.Now.ToString("yyyyMMdd") + ".log"));
            // Exactly two lines; the field between level and category is empty, hence ", , ".
            Assert.Equal(2, lines.Length);
            Assert.EndsWith(", Info, , EMV, card read", lines[0]);
            Assert.EndsWith(", Error, , TCP, host down", lines[1]);
            Assert.False(File.Exists(old));
            Assert.True(File.Exists(recent));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void SendsEachMessageToTcpListener()
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string dir = NewBase("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, true);
            var received = new StringBuilder();
            try
            {
                WriteIn(dir, () =>
                {
                    // Each message is accepted as its own connection.
                    for (int i = 0; i < 2; i++)
                    {
                        // Poll waits up to 5,000,000 µs (5 s) for a pending connection, so a
                        // logger that never connects fails the test instead of hanging in Accept.
                        Assert.True(listener.Server.Poll(5000000, SelectMode.SelectRead));
                        using (var client = listener.AcceptTcpClient())
                        {
                            client.ReceiveTimeout = 5000;
                            var buffer = new byte[256];
                            // A single read of up to 256 bytes is taken as the whole message.
                            received.Append(Encoding.Default.GetString(buffer, 0, client.GetStream().Read(buffer, 0, buffer.Length)));
                        }
                    }
                });
                // Each message arrives terminated by a carriage return.
                Assert.Contains("card read\r", received.ToString());
                Assert.Contains("host down\r", received.ToString());
            }
            finally
            {
                listener.Stop();
                Directory.Delete(dir, true);
            }
        }
    }
}
