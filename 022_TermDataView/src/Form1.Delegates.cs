/*
 * Adds a private delegate type to the partial Form1 class.
 */
using System.Windows.Forms;
using BLL;
using Model;
using PRUtility;

namespace TermDataView
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Matches any method that takes no arguments and returns nothing.
        /// </summary>
        private delegate void NMESS();
    }
}
