using System.Windows;

namespace EmvSimul_WPF
{
    /// <summary>
    /// The program's start: opens MainWindow.
    /// </summary>
    public partial class App : Application
    {
    }
}
