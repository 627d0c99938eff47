/*
 * Request objects handed to a background worker. Each keeps its inputs from the constructor, runs
 * one TransEMVProcess call when asked, and leaves the outputs in public fields for the caller to
 * read once the worker has finished.
 */
using Utils;
using TransStructures;

namespace TransEMV
{
    public class AuthorizationRequest
    {
        public byte[] InData;
        public byte[] OutData;
        public int ReasonCode;
        public int FieldInErr;
        public string InfoText;

        private Terminal terminalData;
        private TransEMVProcess emvDll;

        public AuthorizationRequest(Terminal terminal, byte[] buff, TransEMVProcess dllProc)
        {
            InData = buff;
            emvDll = dllProc;
            terminalData = terminal;
        }

        public int AuthReq()
        {
            // The call fills OutData, ReasonCode, FieldInErr and InfoText by reference, and the
            // return code travels back as an int through the worker's Result.
            TransReturnCode RetValue = emvDll.AuthReq(terminalData, InData, ref OutData, ref ReasonCode, ref FieldInErr, ref InfoText);
            return (int)RetValue;
        }
    }
    public class StartBatchRequest
    {
        private TransEMVProcess emvDLL;
        private string sTransactions;
        private string sTranFileName;
        private bool bRunByWS;

        Terminal terminalData;
        public StartBatchOut StartBatchParam;
        public string sContentData = "";

        public StartBatchRequest(Terminal terminal, string sTrans, bool bWS, TransEMVProcess dllProc, string tranFileName)
        {
            emvDLL = dllProc;
            sTransactions = sTrans;
            bRunByWS = bWS;
            terminalData = terminal;
            sTranFileName = tranFileName;
            StartBatchParam = new StartBatchOut();
        }

        public int StartBatch()
        {
            OptionalOut<StartBatchOut> Param = null;
            // The constructor sets StartBatchParam, so unless a caller has cleared the field,
            // Param wraps that same object and the call fills it in place.
            if (StartBatchParam != null)
            {
                Param = new OptionalOut<StartBatchOut>();
                Param.Result = StartBatchParam;
            }
            TransReturnCode RetValue = emvDLL.StartBatch(terminalData, sTranFileName, sTransactions, bRunByWS, Param);
            // Read right after the call, on the same worker thread, and stored for TransEMVDLL to
            // copy.
            sContentData = emvDLL.GetContentData();

            return (int)RetValue;
        }
    }

    public class TranFileName
    {
        public string FileName = "";

        public TranFileName(string s)
        {
            FileName = s;
        }
    }
}
