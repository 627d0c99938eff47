// Stand-in for the card-authorisation host that TransEMV (023) connects to over TCP; the real
// host can't be had. It speaks the protocol as 023/025 write and read it: a 46-character header
// "PP|0002|code|length|error|00|msgid|replyid|", a 16-character application header, then the body.
// It keeps the sessions it received in memory and works from a host folder:
//   NNNN.txt      parameter tables (one record each, as the terminal receives them), sent on 1001
//   blocked.txt   the blocked-card list: its generation on the first line, then one card a line
//   Config.xml, CAKey.xml, BinTable.xml   the PIN-pad parameters, sent on 1701 when their hash differs
//   download\     the files offered for a software download (1801/1803)
// Start: mono HostStandIn.exe <port> <host folder>   (port 0 picks a free one; the port is printed)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using EmvTran;

namespace HostStandIn
{
    /// <summary>One message as it travels: header fields, application header and body.</summary>
    public class HostMsg
    {
        public int Code, MsgId, App, Reason, FieldInErr, Seq;
        public string Error = "000000";
        public byte[] Body = new byte[0];
        public string Data = "";

        public HostMsg(int code, int app, string data = "", byte[] bin = null)
        {
            Code = code;
            App = app;
            Body = HostStandIn.Enc.GetBytes(data).Concat(bin ?? new byte[0]).ToArray();
        }
    }

    /// <summary>A confirmed transmission: the records of 1402 under the 1401 header.</summary>
    public class HostSession
    {
        public long Number;
        public DateTime Date;
        public string Retailer = "";
        public int FileNumber;
        public List<byte[]> Records = new List<byte[]>();
        public long Debit, Credit;
    }

    public class HostStandIn
    {
        public static readonly Encoding Enc = Encoding.GetEncoding("iso-8859-8");
        // AppMsgID.CheckingRecord: the host's message that ends an exchange; 9000 is the ack.
        const int EndCode = 9999, AckCode = 9000;
        static readonly Regex HeaderExp = new Regex(@"^PP\|0002\|\d{6}\|\d{6}\|\d{6}\|00\|\d{6}\|\d{6}\|$");

        public static readonly List<HostSession> Sessions = new List<HostSession>();
        static int hostMsgId;
        readonly string folder;
        Stream stream;

        public HostStandIn(string hostFolder)
        {
            folder = hostFolder;
        }

        public static int Main(string[] args)
        {
            TcpListener listener = Listen(int.Parse(args[0]), args.Length > 1 ? args[1] : ".");
            Console.WriteLine("HostStandIn listening on 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        /// <summary>Listens on 127.0.0.1 and serves each connection on its own thread.</summary>
        public static TcpListener Listen(int port, string hostFolder)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient client = listener.AcceptTcpClient();
                        new Thread(() => new HostStandIn(hostFolder).Serve(client)) { IsBackground = true }.Start();
                    }
                }
                catch (SocketException) { }
                catch (ObjectDisposedException) { }
            }) { IsBackground = true }.Start();
            return listener;
        }

        void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    stream = client.GetStream();
                    Exchange();
                }
                catch (Exception e)
                {
                    Console.WriteLine("connection closed: " + e.Message);
                }
            }
        }

        /// <summary>
        /// Each request starts an exchange: its answers go out one at a time, the next on each ack
        /// (9000), and the end message (9999) after the last. Codes 101/102 close the connection.
        /// </summary>
        void Exchange()
        {
            Queue<HostMsg> pending = new Queue<HostMsg>();
            HostSession session = null;
            int exchangeCode = 0;
            bool ended = false;
            HostMsg req;
            while ((req = Read()) != null)
            {
                Console.WriteLine("<- " + req.Code + "/" + req.App);
                if (req.Code == 101 || req.Code == 102)
                    return;
                if (req.App == AckCode)
                {
                    if (pending.Count == 0 && ended)
                        continue;
                }
                else
                {
                    exchangeCode = req.Code;
                    pending = new Queue<HostMsg>(Answer(req, ref session));
                }
                HostMsg rsp = pending.Count > 0 ? pending.Dequeue() : new HostMsg(EndCode, EndCode) { Reason = exchangeCode };
                ended = rsp.App == EndCode;
                Send(rsp, req.MsgId);
            }
        }

        IEnumerable<HostMsg> Answer(HostMsg req, ref HostSession session)
        {
            string d = req.Data;
            switch (req.App)
            {
                case 1001:
                    return Parameters();
                case 1401:
                    session = new HostSession { Retailer = d.Substring(0, 10), FileNumber = int.Parse(d.Substring(10, 2)) };
                    return new HostMsg[0];
                case 1402:
                    return Records(req, session);
                case 1403:
                    return Check(d, session);
                case 1501:
                    return Report(d);
                case 1601:
                    return Blocked(d);
                case 1701:
                    return PinPad(d);
                case 1801:
                    return new[] { DownloadList(d.Substring(0, 10)) };
                case 1803:
                    return DownloadFile(d);
                case 2000:
                    return new[] { Authorise(req.Body) };
                case 3001:
                    return new HostMsg[0];
            }
            // Error.UnrecognizedMessageCode
            return new[] { new HostMsg(req.Code, req.App) { Error = "000101" } };
        }

        #region 1001: parameter tables
        IEnumerable<HostMsg> Parameters()
        {
            List<HostMsg> list = new List<HostMsg>();
            List<string> cards = BlockedCards(out int gen);
            // 1002: the terminal's dynamic record: the host's date and time, its blocked-list
            // generation, and the download flag when files are offered.
            string dyn = DateTime.Now.ToString("yyyyMMddHHmmss") + gen.ToString("D4") + "1" + "0000" +
                         (DownloadFiles().Length > 0 ? "1" : "0") + new string(' ', 10);
            list.Add(new HostMsg(1000, 1002, dyn) { Seq = 1 });
            foreach (string f in Directory.GetFiles(folder, "*.txt").OrderBy(f => f))
            {
                int app;
                if (!int.TryParse(Path.GetFileNameWithoutExtension(f), out app) || app == 1002)
                    continue;
                string rec = File.ReadAllText(f, Enc).TrimEnd('\r', '\n');
                // ParammClalim: num_of_neg_records (offset 49, 6 digits) is the host list's size.
                if (app == 1005)
                    rec = rec.Substring(0, 49) + cards.Count.ToString("D6") + rec.Substring(55);
                int code = app < 1050 ? 1000 : app < 1100 ? 1050 : app / 100 * 100;
                list.Add(new HostMsg(code, app, rec) { Seq = 1 });
            }
            return list;
        }
        #endregion

        #region 1401..1404, 1501: transactions and their report
        IEnumerable<HostMsg> Records(HostMsg req, HostSession session)
        {
            if (session == null)
                return new[] { new HostMsg(req.Code, req.App) { Error = "000110" } };
            // Block total (12) and record count (10), then each record as a 4-digit length and
            // its bytes.
            int count = int.Parse(req.Data.Substring(12, 10));
            int pos = 22;
            for (int i = 0; i < count; i++)
            {
                int len = int.Parse(Encoding.ASCII.GetString(req.Body, pos, 4));
                session.Records.Add(req.Body.Skip(pos + 4).Take(len).ToArray());
                pos += 4 + len;
            }
            return new HostMsg[0];
        }

        IEnumerable<HostMsg> Check(string d, HostSession session)
        {
            if (session == null)
                session = new HostSession();
            long tNum = long.Parse(d.Substring(0, 10)), tDebit = long.Parse(d.Substring(10, 12)), tCredit = long.Parse(d.Substring(22, 12));
            foreach (byte[] rec in session.Records)
            {
                clsISO iso = new clsISO();
                new clsConvertToISO().convertToIso(rec, ref iso);
                long amount = Convert.ToInt64(iso.transAmount_04.value);
                // Types under 50 are debits, the others credits (as the terminal counts them).
                if (Convert.ToInt32(iso.tranType_03.value) < 50)
                    session.Debit += amount;
                else
                    session.Credit += amount;
            }
            bool ok = tNum == session.Records.Count && tDebit == session.Debit && tCredit == session.Credit;
            session.Date = DateTime.Now.Date;
            if (ok)
            {
                lock (Sessions)
                {
                    session.Number = Sessions.Count + 1;
                    Sessions.Add(session);
                }
            }
            string rsp = session.Number.ToString("D8") + session.Date.ToString("yyyyMMdd") + (ok ? "P" : "N") + "0" +
                         tNum.ToString("D10") + session.Records.Count.ToString("D10") +
                         tCredit.ToString("D12") + session.Credit.ToString("D12") +
                         tDebit.ToString("D12") + session.Debit.ToString("D12");
            return new[] { new HostMsg(1400, 1404, rsp) };
        }

        /// <summary>
        /// The report of one stored session (or, for session 0, of all the retailer's sessions of
        /// that date); an unknown session is answered with reason 1023.
        /// </summary>
        IEnumerable<HostMsg> Report(string d)
        {
            long number = long.Parse(d.Substring(0, 8));
            string date = d.Substring(8, 8), retailer = d.Substring(16, 10);
            List<HostSession> found;
            lock (Sessions)
                found = Sessions.Where(s => s.Retailer == retailer && s.Date.ToString("yyyyMMdd") == date && (number == 0 || s.Number == number)).ToList();
            if (number != 0 && found.Count == 0)
                return new[] { new HostMsg(1400, 1502) { Error = "000001", Reason = 1023 } };
            string text = "Transmission report<!>Terminal<T>" + retailer + "<!>Date<T>" + date + "<!>";
            foreach (HostSession s in found)
                text += "Session<T>" + s.Number.ToString("D8") + "<T>File<T>" + s.FileNumber + "<!>" +
                        "Records<T>" + s.Records.Count + "<!>Debit<T>" + s.Debit + "<!>Credit<T>" + s.Credit + "<!>";
            text += "Sessions<T>" + found.Count + "<T>Records<T>" + found.Sum(s => s.Records.Count) + "<!>";
            // The terminal's loop takes the report as FINISH_TRANSACTION (1400) / TRANSACTION_REPORT (1502).
            return new[] { new HostMsg(1400, 1502, number.ToString("D8") + date + retailer + text) };
        }
        #endregion

        #region 1601: blocked cards
        List<string> BlockedCards(out int gen)
        {
            gen = 0;
            string path = Path.Combine(folder, "blocked.txt");
            if (!File.Exists(path))
                return new List<string>();
            string[] lines = File.ReadAllLines(path).Select(l => l.Trim()).Where(l => l != "").ToArray();
            gen = int.Parse(lines[0]);
            return lines.Skip(1).ToList();
        }

        /// <summary>
        /// Sends the whole list (1604 blocks) when the terminal's generation differs from the
        /// host's, from the block a full-list restart asks for; nothing when they are equal.
        /// </summary>
        IEnumerable<HostMsg> Blocked(string d)
        {
            List<string> cards = BlockedCards(out int gen);
            int termGen = int.Parse(d.Substring(d.Length - 4));
            int startBlock = int.Parse(d.Substring(d.Length - 8, 4));
            int restart = d[d.Length - 9] - '0';
            int perBlock = d[10] == '3' ? 1000 : d[10] == '2' ? 500 : 100;
            List<HostMsg> list = new List<HostMsg>();
            if (termGen == gen || cards.Count == 0)
                return list;
            int blocks = (cards.Count + perBlock - 1) / perBlock;
            for (int b = restart == 1 && startBlock > 0 ? startBlock - 1 : 0; b < blocks; b++)
            {
                List<string> part = cards.Skip(b * perBlock).Take(perBlock).ToList();
                string hdr = gen.ToString("D4") + part.Count.ToString("D4") + (b == blocks - 1 ? "1" : "0") + "0";
                list.Add(new HostMsg(1600, 1604, hdr, Pack(string.Concat(part.Select(CardRecord)))) { Seq = b + 1 });
            }
            return list;
        }

        /// <summary>A card as 20 nibbles: its digits, then F ('?') up to the record length.</summary>
        static string CardRecord(string card)
        {
            return card.PadRight(20, '?');
        }

        /// <summary>Two characters (0x30 plus a nibble each) to one byte; the terminal expands it back.</summary>
        static byte[] Pack(string text)
        {
            byte[] buf = new byte[text.Length / 2];
            for (int i = 0; i < buf.Length; i++)
                buf[i] = (byte)(((text[2 * i] - 0x30) << 4) + (text[2 * i + 1] - 0x30));
            return buf;
        }
        #endregion

        #region 1701: PIN-pad parameters
        IEnumerable<HostMsg> PinPad(string d)
        {
            string[] files = { "Config", "CAKey", "BinTable" };
            List<HostMsg> list = new List<HostMsg>();
            for (int i = 0; i < files.Length; i++)
            {
                string path = Path.Combine(folder, files[i] + ".xml");
                if (!File.Exists(path))
                    continue;
                byte[] content = File.ReadAllBytes(path);
                string hash = Hex(SHA1.Create().ComputeHash(content));
                if (hash != d.Substring(20 + 40 * i, 40))
                    list.Add(new HostMsg(1700, 1702 + i, d.Substring(0, 10) + hash, content) { Seq = 1 });
            }
            return list;
        }
        #endregion

        #region 1801..1804: software download
        string[] DownloadFiles()
        {
            string dir = Path.Combine(folder, "download");
            return Directory.Exists(dir) ? Directory.GetFiles(dir).OrderBy(f => f).ToArray() : new string[0];
        }

        HostMsg DownloadList(string retailer)
        {
            string[] files = DownloadFiles();
            string data = retailer + files.Length.ToString("D2");
            foreach (string f in files)
                data += Path.GetFileName(f).PadRight(32) + "   " + "".PadRight(10) + File.GetLastWriteTime(f).ToString("yyMMdd") +
                        new FileInfo(f).Length.ToString("D12") + Fvv(f) + "03" + new string(' ', 21);
            return new HostMsg(1800, 1802, data);
        }

        /// <summary>
        /// The file in blocks of BlockSize KB; update type 0 when the terminal's FVV already
        /// matches, 2 when it has none, 1 otherwise, 5 for a file the host doesn't offer.
        /// </summary>
        IEnumerable<HostMsg> DownloadFile(string d)
        {
            string retailer = d.Substring(0, 10), name = d.Substring(10, 32).Trim(), termFvv = d.Substring(73, 64).Trim();
            int blockSize = int.Parse(d.Substring(139, 2));
            string path = DownloadFiles().FirstOrDefault(f => Path.GetFileName(f) == name);
            List<HostMsg> list = new List<HostMsg>();
            if (path == null || Fvv(path).Trim() == termFvv)
            {
                list.Add(Block(retailer, name, "", 0, path == null ? 5 : 0, blockSize, 1, true, new byte[0]));
                return list;
            }
            byte[] content = File.ReadAllBytes(path);
            int size = Math.Max(blockSize, 1) * 1024;
            int blocks = Math.Max((content.Length + size - 1) / size, 1);
            for (int b = 0; b < blocks; b++)
                list.Add(Block(retailer, name, File.GetLastWriteTime(path).ToString("yyMMdd"), content.Length, termFvv == "" ? 2 : 1,
                               blockSize, b + 1, b == blocks - 1, content.Skip(b * size).Take(size).ToArray()));
            return list;
        }

        static HostMsg Block(string retailer, string name, string version, long len, int type, int blockSize, int no, bool last, byte[] data)
        {
            string hdr = retailer + name.PadRight(32) + version.PadLeft(6, '0') + len.ToString("D12") + type.ToString("D2") +
                         blockSize.ToString("D2") + no.ToString("D6") + (last ? "1" : "0") + data.Length.ToString("D6") + new string('0', 25);
            return new HostMsg(1800, 1804, hdr, data) { Seq = no % 100 };
        }

        /// <summary>SHA-256 of the file in hex (FVV type 3), 64 characters.</summary>
        static string Fvv(string path)
        {
            return Hex(SHA256.Create().ComputeHash(File.ReadAllBytes(path)));
        }
        #endregion

        #region 2000: authorisation
        /// <summary>
        /// Decodes the request as the transaction records are decoded and approves it (reason 0):
        /// the answer is the request's fields as a 0210 message, packed as the terminal packs them
        /// (General.ToByte), with an authorisation number (field 38) derived from its bytes. An
        /// empty or unreadable request is refused with a format error (107).
        /// </summary>
        HostMsg Authorise(byte[] request)
        {
            clsISO iso = new clsISO();
            if (request.Length == 0 || !new clsConvertToISO().convertToIso(request, ref iso))
                return new HostMsg(2000, 2000) { Error = "000107", Reason = 107 };
            iso.mti_00.value = "0210";
            iso.authorizationNo_38.value = request.Aggregate(7, (h, b) => (h * 31 + b) % 10000000).ToString("D7");
            // The request's fields (its bitmap follows the 2-byte MTI) and field 38, each packed as
            // the terminal packs it; the bitmap then names those that packed.
            byte[] bitmap = request.Skip(2).Take(16).ToArray();
            bitmap[(38 - 1) / 8] |= 0x80 >> ((38 - 1) % 8);
            var fields = typeof(clsISO).GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                .Select(m => new { m, g = (General)m.GetValue(iso), n = (int)((General)m.GetValue(iso)).fieldIndex })
                .OrderBy(f => f.n).ToList();
            Func<int, byte[]> pack = n =>
            {
                var f = fields.First(x => x.n == n);
                string err = "";
                return f.g.ToByte(f.g, f.g.GetType(), f.m, iso, f.g.fixSize, f.g.clsType, ref err);
            };
            var packed = new SortedDictionary<int, byte[]>();
            foreach (var f in fields.Where(f => f.n >= 2 && (bitmap[(f.n - 1) / 8] & (0x80 >> ((f.n - 1) % 8))) != 0))
            {
                byte[] b = pack(f.n);
                if (b != null)
                    packed[f.n] = b;
                else
                    bitmap[(f.n - 1) / 8] &= (byte)~(0x80 >> ((f.n - 1) % 8));
            }
            iso.bitMap_01.value = string.Join(",", bitmap) + ",";
            byte[] answer = pack(0).Concat(pack(1)).Concat(packed.Values.SelectMany(b => b)).ToArray();
            return new HostMsg(2000, 2000, "", answer);
        }
        #endregion

        #region wire
        static string Hex(byte[] b)
        {
            return string.Concat(b.Select(x => x.ToString("X2")));
        }

        byte[] ReadBytes(int n)
        {
            byte[] buf = new byte[n];
            for (int got = 0, r; got < n; got += r)
                if ((r = stream.Read(buf, got, n - got)) <= 0)
                    return null;
            return buf;
        }

        HostMsg Read()
        {
            byte[] hdr = ReadBytes(46);
            if (hdr == null)
                return null;
            string h = Encoding.ASCII.GetString(hdr);
            if (!HeaderExp.IsMatch(h))
                throw new InvalidDataException("header not valid: " + h);
            HostMsg m = new HostMsg(int.Parse(h.Substring(8, 6)), 0) { MsgId = int.Parse(h.Substring(32, 6)) };
            byte[] body = ReadBytes(int.Parse(h.Substring(15, 6))) ?? new byte[0];
            if (body.Length >= 16)
            {
                string a = Encoding.ASCII.GetString(body, 0, 16);
                m.App = int.Parse(a.Substring(0, 4));
                m.Reason = int.Parse(a.Substring(5, 4));
                m.Seq = int.Parse(a.Substring(14, 2));
                m.Body = body.Skip(16).ToArray();
                m.Data = Enc.GetString(m.Body);
            }
            return m;
        }

        void Send(HostMsg m, int replyId)
        {
            string app = m.App.ToString("D4") + "0" + m.Reason.ToString("D4") + m.FieldInErr.ToString("D4") + "0" + m.Seq.ToString("D2");
            string hdr = "PP|0002|" + m.Code.ToString("D6") + "|" + (16 + m.Body.Length).ToString("D6") + "|" + m.Error + "|00|" +
                         (Interlocked.Increment(ref hostMsgId) % 1000000).ToString("D6") + "|" + replyId.ToString("D6") + "|";
            byte[] buf = Encoding.ASCII.GetBytes(hdr + app).Concat(m.Body).ToArray();
            Console.WriteLine("-> " + m.Code + "/" + m.App + (m.Error != "000000" ? " error " + m.Error : ""));
            stream.Write(buf, 0, buf.Length);
            stream.Flush();
        }
        #endregion
    }
}
