using System.Reflection;

namespace EmvInterface
{
    /// <summary>
    /// One value of a request's answer: its tag in the answer file and its value.
    /// </summary>
    public class OField
    {
        public string nameTag { get; set; }
        public string valueTag { get; set; }
    }

    /// <summary>
    /// The answer of a request: the status and the transaction's values, each written to the
    /// answer file under its own tag.
    /// </summary>
    public class clsOutput
    {
        public OField status { get; set; }
        public OField ashStatus { get; set; }
        public OField ashStatusDes { get; set; }
        public OField pan { get; set; }
        public OField expirationDate { get; set; }
        public OField amount { get; set; }
        public OField tranType { get; set; }
        public OField mti { get; set; }
        public OField creditTerms { get; set; }
        public OField currency { get; set; }
        public OField panEntryMode { get; set; }
        public OField retailer { get; set; }
        public OField authManpikNo { get; set; }
        public OField uid { get; set; }
        public OField rrn { get; set; }
        public OField dateTime { get; set; }
        public OField field55 { get; set; }
        public OField track2 { get; set; }
        public OField tranRecord { get; set; }

        public clsOutput()
        {
            foreach (PropertyInfo p in typeof(clsOutput).GetProperties())
                p.SetValue(this, new OField { nameTag = p.Name, valueTag = "" });
        }
    }
}
