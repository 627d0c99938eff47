/*
 * Drives a serial port directly: the constructor wraps the named port, OpenConnection attaches a
 * receive handler and opens it, and SendData frames the payload, appends a CRC16 of the whole
 * frame and writes it. The framing here puts STX inside the encoded header string, which gives the
 * 25-byte header of Define.PacketHeaderLength, followed by the payload and ETX.
 */
using System;
using System.IO.Ports;
using System.Text;
using Crc16;
using Logger;

namespace PinPadEMV.Class
{
    public class Test
    {
        #region Properties

        /// <summary>
        /// پورت سریال
        /// </summary>
        public MySerialPort CommunicationPort { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// The port is not opened here, so OpenConnection must succeed before SendData, because
        /// writing to a closed SerialPort throws.
        /// </summary>
        public Test(string port)
        {
            CommunicationPort = new MySerialPort(port, 115200);
        }

        /// <summary>
        /// باز کردن کانال ارتباطی
        /// </summary>
        /// <returns></returns>
        public bool OpenConnection()
        {
            try
            {
                // The handler is attached before Open and stays attached even when Open fails and
                // false is returned; each call adds it again.
                CommunicationPort.Port.DataReceived+=SerialPortDataReceived;
                CommunicationPort.Port.Open();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        
        private void SerialPortDataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                var port = (SerialPort)sender;
                // Reads exactly the count available when the event fired, and any read error is
                // swallowed.
                var size = port.BytesToRead;
                var readedBuffer = new byte[size];
                port.Read(readedBuffer, 0, size);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// /ارسال داده
        /// </summary>
        /// <param name="data"></param>
        public void SendData(byte[] data)
        {
            try
            {
                var headerBuffer=BuildPacketHeader(data);
                // The checksum covers STX, header, payload and ETX, and its bytes follow ETX in
                // BitConverter's machine byte order.
                var crc = BitConverter.GetBytes(CRC16.ComputeChecksum(headerBuffer));

                var sendBuffer = new byte[headerBuffer.Length+crc.Length];
                headerBuffer.CopyTo(sendBuffer, 0);
                crc.CopyTo(sendBuffer, headerBuffer.Length);
                CommunicationPort.Port.Write(sendBuffer, 0, sendBuffer.Length);
            }
            catch (Exception)
            {
                throw;
            }
        }

        private byte[] BuildPacketHeader(byte[] data)
        {
            try
            {
                var packet = new StringBuilder();
                // The STX control byte, as its character.
                packet.Append((char)Define.STX);
                packet.Append(Define.ApplicationId);
                packet.Append(Define.ProtocolVersion);
                packet.Append(1);
                packet.Append("0000"); // Real packet length in serial port
                // Five uppercase hex digits, zero-padded, so the header length is fixed: 300 gives
                // "0012C".
                packet.Append(data.Length.ToString("X5"));
                var dataInByteArray = Encoding.Default.GetBytes(packet.ToString());

                // Only one extra byte is needed, for ETX, since STX is already the first encoded
                // character; 300 payload bytes give 25 + 300 + 1 = 326.
                var buffer = new byte[dataInByteArray.Length + data.Length + 1];

                dataInByteArray.CopyTo(buffer, 0);
                data.CopyTo(buffer, dataInByteArray.Length);
                buffer[buffer.Length - 1] = BitConverter.GetBytes(Define.ETX)[0];

                return buffer;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
    }
}
