/*
 * Prints the statistics as an HTML receipt: a title row in the report language, then one
 * two-column row per entry, wrapped in the base header and trailer and sent with the cardholder
 * print event.
 */
using TELNOVO.PaymentTransactionEngine.HostDrivers;
using System.Collections.Generic;
using static TELNOVO.PaymentTransactionEngine.PTxCore;

namespace TELNOVO.PaymentTransactionEngine
{
    class StatsReport : ReportsBase
    {
        public StatsReport(PTxCoreConfig configObj)
            : base(configObj)
        {
            // Intentionally Empty
        }

        /// <summary>
        /// Expects the name-to-count dictionary from StatsObject.RetrieveStats, and the rows follow
        /// that dictionary's enumeration order.
        /// </summary>
        public virtual void PrintStatsReport(Dictionary<string, int> statsList)
        {
            var html = InitReport();
            html += PrintHeader();

            html += "<html><table border=\"0\" width=\"440\">";
            html += FormatLine("<h3><center>" + Message.GetReceiptText(Message.ReceiptMessageID.StatsReportHTML,_reportLanguage) + "</center></h3>");
            foreach (var entry in statsList)
            {
                html += FormatTwoColumn(entry.Key, entry.Value.ToString());
            }
            html += "</table></html>";

            html += PrintTrailer();

            PrintText(html, PrinterBase.PrinterEventType.eventprintcardholder);
        }
    }
}
