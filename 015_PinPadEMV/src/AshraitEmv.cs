/*
 * Frames outgoing payloads for a serial pin pad and checks incoming packets before passing them
 * on. Send builds a header from the payload, appends a two-byte CRC16 over that header, stores the
 * result as LastPacket and writes it. The DataReceived handler collects bytes in rData from the
 * first STX onward, then AnalisysData waits until the length in the header shows a whole packet.
 * CompareChecksum then NAKs a bad packet or raises ShowDataEvent with the payload only. A received
 * STX,NAK,ETX resends LastPacket, so Send must have run before any NAK arrives.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using PinPadEMV.Class;
using Crc16;

namespace PinPadEMV {
    public class AshraitEmv : IDisposable {
        /// <summary>
        /// Holds the packet being reassembled, always starting at an STX byte; the receive handler
        /// locks it before changing it.
        /// </summary>
        private List<byte> rData = new List<byte>();

        private bool HasDataReceive;
        private string portName;
        private int baudRate;

        /// <summary>
        /// Counts resends of LastPacket in answer to NAKs: the first and second NAK each resend,
        /// and the third resets the count to 0 without resending.
        /// </summary>
        private int Sendrepeat;
        /// <summary>
        /// True once a chunk containing STX has started a packet. It decides whether a later chunk
        /// without STX is the rest of that packet or stray bytes.
        /// </summary>
        private bool headerReceived = false;

        //SerialPort 連接埠
        private SerialPort Com;

        //Timeout 計時器
        private System.Timers.Timer Time;

        //記錄最後一次的傳送封包
        public byte[] LastPacket { get; private set; }

        public int Timeout { get; set; }

        public event ReceivedDataEventHandler ShowDataEvent;

        public delegate void ReceivedDataEventHandler(object sender, ReceivedDataEventArgs e);

        /// <summary>
        /// 建構子
        /// </summary>
        /// <param name="PortName"></param>
        /// <param name="BaudRate"></param>
        public AshraitEmv(string PortName, int BaudRate) {
            Com = new SerialPort(PortName, BaudRate);

            //DataReceived 事件
            Com.DataReceived += this.SerialPortDataReceived;

            //Timeout
            Time = new System.Timers.Timer();
            Time.Elapsed += this.OnTimedEvent;
            // Starts disabled, so OnTimedEvent runs only after something enables the timer.
            Time.Enabled = false;

            this.portName = PortName;
            this.baudRate = BaudRate;
        }

        /// <summary>
        /// Stops the timer, disposes the port and gives subscribers a fixed status payload with a
        /// null sender, so they also learn of the timeout through ShowDataEvent.
        /// </summary>
        private void OnTimedEvent(object sender, System.Timers.ElapsedEventArgs e) {
            Time.Enabled = false;
            Com.Dispose();
            if (this.ShowDataEvent != null) {
                byte[] buffer = System.Text.Encoding.Default.GetBytes("T0050003101");
                ReceivedDataEventArgs evnentArgs = new ReceivedDataEventArgs(buffer);
                this.ShowDataEvent(null, evnentArgs);
            }
        }

        public void Open() {
            Com.Open();
        }

        /// <summary>
        /// Example: if the header built from data is 30 bytes, sendData is 32 bytes with the CRC at
        /// indexes 30 and 31; exceptions reach the caller unchanged.
        /// </summary>
        public void Send(byte[] data) {
            byte[] crch = new byte[2];
            try {
                // get header bytes
                byte[] headers = GlobalFunction.BuildPacketHeader(data);
                Crc16.CRC16.ComputeCheckSum(headers, ref crch);
                byte[] sendData = new byte[headers.Length + crch.Length];
                headers.CopyTo(sendData, 0);
                crch.CopyTo(sendData, headers.Length);

                //紀錄最後傳送的封包
                LastPacket = sendData;
                // Close sets Com to null, so the port is rebuilt here from the saved name and baud
                // rate, with its receive handler, and opened.
                if (Com == null) {
                    Com = new System.IO.Ports.SerialPort(this.portName, this.baudRate);
                    Com.DataReceived += this.SerialPortDataReceived;
                    Com.Open();
                }
                Com.Write(sendData, 0, sendData.Length);
            }
            catch (Exception) {
                throw;
            }
        }

        private void SerialPortDataReceived(object sender, SerialDataReceivedEventArgs e) {
            try {
                // Waits 20 ms so more of a burst is already buffered before BytesToRead is taken,
                // which cuts down how many chunks a packet arrives in.
                Thread.Sleep(20);
                HasDataReceive = true;
                SerialPort serialPort = (SerialPort) sender;
                int length = serialPort.BytesToRead;
                byte[] readBuffer = new byte[length];
                serialPort.Read(readBuffer, 0, length);

                // There are three cases: no STX (either a continuation or stray bytes), an
                // STX,NAK,ETX resend request, or the start of a new packet.
                if (!readBuffer.Contains(Convert.ToByte(Define.STX))) {
                    if (!headerReceived) {
                        lock (rData) {
                            rData.Clear();
                        }
                        // Bytes without STX that arrive before any header are dropped, and the
                        // peer is NAKed.
                        Com.Write(Define.NakBytesCrc16, 0, Define.NakBytesCrc16.Length);
                        return;
                    }
                    //如果沒有遇到Stx 則繼續把資料接收完畢
                    lock (rData) {
                        var query = readBuffer.ToList();
                        query.ForEach(b => rData.Add(b));
                    }
                    this.AnalisysData();
                }
                else if (IsNAK(readBuffer)) {
                    //step 3. 如果有收到NAK 則回傳最後一次的封包
                    if (Sendrepeat < 2)
                    {
                        Sendrepeat = Sendrepeat + 1;
                        Com.Write(this.LastPacket, 0, this.LastPacket.Length);
                    }
                    else
                    {
                        Sendrepeat = 0;
                    }

                    return;
                }
                else {
                    //step 2. 找到STX起始字元
                    headerReceived = true;
                    //step 4. 把收到的資料放到Buffer 做解析
                    lock (rData) {
                        // Bytes before the first STX are dropped. Example: in a 10-byte chunk with
                        // STX at index 3, only the last 7 bytes are appended.
                        int stx = Array.IndexOf(readBuffer, Convert.ToByte(Define.STX));
                        var query = readBuffer.SubArray(stx, length - stx).ToList();
                        query.ForEach(b => rData.Add(b));
                    }
                    this.AnalisysData();
                }
            }
            catch (Exception) {
                // Any failure empties the buffer and clears headerReceived so the next STX starts
                // fresh, then the exception is rethrown.
                lock (rData) {
                    rData.Clear();
                }
                this.headerReceived = false;
                throw;
            }
        }

        private bool IsNAK(byte[] buffer) {
            //exp:如果本包的資料有STX 加上NAK 記錄本動作為Resend
            int stxpos = -1;
            stxpos = Extension.GetFirstOccurance(buffer, Convert.ToByte(Define.STX));
            // The bounds check makes sure both bytes after the STX exist before they are read; an
            // STX at the last or next-to-last index gives false.
            if (stxpos >= 0 && stxpos + 2 < buffer.Length && buffer[stxpos + 1] == Define.NAK && buffer[stxpos + 2] == Define.ETX) {
                return true;
            }else {
                return false;
            }
        }

        /// <summary>
        /// Layout: a header of PacketHeaderLength bytes whose characters 20 to 24 are the payload
        /// length in hex, then the payload, then 3 bytes (ETX and the two CRC bytes). Example: the
        /// field "0001A" means 26, so the packet needs PacketHeaderLength + 29 bytes.
        /// </summary>
        private void AnalisysData() {
            try {
                if (rData.Count > Define.PacketHeaderLength) {
                    //step 5. 取得資料長度
                    var resultLengthInHex = Encoding.Default.GetString(rData.ToArray()).Substring(20, 5);
                    int resultLength = int.Parse(resultLengthInHex, NumberStyles.HexNumber);
                    // Until the whole packet has arrived nothing is consumed, and the next
                    // received chunk is appended and checked again.
                    if (rData.Count - Define.PacketHeaderLength - 3 >= resultLength) {
                        //step 6. 檢查Checksum
                        CompareChecksum(rData.ToArray().SubArray(0, Define.PacketHeaderLength + resultLength + 3));
                        //剩餘的資料繼續做下一波檢查
                        if (rData.Count > Define.PacketHeaderLength + resultLength + 3) {
                            // Bytes past the first packet are parsed recursively only if they
                            // contain an STX.
                            var newData = rData.GetRange(Define.PacketHeaderLength + resultLength + 3, rData.Count - (Define.PacketHeaderLength + resultLength + 3));
                            if (newData.Contains(Convert.ToByte(Define.STX))) {
                                rData.Clear();
                                rData = newData;
                                AnalisysData();
                            }
                        }
                        rData.Clear();                      
                        headerReceived = false;
                    }
                }
            }
            catch (Exception) {
                // A bad length field or too-short buffer lands here; the buffer and header flag
                // are reset, and the exception is not rethrown.
                lock (rData) {
                    rData.Clear();
                }
                this.headerReceived = false;
            }
        }

        /// <summary>
        /// Expects ETX in the third-from-last byte and a CRC16, over everything except the last two
        /// bytes, that matches those two bytes. Either failure writes a NAK and raises no event.
        /// </summary>
        private void CompareChecksum(byte[] buffer) {
            try {
                //Get count
                int count = buffer.Length;

                // Check ETX
                if (buffer[buffer.Length - 3].Equals(Convert.ToByte(Define.ETX)) == false) {
                    Com.Write(Define.NakBytesCrc16, 0, Define.NakBytesCrc16.Length);
                    return;
                }
                else {
                    byte[] bolRecrc = new byte[2];
                    byte[] _bolCheckSum = buffer.SubArray(0, count - 2);
                    ReceivedDataEventArgs e = new ReceivedDataEventArgs(buffer);
                    byte[] _checkSum = new byte[] { buffer[count - 2], buffer[count - 1] };

                    Crc16.CRC16.ComputeCheckSum(_bolCheckSum, ref bolRecrc);
                    if (_checkSum.SequenceEqual(bolRecrc) == false) {
                        Com.Write(Define.NakBytesCrc16, 0, Define.NakBytesCrc16.Length);
                    }
                    else {
                        //如果驗證成功則呼叫EventHandler觸發後續流程
                        if (this.ShowDataEvent != null) {
                            // Only the payload reaches subscribers. Example: a length field of
                            // "00010" passes the 16 bytes that start at index PacketHeaderLength.
                            e = new ReceivedDataEventArgs(buffer.SubArray(Define.PacketHeaderLength, Convert.ToInt32(Encoding.Default.GetString(buffer.SubArray(20, 5)), 16)));
                            this.ShowDataEvent(this, e);
                        }
                    }
                }
            }
            catch (Exception) {
                throw;
            }
        }

        private void SendLastPacket() {
            if (Com != null) {
                Com.Write(this.LastPacket, 0, this.LastPacket.Length);
            }
        }

        public void Close() {
            if (Com != null) {
                // Com is set to null after closing, and Send relies on that to rebuild the port.
                Com.Close();
                Com = null;
            }
        }

        public bool IsOpen() {
            return Com.IsOpen;
        }

        ~AshraitEmv() {
            // Dispose(false) releases nothing, so only an explicit Dispose frees the timer and
            // port.
            Dispose(false);
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) {
            if (disposing) {
                if (Time != null) {
                    Time.Dispose();
                    Time = null;
                }
                if (Com != null) {
                    Com.Dispose();
                    Com = null;
                }
            }
        }

        #region 暫存資料封包EventArgs
        /// <summary>
        /// Carries the bytes for ShowDataEvent: the payload of a verified packet, or the fixed
        /// bytes sent on timeout.
        /// </summary>
        public class ReceivedDataEventArgs : EventArgs {
            public ReceivedDataEventArgs(byte[] data)
            {
                Data = data;
            }

            public byte[] Data { get; private set; }
        }
    #endregion
    }
}
