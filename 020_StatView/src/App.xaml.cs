/*
 * Registers a handler for exceptions that no code catches before normal WPF startup runs, and
 * shows each one's full text in a message box.
 */
using System;
using System.Windows;

namespace StatView
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : System.Windows.Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            base.OnStartup(e);
        }
        /// <summary>
        /// ToString gives the exception's type, message and stack trace.
        /// </summary>
        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            //handle the error
            MessageBox.Show(e.ExceptionObject.ToString());
        }
    }
}
