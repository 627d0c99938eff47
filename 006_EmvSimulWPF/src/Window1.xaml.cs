using System.Windows;
using System.Windows.Controls;

namespace EmvSimul_WPF
{
    /// <summary>
    /// The addendum dialog: five settlement addenda, each a text and a type. OK hands back the
    /// request fragment (sXml: the filled addenda) and the whole dialog state (sOriginalXml), from
    /// which MainWindow fills the dialog again. The type lists are the main window's.
    /// </summary>
    public partial class Window1 : Window
    {
        public string sXml;
        public string sOriginalXml;

        public Window1()
        {
            InitializeComponent();
            if (Application.Current != null && Application.Current.MainWindow != this)
                this.DataContext = Application.Current.MainWindow;
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            TextBox[] texts = { txtAddendum1Settl, txtAddendum2Settl, txtAddendum3Settl, txtAddendum4Settl, txtAddendum5Settl };
            ComboBox[] types = { cmbAddendum1SettlType, cmbAddendum2SettlType, cmbAddendum3SettlType, cmbAddendum4SettlType, cmbAddendum5SettlType };
            sXml = "";
            sOriginalXml = "";
            for (int i = 0; i < texts.Length; i++)
            {
                string sTag = "Addendum" + (i + 1) + "Settl";
                string sText = "<" + sTag + ">" + texts[i].Text.Trim() + "</" + sTag + ">";
                string sType = "<" + sTag + "Type>" + (types[i].SelectedIndex < 0 ? 0 : types[i].SelectedIndex) + "</" + sTag + "Type>";
                sOriginalXml += sText + sType;
                if (!texts[i].Text.Trim().Equals(""))
                    sXml += sText;
                if (types[i].SelectedIndex > 0)
                    sXml += sType;
            }
            this.Close();
        }
    }
}
