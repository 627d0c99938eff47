/*
 * Holds the state of one pinpad payment transaction as settable properties, together with the
 * device's kind and connection settings. Most properties only store values. A few setters reshape
 * their input: the transaction-type code collapses to 0 or 1, and the serial number keeps its last
 * eight characters. The status accepts a change only while it still holds its initial or success
 * value, and each reason code sets one bit in a seven-byte map that getAshReason renders as text.
 * The constructor gives every member a starting value and uses -1 casts as a "not set" marker for
 * several enums.
 */
using System;
using System.Runtime.Serialization;
using TELNOVO.PaymentTransactionEngine;
using static TELNOVO.PaymentTransactionEngine.PTxCore;
using ModelData;

namespace EmvPinpad
{
    [DataContract]
    public class clsPinPad
    {
        /// <summary>
        /// Stored form of tag9C; once written through the property it is only ever 0 or 1.
        /// </summary>
        private int _tag9C;
        private string _pinpadSerialNumber;
        /// <summary>
        /// Guarded by the ashStatus setter; it starts at OLD so that the first assignment is
        /// accepted.
        /// </summary>
        private ErrorGlobal _ashStatus;
        internal AshReason _ashReason;
        /// <summary>
        /// Seven-byte bit map of the reason codes recorded through ashReason. The byte index is the
        /// code's tens digit and the bit position is its units digit.
        /// </summary>
        private byte[] _ashreas;
        string _emptyTags;
        string _notCorrectTags;
        
        public TxnType authTxnAuthType { get; set; }
        public PTxEngineStateCode statusCode { get; set; }
        public int endTransaction { get; set; }
        public TxnStatus txnStatus { get; set; }
        public int result { get; set; }
        public string sResult { get; set; }
        public string errDescription { get; set; }
        public string pinpadSoftwareVersion { get; set; }
        public Fallback fallback { get; set; }
        public bool mobile { get; set; }
        public bool authForceManualEntry { get; set; }
        public CardEntryMethod cardEntryMode { get; set; }
        public string track2 { get; set; }
        public bool bForceOnline { get; set; }
        public bool bBlackList { get; set; }
        public bool bFloorLimit { get; set; }
        public bool bRandomSelection { get; set; }
        public TxnType originalAuthTxnAuthType { get; set; }
        public HostResult hostResult { get; set; }
        public TxnOutcome txnOutcome { get; set;}
        public bool bStopExamine { get; set; }
        public ErrorGlobal status { get; set; }
        public ServerOffMsg serverOffDemand { get; set; }
        public ResorceTransferCard resourceTransferCard { get; set; }
        public string field55 { get; set; }
        public string f39Response { get; set; }
        public bool bAshReason22 { get; set; }
        public bool bIgnorePP { get; set; }

        public int tag9A { get; set; }
        public int tag9F21 { get; set; }
        public int tag9F02 { get; set; }
        public int tag5F2A { get; set; }
        public int tag9F03 { get; set; }

        internal PTxEngine ptxEngine { get; set; }
        internal PTxCoreConfig ptxConfig { get; set; }
        internal PTxEngineTxnObject txnObj { get; set; }

        public string sException { get; set; }
        public string serialCommPort { get; set; }
        public string workingDirectory { get; set; }

        internal int iBinEntry { get; set; }
        
        public enum pinpadType
        {
            /// <summary>
            /// None
            /// </summary>
            [System.ComponentModel.Description("None")]
            None = 0,
            /// <summary>
            /// Verifone
            /// </summary>
            [System.ComponentModel.Description("Verifone")]
            verifone = 1,
            /// <summary>
            /// Caspit
            /// </summary>
            [System.ComponentModel.Description("Caspit")]
            Caspit = 2,
            /// <summary>
            /// Dangot
            /// </summary>
            [System.ComponentModel.Description("Dangot")]
            Uicpp791 = 3,
            /// <summary>
            /// Ingenico CPX
            /// </summary>
            [System.ComponentModel.Description("Ingenico CPX PINPad")]
            IngenicoCPX = 4,
            /// <summary>
            /// Ingenico RBA
            /// </summary>
            [System.ComponentModel.Description("Ingenico RBA PINPad")]
            IngenicoRBA = 5,
            /// <summary>
            /// Ingenico UIA
            /// </summary>
            [System.ComponentModel.Description("Ingenico UIA PINPad")]
            IngenicoUIA = 6,
            /// <summary>
            /// Modularity MP3
            /// </summary>
            [System.ComponentModel.Description("Modularity MP3 PINPad")]
            ModularityMP3 = 7,
            /// <summary>
            /// MSC
            /// </summary>
            [System.ComponentModel.Description("MSC API PINPad")]
            MSC = 8,
            /// <summary>
            /// Verifone CXPI
            /// </summary>
            [System.ComponentModel.Description("Verifone CXPI PINPad")]
            VeriFoneCXPI = 9,
            /// <summary>
            /// Yaad Slika 
            /// </summary>
            [System.ComponentModel.Description("Yaad Slika")]
            Wizarpos = 10,
            /// <summary>
            /// IPay
            /// </summary>
            [System.ComponentModel.Description("IPay")]
            Vega3000 = 11,
            /// <summary>
            /// Teldor Pax
            /// </summary>
            [System.ComponentModel.Description("Teldor Pax")]
            Pax = 12,
            /// <summary>
            /// Creditpay xac
            /// </summary>
            [System.ComponentModel.Description("Creditpay  xac")]
            Xac = 13,
            /// <summary>
            /// Verifone Vx805
            /// </summary>
            [System.ComponentModel.Description("Verifone Vx805")]
            VerifoneVx805 = 14,
            /// <summary>
            /// Dangot UICpp 791
            /// </summary>
            [System.ComponentModel.Description("DANGOT UICpp 791")]
            DangotUICpp791 = 15,
            /// <summary>
            /// JB
            /// </summary>
            [System.ComponentModel.Description("JB XACpp 8006")]
            JbXACpp8006 = 16,
            /// <summary>
            /// EDITEC PAXs300
            /// </summary>
            [System.ComponentModel.Description("EDITEC PAXs300")]
            EditecPAXs300 = 17
        }

        public enum DeviceConnectionType
        {
            /// <summary>
            /// Serial Port
            /// </summary>
            [System.ComponentModel.Description("Serial Port")]
            SerialPort = 0,
            /// <summary>
            /// Ethernet
            /// </summary>
            [System.ComponentModel.Description("Ethernet")]
            Ethernet = 1,
            /// <summary>
            /// USB HID
            /// </summary>
            [System.ComponentModel.Description("USB HID")]
            UsbHid = 2,
            /// <summary>
            /// BlueTooth
            /// </summary>
            [System.ComponentModel.Description("BlueTooth")]
            BlueTooth = 3
        }

        public pinpadType type { get; set; }
        public DeviceConnectionType connectionType { get; set; }
        public string ipAddress { get; set; }
        public int ipPort { get; set; }

        /// <summary>
        /// The setter stores 1 for the CashAdvance transaction type and 0 for every other value, so
        /// the getter does not return what was assigned; for example, assigning
        /// (int)TxnType.CashAdvance reads back as 1.
        /// </summary>
        public int tag9C
        {
            get {return _tag9C;}
            set {
                switch (value)
                {
                    case ((int)TxnType.CashAdvance):
                        _tag9C = 1;
                        break;
                    default:
                        _tag9C = 0;
                        break;
                }
            }
        }

        /// <summary>
        /// Keeps only the last eight characters of a longer serial, so "ABCD12345678" reads back as
        /// "12345678"; shorter strings and null are stored unchanged.
        /// </summary>
        public string pinpadSerialNumber
        {
            get {return _pinpadSerialNumber;}
            set {
                _pinpadSerialNumber = value;
                if (_pinpadSerialNumber != null)
                    if (_pinpadSerialNumber.Length > 8)
                        _pinpadSerialNumber = _pinpadSerialNumber.Substring((_pinpadSerialNumber.Length - 8),8);
            }
        }

        
        /// <summary>
        /// Once this holds a value other than OLD or ERR_success, later assignments are silently
        /// ignored, so the first other status sticks: after OLD, then ERR_success, then X,
        /// assigning Y leaves X.
        /// </summary>
        public ErrorGlobal ashStatus
        {
            get { return _ashStatus; }
            set 
            {
                if (_ashStatus.Equals(ErrorGlobal.OLD))
                    _ashStatus = value;
                else if (_ashStatus.Equals(ErrorGlobal.ERR_success)) 
                    _ashStatus = value;
            }
        }

        /// <summary>
        /// Records the code and also marks it in _ashreas; the -1 "not set" value is stored but
        /// leaves the map untouched.
        /// </summary>
        public AshReason ashReason
        {
            get { return _ashReason;}
            set 
            {                 
                _ashReason = value;
                if (_ashReason.Equals((AshReason)(-1))) return;
                // Splits the code into a byte index (tens digit) and a bit number (units digit):
                // code 22 gives byte 2, bit 2, mask 4, and code 35 gives byte 3, bit 5, mask 32.
                int iIndex = (int)_ashReason / 10;
                int iValue = (int)_ashReason % 10;
                
                // These caps keep the index inside the seven-byte array and the bit inside one
                // byte. Codes ending in 8 or 9 share bit 7, and codes of 70 and above fold into
                // byte 6, so code 75 sets bit 5 of byte 6.
                if (iValue > 7) iValue = 7;
                if (iIndex > 6) iIndex = 6;

                int iBit = Convert.ToInt32(Math.Pow(2, iValue));

                // Adding only when the bit is clear makes the += act as a bitwise OR, so setting
                // the same code twice does not carry into a neighbouring bit; this expects
                // _ashreas to hold at least seven bytes, as the constructor allocates.
                if ((_ashreas[iIndex] & iBit) == 0)
                    _ashreas[iIndex] += Convert.ToByte(iBit);
            }
        }

        /// <summary>
        /// Lists each byte of the map in decimal, each followed by a comma: after codes 22 and 25
        /// it returns "0,0,36,0,0,0,0,". An empty array gives an empty string.
        /// </summary>
        public string getAshReason()
        {
            string sRes = "";
            for (int i = 0; i < _ashreas.Length; i++)
            {
                sRes += _ashreas[i] + ",";
            }

            return sRes;
        }

        /// <summary>
        /// Returns the live array rather than a copy; a replacement array must keep seven or more
        /// bytes for the ashReason setter to stay in range.
        /// </summary>
        public byte[] ashreas
        {
            get { return _ashreas;}
            set { _ashreas = value;}
        }

        /// <summary>
        /// The getters of this property and emptyTags return trimmed text while the stored value
        /// stays as assigned; the constructor starts both as empty strings, so a read before any
        /// assignment gives "".
        /// </summary>
        public string notCorrectTags
        {
            get { return _notCorrectTags.Trim(); }
            set { _notCorrectTags = value; }
        }

        public string emptyTags
        {
            get { return _emptyTags.Trim(); }
            set { _emptyTags = value; }
        }

        /// <summary>
        /// Sets every member to a starting value. Several enums start at a -1 cast meaning "not
        /// set", and _ashStatus, _tag9C and _pinpadSerialNumber are written directly to their
        /// fields, bypassing the setter logic.
        /// </summary>
        public clsPinPad()
        {
            try
            {
                txnObj = null;
                _emptyTags = "";
                _notCorrectTags = "";
                sException = "";
                serialCommPort = "COM9";
                iBinEntry = 0;
                workingDirectory = "";
                tag9A = 0;
                tag9F21 = 0;
                tag9F02 = 0;
                tag5F2A = 0;
                _tag9C = 0;
                tag9F03 = 0;
                authTxnAuthType = 0;
                endTransaction = 0;
                txnStatus = 0;
                result = 0;
                sResult = "";
                _pinpadSerialNumber = "";
                pinpadSoftwareVersion = "";
                fallback = (Fallback)(-1);
                authForceManualEntry = false;
                cardEntryMode = 0;
                track2 = "";
                bForceOnline = false;
                bBlackList = false;
                bFloorLimit = false;
                bRandomSelection = false;
                originalAuthTxnAuthType = 0;
                hostResult = (HostResult)(-1);
                txnOutcome = 0;
                // Both status fields start at OLD; for _ashStatus this is what lets the first
                // ashStatus assignment through the setter's guard.
                status = ErrorGlobal.OLD;
                _ashStatus = ErrorGlobal.OLD;
                serverOffDemand = (ServerOffMsg)(-1);
                bStopExamine = false;
                resourceTransferCard = (ResorceTransferCard)(-1);
                _ashReason = (AshReason)(-1);
                // Seven bytes cover byte indexes 0 to 6, which are all the ashReason setter can
                // reach after capping.
                _ashreas = new byte[7];
                field55 = "";
                f39Response = "";
                bAshReason22 = false;
                bIgnorePP = false;
                mobile = false;
                // The default device is the verifone entry on serial port COM9 (set above) until
                // the caller changes type, connectionType or serialCommPort.
                type = pinpadType.verifone;
                connectionType = clsPinPad.DeviceConnectionType.SerialPort;
                ipAddress = "";
                ipPort = 0;
                statusCode = 0;
                errDescription = "";                            
            }
            catch (Exception ex)
            {
                // A failure is recorded in sException rather than thrown, so callers need to check
                // it after construction; members assigned after the failing line keep their type
                // defaults.
                sException = "Exception : clsPinPad constructor -" + ex.Message;
            }

        }
    }
}
