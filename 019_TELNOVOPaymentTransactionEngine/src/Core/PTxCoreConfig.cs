/*
 * Holds the engine's configuration and fills it from three XML files. LoadFromFile reads the
 * settings file into a separate object and copies its sections across. It keeps the CA keys
 * already held, because the settings file never carries them. LoadCaKeysFromFile and
 * LoadBinTableFromFile fill their XmlIgnore lists from their own files, so the CA keys can be
 * loaded before or after the settings. All three loaders go through Load<T>, which turns any
 * failure into a PTxCoreException. The GetBinRange look-ups then scan BinTable row by row.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

using TELNOVO.PaymentTransactionEngine.HostDrivers;
using TELNOVO.PaymentTransactionEngine.PINPadDrivers;

namespace TELNOVO.PaymentTransactionEngine
{
    /// <summary>
    /// The engine's configuration: the settings file (sections PINPad, Host, Merchant, Terminal,
    /// EMV, Contactless, CommsAgent under the root the caller names), the CA keys file and the BIN
    /// table file, each an XML file read by the XmlSerializer.
    /// </summary>
    public class PTxCoreConfig
    {
        public PTxCoreConfigPINPad PINPad = new PTxCoreConfigPINPad();
        public PTxCoreConfigHost Host = new PTxCoreConfigHost();
        public PTxCoreConfigMerchant Merchant = new PTxCoreConfigMerchant();
        public PTxCoreConfigTerminal Terminal = new PTxCoreConfigTerminal();
        public PTxCoreConfigEMV EMV = new PTxCoreConfigEMV();
        public PTxCoreConfigContactless Contactless = new PTxCoreConfigContactless();
        public PTxCoreConfigCommsAgent CommsAgent = new PTxCoreConfigCommsAgent();

        /// <summary>
        /// XmlIgnore keeps the settings file from filling this list; only LoadBinTableFromFile
        /// replaces it, and LoadFromFile leaves it as it is.
        /// </summary>
        [XmlIgnore]
        public List<PTxCoreConfigBinRange> BinTable = new List<PTxCoreConfigBinRange>();

        /// <summary>
        /// Reads the settings sections. A missing file, another root or bad XML throws
        /// PTxCoreException and leaves the configuration as it was.
        /// </summary>
        public void LoadFromFile(string fileName, string rootName)
        {
            // Reading into a separate object means a throw here happens before any section of this
            // object is replaced.
            PTxCoreConfig loaded = Load<PTxCoreConfig>(fileName, rootName, Message.OperatorMessageID.LOAD_CONFIG_FILE_ERROR);
            PINPad = loaded.PINPad;
            Host = loaded.Host;
            Merchant = loaded.Merchant;
            Terminal = loaded.Terminal;
            // The loaded EMV section always has an empty CaKeys list, since that list is
            // XmlIgnore. Carrying the current list over keeps keys loaded earlier from being
            // dropped.
            List<PTxCoreConfigCaKey> caKeys = EMV.CaKeys;
            EMV = loaded.EMV;
            EMV.CaKeys = caKeys;
            Contactless = loaded.Contactless;
            CommsAgent = loaded.CommsAgent;
        }

        public void LoadCaKeysFromFile(string fileName, string rootName)
        {
            // The list is assigned before the empty check, so when the file holds no keys,
            // EMV.CaKeys is left empty and the method then throws.
            EMV.CaKeys = Load<List<PTxCoreConfigCaKey>>(fileName, rootName, Message.OperatorMessageID.LOAD_CAKEY_FILE_ERROR);
            if (EMV.CaKeys.Count == 0)
                throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.CAKEY_LIST_EMPTY) + ": " + fileName);
        }

        public void LoadBinTableFromFile(string fileName, string rootName)
        {
            // The whole table is replaced. An empty list makes every GetBinRange look-up return
            // -1.
            BinTable = Load<List<PTxCoreConfigBinRange>>(fileName, rootName, Message.OperatorMessageID.LOAD_BINTABLE_FILE_ERROR);
        }

        private static T Load<T>(string fileName, string rootName, Message.OperatorMessageID errorId)
        {
            try
            {
                using (var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    // The XmlRootAttribute makes the serializer expect the caller's root element
                    // name. Any other root makes Deserialize throw, and the catch below handles
                    // it.
                    return (T)new XmlSerializer(typeof(T), new XmlRootAttribute(rootName)).Deserialize(stream);
                }
            }
            catch (Exception ex)
            {
                // XmlSerializer wraps parse errors in an InvalidOperationException, so the inner
                // exception's message usually holds the actual cause.
                string reason = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
                throw new PTxCoreException(Message.GetOperatorText(errorId) + " (" + fileName + "): " + reason, ex.GetType().Name);
            }
        }

        /// <summary>
        /// The index of the first BIN table row whose range holds the PAN, or -1.
        /// </summary>
        public int GetBinRange(string pan)
        {
            // The first matching row wins, so when ranges overlap, the row order in the file
            // decides the result.
            return BinTable.FindIndex(range => range.Contains(pan));
        }

        public int GetBinRangeByCardType(string pan, PTxCore.TxnClass cardType)
        {
            // Rows of another card type are skipped, so this can find a later row than GetBinRange
            // does for the same PAN.
            return BinTable.FindIndex(range => range.CardType == cardType && range.Contains(pan));
        }

        public int GetBinRangeByCardBrand(string pan, PTxCore.CardBrand cardBrand)
        {
            return BinTable.FindIndex(range => range.CardBrand == cardBrand && range.Contains(pan));
        }
    }

    public class PTxCoreConfigPINPad
    {
        public PTxCorePINPadDriverType PINPadDriverType = PTxCorePINPadDriverType.None;
        public PTxCore.DeviceConnectionType ConnectionType = PTxCore.DeviceConnectionType.SerialPort;
        public string SerialCommPort = "";
        public string IPAddress = "";
        public int IPPort;
    }

    public class PTxCoreConfigHost
    {
        public PTxCoreHostDriverType HostDriverType = PTxCoreHostDriverType.None;
        public string MerchantID = "";
        public string TerminalID = "";
        public int StandinFloorLimit;
    }

    public class PTxCoreConfigMerchant
    {
        public string Name = "";
        public PTxCore.Language Language = PTxCore.Language.EN;
        public PTxCore.CurrencyCode CurrencyCode = PTxCore.CurrencyCode.ILS;
        public PTxCore.CountryCode CountryCode = PTxCore.CountryCode.ISR;
    }

    public class PTxCoreConfigTerminal
    {
        public string BinTableFileName = "";
        /// <summary>Seconds.</summary>
        public int CardEntryTimeout = 60;
        /// <summary>Seconds.</summary>
        public int StandardEntryTimeout = 30;
        public PTxCore.E2EEMode E2EEMode = PTxCore.E2EEMode.Disabled;
        public PTxCore.KeyManagement KeyManagement = PTxCore.KeyManagement.DukptDirect;
        public bool EnableBranchTerminal;
        public bool EnableAVSCheck;
        public bool EnableCVVCheck;
        public bool EnableCreditCashback;
        public bool EnableDebitCashback;
        public bool EnableTipEntry;
        /// <summary>Amount (minor units) up to which no signature is asked; 0 = always.</summary>
        public int NoSignatureLimit;
    }

    public class PTxCoreConfigEMV
    {
        public bool EnableEMV = true;
        public bool EnableQuickChip;
        public string CaKeyFileName = "";
        /// <summary>
        /// The default masks are hex strings. Their lengths, 10 and 4 digits, match the 5-byte TVR
        /// and the 2-byte TSI.
        /// </summary>
        public string StandinTvrMask = "0000000000";
        public string StandinTsiMask = "0000";
        public List<PTxCoreConfigAid> Aids = new List<PTxCoreConfigAid>();

        [XmlIgnore]
        public List<PTxCoreConfigCaKey> CaKeys = new List<PTxCoreConfigCaKey>();

        /// <summary>
        /// The configured application whose AID starts the card's AID, or null.
        /// </summary>
        public PTxCoreConfigAid RetrieveAid(string aid)
        {
            // This matches by prefix, ignoring case, and returns the first entry that fits. For
            // example, "A000000003" matches the card AID "A0000000031010". An entry with an empty
            // Aid is skipped, since StartsWith("") would otherwise match every card.
            return Aids.Find(a => a.Aid.Length > 0 && aid != null && aid.StartsWith(a.Aid, StringComparison.OrdinalIgnoreCase));
        }
    }

    public class PTxCoreConfigAid
    {
        public string Aid = "";
        public string Label = "";
        public bool EnablePanExpiryValidation;
    }

    public class PTxCoreConfigContactless
    {
        public bool EnableContactless;
        public List<PTxCoreConfigContactlessAid> Aids = new List<PTxCoreConfigContactlessAid>();

        public PTxCoreConfigContactlessAid RetrieveAid(string aid)
        {
            // This uses the same prefix rule as the contact AID list, but searches the separate
            // contactless list.
            return Aids.Find(a => a.Aid.Length > 0 && aid != null && aid.StartsWith(a.Aid, StringComparison.OrdinalIgnoreCase));
        }
    }

    public class PTxCoreConfigContactlessAid : PTxCoreConfigAid
    {
        public int TransactionLimit;
        public int CvmLimit;
    }

    public class PTxCoreConfigCommsAgent
    {
        public bool EnableCommsAgent;
        public string IPAddress = "";
        public int IPPort;
    }

    /// <summary>
    /// A certificate authority public key for offline data authentication.
    /// </summary>
    public class PTxCoreConfigCaKey
    {
        public string Rid = "";
        public string Index = "";
        public string Modulus = "";
        public string Exponent = "";
    }

    /// <summary>
    /// A BIN table row: the PANs whose leading digits lie from LowRange to HighRange (compared
    /// over LowRange's length) and the rules and card kind they get.
    /// </summary>
    public class PTxCoreConfigBinRange
    {
        public string LowRange = "";
        public string HighRange = "";
        /// <summary>
        /// Contains does not check these length limits.
        /// </summary>
        public int MinPANLength = 12;
        public int MaxPANLength = 19;
        public PTxCore.TxnClass CardType = PTxCore.TxnClass.CreditCard;
        public PTxCore.CardBrand CardBrand = PTxCore.CardBrand.Unknown;
        public bool EnableMod10Check = true;
        public bool EnableExpiryDateCheck = true;
        public bool EnableServiceCodeCheck;
        public bool EnableAVSCheck;
        public bool EnableCVVCheck;

        public bool Contains(string pan)
        {
            int length = LowRange.Length;
            // An empty LowRange matches no PAN. A PAN shorter than LowRange also fails.
            if (pan == null || length == 0 || pan.Length < length)
                return false;
            string prefix = pan.Substring(0, length);
            // Both prefixes have LowRange's length and contain only digits, so ordinal order
            // equals numeric order. HighRange is padded with 9s or cut to that length. For
            // example, LowRange "4000" with HighRange "45" gives "4599", so a PAN starting "4580"
            // is inside the range. With HighRange "459999", the bound is cut to "4599".
            return string.CompareOrdinal(prefix, LowRange) >= 0 && string.CompareOrdinal(prefix, HighRange.PadRight(length, '9').Substring(0, length)) <= 0;
        }
    }
}
