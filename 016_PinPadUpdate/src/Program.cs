/*
 * Command-line tool that uses clsRequestTreatment to initialise a PIN pad, download an update file
 * to it, or read its serial number and software version. Main checks the arguments and dispatches
 * on the first one. Each operation builds its own clsRequestTreatment, sets the driver type from
 * the fourth argument, and maps the result to an exit code: 0 for success, 1 when the device call
 * reports failure, and 9 for bad arguments or an exception. Messages go to the file named by the
 * LogFile app setting, and each write overwrites that file.
 */
using System;
using System.IO;
using System.Text;
using System.Configuration;
using EmvInterface;
using EmvPinpad;

namespace PinPadUpdate
{
    class Program
    {
        static int Main(string[] args)
        {
            try
            {
                // Every action needs the action name, working directory, COM port and pinpad type,
                // so fewer than four arguments returns 9 before the device is touched.
                if (args.Length < 4)
                {
                    WriteLog("Run this program with following parameters:\r\nPinPadUpdate <init|dnld|info> <WorkingDirectory> <COMport> <verifone|caspit|uicpp791>");
                    return 9;
                }

                // The action is matched case-insensitively, so "INIT" also selects initialisation.
                // Every switch branch returns, so the final return 9 is reached only through an
                // exception.
                if (args[0].ToLower().Equals("init") || args[0].ToLower().Equals("dnld") || args[0].ToLower().Equals("info"))
                {
                    switch (args[0].ToLower())
                    {
                        case "init":
                            return DeviceInitialization(args[1], args[2], args[3]);
                        case "dnld":
                            // dnld also needs a fifth argument, the path of the update file.
                            if (args.Length < 5)
                            {
                                WriteLog("Run this program with following parameters:\r\nPinPadUpdate <init|dnld|info> <WorkingDirectory> <COMport> <verifone|caspit|uicpp791>");
                                return 9;
                            }
                            return DeviceUpdate(args[1], args[2], args[3], args[4]);
                        case "info":
                            return DeviceInfo(args[1], args[2], args[3]);
                    }
                }
                else
                {
                    WriteLog("First parameter have to be init or dnld or info");
                    return 9;
                }
            }
            catch (Exception ex)
            {
                WriteLog(ex.Message);
            }
            return 9;
        }


        static int DeviceInitialization(string DIR, string COM, string PinpadType)
        {
            try
            {
                clsRequestTreatment oReq = new clsRequestTreatment();
                oReq.pinpadDriverType = GetPinPadType(PinpadType);
                // On success an empty log is written, so no message from an earlier run is left in
                // the file.
                bool rc = oReq.PinPadDeviceInitialize(DIR, COM);
                if (rc)
                    WriteLog(null);
                else
                    WriteLog("פעולת איתחול מכשיר נכשלה");
                return rc ? 0 : 1;
            }
            catch (Exception ex)
            {
                WriteLog(ex.Message);
            }
            return 9;
        }


        static int DeviceUpdate(string DIR, string COM, string PinpadType, string sPathToPPUpdateFile)
        {
            try
            {
                clsRequestTreatment oReq = new clsRequestTreatment();
                oReq.pinpadDriverType = GetPinPadType(PinpadType);
                // PinPadDownload is given only the file path and the port, so the port and working
                // directory are set on the object before the call.
                oReq.serialCommPort = COM;
                oReq.path.workingDirectory = DIR;
                bool rc = oReq.PinPadDownload(sPathToPPUpdateFile, COM);
                if (rc)
                    WriteLog(null);
                else
                    WriteLog("נכשלה PinPadDownload פעולת");
                return rc ? 0 : 1;
            }
            catch (Exception ex)
            {
                WriteLog(ex.Message);
            }
            return 9;
        }


        static int DeviceInfo(string DIR, string COM, string PinpadType)
        {
            try
            {
                clsRequestTreatment oReq = new clsRequestTreatment();
                oReq.pinpadDriverType = GetPinPadType(PinpadType);
                string sSerialNumber = "";
                string sSoftwareVer = "";
                // Both strings start empty, are filled through ref by the device call, and are
                // logged only when it succeeds.
                bool rc = oReq.PinPadGetDetails(DIR, COM, ref sSerialNumber, ref sSoftwareVer);
                if (rc)
                    WriteLog("SerialNumber: " + sSerialNumber + ", SoftVersion: " + sSoftwareVer);
                else
                    WriteLog("פעולת קבלת מידע ממכשיר נכשלה");
                return rc ? 0 : 1;
            }
            catch (Exception ex)
            {
                WriteLog(ex.Message);
            }
            return 9;
        }


        private static clsPinPad.pinpadType GetPinPadType(string PpType)
        {
            try
            {
                // An unrecognised name such as "abc" falls back to verifone instead of failing. A
                // null argument throws a NullReferenceException, which the empty catch swallows,
                // so it also gives verifone.
                switch (PpType.ToLower())
                {
                    case "none":
                        return clsPinPad.pinpadType.None;
                    case "verifone":
                        return clsPinPad.pinpadType.verifone;
                    case "caspit":
                        return clsPinPad.pinpadType.Caspit;
                    case "uicpp791":
                        return clsPinPad.pinpadType.Uicpp791;
                    case "ingenicocpx":
                        return clsPinPad.pinpadType.IngenicoCPX;
                    case "ingenicorba":
                        return clsPinPad.pinpadType.IngenicoRBA;
                    case "ingenicouia":
                        return clsPinPad.pinpadType.IngenicoUIA;
                    case "modularitymp3":
                        return clsPinPad.pinpadType.ModularityMP3;
                    case "msc":
                        return clsPinPad.pinpadType.MSC;
                    case "verifonecxpi":
                        return clsPinPad.pinpadType.VeriFoneCXPI;
                    default:
                        return clsPinPad.pinpadType.verifone;
                }
            }
            catch
            {
            }
            return clsPinPad.pinpadType.verifone;
        }


        /// <summary>
        /// A null or empty message produces an empty file. Every failure is swallowed, including a
        /// missing setting or a path that cannot be written, so logging never changes the exit
        /// code.
        /// </summary>
        private static void WriteLog(string ErrorMessage)
        {
            string AppLogFile = null;
            try
            {
                AppLogFile = ConfigurationManager.AppSettings["LogFile"];
            }
            catch
            {
                return;
            }
            try
            {
                if (string.IsNullOrEmpty(ErrorMessage))
                    ErrorMessage = string.Empty;
                // A missing setting gives a null path, so CreateDir returns false and the write
                // below throws and is ignored.
                CreateDir(Path.GetDirectoryName(AppLogFile));
                lock (typeof(int))
                {
                    // WriteAllText replaces the whole file, so only the latest message is kept.
                    File.WriteAllText(AppLogFile, ErrorMessage, Encoding.UTF8);
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Returns true when the directory already exists or was created. Returns false for a null
        /// or empty path or when creation throws.
        /// </summary>
        private static bool CreateDir(string DirPath)
        {
            if (!string.IsNullOrEmpty(DirPath))
            {
                try
                {
                    if (!Directory.Exists(DirPath))
                        Directory.CreateDirectory(DirPath);
                    return true;
                }
                catch
                {
                }
            }
            return false;
        }
    }
}
