using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace TELNOVO.PaymentTransactionEngine.PINPadDrivers.VeriFoneXPI
{
    /// <summary>
    /// The XPI link to the PIN pad: a byte stream read on its own thread into a receive buffer
    /// (Mono never raises SerialPort.DataReceived), and the STX payload ETX LRC framing that both
    /// sides answer with ACK or NAK.
    /// </summary>
    internal abstract class VeriFoneXPIProtocol : IDisposable
    {
        internal const byte STX = 0x02;
        internal const byte ETX = 0x03;
        internal const byte ACK = 0x06;
        internal const byte NAK = 0x15;

        public event EventHandler<TraceEventArgs> TraceEvent;

        private readonly List<byte> _receiveBuffer = new List<byte>();
        private Stream _stream;
        private Thread _readThread;
        private volatile bool _cancelled;
        private volatile bool _stopReading;
        protected const int ReadTimeOut = 100;

        protected void StartReading(Stream stream)
        {
            _stream = stream;
            _stopReading = false;
            _readThread = new Thread(ReadLoop) { IsBackground = true, Name = "XPI receive" };
            _readThread.Start();
        }

        /// <summary>
        /// Reads in short timeouts, so that StopReading can end the loop before the port closes:
        /// a read still waiting when the descriptor closes would read whatever file reuses it.
        /// </summary>
        private void ReadLoop()
        {
            var chunk = new byte[1024];
            while (!_stopReading)
            {
                int count;
                try
                {
                    count = _stream.Read(chunk, 0, chunk.Length);
                }
                catch (TimeoutException)
                {
                    continue;
                }
                catch (IOException ex) when (ex.InnerException is SocketException &&
                                             ((SocketException)ex.InnerException).SocketErrorCode == SocketError.TimedOut)
                {
                    continue;
                }
                catch (Exception)
                {
                    // The link is gone.
                    break;
                }

                if (count <= 0)
                {
                    if (!IsStreamOpen())
                        break;
                    Thread.Sleep(10);
                    continue;
                }
                lock (_receiveBuffer)
                {
                    for (int i = 0; i < count; i++)
                        _receiveBuffer.Add(chunk[i]);
                    Monitor.PulseAll(_receiveBuffer);
                }
            }
        }

        /// <summary>
        /// Ends the read loop; called before the port or socket closes.
        /// </summary>
        protected void StopReading()
        {
            _stopReading = true;
            if (_readThread != null && _readThread != Thread.CurrentThread)
                _readThread.Join();
            _readThread = null;
        }

        protected abstract bool IsStreamOpen();

        /// <summary>
        /// Serial: port name and baud rate. TCP: address and port.
        /// </summary>
        public abstract void Open(string address, int portOrBaudRate);

        public abstract void Close();

        public void Dispose()
        {
            Close();
        }

        public void Send(byte[] data)
        {
            Trace("TX: " + Printable(data));
            _stream.Write(data, 0, data.Length);
            _stream.Flush();
        }

        /// <summary>
        /// Frames and sends a payload, then waits for ACK; on NAK or silence it sends again, up to
        /// tries times. True once acknowledged.
        /// </summary>
        public bool SendFrame(byte[] payload, int tries, int ackTimeout)
        {
            var frame = new byte[payload.Length + 3];
            frame[0] = STX;
            Array.Copy(payload, 0, frame, 1, payload.Length);
            frame[payload.Length + 1] = ETX;
            frame[payload.Length + 2] = Lrc(frame, 1, payload.Length + 1);

            for (int attempt = 0; attempt < tries; attempt++)
            {
                Send(frame);
                int answer = ReceiveControlByte(ackTimeout);
                if (answer == ACK)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Waits for an ACK or NAK at the head of the receive buffer and takes it. Bytes before it
        /// that start no frame are dropped, and so is a whole frame: a late reply to an earlier
        /// command, since the pad acknowledges before it replies. -1 on timeout.
        /// </summary>
        private int ReceiveControlByte(int timeout)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeout);
            lock (_receiveBuffer)
            {
                while (true)
                {
                    while (_receiveBuffer.Count > 0 && _receiveBuffer[0] != ACK && _receiveBuffer[0] != NAK && _receiveBuffer[0] != STX)
                        _receiveBuffer.RemoveAt(0);
                    if (_receiveBuffer.Count > 0 && _receiveBuffer[0] != STX)
                    {
                        byte answer = _receiveBuffer[0];
                        _receiveBuffer.RemoveAt(0);
                        Trace("RX: " + Printable(new[] { answer }));
                        return answer;
                    }
                    int etx = _receiveBuffer.IndexOf(ETX);
                    if (_receiveBuffer.Count > 0 && etx > 0 && _receiveBuffer.Count > etx + 1)
                    {
                        Trace("RX (late reply dropped): " + Printable(_receiveBuffer.GetRange(0, etx + 2).ToArray()));
                        _receiveBuffer.RemoveRange(0, etx + 2);
                        continue;
                    }
                    int left = (int)(end - DateTime.Now).TotalMilliseconds;
                    if (left <= 0)
                        return -1;
                    Monitor.Wait(_receiveBuffer, left);
                }
            }
        }

        /// <summary>
        /// Waits for one whole frame in the receive buffer and returns its payload, leaving the
        /// frame in the buffer (RemoveFromReceiveBuffer takes it, payload length + 3). A frame whose
        /// LRC is wrong is dropped and answered NAK. A timeout of 0 waits until Cancel. Null on
        /// timeout or cancel.
        /// </summary>
        public byte[] Receive(double timeout)
        {
            _cancelled = false;
            DateTime end = timeout > 0 ? DateTime.Now.AddMilliseconds(timeout) : DateTime.MaxValue;
            lock (_receiveBuffer)
            {
                while (true)
                {
                    while (_receiveBuffer.Count > 0 && _receiveBuffer[0] != STX)
                        _receiveBuffer.RemoveAt(0);
                    int etx = _receiveBuffer.IndexOf(ETX);
                    if (etx > 0 && _receiveBuffer.Count > etx + 1)
                    {
                        byte[] frame = _receiveBuffer.GetRange(0, etx + 2).ToArray();
                        if (Lrc(frame, 1, etx) == frame[etx + 1])
                        {
                            var payload = new byte[etx - 1];
                            Array.Copy(frame, 1, payload, 0, payload.Length);
                            Trace("RX: " + Printable(frame));
                            return payload;
                        }
                        Trace("RX (bad LRC): " + Printable(frame));
                        _receiveBuffer.RemoveRange(0, etx + 2);
                        Send(new[] { NAK });
                        continue;
                    }
                    if (_cancelled)
                        return null;
                    if (timeout > 0)
                    {
                        int left = (int)(end - DateTime.Now).TotalMilliseconds;
                        if (left <= 0)
                            return null;
                        Monitor.Wait(_receiveBuffer, Math.Min(left, 100));
                    }
                    else
                        Monitor.Wait(_receiveBuffer, 100);
                }
            }
        }

        public void RemoveFromReceiveBuffer(int count, string text)
        {
            lock (_receiveBuffer)
            {
                _receiveBuffer.RemoveRange(0, Math.Min(count, _receiveBuffer.Count));
            }
            Trace("Removed " + text);
        }

        public void ClearBuffer()
        {
            lock (_receiveBuffer)
            {
                _receiveBuffer.Clear();
            }
        }

        /// <summary>
        /// Makes a waiting Receive return null.
        /// </summary>
        public void Cancel()
        {
            _cancelled = true;
            lock (_receiveBuffer)
            {
                Monitor.PulseAll(_receiveBuffer);
            }
        }

        internal static byte Lrc(byte[] data, int start, int count)
        {
            byte lrc = 0;
            for (int i = start; i < start + count; i++)
                lrc ^= data[i];
            return lrc;
        }

        private void Trace(string text)
        {
            if (TraceEvent != null)
                TraceEvent(this, new TraceEventArgs(DateTime.Now.ToString("HH:mm:ss.fff") + " " + text + Environment.NewLine, TraceEventArgs.Mode.Trace));
        }

        private static string Printable(byte[] data)
        {
            var text = new StringBuilder();
            foreach (byte b in data)
                text.Append(b >= 0x20 && b < 0x7F ? ((char)b).ToString() : "<" + b.ToString("X2") + ">");
            return text.ToString();
        }
    }

    /// <summary>
    /// The XPI link over a serial port.
    /// </summary>
    internal class VeriFoneXPISerialProtocol : VeriFoneXPIProtocol
    {
        private SerialPort _port;
        private readonly int _dataBits;
        private readonly Parity _parity;

        public VeriFoneXPISerialProtocol(int dataBits, Parity parity)
        {
            _dataBits = dataBits;
            _parity = parity;
        }

        public override void Open(string portName, int baudRate)
        {
            _port = new SerialPort(portName, baudRate, _parity, _dataBits, StopBits.One);
            _port.Handshake = Handshake.None;
            _port.ReadTimeout = ReadTimeOut;
            _port.Open();
            StartReading(_port.BaseStream);
        }

        protected override bool IsStreamOpen()
        {
            return _port != null && _port.IsOpen;
        }

        public override void Close()
        {
            StopReading();
            if (_port != null && _port.IsOpen)
                _port.Close();
            _port = null;
        }
    }

    /// <summary>
    /// The XPI link over TCP.
    /// </summary>
    internal class VeriFoneXPITcpipProtocol : VeriFoneXPIProtocol
    {
        private TcpClient _client;

        public override void Open(string ipAddress, int ipPort)
        {
            _client = new TcpClient();
            _client.Connect(ipAddress, ipPort);
            _client.ReceiveTimeout = ReadTimeOut;
            StartReading(_client.GetStream());
        }

        protected override bool IsStreamOpen()
        {
            return _client != null && _client.Connected;
        }

        public override void Close()
        {
            StopReading();
            if (_client != null)
                _client.Close();
            _client = null;
        }
    }
}
