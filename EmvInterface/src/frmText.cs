/*
 * A resizable text viewer that can also act as an editor. The constructor only builds and docks
 * the controls, and OnLoad copies sMsg and bShowButton into them, so both must be set before the
 * form is shown. Clicking OK writes the box's text back to sMsg and closes, so the caller reads
 * sMsg after the form closes.
 */
using System;
using System.Windows.Forms;

namespace EmvInterface
{
    /// <summary>
    /// A text window: shows sMsg; with bShowButton the text can be edited and OK keeps the
    /// edited text in sMsg.
    /// </summary>
    public class frmText : Form
    {
        public bool bShowButton { get; set; }
        public string sMsg { get; set; }

        private TextBox txtMsg = new TextBox();
        private Button btnOk = new Button();

        public frmText()
        {
            sMsg = "";
            Width = 800;
            Height = 600;
            txtMsg.Multiline = true;
            txtMsg.ScrollBars = ScrollBars.Both;
            txtMsg.WordWrap = false;
            txtMsg.Dock = DockStyle.Fill;
            btnOk.Text = "OK";
            btnOk.Dock = DockStyle.Bottom;
            btnOk.Click += btnOk_Click;
            Controls.Add(txtMsg);
            Controls.Add(btnOk);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            txtMsg.Font = Font;
            txtMsg.Text = sMsg;
            // The edited text comes back only through OK. Closing the window any other way leaves
            // sMsg as it was.
            txtMsg.ReadOnly = !bShowButton;
            btnOk.Visible = bShowButton;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            sMsg = txtMsg.Text;
            Close();
        }
    }
}
