using System;

namespace PinPadEMV
{
    /// <summary>
    /// Carries raw bytes read from the channel, used to tell an ACK apart from data.
    /// </summary>
    public class SerialDataEventArgs : EventArgs
    {
        /// <summary>
        /// داده کانالی
        /// برای تشخیص از ACK و داده استفاده میگردد
        /// </summary>
        public byte[] Data;

        /// <summary>
        /// رویداد پیامرسانی سریال
        /// </summary>
        /// <param name="dataInByteArray">داده کانالی</param>
        public SerialDataEventArgs (byte[] dataInByteArray)
        {
            // Stores the caller's array reference, so later changes to that array are visible
            // here.
            Data = dataInByteArray;
        }
    }
}
