/*
 * Reads settings through ApplicationArgs, hands the working directory and AshraitWS flag to
 * TransEMVDLL, runs StartBatch on the transaction file and returns its result as the process exit
 * code.
 */
using TransEMV;
using Utils;

namespace BatchEMV
{
    class BatchEMV
    {
        static int Main(string[] args)
        {

            bool ashraitWS = false;
            string transactionFile = "";
            string workingDirectory = "";

            // Any exception here is swallowed, so the batch still starts with whatever values were
            // set before it.
            try
            {
                ApplicationArgs appArgs = new ApplicationArgs();

                ashraitWS = appArgs.AshraitWS;
                appArgs.isTranFileName(ref transactionFile);
                appArgs.isWorkingDirectory(ref workingDirectory);

            }
            catch { }

            TransEMVDLL transEMV = new TransEMVDLL(workingDirectory, ashraitWS);

            int retVal = transEMV.StartBatch(transactionFile);

            // StartBatch's value becomes the exit code.
            return retVal;

        }

    }
}
