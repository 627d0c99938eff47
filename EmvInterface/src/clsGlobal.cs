using EmvTran;
using ModelData;

namespace EmvInterface
{
    /// <summary>
    /// A request's objects: the request as ISO fields, its answer and its receipt.
    /// </summary>
    public class clsGlobal
    {
        public clsShareDetails shareD { get; set; }
        public clsISO requestObj { get; set; }
        public clsOutput outputObj { get; set; }
        public clsReceipt receiptObj { get; set; }

        public clsGlobal()
        {
            shareD = new clsShareDetails();
            requestObj = new clsISO();
            outputObj = new clsOutput();
            receiptObj = new clsReceipt();
        }
    }
}
