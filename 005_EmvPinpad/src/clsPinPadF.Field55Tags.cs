using System;
using System.IO;
using TELNOVO.PaymentTransactionEngine;
using static TELNOVO.PaymentTransactionEngine.PTxCore;

namespace EmvPinpad
{
    public partial class clsPinPadF
    {
        /// <summary>
        /// The EMV tags of field 55 and the transaction tags that hold them. Amounts, date, time
        /// and currency are numbers there and are given their EMV digit count.
        /// </summary>
        private static readonly object[,] field55Source =
        {
            { "82", TagsObject.Element.ApplicationInterchangeProfile, 0 }, { "84", TagsObject.Element.DedicatedFileName, 0 },
            { "95", TagsObject.Element.TerminalVerificationResults, 0 }, { "5A", TagsObject.Element.PAN, 0 },
            { "9A", TagsObject.Element.TransactionDate, 6 }, { "9B", TagsObject.Element.TransactionStatusInformation, 0 },
            { "9F02", TagsObject.Element.AmountTran, 12 }, { "9F03", TagsObject.Element.AmountRebate, 12 },
            { "9F07", TagsObject.Element.ApplicationUsageControl, 0 }, { "9F08", TagsObject.Element.ApplicationVersionNumber, 0 },
            { "9F09", TagsObject.Element.TerminalApplicationVersion, 0 }, { "9F10", TagsObject.Element.IssuerApplicationData, 0 },
            { "9F26", TagsObject.Element.ApplicationCryptogram, 0 }, { "9F27", TagsObject.Element.ApplicationCryptogramType, 0 },
            { "9F33", TagsObject.Element.TerminalCapabilities, 0 }, { "9F34", TagsObject.Element.CardConfirmationData1, 0 },
            { "9F35", TagsObject.Element.TerminalType, 0 }, { "9F36", TagsObject.Element.ApplicationTransactionCounter, 0 },
            { "9F37", TagsObject.Element.UnpredictableNumber, 0 }, { "9F39", TagsObject.Element.PosEntryMode, 0 },
            { "9F40", TagsObject.Element.AdditionalTerminalCapabilities, 0 }, { "9F1A", TagsObject.Element.TerminalCountryCode, 0 },
            { "5F34", TagsObject.Element.CardSequence, 0 }, { "5F2A", TagsObject.Element.CurrencyCode, 4 },
            { "9F21", TagsObject.Element.TransactionTime, 6 }, { "5F24", TagsObject.Element.PANExpiryDate, 0 },
            { "9F0D", TagsObject.Element.IssuerActionCodeDefault, 0 }, { "9F0E", TagsObject.Element.IssuerActionCodeDenial, 0 },
            { "9F0F", TagsObject.Element.IssuerActionCodeOnline, 0 }, { "9F06", TagsObject.Element.ApplicationType, 0 },
            { "9F1E", TagsObject.Element.InterfaceDeviceSerialNumber, 0 }
        };

        /// <summary>
        /// Builds field 55 of the authorisation from the card's tags in the transaction. With
        /// bWrongArqc the cryptogram is sent with its last byte inverted, so the host finds it
        /// wrong.
        /// </summary>
        private string getField55(bool bWrongArqc)
        {
            field55Tags.Clear();
            for (int i = 0; i < field55Source.GetLength(0); i++)
            {
                TagsObject.Element element = (TagsObject.Element)field55Source[i, 1];
                int digits = (int)field55Source[i, 2];
                clsTag tag = new clsTag();
                tag.sName = (string)field55Source[i, 0];
                tag.sValue = digits > 0 ? dal.txnObj.TagsObj.GetIntValue(element).ToString("D" + digits) : dal.txnObj.TagsObj.GetStringValue(element);
                if (bWrongArqc && tag.sName == "9F26" && tag.sValue.Length >= 2)
                    tag.sValue = tag.sValue.Substring(0, tag.sValue.Length - 2) + (Convert.ToByte(tag.sValue.Substring(tag.sValue.Length - 2), 16) ^ 0xFF).ToString("X2");
                field55Tags.Add(tag);
            }
            clsTag tag9C = new clsTag();
            tag9C.sName = "9C";
            tag9C.sValue = dal.tag9C.ToString("D2");
            field55Tags.Add(tag9C);

            bool contact = dal.cardEntryMode == CardEntryMethod.EMVInsertChipCard;
            int brand = (CardBrand)dal.txnObj.TagsObj.GetIntValue(TagsObject.Element.CardBrand) == CardBrand.Visa ? (int)ModelData.Brand.VISA : -1;
            return buildField55("tran", contact, brand);
        }

        /// <summary>
        /// The end result of the transaction from its final outcome: approved (online, offline or
        /// by stand-in), declined (by the host or by the card), else unknown.
        /// </summary>
        private PTxEngineResult checkEndTransaction()
        {
            switch (dal.txnOutcome)
            {
                case TxnOutcome.Approved:
                case TxnOutcome.SAFed:
                case TxnOutcome.StandInApproved:
                    return PTxEngineResult.Approved;
                case TxnOutcome.Declined:
                    return PTxEngineResult.HostDeclined;
                case TxnOutcome.DeclinedOffline:
                case TxnOutcome.DeclinedByCard:
                    return PTxEngineResult.Declined;
                default:
                    return PTxEngineResult.Unknown;
            }
        }

        /// <summary>
        /// Appends a line to Pinpad.txt in the working folder when START's WriteLog is set. A
        /// failed write is ignored.
        /// </summary>
        private void writeToLog(string sText)
        {
            if (!bWriteToLog)
                return;
            try
            {
                lock (typeof(clsPinPadF))
                {
                    File.AppendAllText(Path.Combine(dal.workingDirectory, "Pinpad.txt"), DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss.fff ") + sText + "\r\n");
                }
            }
            catch
            {
            }
        }
    }

    // The serial-data log arguments of the handlers SerialDataReceivedAction/SerialDataSentAction.
    public class SerialDataReceivedLogEventArgs : EventArgs
    {
    }

    public class SerialDataSentLogEventArgs : EventArgs
    {
    }
}
