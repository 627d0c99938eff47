using System;
using System.Windows.Forms;

namespace TermDataView
{
    static class Program
    {
        /// <summary>
        /// Opens the terminal-data screen, or the vectors screen when started with "vectors".
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (args.Length > 0 && args[0] == "vectors")
                Application.Run(new VectorsForm());
            else
                Application.Run(new Form1());
        }
    }
}
