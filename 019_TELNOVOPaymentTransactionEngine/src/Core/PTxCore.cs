using System;
using System.ComponentModel;
using System.Globalization;

namespace TELNOVO.PaymentTransactionEngine
{
    /// <summary>
    /// The engine's core enumerations and the static card and transaction rules that the steps of
    /// PTxEngine and the PIN pad drivers rest on. Where the parts call one value by several names,
    /// the names are aliases of one value. An absent tag reads as 0, so every "not set" member is 0.
    /// </summary>
    public static class PTxCore
    {
        public enum TxnType
        {
            Unknown = 0,
            Sale = 1, Purchase = Sale,
            Refund = 2, MerchandiseReturn = Refund,
            PreAuth = 3, PreAuthOnline = PreAuth,
            Completion = 4, PreAuthCompletionOnline = Completion,
            Capture = 5,
            ForceSale = 6, OfflinePurchase = 7, ForceRefund = 8, CompletionRefund = 9,
            IncrementalAuth = 10,
            Void = 11, VoidCapture = 12, VoidRefund = 13, VoidPreAuth = 14, VoidPreAuthCompletion = 15, OnlineVoid = 16,
            Reversal = 17, UndoTran = 18, Adjust = 19,
            AccountVerification = 20, CardVerification = 21, Verification = 22,
            Tokenization = 23, Tokenize = Tokenization,
            BalanceInquiry = 24, CashAdvance = 25, PurchaseCashback = 26, Withdrawal = 27, PrepaidLoad = 28,
            Unreferenced = 29,
            PinSet = 30, PinChange = 31, ChangePin = PinChange, UnblockPin = 32,
            KeyExchange = 33, ParameterDownload = 34, Settlement = 35,
            PktSwipeOnly = 36, Caspit_SpecialTranChoiceError = 37
        }

        public enum TxnOutcome
        {
            Unknown = 0,
            Completed = 1, Success = Completed,
            Approved = 2, ApprovedOnline = Approved,
            Declined = 3, Denied = Declined,
            DeclinedOffline = 4, DeclinedByCard = 5,
            SAFed = 6, ApprovedOffline = SAFed,
            StandInApproved = 7, Referred = 8, Rejected = 9, Failed = 10, ConnectionFailed = 11,
            SettlementCompletedOutOfBalance = 12,
            OnlineRequest = 13, TryAnotherInterface = 14, ContinueOnContactInterface = 15, DifferentInterface = 16, FailToGoOnline = 17
        }

        public enum TxnStatus
        {
            NotSet = 0,
            Completed = 1, Successful = Completed,
            Cancelled = 2, Aborted = 3, Failed = 4, CouldNotProcess = 5, NoCard = 6,
            MagneticStripeError = 7, CapturedStatusFile = 8,
            UnknownHostMessage = 9, InvalidHostResponse = 10, InvalidHostResponseMAC = 11,
            NfcCtlsNotSuccessful = 12, NfcCtlsTerminated = 13, NfcCtlsTryAnotherInterface = 14
        }

        public enum CardEntryMethod
        {
            Unknown = 0, NotEntered = Unknown,
            Manual = 1, ManuallyEntered = Manual,
            MagneticStripeSwipe = 2, MagneticStripeRead = MagneticStripeSwipe, Swipe = MagneticStripeSwipe,
            MagneticStripeContactless = 3, MsrContactless = MagneticStripeContactless,
            EMVInsertChipCard = 4,
            EMVTapChipCard = 5, EmvContactless = EMVTapChipCard, Contactless = EMVTapChipCard, Nfc = EMVTapChipCard,
            DataTransferError = 6, Mobile = 7
        }

        public enum HostResult
        {
            Unknown = 0, Accepted = 1, Declined = 2, Referred = 3, NoResponse = 4, ConnectionFailed = 5,
            ReversalAccepted = 6, KeyExchangeRequired = 7, Completed = 8, SettlementCompletedOutOfBalance = 9
        }

        public enum CardBrand
        {
            Unknown = 0, Visa = 1, VisaDebit = 2, Mastercard = 3, Maestro = 4, Amex = 5, AmexCtls = 6, Diners = 7,
            UnionPay = 8, Isracard = 9
        }

        public enum Fallback
        {
            minusOne = -1,
            None = 0, NoFallback = None,
            SwipeAfterChipFailed = 1, FromChipToMagstripe = SwipeAfterChipFailed,
            SwipeAfterChipNonSupported = 2
        }

        public enum TxnClass { Unknown = 0, CreditCard = 1, DebitCard = 2, PinDebit = 3, Admin = 4 }

        public enum Result { Unknown = 0, Success = 1, Failure = 2, Timeout = 3, Cancelled = 4, Aborted = 5, OfflineApproval = 6 }

        public enum DeviceConnectionType { SerialPort = 0, TCPIP = 1, Ethernet = TCPIP, UsbHid = 2, BlueTooth = 3 }

        public enum AccountType { Default = 0, Chequing = 1, Checking = Chequing, Savings = 2 }

        /// <summary>
        /// Indexes the message tables: EN=0, FR=1, HE=2. The cardholder's own language on the pad
        /// is Hebrew, whose text the driver reverses for display.
        /// </summary>
        public enum Language { EN = 0, English = EN, FR = 1, French = FR, HE = 2, CardHolder = HE }

        public enum ActiveInterface { None = 0, Swipe = 1, Insert = 2, Tap = 3, Fallback = 4 }

        public enum CardTechSupported { None = 0, Swipe = 1, ICC = 2, ICCAndSwipe = 3 }

        public enum CardTech { None = 0, Swipe = 1, ICC = 2, Contactless = 3 }

        public enum CryptoType { AAC = 0x00, TC = 0x40, ARQC = 0x80 }

        public enum E2EEMode { Disabled = 0, VfiSred = 1, ShimEncryption = 2 }

        public enum KeyManagement { DukptDirect = 0, DukptConversion = 1 }

        public enum PromptType { None = 0, Credit = 1, Debit = 2 }

        public enum HostRecord { ISF = 0 }

        public enum ReversalType { Online = 0, ChipReversalBeforeTC = 1, ChipReversalAfterTC = 2 }

        public enum CvvPresenceIndicator { NotProvided = 0, Present = 1, Illegible = 2, NotPresent = 9 }

        public enum EmvTxnData { None = 0, EmvNotPresent = None, Full = 1, NfcEmvPresent = 2 }

        public enum CurrencyCode { ILS = 376, USD = 840, EUR = 978, CAD = 124, GBP = 826 }

        public enum CountryCode { ISR = 376, USA = 840, CAN = 124, GBR = 826 }

        /// <summary>
        /// The Description attribute where the member has one, else the member name.
        /// </summary>
        public static string ToDescription(this Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            if (field != null)
            {
                var attributes = (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);
                if (attributes.Length > 0)
                    return attributes[0].Description;
            }
            return value.ToString();
        }

        /// <summary>
        /// Luhn check: from the rightmost digit every second digit is doubled (less 9 above 9) and
        /// the sum must end in 0. Empty or non-digit input fails.
        /// </summary>
        public static bool Mod10Check(string pan)
        {
            if (string.IsNullOrEmpty(pan))
                return false;

            int sum = 0;
            bool doubleIt = false;
            for (int i = pan.Length - 1; i >= 0; i--)
            {
                if (pan[i] < '0' || pan[i] > '9')
                    return false;
                int digit = pan[i] - '0';
                if (doubleIt)
                {
                    digit *= 2;
                    if (digit > 9)
                        digit -= 9;
                }
                sum += digit;
                doubleIt = !doubleIt;
            }
            return sum % 10 == 0;
        }

        /// <summary>
        /// True while a YYMM expiry date has not passed: a card is valid to the end of its month.
        /// Anything but four digits, or a month outside 1..12, fails.
        /// </summary>
        public static bool ExpiryDateCheck(string expiryDate)
        {
            int yy, mm;
            if (expiryDate == null || expiryDate.Length < 4 ||
                !int.TryParse(expiryDate.Substring(0, 2), NumberStyles.None, CultureInfo.InvariantCulture, out yy) ||
                !int.TryParse(expiryDate.Substring(2, 2), NumberStyles.None, CultureInfo.InvariantCulture, out mm) ||
                mm < 1 || mm > 12)
                return false;

            DateTime now = DateTime.Now;
            int expiry = (2000 + yy) * 12 + mm;
            return expiry >= now.Year * 12 + now.Month;
        }

        /// <summary>
        /// The cryptogram type is the top two bits of the Cryptogram Information Data (tag 9F27,
        /// hex): 0x00 AAC, 0x40 TC, 0x80 ARQC. An empty or unreadable value gives -1.
        /// </summary>
        public static int GetCryptogramType(string cid)
        {
            int value;
            if (cid == null || cid.Length < 2 ||
                !int.TryParse(cid.Substring(0, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value))
                return -1;
            return value & 0xC0;
        }

        /// <summary>
        /// Full EMV data (a card cryptogram to decide offline or online) is captured for purchase
        /// type transactions on a chip application; PIN operations and returns go online with
        /// partial data. An empty AID has no EMV data.
        /// </summary>
        public static bool IsFullEmvDataTransaction(TxnType txnType, string aid)
        {
            if (aid == null || aid.Length < 10)
                return false;

            switch (txnType)
            {
                case TxnType.Sale:
                case TxnType.PreAuth:
                case TxnType.CashAdvance:
                case TxnType.PurchaseCashback:
                case TxnType.Withdrawal:
                case TxnType.CardVerification:
                case TxnType.AccountVerification:
                case TxnType.Verification:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Cashback is offered on a sale when the card's class has cashback enabled in the terminal
        /// settings. For a chip card the Application Usage Control (9F07) must also allow domestic
        /// cashback (byte 2, bit 0x80).
        /// </summary>
        public static bool IsCashbackAllowed(TagsObject tagsObj, PTxCoreConfig configObj)
        {
            if ((TxnType)tagsObj.GetIntValue(TagsObject.Element.TxnType) != TxnType.Sale)
                return false;

            TxnClass txnClass = (TxnClass)tagsObj.GetIntValue(TagsObject.Element.TxnClass);
            bool enabled = (txnClass == TxnClass.CreditCard && configObj.Terminal.EnableCreditCashback) ||
                           ((txnClass == TxnClass.DebitCard || txnClass == TxnClass.PinDebit) && configObj.Terminal.EnableDebitCashback);
            if (!enabled)
                return false;

            string auc = tagsObj.GetStringValue(TagsObject.Element.ApplicationUsageControl);
            if (auc.Length >= 4)
                return (B2Utilities.StringToHexArray(auc)[1] & 0x80) != 0;
            return true;
        }

        /// <summary>
        /// A contactless card asks for an online PIN through its CVM results (9F34): method code
        /// 0x02 (enciphered PIN online) in the low six bits of the first byte.
        /// </summary>
        public static bool IsContactlessOnlinePinRequired(TagsObject tagsObj)
        {
            byte[] cvm = B2Utilities.StringToHexArray(tagsObj.GetStringValue(TagsObject.Element.CardConfirmationData1));
            return cvm.Length >= 3 && (cvm[0] & 0x3F) == 0x02;
        }

        /// <summary>
        /// A contactless card asks for a signature through its CVM results: method 0x1E
        /// (signature) or 0x03/0x05 (PIN and signature).
        /// </summary>
        public static bool IsContactlessSignatureRequired(TagsObject tagsObj)
        {
            byte[] cvm = B2Utilities.StringToHexArray(tagsObj.GetStringValue(TagsObject.Element.CardConfirmationData1));
            if (cvm.Length < 3)
                return false;
            int method = cvm[0] & 0x3F;
            return method == 0x1E || method == 0x03 || method == 0x05;
        }

        /// <summary>
        /// A signature may be skipped when the amount is at or below the terminal's no-signature
        /// limit (0 = never).
        /// </summary>
        public static bool IsSignatureOverrideAllowed(PTxCoreConfig configObj, TagsObject tagsObj)
        {
            int limit = configObj.Terminal.NoSignatureLimit;
            return limit > 0 && tagsObj.GetIntValue(TagsObject.Element.AmountTran) <= limit;
        }

        /// <summary>
        /// A tip is asked for only when the terminal has tip entry on, and never for debit.
        /// </summary>
        public static bool IsTipPromptAllowed(TagsObject tagsObj, PTxCoreConfig configObj)
        {
            return configObj.Terminal.EnableTipEntry &&
                   (TxnClass)tagsObj.GetIntValue(TagsObject.Element.TxnClass) != TxnClass.DebitCard &&
                   (TxnClass)tagsObj.GetIntValue(TagsObject.Element.TxnClass) != TxnClass.PinDebit;
        }

        /// <summary>
        /// Store-and-forward voids apply to credit transactions only; debit is always online.
        /// </summary>
        public static bool IsSafTransaction(TxnType txnType, TxnClass txnClass)
        {
            return txnClass == TxnClass.CreditCard &&
                   (txnType == TxnType.Void || txnType == TxnType.VoidCapture || txnType == TxnType.VoidRefund ||
                    txnType == TxnType.VoidPreAuth || txnType == TxnType.VoidPreAuthCompletion);
        }

        /// <summary>
        /// The tip is added to the transaction amount, and kept in its own tag.
        /// </summary>
        public static void SetTipAmount(int tipAmount, TagsObject tagsObj)
        {
            if (tipAmount <= 0)
                return;
            tagsObj.SetIntValue(TagsObject.Element.AmountTip, tipAmount);
            tagsObj.SetIntValue(TagsObject.Element.AmountTran, tagsObj.GetIntValue(TagsObject.Element.AmountTran) + tipAmount);
        }

        /// <summary>
        /// Sets the transaction class from the card's BIN table row when none is set yet. A PAN
        /// that no row holds gives false.
        /// </summary>
        public static bool SetTxnClass(PTxCoreConfig configObj, TagsObject tagsObj)
        {
            int index = configObj.GetBinRange(tagsObj.GetStringValue(TagsObject.Element.PAN));
            if (index < 0)
                return false;

            if (tagsObj.GetIntValue(TagsObject.Element.TxnClass) == (int)TxnClass.Unknown)
                tagsObj.SetIntValue(TagsObject.Element.TxnClass, (int)configObj.BinTable[index].CardType);
            return true;
        }

        /// <summary>
        /// Sets and returns the card brand of the card's BIN table row; Unknown when no row holds
        /// the PAN.
        /// </summary>
        public static CardBrand SetCardBrand(PTxCoreConfig configObj, TagsObject tagsObj)
        {
            int index = configObj.GetBinRange(tagsObj.GetStringValue(TagsObject.Element.PAN));
            if (index < 0)
                return CardBrand.Unknown;

            tagsObj.SetIntValue(TagsObject.Element.CardBrand, (int)configObj.BinTable[index].CardBrand);
            return configObj.BinTable[index].CardBrand;
        }
    }
}
