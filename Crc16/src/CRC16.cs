using System;

namespace Crc16
{
    /// <summary>
    /// CRC-16 of the PIN-pad frames (polynomial 0x8005, reflected, initial value 0). The checksum
    /// bytes go low byte first, as BitConverter gives them on this platform.
    /// </summary>
    public static class CRC16
    {
        private const ushort Polynomial = 0xA001;

        public static ushort ComputeChecksum(byte[] bytes)
        {
            ushort crc = 0;
            foreach (byte b in bytes)
            {
                crc ^= b;
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ Polynomial) : (ushort)(crc >> 1);
                }
            }
            return crc;
        }

        public static void ComputeCheckSum(byte[] bytes, ref byte[] checkSum)
        {
            checkSum = BitConverter.GetBytes(ComputeChecksum(bytes));
        }
    }
}
