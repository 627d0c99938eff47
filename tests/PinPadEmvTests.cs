/*
 * Drives AshraitEmv against a PIN pad played by the test over a pseudo-terminal. The constructor
 * keeps the master side for the test and hands the slave path to the class. PadReceives collects
 * what the class wrote, and PadSends writes pad bytes and then runs the class's receive handler.
 * Frame builds the expected wire format, so tests compare whole frames byte for byte. xUnit makes
 * a new instance, and so a new terminal, for each fact, and Dispose closes them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using Crc16;
using PinPadEMV;
using PinPadEMV.Class;
using Xunit;

namespace Tests
{
    // AshraitEmv talks to a PIN pad played by the test on the master side of a pseudo-terminal;
    // the class opens the slave side as its serial port (Mono opens it with stubs/ttyshim preloaded).
    public class PinPadEmvTests : IDisposable
    {
        [DllImport("libc", SetLastError = true)] static extern int posix_openpt(int flags);
        [DllImport("libc")] static extern int grantpt(int fd);
        [DllImport("libc")] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern IntPtr ptsname(int fd);
        [DllImport("libc")] static extern int open(string path, int flags);
        [DllImport("libc")] static extern int close(int fd);
        [DllImport("libc")] static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] static extern void cfmakeraw(byte[] termios);
        [DllImport("libc")] static extern int tcsetattr(int fd, int action, byte[] termios);
        [DllImport("libc")] static extern int poll(short[] fds, int count, int timeout);
        [DllImport("libc")] static extern IntPtr read(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc")] static extern IntPtr write(int fd, byte[] buffer, IntPtr count);

        /// <summary>
        /// master is the pad's end, which the test writes and reads. slave is opened here to set
        /// raw mode on the terminal the class will use.
        /// </summary>
        readonly int master, slave;
        readonly string port;
        readonly AshraitEmv emv;
        /// <summary>
        /// Holds the data of each ShowDataEvent in order. Tests expect exactly one entry per good
        /// frame.
        /// </summary>
        readonly List<byte[]> shown = new List<byte[]>();

        public PinPadEmvTests()
        {
            master = posix_openpt(2 | 0x100);
            grantpt(master);
            unlockpt(master);
            // ptsname gives the slave device path, which is both opened here and passed to
            // AshraitEmv as its port name.
            port = Marshal.PtrToStringAnsi(ptsname(master));
            slave = open(port, 2 | 0x100);
            var termios = new byte[128];
            tcgetattr(slave, termios);
            // Raw mode makes the terminal pass bytes unchanged, so STX, ETX and the CRC bytes
            // arrive exactly as sent.
            cfmakeraw(termios);
            tcsetattr(slave, 0, termios);
            emv = new AshraitEmv(port, 115200);
            // The handler is subscribed before Open so that no reply is missed.
            emv.ShowDataEvent += (sender, e) => shown.Add(e.Data);
            emv.Open();
        }

        public void Dispose()
        {
            // The class is disposed before the terminal ends are closed under it.
            emv.Dispose();
            close(slave);
            close(master);
        }

        // Mono's SerialPort never raises DataReceived: the pad's bytes are handed to the class's
        // own handler as that event would.
        void PadSends(byte[] bytes)
        {
            // The bytes must be in the terminal before the handler runs, because it reads them
            // from the port.
            write(master, bytes, (IntPtr)bytes.Length);
            var com = typeof(AshraitEmv).GetField("Com", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(emv);
            typeof(AshraitEmv).GetMethod("SerialPortDataReceived", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(emv, new[] { com, null });
        }

        byte[] PadReceives()
        {
            var received = new List<byte>();
            var buffer = new byte[1024];
            // Reads until 300 ms pass with no bytes, so a whole reply is gathered. An empty result
            // means the class sent nothing.
            while (poll(new short[] { (short)master, 0, 1, 0 }, 1, 300) > 0)
            {
                received.AddRange(buffer.Take((int)read(master, buffer, (IntPtr)buffer.Length)));
            }
            return received.ToArray();
        }

        static byte[] Frame(string data, bool goodCrc = true)
        {
            // Layout is STX, a fixed header, 0000, the data length as five hex digits, the data,
            // then ETX. For PING the length part is 00004.
            var frame = Encoding.ASCII.GetBytes("\u0002ASHRAITEMV00011" + "0000" + data.Length.ToString("X5") + data + "\u0003").ToList();
            // CRC16 covers everything through ETX. Setting goodCrc to false flips the lowest bit
            // so the check fails. The two CRC bytes are appended in BitConverter order.
            ushort crc = (ushort)(CRC16.ComputeChecksum(frame.ToArray()) ^ (goodCrc ? 0 : 1));
            frame.AddRange(BitConverter.GetBytes(crc));
            return frame.ToArray();
        }

        [Fact]
        public void SendsFrameReceivesReplyAndResendsOnNak()
        {
            emv.Send(Encoding.ASCII.GetBytes("PING"));
            byte[] sent = PadReceives();
            Assert.Equal(Frame("PING"), sent);
            // LastPacket holds the sent frame, which a NAK makes the class send again.
            Assert.Equal(sent, emv.LastPacket);

            PadSends(Frame("T0050003101"));
            // Only the reply's data part, without header, length, ETX or CRC, is raised once
            // through ShowDataEvent.
            Assert.Equal("T0050003101", Encoding.ASCII.GetString(shown.Single()));

            // Two resends on NAK, then the next NAK is let go.
            PadSends(Define.NakBytesCrc16);
            Assert.Equal(sent, PadReceives());
            PadSends(Define.NakBytesCrc16);
            Assert.Equal(sent, PadReceives());
            PadSends(Define.NakBytesCrc16);
            Assert.Empty(PadReceives());
        }

        [Fact]
        public void SendAfterCloseReopensThePort_AndTheTestClassSendsTheSameFrame()
        {
            emv.Close();
            emv.Send(Encoding.ASCII.GetBytes("PING"));
            // Send after Close must reopen the port by itself.
            Assert.Equal(Frame("PING"), PadReceives());
            PadSends(Frame("OK"));
            Assert.Equal("OK", Encoding.ASCII.GetString(shown.Single()));

            emv.Close();
            // The Test class, given the same port, must produce the identical frame for the same
            // data.
            var test = new Test(port);
            Assert.True(test.OpenConnection());
            test.SendData(Encoding.ASCII.GetBytes("PING"));
            Assert.Equal(Frame("PING"), PadReceives());
            test.CommunicationPort.Close();
        }

        [Fact]
        public void BadFramesAreAnsweredWithNak()
        {
            PadSends(Frame("0000", goodCrc: false));
            Assert.Equal(Define.NakBytesCrc16, PadReceives());

            byte[] noEtx = Frame("0000");
            // The byte before the two CRC bytes is ETX, so replacing it leaves the frame with no
            // end marker.
            noEtx[noEtx.Length - 3] = (byte)'X';
            PadSends(noEtx);
            Assert.Equal(Define.NakBytesCrc16, PadReceives());

            PadSends(Encoding.ASCII.GetBytes("noise"));
            Assert.Equal(Define.NakBytesCrc16, PadReceives());
            Assert.Empty(shown);

            // Bytes before STX are dropped; the frame after them is read.
            PadSends(new byte[] { 0x15, 0x06 }.Concat(Frame("OK")).ToArray());
            Assert.Equal("OK", Encoding.ASCII.GetString(shown.Single()));
            // A good frame draws no reply bytes.
            Assert.Empty(PadReceives());
        }
    }
}
