using System;
using System.Globalization;
using System.Threading;

namespace TELNOVO.PaymentTransactionEngine.PINPadDrivers
{
    /// <summary>
    /// What every PIN pad driver shares: its configuration and tags, its open and card state,
    /// its log and trace events, the texts it shows and the track 2 parsing.
    /// </summary>
    public abstract class PINPadBase
    {
        public enum PINPadEvent
        {
            None = 0,
            CommandSuccessful, SUCCESS = CommandSuccessful, Accept = CommandSuccessful,
            CommandFailure, Error = CommandFailure,
            CommandCancelled,
            CommandTimeout, Timeout = CommandTimeout,
            ExitTop,
            ItemAFBottom, ItemGTop, ItemHMiddle, ItemIAbove,
            UpdateResponse
        }

        public enum PinEntryPrompt
        {
            EnterPin, Pin = EnterPin,
            ReEnterPin,
            EnterOldPin,
            EnterNewPin, NewPin = EnterNewPin,
            ReEnterNewPin, NewPinConfirm = ReEnterNewPin, UnblockNewPinConfirm = ReEnterNewPin
        }

        public event EventHandler<EventLogArgs> PINPadEventLog;
        public event EventHandler<TraceEventArgs> PINPadTraceEvent;

        protected PTxCoreConfig _configObj;
        protected TagsObject _tagsObj;
        protected bool _open;
        protected bool _cardInserted;
        protected bool _signatureCaptureSupported;

        protected PINPadBase(PTxCoreConfig configObj, TagsObject tagsObj)
        {
            _configObj = configObj;
            _tagsObj = tagsObj;
        }

        public bool IsOpen
        {
            get { return _open; }
        }

        public bool IsCardInserted
        {
            get { return _cardInserted; }
        }

        public bool IsSignatureCaptureSupported
        {
            get { return _signatureCaptureSupported; }
        }

        public bool IsPinOperationsSupported
        {
            get { return true; }
        }

        /// <summary>
        /// The cardholder's language is the transaction's.
        /// </summary>
        protected PTxCore.Language _cardHolderLanguage
        {
            get { return (PTxCore.Language)_tagsObj.GetIntValue(TagsObject.Element.LanguageID); }
        }

        public abstract PINPadEvent DisplayText(string text, bool waitForKey);

        public PINPadEvent DisplayText(Message.PINPadMessageID messageId, bool waitForKey)
        {
            return DisplayText(GetPINPadText(messageId, _cardHolderLanguage), waitForKey);
        }

        protected void TriggerEventLog(EventLogArgs.Level level, string text)
        {
            TriggerEventLog(level, text, false);
        }

        protected void TriggerEventLog(EventLogArgs.Level level, string text, bool isError)
        {
            if (PINPadEventLog != null)
                PINPadEventLog(this, new EventLogArgs(level, text, isError));
        }

        protected void TriggerPINPadTraceEvent(object sender, TraceEventArgs e)
        {
            if (PINPadTraceEvent != null)
                PINPadTraceEvent(this, e);
        }

        protected static string GetPINPadText(Message.PINPadMessageID messageId, PTxCore.Language language)
        {
            return Message.GetPINPadText(messageId, language) ?? "";
        }

        /// <summary>
        /// The transaction's name on the pad's first line: return or purchase.
        /// </summary>
        protected string GetTransactionString()
        {
            var txnType = (PTxCore.TxnType)_tagsObj.GetIntValue(TagsObject.Element.TxnType);
            return GetPINPadText(txnType == PTxCore.TxnType.Refund ? Message.PINPadMessageID.RETURN : Message.PINPadMessageID.PURCHASE, _cardHolderLanguage);
        }

        /// <summary>
        /// "TOTAL" and the amount, for the cardholder to confirm.
        /// </summary>
        protected string GetAmountConfirmationString()
        {
            return GetPINPadText(Message.PINPadMessageID.TOTAL_AMOUNT, _cardHolderLanguage) + " " +
                   LanguageUtils.GetAmountString(_tagsObj.GetIntValue(TagsObject.Element.AmountTran), _configObj.Merchant.CurrencyCode);
        }

        protected static void Sleep(int milliseconds)
        {
            Thread.Sleep(milliseconds);
        }

        /// <summary>
        /// Right-to-left text goes to the pad in display order.
        /// </summary>
        protected static string ReverseText(string text)
        {
            char[] chars = (text ?? "").ToCharArray();
            Array.Reverse(chars);
            return new string(chars);
        }

        /// <summary>
        /// Splits track 2 (";PAN=YYMMSSS...?" or, from the chip, "PAN D YYMM SSS...") into the PAN,
        /// YYMM expiry and service code tags. A track with no separator sets nothing.
        /// </summary>
        protected void ParseTrack2()
        {
            string track2 = _tagsObj.GetStringValue(TagsObject.Element.Track2Data).TrimStart(';');
            int separator = track2.IndexOfAny(new[] { '=', 'D', 'd' });
            if (separator < 0)
                return;

            _tagsObj.SetStringValue(TagsObject.Element.PAN, track2.Substring(0, separator));
            if (track2.Length >= separator + 5)
                _tagsObj.SetStringValue(TagsObject.Element.PANExpiryDate, track2.Substring(separator + 1, 4));
            if (track2.Length >= separator + 8)
                _tagsObj.SetStringValue(TagsObject.Element.ServiceCode, track2.Substring(separator + 5, 3));
        }

        /// <summary>
        /// The pad's single-byte code page for the cardholder's language.
        /// </summary>
        protected byte[] GetEncodedLanguageByteArray(string text)
        {
            switch (_cardHolderLanguage)
            {
                case PTxCore.Language.HE:
                    return System.Text.Encoding.GetEncoding(1255).GetBytes(text);
                case PTxCore.Language.FR:
                    return System.Text.Encoding.GetEncoding(1252).GetBytes(text);
            }
            return System.Text.Encoding.ASCII.GetBytes(text);
        }
    }
}
