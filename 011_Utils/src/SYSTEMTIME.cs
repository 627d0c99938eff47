/*
 * Sequential layout of eight 16-bit fields in the Win32 SYSTEMTIME order, filled and passed to
 * SetSystemTime by Utils.AutoSetDateTime.
 */
using System;
using System.Runtime.InteropServices;


namespace Utils
{
    [StructLayout(LayoutKind.Sequential)]
    public struct SYSTEMTIME
    {
        public UInt16 wYear;
        public UInt16 wMonth;
        public UInt16 wDayOfWeek;
        public UInt16 wDay;
        public UInt16 wHour;
        public UInt16 wMinute;
        public UInt16 wSecond;
        public UInt16 wMilliseconds;
    }
}
