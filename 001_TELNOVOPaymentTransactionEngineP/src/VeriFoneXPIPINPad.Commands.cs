/*
 * Drives the PIN pad through text commands. Each command method builds an ASCII command name and
 * FS-separated fields in a fixed-size byte buffer, sends it with XpiSendMessage, and waits for the
 * matching reply with FormAgentRecvMessage. It then checks the shared _xpiResponseCode and writes
 * card data, terminal details and failure codes into _tagsObj. Form methods send XIFM, XSPV or
 * XATT, and XSFM commands as one batch. They then return at once, or read XEVT events while
 * _formTimer runs; the timer's elapsed handler sets TimeoutCancelTransaction to 4 and cancels the
 * device link. The file also runs an external download tool over the serial port, and writes and
 * parses tag-length-value buffers.
 */
using static TELNOVO.PaymentTransactionEngine.EventLogArgs;
using static TELNOVO.PaymentTransactionEngine.PTxCore;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Timers;
using System.Xml.Serialization;

namespace TELNOVO.PaymentTransactionEngine.PINPadDrivers.VeriFoneXPI
{
    public partial class VeriFoneXPIPINPad : PINPadBase, IPINPad
    {
        #region X-Library Commands

        /// <summary>
        /// Asks the terminal to collect card data by manual entry and copies the PAN, expiry and
        /// optional CVV into _tagsObj. Returns true only when the reply arrives with response code
        /// 1 and holds at least two '|'-separated fields.
        /// </summary>
        private bool FormAgentXgcdGetCardData()
        {
            // The whole command must fit in these 200 bytes, so long prompt texts from
            // GetPINPadText make Array.Copy throw instead of sending a cut-down command.
            var sendBuffer = new byte[200];
            int sendBufferLength = 0;
            string valueString;

            TriggerEventLog(Level.Info, "VeriFoneXPI: XGCD Get Card Data (FormAgent)");

            /* XGCD Command */
            Array.Copy(Encoding.ASCII.GetBytes("XGCD"), 0, sendBuffer, sendBufferLength, 4);
            sendBufferLength += 4;

            /* Message */
            sendBuffer[sendBufferLength++] = FS;
            // The string length is used as the byte count, which matches because ASCII encoding
            // writes one byte per character; a non-ASCII character is written as a single '?'
            // byte.
            string xgcdMessage = GetPINPadText(Message.PINPadMessageID.XGCDline1, _cardHolderLanguage);

            Array.Copy(Encoding.ASCII.GetBytes(xgcdMessage), 0, sendBuffer, sendBufferLength, xgcdMessage.Length);
            sendBufferLength += xgcdMessage.Length;

            /* Template */
            valueString = string.Format(CultureInfo.InvariantCulture, "{0}{1}{0}{2}", (char)FS, ManualEntryMinDigits,
                ManualEntryMaxDigits);
            // Adds the entry length range as two FS-led fields; for example, limits of 13 and 19
            // would add FS "13" FS "19".
            Array.Copy(Encoding.ASCII.GetBytes(valueString), 0, sendBuffer, sendBufferLength, valueString.Length);
            sendBufferLength += valueString.Length;

            /* Conditions */
            valueString = string.Format(CultureInfo.InvariantCulture, "{0}1", (char)FS);
            // Adds the conditions field, the fixed text "1" after an FS.
            Array.Copy(Encoding.ASCII.GetBytes(valueString), 0, sendBuffer, sendBufferLength, valueString.Length);
            sendBufferLength += valueString.Length;

            /* Controls */
            string controlsBuffer = string.Format(CultureInfo.InvariantCulture, "{0}{1}{0}2", (char)FS,
                GetPINPadText(Message.PINPadMessageID.CardEntryManualMessageTitle, _cardHolderLanguage));
            // Adds the manual entry title text followed by the fixed control value "2", each led
            // by an FS.
            Array.Copy(Encoding.ASCII.GetBytes(controlsBuffer), 0, sendBuffer, sendBufferLength, controlsBuffer.Length);
            sendBufferLength += controlsBuffer.Length;

            /* CVV type */
            string cvvEntryType;

            // The CVV field carries the same prompt text either way; only its trailing digit
            // differs, "2" when CVV checking is configured on and "6" when it is off.
            if (_configObj.Terminal.EnableCVVCheck)
                cvvEntryType = string.Format(CultureInfo.InvariantCulture, "{0}{1}{0}2", (char)FS, GetPINPadText(Message.PINPadMessageID.CvvEntryMessage, _cardHolderLanguage));
            else
                cvvEntryType = string.Format(CultureInfo.InvariantCulture, "{0}{1}{0}6", (char)FS, GetPINPadText(Message.PINPadMessageID.CvvEntryMessage, _cardHolderLanguage));

            Array.Copy(Encoding.ASCII.GetBytes(cvvEntryType), 0, sendBuffer, sendBufferLength, cvvEntryType.Length);
            sendBufferLength += cvvEntryType.Length;

            /* Send command to the terminal */
            if (XpiSendMessage(sendBuffer, sendBufferLength, "XGCD Command") == false)
                return false;

                /* Get the response from the terminal */
            byte[] replyMessage = FormAgentRecvMessage(0, "XGCD", "XGCD Response");
            // A null reply means nothing usable came back, and no tag is set here in that case.
            if (replyMessage == null)
                return false;

            TriggerEventLog(Level.Warning, "Return Value = " + string.Format(CultureInfo.InvariantCulture, "{0}", _xpiResponseCode), _xpiResponseCode != 1);

            if (_xpiResponseCode != 1)
            {
                // The error text, if any, starts at byte 7 of the reply, so a reply of 7 bytes or
                // fewer logs nothing.
                if (replyMessage.Length > 7)
                {
                    var errorText = Encoding.ASCII.GetString(replyMessage, 7, replyMessage.Length - 7);
                    TriggerEventLog(Level.Warning, "Response Message: " + errorText, true);

                    // Only this exact text sets TimeoutCancelTransaction to 3; any other error
                    // text returns false and leaves the tag as it was.
                    if (errorText == "USER CANCELLED ENTRY")
                        _tagsObj.SetIntValue(TagsObject.Element.TimeoutCancelTransaction, 3);
                }
                return false;
            }

            // Code 1 but no byte after the 7-byte prefix means no card data was returned, and this
            // case is flagged with TimeoutCancelTransaction 9.
            if (replyMessage.Length < 8)
            {
                _tagsObj.SetIntValue(TagsObject.Element.TimeoutCancelTransaction, 9);
                return false;
            }

            // Card data after byte 7 is '|'-separated; for example "A|B|C" gives PAN "A", expiry
            // "B" and CVV "C".
            var cardInfo = Encoding.ASCII.GetString(replyMessage, 7, replyMessage.Length - 7).Split('|');
            // Returns false without setting any card tag unless both PAN and expiry are present.
            if (cardInfo.Length < 2)
                return false;

            /* PAN */
            _tagsObj.SetStringValue(TagsObject.Element.PAN, cardInfo[0]);
            // Only the masked PAN reaches the log.
            TriggerEventLog(Level.Warning, "PAN: " + PciDss.MaskPan(cardInfo[0]));

            /* Expiry date */
            _tagsObj.SetStringValue(TagsObject.Element.CardExpiry, cardInfo[1]);
            TriggerEventLog(Level.Warning, "Expiry Date: " + cardInfo[1]);

            // When CVV checking is off, neither the CVV value nor CVVIndicator is written, even if
            // a third field was returned.
            if (_configObj.Terminal.EnableCVVCheck)
            {
                if (cardInfo.Length > 2)
                {
                    /* CVV value */
                    _tagsObj.SetStringValue(TagsObject.Element.CVVValue, cardInfo[2]);
                    
                    /* CVV Present */
                    _tagsObj.SetIntValue(TagsObject.Element.CVVIndicator, 2);
                    // The CVV is logged as one '*' per digit, so only its length is visible.
                    TriggerEventLog(Level.Warning, "CVV: " + new string('*', cardInfo[2].Length));
                }
                else
                {
                    // CVV checking is on but no third field came back, so the indicator is set to
                    // 1 instead of 2.
                    _tagsObj.SetIntValue(TagsObject.Element.CVVIndicator, 1);
                }
            }

            // Sets InputMode to 1; the swipe path in FormAgentXvclAdminFunction sets 2 instead.
            _tagsObj.SetIntValue(TagsObject.Element.InputMode, 1);
            return true;
        }

        /// <summary>
        /// Sends a property read for one form control and returns a boxed bool rather than the
        /// property value. It is true only when the reply arrives with response code 1, and the
        /// reply's content is not read.
        /// </summary>
        private object FormAgentXgpvGetPropValue(int controlID, string propName, string propType)
        {
            // Four command bytes, three FS bytes, the control ID, propName and propType must
            // together fit in 40 bytes, or Array.Copy throws.
            var sendBuffer = new byte[40];
            int sendBufferLength = 0;

            TriggerEventLog(Level.Info, "VeriFoneXPI: XGPV GetPropValue (FormAgent)");

            /* Main command */
            Array.Copy(Encoding.ASCII.GetBytes("XGPV"), 0, sendBuffer, sendBufferLength, 4);
            sendBufferLength += 4;

            /* Control ID */
            var strControlId = controlID.ToString(CultureInfo.InvariantCulture);
            sendBuffer[sendBufferLength++] = FS;

            Array.Copy(Encoding.ASCII.GetBytes(strControlId), 0, sendBuffer, sendBufferLength, strControlId.Length);
            sendBufferLength += strControlId.Length;

            TriggerEventLog(Level.Warning, "Control ID: " + strControlId);

            /* Prop Name */
            sendBuffer[sendBufferLength++] = FS;
            Array.Copy(Encoding.ASCII.GetBytes(propName), 0, sendBuffer, sendBufferLength, propName.Length);
            sendBufferLength += propName.Length;

            TriggerEventLog(Level.Warning, "PropName: " + propName);

            /* Prop Type */
            sendBuffer[sendBufferLength++] = FS;
            Array.Copy(Encoding.ASCII.GetBytes(propType), 0, sendBuffer, sendBufferLength, propType.Length);
            sendBufferLength += propType.Length;

            TriggerEventLog(Level.Warning, "PropType: " + propType);

            /* Send command to the terminal */
            if (XpiSendMessage(sendBuffer, sendBufferLength, "XGPV Command") == false)
                return false;

            /* Get the response from the terminal */
            var replyMessage = FormAgentRecvMessage(5000, "XGPV", "XGPV Response");
            if (replyMessage == null)
                return false;

            // The Level.Warning entry is logged with the extra flag set only when the code is not
            // 1.
            TriggerEventLog(Level.Warning, "Return Value = " + string.Format(CultureInfo.InvariantCulture, "{0}", _xpiResponseCode), _xpiResponseCode != 1);
            if (_xpiResponseCode != 1)
                return false;

            return true;
        }

        /// <summary>
        /// Sets one named variable on the terminal and returns true only when every FS-separated
        /// code in the reply parses as a short and equals 1.
        /// </summary>
        private bool FormAgentXSetVarCommand(string parameter, string value)
        {
            // The name, the value and eight command and separator bytes together must fit in 3000
            // bytes.
            var sendBuffer = new byte[3000];
            int sendBufferLength = 0;

            TriggerEventLog(Level.Info, "VeriFoneXPI: XSETVAR Command (FormAgent)");

            /* Main command */
            Array.Copy(Encoding.ASCII.GetBytes("XSETVAR"), 0, sendBuffer, sendBufferLength, 7);
            sendBufferLength += 7;

            /* Name */
            sendBuffer[sendBufferLength++] = FS;
            Array.Copy(Encoding.ASCII.GetBytes(parameter), 0, sendBuffer, sendBufferLength, parameter.Length);
            sendBufferLength += parameter.Length;

            /* Value */
            sendBuffer[sendBufferLength++] = FS;
            Array.Copy(Encoding.ASCII.GetBytes(value), 0, sendBuffer, sendBufferLength, value.Length);
            sendBufferLength += value.Length;

            TriggerEventLog(Level.Warning, parameter + " = " + value);

            /* Send command to the terminal */
            if (XpiSendMessage(sendBuffer, sendBufferLength, "XSETVAR Command") == false)
                return false;

            /* Get the response from the terminal */
            var replyMessage = FormAgentRecvMessage(5000, "XSETVAR", "XSETVAR Response");
            if (replyMessage == null)
                return false;

            // At least nine bytes are needed so that something follows the 8-byte prefix skipped
            // below; a shorter reply sets TimeoutCancelTransaction to 9.
            if (replyMessage.Length < 9)
            {
                _tagsObj.SetIntValue(TagsObject.Element.TimeoutCancelTransaction, 9);
                return false;
            }

            // The codes are decoded with Encoding.Default, the system code page, unlike the ASCII
            // decoding used in the other replies.
            var replyValueString = Encoding.Default.GetString(replyMessage, 8, replyMessage.Length - 8);
            // Split always yields at least one element, so this branch always returns once the
            // reply is long enough. The code check below is never reached.
            var returnValues = replyValueString.Split((char)FS);
            
            if (returnValues.Length > 0)
            {
                var result = true;

                // Each field is checked on its own; for example, fields "1" and "1" give true,
                // while "1" and "0" give false and leave _xpiResponseCode at 0.
                foreach (var function in returnValues)
                {
                    short code;
                    // A field that is not a number sets result to false but leaves
                    // _xpiResponseCode at its previous value, so the log line below reports that
                    // older code.
                    if (short.TryParse(function, NumberStyles.Integer, CultureInfo.InvariantCulture, out code))
                        _xpiResponseCode = code;
                    else
                        result = false;
                    TriggerEventLog(Level.Warning, "Return Value = " + function, _xpiResponseCode != 1);
                    if (_xpiResponseCode != 1)
                        result = false;
                }
                
                return result;
            }

            if (_xpiResponseCode != 1)
                return false;

            return true;
        }

        /// <summary>
        /// Starts the admin function named by the enum value on the terminal and reads back any
        /// track data it returns. Track 1 and track 2 are stored in _tagsObj, and InputMode is set
        /// to 2 on success.
        /// </summary>
        public bool FormAgentXvclAdminFunction(VclAdminFunction function)
        {
            var sendBuffer = new byte[100];
            int sendBufferLength = 0;

            TriggerEventLog(Level.Info, "VeriFoneXPI: XVCL Admin Function (FormAgent)");

            /* Main command */
            Array.Copy(Encoding.ASCII.GetBytes("XVCL"), 0, sendBuffer, sendBufferLength, 4);
            sendBufferLength += 4;

            /* Menu function */
            sendBuffer[sendBufferLength++] = FS;
            // The enum member's name is sent as text, so renaming a VclAdminFunction member
            // changes what the terminal receives.
            var selectedFunction = function.ToString();

            Array.Copy(Encoding.ASCII.GetBytes(selectedFunction), 0, sendBuffer, sendBufferLength, selectedFunction.Length);
            sendBufferLength += selectedFunction.Length;

            TriggerEventLog(Level.Warning, "Admin Function: " + function);

            /* Send command to the terminal */
            if (XpiSendMessage(sendBuffer, sendBufferLength, "XVCL Command") == false)
                return false;

            /* Get the response from the terminal */
            var replyMessage = FormAgentRecvMessage(0, "XVCL", "XVCL Response");
            if (replyMessage == null)
                return false;

            // Needs at least one byte after the 5-byte prefix; a shorter reply sets
            // TimeoutCancelTransaction to 9.
            if (replyMessage.Length < 6)
            {
                _tagsObj.SetIntValue(TagsObject.Element.TimeoutCancelTransaction, 9);
                return false;
            }

            // Reply fields in order: function, track 1, track 2, then an optional track 3 and an
            // optional response text.
            var returnValues = Encoding.ASCII.GetString(replyMessage, 5, replyMessage.Length - 5).Split((char)FS);
            // Fewer than three fields returns false before any track data is stored.
            if (returnValues.Length < 3)
                return false;

            TriggerEventLog(Level.Warning, "Admin Function: " + returnValues[0]);

            // An empty track 1 field leaves the Track1 tag as it was.
            if (returnValues[1].Length > 0)
            {
                TriggerEventLog(Level.Warning, "Track1 Data: " + PciDss.MaskTrack1(returnValues[1]));
                _tagsObj.SetStringValue(TagsObject.Element.Track1, returnValues[1]);
            }

            if (returnValues[2].Length > 0)
            {
                // Keeps track 2 up to and including its last '?'; for example ";123=45?Z" becomes
                // ";123=45?". With no '?' at all, LastIndexOf gives -1 and an empty string is
                // stored.
                var track2Data = returnValues[2].Substring(0, returnValues[2].LastIndexOf('?') + 1);

                _tagsObj.SetStringValue(TagsObject.Element.Track2, track2Data);
                TriggerEventLog(Level.Warning, "Track2 Data: " + PciDss.MaskTrack2(track2Data));
            }

            // Track 3 is only logged, masked with the track 2 mask, and is never stored.
            if (returnValues.Length > 3 && returnValues[3].Length > 0)
                TriggerEventLog(Level.Warning, "Track3 Data: " + PciDss.MaskTrack2(returnValues[3]));

            // A non-empty fifth field is taken as a failure message and returns false, even though
            // track 1 and track 2 were already stored above.
            if (returnValues.Length >= 5 && returnValues[4].Length > 0)
            {
                TriggerEventLog(Level.Warning, "Response: " + returnValues[4], true);
                return false;
            }

            // Sets InputMode to 2, against the 1 set by the manual entry path in
            // FormAgentXgcdGetCardData.
            _tagsObj.SetIntValue(TagsObject.Element.InputMode, 2);

            return true;
        }

        /// <summary>
        /// Reads the terminal's version fields and stores the unit ID, application and model.
        /// Returns the unit ID, or "" on any failure or when no UNITID field is present.
        /// </summary>
        private string FormAgentXverGetVersion()
        {
            var xverString = "";

            var sendBuffer = new byte[40];
            int sendBufferLength = 0;

            TriggerEventLog(Level.Info, "VeriFoneXPI: XVER Get Version (FormAgent)");

            /* Main command */
            Array.Copy(Encoding.ASCII.GetBytes("XVER"), 0, sendBuffer, sendBufferLength, 4);
            sendBufferLength += 4;

            /* Send command to the terminal */
            if (XpiSendMessage(sendBuffer, sendBufferLength, "XVER Command") == false)
                return "";

            /* Get the response from the terminal */
            var replyMessage = FormAgentRecvMessage(CommandRebootTimeOutValue, "XVER", "XVER Response");
            if (replyMessage == null)
                return "";

            // A reply with nothing after its 5-byte prefix sets TimeoutCancelTransaction to 9 and
            // returns "".
            if (replyMessage.Length < 6)
            {
                _tagsObj.SetIntValue(TagsObject.Element.TimeoutCancelTransaction, 9);
                return "";
            }

            var returnValues = Encoding.ASCII.GetString(replyMessage, 5, replyMessage.Length - 5).Split((char)FS);

            // Each FS-separated field is read as KEY=VALUE; for example "MODEL=X" sets
            // _driverProperties.Model to "X".
            foreach (var version in returnValues)
            {
                TriggerEventLog(Level.Warning, version);

                var splitVersion = version.Split('=');

                // If several UNITID fields arrive, the last one sets both the tag and the returned
                // string.
                if (splitVersion[0] == "UNITID")
                {
                    _tagsObj.SetStringValue(TagsObject.Element.TerminalSerialNumber, splitVersion[1]);
                    xverString = splitVersion[1];
                }
                else if (splitVersion[0] == "APP")
                    _tagsObj.SetStringValue(TagsObject.Element.HostData, splitVersion[1]);

                else if (splitVersion[0] == "MODEL")
                    _driverProperties.Model = splitVersion[1];
            }

            return xverString;
        }

        /// <summary>
        /// Notifies the terminal to proceed to the form identified as the terminal's Idle Form.
        /// Normally this would be used to exit from the "main menu" or other menu form in order
        /// to proceed to the Idle Form whenever processing has been suspended from a menu form.
        /// </summary>
        private bool FormAgentXzzzGoToIdleForm(string idleFormName)
        {
            // Strips a trailing ".FRM" in any letter case, so "IDLE.frm" becomes "IDLE". A name of
            // four characters or fewer, such as ".FRM" itself, is sent unchanged.
            if (idleFormName.Length > 4 && idleFormName.ToUpper(CultureInfo.InvariantCulture).Substring(idleFormName.Length - 4) == ".FRM")
                idleFormName = idleFormName.Substring(0, idleFormName.Length - 4);

            // The form name must fit in 40 bytes together with the four command bytes, two FS
            // bytes and the two-digit code.
            var sendBuffer = new byte[40];
            int sendBufferLength = 0;

            TriggerEventLog(Level.Info, "VeriFoneXPI: XZZZ Go To Idle Form (FormAgent)");

            /* Main command */
            Array.Copy(Encoding.ASCII.GetBytes("XZZZ"), 0, sendBuffer, sendBufferLength, 4);
            sendBufferLength += 4;

            /* Idle form name */
            sendBuffer[sendBufferLength++] = FS;
            Array.Copy(Encoding.ASCII.GetBytes(idleFormName), 0, sendBuffer, sendBufferLength, idleFormName.Length);
            sendBufferLength += idleFormName.Length;

            // 01 is smiley screen, 02 is return idle form
            sendBuffer[sendBufferLength++] = FS;
            // Formats 1 as the two characters "01".
            Array.Copy(Encoding.ASCII.GetBytes(string.Format(CultureInfo.InvariantCulture, "{0:00}", 1)), 0, sendBuffer, sendBufferLength, 2);
            sendBufferLength += 2;

            /* Send command to the terminal */
            if (XpiSendMessage(sendBuffer, sendBufferLength, "XZZZ Command") == false)
                return false;

            /* Get the response from the terminal */
            var replyMessage = FormAgentRecvMessage(5000, "XZZZ", "XZZZ Response");
            if (replyMessage == null)
                return false;

            TriggerEventLog(Level.Warning, "Return Value = " + string.Format(CultureInfo.InvariantCulture, "{0}", _xpiResponseCode), _xpiResponseCode != 1);

            // The form switch counts as successful only when the response code is 1.
            if (_xpiResponseCode != 1)
                return false;

            return true;
        }

        #endregion

        /// <summary>
        /// Loads a file onto the terminal with an external ddl.exe tool that shares the serial
        /// port, then reopens the connection. Returns false when the connection is not serial, when
        /// the tool cannot run, or when it writes anything to standard error.
        /// </summary>
        private bool VeriFoneDdlDownload(string fullFileName)
        {
            bool ddlResult;

            // Returns before touching the port, so a non-serial connection stays open and no
            // download is tried.
            if (_configObj.PINPad.ConnectionType != DeviceConnectionType.SerialPort)
                return false;

            // The port is closed and given a second to be released, because the external tool
            // opens the same serial port itself.
            ClosePort();
            Sleep(1000);

            ddlResult = true;

            try
            {
                using (var ddlProcess = new Process())
                {
                    TriggerEventLog(Level.Info, "VeriFoneXPI: DDL");

                    // ddl.exe must sit in the same folder as the running assembly.
                    var ddlExePath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "ddl.exe");
                    // Keeps only the digits and dots of the configured port name, so "COM3"
                    // becomes "3" for the -p option.
                    var selectedPort = Regex.Replace(_configObj.PINPad.SerialCommPort, @"[^0-9.]", "");
                    // Passes only the file name, at a fixed 115200 baud; the working directory set
                    // below lets the tool find the file.
                    var ddlArguments = string.Format(CultureInfo.InvariantCulture,
                        "-p{0} -b115200 -f\"{1}\"", selectedPort, Path.GetFileName(fullFileName));

                    TriggerEventLog(Level.Warning, ddlExePath + " " + ddlArguments);

                    ddlProcess.StartInfo = new ProcessStartInfo(ddlExePath, ddlArguments);
                    ddlProcess.StartInfo.WorkingDirectory = Path.GetDirectoryName(fullFileName); //Get path without filename at end
                    ddlProcess.StartInfo.UseShellExecute = false;
                    ddlProcess.StartInfo.CreateNoWindow = true;
                    ddlProcess.StartInfo.RedirectStandardOutput = true;
                    ddlProcess.StartInfo.RedirectStandardError = true;
                    // Standard output lines are logged as they arrive on another thread; the final
                    // null line at end of stream logs as "DDL Output: ".
                    ddlProcess.OutputDataReceived += (sender, args) =>
                    {
                        TriggerEventLog(Level.Warning, "DDL Output: " + args.Data);
                    };
                    ddlProcess.Start();
                    ddlProcess.BeginOutputReadLine();

                    // Standard error is read in full only after the process exits, and any text on
                    // it at all marks the download as failed.
                    ddlProcess.WaitForExit();
                    var ddlOutputErrors = ddlProcess.StandardError.ReadToEnd();
                    if (ddlOutputErrors.Length > 0)
                    {
                        TriggerEventLog(Level.Warning, "DDL Output Error: " + ddlOutputErrors);
                        ddlResult = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // A tool that is missing or fails to start ends up here; the port is still
                // reopened below.
                TriggerEventLog(Level.Warning, string.Format(CultureInfo.InvariantCulture, "DDL Exception ({0}): {1}", fullFileName, ex.Message), true);
                ddlResult = false;
            }

            /* Restart connection with the PIN pad */

            if(_configObj.PINPad.ConnectionType == DeviceConnectionType.SerialPort)
            {
                // Reopens the serial port with the driver's baud rate, 8 data bits and no parity,
                // whatever the download result was.
                OpenPort(_configObj.PINPad.SerialCommPort, _driverProperties.BaudRate, 8, Parity.None);
            }
            else if(_configObj.PINPad.ConnectionType == DeviceConnectionType.TCPIP)
            {
                try
                {
                    // This branch builds a new TCP/IP protocol object, hooks up its trace event,
                    // connects, clears its buffer and marks the driver open.
                    _deviceComms = new VeriFoneXPITcpipProtocol();
                    _deviceComms.TraceEvent += TriggerPINPadTraceEvent;

                    _deviceComms.Open(_configObj.PINPad.IPAddress, _configObj.PINPad.IPPort);
                    _deviceComms.ClearBuffer();
                    _open = true;
                }
                catch (Exception ex)
                {
                    // A connection failure is rethrown as PTxCoreException carrying the message
                    // and the exception's type name.
                    throw new PTxCoreException(ex.Message, ex.GetType().Name);
                }
            }

            return ddlResult;
        }

        #region FormAgent

        #region Form Timer Functions

        /// <summary>
        /// The interval is given in seconds and converted to milliseconds; for example, 30 becomes
        /// 30000.
        /// </summary>
        private void FormAgentStartTimer(double interval)
        {
            _formTimer.Interval = interval * 1000;
            _formTimer.Start();
        }

        private void FormAgentStopTimer()
        {
            _formTimer.Stop();
            _formTimer.Enabled = false;
        }

        /// <summary>
        /// Runs when the form timer elapses.
        /// </summary>
        private void FormAgentTimeoutEvent(object obj, ElapsedEventArgs e)
        {
            _formTimer.Enabled = false;
            // Card entry turns a null reply into PINPadEvent.Timeout only when this tag holds 4.
            _tagsObj.SetIntValue(TagsObject.Element.TimeoutCancelTransaction, 4);
            TriggerEventLog(Level.Warning, "Form Timeout", true);

            // Cancels the device link that a form method may be blocked on while it waits for a
            // reply.
            _deviceComms.Cancel();
        }

        #endregion

        /// <summary>
        /// Shows a form with caption texts and, when asked, waits for the first form event that is
        /// not a list position change. The form is shown with one batch of XIFM, one XSPV per text
        /// line and XSFM. A wait ends with the screen cleared; without a wait it returns
        /// UpdateResponse and leaves the form on screen.
        /// </summary>
        private PINPadEvent FormAgentDisplayForm(string formName, string[] textLines, bool waitForKey)
        {
            var vfiBatchCommands = new List<byte[]>();

            // Strips a trailing ".FRM" in any letter case, as in FormAgentXzzzGoToIdleForm.
            if (formName.Length > 4 && formName.ToUpper(CultureInfo.InvariantCulture).Substring(formName.Length - 4) == ".FRM")
                formName = formName.Substring(0, formName.Length - 4);

            //XIFM"FORM1.FRM"
            vfiBatchCommands.Add(Encoding.ASCII.GetBytes(string.Format("XIFM{0}{1}", (char)FS, formName)));

            // Text lines go to control IDs starting at 1, so textLines[0] sets the caption of
            // control 1.
            if (textLines != null)
            {
                for (int i = 0; i < textLines.Length; i++)
                    vfiBatchCommands.Add(Encoding.ASCII.GetBytes(string.Format("XSPV{0}{1}{0}CAPTION{0}STRING{0}{2}", (char)FS, 1 + i, textLines[i])));
            }

            //XSFM"*"
            vfiBatchCommands.Add(Encoding.ASCII.GetBytes(string.Format("XSFM{0}1", (char)FS)));

            // All commands go in one batch, and a batch failure returns Error before anything is
            // waited for.
            if (FormAgentXbatchCommand(vfiBatchCommands) == false)
                return PINPadEvent.Error;

            if (waitForKey == false)
                return PINPadEvent.UpdateResponse;

            /* Wait timeout seconds from now, reset this timer with each new XEVT response received */
            FormAgentStartTimer(_configObj.Terminal.StandardEntryTimeout);

            PINPadEvent response;
            do
            {
                // Each XEVT reply is parsed; UpdateResponse events keep the loop reading.
                byte[] receiveBuffer = FormAgentRecvMessage(0, "XEVT", "XEVT Response");

                // A null reply returns Error at once, without the screen clear below.
                if (receiveBuffer == null) return PINPadEvent.Error;

                response = ParseXevtFormEvent(receiveBuffer);
            } while (response == PINPadEvent.UpdateResponse); //Do not exit form for position changed for list controls

            FormAgentXclsClearScreen();
            return response;
        }

        /// <summary>
        /// Same flow as the text-line overload, but each control carries its own ID and type. Label
        /// controls get a caption through XSPV. Textbox controls get their text through one or more
        /// XATT commands, and any other control type adds no command.
        /// </summary>
        private PINPadEvent FormAgentDisplayForm(string formName, FormAgentControl[] controlFields, bool waitForKey)
        {
            var vfiBatchCommands = new List<byte[]>();

            if (formName.Length > 4 && formName.ToUpper(CultureInfo.InvariantCulture).Substring(formName.Length - 4) == ".FRM")
                formName = formName.Substring(0, formName.Length - 4);

            //XIFM"FORM1.FRM"
            vfiBatchCommands.Add(Encoding.ASCII.GetBytes(string.Format("XIFM{0}{1}", (char)FS, formName)));

            if (controlFields != null)
            {
                foreach (var formAgentControl in controlFields)
                {
                    string commandStr;

                    switch (formAgentControl.Control)
                    {
                        case FormAgentControl.ControlType.Label:
                            commandStr = string.Format("XSPV{0}{1}{0}CAPTION{0}STRING{0}{2}", (char)FS, formAgentControl.ControlId, formAgentControl.Text);
                            vfiBatchCommands.Add(Encoding.ASCII.GetBytes(commandStr));
                            break;
                        case FormAgentControl.ControlType.Textbox:

                            int formTextPosition = 0;
                            // Textbox text is sent in pieces of at most 1024 characters; for
                            // example, 2500 characters give pieces of 1024, 1024 and 452. An empty
                            // text sends no XATT at all.
                            while (formTextPosition < formAgentControl.Text.Length)
                            {
                                int formTextTempLength = 0;
                                if (formAgentControl.Text.Length - formTextPosition > 1024)
                                    formTextTempLength = 1024;
                                else
                                    formTextTempLength = formAgentControl.Text.Length - formTextPosition;

                                commandStr = string.Format("XATT{0}{1}{0}{2}", (char)FS, formAgentControl.ControlId, formAgentControl.Text.Substring(formTextPosition, formTextTempLength));
                                vfiBatchCommands.Add(Encoding.ASCII.GetBytes(commandStr));
                                formTextPosition += formTextTempLength;
                            }
                            break;
                    }
                }
            }

            //XSFM"*"
            vfiBatchCommands.Add(Encoding.ASCII.GetBytes(string.Format("XSFM{0}1", (char)FS)));

            if (FormAgentXbatchCommand(vfiBatchCommands) == false)
                return PINPadEvent.Error;

            if (waitForKey == false)
                return PINPadEvent.UpdateResponse;


            // Wait timeout seconds from now, reset this timer with each new XEVT response received 
            FormAgentStartTimer(_configObj.Terminal.StandardEntryTimeout);

            PINPadEvent response;
            do
            {
                byte[] receiveBuffer = FormAgentRecvMessage(0, "XEVT", "XEVT Response");

                if (receiveBuffer == null) return PINPadEvent.Error;

                response = ParseXevtFormEvent(receiveBuffer);
            } while (response == PINPadEvent.UpdateResponse); //Do not exit form for position changed for list controls

            FormAgentXclsClearScreen();
            return response;
        }

        /// <summary>
        /// Display a card entry form to the PIN pad, wait for card data.
        /// </summary>
        /// <param name="formName">Name of the Form, ".frm" at the end of the form name will automatically be truncated</param>
        /// <param name="textLines">Text Items to display on the form, these are "Labels" in VeriFone terminology - or null for no text items</param>
        private PINPadEvent FormAgentDisplayCardEntryForm(string formName, string[] textLines)
        {
            // Builds the same XIFM, XSPV and XSFM batch as FormAgentDisplayForm, then waits for
            // card data under the card entry timeout.
            var vfiBatchCommands = new List<byte[]>();

            if (formName.Length > 4 && formName.ToUpper(CultureInfo.InvariantCulture).Substring(formName.Length - 4) == ".FRM")
                formName = formName.Substring(0, formName.Length - 4);

            //XIFM"FORM1.FRM"
            vfiBatchCommands.Add(Encoding.ASCII.GetBytes(string.Format("XIFM{0}{1}", (char)FS, formName)));

            if (textLines != null)
            {
                for (int i = 0; i < textLines.Length; i++)
                    vfiBatchCommands.Add(Encoding.ASCII.GetBytes(string.Format("XSPV{0}{1}{0}CAPTION{0}STRING{0}{2}", (char)FS, 1 + i, textLines[i])));
            }

            //XSFM"*"
            vfiBatchCommands.Add(Encoding.ASCII.GetBytes(string.Format("XSFM{0}1", (char)FS)));

            if (FormAgentXbatchCommand(vfiBatchCommands) == false)
                return PINPadEvent.Error;

            /* Wait timeout seconds from now, reset this timer with each new XEVT response received */
            FormAgentStartTimer(_configObj.Terminal.CardEntryTimeout);

            // Track data is requested right after the form is shown; any result other than Accept
            // is returned as it is, without clearing the screen.
            var q13Response = FormAgentQ13GetTrackData();

            if (q13Response != PINPadEvent.Accept)
                return q13Response;

            /* Get the response from the terminal */
            var replyMessage = XpiRecvMessage(0, "", "");

            if (replyMessage == null)
            {
                // A null reply after the form timer fired, which set this tag to 4, is reported as
                // Timeout rather than Error.
                if (_tagsObj.GetIntValue(TagsObject.Element.TimeoutCancelTransaction) == 4)
                    return PINPadEvent.Timeout;

                return PINPadEvent.Error;
            }

            // An "81" reply carries the card result; it is removed from the receive buffer
            // together with three more bytes and acknowledged before parsing.
            if (replyMessage.Length >= 2 && Encoding.ASCII.GetString(replyMessage, 0, 2) == "81")
            {
                TriggerEventLog(Level.Info, "VeriFoneXPI: 81 Response");

                _deviceComms.RemoveFromReceiveBuffer(replyMessage.Length + 3, "82 Response");

                XpiSendChar(VeriFoneXPIProtocol.ACK);

                // The response code is the ASCII digit at byte 3; for example '1' (0x31) gives 1.
                _xpiResponseCode = replyMessage[3] - 0x30;

                q13Response = Parse81Response(replyMessage);
            }
            // An XEVT reply means a form event arrived instead of card data; its code is the digit
            // at byte 5, and the card session is cancelled after the event is parsed.
            if (replyMessage.Length >= 4 && Encoding.ASCII.GetString(replyMessage, 0, 4) == "XEVT")
            {
                TriggerEventLog(Level.Info, "VeriFoneXPI: XEVT Response");
                _deviceComms.RemoveFromReceiveBuffer(replyMessage.Length + 3, "XEVT Response");

                XpiSendChar(VeriFoneXPIProtocol.ACK);

                _xpiResponseCode = replyMessage[5] - 0x30;

                q13Response = ParseXevtFormEvent(replyMessage);

                FormAgent72CancelSession();
            }

            // If the reply starts with neither "81" nor "XEVT", q13Response stays Accept and the
            // screen is still cleared.
            FormAgentXclsClearScreen();

            return q13Response;
        }

        /// <summary>
        /// Shows a form with caption texts and then runs the signature request under the standard
        /// entry timeout. The screen is cleared whatever the signature step returns, except when
        /// the form batch itself fails.
        /// </summary>
        private PINPadEvent FormAgentDisplaySignatureForm(string formName, string[] textLines)
        {
            var vfiBatchCommands = new List<byte[]>();

            if (formName.Length > 4 && formName.ToUpper(CultureInfo.InvariantCulture).Substring(formName.Length - 4) == ".FRM")
                formName = formName.Substring(0, formName.Length - 4);

            // XIFM"FORM1.FRM"
            vfiBatchCommands.Add(Encoding.ASCII.GetBytes(string.Format("XIFM{0}{1}", (char)FS, formName)));

            if (textLines != null)
            {
                for (int i = 0; i < textLines.Length; i++)
                    vfiBatchCommands.Add(Encoding.ASCII.GetBytes(string.Format("XSPV{0}{1}{0}CAPTION{0}STRING{0}{2}", (char)FS, 1 + i, textLines[i])));
            }

            // XSFM"*"
            vfiBatchCommands.Add(Encoding.ASCII.GetBytes(string.Format("XSFM{0}1", (char)FS)));

            if (FormAgentXbatchCommand(vfiBatchCommands) == false)
                return PINPadEvent.Error;

            /* Wait timeout seconds from now, reset this timer with each new XEVT response received */
            FormAgentStartTimer(_configObj.Terminal.StandardEntryTimeout);

            // Any result of the signature request is returned once the screen is cleared.
            var s00Response = FormAgentS00RequestSignature();

            FormAgentXclsClearScreen();
            return s00Response;
        }

        /// <summary>
        /// Copies a file from the drivers folder onto the terminal, under the same file name. It
        /// opens a stored file, sends the data, then closes the stored file, in that order.
        /// </summary>
        private bool FormAgentLoadFileFromLocalFile(string localFileName)
        {
            var localPath = PTxCoreProperties.DriversFolder;
            // The names are joined with no separator added, so DriversFolder must end with one for
            // the path to resolve.
            localFileName = localPath + localFileName;

            var remoteFileName = Path.GetFileName(localFileName);

            // A missing file is logged and reported as success, so callers carry on without it.
            if (File.Exists(localFileName) == false)
            {
                TriggerEventLog(Level.Info, "XPI_LoadFile_FromLocalFile - File Missing: " + localFileName, true);
                return true;
            }

            // Read local file
            byte[] buffer = null;
            try
            {
                using (var stream = new FileStream(localFileName, FileMode.Open, FileAccess.Read))
                {
                    var reader = new BinaryReader(stream);
                    // The file size is cast to int, so the whole file is read into memory in one
                    // buffer.
                    var fileSize = (int)(new FileInfo(localFileName).Length);
                    buffer = reader.ReadBytes(fileSize);
                }
            }
            catch (Exception ex)
            {
                TriggerEventLog(Level.Warning, Message.GetOperatorText(Message.OperatorMessageID.TERMINAL_DOWNLOAD_FAILED) + "(" + localFileName + "): " + ex.Message, true);
                return false;
            }

            // This reserve line length is used to specifically access a particular line number (line = length*[linecount] + 1)
            const int fileReserveLineLength = 480;

            // XPI_SflStoreFile, store file to terminal
            if (FormAgentSflStoreFile(remoteFileName, buffer.Length, fileReserveLineLength, true) == false)
                return false;

            // XPI_DatTransmitData, add file data to stored file
            if (FormAgentXdatTransmitData(fileReserveLineLength, buffer.Length, buffer) == false)
                return false;

            // XPI_SflStoreFile, close store file command
            if (FormAgentSflStoreFile("", 0, 0, false) == false)
                return false;

            return true;
        }

        /// <summary>
        /// Writes a tag byte, a length byte and at most one value byte, and returns the next free
        /// index so calls can be chained into one buffer.
        /// </summary>
        private static int AddTagLengthValue(byte tag, int length, byte value, byte[] buffer, int index)
        {
            buffer[index++] = tag;
            // The length is written as a single byte, so callers must keep it within 0 to 255.
            buffer[index++] = (byte)length;

            // A length of 0 writes only the tag and length bytes.
            if (length > 0)
                buffer[index++] = value;

            return index;
        }

        /// <summary>
        /// Same as the single-byte form, but copies length bytes from value; value must hold at
        /// least length bytes, and buffer must have room for length + 2 more.
        /// </summary>
        private static int AddTagLengthValue(byte tag, int length, byte[] value, byte[] buffer, int index)
        {
            buffer[index++] = tag;
            buffer[index++] = (byte)length;

            if (length > 0)
            {
                Array.Copy(value, 0, buffer, index, length);

                index += length;
            }

            return index;
        }


        /// <summary>
        /// Parses BER-style TLV items from tlvBuffer between startIndex and startIndex +
        /// bufferLength, clamped to the array's end. It stops quietly at the first item that is cut
        /// short and returns the items parsed until then.
        /// </summary>
        private static List<TLV> ParseTLVBuffer(byte[] tlvBuffer, int startIndex, int bufferLength)
        {
            var tlvList = new List<TLV>();
            int index = startIndex;
            int endIndex = Math.Min(startIndex + bufferLength, tlvBuffer.Length);

            while (index < endIndex)
            {
                var tlv = new TLV();

                // Bytes 9F A0 start a three-byte tag; a first byte whose low five bits are all set
                // starts a two-byte tag, for example 9F 02 gives 0x9F02; any other byte, such as
                // 5A, is a one-byte tag.
                if (index + 1 < endIndex && tlvBuffer[index] == 0x9F && tlvBuffer[index + 1] == 0xA0) // tag is 3 bytes
                {
                    if (index + 3 > endIndex)
                        break;
                    tlv.tag = (tlvBuffer[index++] << 16) + (tlvBuffer[index++] << 8) + (tlvBuffer[index++]);
                }
                else if ((tlvBuffer[index] & 0x1f) == 0x1f) // tag is 2 bytes
                {
                    if (index + 2 > endIndex)
                        break;
                    tlv.tag = (((tlvBuffer[index++])) << 8) + (tlvBuffer[index++]);
                }
                else // tag is 1 byte
                    tlv.tag = tlvBuffer[index++];

                // A tag with no length byte after it ends the parse.
                if (index >= endIndex)
                    break;

                // A length byte of 0x81 takes the next byte as the length, and 0x82 takes the next
                // two bytes high byte first, so 82 01 04 gives 260. Any other byte is taken as the
                // length itself.
                if (tlvBuffer[index] == 0x81)
                {
                    if (index + 2 > endIndex)
                        break;
                    index++;
                    tlv.length = tlvBuffer[index++];
                }
                else if (tlvBuffer[index] == 0x82)
                {
                    if (index + 3 > endIndex)
                        break;
                    index++;
                    tlv.length = (tlvBuffer[index++] << 8) + tlvBuffer[index++];
                }
                else
                    tlv.length = tlvBuffer[index++];

                // A value running past the end ends the parse, so that item is left out of the
                // list.
                if (tlv.length > endIndex - index)
                    break;

                tlv.value = new byte[tlv.length];
                Array.Copy(tlvBuffer, index, tlv.value, 0, tlv.length);
                index += tlv.length;

                tlvList.Add(tlv);
            }

            // An empty or fully truncated range gives an empty list, never null.
            return tlvList;
        }

        #endregion
    }
}
