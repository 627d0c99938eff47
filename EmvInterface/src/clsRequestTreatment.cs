using EmvPinpad;
using TELNOVO.PaymentTransactionEngine;

namespace EmvInterface
{
    /// <summary>
    /// The PIN-pad requests of a terminal: each one sets up a clsPinPad for the driver type, port
    /// and working folder and runs the matching clsPinPadF step. An empty port argument means
    /// serialCommPort.
    /// </summary>
    public partial class clsRequestTreatment
    {
        public clsPinPad.pinpadType pinpadDriverType { get; set; }
        public string serialCommPort { get; set; }
        public clsPath path { get; set; }

        // The card dialogue opened by PinPadInit, which PinPadStart runs.
        private clsPinPadF pinPadF;

        public clsRequestTreatment()
        {
            pinpadDriverType = clsPinPad.pinpadType.verifone;
            serialCommPort = "";
            path = new clsPath();
        }

        private clsPinPadF InitPinPad(clsPinPad pinPad, string workingDirectory, string commPort)
        {
            pinPad.type = pinpadDriverType;
            pinPad.serialCommPort = string.IsNullOrEmpty(commPort) ? serialCommPort : commPort;
            pinPad.workingDirectory = workingDirectory;
            clsPinPadF pinPadFunc = new clsPinPadF(pinPad);
            pinPadFunc.processInit();
            return pinPadFunc;
        }

        public bool PinPadDeviceInitialize(string workingDirectory, string commPort)
        {
            return InitPinPad(new clsPinPad(), workingDirectory, commPort).DeviceInitialize() == (int)PTxEngineResult.Success;
        }

        public bool PinPadDownload(string fileName, string commPort)
        {
            return InitPinPad(new clsPinPad(), path.workingDirectory, commPort).Download(fileName) == (int)PTxEngineResult.Success;
        }

        /// <summary>
        /// False when the pad gave no serial number (clsPinPadF then reports "00000000").
        /// </summary>
        public bool PinPadGetDetails(string workingDirectory, string commPort, ref string serialNumber, ref string softwareVersion)
        {
            InitPinPad(new clsPinPad(), workingDirectory, commPort).getDetails(ref serialNumber, ref softwareVersion);
            return serialNumber.Length > 0 && serialNumber != "00000000";
        }

        /// <summary>
        /// Reads a swipe and hands back the card number of its track 2.
        /// </summary>
        public void PinPadGetSwipe(string workingDirectory, string commPort, ref string pan, clsPinPad pinPad)
        {
            string track2 = "";
            InitPinPad(pinPad, workingDirectory, commPort).getSwipe(ref track2);
            pan = track2.TrimStart(';').Split('=', 'D')[0];
        }

        public void PinPadInit(ref clsPinPad pinPad)
        {
            if (pinPad == null)
                pinPad = new clsPinPad();
            pinPadF = InitPinPad(pinPad, path.workingDirectory, "");
        }

        public void PinPadStart(ref clsInput input, ref clsPinPad pinPad)
        {
            pinPadF.processCard();
        }

        public void PinPadCancel(string workingDirectory, string commPort, clsPinPad pinPad)
        {
            new clsPinPadF(pinPad).cancel();
        }
    }
}
