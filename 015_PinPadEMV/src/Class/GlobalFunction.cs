/*
 * Frames a payload for the serial link as a raw STX byte, a 24-character header, the payload and a
 * closing ETX byte, with no checksum added. The header holds the application id, protocol version,
 * the digit 1, four zeros and the payload length in five hex digits.
 */
using System;
using System.Text;

namespace PinPadEMV.Class
{
    class GlobalFunction
    {
        /// <summary>
        /// ساختن هدر پاکت
        /// </summary>
        /// <param name="data">داده</param>
        /// <returns>بایت های هدر</returns>
        public static byte[] BuildPacketHeader(byte[] data)
        {
            try
            {
                var packet = new StringBuilder();
                packet.Append(Define.ApplicationId);
                packet.Append(Define.ProtocolVersion);
                packet.Append(1);
                packet.Append("0000"); // Real packet length in serial port
                packet.Append(data.Length.ToString("X5"));
                var dataInByteArray = Encoding.Default.GetBytes(packet.ToString());

                // Two extra bytes hold STX and ETX, so 300 payload bytes give a buffer of 1 + 24 +
                // 300 + 1 = 326.
                var buffer = new byte[dataInByteArray.Length + data.Length + 2];

                buffer[0] = BitConverter.GetBytes(Define.STX)[0];
                dataInByteArray.CopyTo(buffer, 1);
                data.CopyTo(buffer, dataInByteArray.Length + 1);
                buffer[buffer.Length - 1] = BitConverter.GetBytes(Define.ETX)[0];

                return buffer;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
