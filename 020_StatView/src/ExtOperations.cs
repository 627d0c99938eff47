/*
 * Starts two outside operations for the viewer: an in-process OpenTran run that writes a log file
 * into the configured working directory, and a separate batch process that produces one session's
 * transmission report. Both return an integer result, zero meaning success, and set a Hebrew
 * status message for the caller to show. Paths are joined by plain concatenation, so
 * WorkingDirectory must end with a separator.
 */
using System;
using System.IO;
using System.Reflection;
using EmvTran;
using ModelInsideData;
using Model;
using TransDAL;
using OpenTran;
using Utils;
using System.Diagnostics;

namespace StatView
{
    public static class ExtOperations
    {
        private static string batchApp = "BatchEMV.exe";
        // TransEMV's settings: the same appSettings that the batch reads.
        internal static ConfigApp ConfigApp = new ConfigApp();
        public static int CallOpenTran(string tranFile, out string msg)
        {
            msg = "";
            string logFile = ConfigApp.WorkingDirectory + "OpenTran.txt";
            string tranFilePath = ConfigApp.WorkingDirectory + tranFile;
            COpenTran cOpenTran = new COpenTran(logFile, tranFilePath);
            int ret = cOpenTran.OpenTranProc();
            if (ret == 0)
            {
                msg = "הפעולה הסתיימה בהצלחה, נוצר קובץ\r\n'" + logFile + "'";
            }
            else
            {
                msg = "ארעה שגיאה בהפעלה, קוד שגיאה (" + ret.ToString() + ")";
            }

            return ret;
        }

        public static int CallBatchforTransReport(long sessionNum, DateTime DT, out string msg)
        {
            int ret;
            msg = "";
            ApplicationArgs appArgs = new ApplicationArgs();
            string cmdLine = appArgs.BuildSessionNumCmdLine(sessionNum, DT);
            string path = ConfigApp.BatchApp;
            // With no configured batch path, the executable is looked for beside this assembly,
            // and a trailing backslash is added before the file name.
            if (string.IsNullOrEmpty(path))
            {
                path = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                if (!string.IsNullOrEmpty(path) && path.Substring(path.Length - 1, 1) != @"\")
                {
                    path = path + @"\";
                }

                path = path + batchApp;
            }

            try
            {
                Process proc = Process.Start(path, cmdLine);
                // Blocks the calling thread until the batch exits; its exit code becomes the
                // result, and a zero code leaves msg empty.
                proc.WaitForExit();
                if (proc.ExitCode != 0)
                {
                    msg = "ארעה שגיאה במהלך השידור (" + proc.ExitCode.ToString() + ")";
                }
                ret = proc.ExitCode;
            }
            catch (Exception)
            {
                // A failure to start or wait on the process returns -1 with a start-failure
                // message.
                msg = "ארעה שגיאה בהפעלת  " + batchApp;
                ret = -1;
            }

            return ret;

        }
    }
}
