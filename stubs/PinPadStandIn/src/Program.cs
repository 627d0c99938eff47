// Stand-in for a VeriFone XPI PIN pad on a serial port. It creates a pseudo-terminal, links it
// to the port name given on the command line, and answers the frames the engine's XPI driver
// sends (see /work/notes/xpi-protocol.md) from its own state: serial number, software version,
// one test card, and the files the ddl stand-in loads into it (the last one's name is then
// reported as the software version).
//
//   PinPadStandIn <port> <folder> [serial] [version] [card]
//   card: <PAN>=<YYMM> for a chip card, swipe:<PAN>=<YYMM> for a stripe card, none for no card
//   (a card read then waits until it is cancelled). Each command handled is printed on stdout.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace PinPadStandIn
{
    /// <summary>
    /// Reads bytes from the pseudo-terminal's master end, gathers each STX…ETX frame, checks its
    /// LRC, answers ACK or NAK and passes the frame text to Handle, which replies from the static
    /// card and unit state that Main sets up; a lone NAK resends the last reply, and CAN ends a
    /// pending card read.
    /// </summary>
    class Program
    {
        const byte STX = 0x02, ETX = 0x03, ACK = 0x06, NAK = 0x15, CAN = 0x18;
        const char FS = (char)0x1C;

        [DllImport("libc", SetLastError = true)] static extern int posix_openpt(int flags);
        [DllImport("libc")] static extern int grantpt(int fd);
        [DllImport("libc")] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern IntPtr ptsname(int fd);
        [DllImport("libc", SetLastError = true)] static extern int open(string path, int flags);
        [DllImport("libc")] static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] static extern void cfmakeraw(byte[] termios);
        [DllImport("libc")] static extern int tcsetattr(int fd, int action, byte[] termios);
        [DllImport("libc", SetLastError = true)] static extern int read(int fd, byte[] buf, IntPtr count);
        [DllImport("libc")] static extern int write(int fd, byte[] buf, IntPtr count);
        [DllImport("libc", SetLastError = true)] static extern int symlink(string target, string link);

        static int master;
        static string folder, serial, version, pan, expiry;
        static bool swipeCard, noCard, cardInserted, cardReadPending;
        static int atc;
        static byte[] lastReply;

        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("PinPadStandIn <port> <folder> [serial] [version] [<PAN>=<YYMM>|swipe:<PAN>=<YYMM>|none]");
                return 9;
            }
            folder = args[1];
            Directory.CreateDirectory(folder);
            serial = args.Length > 2 ? args[2] : "12345678";
            version = args.Length > 3 ? args[3] : "XPI_0100";
            string card = args.Length > 4 ? args[4] : "4580000000000000=2812";
            swipeCard = card.StartsWith("swipe:");
            noCard = card == "none";
            if (!noCard)
            {
                string[] parts = card.Substring(swipeCard ? 6 : 0).Split('=');
                pan = parts[0];
                expiry = parts[1];
            }

            // The pad's side of the line: a raw pseudo-terminal whose other end is the "COM port".
            master = posix_openpt(2 | 0x100);  // O_RDWR | O_NOCTTY
            if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0)
                throw new IOException("posix_openpt failed: " + Marshal.GetLastWin32Error());
            string slaveName = Marshal.PtrToStringAnsi(ptsname(master));
            // Kept open so that the line stays up while the driver closes and reopens the port.
            int slave = open(slaveName, 2 | 0x100);
            byte[] termios = new byte[256];
            tcgetattr(slave, termios);
            // Raw mode lets control bytes such as STX, ETX and CAN pass through unchanged; any
            // baud rate set on this pseudo-terminal has no effect, unlike a real serial pad, whose
            // line speed must match.
            cfmakeraw(termios);
            tcsetattr(slave, 0, termios);
            if (File.Exists(args[0]))
                File.Delete(args[0]);
            if (symlink(slaveName, args[0]) != 0)
                throw new IOException("cannot link " + args[0] + ": " + Marshal.GetLastWin32Error());
            Console.WriteLine("ready " + args[0] + " -> " + slaveName);

            List<byte> frame = null;
            bool lrcNext = false;
            byte[] buf = new byte[4096];
            while (true)
            {
                int n = read(master, buf, (IntPtr)buf.Length);
                if (n <= 0)
                {
                    System.Threading.Thread.Sleep(50);
                    continue;
                }
                for (int i = 0; i < n; i++)
                {
                    byte b = buf[i];
                    if (lrcNext)
                    {
                        lrcNext = false;
                        byte lrc = ETX;
                        foreach (byte f in frame) lrc ^= f;
                        if (lrc != b)
                        {
                            Send(new[] { NAK });
                            frame = null;
                            continue;
                        }
                        Send(new[] { ACK });
                        Handle(Encoding.Default.GetString(frame.ToArray()));
                        frame = null;
                    }
                    else if (frame != null)
                    {
                        if (b == ETX) lrcNext = true;
                        else frame.Add(b);
                    }
                    else if (b == STX) frame = new List<byte>();
                    else if (b == NAK && lastReply != null) Send(lastReply);
                    else if (b == CAN) Cancel();
                }
            }
        }

        static void Send(byte[] data)
        {
            write(master, data, (IntPtr)data.Length);
        }

        static void Reply(string payload)
        {
            byte[] body = Encoding.Default.GetBytes(payload);
            byte[] msg = new byte[body.Length + 3];
            msg[0] = STX;
            Array.Copy(body, 0, msg, 1, body.Length);
            msg[body.Length + 1] = ETX;
            byte lrc = 0;
            for (int i = 1; i < msg.Length - 1; i++) lrc ^= msg[i];
            msg[msg.Length - 1] = lrc;
            lastReply = msg;
            Send(msg);
        }

        static void Cancel()
        {
            Console.WriteLine("cancel");
            if (cardReadPending)
            {
                cardReadPending = false;
                Reply("C301");
            }
        }

        static void Handle(string msg)
        {
            string[] f = msg.Split(FS);
            string id = msg.Length >= 4 && msg.StartsWith("X") ? msg.Substring(0, 4) : msg.Substring(0, Math.Min(3, msg.Length));
            Console.WriteLine("command " + id);
            switch (id)
            {
                case "S01":
                    Console.WriteLine("initialised");
                    Reply("S010");
                    break;
                case "S14":
                    Console.WriteLine("display " + msg.Substring(3).Replace(FS, '/'));
                    break;
                case "S11":
                case "S13":
                case "D30":
                    Reply(id + "0");
                    break;
                case "S00":
                    Cancel();
                    Reply("S00");
                    break;
                case "XVER":
                    Reply("XVER1UNITID=" + serial + FS + "APP=" + version + FS + "MODEL=STANDIN");
                    break;
                case "C30":
                    ReadCard(f.Length > 1 ? f[1] : "C");
                    break;
                case "C32":
                    Reply("C320" + FS + Emv("80", f.Length > 1 ? f[1] : "0", f.Length > 2 ? f[2] : "00", null));
                    break;
                case "C34":
                    string hostResult = f.Length > 1 ? f[1] : "2";
                    Reply("C340" + FS + Emv(hostResult == "0" ? "40" : "00", null, null, f.Length > 2 ? f[2] : ""));
                    break;
                case "I02":
                    cardInserted = false;
                    Reply("I020");
                    break;
                case "I05":
                    Reply("I05" + (cardInserted ? "1" : "0"));
                    break;
                case "DDL":
                    // A file from the ddl stand-in: name and content (base64).
                    File.WriteAllBytes(Path.Combine(folder, f[1]), Convert.FromBase64String(f[2]));
                    version = Path.GetFileNameWithoutExtension(f[1]);
                    Console.WriteLine("downloaded " + f[1]);
                    Reply("DDL0");
                    break;
                default:
                    Reply(id + "9");
                    break;
            }
        }

        static void ReadCard(string mode)
        {
            if (noCard)
            {
                cardReadPending = true;
                return;
            }
            string track2 = pan + "=" + expiry + "201" + "0000000000";
            if (swipeCard || mode == "S")
            {
                Reply("C300" + FS + "S" + FS + "" + FS + ";" + track2 + "?");
                return;
            }
            cardInserted = true;
            string tlv = Tlv("4F", "A0000000031010") + Tlv("84", "A0000000031010") + Tlv("5A", Even(pan))
                + Tlv("5F24", expiry + "31") + Tlv("57", Even(track2.Replace('=', 'D')))
                + Tlv("50", Hex("STANDIN CARD")) + Tlv("5F34", "01") + Tlv("82", "1980");
            Reply("C300" + FS + "C" + FS + tlv);
        }

        // The card's answer to an EMV exchange: the cryptogram is computed over the card's own
        // data, the amount, the transaction counter and a fresh unpredictable number.
        static string Emv(string cid, string amount, string txnType, string authResponse)
        {
            if (amount != null) atc++;
            byte[] un = new byte[4];
            new RNGCryptoServiceProvider().GetBytes(un);
            string unHex = BitConverter.ToString(un).Replace("-", "");
            string atcHex = atc.ToString("X4");
            byte[] ac;
            // Unlike a real EMV card, which computes its application cryptogram with a secret key
            // held in the chip, this takes the first 8 bytes of a SHA-256 hash of the serial, PAN,
            // amount, cryptogram type, counter and unpredictable number.
            using (var sha = SHA256.Create())
                ac = sha.ComputeHash(Encoding.ASCII.GetBytes(serial + pan + amount + cid + atcHex + unHex));
            string s = Tlv("9F27", cid) + Tlv("9F26", BitConverter.ToString(ac, 0, 8).Replace("-", ""))
                + Tlv("9F36", atcHex) + Tlv("9F37", unHex) + Tlv("82", "1980") + Tlv("95", "0000008000")
                + Tlv("9B", "E800") + Tlv("9F34", "1E0300") + Tlv("9F10", "06010A03A0A000")
                + Tlv("9A", DateTime.Now.ToString("yyMMdd")) + Tlv("9F21", DateTime.Now.ToString("HHmmss"))
                + Tlv("84", "A0000000031010") + Tlv("9F1E", Hex(serial.PadLeft(8, '0').Substring(0, 8)));
            if (amount != null)
                s += Tlv("9F02", amount.PadLeft(12, '0')) + Tlv("9F03", "000000000000") + Tlv("9C", txnType.PadLeft(2, '0'));
            if (!string.IsNullOrEmpty(authResponse))
                s += Tlv("8A", Hex(authResponse));
            return s;
        }

        static string Tlv(string tag, string hexValue)
        {
            return tag + (hexValue.Length / 2).ToString("X2") + hexValue;
        }

        static string Even(string digits)
        {
            return digits.Length % 2 == 0 ? digits : digits + "F";
        }

        static string Hex(string text)
        {
            return BitConverter.ToString(Encoding.ASCII.GetBytes(text)).Replace("-", "");
        }
    }
}
