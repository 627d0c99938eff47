/*
 * Fixed file, directory and caption names for the transaction check; the BAD and backup names
 * embed a yyyyMMddhhmmss pattern.
 */
namespace TransStructures
{
    public class CheckTranConst
    {
        public const string LogFileName = "CheckTran.log";
        public const string BadTran = "BADyyyyMMddhhmmss.txt";
        public const string TempTran = "CheckTran.txt";
        public const string TranBack = "BADTranyyyyMMddhhmmss.bak";
        public const string LogDirectoryPath = "LOGS";
        public const string MsgBxCaption = "CheckTran";
    }
}
