/*
 * Prints a text file line by line in a fixed-width font to the default printer or a named one.
 * Print opens the file with the configured code page, hooks pd_PrintPage and calls
 * PrintDocument.Print, which raises the page event once per page. Each event continues reading the
 * shared streamToPrint where the previous page stopped. Errors come back through Err, which stays
 * empty on success.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;

namespace Utils
{
    public class PrintToPrinter
    {
        StreamReader streamToPrint;
        string filePath;
        Font printFont;
        string selectPrinter;

        public PrintToPrinter(string FP, string SP="")
        {
            filePath = FP;
            selectPrinter = SP;
        }

        // The PrintPage event is raised for each page to be printed.
        private void pd_PrintPage(object sender, PrintPageEventArgs ev)
        {
            // Exceptions during a page are swallowed, so printing stops without reporting anything
            // through Err.
            try
            {
                float pagetLogLen = 0;
                float yPos = 0;
                int count = 0;
                float xPos = 0;
                float topMargin = ev.MarginBounds.Top;
                string line = null;

                // Calculate the number of lines per page.
                pagetLogLen = ev.MarginBounds.Height /
                   printFont.GetHeight(ev.Graphics);

                // Print each line of the file.
                while ((count < pagetLogLen) &&
                   ((line = streamToPrint.ReadLine()) != null))
                {
                    // Each line sits one font height below the previous one, starting at the top
                    // margin.
                    yPos = topMargin + (count * printFont.GetHeight(ev.Graphics));
                    ev.Graphics.DrawString(line, printFont, Brushes.Black, xPos, yPos, new StringFormat());
                    count++;
                }

                // If more lines exist, print another page.
                if (line != null)
                    ev.HasMorePages = true;
                else
                    ev.HasMorePages = false;
            }
            catch
            {

            }
        }

        public void Print(out string Err)
        {
            Err = "";
            try
            {
                if (!File.Exists(filePath))
                {
                    Err = "File Not found '" + filePath + "'";
                    return;
                }

                streamToPrint = new StreamReader(filePath, Encoding.GetEncoding(Utils.encoding));
                try
                {
                    printFont = new Font("Courier New", 10);
                    PrinterSettings ps;
                    PrintDocument pd = new PrintDocument();

                    if (!String.IsNullOrEmpty(selectPrinter))
                    {
                        ps = new PrinterSettings();
                        ps.PrinterName = selectPrinter;
                        pd.PrinterSettings = ps;
                    }

                    pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);

                    // Print the document.
                    pd.Print();
                }
                finally
                {
                    // Closed only after Print returns, because every page event reads from this
                    // stream.
                    streamToPrint.Close();
                }
            }
            catch (Exception E)
            {
                Err = E.Message;
            }
        }
    }
}
