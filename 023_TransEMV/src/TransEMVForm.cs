/*
 * A progress window shown modally on one thread and updated from another. SetDisplayProccessMsg
 * posts text to labels through Invoke or BeginInvoke, and each message restarts the idle clock.
 * With auto-close, Load starts a 2 s timer that closes the form once more than m_DisplaySeconds
 * pass without a message, unless AutoSetDT_StopTimer has paused that rule. isLoad and isClosed are
 * plain flags that other threads poll.
 */
using System;
using System.Windows.Forms;

namespace TransEMV
{
    public partial class TransEMVForm : Form
    {
        public bool isLoad = false;
        public bool isClosed = false;
        bool bInvokeRequired = false;
        
        Timer m_tim = null;
        DateTime DisplayMsgDT;

        public TransEMVForm(bool AutoClose = true)
        {
            InitializeComponent();
            DisplayFinalMsg.Text = "";
            bAutoClose = AutoClose;
        }
        private void TransEMVForm_Load(object sender, EventArgs e)
        {
            DateTime dtNow = DateTime.Now;
            // Shows when the window opened; DisplayMsgDT starts the idle clock at the same moment.
            this.DisplayTime.Text = "זמן התחלת שידור: " + dtNow.ToShortDateString() + " " + dtNow.ToShortTimeString();

            DisplayMsgDT = DateTime.Now;

            if (bAutoClose)
            {
                m_tim = new Timer();
                m_tim.Tick += new System.EventHandler(tim_Tick);
                m_tim.Interval = 2000;
                m_tim.Start();
            }
            // Set last, so a poller that sees it knows Load's setup, including any timer, is done.
            isLoad = true;
        }

        private void tim_Tick(object sender, EventArgs e)
        {
            if (!bAutoClose) return;
            double s = (DateTime.Now - DisplayMsgDT).TotalSeconds;
            // With m_DisplaySeconds at 60, a form whose last message came 62 s ago closes on the
            // next tick, while one at 59 s stays open.
            if (s > m_DisplaySeconds)
            {
                Close();
            }
        }
        private int m_DisplaySeconds = 60;
        private bool bAutoClose = true;

        public void SetDisplayProccessMsg(string Msg, int LineNum, bool bClear = true)
        {
            try
            {
                DateTime now = DateTime.Now;
                bInvokeRequired = false;
                DisplayMsgDT = DateTime.Now;
                // InvokeRequired is false while a handle does not yet exist, so no branch fires.
                // The loop retries, sleeping 50 ms when the form itself needs no invoke, until a
                // branch posts the update or one second has passed.
                do
                {
                    if (isClosed) return;
                    // The line number picks the label: 0 for terminal, 1 for process text
                    // (clearing the code and block labels when bClear is set), 11 for code, 12 for
                    // block and 2 for the final message. Any other value posts nothing.
                    switch (LineNum)
                    {
                        case 0:
                            if (DisplayTerminal.InvokeRequired)
                            {
                                bInvokeRequired = true;
                                // Invoke waits for the UI thread, unlike the BeginInvoke calls
                                // below, which return without waiting.
                                DisplayTerminal.Invoke((MethodInvoker)(() => { DisplayTerminal.Text = Msg; Refresh(); ; }));
                            }
                            break;
                        case 1:
                            if (DisplayProccessMsg.InvokeRequired && DisplayMsgCode.InvokeRequired && DisplayMsgBlock.InvokeRequired)
                            {
                                bInvokeRequired = true;
                                if (bClear)
                                {
                                    DisplayMsgCode.BeginInvoke((MethodInvoker)(() => { DisplayMsgCode.Visible = false; DisplayMsgCode.Text = "";  Refresh(); }));
                                    DisplayMsgBlock.BeginInvoke((MethodInvoker)(() => { DisplayMsgBlock.Visible = false; DisplayMsgBlock.Text = "";  Refresh(); }));
                                }
                                DisplayProccessMsg.BeginInvoke((MethodInvoker)(() => { DisplayProccessMsg.Visible = true; DisplayProccessMsg.Text = Msg; Refresh();}));
                            }
                            break;
                        case 11:
                            if (DisplayMsgCode.InvokeRequired)
                            {
                                bInvokeRequired = true;
                                DisplayMsgCode.BeginInvoke((MethodInvoker)(() => { DisplayMsgCode.Visible = true; DisplayMsgCode.Text = Msg; Refresh(); }));
                            }
                            break;
                        case 12:
                            if (DisplayMsgBlock.InvokeRequired)
                            {
                                bInvokeRequired = true;
                                DisplayMsgBlock.BeginInvoke((MethodInvoker)(() => { DisplayMsgBlock.Visible = true; DisplayMsgBlock.Text = Msg; Refresh(); }));
                            }
                            break;
                        case 2:
                            if (DisplayFinalMsg.InvokeRequired)
                            {
                                bInvokeRequired = true;
                                DisplayFinalMsg.BeginInvoke((MethodInvoker)(() => { DisplayFinalMsg.Text = Msg; Refresh(); }));
                            }
                            break;
                        default:
                            break;
                    }

                    if (!this.InvokeRequired)
                    {
                        System.Threading.Thread.Sleep(50);
                    }  

                } while (!bInvokeRequired && now.AddSeconds(1) > DateTime.Now);
                bInvokeRequired = false;
            }
            catch
            {
            }
        }   

        public void StartTimer()
        {
            // m_tim exists only if the form was built with auto-close and has loaded; otherwise it
            // is null and this does nothing.
            if (m_tim != null) m_tim.Start();
        }
        public void AutoSetDT_StopTimer(DateTime DT)
        {
            // This only sets the flag, so the timer keeps ticking but tim_Tick returns early. DT
            // becomes the reference for idle time once auto-close is turned back on.
            bAutoClose = false;
            DisplayMsgDT = DT;
        }

        public void AutoSetDT_StartTimer()
        {
            bAutoClose = true;
        }

        public void CloseForm()
        {
            // Closes only when called from a thread other than the form's, once all four label
            // handles exist; on the UI thread this does nothing.
            if (DisplayProccessMsg.InvokeRequired && DisplayFinalMsg.InvokeRequired && DisplayMsgBlock.InvokeRequired && DisplayMsgCode.InvokeRequired)
            {
                DisplayProccessMsg.Invoke((MethodInvoker)(() => { Close(); }));
            }
        }

        private void DisplayProccessMsg_Click(object sender, EventArgs e)
        {

        }

        private void TransEMVForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Set on every close, whatever its cause; SetDisplayProccessMsg checks it before each
            // attempt.
            isClosed = true;
        }
    }
}
