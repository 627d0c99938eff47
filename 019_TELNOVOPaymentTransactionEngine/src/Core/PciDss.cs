namespace TELNOVO.PaymentTransactionEngine
{
    /// <summary>
    /// Masks card data before it is logged or stored: the first six and last four PAN digits
    /// stay, the rest become '*'.
    /// </summary>
    public static class PciDss
    {
        public static string MaskPan(string pan)
        {
            if (pan == null || pan.Length <= 10)
                return pan == null ? "" : new string('*', pan.Length);
            return pan.Substring(0, 6) + new string('*', pan.Length - 10) + pan.Substring(pan.Length - 4);
        }

        /// <summary>
        /// Track 2 keeps its masked PAN and sentinels; everything after the separator is masked.
        /// </summary>
        public static string MaskTrack2(string track2)
        {
            if (track2 == null)
                return "";
            int start = track2.StartsWith(";") ? 1 : 0;
            int separator = track2.IndexOfAny(new[] { '=', 'D' }, start);
            if (separator < 0)
                return new string('*', track2.Length);
            return track2.Substring(0, start) + MaskPan(track2.Substring(start, separator - start)) + track2[separator] +
                   new string('*', track2.Length - separator - 1);
        }

        /// <summary>
        /// Track 1 keeps its format code and masked PAN; the name and discretionary data are
        /// masked.
        /// </summary>
        public static string MaskTrack1(string track1)
        {
            if (track1 == null)
                return "";
            int start = track1.StartsWith("%") ? 2 : 1;
            int separator = track1.IndexOf('^');
            if (separator < start)
                return new string('*', track1.Length);
            return track1.Substring(0, start) + MaskPan(track1.Substring(start, separator - start)) +
                   new string('*', track1.Length - separator);
        }
    }
}
