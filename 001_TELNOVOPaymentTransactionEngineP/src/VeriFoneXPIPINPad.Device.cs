/*
 * Drives a card PIN pad over a serial port or TCP link using ASCII command frames. Public calls
 * check that the link is open, then run command helpers. Each helper builds the command id and its
 * FS-separated fields and sends it through XpiSendMessage, which remembers the id in _lastCommand.
 * It then reads the reply through XpiRecvMessage, which matches the reply to that id, acknowledges
 * it and leaves its result code in _xpiResponseCode. Results, card data and EMV values are written
 * to the shared _tagsObj tags, with PTxResult recording success, failure, timeout or cancel.
 * FormAgent commands share the send path but use their own receive loop, where 1 means OK.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Timers;

using static TELNOVO.PaymentTransactionEngine.EventLogArgs;
using static TELNOVO.PaymentTransactionEngine.PTxCore;

namespace TELNOVO.PaymentTransactionEngine.PINPadDrivers.VeriFoneXPI
{
    /// <summary>
    /// The driver's device half: its settings, the link to the pad (serial port or TCP), the XPI
    /// framing, and the commands the generic calls send. Each command is its 3-character id and
    /// FS-separated fields; each reply is the id, a result code (0 = OK) and its fields.
    /// </summary>
    public partial class VeriFoneXPIPINPad
    {
        /// <summary>
        /// The driver's own settings, shared by every instance (Get/SetDriverConfigObject).
        /// </summary>
        public class DriverProperties
        {
            /// <summary>
            /// Passed to the serial link in OpenPort; the TCP link ignores it.
            /// </summary>
            public int BaudRate = 115200;
            /// <summary>
            /// Switches display, clear-screen and welcome calls from plain XPI messages to
            /// FormAgent commands, and is half of the signature-capture condition in the
            /// constructor.
            /// </summary>
            public bool EnableFormAgent = false;
            public string GenericDisplayForm = "GENERIC.FRM";
            /// <summary>
            /// An empty name turns signature capture off even when FormAgent is enabled, because
            /// the constructor tests its length.
            /// </summary>
            public string SignatureForm = "";
            public string DualSignatureForm = "";
            /// <summary>
            /// Shown by DisplayWelcomeScreen when FormAgent is enabled.
            /// </summary>
            public string IdleForm = "IDLE.FRM";
            public string Model = "";
        }

        public enum VclAdminFunction { VCL_STATUS, VCL_ADVANCE_DDK, VCL_KEY_INJECT }

        /// <summary>
        /// The enum value is sent as its digit text in S67, so ReEnterPin goes out as "2".
        /// </summary>
        private enum S67Prompt { EnterPin = 1, ReEnterPin = 2, EnterCurrentPin = 3, EnterAssignedPin = 4 }

        private class TLV
        {
            /// <summary>
            /// Holds the whole tag number as one int, such as 0x9F26, so it can be looked up
            /// directly in _emvTags.
            /// </summary>
            public int tag;
            public int length;
            public byte[] value;
        }

        private class FormAgentControl
        {
            public enum ControlType { Label, Textbox }

            public ControlType Control;
            public int ControlId;
            public string Text;
        }

        private const int ManualEntryMinDigits = 12;
        private const int ManualEntryMaxDigits = 19;
        /// <summary>
        /// In milliseconds, like the other timeouts here. Initialize uses this longer wait for its
        /// reply.
        /// </summary>
        private const int CommandRebootTimeOutValue = 10000;
        private const int CommandTimeOutValue = 5000;
        /// <summary>
        /// The try count and ACK timeout are handed to the link's SendFrame with every command.
        /// </summary>
        private const int SendTries = 3;
        private const int AckTimeOutValue = 2000;
        /// <summary>
        /// Field separator placed before each command field and used to split reply fields.
        /// </summary>
        private const byte FS = 0x1C;

        /// <summary>
        /// EMV tags the pad returns and the transaction tags that hold them.
        /// </summary>
        private static readonly Dictionary<int, TagsObject.Element> _emvTags = new Dictionary<int, TagsObject.Element>
        {
            { 0x4F, TagsObject.Element.ApplicationType },
            { 0x84, TagsObject.Element.DedicatedFileName },
            { 0x50, TagsObject.Element.ApplicationLabel },
            { 0x57, TagsObject.Element.Track2Data },
            { 0x5A, TagsObject.Element.PAN },
            { 0x5F24, TagsObject.Element.PANExpiryDate },
            { 0x5F28, TagsObject.Element.CountryCode },
            { 0x5F30, TagsObject.Element.ServiceCode },
            { 0x5F34, TagsObject.Element.CardSequence },
            { 0x82, TagsObject.Element.ApplicationInterchangeProfile },
            { 0x95, TagsObject.Element.TerminalVerificationResults },
            { 0x9B, TagsObject.Element.TransactionStatusInformation },
            { 0x9F07, TagsObject.Element.ApplicationUsageControl },
            { 0x9F08, TagsObject.Element.ApplicationVersionNumber },
            { 0x9F09, TagsObject.Element.TerminalApplicationVersion },
            { 0x9F0D, TagsObject.Element.IssuerActionCodeDefault },
            { 0x9F0E, TagsObject.Element.IssuerActionCodeDenial },
            { 0x9F0F, TagsObject.Element.IssuerActionCodeOnline },
            { 0x9F10, TagsObject.Element.IssuerApplicationData },
            { 0x9F1A, TagsObject.Element.TerminalCountryCode },
            { 0x9F1E, TagsObject.Element.InterfaceDeviceSerialNumber },
            { 0x9F26, TagsObject.Element.ApplicationCryptogram },
            { 0x9F27, TagsObject.Element.ApplicationCryptogramType },
            { 0x9F33, TagsObject.Element.TerminalCapabilities },
            { 0x9F34, TagsObject.Element.CardConfirmationData1 },
            { 0x9F35, TagsObject.Element.TerminalType },
            { 0x9F36, TagsObject.Element.ApplicationTransactionCounter },
            { 0x9F37, TagsObject.Element.UnpredictableNumber },
            { 0x9F39, TagsObject.Element.PosEntryMode },
            { 0x9F40, TagsObject.Element.AdditionalTerminalCapabilities }
        };

        /// <summary>
        /// Static, so every instance created after SetDriverConfigObject sees the new settings.
        /// </summary>
        private static DriverProperties _driverConfig = new DriverProperties();

        private readonly DriverProperties _driverProperties;
        /// <summary>
        /// Set by Open to either the serial or the TCP link; every send and receive goes through
        /// it.
        /// </summary>
        private VeriFoneXPIProtocol _deviceComms;
        /// <summary>
        /// The first three characters of the last frame sent. XpiRecvMessage uses it to tell the
        /// current reply from a late reply to an earlier command.
        /// </summary>
        private string _lastCommand = "";
        /// <summary>
        /// The result code of the last reply read. It is shared by every command helper and read
        /// right after the receive, so a later command overwrites it.
        /// </summary>
        private int _xpiResponseCode;
        /// <summary>
        /// Set as soon as the cashback prompt is sent, whether or not the entry then succeeds.
        /// </summary>
        private bool _cashbackPromptPerformed;
        /// <summary>
        /// Runs once per start because AutoReset is false; FormAgentRecvMessage stops it when a
        /// matching reply arrives.
        /// </summary>
        private readonly Timer _formTimer;

        public VeriFoneXPIPINPad(PTxCoreConfig configObj, TagsObject tagsObj)
            : base(configObj, tagsObj)
        {
            // Copies the reference held now; a later SetDriverConfigObject replaces the static
            // field but not this instance's settings.
            _driverProperties = _driverConfig;
            // Signature capture is offered only when FormAgent is on and a signature form is
            // named.
            _signatureCaptureSupported = _driverProperties.EnableFormAgent && _driverProperties.SignatureForm.Length > 0;
            _formTimer = new Timer { AutoReset = false };
            _formTimer.Elapsed += FormAgentTimeoutEvent;
        }

        public static object GetDriverConfigObject()
        {
            return _driverConfig;
        }

        public static void SetDriverConfigObject(object driverConfigObj)
        {
            // The cast throws InvalidCastException if the object is not a DriverProperties.
            _driverConfig = (DriverProperties)driverConfigObj;
        }

        #region Device

        public void Open()
        {
            switch (_configObj.PINPad.ConnectionType)
            {
                case DeviceConnectionType.SerialPort:
                    // The serial link always uses 8 data bits and no parity; only the port and
                    // baud rate are configurable.
                    OpenPort(_configObj.PINPad.SerialCommPort, _driverProperties.BaudRate, 8, Parity.None);
                    break;
                case DeviceConnectionType.TCPIP:
                    try
                    {
                        _deviceComms = new VeriFoneXPITcpipProtocol();
                        _deviceComms.TraceEvent += TriggerPINPadTraceEvent;
                        _deviceComms.Open(_configObj.PINPad.IPAddress, _configObj.PINPad.IPPort);
                        // Set only after the socket opens, so a failed open leaves the driver
                        // closed.
                        _open = true;
                    }
                    catch (Exception ex)
                    {
                        // Wraps any open error with the operator message and keeps the original
                        // exception's type name.
                        throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.COULD_NOT_OPEN_SOCKET) + ": " + ex.Message, ex.GetType().Name);
                    }
                    break;
                default:
                    throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.UNSUPPORTED_DEVICE_CONNECTION_TYPE));
            }
        }

        public void Close()
        {
            ClosePort();
        }

        public void Dispose()
        {
            ClosePort();
            _formTimer.Dispose();
        }

        /// <summary>
        /// Called from another thread: aborts what the pad is doing and frees a waiting receive.
        /// </summary>
        public void Cancel()
        {
            if (!_open)
                return;
            // Set before the pad is told to cancel so that a receive freed by the cancel keeps
            // Cancelled instead of being overwritten with Timeout in XpiRecvMessage.
            _tagsObj.SetIntValue(TagsObject.Element.PTxResult, (int)Result.Cancelled);
            XpiX18Cancel();
            _deviceComms.Cancel();
        }

        private void OpenPort(string portName, int baudRate, int dataBits, Parity parity)
        {
            if (string.IsNullOrEmpty(portName))
                throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.NO_COMM_PORT_SELECTED));
            try
            {
                _deviceComms = new VeriFoneXPISerialProtocol(dataBits, parity);
                _deviceComms.TraceEvent += TriggerPINPadTraceEvent;
                _deviceComms.Open(portName, baudRate);
                // Drops any bytes left in the serial buffer before the first command, so stale
                // data is not read as a reply.
                _deviceComms.ClearBuffer();
                _open = true;
            }
            catch (Exception ex)
            {
                throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.COULD_NOT_OPEN_COMM_PORT) + " (" + portName + "): " + ex.Message, ex.GetType().Name);
            }
        }

        private void ClosePort()
        {
            // A driver that was never opened has no link, so only the flag is reset.
            if (_deviceComms != null)
                _deviceComms.Close();
            _open = false;
        }

        public bool Initialize()
        {
            if (!_open)
                throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.NotOpen));

            if (XpiS01QueryAndInitialize() == false)
                return false;

            // An empty default code means a reply with no digits after its id reads as 99, so only
            // an explicit code 0 counts as success. The wait uses the longer reboot timeout.
            return XpiRecvMessage(CommandRebootTimeOutValue, "", "S01 Response") != null && _xpiResponseCode == 0;
        }

        public string GetSerialNumber()
        {
            if (!_open)
                throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.NotOpen));

            return FormAgentXverGetVersion();
        }

        /// <summary>
        /// The loader restarts the pad after every download.
        /// </summary>
        public bool Download(string fileName, bool restartDevice)
        {
            if (!_open)
                throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.NotOpen));

            return VeriFoneDdlDownload(fileName);
        }

        public void DisplayWelcomeScreen()
        {
            // Unlike the other public calls, this returns quietly instead of throwing when the
            // link is closed.
            if (!_open)
                return;

            if (_driverProperties.EnableFormAgent == true)
                FormAgentXzzzGoToIdleForm(_driverProperties.IdleForm);
            else
                XpiS14DisplayMessage(GetPINPadText(Message.PINPadMessageID.WELCOME, _cardHolderLanguage), "");
        }

        public override PINPadEvent DisplayText(string text, bool waitForKey)
        {
            if (!_open)
                throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.NotOpen));

            return XpiDisplayText(text, waitForKey);
        }

        private void ClearDisplay()
        {
            if (_driverProperties.EnableFormAgent == true)
                FormAgentXclsClearScreen();
            else
                XpiS14DisplayMessage("", "");
        }

        public bool GetSwipe()
        {
            if (!_open)
                throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.NotOpen));

            // Forces swipe-only, so XpiC30EnableCardInsert sends mode "S".
            _tagsObj.SetIntValue(TagsObject.Element.CardTechSupported, (int)PTxCore.CardTechSupported.Swipe);
            if (XpiC30EnableCardInsert() == false)
                return false;

            ParseTrack2();
            return true;
        }

        public bool GetManualEntry()
        {
            if (!_open)
                throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.NotOpen));

            if (FormAgentXgcdGetCardData() == false)
                return false;

            _tagsObj.SetIntValue(TagsObject.Element.CardEntryMethod, (int)CardEntryMethod.Manual);
            _tagsObj.SetBoolValue(TagsObject.Element.ManualEntry, true);
            return true;
        }

        #endregion

        #region XPI Link

        /// <summary>
        /// Only the first sendBufferLen bytes are sent. A false result means the link did not
        /// confirm the frame within its tries, and PTxResult is then set to Failure.
        /// </summary>
        private bool XpiSendMessage(byte[] sendBuffer, int sendBufferLen, string logText)
        {
            var payload = new byte[sendBufferLen];
            Array.Copy(sendBuffer, payload, sendBufferLen);
            // Commands shorter than three characters, such as "72", are stored whole.
            _lastCommand = Encoding.ASCII.GetString(payload, 0, Math.Min(3, payload.Length));

            if (_deviceComms.SendFrame(payload, SendTries, AckTimeOutValue))
                return true;

            TriggerEventLog(Level.Warning, "VeriFoneXPI: " + logText + " not acknowledged", true);
            _tagsObj.SetIntValue(TagsObject.Element.PTxResult, (int)Result.Failure);
            return false;
        }

        private void XpiSendChar(byte value)
        {
            _deviceComms.Send(new[] { value });
        }

        /// <summary>
        /// Waits for the pad's reply frame. With a log text the frame is taken from the buffer,
        /// acknowledged and its result code read (the digits after the 3-character command id, or
        /// defaultCode when it has none); a late reply to an earlier, cancelled command is taken and
        /// skipped. With an empty log text the caller takes and acknowledges the frame. A timeout
        /// of 0 waits until Cancel. Null on timeout or cancel.
        /// </summary>
        private byte[] XpiRecvMessage(int timeout, string defaultCode, string logText)
        {
            byte[] reply = _deviceComms.Receive(timeout);
            // Only replies to the last command are returned when a log text is given. Any other
            // frame is removed, acknowledged and skipped, and the wait starts again with the full
            // timeout.
            while (reply != null && logText.Length > 0 && !Encoding.ASCII.GetString(reply).StartsWith(_lastCommand, StringComparison.Ordinal))
            {
                // Three bytes are counted beyond the payload when the frame is taken from the
                // receive buffer.
                _deviceComms.RemoveFromReceiveBuffer(reply.Length + 3, "late reply");
                XpiSendChar(VeriFoneXPIProtocol.ACK);
                reply = _deviceComms.Receive(timeout);
            }
            if (reply == null)
            {
                // A result already set to Cancelled by Cancel is kept; any other missing reply
                // becomes Timeout.
                if (_tagsObj.GetIntValue(TagsObject.Element.PTxResult) != (int)Result.Cancelled)
                    _tagsObj.SetIntValue(TagsObject.Element.PTxResult, (int)Result.Timeout);
                TriggerEventLog(Level.Warning, "VeriFoneXPI: no reply " + logText, true);
                return null;
            }

            if (logText.Length == 0)
                return reply;

            _deviceComms.RemoveFromReceiveBuffer(reply.Length + 3, logText);
            XpiSendChar(VeriFoneXPIProtocol.ACK);

            string text = Encoding.ASCII.GetString(reply);
            // The code is the run of digits after the 3-character id. For example, "C3000"
            // followed by FS and data gives end 5, code "00", value 0. "C30" followed directly by
            // FS has no digits, so defaultCode is used, and an empty default gives 99.
            int end = 3;
            while (end < text.Length && char.IsDigit(text[end]))
                end++;
            string code = end > 3 ? text.Substring(3, end - 3) : defaultCode;
            _xpiResponseCode = code.Length > 0 ? int.Parse(code, CultureInfo.InvariantCulture) : 99;
            return reply;
        }

        /// <summary>
        /// The reply's fields after the command and code, split on FS.
        /// </summary>
        private static string[] XpiReplyFields(byte[] reply)
        {
            // Field 0 is the id and code, which is dropped. Split always returns at least one
            // element, so a reply without FS gives an empty array.
            string[] fields = Encoding.ASCII.GetString(reply).Split((char)FS);
            var result = new string[fields.Length - 1];
            Array.Copy(fields, 1, result, 0, result.Length);
            return result;
        }

        /// <summary>
        /// Sends the command id and its fields, each preceded by FS, and returns the reply's
        /// fields when its code is 0; null otherwise.
        /// </summary>
        private string[] XpiCommand(string command, int timeout, params string[] fields)
        {
            // For example, "C32" with fields "1250" and "00" becomes C32, FS, 1250, FS, 00 as
            // ASCII.
            var text = new StringBuilder(command);
            foreach (string field in fields)
                text.Append((char)FS).Append(field);
            byte[] sendBuffer = Encoding.ASCII.GetBytes(text.ToString());

            TriggerEventLog(Level.Info, "VeriFoneXPI: " + command + " Command");
            if (XpiSendMessage(sendBuffer, sendBuffer.Length, command + " Command") == false)
                return null;

            // An empty default code makes a reply without a numeric code read as 99 and be refused
            // below.
            byte[] reply = XpiRecvMessage(timeout, "", command + " Response");
            if (reply == null)
                return null;

            TriggerEventLog(Level.Detail, command + " Response = " + _xpiResponseCode.ToString("00", CultureInfo.InvariantCulture));
            // A non-zero code returns null but stays in _xpiResponseCode, so callers can tell
            // cancel (1) or timeout (2) from other failures.
            return _xpiResponseCode == 0 ? XpiReplyFields(reply) : null;
        }

        /// <summary>
        /// Stores the EMV tags of an ASCII hex TLV string. Numeric data (PAN, track 2 equivalent)
        /// loses its 'F' padding; the label and device serial number are text.
        /// </summary>
        private void XpiStoreEmvTags(string tlvHex)
        {
            byte[] tlvBuffer = B2Utilities.StringToHexArray(tlvHex);
            foreach (TLV tlv in ParseTLVBuffer(tlvBuffer, 0, tlvBuffer.Length))
            {
                TagsObject.Element element;
                // Tags not listed in _emvTags are skipped silently.
                if (!_emvTags.TryGetValue(tlv.tag, out element))
                    continue;

                // The default form is the value's bytes as a hex string.
                string value = B2Utilities.HexArrayToString(tlv.value);
                switch (tlv.tag)
                {
                    case 0x50:
                    case 0x9F1E:
                        value = Encoding.ASCII.GetString(tlv.value);
                        break;
                    case 0x5A:
                    case 0x57:
                        // Removes trailing pad nibbles; for example, "123456789012345F" becomes
                        // "123456789012345".
                        value = value.TrimEnd('F');
                        break;
                    case 0x5F30:
                        // Keeps the last three digits; for example, "0201" becomes "201".
                        value = value.Substring(value.Length - 3);
                        break;
                    case 0x5F28:
                        // Drops leading zeros by parsing as a decimal number; for example, "0124"
                        // becomes "124".
                        value = int.Parse(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
                        break;
                }
                _tagsObj.SetStringValue(element, value);
            }
        }

        #endregion

        #region XPI Commands

        /// <summary>
        /// Reads a card. The mode is S (swipe only) or C (insert or swipe) after the technology
        /// the transaction allows; the reply says which interface read it and carries its data.
        /// </summary>
        private bool XpiC30EnableCardInsert()
        {
            // If no technology has been chosen yet, the EMV setting decides: insert-or-swipe when
            // EMV is enabled, otherwise swipe only.
            int cardTech = _tagsObj.GetIntValue(TagsObject.Element.CardTechSupported);
            if (cardTech == (int)PTxCore.CardTechSupported.None)
            {
                cardTech = (int)(_configObj.EMV.EnableEMV ? PTxCore.CardTechSupported.ICCAndSwipe : PTxCore.CardTechSupported.Swipe);
                _tagsObj.SetIntValue(TagsObject.Element.CardTechSupported, cardTech);
            }

            // The entry timeout is configured in seconds and converted to milliseconds. Any
            // technology other than Swipe sends mode "C".
            string[] fields = XpiCommand("C30", _configObj.Terminal.CardEntryTimeout * 1000,
                cardTech == (int)PTxCore.CardTechSupported.Swipe ? "S" : "C");
            if (fields == null)
            {
                // Code 1 is treated as a cardholder cancel and code 2 as a pad timeout. Any other
                // failure becomes Failure only when no result is set yet, so a Cancelled or
                // Timeout set earlier is kept.
                switch (_xpiResponseCode)
                {
                    case 1:
                        _tagsObj.SetIntValue(TagsObject.Element.PTxResult, (int)Result.Cancelled);
                        break;
                    case 2:
                        _tagsObj.SetIntValue(TagsObject.Element.PTxResult, (int)Result.Timeout);
                        break;
                    default:
                        if (_tagsObj.GetIntValue(TagsObject.Element.PTxResult) == (int)Result.Unknown)
                            _tagsObj.SetIntValue(TagsObject.Element.PTxResult, (int)Result.Failure);
                        break;
                }
                return false;
            }

            // A reply with only the interface letter has no data; PTxResult is left as it is.
            if (fields.Length < 2)
                return false;

            switch (fields[0])
            {
                case "S":
                    // A swipe during fallback is recorded as a fallback read, not a normal swipe.
                    bool fallback = _tagsObj.GetIntValue(TagsObject.Element.Fallback) != (int)PTxCore.Fallback.None;
                    _tagsObj.SetIntValue(TagsObject.Element.ActiveInterface, (int)(fallback ? ActiveInterface.Fallback : ActiveInterface.Swipe));
                    _tagsObj.SetIntValue(TagsObject.Element.CardEntryMethod, (int)CardEntryMethod.MagneticStripeSwipe);
                    _tagsObj.SetIntValue(TagsObject.Element.CardTechUsed, (int)CardTech.Swipe);
                    _tagsObj.SetStringValue(TagsObject.Element.Track1, fields.Length > 2 ? fields[1] : "");
                    // With three or more fields, field 1 is track 1 and field 2 is track 2. With
                    // exactly two fields, field 1 is track 2 and track 1 is stored empty.
                    _tagsObj.SetStringValue(TagsObject.Element.Track2Data, fields[fields.Length > 2 ? 2 : 1]);
                    // Only the masked track 2 is written to the log.
                    TriggerEventLog(Level.Warning, "Track2 Data: " + PciDss.MaskTrack2(_tagsObj.GetStringValue(TagsObject.Element.Track2Data)));
                    break;
                case "C":
                    // Marks the card as still in the reader until XpiI02CardRemove or
                    // XpiI05CardPresenceRequest clear it.
                    _cardInserted = true;
                    _tagsObj.SetIntValue(TagsObject.Element.ActiveInterface, (int)ActiveInterface.Insert);
                    _tagsObj.SetIntValue(TagsObject.Element.CardEntryMethod, (int)CardEntryMethod.EMVInsertChipCard);
                    _tagsObj.SetIntValue(TagsObject.Element.CardTechUsed, (int)CardTech.ICC);
                    // For chip and tap reads, field 1 is a hex TLV string of EMV tags.
                    XpiStoreEmvTags(fields[1]);
                    break;
                case "T":
                    _tagsObj.SetIntValue(TagsObject.Element.ActiveInterface, (int)ActiveInterface.Tap);
                    _tagsObj.SetIntValue(TagsObject.Element.CardEntryMethod, (int)CardEntryMethod.EMVTapChipCard);
                    _tagsObj.SetIntValue(TagsObject.Element.CardTechUsed, (int)CardTech.Contactless);
                    XpiStoreEmvTags(fields[1]);
                    break;
                default:
                    _tagsObj.SetIntValue(TagsObject.Element.PTxResult, (int)Result.Failure);
                    return false;
            }
            _tagsObj.SetIntValue(TagsObject.Element.PTxResult, (int)Result.Success);
            return true;
        }

        /// <summary>
        /// The first card exchange: amount and EMV transaction type (9C: 01 cash, 20 return, 00
        /// goods) in, the card's cryptogram and data out.
        /// </summary>
        private bool XpiC32EmvTxnRequest()
        {
            string emvTxnType;
            // For example, a Refund sends "20"; any type not listed sends "00".
            switch ((TxnType)_tagsObj.GetIntValue(TagsObject.Element.TxnType))
            {
                case TxnType.CashAdvance:
                    emvTxnType = "01";
                    break;
                case TxnType.Refund:
                    emvTxnType = "20";
                    break;
                default:
                    emvTxnType = "00";
                    break;
            }

            string[] fields = XpiCommand("C32", _configObj.Terminal.StandardEntryTimeout * 1000,
                _tagsObj.GetIntValue(TagsObject.Element.AmountTran).ToString(CultureInfo.InvariantCulture), emvTxnType);
            if (fields == null)
            {
                _tagsObj.SetIntValue(TagsObject.Element.PTxResult, (int)Result.Failure);
                return false;
            }

            if (fields.Length > 0)
                XpiStoreEmvTags(fields[0]);
            return true;
        }

        /// <summary>
        /// The second card exchange: the host's answer (0 approved, 1 declined, 2 no answer), its
        /// response code and issuer authentication data in, the card's final cryptogram out.
        /// </summary>
        private bool XpiC34EmvTxnCompleteOnline()
        {
            string hostDecision;
            // For example, Referred is sent as "1", the same as Declined. A host result not
            // listed, including no answer, sends "2".
            switch ((HostResult)_tagsObj.GetIntValue(TagsObject.Element.HostResult))
            {
                case HostResult.Accepted:
                case HostResult.Completed:
                    hostDecision = "0";
                    break;
                case HostResult.Declined:
                case HostResult.Referred:
                    hostDecision = "1";
                    break;
                default:
                    hostDecision = "2";
                    break;
            }

            string[] fields = XpiCommand("C34", _configObj.Terminal.StandardEntryTimeout * 1000, hostDecision,
                _tagsObj.GetStringValue(TagsObject.Element.HostResponseCode),
                _tagsObj.GetStringValue(TagsObject.Element.IssuerAuthenticationData));
            if (fields == null)
            {
                _tagsObj.SetIntValue(TagsObject.Element.PTxResult, (int)Result.Failure);
                return false;
            }

            if (fields.Length > 0)
                XpiStoreEmvTags(fields[0]);
            return true;
        }

        private bool XpiC20GetEmvTag(TagsObject.Element element)
        {
            // Uses the first tag mapped to the element; an element not in the table returns false
            // without sending anything.
            foreach (var emvTag in _emvTags)
            {
                if (emvTag.Value != element)
                    continue;
                // The tag goes out as uppercase hex without padding; for example, 0x9F26 is sent
                // as "9F26" and 0x5A as "5A".
                string[] fields = XpiCommand("C20", CommandTimeOutValue, emvTag.Key.ToString("X", CultureInfo.InvariantCulture));
                if (fields == null)
                    return false;
                if (fields.Length > 0)
                    XpiStoreEmvTags(fields[0]);
                return true;
            }
            return false;
        }

        private bool XpiC25WriteToScriptFile(TagsObject.Element element, int record, int index, string data)
        {
            // The element is only logged; the pad receives just the record, the index and the
            // data.
            TriggerEventLog(Level.Detail, "Script file: " + element);
            return XpiCommand("C25", CommandTimeOutValue, record.ToString(CultureInfo.InvariantCulture),
                index.ToString(CultureInfo.InvariantCulture), data) != null;
        }

        /// <summary>
        /// Sets the texts the pad shows while it waits for a card.
        /// </summary>
        private bool XpiD30PromptMessageChanges(string transactionText, string promptText, string contactlessText)
        {
            return XpiCommand("D30", CommandTimeOutValue, transactionText, promptText, contactlessText) != null;
        }

        private bool XpiE02RetrieveEParmsData()
        {
            // A null reply, or one with no fields, makes the store step return false.
            return XpiStoreEncryptedData(XpiCommand("E02", CommandTimeOutValue));
        }

        private bool XpiE06GetEncryptedData()
        {
            return XpiStoreEncryptedData(XpiCommand("E06", CommandTimeOutValue));
        }

        private bool XpiStoreEncryptedData(string[] fields)
        {
            if (fields == null || fields.Length == 0)
                return false;
            // Only the first reply field is kept.
            _tagsObj.SetStringValue(TagsObject.Element.EncTrack2, fields[0]);
            return true;
        }

        /// <summary>
        /// Shows the text until the card is taken out.
        /// </summary>
        private bool XpiI02CardRemove(string text)
        {
            // The encoded text follows the id directly, without an FS. A null text sends the id
            // alone.
            byte[] sendBuffer = Encoding.ASCII.GetBytes("I02").Concat(GetEncodedLanguageByteArray(text ?? "")).ToArray();
            if (XpiSendMessage(sendBuffer, sendBuffer.Length, "I02 Command") == false)
                return false;
            if (XpiRecvMessage(_configObj.Terminal.StandardEntryTimeout * 1000, "", "I02 Response") == null || _xpiResponseCode != 0)
                return false;
            // The card is marked removed only when the pad answers with code 0.
            _cardInserted = false;
            return true;
        }

        private void XpiI05CardPresenceRequest()
        {
            byte[] sendBuffer = Encoding.ASCII.GetBytes("I05");
            if (XpiSendMessage(sendBuffer, sendBuffer.Length, "I05 Command") == false)
                return;
            if (XpiRecvMessage(CommandTimeOutValue, "", "I05 Response") != null)
                _cardInserted = _xpiResponseCode == 1;
        }

        /// <summary>
        /// Asks the cardholder for a cashback amount.
        /// </summary>
        private PINPadEvent XpiS21DataEntryRequest()
        {
            _cashbackPromptPerformed = true;
            string[] fields = XpiCommand("S21", _configObj.Terminal.StandardEntryTimeout * 1000,
                GetPINPadText(Message.PINPadMessageID.CASHBACK_AMOUNT, _cardHolderLanguage));
            if (fields == null)
                return XpiEntryFailure();

            int cashback;
            // NumberStyles.None accepts digits only. For example, "500" is stored as 500, while
            // "5.00" or an empty field leaves AmountRebate unchanged and the call still reports
            // success.
            if (fields.Length > 0 && int.TryParse(fields[0], NumberStyles.None, CultureInfo.InvariantCulture, out cashback))
                _tagsObj.SetIntValue(TagsObject.Element.AmountRebate, cashback);
            return PINPadEvent.CommandSuccessful;
        }

        private PINPadEvent XpiS67PinReentry(S67Prompt prompt)
        {
            // For example, EnterCurrentPin is sent as "3".
            return XpiPinEntry("S67", ((int)prompt).ToString(CultureInfo.InvariantCulture));
        }

        private PINPadEvent XpiS70InteracRequest()
        {
            return XpiPinEntry("S70", _tagsObj.GetIntValue(TagsObject.Element.AmountTran).ToString(CultureInfo.InvariantCulture));
        }

        private PINPadEvent XpiZ62AcceptAndEncryptPinDisplayMessage(Message.PINPadMessageID messageId)
        {
            return XpiPinEntry("Z62", GetPINPadText(messageId, _cardHolderLanguage));
        }

        /// <summary>
        /// A PIN entry for the card's PAN; the reply carries the PIN block and key serial number.
        /// </summary>
        private PINPadEvent XpiPinEntry(string command, string data)
        {
            // The PAN comes from the tags, so a card must have been read before any PIN command.
            string[] fields = XpiCommand(command, _configObj.Terminal.StandardEntryTimeout * 1000,
                _tagsObj.GetStringValue(TagsObject.Element.PAN), data);
            if (fields == null)
                return XpiEntryFailure();

            if (fields.Length > 0)
                _tagsObj.SetStringValue(TagsObject.Element.PinBlock, fields[0]);
            if (fields.Length > 1)
                _tagsObj.SetStringValue(TagsObject.Element.KeySerialNumber, fields[1]);
            return PINPadEvent.CommandSuccessful;
        }

        private PINPadEvent XpiEntryFailure()
        {
            // Maps the code left by the failed command: 1 becomes cancel, 2 becomes timeout, and
            // anything else becomes failure.
            switch (_xpiResponseCode)
            {
                case 1:
                    _tagsObj.SetIntValue(TagsObject.Element.PTxResult, (int)Result.Cancelled);
                    return PINPadEvent.CommandCancelled;
                case 2:
                    _tagsObj.SetIntValue(TagsObject.Element.PTxResult, (int)Result.Timeout);
                    return PINPadEvent.CommandTimeout;
            }
            _tagsObj.SetIntValue(TagsObject.Element.PTxResult, (int)Result.Failure);
            return PINPadEvent.CommandFailure;
        }

        #endregion

        #region FormAgent Link

        /// <summary>
        /// Waits for the reply of a 4-letter FormAgent command, takes and acknowledges it, and
        /// reads its one-digit result (1 = OK). Replies of other commands are taken and skipped.
        /// </summary>
        private byte[] FormAgentRecvMessage(int timeout, string command, string logText)
        {
            while (true)
            {
                // The empty log text makes XpiRecvMessage return any frame untaken, so this loop
                // does the matching against the 4-letter id itself.
                byte[] reply = XpiRecvMessage(timeout, "", "");
                if (reply == null)
                {
                    // Records a timeout-cancel value only when none has been set yet.
                    if (_tagsObj.GetIntValue(TagsObject.Element.TimeoutCancelTransaction) == 0)
                        _tagsObj.SetIntValue(TagsObject.Element.TimeoutCancelTransaction, 9);
                    return null;
                }

                _deviceComms.RemoveFromReceiveBuffer(reply.Length + 3, logText);
                XpiSendChar(VeriFoneXPIProtocol.ACK);

                string text = Encoding.ASCII.GetString(reply);
                // Frames from other commands are taken and acknowledged before the wait starts
                // again, so they cannot block the buffer.
                if (!text.StartsWith(command, StringComparison.Ordinal))
                    continue;

                // Only the single character after the id is read. For example, "XCLS1" gives 1,
                // while a missing or non-digit character gives 0, which FormAgentSimpleCommand
                // treats as failure.
                _xpiResponseCode = text.Length > command.Length && char.IsDigit(text[command.Length]) ? text[command.Length] - '0' : 0;
                FormAgentStopTimer();
                return reply;
            }
        }

        private bool FormAgentSimpleCommand(string commandText, string command)
        {
            byte[] sendBuffer = Encoding.ASCII.GetBytes(commandText);
            if (XpiSendMessage(sendBuffer, sendBuffer.Length, command + " Command") == false)
                return false;
            // Success needs a matching reply whose code is exactly 1.
            return FormAgentRecvMessage(CommandTimeOutValue, command, command + " Response") != null && _xpiResponseCode == 1;
        }

        private bool FormAgentXbatchCommand(List<byte[]> commands)
        {
            // Each entry is sent whole, with its first four bytes used as the reply id. The loop
            // stops at the first failure, and an empty list returns true.
            foreach (byte[] command in commands)
            {
                if (FormAgentSimpleCommand(Encoding.ASCII.GetString(command), Encoding.ASCII.GetString(command, 0, 4)) == false)
                    return false;
            }
            return true;
        }

        private bool FormAgentXclsClearScreen()
        {
            return FormAgentSimpleCommand("XCLS", "XCLS");
        }

        private bool FormAgentSflStoreFile(string fileName, int fileSize, int reserveLineLength, bool open)
        {
            // For example, "A.FRM", size 300, line length 100 and open gives XSFL, FS, A.FRM, FS,
            // 300, FS, 100, FS, 1.
            return FormAgentSimpleCommand(string.Format(CultureInfo.InvariantCulture, "XSFL{0}{1}{0}{2}{0}{3}{0}{4}", (char)FS,
                fileName, fileSize, reserveLineLength, open ? 1 : 0), "XSFL");
        }

        /// <summary>
        /// Sends the file data as hex in pieces of one reserved line each.
        /// </summary>
        private bool FormAgentXdatTransmitData(int reserveLineLength, int length, byte[] data)
        {
            // Steps by one line length. For example, length 250 with line length 100 sends pieces
            // of 100, 100 and 50 bytes. Only the first length bytes of data are sent.
            for (int position = 0; position < length; position += reserveLineLength)
            {
                var piece = new byte[Math.Min(reserveLineLength, length - position)];
                Array.Copy(data, position, piece, 0, piece.Length);
                if (FormAgentSimpleCommand("XDAT" + (char)FS + B2Utilities.HexArrayToString(piece), "XDAT") == false)
                    return false;
            }
            return true;
        }

        private void FormAgent72CancelSession()
        {
            // Sent without waiting for a reply; the result of the send is not checked.
            XpiSendMessage(Encoding.ASCII.GetBytes("72"), 2, "72 Command");
        }

        /// <summary>
        /// Starts the card read of the card entry form; the card data comes as an 81 reply.
        /// </summary>
        private PINPadEvent FormAgentQ13GetTrackData()
        {
            byte[] sendBuffer = Encoding.ASCII.GetBytes("Q13");
            // Accept only means the command was acknowledged; the card data is read later from the
            // 81 reply by Parse81Response.
            return XpiSendMessage(sendBuffer, sendBuffer.Length, "Q13 Command") ? PINPadEvent.Accept : PINPadEvent.Error;
        }

        /// <summary>
        /// An 81 reply: "81", its code, then track 1 and track 2 separated by FS.
        /// </summary>
        private PINPadEvent Parse81Response(byte[] replyMessage)
        {
            // Relies on the code that the receive just stored for this reply.
            if (_xpiResponseCode != 0)
                return PINPadEvent.Error;

            string[] fields = XpiReplyFields(replyMessage);
            if (fields.Length > 0)
                _tagsObj.SetStringValue(TagsObject.Element.Track1, fields[0]);
            if (fields.Length > 1)
                _tagsObj.SetStringValue(TagsObject.Element.Track2Data, fields[1]);
            // A card read through the form is recorded as a magnetic stripe swipe.
            _tagsObj.SetIntValue(TagsObject.Element.CardEntryMethod, (int)CardEntryMethod.MagneticStripeSwipe);
            return PINPadEvent.Accept;
        }

        /// <summary>
        /// A form event: the digit at byte 5 is the key the cardholder used (1 OK, 2 cancel, 3 a
        /// list moved).
        /// </summary>
        private PINPadEvent ParseXevtFormEvent(byte[] replyMessage)
        {
            // A reply of five bytes or fewer gives 0, which, like any digit not listed, maps to
            // Error.
            int formEvent = replyMessage.Length > 5 ? replyMessage[5] - '0' : 0;
            switch (formEvent)
            {
                case 1:
                    return PINPadEvent.CommandSuccessful;
                case 2:
                    return PINPadEvent.CommandCancelled;
                case 3:
                    return PINPadEvent.UpdateResponse;
            }
            return PINPadEvent.Error;
        }

        private PINPadEvent FormAgentS00RequestSignature()
        {
            byte[] sendBuffer = Encoding.ASCII.GetBytes("S00");
            if (XpiSendMessage(sendBuffer, sendBuffer.Length, "S00 Command") == false)
                return PINPadEvent.Error;
            // Timeout 0 waits until Cancel. The default code "0" makes a reply without digits
            // count as accepted, and a missing reply, including one freed by Cancel, reports
            // Timeout.
            if (XpiRecvMessage(0, "0", "S00 Response") == null)
                return PINPadEvent.Timeout;
            return _xpiResponseCode == 0 ? PINPadEvent.Accept : PINPadEvent.CommandCancelled;
        }

        #endregion
    }
}
