namespace TransEMV
{
    /// <summary>
    /// The lines of the progress window, as TransEMVForm.SetDisplayProccessMsg numbers them.
    /// </summary>
    public static class DisplayTextType
    {
        public const int HEADER = 0;
        public const int LINE1 = 1;
        public const int LINE3 = 2;
        public const int STATUS = 11;
        public const int LINE2 = 12;
    }
}
