/*
 * Shows a report as text in a read-only, scrolling, monospaced box that fills the window; callers
 * put the whole report in through txtReport and can read it back the same way.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TransEMV
{
    /// <summary>
    /// The transactions report on screen, read-only.
    /// </summary>
    public class TransReportForm : Form
    {
        private TextBox m_Report = new TextBox();

        public TransReportForm()
        {
            Text = "דו\"ח סיכום תנועות";
            ClientSize = new Size(500, 600);
            m_Report.Multiline = true;
            m_Report.ReadOnly = true;
            m_Report.ScrollBars = ScrollBars.Both;
            m_Report.Dock = DockStyle.Fill;
            m_Report.Font = new Font(FontFamily.GenericMonospace, 10);
            Controls.Add(m_Report);
        }

        /// <summary>
        /// Reads and writes the box's text directly, so setting it replaces the whole report.
        /// </summary>
        public string txtReport
        {
            get { return m_Report.Text; }
            set { m_Report.Text = value; }
        }
    }
}
