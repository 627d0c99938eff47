/*
 * Shows a right-to-left message box that closes itself after a timeout. Show builds an instance
 * whose constructor arms a one-shot thread-pool timer and then blocks in MessageBox.Show. If the
 * timer fires while the box is open, its callback finds the dialog by class and caption, destroys
 * it and flags the close. Show then reports DialogResult.None instead of the user's choice.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Utils
{
    public class AutoClosingMessageBox
    {
        const int WM_CLOSE = 0x0010;
        const int WM_NCDESTROY = 0x0082; // WM_CLOSE isn't enough if message box dialog not modal window. WM_NCDESTROY must destroy.
      
        System.Threading.Timer _timeoutTimer;
        string _caption;

        DialogResult dialogRes;

        bool bAutoClose;

        [DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern IntPtr SendMessage(IntPtr hWnd, UInt32 Msg, IntPtr wParam, IntPtr lParam);

        AutoClosingMessageBox(IWin32Window parentWin, string text, string caption, int timeout, MessageBoxButtons msgBxButtons= MessageBoxButtons.OK, MessageBoxIcon msgBxIcons=MessageBoxIcon.None, MessageBoxDefaultButton msgBxDefault = MessageBoxDefaultButton.Button1)
        {
            _caption = caption; 
            // timeout is in milliseconds, and the infinite period makes the timer fire once. The
            // timer must start before the blocking call below.
            _timeoutTimer = new System.Threading.Timer(OnTimerElapsed, null, timeout, System.Threading.Timeout.Infinite); 
            // This call blocks thread
            dialogRes = MessageBox.Show(
                            parentWin,
                            text,
                            caption,
                            msgBxButtons,
                            msgBxIcons,
                            msgBxDefault,
                            MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading
                        );
        }

        public static DialogResult Show(IWin32Window parentWin, string text, string caption, int timeout, MessageBoxButtons msgBxButtons=MessageBoxButtons.OK, MessageBoxIcon msgBxIcons=MessageBoxIcon.None, MessageBoxDefaultButton msgBxDefault = MessageBoxDefaultButton.Button1)
        {
            AutoClosingMessageBox autobox = new AutoClosingMessageBox(parentWin, text, caption, timeout, msgBxButtons, msgBxIcons, msgBxDefault);

            if (autobox.bAutoClose == true)
                    return DialogResult.None;
            else
                return autobox.dialogRes;
        }

        void OnTimerElapsed(object state)
        {
            // The window is found by caption, so the caption should be unique among open dialogs.
            // If the user already closed the box, nothing is found and only the timer is released.
            IntPtr mbWnd = FindWindow("#32770", _caption); // lpClassName is #32770 for MessageBox
            if (mbWnd != IntPtr.Zero)
            {
                // Set on the timer thread before the dialog is destroyed, and read by Show after
                // the blocking call returns.
                bAutoClose = true;
                SendMessage(mbWnd, WM_NCDESTROY, IntPtr.Zero, IntPtr.Zero);
            }
            _timeoutTimer.Dispose();
        }
    }
}
