using System;
using Crc16;

namespace PinPadEMV.Class
{
    /// <summary>
    /// Holds the protocol constants. The header is 1 STX + 10 app ID + 4 version + 1 last-block + 4
    /// block + 5 length = 25 bytes, matching PacketHeaderLength and the field widths in Packet.
    /// </summary>
    public class Define
    {
        /// <summary>
        /// نام اپلیکیشن
        /// </summary>
        public const string ApplicationId = "ASHRAITEMV";

        /// <summary>
        /// کد کارکتر شروع داده
        /// </summary>
        public const int STX = 2;

        /// <summary>
        /// کد کارکتر اتمام داده
        /// </summary>
        public const int ETX = 3;

        /// <summary>
        /// کد کارکتر پاسخ
        /// </summary>
        public const int ACK = 6;

        /// <summary>
        /// کد کارکتر پاسخ منفی
        /// </summary>
        public const int NAK = 21;

        /// <summary>
        /// ورژن پروتکل
        /// </summary>
        public const string ProtocolVersion = "0001";

        /// <summary>
        /// طول هدر پیام
        /// </summary>
        public const int PacketHeaderLength = 25;

        /// <summary>
        /// بایت های کنترلی پاکت NAK
        /// </summary>
        public static readonly byte[] NakBytes = new byte[]
        {
            Convert.ToByte(STX),
            Convert.ToByte(NAK),
            Convert.ToByte(ETX)
        };

        /// <summary>
        /// A NAK frame (STX, NAK, ETX) followed by its CRC16. A new array is built on every get, so
        /// callers may modify the result.
        /// </summary>
        public static byte[] NakBytesCrc16
        {
            get
            {
                // The checksum covers only the three control bytes. BitConverter emits the CRC in
                // machine byte order, which is low byte first on little-endian hosts.
                var crc = BitConverter.GetBytes(CRC16.ComputeChecksum(NakBytes));
                var buffer = new byte[NakBytes.Length + crc.Length];
                NakBytes.CopyTo(buffer, 0);
                crc.CopyTo(buffer, NakBytes.Length);
                return buffer;
            }
        }

        /// <summary>
        /// طول فیلدها
        /// </summary>
        public static class Packet
        {
            /// <summary>
            /// کد کارکتر شروع
            /// </summary>
            public const int STX = 1;

            /// <summary>
            /// شناسه اپلیکیشن
            /// </summary>
            public const int AppID = 10;

            /// <summary>
            /// ورژن اپلیکیشن
            /// </summary>
            public const int AppVer = 4;

            /// <summary>
            /// سری بسته ها
            /// </summary>
            public const int LastBlock = 1;

            /// <summary>
            /// تعداد بسته ها
            /// </summary>
            public const int Block = 4;

            /// <summary>
            /// طول بسته ارسالی
            /// </summary>
            public const int DataLength = 5;
        }
    }
}
