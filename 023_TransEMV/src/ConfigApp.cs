/*
 * Loads the program's settings from the application configuration once, in the constructor. Each
 * value is read in its own try block, so a missing or malformed key falls back to a default
 * without stopping the rest. Numeric values below a floor are replaced, and directory values are
 * made to end with a backslash so callers can append file names directly. The outer catch swallows
 * anything left, leaving the remaining fields at their initialisers.
 */
using System;
using System.Configuration;
using System.Security.Cryptography.X509Certificates;

using PRUtility;

public class ConfigApp
{
    public int ReceiveTimeOut = 30000;
    public int ConnectTimeOut = 10000;
    public string TracePath = "";
    public long MaxSizeLogFile = 1;
    public int MaxTranInBlock;
    public int ReceiveRetries = 1;
    public string WorkingDirectory = "";
    public string LogDirectoryPath = "";
    public int ProtectionScope = 1;

    public string DownloadDirectory = "";
    public string ReceiveEncoding = "";
    // The batch program that StatView runs; "" means BatchEMV.exe beside StatView.
    public string BatchApp = "";

    /// <summary>
    /// A missing key gives null, and Convert turns null into 0, so the floor checks below are what
    /// supply the defaults for absent numeric settings; for example a missing ReceiveTimeOut reads
    /// as 0, which is under 500, so it becomes 30000.
    /// </summary>
    public ConfigApp()
    {
        try
        {
            try
            { ReceiveTimeOut = Convert.ToInt32(ConfigurationManager.AppSettings["ReceiveTimeOut"]); }
            catch { ReceiveTimeOut = 30000; }
            if (ReceiveTimeOut < 500) { ReceiveTimeOut = 30000; }

            try
            { ConnectTimeOut = Convert.ToInt32(ConfigurationManager.AppSettings["ConnectTimeOut"]); }
            catch { ConnectTimeOut = 10000; }
            if (ConnectTimeOut < 500) { ConnectTimeOut = 10000; }

            // There is no floor here: a missing ReceiveRetries becomes 0, and only a non-numeric
            // value falls back to 1.
            try
            { ReceiveRetries = Convert.ToInt32(ConfigurationManager.AppSettings["ReceiveRetries"]); }
            catch { ReceiveRetries = 1; }

            try
            { TracePath = ConfigurationManager.AppSettings["TracePath"]; }
            catch { TracePath = ""; }

            try
            { MaxSizeLogFile = Convert.ToInt64(ConfigurationManager.AppSettings["MaxSizeLogFile"]); }
            catch { MaxSizeLogFile = 3000000; }
            if (MaxSizeLogFile < 1000) { MaxSizeLogFile = 3000000; }

            try
            {
                WorkingDirectory = ConfigurationManager.AppSettings["WorkingDirectory"];
                // A missing key leaves null, whose Substring call throws, so the catch turns it
                // into an empty string.
                if (WorkingDirectory != "" && WorkingDirectory.Substring(WorkingDirectory.Length - 1, 1) != "\\")
                    WorkingDirectory += "\\";
            }
            catch { WorkingDirectory = ""; }

            try
            {
                try
                {
                    LogDirectoryPath = ConfigurationManager.AppSettings["LogDirectoryPath"];
                }
                catch { LogDirectoryPath = ""; }

                // With no setting, the log folder is LOGS under the working directory, or relative
                // to the current directory when none is configured. It is created before the
                // trailing backslash is added, and a failure to create it empties the path.
                if (string.IsNullOrEmpty(LogDirectoryPath)) 
                {
                    LogDirectoryPath = "LOGS";
                    if (WorkingDirectory != "")
                        LogDirectoryPath = WorkingDirectory + LogDirectoryPath;
                }

                Helper.CreateDir(LogDirectoryPath);

                if (LogDirectoryPath != "" && LogDirectoryPath.Substring(LogDirectoryPath.Length - 1, 1) != "\\")
                    LogDirectoryPath += "\\";
            }
            catch { LogDirectoryPath = "";}

            try
            { MaxTranInBlock = Convert.ToInt32(ConfigurationManager.AppSettings["MaxTranInBlock"]); }
            catch { MaxTranInBlock = 10; }
            if (MaxTranInBlock == 0) { MaxTranInBlock = 10; }

            try
            { ProtectionScope = Convert.ToInt32(ConfigurationManager.AppSettings["ProtectionScope"]); }
            catch { ProtectionScope = 1; }
            // A zero, including a missing key, selects 2, while a non-numeric value selects 1.
            if (ProtectionScope == 0) { ProtectionScope = 2; }

            try
            {
                if (ConfigurationManager.AppSettings["ReceiveEncoding"] != null && ConfigurationManager.AppSettings["ReceiveEncoding"] != "")
                    ReceiveEncoding = ConfigurationManager.AppSettings["ReceiveEncoding"];
                    else  ReceiveEncoding = "iso-8859-8";
            }
            catch { ReceiveEncoding = "iso-8859-8"; }

            try
            {
                DownloadDirectory = ConfigurationManager.AppSettings["DownloadDirectory"];
                if (DownloadDirectory != "" && DownloadDirectory.Substring(DownloadDirectory.Length - 1, 1) != "\\")
                    DownloadDirectory += "\\";
            }
            catch { DownloadDirectory = ""; } ;

            // Read without a fallback, so this stays null when the key is absent.
            BatchApp = ConfigurationManager.AppSettings["BatchApp"];
        }
        catch { }
    }
}
