using EmvTran;

namespace TransModel
{
    /// <summary>
    /// A transaction's ISO 8583 message as a list row of StatView holds it.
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
