using EmvTran;

namespace TransModel
{
    /// <summary>
    /// A transaction of the statistics view, as the ISO message read from the transactions file.
    /// </summary>
    public class ISO8583Addition
    {
        public clsISO isoObj { get; set; }

        public ISO8583Addition(clsISO iso)
        {
            isoObj = iso;
        }
    }
}
