/*
 * Holds a log path, optionally with today's yyyyMMdd inserted before the first ".log", plus text
 * collected by Utils.FileWriteToLog.
 */
using System;

namespace Utils
{
    public class LogInfo
    {
        public string LogFile;
        public string m_InfoText;

        public LogInfo(string logfile, bool bByDate = false)
        {
            LogFile = logfile;
            if (bByDate == true)
            {
                // Without ".log", IndexOf gives -1 and Insert throws.
                int in_dot_pos = LogFile.IndexOf(".log");
                LogFile = LogFile.Insert(in_dot_pos, DateTime.Now.ToString("yyyyMMdd"));
            }
            m_InfoText = "";
        }
    }
}
