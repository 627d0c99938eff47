using System;
using System.Globalization;
using System.Text;

namespace TELNOVO.PaymentTransactionEngine
{
    /// <summary>
    /// Hex string helpers for EMV data.
    /// </summary>
    public static class B2Utilities
    {
        /// <summary>
        /// "9F27" gives { 0x9F, 0x27 }. A trailing odd digit is ignored; a non-hex pair stops the
        /// conversion there.
        /// </summary>
        public static byte[] StringToHexArray(string hex)
        {
            if (hex == null)
                return new byte[0];

            var bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                if (!byte.TryParse(hex.Substring(i * 2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out bytes[i]))
                {
                    Array.Resize(ref bytes, i);
                    break;
                }
            }
            return bytes;
        }

        public static string HexArrayToString(byte[] bytes)
        {
            var text = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
                text.Append(b.ToString("X2", CultureInfo.InvariantCulture));
            return text.ToString();
        }

        /// <summary>
        /// ANDs two hex strings over the given number of bits and returns the result as hex of
        /// bits/4 digits. Missing digits count as zero.
        /// </summary>
        public static string BinaryAnd(string hex1, string hex2, int bits)
        {
            int digits = bits / 4;
            hex1 = (hex1 ?? "").PadRight(digits, '0');
            hex2 = (hex2 ?? "").PadRight(digits, '0');
            var result = new StringBuilder(digits);
            for (int i = 0; i < digits; i++)
            {
                int a = Convert.ToInt32(hex1.Substring(i, 1), 16);
                int b = Convert.ToInt32(hex2.Substring(i, 1), 16);
                result.Append((a & b).ToString("X", CultureInfo.InvariantCulture));
            }
            return result.ToString();
        }
    }
}
