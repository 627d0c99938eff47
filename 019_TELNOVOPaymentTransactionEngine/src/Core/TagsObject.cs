/*
 * Holds one transaction's tags in a dictionary keyed by Element, storing the object each setter
 * was given and converting it on read. Getters never throw on a missing or mismatched tag: ints
 * fall back to 0, strings to "", and bools to false. Every set, and every removal of a tag that
 * was present, raises UpdatedTagsEvent with the value as invariant text, or null for a removal, so
 * listeners can mirror the store. ToMap and FromMap turn the store into name/text pairs for batch
 * records and back. ResetTransactionTags wipes the card-read subset before a new card entry.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace TELNOVO.PaymentTransactionEngine
{
    /// <summary>
    /// The transaction's tag store: one value per Element, read and written as int, string or
    /// bool. An absent tag reads as 0, "" or false. Every change is raised as UpdatedTagsEvent.
    /// </summary>
    public class TagsObject
    {
        /// <summary>
        /// Every tag the engine, its drivers and its callers use. Names that the parts give one
        /// tag are aliases of one value.
        /// </summary>
        public enum Element
        {
            // Transaction
            ID = 1,
            /// <summary>
            /// An alias shares its numeric value with the first name, so setting TAG_T_TYPE and
            /// reading TxnType use the same dictionary slot. ToMap writes one of the shared names
            /// as the key, and FromMap parses any of them back to the same value.
            /// </summary>
            TxnType, TAG_T_TYPE = TxnType, HostTransactionType = TxnType, EmvTransactionType = TxnType, TransactionType = TxnType,
            TxnTypeOriginal, AdditionalType = TxnTypeOriginal,
            TxnClass,
            TxnStatus, Status = TxnStatus, TAG_T_STATUS = TxnStatus,
            TxnOutcome, TAG_T_OUTCOME = TxnOutcome,
            HostResult, TAG_HOST_RESULT = HostResult,
            Cancel,
            ResponseCode,
            ResponseText,
            TransactionStatusDisplay,
            TxnToken,
            TransmissionDate,
            TransmissionTime,
            TransactionDate,
            TransactionTime,
            LanguageID,
            SignatureFlag,
            P2,
            FLD_160_Subscriber_Option,
            Installments,
            // Amounts
            AmountTran, DECIMAL_POINT = AmountTran,
            AmountAuthorized,
            AmountTip,
            AmountRebate, CURRENCY_EXPO = AmountRebate,
            CurrencyCode, TransactionCurrencyCode = CurrencyCode,
            CountryCode,
            // Card
            CardEntryMethod, CARD_ENTRY_METHOD = CardEntryMethod,
            CardBrand, TAG_CARD_BRAND = CardBrand,
            CardType,
            PAN, PanString = PAN,
            PANExpiryDate, CardExpiry = PANExpiryDate, ExpirationDate = PANExpiryDate,
            CardSequence,
            ServiceCode,
            Track1,
            Track2Data, Track2 = Track2Data, TAG_TRACK_2 = Track2Data, Track2EquivalentData = Track2Data,
            EncTrack2,
            Fallback,
            ManualEntry,
            InputMode,
            CvvData, CVVValue = CvvData, Cvv2 = CvvData,
            CvvPresence, CVVIndicator = CvvPresence,
            AVSAddress, AddressLine2 = AVSAddress,
            AVSPostalCode, AddressLine1 = AVSPostalCode,
            AccountTypeFromCard,
            AccountTypeSelected, AccountType = AccountTypeSelected,
            PromptType,
            CardTokenUpdate,
            ExpiryDateUpdate,
            AgeVerified,
            AgeVerifyDocType,
            AgeVerifyAge,
            // Host answer
            AuthCode, AuthorizationCode = AuthCode,
            AuthIDResponse,
            HostResponseCode, DE39 = HostResponseCode, TAG_AUTH_RESPONSE_CODE = HostResponseCode,
            IssuerAuthenticationData, AuthenticationData = IssuerAuthenticationData, TAG_ISSUER_AUTHENTICATION_DATA = IssuerAuthenticationData,
            IssuerScript1, TAG_ISSUER_SCRIPT_TEMPLATE_1 = IssuerScript1,
            IssuerScript2, TAG_ISSUER_SCRIPT_TEMPLATE_2 = IssuerScript2,
            LoadScriptResults,
            // EMV
            ApplicationType, AID = ApplicationType, ApplicationIdentifier = ApplicationType,
            ApplicationLabel,
            ApplicationCryptogramType, CID = ApplicationCryptogramType, CONTACTLESS_READER_RESULT = ApplicationCryptogramType,
            ApplicationCryptogram,
            ApplicationInterchangeProfile,
            ApplicationTransactionCounter,
            ApplicationUsageControl,
            ApplicationVersionNumber,
            IssuerApplicationData,
            UnpredictableNumber,
            CardConfirmationData1,
            TerminalVerificationResults,
            TransactionStatusInformation,
            TerminalCapabilities,
            AdditionalTerminalCapabilities,
            TerminalType,
            TerminalCountryCode,
            TerminalApplicationVersion,
            InterfaceDeviceSerialNumber,
            PosEntryMode,
            IssuerActionCodeDefault,
            IssuerActionCodeDenial,
            IssuerActionCodeOnline,
            DedicatedFileName,
            EmvDataCaptured, TAG_T_EMV_RESULT = EmvDataCaptured,
            EMV_DECISION_FORCE_ONLINE,
            EMV_DECISION_BLACK_LIST_FAILED,
            EMV_DECISION_FLOOR_LIMIT_EXCEEDED,
            EMV_DECISION_RANDOM_TRANSACTION,
            EMV_DECISION_DIFFERENT_CARD,
            MID_CONTACTLESS_ONLINE_MODE,
            // PIN pad
            ActiveInterface,
            CardTechSupported,
            CardTechUsed,
            PTxResult,
            TransactionResultCode,
            TimeoutCancelTransaction,
            TerminalSerialNumber, SerialNumber = TerminalSerialNumber,
            HostData, SoftwareVersion = HostData,
            PinBlock,
            KeySerialNumber
        }

        /// <summary>
        /// Tags that belong to one card read. They are cleared when card entry starts again.
        /// </summary>
        private static readonly Element[] _transactionTags =
        {
            Element.CardEntryMethod, Element.CardBrand, Element.CardType, Element.PAN, Element.PANExpiryDate,
            Element.ServiceCode, Element.Track1, Element.Track2Data, Element.EncTrack2, Element.ManualEntry,
            Element.InputMode, Element.CvvData, Element.CvvPresence, Element.ApplicationType, Element.ApplicationLabel,
            Element.ApplicationCryptogramType, Element.ApplicationCryptogram, Element.ApplicationInterchangeProfile,
            Element.ApplicationTransactionCounter, Element.ApplicationUsageControl, Element.IssuerApplicationData,
            Element.UnpredictableNumber, Element.CardConfirmationData1, Element.TerminalVerificationResults,
            Element.TransactionStatusInformation, Element.EmvDataCaptured, Element.ActiveInterface, Element.CardTechUsed,
            Element.PinBlock, Element.KeySerialNumber, Element.SignatureFlag
        };

        /// <summary>
        /// A value keeps the type its setter stored, such as a boxed int, a bool or a string. This
        /// is why each getter checks the type before converting.
        /// </summary>
        private readonly Dictionary<Element, object> _tags = new Dictionary<Element, object>();

        public event EventHandler<UpdatedTagsEventArgs> UpdatedTagsEvent;

        public int GetIntValue(Element element)
        {
            object value;
            // For example, a tag set as the string "0125" reads as 125, while "12.5" or "abc"
            // reads as 0. A bool true reads as 1.
            if (!_tags.TryGetValue(element, out value))
                return 0;
            if (value is int)
                return (int)value;
            if (value is bool)
                return (bool)value ? 1 : 0;
            int result;
            return int.TryParse(value.ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : 0;
        }

        public string GetStringValue(Element element)
        {
            object value;
            // Non-string values are turned into invariant text, so int 5 reads "5" and bool true
            // reads "True".
            if (!_tags.TryGetValue(element, out value) || value == null)
                return "";
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public bool GetBoolValue(Element element)
        {
            object value;
            if (!_tags.TryGetValue(element, out value))
                return false;
            if (value is bool)
                return (bool)value;
            if (value is int)
                return (int)value != 0;
            // Text is accepted only as "1" or as "true" in any case, which covers the "True" that
            // a stored bool becomes. Any other text, such as "yes" or "0", reads as false.
            return value.ToString() == "1" || string.Equals(value.ToString(), "true", StringComparison.OrdinalIgnoreCase);
        }

        public void SetIntValue(Element element, int value)
        {
            SetValue(element, value);
        }

        public void SetStringValue(Element element, string value)
        {
            // Null is stored as "", so a stored value is never null and null in
            // UpdatedTagsEventArgs always means a removal.
            SetValue(element, value ?? "");
        }

        public void SetBoolValue(Element element, bool value)
        {
            SetValue(element, value);
        }

        public void RemoveTag(Element element)
        {
            // Removing a tag that was never set raises no event.
            if (_tags.Remove(element))
                RaiseUpdated(element, null);
        }

        /// <summary>
        /// Clears the tags of the last card read so card entry can start again.
        /// </summary>
        public void ResetTransactionTags()
        {
            // Each tag that was present raises its own removal event. Tags outside this list, such
            // as amounts and the transaction type, survive a new card entry.
            foreach (Element element in _transactionTags)
                RemoveTag(element);
        }

        /// <summary>
        /// The tags as element name and text, the form a batch record stores.
        /// </summary>
        public Dictionary<string, string> ToMap()
        {
            var map = new Dictionary<string, string>();
            // After a ToMap and FromMap round trip every value is a string. Later reads then go
            // through the text branches of the getters.
            foreach (var tag in _tags)
                map[tag.Key.ToString()] = Convert.ToString(tag.Value, CultureInfo.InvariantCulture);
            return map;
        }

        /// <summary>
        /// Loads the tags of a stored record. Unknown names are skipped.
        /// </summary>
        public void FromMap(Dictionary<string, string> map)
        {
            // FromMap does not clear the store first, so tags absent from the map keep their
            // current values.
            if (map == null)
                return;
            foreach (var entry in map)
            {
                Element element;
                // Enum.TryParse matches names case-sensitively and also accepts numeric text.
                // Every loaded entry is stored as a string and raises an update event.
                if (Enum.TryParse(entry.Key, out element))
                    SetStringValue(element, entry.Value);
            }
        }

        private void SetValue(Element element, object value)
        {
            // An existing value is overwritten, and the event fires even when the new value equals
            // the old one.
            _tags[element] = value;
            RaiseUpdated(element, value);
        }

        private void RaiseUpdated(Element element, object value)
        {
            if (UpdatedTagsEvent != null)
                UpdatedTagsEvent(this, new UpdatedTagsEventArgs(element, value == null ? null : Convert.ToString(value, CultureInfo.InvariantCulture)));
        }
    }
}
