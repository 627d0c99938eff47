/*
 * Builds the HTML of a printed report and hands the finished text to subscribers as a printer
 * event. The pieces fit in this order: InitReport opens the html element, PrintHeader adds
 * merchant, IDs and date, rows come from FormatLine and FormatTwoColumn, and PrintTrailer closes
 * the html element that InitReport opened. PrintText then raises the event with the whole string.
 * Header and trailer texts come from Message in the merchant's language.
 */
using System;
using System.Globalization;
using TELNOVO.PaymentTransactionEngine.HostDrivers;

namespace TELNOVO.PaymentTransactionEngine
{
    /// <summary>
    /// The frame of every printed report: HTML header with merchant and terminal, the body the
    /// report adds, and a trailer, sent out as a printer event.
    /// </summary>
    internal class ReportsBase
    {
        protected PTxCoreConfig _configObj;
        protected PTxCore.Language _reportLanguage;

        public event EventHandler<PrinterEventArgs> PrinterEvent;

        public ReportsBase(PTxCoreConfig configObj)
        {
            _configObj = configObj;
            // The language is read once here, so a later change to the merchant's language does
            // not reach a report that is already built.
            _reportLanguage = configObj.Merchant.Language;
        }

        protected string InitReport()
        {
            return "<html>";
        }

        protected string PrintHeader()
        {
            // The date is the local clock when the header is built. The invariant culture keeps
            // the "yyyy/MM/dd HH:mm" digits and separators the same on every machine.
            return "<p><center>" + _configObj.Merchant.Name + "<br />" +
                   Message.GetReceiptText(Message.ReceiptMessageID.MERCHANT_ID, _reportLanguage) + " " + _configObj.Host.MerchantID + "<br />" +
                   Message.GetReceiptText(Message.ReceiptMessageID.TERMINAL_ID, _reportLanguage) + " " + _configObj.Host.TerminalID + "<br />" +
                   Message.GetReceiptText(Message.ReceiptMessageID.REPORT_DATE, _reportLanguage) + " " +
                   DateTime.Now.ToString("yyyy/MM/dd HH:mm", CultureInfo.InvariantCulture) + "</center></p>";
        }

        protected string PrintTrailer()
        {
            return "<p><center>" + Message.GetReceiptText(Message.ReceiptMessageID.THANK_YOU, _reportLanguage) + "</center></p></html>";
        }

        /// <summary>
        /// Both row helpers emit bare table rows, and none of these methods write the enclosing
        /// table tags.
        /// </summary>
        protected static string FormatLine(string text)
        {
            return "<tr><td colspan=\"2\">" + text + "</td></tr>";
        }

        protected static string FormatTwoColumn(string left, string right)
        {
            return "<tr><td>" + left + "</td><td align=\"right\">" + right + "</td></tr>";
        }

        protected void PrintText(string html, PrinterBase.PrinterEventType eventType)
        {
            // When nothing subscribes, the report text is dropped without error.
            if (PrinterEvent != null)
                PrinterEvent(this, new PrinterEventArgs(html, eventType));
        }
    }
}
