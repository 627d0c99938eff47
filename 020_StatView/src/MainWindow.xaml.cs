/*
 * Code-behind for a statistics window. The constructor loads three data sets, then fills the
 * currency and solek combos and runs an initial query. GetStatisByParams reads the filter controls
 * into the static StatViewGeneral and asks StatisXml for rows. It then rebuilds the grid's dynamic
 * columns, four per group (debit count, debit sum, credit count, credit sum), and records their
 * indices so the debit/credit checkboxes can hide or show them. The transaction buttons copy extra
 * search fields into StatViewGeneral and open a TransactionsList dialog over one row or all rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Shapes;
using Model;
using TransDAL;
using ModelInsideData;
using TransModel;
using BLL;
using TransStructures;

namespace StatView
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Loaded by InitializeVec91; its repeat entries supply the solek ids and names used for
        /// the combo and for column headers.
        /// </summary>
        Model.VectorInfo_5_91 Vec91;
        Model.ParammClalimInfo paramClaliData;
        ModelInsideData.StartInfo StartData; 
        StatisXml m_StatXML;
        List<StatisInfo> m_statisList;
        /// <summary>
        /// Currency combo items. InitList always puts five fixed entries at indices 0–4, and
        /// GetStatisByParams maps those indices to currency codes. Currencies returned by the query
        /// are appended after them.
        /// </summary>
        List<string> m_CurrencyList;
        /// <summary>
        /// Soleks that actually appear in the current query result, rebuilt on each query.
        /// Dictionary.Add throws on a repeated id, so the query's solek list must not contain
        /// duplicates.
        /// </summary>
        Dictionary<int, string> m_SolekList;
        /// <summary>
        /// Combo source built from Vec91, with key -1 first meaning no solek filter. Solek ids in
        /// Vec91.repeat must be unique, or Add throws inside the constructor's try block and the
        /// window closes.
        /// </summary>
        Dictionary<int, string> m_SolekListCombo;
        /// <summary>
        /// Number of columns defined in XAML, captured before any column is added in code.
        /// Everything past this index is dynamic and is removed by InitList.
        /// </summary>
        int BasicColumnsNum;
        /// <summary>
        /// Grid indices of dynamic debit columns. They stay valid only because InitList clears them
        /// in the same step that removes those columns.
        /// </summary>
        List<int> m_debitColumns = new List<int>(); 
        List<int> m_creditColumns = new List<int>(); 

        /// <summary>
        /// Resets the per-query state: the fixed currency entries, both solek dictionaries, the
        /// recorded column indices and the dynamic grid columns. It clears existing collections in
        /// place rather than replacing them, so the combos bound to them keep the same instances.
        /// </summary>
        private void InitList()
        {
            if (m_CurrencyList == null)
            {
                m_CurrencyList = new List<string>();
            }
            else
            {
                m_CurrencyList.Clear();
            }
            m_CurrencyList.Add("הכל");
            m_CurrencyList.Add("שקל");
            m_CurrencyList.Add("מט\"ח");
            m_CurrencyList.Add(CodeAndDescription.FinByCode(AshEMVCodes.CurrencyList, Convert.ToInt32(StatisXml.DollarCode)));
            m_CurrencyList.Add(CodeAndDescription.FinByCode(AshEMVCodes.CurrencyList, Convert.ToInt32(StatisXml.EuroCode)));

            if (m_SolekList == null)
            {
                m_SolekList = new Dictionary<int,string>();
            }
            else
            {
                m_SolekList.Clear();
            }
            m_SolekList.Add(-1, "הכל");

            if (m_SolekListCombo == null)
            {
                m_SolekListCombo = new Dictionary<int, string>();
            }
            else
            {
                m_SolekListCombo.Clear();
            }
            m_SolekListCombo.Add(-1, "הכל");
            if (Vec91 != null)
            {
                foreach (Repetitions_5_91 rep in Vec91.repeat)
                {
                    m_SolekListCombo.Add(rep.solek, rep.solek_name.Trim());
                }
            }

            //יש להסיר את העמודות העסקאות, סכום חובה, זכות מהדאטא גריד
            m_debitColumns.Clear();
            m_creditColumns.Clear(); 
            // Removes dynamic columns from the end until only the XAML-defined ones remain; with
            // BasicColumnsNum 5 and 13 columns, eight removals occur.
            while(dataGrid1.Columns.Count > BasicColumnsNum)
            {
                dataGrid1.Columns.RemoveAt(dataGrid1.Columns.Count - 1);
            }
        }

        /// <summary>
        /// Fetches Vec91. Either a non-empty error text or a null result counts as failure; the
        /// constructor then shows a message and closes the window.
        /// </summary>
        public bool InitializeVec91()
        {
            string ErrMsg = "";
                BLL.Vector_5_91 model = new BLL.Vector_5_91();
                Vec91 = model.GetVector_5_91(out ErrMsg);
                if ((ErrMsg != "") || (Vec91 == null))
                {
                    return false;
                }
                return true;
        }

        public bool InitializeParamClali()
        {
            string ErrMsg = "";
                BLL.ParammClalim model = new BLL.ParammClalim();
                paramClaliData = model.GetParammClalim(out ErrMsg);
                if ((ErrMsg != "") || (paramClaliData == null))
                {
                    return false;
                }
            return true;
        }

        public bool InitializeStartData()
        {
            string ErrMsg = "";
            BLL.Start model = new BLL.Start();
            StartData = model.GetStartInfo(out ErrMsg);
            if ((ErrMsg != "") || (StartData == null))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Order matters here. InitializeComponent must run before dataGrid1 is read, and
        /// BasicColumnsNum must be taken before any dynamic column exists. All three loads must
        /// succeed before InitList reads Vec91. SetDefaultValues must select a solek before
        /// GetStatisByParams unboxes SolekCbx.SelectedItem, because a null selection there would
        /// throw.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
            try
            {
                BasicColumnsNum = dataGrid1.Columns.Count;
                if (m_StatXML == null)
                {
                    m_StatXML = new StatisXml("", "");
                }
                if (!InitializeVec91())
                {
                    MessageBox.Show("שגיאת נתונים - וקטור 91");
                    Close();
                    return;
                }
                if (!InitializeParamClali())
                {
                    MessageBox.Show("שגיאת נתונים - פרמטרים כלליים");
                    Close();
                    return;
                }
                if (!InitializeStartData())
                {
                    MessageBox.Show("שגיאת נתונים - קובץ START");
                    Close();
                    return;
                }
                InitList();
                string strData = StartData.RetailerNumber.ToString();

                // Pads the retailer number to 7 digits, or to 10 when longer: 12345 becomes
                // "0012345" and 12345678 becomes "0012345678". Strings already longer than 10 are
                // left unchanged.
                if (strData.Length <= 7)
                {
                    strData = strData.PadLeft(7, '0');
                }
                else
                {
                    strData = strData.PadLeft(10, '0');
                }
                TerminalName.Text += strData + " - " + paramClaliData.terminal_name;
                CurrencyCBx.ItemsSource = m_CurrencyList;
                SolekCbx.ItemsSource = m_SolekListCombo;
                //מציג את הכשרי מסחריים בקומבו
                SolekCbx.DisplayMemberPath = "Value";
                SetDefaultValues();
                GetStatisByParams();
            }
            catch
            {
                MessageBox.Show("ארעה שגיאה!!!");
                Close();
            }
        }


        /// <summary>
        /// Clears the grid before validating so old rows never stay on screen next to an error
        /// message. This relies on m_statisList having been set by the constructor's first query.
        /// </summary>
        private void SearchBtn_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ValidInputError1.Content = "";
                m_statisList.Clear();
                dataGrid1.Items.Refresh();
                dataGrid1.Focus(); 
                if (!dateFrom.SelectedDate.HasValue)
                {
                    ValidInputError1.Content = "'תאריך מ - ' לא חוקי";
                    return;
                }
                if (!dateTo.SelectedDate.HasValue)
                {
                    ValidInputError1.Content = "'תאריך עד - ' לא חוקי";
                    return;
                }
                if (dateFrom.SelectedDate > dateTo.SelectedDate)
                {
                    ValidInputError1.Content = "טווח תאריכים שגוי";
                    return;
                }
                GetStatisByParams();
            }
            catch
            {
                ValidInputError1.Content = "ארעה שגיאה בחיפוש";
            }
            finally
            {
                // Runs on every exit path, including the early returns, so the label is shown only
                // when one of the branches wrote a message.
                if (string.IsNullOrEmpty((string)ValidInputError1.Content))
                {
                    ValidInputError1.Visibility = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    ValidInputError1.Visibility = System.Windows.Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// In case that the checkbox is not seleted, the columns should be changed to collapsed mode.
        /// In case that the cehckbox is selected, change the colums to Visible mode
        /// </summary>
        public void SetDebitAndCreditControls()
        {
            bool bDebitSelected = true;
            bool bCreditSelected = true; 

            if (DebitChkBx.IsChecked == false)
                bDebitSelected = false;
             
            if(CreditChkBx.IsChecked == false)
                bCreditSelected = false; 

            Visibility debitVisibilityMode, creditVisibilityMode;
            if(bDebitSelected)
                debitVisibilityMode = Visibility.Visible;
            else
                debitVisibilityMode = Visibility.Collapsed;

            spDebitHdr.Visibility = debitVisibilityMode; 

            if(bCreditSelected)
                creditVisibilityMode = Visibility.Visible;
            else
                creditVisibilityMode = Visibility.Collapsed;

            spCreditHdr.Visibility = creditVisibilityMode; 

            foreach(int i in m_debitColumns)
            {
                dataGrid1.Columns[i].Visibility = debitVisibilityMode; 
            }

            foreach (int i in m_creditColumns)
            {
                dataGrid1.Columns[i].Visibility = creditVisibilityMode;
            }
        }

        /// <summary>
        /// Builds the query from the controls and stores the filters in StatViewGeneral for the
        /// transaction window. It then fills the totals boxes, resets lists and columns through
        /// InitList, and adds the column groups for the result.
        /// </summary>
        public void GetStatisByParams()
        {
            List<string> currencyList;
            List<int> repeatSolekeyList;
            // Indices 0–2 are sent as their own digit string ("0", "1", "2"). Indices 3 and 4 map
            // to the dollar and euro codes. Any appended currency sends its item text as the code.
            if (CurrencyCBx.SelectedIndex <= 2)
            {
                StatViewGeneral.CurrencyCode = CurrencyCBx.SelectedIndex.ToString();
            }
            else if (CurrencyCBx.SelectedIndex == 3)
            {
                StatViewGeneral.CurrencyCode = TransDAL.StatisXml.DollarCode;
            }

            else if (CurrencyCBx.SelectedIndex == 4)
            {
                StatViewGeneral.CurrencyCode = TransDAL.StatisXml.EuroCode;
            }
            else
            {
                StatViewGeneral.CurrencyCode = (string)CurrencyCBx.SelectedValue;
            }
             
            KeyValuePair<int, string> SS= (KeyValuePair<int, string>)SolekCbx.SelectedItem;
            StatViewGeneral.SelSolek = SS.Key;
            StatViewGeneral.bDebit = DebitChkBx.IsChecked == true;
            StatViewGeneral.bCredit = CreditChkBx.IsChecked == true;
            // An empty picker widens the range to DateTime.MinValue or MaxValue instead of
            // failing; the search button rejects empty dates before reaching here.
            DateTime startDate = dateFrom.SelectedDate.HasValue ? dateFrom.SelectedDate.Value : DateTime.MinValue;
            DateTime endDate = dateTo.SelectedDate.HasValue ? dateTo.SelectedDate.Value : DateTime.MaxValue;
            string sNum = "";
            if (!string.IsNullOrEmpty(FindBySessionNum.Text))
            {
                sNum = FindBySessionNum.Text;
            }
            m_statisList = m_StatXML.GetStatisByParams(startDate, endDate, StatViewGeneral.CurrencyCode, out currencyList, StatViewGeneral.SelSolek, sNum, out repeatSolekeyList, StartData.RetailerNumber_s);
            // Totals are summed over all returned rows, so they cover every solek regardless of
            // which columns are shown. Sums use N2, giving two decimals with culture grouping.
            DebitNumRecTextBx.Text = m_statisList.Sum(d => d.DebitNumRecs).ToString();
            DebitSumTextBx.Text = m_statisList.Sum(d => d.DebitSums).ToString("N2");
            CreditNumRecTextBx.Text = m_statisList.Sum(d => d.CreditNumRecs).ToString();
            CreditSumTextBx.Text = m_statisList.Sum(d => d.CreditSums).ToString("N2");
            // Must run after the query but before columns are added: it removes the previous
            // dynamic columns and index lists, so the indices recorded below start at
            // BasicColumnsNum.
            InitList();
            m_CurrencyList = m_CurrencyList.Concat(currencyList).ToList<string>();
            
            CurrencyCBx.ItemsSource = m_CurrencyList;

            // With no solek filter (-1), a general group bound to the row-level totals comes
            // first, at indices BasicColumnsNum to BasicColumnsNum+3.
            if (StatViewGeneral.SelSolek == -1)
            {
                var column1 = new DataGridTextColumn();
                column1.Header = "כללי" + "\n" + "עסק' חובה";
                column1.Binding = new Binding { Converter = new intConverter(), Path = new PropertyPath("DebitNumRecs") };

                var column2 = new DataGridTextColumn();
                column2.Header = "" + "\n" + "סכום חובה";
                column2.Binding = new Binding { Converter = new decimalConverter(), Path = new PropertyPath("DebitSums") };

                var column3 = new DataGridTextColumn();
                // When debit columns will be hidden, the group label moves to the credit count
                // header so it stays visible. This is decided at build time, so toggling the
                // checkbox later does not move the label until the next query.
                if (DebitChkBx.IsChecked == false)
                {
                    column3.Header = "כללי";
                }
                column3.Header += "\n" + "עס' זכות";
                column3.Binding = new Binding { Converter = new intConverter(), Path = new PropertyPath("CreditNumRecs") };

                var column4 = new DataGridTextColumn();
                column4.Header = "" + "\n" + "סכום זכות";
                column4.Binding = new Binding { Converter = new decimalConverter(), Path = new PropertyPath("CreditSums") };

                //Keep column positions and use them later for optimisation 
                m_debitColumns.Add(dataGrid1.Columns.Count);
                dataGrid1.Columns.Add(column1);

                m_debitColumns.Add(dataGrid1.Columns.Count);
                dataGrid1.Columns.Add(column2);

                m_creditColumns.Add(dataGrid1.Columns.Count);
                dataGrid1.Columns.Add(column3);

                m_creditColumns.Add(dataGrid1.Columns.Count);
                dataGrid1.Columns.Add(column4);
            }
            // i counts only soleks that pass the filter, so it is the index into each row's
            // repeatSolekSums. For example, with list [3,7] and no filter, solek 3 binds to
            // repeatSolekSums[0] and solek 7 to [1]. With only 7 selected, solek 7 binds to [0].
            int i = -1;
            foreach (int SS1 in repeatSolekeyList)
            {

                if (StatViewGeneral.SelSolek == -1 || SS1 == StatViewGeneral.SelSolek)
                {
                    i++;
                    string RepetionName = "";
                    // Takes the name from the first Vec91 entry with this id; unknown ids fall
                    // back to the number itself as the header.
                    foreach (Repetitions_5_91 rep in Vec91.repeat)
                    {
                        if (rep.solek == SS1)
                        {
                            m_SolekList.Add(SS1, rep.solek_name.Trim());
                            RepetionName = rep.solek_name;
                            break;
                        }
                    }
                    if (string.IsNullOrEmpty(RepetionName))
                    {
                        RepetionName = SS1.ToString();
                    }
                    var column1 = new DataGridTextColumn();
                    column1.Header = RepetionName.Trim() + "\n" + "עסק' חובה";
                    column1.Binding = new Binding { Converter = new intConverter(), Path = new PropertyPath("repeatSolekSums[" + i + "].DebitNumRecs") };

                    var column2 = new DataGridTextColumn();
                    column2.Header = "" + "\n" + "סכום חובה";
                    column2.Binding = new Binding { Converter = new decimalConverter(), Path = new PropertyPath("repeatSolekSums[" + i + "].DebitSums") };

                    var column3 = new DataGridTextColumn();
                    if (DebitChkBx.IsChecked == false)
                    {
                        column3.Header += RepetionName.Trim();
                    }
                    column3.Header += "\n" + "עס' זכות";
                    column3.Binding = new Binding { Converter = new intConverter(), Path = new PropertyPath("repeatSolekSums[" + i + "].CreditNumRecs") };

                    var column4 = new DataGridTextColumn();
                    column4.Header = "" + "\n" + "סכום זכות";
                    column4.Binding = new Binding { Converter = new decimalConverter(), Path = new PropertyPath("repeatSolekSums[" + i + "].CreditSums") };

                    //Keep column positions and use them later for optimisation 
                    m_debitColumns.Add(dataGrid1.Columns.Count);
                    dataGrid1.Columns.Add(column1);

                    m_debitColumns.Add(dataGrid1.Columns.Count);
                    dataGrid1.Columns.Add(column2);

                    m_creditColumns.Add(dataGrid1.Columns.Count);
                    dataGrid1.Columns.Add(column3);

                    m_creditColumns.Add(dataGrid1.Columns.Count);
                    dataGrid1.Columns.Add(column4);

                }
            }
            // Applies the checkbox state to the freshly added columns; without this, new columns
            // would stay visible even when their box is unchecked.
            SetDebitAndCreditControls(); 
            SolekCbx.ItemsSource = m_SolekListCombo;
            dataGrid1.ItemsSource = m_statisList;
        }

        /// <summary>
        /// Checks one piece of typed input against a pattern of forbidden characters. For amounts
        /// only digits and '.' pass; otherwise only digits. For example, "5" passes both, "."
        /// passes only as an amount, and "-" fails both. Each call sees only the new text, not the
        /// whole box.
        /// </summary>
        static bool IsTextAllowed(string text, bool isAmount = true)
        {
            string regEx;
            if (isAmount)
                regEx = "[^0-9.]+";
            else
                regEx = "[^0-9]";

            Regex regex = new Regex(regEx); //regex that matches disallowed text
            return !regex.IsMatch(text);
        }

        /// <summary>
        /// Setting Handled to true stops the rejected character from reaching the text box.
        /// </summary>
        private void PreviewTextInputAmount(object sender, TextCompositionEventArgs e)
        {
            e.Handled = !IsTextAllowed(e.Text);
        }
        private void PreviewTextInputNumeric(object sender, TextCompositionEventArgs e)
        {
            e.Handled = !IsTextAllowed(e.Text, false);
        }

        /// <summary>
        /// Sets a one-month window ending today and selects index 0 in both combos: the first
        /// currency entry and the -1 solek. It also checks both boxes and empties the search
        /// fields. It does not rerun the query.
        /// </summary>
        public void SetDefaultValues()
        {
            dateFrom.SelectedDate = DateTime.Now.Date.AddMonths(-1);
            dateTo.SelectedDate = DateTime.Now.Date;
            CurrencyCBx.SelectedIndex = 0;
            SolekCbx.SelectedIndex = 0;
            DebitChkBx.IsChecked = true;
            CreditChkBx.IsChecked = true;
            FindBySessionNum.Clear();
            FindByPan.Clear();
            FindByRangeMin.Clear();
            FindByRangeMax.Clear();
            FindByUID.Clear();
        }


        /// <summary>
        /// If the sender is not a DatePicker, dat is null and the catch shows the generic error.
        /// The finally block then sets the label's visibility from its content.
        /// </summary>
        private void date_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                DatePicker dat = sender as DatePicker;
                if (!dat.SelectedDate.HasValue)
                {
                    ValidInputError1.Content = "'תאריך מ - ' לא חוקי";
                    return;
                }
                ValidInputError1.Content = "";
            }
            catch
            {
                ValidInputError1.Content = "ארעה שגיאה בחיפוש";
            }
            finally
            {
                if (string.IsNullOrEmpty((string)ValidInputError1.Content))
                {
                    ValidInputError1.Visibility = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    ValidInputError1.Visibility = System.Windows.Visibility.Visible;
                }
            }
        }


        private void CleanBtn_Click(object sender, RoutedEventArgs e)
        {
            SetDefaultValues();
        }
        private void dataGrid1_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Row headers are 1-based: row index 0 shows "1".
            e.Row.Header = (e.Row.GetIndex() + 1).ToString();
        }

        private void dataGrid1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Right-aligned, right-to-left reading layout for message boxes raised from this window.
        /// </summary>
        public static MessageBoxOptions msgBoxOption = MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;

        /// <summary>
        /// The button's DataContext is the grid row's StatisInfo. SetTransactionsSearch copies the
        /// extra filters into StatViewGeneral first. Its result is not checked here, so the dialog
        /// opens even when validation wrote an error.
        /// </summary>
        private void ShowTran_Click(object sender, RoutedEventArgs e)
        {
            StatisInfo ss = (StatisInfo)((Button)sender).DataContext;
            SetTransactionsSearch();
            TransactionsList win1 = new TransactionsList(ss, StartData);
            dataGrid1.Focus(); 
            win1.Owner = this;
            win1.ShowDialog();
        }

        private void OpenTran_Click(object sender, RoutedEventArgs e)
        {
            string error = "";
            // The row's UID is carried in the button's Tag; any non-empty error text from the call
            // is shown to the user.
            string UID = (string)((Button)sender).Tag;
            ExtOperations.CallOpenTran(UID, out error);
            if (error != "")
            {
                MessageBox.Show(error, "", MessageBoxButton.OK, MessageBoxImage.None, MessageBoxResult.None, msgBoxOption);
            }
        }
        private void ReTransReport_Click(object sender, RoutedEventArgs e)
        {
            string error = "";
            StatisInfo statis = (StatisInfo)((Button)sender).DataContext;
            ExtOperations.CallBatchforTransReport(statis.SessionNumber, statis.Date, out error);
            if (error != "")
            {
                MessageBox.Show(error, "", MessageBoxButton.OK, MessageBoxImage.None, MessageBoxResult.None, msgBoxOption);
            }
        }

        /// <summary>
        /// Validates the transaction filters and writes them into static StatViewGeneral fields,
        /// which the dialog reads. An empty box means no bound, not an error. A failed parse leaves
        /// the field at 0.
        /// </summary>
        private bool SetTransactionsSearch()
        {  
            try
            {
                ValidInputError.Content = "";
                StatViewGeneral.Pan = FindByPan.Text.Trim();
                StatViewGeneral.bFindByRangeMin = decimal.TryParse(FindByRangeMin.Text, out StatViewGeneral.SchumRangeMin);
                if (!StatViewGeneral.bFindByRangeMin && FindByRangeMin.Text.Trim() != "")
                {
                    ValidInputError.Content = "ערך בשדה סכום לא חוקי";
                    return false;
                }
                StatViewGeneral.bFindByRangeMax = decimal.TryParse(FindByRangeMax.Text, out StatViewGeneral.SchumRangeMax);
                if (!StatViewGeneral.bFindByRangeMax && FindByRangeMax.Text.Trim() != "")
                {
                    ValidInputError.Content = "ערך בשדה סכום לא חוקי";
                    return false;
                }
                // The range is checked only when a max parsed. An empty min leaves SchumRangeMin
                // at 0, so min "100" with max "50" fails, as does an empty min with max "-5".
                if (StatViewGeneral.bFindByRangeMax && StatViewGeneral.SchumRangeMin > StatViewGeneral.SchumRangeMax)
                {
                    ValidInputError.Content = "טווח סכומים שגוי";
                    return false;
                }
                // Written last, so an early return leaves the previous UID in StatViewGeneral.
                StatViewGeneral.UID = FindByUID.Text.Trim();
            }
            catch
            {
                ValidInputError.Content = "ארעה שגיאה בחיפוש";
                return false;
            }
            finally
            {
                if (string.IsNullOrEmpty((string)ValidInputError.Content))
                {
                    ValidInputError.Visibility = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    ValidInputError.Visibility = System.Windows.Visibility.Visible;
                }
            }
            return true;
        }

        /// <summary>
        /// Unlike ShowTran_Click, this stops on invalid filters and passes every row of the current
        /// result to the dialog.
        /// </summary>
        private void TransactionsSearchBtn_Click(object sender, RoutedEventArgs e)
        {
            dataGrid1.Focus();
            if (!SetTransactionsSearch())
            {
                return;
            }
            TransactionsList win1 = new TransactionsList(m_statisList, StartData);
            win1.Owner = this;
            win1.ShowDialog();
        }
    }

    //This conveter was made in order to set the empty values in case of reaching the default value of DateTime
    //Its used in the TransactionList dataGrid1
    public class DateConverter : IValueConverter
    {
        /// <summary>
        /// A boxed DateTime or null unboxes into DateTime?; other value types throw. MinValue and
        /// MaxValue are treated as no date and get the fixed text; real dates use the culture's
        /// short date format.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            DateTime? date = (DateTime?)value;
            if (date.HasValue && date.Value != DateTime.MinValue && date.Value != DateTime.MaxValue)
                return date.Value.ToShortDateString();
            else
                return "לא שודר"; 
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // One-way only: editing a bound cell back into a date is not supported.
            throw new NotSupportedException();
        }
    }

    //This conveter was made in order to set the empty values in case of reaching the default value of DateTime
    //Its used in the TransactionList dataGrid1
    public class TimeConverter : IValueConverter
    {
        /// <summary>
        /// Same sentinel rule as DateConverter, but the output is a 24-hour time with seconds, and
        /// sentinel values show as an empty cell.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            DateTime? time = (DateTime?)value;
            if (time.HasValue && time.Value != DateTime.MinValue && time.Value != DateTime.MaxValue)
                return time.Value.ToString("HH:mm:ss");
            else
                return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
