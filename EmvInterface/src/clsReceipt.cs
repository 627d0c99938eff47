using System.Reflection;

namespace EmvInterface
{
    /// <summary>
    /// Which receipt a line is printed on.
    /// </summary>
    public enum ReceiptCategory
    {
        BOTH,
        CLIENT,
        SELLER,
    }

    /// <summary>
    /// One receipt line: its description and value, their widths, its place and receipt.
    /// </summary>
    public class RField
    {
        public ReceiptCategory category { get; set; }
        public int index { get; set; }
        public int lenValue { get; set; }
        public int lenDes { get; set; }
        public string desTag { get; set; }
        public string valueTag { get; set; }
    }

    /// <summary>
    /// The receipt of a transaction; the lines print in the order of the members.
    /// </summary>
    public class clsReceipt
    {
        public RField terminalName { get; set; }
        public RField terminalNumber { get; set; }
        public RField transDateTime { get; set; }
        public RField cardNumber { get; set; }
        public RField clientCardNumber { get; set; }
        public RField uid { get; set; }
        public RField tranType { get; set; }
        public RField creditTerms { get; set; }
        public RField panEntryMode { get; set; }
        public RField authNo { get; set; }
        public RField transAmount { get; set; }
        public RField currency { get; set; }
        public RField clientSignature { get; set; }

        public clsReceipt()
        {
            int i = 0;
            foreach (PropertyInfo p in typeof(clsReceipt).GetProperties())
                p.SetValue(this, new RField { index = i++, lenDes = 16, lenValue = 24, desTag = "", valueTag = "" });
            cardNumber.category = ReceiptCategory.SELLER;
            clientCardNumber.category = ReceiptCategory.CLIENT;
            clientSignature.category = ReceiptCategory.SELLER;
        }
    }
}
