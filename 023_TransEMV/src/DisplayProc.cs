/*
 * Drives an optional progress window for a transaction. The flag chosen in the constructor decides
 * whether any window work happens, and the public methods do nothing or return defaults when it is
 * off. ShowDialog creates the form and shows it modally on the calling thread, while other threads
 * push text through DisplayMsg or close it through CloseDialog. Failures during setup or showing
 * turn the display off instead of propagating.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace TransEMV
{
    public class DisplayProc
    {
        public bool m_isDisplayWin;
        private TransEMVForm m_transEMVForm;
        private Thread m_transThread;
        /// <summary>
        /// Static, so the visual-style setup below runs at most once per process, on the first
        /// instance built with the display on.
        /// </summary>
        static bool bFirst = true;

        public DisplayProc(int display)
        {
            // Only a display value of exactly 1 turns the window on; 0 or any other number leaves
            // it off.
            m_isDisplayWin = (display == 1)?true:false;

            if (m_isDisplayWin && bFirst)
            {
                try
                {
                    Application.EnableVisualStyles();
                    // WinForms throws here if a window already exists in the process, so a failure
                    // switches this instance to no display.
                    Application.SetCompatibleTextRenderingDefault(false);
                }
                catch
                {
                    m_isDisplayWin = false;
                }
                bFirst = false;
            }
        }

        public void SetThread(Thread t)
        {
            m_transThread = t;
        }

        public void ShowDialog(bool bAutoClose = true)
        {
            try
            {
                if (m_transEMVForm == null)
                {
                    // The form is created even when the display is off, but it is shown only when
                    // the flag is set.
                    m_transEMVForm = new TransEMVForm(bAutoClose);
                }

                if (!m_isDisplayWin) return;
                // Modal, so this thread blocks here until the form closes.
                m_transEMVForm.ShowDialog();
                DateTime MyT = DateTime.Now;
                while ((!m_transEMVForm.isLoad) && (MyT.AddSeconds(2) > DateTime.Now))
                {
                    Thread.Sleep(100);
                }
            }
            catch
            {
                m_isDisplayWin = false;
            }
        }

        public void DisplayMsg(string s, int LineNum, bool bClear = true)
        {
            try
            {
                if (!m_isDisplayWin) return;
                DateTime MyT = DateTime.Now;
                // Another thread may call this before ShowDialog has created the form, so it polls
                // for up to 2 s and drops the message if the form still does not exist.
                while (m_transEMVForm == null && (MyT.AddSeconds(2) > DateTime.Now))
                {
                    Thread.Sleep(100);
                }

                if (m_transEMVForm != null)
                {
                    m_transEMVForm.SetDisplayProccessMsg(s, LineNum, bClear);
                }
            }
            catch
            {
            }
        }

        public void AutoSetDT_StopTimer(DateTime DT)
        {
            if (m_isDisplayWin) m_transEMVForm.AutoSetDT_StopTimer(DT);
        }

        public void AutoSetDT_StartTimer()
        {
            if (m_isDisplayWin) m_transEMVForm.AutoSetDT_StartTimer();
        }

        public void StartTimer()
        {
            if (!m_isDisplayWin) return;
            // Waits up to 2 s in 100 ms steps for the form to exist and its Load handler to set isLoad.
            DateTime MyT = DateTime.Now;
            while ((m_transEMVForm == null || !m_transEMVForm.isLoad) && (MyT.AddSeconds(2) > DateTime.Now))
            {
                Thread.Sleep(100);
            }
            if (m_isDisplayWin && m_transEMVForm != null && m_transEMVForm.isLoad) m_transEMVForm.StartTimer();
        }

        public IWin32Window GetWindow()
        {
            if (!m_isDisplayWin) return null;
            return (IWin32Window)m_transEMVForm;
        }

        public void CloseDialog()
        {
            if (!m_isDisplayWin) return;
            m_transEMVForm.CloseForm();
        }

        public bool isClosedByUser()
        {
           if (!m_isDisplayWin) return false;
           // The form's FormClosed handler sets this flag, so it is true after any close: by the
           // user, by the idle timer or by CloseDialog.
           return m_transEMVForm.isClosed;
        }
    }
}
