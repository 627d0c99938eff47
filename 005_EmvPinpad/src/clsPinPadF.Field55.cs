/*
 * Parses and rebuilds the hex-encoded EMV tag-length-value string carried as field 55.
 * analysisField55 splits an input string into clsTag entries in the shared field55Tags list.
 * buildField55 walks that list, keeps the tags allowed for the given step, contact mode and brand,
 * and reassembles them through addToField55. The lookups read the same list, so they see only what
 * the latest analysisField55 call stored. Problems are recorded on dal (emptyTags, notCorrectTags,
 * sException), and viewTags reports them; the rest of the class answers engine and host driver
 * callbacks.
 */
using System;
using System.Text;
using TELNOVO.PaymentTransactionEngine;
using TELNOVO.PaymentTransactionEngine.HostDrivers;
using System.Linq;

namespace EmvPinpad
{
    public partial class clsPinPadF
    {
        /// <summary>
        /// Returns the concatenation of name, length and value for each kept tag, in list order, or
        /// "" when the list is null or empty. Which tags are kept depends on step, contact and
        /// brand as the switch below decides; brand is cast to ModelData.Brand.
        /// </summary>
        public string buildField55(string step, bool contact, int brand)
        {
            string sField55 = "";
            try
            {
                bool notEmpty = false;
                int i;

                //field55	: set initialize value "" after build Field55
                if (field55Tags == null || field55Tags.Count <= 0)
                {
                    return sField55;
                }

                for (i = 0; i < field55Tags.Count; i++)
                {
                    notEmpty = false;
                    // Names are matched trimmed and uppercased. Any name not listed, including the
                    // "-2" names analysisField55 gives to repeated tags, reaches the default case
                    // and is dropped.
                    switch (((clsTag)field55Tags[i]).sName.Trim().ToUpper())
                    {
                        //common
                        case "82":  //Application Interchange Profile
                        case "84":  //ADF Name
                        case "95":  //Terminal Verification Result
                        case "5A":  //Application PAN
                        case "9A":  //Transaction Date
                        case "9B":  //Transaction Status
                        case "9C":  //Transaction Type
                        case "9F02":	//Amount Authorized
                        case "9F03":	//Amount Other
                        case "9F07":	//Application Usage Control
                        case "9F08":	//Application Version Number
                        case "9F09":	//Terminal AD Version Number
                        case "9F10":	//Issuer Application Data
                        case "9F26":	//Application Cryptogram
                        case "9F27":	//Cryptogram Information Data
                        case "9F33":	//Terminal Capability
                        case "9F34":	//Cardholder Verification Method
                        case "9F35":	//Terminal Type
                        case "9F36":	//Application Transaction Counter
                        case "9F37":	//Unpredictable number
                        case "9F39":	//POS Entry Mode
                        case "9F40":	//Additional Terminal Capabilities
                        case "9F1A":    //Terminal Country Code
                        case "5F34":    //application pan sequence number
                        case "5F2A":	//Terminal Currency Code
                            notEmpty = true;
                            break;
                        //non contact
                        case "9F21":	//Transaction Time
                        case "5F24":	//Card Expiration Date
                            // step is trimmed and compared case-insensitively, so " TRAN " also
                            // keeps these two tags; any other step drops them, whatever contact
                            // and brand are.
                            if (step.Trim().ToLower().Equals("tran"))
                            {
                                notEmpty = true;
                            }
                            else
                            {
                                notEmpty = false;
                            }
                            break;
                        //contact
                        case "9F0D":	//IAC Default
                        case "9F0E":	//IAC Denial
                        case "9F0F":	//IAC Online
                            // Kept only on a contact read whose brand is not SB.
                            if (!contact || ((ModelData.Brand)brand).Equals(ModelData.Brand.SB))
                            {
                                notEmpty = false;
                            }
                            else
                            {
                                notEmpty = true;
                            }
                            break;
                        case "9F06":	//AID
                        case "9F1E":	//InterfaceDevieSerialNumber
                            // The reverse of the case above: kept only on a contact read whose
                            // brand is SB.
                            if (!contact || !((ModelData.Brand)brand).Equals(ModelData.Brand.SB))
                            {
                                notEmpty = false;
                            }
                            else
                            {
                                notEmpty = true;
                            }
                            break;
                        case "9F5B":	//Card Result
                            // All three must hold: contact, brand SB and step "tran".
                            if (!contact || !((ModelData.Brand)brand).Equals(ModelData.Brand.SB) || !step.Trim().ToLower().Equals("tran"))
                            {
                                notEmpty = false;
                            }
                            else
                            {
                                notEmpty = true;
                            }
                            break;
                        //spe
                        case "9F66":	//TTQ
                        case "9F6E":    //Form Factor Indicator
                        case "9F7C":    //Customer Exclusive Data
                            // Kept only on a contactless read (contact false) with brand VISA
                            // during the "tran" step.
                            if (contact || !((ModelData.Brand)brand).Equals(ModelData.Brand.VISA) || !step.Trim().ToLower().Equals("tran"))
                            {
                                notEmpty = false;
                            }
                            else
                            {
                                notEmpty = true;
                            }
                            break;
                        default:
                            notEmpty = false;
                            break;
                    }
                    // Kept tags go through addToField55, which may still skip them and log them on
                    // dal instead of appending.
                    if (notEmpty)
                    {
                        //assemble
                        addToField55(ref sField55, ((clsTag)field55Tags[i]).sName, ((clsTag)field55Tags[i]).sLen, ((clsTag)field55Tags[i]).sValue, ((clsTag)field55Tags[i]).broaden);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return sField55;
        }

        /// <summary>
        /// tagLen is a decimal count of hex characters, as analysisField55 stores it in sLen. A
        /// blank value is not appended; its name plus a comma goes to dal.emptyTags. Example
        /// without broaden: tagLen "12", value "000000001000" gives length 12/2 = 6, so "9F02" +
        /// "06" + value is appended. A non-numeric tagLen throws, and the exception is logged and
        /// rethrown.
        /// </summary>
        private void addToField55(ref string sField55, string tagName, string tagLen, string tagValue, bool broaden)
        {
            try
            {
                string sTagValue = "";
                if (!tagValue.Trim().Equals(""))
                {
                    int nTagValue_Len = Convert.ToInt32(tagLen);
                    //when tag len is not multiple of 2, fill this with 0
                    if (nTagValue_Len % 2 == 1)
                    {
                        // An odd character count is rounded up and the value left-padded with one
                        // '0'. Example: tagLen "3", value "ABC" becomes "0ABC" with count 4, so
                        // the length written is "02".
                        nTagValue_Len++;
                        tagValue = tagValue.PadLeft(Convert.ToInt32(tagLen) + 1, '0');
                    }

                    if (broaden)
                    {
                        // In broaden mode, each value character becomes one two-digit hex byte
                        // through broadenTagValue, and the count itself, not half of it, is
                        // written as the length.
                        tagLen = convertIntToHex(nTagValue_Len);
                        sTagValue = broadenTagValue(tagValue);
                    }
                    else
                    {
                        // Values with a character above 'F' cannot be sent as raw hex. They are
                        // listed in dal.notCorrectTags as name(value), and nothing is appended.
                        if (tagValueContainSpecialChar(tagValue))
                        {
                            dal.notCorrectTags += tagName + "(" + tagValue + "),";
                            return;
                        }

                        // Two hex characters make one byte, so the length byte is half the
                        // character count.
                        tagLen = convertIntToHex(nTagValue_Len / 2);
                        sTagValue = tagValue;
                    }

                    // sField55 is passed by ref, so each call extends the caller's string in
                    // place.
                    sField55 = sField55 + tagName + tagLen + sTagValue;
                }
                else
                {
                    dal.emptyTags = dal.emptyTags + tagName + ",";
                }
            }
            catch (Exception af)
            {
                writeToLog("Exception : addToField55 function - " + af.Message);
                throw;
            }
        }

        /// <summary>
        /// Turns a hex string into text: each pair of characters is parsed as one byte, and a
        /// trailing odd character is ignored. If any byte lies in 0xE0 to 0xFA, the bytes are
        /// decoded with the platform default encoding, otherwise as ASCII.
        /// </summary>
        private string shrinkTagValue(string s)
        {
            try
            {
                bool bFirstValue = false;
                string sReturnStr = "";
                byte[] bData = new byte[(s.Length / 2)];
                for (int i = 0; i < bData.Length; i++)
                {
                    bData[i] = Convert.ToByte(s.Substring(i * 2, 2), 16);

                    // One byte in this range is enough to switch the whole value to the default
                    // encoding.
                    if (bData[i] >= 0xe0 && bData[i] <= 0xfa && !bFirstValue)
                    {
                        bFirstValue = true;
                    }
                }
                if (bFirstValue)
                {
                    sReturnStr = Encoding.Default.GetString(bData);
                }
                else
                {
                    sReturnStr = Encoding.ASCII.GetString(bData);
                }

                //re-check
                for (int i = 0; i < sReturnStr.Length; i++)
                {
                    // The result must be letters and digits only. Example: "4142" gives "AB", but
                    // "4120" gives "A " with a space, so "" is returned.
                    if (!char.IsLetterOrDigit(sReturnStr, i))
                    {
                        sReturnStr = "";
                        break;
                    }
                }

                return sReturnStr;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The reverse of shrinkTagValue: each character is written as its code in hex, after two
        /// adjustments that keep the code within one byte.
        /// </summary>
        private string broadenTagValue(string s)
        {
            try
            {
                string sReturnStr = "";
                char cData;
                for (int i = 0; i < s.Length; i++)
                {
                    cData = Convert.ToChar(s.Substring(i, 1));

                    //when cData is greater than 0x4F0, shift it down by 0x4F0;
                    if (Convert.ToInt32(cData) > 0x4F0)
                    {
                        // Example: code 0x530 is above 0x4F0, so it becomes 0x40 and is written
                        // "40"; plain 'A' (0x41) is written "41" unchanged.
                        cData = Convert.ToChar(Convert.ToInt32(cData) - 0x4F0);
                    }

                    //when cData is greater than FF, cData = FF;
                    if (Convert.ToInt32(cData) > 0xFF)
                    {
                        // Codes still above 0xFF, that is 0x100 to 0x4F0, are clamped to 0xFF.
                        cData = Convert.ToChar(0xFF);
                    }

                    // The char converts implicitly to its int code here.
                    sReturnStr += convertIntToHex(cData);
                }

                return sReturnStr;
            }
            catch (Exception ag)
            {
                writeToLog("Exception : broadenTagValue function - " + ag.Message);
                throw;
            }
        }

        /// <summary>
        /// True as soon as one character has a code above 'F', such as a lowercase letter or G to
        /// Z; digits, A to F and punctuation below 'F' pass.
        /// </summary>
        private bool tagValueContainSpecialChar(string s)
        {
            char cData;
            bool bResult = false;
            for (int i = 0; i < s.Length; i++)
            {
                cData = Convert.ToChar(s.Substring(i, 1));
                if (cData > '\x0046') //'F' = 0x0046
                {
                    bResult = true;
                    break;
                }
            }
            return bResult;
        }

        /// <summary>
        /// Uppercase hex, padded to at least two digits: 8 gives "08", 255 gives "FF", and 300
        /// gives "12C" with three digits.
        /// </summary>
        private string convertIntToHex(int i)
        {
            return i.ToString("X").PadLeft(2, '0');
        }

        /// <summary>
        /// True only if the first seven entries of dal.ashreas are zero; the array must have at
        /// least seven entries or indexing throws.
        /// </summary>
        public bool isAshReasonEmpty()
        {
            for (int i = 0; i < 7; i++)
            {
                if (dal.ashreas[i] != 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Replaces the contents of field55Tags with the tags parsed from s and sets bResult to
        /// true. On any parse error bResult becomes false and dal.sException holds the last name,
        /// length and value read. Tags parsed before the error stay in the list.
        /// </summary>
        public void analysisField55(string s, ref bool bResult)
        {
            clsTag objTag = new clsTag();

            bResult = true;
            field55Tags.Clear();

            string tagName = "";
            string tagLen = "";
            string tagValue = "";

            try
            {
                // The body advances i past each whole tag, leaving it on the tag's last character
                // so the loop's i++ lands on the next name. Example "82021980": name "82", length
                // 2 bytes, sLen "04", value "1980", and i ends at 7, then 8.
                for (int i = 0; i < s.Length - 1; i++)
                {
                    clsTag objTagThis = new clsTag();

                    //tag name
                    tagName = s.Substring(i, 2);
                    // A second character "F" marks a four-character name such as "9F02" or "5F2A";
                    // "4F" is excepted and stays two characters.
                    if ((tagName.Substring(1, 1).Equals("F")) && (!tagName.Equals("4F")))
                    {
                        tagName = s.Substring(i, 4);
                        i += 4;
                    }
                    else
                    {
                        i += 2;
                    }
                    objTagThis.sName = tagName;

                    //tag len
                    tagLen = Convert.ToInt32(s.Substring(i, 2), 16).ToString().PadLeft(2, '0');
                    i += 2;
                    // The length byte is read as hex into a decimal string ("0C" gives "12"), and
                    // sLen stores twice that, the count of hex characters in the value; only a
                    // single length byte is read.
                    objTagThis.sLen = (Convert.ToInt32(tagLen) * 2).ToString().PadLeft(2, '0');
                    // After this, tagLen only appears in the error message.
                    if (Convert.ToInt32(tagLen) % 2 == 1)
                    {
                        tagLen = (Convert.ToInt32(tagLen) + 1).ToString();
                    }

                    //tag value
                    tagValue = s.Substring(i, Convert.ToInt32(objTagThis.sLen));
                    // Stops one short so the for loop's increment moves onto the next tag.
                    i += (Convert.ToInt32(objTagThis.sLen) - 1);
                    // broaden comes from the new clsTag, not from the input, so this branch
                    // follows clsTag's own setting.
                    if (objTagThis.broaden)
                    {
                        objTagThis.sValue = shrinkTagValue(tagValue);
                    }
                    else
                    {
                        objTagThis.sValue = tagValue;
                    }

                    //check duplicated tag in field 55
                    objTag = getTagObj(objTagThis.sName);
                    // A blank name from getTagObj means not found. Every later repeat of a name is
                    // stored as name + "-2", so a third copy also gets "-2", and buildField55
                    // drops these names.
                    if (!objTag.sName.Trim().Equals(""))
                    {
                        objTagThis.sName = objTagThis.sName + "-2";
                    }

                    field55Tags.Add(objTagThis);
                }
            }
            catch (Exception ex)
            {
                // Errors are not rethrown; callers must check bResult.
                bResult = false;

                dal.sException = "Error in Field55 - TagName:" + tagName + " TagLen:" + tagLen + " TagValue:" + tagValue + " , " + ex.Message;
                writeToLog("Exception : analysisField55 function - " + dal.sException);
            }
        }

        /// <summary>
        /// Case-insensitive, trimmed match. Returns the trimmed value of the first match, or ""
        /// when there is no list, no match, or an exception.
        /// </summary>
        public string getSTagValue(string sTagName)
        {
            string findValue = "";
            try
            {
                if (field55Tags == null || field55Tags.Count <= 0)
                {
                    return findValue;
                }

                for (int i = 0; i < field55Tags.Count; i++)
                {
                    if (sTagName.Trim().ToUpper().Equals(((clsTag)field55Tags[i]).sName.Trim().ToUpper()))
                    {
                        findValue = ((clsTag)field55Tags[i]).sValue.Trim();
                        break;
                    }
                }
            }
            catch
            {
                return findValue;
            }
            return findValue;
        }

        /// <summary>
        /// Returns the first entry with a matching name, or a new clsTag when none matches;
        /// analysisField55 tests the result's sName for blank to tell the two apart.
        /// </summary>
        public clsTag getTagObj(string sTagName)
        {
            clsTag findObject = new clsTag();
            try
            {
                if (field55Tags == null || field55Tags.Count <= 0)
                {
                    return findObject;
                }

                for (int i = 0; i < field55Tags.Count; i++)
                {
                    if (sTagName.Trim().ToUpper().Equals(((clsTag)field55Tags[i]).sName.Trim().ToUpper()))
                    {
                        findObject = ((clsTag)field55Tags[i]);
                        break;
                    }
                }
            }
            catch
            {
                return findObject;
            }
            return findObject;
        }

        /// <summary>
        /// Parses s and lists each tag as "name (sLen) value,". The empty and wrong tag lists come
        /// from dal, which addToField55 fills during buildField55. They are not reset here, so they
        /// reflect earlier builds, not this parse.
        /// </summary>
        public string viewTags(string s, ref bool bResult)
        {
            //build screen string

            string sTags = "";
            analysisField55(s, ref bResult);

            if (field55Tags == null || field55Tags.Count == 0)
            {
                return sTags;
            }

            try
            {
                foreach (clsTag tagItem in field55Tags)
                {
                    sTags += tagItem.sName + " (" + tagItem.sLen + ") " + tagItem.sValue + ",";
                }
                // Appended only when earlier builds left names in these lists.
                if (!dal.emptyTags.Equals(""))
                {
                    sTags += " ** EmptyTags :" + dal.emptyTags;
                }
                if (!dal.notCorrectTags.Equals(""))
                {
                    sTags += " ** WrongTags :" + dal.notCorrectTags;
                }
            }
            catch
            {
                throw;
            }
            return sTags;
        }
        #region event handle function
        public void SerialDataReceivedAction(object sender, SerialDataReceivedLogEventArgs e)
        {
            lock (this)
            {
            }
        }
        public void SerialDataSentAction(object sender, SerialDataSentLogEventArgs e)
        {
            lock (this)
            {
            }
        }

        /// <summary>
        /// Keeps the latest POS display text in dal.sException, under the same lock as the other
        /// handlers.
        /// </summary>
        private void PosDisplayEventHandler(object sender, PosDisplayEventArgs Event)
        {
            lock (this)
            {
                dal.sException = Event.Text;
            }
        }

        /// <summary>
        /// Answers the engine's request for a single element by writing a fixed literal into
        /// e.TagData; elements not listed leave TagData as it was.
        /// </summary>
        private void CallbackEventHandler(object sender, EngineCallbackEventArgs e)
        {
            switch (e.TagRequired)
            {
                case TagsObject.Element.PAN:
                    e.TagData = "4788250000028291";
                    break;
                case TagsObject.Element.ExpirationDate:
                    e.TagData = "1512";
                    break;

                //unione continua
                case TagsObject.Element.AuthorizationCode:
                    e.TagData = "A12345"; // authorization code
                    //request user to input authcode, and pass it in the value of e.TagData
                    break;


                //evtetec additions
                case TagsObject.Element.AddressLine1:  //address line 1
                    e.TagData = "90210";
                    break;
                case TagsObject.Element.AddressLine2:  //address line 2  - ya lo tenemos usamos el que captura Verifone
                    e.TagData = "123 Main St";
                    break;
                case TagsObject.Element.Cvv2:  //cvv2 - ya lo tenemos usamos el que captura Verifone
                    e.TagData = "123";
                    break;

                case TagsObject.Element.Installments:  //numbero de cuotas
                    e.TagData = "2".ToString();
                    break;

            }
        }
        /// <summary>
        /// Allows the transaction only for OkToSend; RetryOnFail and every other callback type set
        /// AllowTxn to false, so nothing is retried.
        /// </summary>
        private void HostDriverCallbackEventHandler(object sender,
            HostDriverCallbackEventArgs e)
        {
            switch (e.Callback)
            {
                case HostDriverCallbackEventArgs.CallbackType.OkToSend:
                    e.AllowTxn = true;
                    break;

                case HostDriverCallbackEventArgs.CallbackType.RetryOnFail:
                default:
                    e.AllowTxn = false;
                    // At this point, you would prompt the user to determine if
                    // they wish to retry the transaction
                    break;
            }
        }

        private void HostTraceEventHandler(object sender, TraceEventArgs e)
        {
            lock (this)
            {
            }
        }

        private void PINPadTraceEventHandler(object sender, TraceEventArgs e)
        {
            lock (this)
            {
            }
        }

        private void ReaderTraceEventHandler(object sender, TraceEventArgs e)
        {
            lock (this)
            {
            }
        }

        #endregion
    }
}
