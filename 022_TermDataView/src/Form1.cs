/*
 * Displays two groups of terminal parameter data from the Data layer in text boxes and writes the
 * user's edits back. The DMM group is a single record: SetDataDynamicMishudarMasof fills the
 * boxes, and Save confirms the change, then WriteToMishudarMasof parses the boxes into DMM, writes
 * it and reloads. The PSM group holds an array of entries that comboBox1 steps through. Each
 * selection change runs SetParmData for that entry, and Save1 calls GetChangedParamSolekManpik to
 * copy the boxes into the selected entry before writing and reloading. btnAdd1_Click appends a
 * blank entry, up to ParamSolekManpikInfo.MaxOccurs. The IsPrint setting and the
 * changedDataInvalid flag are shared across these paths, and Form1_Load starts the per-section
 * loaders in a fixed order.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BLL;
using Model;
using PRUtility;
using System.Configuration;

namespace TermDataView
{
    public partial class Form1 : Form
    {
        private Panel buttonPanel = new Panel();
        private DataGridView songsDataGridView = new DataGridView();        
        // Set by a GetChanged... method when a box did not parse, so its Save writes nothing.
        private bool changedDataInvalid;
        /// <summary>
        /// Read from the "Isprint" app setting in the constructor. Any value of 1 or more makes the
        /// SetData loaders skip reading from the Data layer, which leaves their boxes as the
        /// designer created them.
        /// </summary>
        private int IsPrint;
        /// <summary>
        /// Cached record for the single-record group. WriteToMishudarMasof reuses it when it is set
        /// and fetches it only when it is null.
        /// </summary>
        private DynamicMishudarMasofInfo DMM;
        /// <summary>
        /// Cached record for the multi-entry group. Its parmData array is indexed by
        /// comboBox1.SelectedIndex, and the combo items are numbered from 1 while the indexes start
        /// at 0.
        /// </summary>
        private ParamSolekManpikInfo PSM;
        private ParammSolekCartTayarInfo PSCT;
        private ParammClalimInfo PCI;
        private MuadonIsracartInfo_3_6_1 MII;
        private MoadonLeumiCardInfo_3_6_3 MLC;
        private MesparMoadonCalInfo_3_6_4 MMC;
        private TecrotCartPLInfo_4_1 TCP;
        private TecrotShitaZeroInfo_4_2 TSZ;
        private TecrotShitaOneInfo_4_3 TSO;
        private TekrotCartTayarInfo_4_4 TCT;
        private TkefimIsraInfo_6_1 TII;
      
        //--------------------------------------------//
        public Form1()
        {
            InitializeComponent();
            try
            {
                // A missing key yields null, and Convert.ToInt32 of a null string returns 0. Text
                // that is not a number throws, and the catch also falls back to 0, so by default
                // the form loads its data.
                IsPrint = Convert.ToInt32(ConfigurationManager.AppSettings["Isprint"]);
            }
            catch
            {
                IsPrint = 0;
            }
        }
        //--------------------------------------------//
        private void Form1_Load(object sender, EventArgs e)
        {
            // Passing false gives a maximized window with a sizable border, not the borderless
            // full-screen layout.
            GoFullscreen(false);
            // SetDataDynamicMishudarMasof and SetDataParamSolekManpik catch their own exceptions
            // and show them in a message box. A failure in either one is reported and the later
            // loaders still run.
            SetDataDynamicMishudarMasof();
            SetDataParamSolekManpik();
            SetDataParammSolekCartTayar();
            SetDataParammClalim();
            SetDataMuadonIsracart();
            SetDataMoadonLeumicard();
            SetDataMesparMoadonCal();
            SetTecrotCartPL();
            SetTecrotShitaZero();
            SetTecrotShitaOne();
            SetTekrotCartTayar();
            SetTkefimIsra();
        }
        //--------------------------------------------//
        private void GoFullscreen(bool fullscreen)
        {
            if (fullscreen)
            {
                // The window is set to Normal before the border and bounds change, so the new
                // bounds apply to the window itself rather than to a maximized state.
                this.WindowState = FormWindowState.Normal;
                this.FormBorderStyle = FormBorderStyle.None;
                this.Bounds = Screen.PrimaryScreen.Bounds;
            }
            else
            {
                this.WindowState = FormWindowState.Maximized;
                this.FormBorderStyle = FormBorderStyle.Sizable;
            }
        }
        //--------------------------------------------//
        private void SetDataDynamicMishudarMasof()
        {
            string error = "";
            // btnSave is hidden on every call, including the reload that follows each write.
            btnSave.Visible = false;
            // When IsPrint is 1 or more, nothing is fetched and DMM keeps whatever value it
            // already had.
            if (IsPrint < 1)
            {
                try
                {
                    DMM = Data.GetDynamicMishudarMasof(out error);
                    if (DMM != null)
                    {
                        // The three header values are shown only. WriteToMishudarMasof never reads
                        // them back, so editing those boxes has no effect on what is written.
                        MsgSeg.Text = DMM.header.MsgSeq.ToString().Trim();
                        reason.Text = DMM.header.reason.ToString().Trim();
                        MoreData.Text = DMM.header.MoreData.ToString().Trim();
                        // ToShortDateString uses the current culture. Convert.ToDateTime in
                        // WriteToMishudarMasof parses with the same culture, so the text
                        // round-trips on the same machine.
                        txtDate.Text = DMM.date.ToShortDateString().Trim();
                        txtTime.Text = DMM.time.ToString().Trim();
                        txtBlackList.Text = DMM.BlackListGen.ToString().Trim();
                        txtUsdRate.Text = DMM.USD_rate.ToString().Trim();
                        txtStartWork.Text = DMM.start_work.ToString().Trim();                        
                    }
                    else
                    {
                        // A null result with a non-blank error that is not a missing-file error is
                        // reported, and DMM stays null. A blank error or a missing file instead
                        // shows a default record, so a new file can be filled in and saved.
                        if (!String.IsNullOrWhiteSpace(error) && !Helper.IsFileNotExist(error))
                            MessageBox.Show("ERROR: Received data is NULL!" + error);
                        else
                        {
                            DMM = new DynamicMishudarMasofInfo();
                            // The header is created explicitly before the lines below read its
                            // fields.
                            DMM.header = new HeaderInfo();
                            MsgSeg.Text = DMM.header.MsgSeq.ToString().Trim();
                            reason.Text = DMM.header.reason.ToString().Trim();
                            MoreData.Text = DMM.header.MoreData.ToString().Trim();
                            txtDate.Text = DMM.date.ToShortDateString().Trim();
                            txtTime.Text = DMM.time.ToString().Trim();
                            txtBlackList.Text = DMM.BlackListGen.ToString().Trim();
                            txtUsdRate.Text = DMM.USD_rate.ToString().Trim();
                            txtStartWork.Text = DMM.start_work.ToString().Trim();  
                        }                         
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }
        //--------------------------------------------//
        private void WriteToMishudarMasof()
        {
            string error = "";
            try
            {
                // DMM is fetched here only when it is still null. Otherwise the in-memory record,
                // loaded or defaulted earlier, is the one that gets edited.
                if (DMM == null)
                    DMM = Data.GetDynamicMishudarMasof(out error);
                if (DMM != null)
                {
                    // Each box is parsed in turn. The first one that fails throws, and the catch
                    // shows the message without writing. Fields assigned before the failing box
                    // are already changed in DMM.
                    DMM.date = Convert.ToDateTime(txtDate.Text.Trim());
                    DMM.time = Convert.ToInt32(txtTime.Text);
                    DMM.BlackListGen = Convert.ToInt32(txtBlackList.Text.Trim());
                    // USD_rate is parsed as a whole number. A box holding "3" is accepted, while
                    // "3.7" throws a FormatException and nothing is written.
                    DMM.USD_rate = Convert.ToInt32(txtUsdRate.Text.Trim());
                    DMM.start_work = Convert.ToInt32(txtStartWork.Text.Trim());
                    if (!Data.WriteChangesToMishudarMasof(DMM))
                    {
                        MessageBox.Show("Error write new data to file !");
                    }
                    // The reload runs whether or not the write succeeded, so the boxes end up
                    // showing what the Data layer now returns.
                    SetDataDynamicMishudarMasof();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        //--------------------------------------------//
        private void Save()
        {   
            // Any answer other than No proceeds. Because the box offers only Yes and No, that
            // means Yes.
            if (MessageBox.Show("?האם ברצונך לשמור את השינויים", " תשומת-לב",
              MessageBoxButtons.YesNo,
              MessageBoxIcon.Warning) != DialogResult.No)
            {
                string error = "";
                WriteToMishudarMasof();
                // WriteToMishudarMasof has already reloaded the screen. This call fetches the
                // record once more so DMM holds the stored version for the next edit.
                DMM = Data.GetDynamicMishudarMasof(out error);
                errorProvider1.Clear();
            }
            else
            {
                // Answering No discards the typed changes by reloading the boxes from the Data
                // layer.
                SetDataDynamicMishudarMasof();
            }
        }
        //--------------------------------------------//
        private void btnSave_Click(object sender, EventArgs e)
        {
            Save();            
        }
        //--------------------------------------------//
        private void SetDataParamSolekManpik()
        {
            // btnSave1 is hidden on every reload. btnCancelAdd1 is hidden only when data is
            // actually loaded, inside the IsPrint check.
            btnSave1.Visible = false;
            if (IsPrint < 1)
            {
                string error = "";
                btnCancelAdd1.Visible = false;
                try
                {
                    PSM = Data.GetParamSolekManpik(out error);
                    if (PSM != null)
                    {
                        this.btnAdd1.Visible = false;
                        // Navigation controls are shown only when stored entries exist. The
                        // empty-file branch hides them instead.
                        SetNewDateView1(true);
                        lblReason1.Text = PSM.header.reason.ToString();
                        lblMoreData1.Text = PSM.header.MoreData.ToString();
                        lblMsgSeq1.Text = PSM.header.MsgSeq.ToString();
                        lblN_Entries1.Text = PSM.No_entries.ToString();
                        txtParmUpdDate1.Text = PSM.parm_upd_date.ToShortDateString();
                        // FillcomboBox1 selects index 0, which fires
                        // comboBox1_SelectedIndexChanged. That event is how the first entry's
                        // values reach the text boxes; this method does not fill them directly.
                        FillcomboBox1(PSM.parmData.Length);
                    }
                    else
                    {
                        // The error rule matches the DMM loader: a real error is reported and PSM
                        // stays null, while a blank error or a missing file builds a one-entry
                        // record.
                        if (!String.IsNullOrWhiteSpace(error) && !Helper.IsFileNotExist(error))
                            MessageBox.Show("ERROR receive data from file! " + error);
                        else
                        {
                            SetNewDateView1(false);
                            PSM = new ParamSolekManpikInfo();
                            PSM.No_entries = 1;
                            int index = 0;
                            // parmData is grown to one slot and then given a fresh ParmData, so
                            // the selection event below has an entry to display.
                            PRUtility.Helper.Resize<ParmData>(ref PSM.parmData, 1);
                            PSM.parmData[index] = new ParmData();
                            lblReason1.Text = PSM.header.reason.ToString();
                            lblMoreData1.Text = PSM.header.MoreData.ToString();
                            lblMsgSeq1.Text = PSM.header.MsgSeq.ToString();
                            lblN_Entries1.Text = PSM.No_entries.ToString();
                            txtParmUpdDate1.Text = PSM.parm_upd_date.ToShortDateString();
                            // With a length of 1, the combo gets a single item "1". Selecting it
                            // shows the blank entry even though the combo itself is hidden.
                            FillcomboBox1(PSM.parmData.Length);
                        }
                        btnAdd1.Visible = false;
                    }                                       
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            
        }
        //--------------------------------------------//
        private void SetNewDateView1(bool b)
        {
            // Passing true shows the prev/next buttons and the entry combo and hides the
            // cancel-add button. Passing false hides the navigation but leaves the cancel button's
            // visibility to the caller.
            this.btnFor1.Visible = b;
            this.btnPrev1.Visible = b;
            this.comboBox1.Visible = b;
            if (b)
                this.btnCancelAdd1.Visible = false;
        }
        //--------------------------------------------//
        private void SetParmData(int index)
        {
            string error = "";
            try
            {
                // PSM is fetched here only if no record is cached yet. Otherwise the cached
                // entries, including unsaved edits or an added blank entry, are displayed.
                if (PSM == null)
                    PSM = Data.GetParamSolekManpik(out error);
                if (PSM != null && index < PSM.parmData.Length)
                {
                    ParmData parm = PSM.parmData[index];
                    // A null slot leaves every box unchanged, so the boxes keep showing the
                    // previously selected entry's values.
                    if (parm != null)
                    {
                        txtManpik1.Text = parm.manpik.ToString().Trim();
                        txtBrand1.Text = parm.brand.ToString().Trim();
                        txtSolek1.Text = parm.solek.ToString().Trim();
                        txtCashAuth1.Text = parm.cash_auth.ToString().Trim();
                        txtCashBackAuth1.Text = parm.cashback_auth.ToString().Trim();
                        txtCompRetailerNum1.Text = parm.comp_retailer_num.ToString().Trim();
                        txtTelephonCompany1.Text = parm.telephon_company.Trim();
                        txtUFL1.Text = parm.UFL.ToString().Trim();
                        txtFloorLimit.Text = parm.floor_limit.ToString().Trim();
                        txtFrequency1.Text = parm.frequency.ToString().Trim();
                        txtForeignCurr1.Text = parm.foreign_curr.ToString().Trim();
                        txtPaymentAuth1.Text = parm.payment_auth.ToString().Trim();
                        txtPhoneAuth1.Text = parm.phone_auth.ToString().Trim();
                        txtDebitImmAuth1.Text = parm.debit_imm_auth.ToString().Trim();
                        txtTopUpUnits1.Text = parm.top_up_units.ToString().Trim();
                        txtNoInqTransac.Text = parm.no_transac_inq.ToString().Trim();
                        txtSmallAmountInq1.Text = parm.small_amount_inq.ToString().Trim();
                        txtAddOnParam1.Text = parm.add_on_param.ToString().Trim();
                        txtIndxPayAuth1.Text = parm.indx_pay_auth.ToString().Trim();
                        txtOfferAuth1.Text = parm.offer_auth.ToString().Trim();
                        txtCodesAuth1.Text = parm.codes_auth.Trim();
                        txtDeferredAuth1.Text = parm.deferred_auth.ToString().Trim();
                        txtRagilAuth1.Text = parm.ragil_auth.ToString().Trim();
                        txtRefundAuth1.Text = parm.refund_auth.ToString().Trim();
                        txtFloorMethod1.Text = parm.floor_method.ToString().Trim();
                        // Only five gift-code boxes exist, so slots beyond index 4 match no case
                        // and are skipped. A list of 3 fills boxes 0 to 2, and boxes 3 and 4 keep
                        // their earlier text.
                        if (parm.gift_list_def.Length > 0)
                        {
                            for (int j = 0; j < parm.gift_list_def.Length; j++)
                            {
                                switch (j)
                                {
                                    case 0: txtGiftCodes0.Text = parm.gift_list_def[j].Trim();
                                        break;
                                    case 1: txtGiftCodes1.Text = parm.gift_list_def[j].Trim();
                                        break;
                                    case 2: txtGiftCodes2.Text = parm.gift_list_def[j].Trim();
                                        break;
                                    case 3: txtGiftCodes3.Text = parm.gift_list_def[j].Trim();
                                        break;
                                    case 4: txtGiftCodes4.Text = parm.gift_list_def[j].Trim();
                                        break;
                                }                                
                            }
                        }
                        txtSug2Auth1.Text = parm.sug2_auth.ToString().Trim();
                        txtMustCvv1.Text = parm.must_cvv.ToString().Trim();
                        txtMustTz.Text = parm.must_tz.ToString().Trim();
                        txtRecurrentAuth1.Text = parm.stnd_ordr_auth.ToString().Trim();
                        txtCreditAuth1.Text = parm.credit_auth.ToString().Trim();
                        txtCreditMinNoPay1.Text = parm.credit_min_no_pay.ToString().Trim();
                        txtCreditMaxNoPay1.Text = parm.credit_max_no_pay.ToString().Trim();
                        txtMinAmount1.Text = parm.min_amount.ToString();
                        txtNoPauseOverFloor1.Text = parm.no_pause_over_floor.ToString().Trim();
                        txtTipAuth1.Text = parm.tip_auth.ToString().Trim();
                        txtMaxNumPay1.Text = parm.max_no_pay.ToString().Trim();
                        txtTopUpAuth1.Text = parm.top_up_auth.ToString().Trim();
                        txtKeyedAuth1.Text = parm.keyed_auth.ToString().Trim();
                        txtMobileAuth1.Text = parm.mobile_auth.ToString().Trim();
                        txtServiceCode587.Text = parm.service_code_587.ToString().Trim();
                        txtReceipt1.Text = parm.receipt.ToString().Trim();
                        txtMinReceiptSum1.Text = parm.min_receipt_sum.ToString().Trim();
                        txtNoTranLog1.Text = parm.no_tran_log.ToString().Trim();
                        txtMustAvs1.Text = parm.must_avs.ToString().Trim();
                        // This works like the gift list but with ten box triples, indexes 0 to 9.
                        // A shorter ipay_defs array leaves the remaining triples showing old
                        // values.
                        if (parm.ipay_defs.Length > 0)
                        {
                            for (int j = 0; j < parm.ipay_defs.Length; j++)
                            {
                                switch (j)
                                {
                                    case 0:
                                        txtIpayCode0.Text = parm.ipay_defs[j].ipay_code.ToString().Trim();
                                        txtIpayCreaditTerms0.Text = parm.ipay_defs[j].ipay_credit_terms.ToString().Trim();
                                        txtIpayMoadonCheck0.Text = parm.ipay_defs[j].moadon_check.ToString().Trim();
                                        break;
                                    case 1: 
                                        txtIpayCode1.Text = parm.ipay_defs[j].ipay_code.ToString().Trim();
                                        txtIpayCreaditTerms1.Text = parm.ipay_defs[j].ipay_credit_terms.ToString().Trim();
                                        txtIpayMoadonCheck1.Text = parm.ipay_defs[j].moadon_check.ToString().Trim();
                                        break;
                                    case 2: 
                                        txtIpayCode2.Text = parm.ipay_defs[j].ipay_code.ToString().Trim();
                                        txtIpayCreaditTerms2.Text = parm.ipay_defs[j].ipay_credit_terms.ToString().Trim();
                                        txtIpayMoadonCheck2.Text = parm.ipay_defs[j].moadon_check.ToString().Trim();
                                         break;
                                    case 3: 
                                        txtIpayCode3.Text = parm.ipay_defs[j].ipay_code.ToString().Trim();
                                        txtIpayCreaditTerms3.Text = parm.ipay_defs[j].ipay_credit_terms.ToString().Trim();
                                        txtIpayMoadonCheck3.Text = parm.ipay_defs[j].moadon_check.ToString().Trim();
                                        break;
                                    case 4:
                                        txtIpayCode4.Text = parm.ipay_defs[j].ipay_code.ToString().Trim();
                                        txtIpayCreaditTerms4.Text = parm.ipay_defs[j].ipay_credit_terms.ToString().Trim();
                                        txtIpayMoadonCheck4.Text = parm.ipay_defs[j].moadon_check.ToString().Trim();
                                        break;
                                    case 5:
                                        txtIpayCode5.Text = parm.ipay_defs[j].ipay_code.ToString().Trim();
                                        txtIpayCreaditTerms5.Text = parm.ipay_defs[j].ipay_credit_terms.ToString().Trim();
                                        txtIpayMoadonCheck5.Text = parm.ipay_defs[j].moadon_check.ToString().Trim();
                                        break;
                                    case 6:
                                        txtIpayCode6.Text = parm.ipay_defs[j].ipay_code.ToString().Trim();
                                        txtIpayCreaditTerms6.Text = parm.ipay_defs[j].ipay_credit_terms.ToString().Trim();
                                        txtIpayMoadonCheck6.Text = parm.ipay_defs[j].moadon_check.ToString().Trim();
                                        break;
                                    case 7:
                                        txtIpayCode7.Text = parm.ipay_defs[j].ipay_code.ToString().Trim();
                                        txtIpayCreaditTerms7.Text = parm.ipay_defs[j].ipay_credit_terms.ToString().Trim();
                                        txtIpayMoadonCheck7.Text = parm.ipay_defs[j].moadon_check.ToString().Trim();
                                        break;
                                    case 8:
                                        txtIpayCode8.Text = parm.ipay_defs[j].ipay_code.ToString().Trim();
                                        txtIpayCreaditTerms8.Text = parm.ipay_defs[j].ipay_credit_terms.ToString().Trim();
                                        txtIpayMoadonCheck8.Text = parm.ipay_defs[j].moadon_check.ToString().Trim();
                                        break;
                                    case 9:
                                        txtIpayCode9.Text = parm.ipay_defs[j].ipay_code.ToString().Trim();
                                        txtIpayCreaditTerms9.Text = parm.ipay_defs[j].ipay_credit_terms.ToString().Trim();
                                        txtIpayMoadonCheck9.Text = parm.ipay_defs[j].moadon_check.ToString().Trim();
                                        break;
                                
                                }
                                
                            }
                        }
                        txtOnlineOnlyBrand1.Text = parm.online_only_brand.ToString().Trim();
                        txtDueDateAuth1.Text = parm.due_date_auth.ToString().Trim();
                        txtContactlessminReceiptSum1.Text = parm.contactless_min_receipt_sum.ToString();
                    }
                }
                else
                {
                    // This message appears when no record could be obtained or when the index is
                    // at or past the end of parmData.
                    MessageBox.Show("ERROR receive data from file!");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        //--------------------------------------------//
        private void GetChangedParamSolekManpik()
        {
            string error = "";
            // The flag is reset on every call, so it reflects only the most recent attempt. Save1
            // reads it right after this method returns.
            changedDataInvalid = false;
            try
            {
                // When PSM is null, the record is fetched here before the box values are applied
                // to it.
                if (PSM == null)
                    PSM = Data.GetParamSolekManpik(out error);
                if (PSM != null)
                {
                    // Conversion stops at the first box that does not parse. The catch then sets
                    // changedDataInvalid, and the fields assigned before that box stay changed in
                    // the cached PSM.
                    PSM.parm_upd_date = Convert.ToDateTime(txtParmUpdDate1.Text.Trim());
                    // The entry count comes from its label, so a count raised by btnAdd1_Click is
                    // carried into the saved record.
                    PSM.No_entries = Convert.ToInt32(lblN_Entries1.Text.Trim());
                    // The selected combo position picks the entry to overwrite. With item "3"
                    // selected, the index is 2, so parmData[2] is updated.
                    int index = comboBox1.SelectedIndex;
                    PSM.parmData[index].manpik = Convert.ToInt32(txtManpik1.Text.Trim());
                    PSM.parmData[index].brand = Convert.ToInt32(txtBrand1.Text.Trim());
                    PSM.parmData[index].solek = Convert.ToInt32(txtSolek1.Text.Trim());
                    PSM.parmData[index].cash_auth = Convert.ToInt32(txtCashAuth1.Text.Trim());
                    PSM.parmData[index].cashback_auth = Convert.ToInt32(txtCashBackAuth1.Text.Trim());
                    PSM.parmData[index].comp_retailer_num = Convert.ToInt32(txtCompRetailerNum1.Text.Trim());
                    PSM.parmData[index].telephon_company = txtTelephonCompany1.Text.Trim();
                    PSM.parmData[index].UFL = Convert.ToInt32(txtUFL1.Text.Trim());
                    PSM.parmData[index].floor_limit = Convert.ToInt32(txtFloorLimit.Text.Trim());
                    PSM.parmData[index].frequency = Convert.ToInt32(txtFrequency1.Text.Trim());
                    PSM.parmData[index].foreign_curr = Convert.ToInt32(txtForeignCurr1.Text.Trim());
                    PSM.parmData[index].payment_auth = Convert.ToInt32(txtPaymentAuth1.Text.Trim());                    
                    PSM.parmData[index].phone_auth = Convert.ToInt32(txtPhoneAuth1.Text.Trim());
                    PSM.parmData[index].debit_imm_auth = Convert.ToInt32(txtDebitImmAuth1.Text.Trim());
                    PSM.parmData[index].top_up_units = Convert.ToInt32(txtTopUpUnits1.Text.Trim());
                    PSM.parmData[index].no_transac_inq = Convert.ToInt32(txtNoInqTransac.Text.Trim());
                    PSM.parmData[index].small_amount_inq = Convert.ToInt32(txtSmallAmountInq1.Text.Trim());
                    PSM.parmData[index].add_on_param = Convert.ToInt32(txtAddOnParam1.Text.Trim());
                    PSM.parmData[index].indx_pay_auth = Convert.ToInt32(txtIndxPayAuth1.Text.Trim());
                    PSM.parmData[index].offer_auth = Convert.ToInt32(txtOfferAuth1.Text.Trim());
                    PSM.parmData[index].codes_auth = txtCodesAuth1.Text;
                    PSM.parmData[index].deferred_auth = Convert.ToInt32(txtDeferredAuth1.Text.Trim());
                    PSM.parmData[index].ragil_auth = Convert.ToInt32(txtRagilAuth1.Text.Trim());
                    PSM.parmData[index].refund_auth = Convert.ToInt32(txtRefundAuth1.Text.Trim());
                    PSM.parmData[index].floor_method = Convert.ToInt32(txtFloorMethod1.Text);
                    // The list must hold at least five slots for these five assignments. A shorter
                    // list throws, and the catch treats that like a box that did not parse.
                    PSM.parmData[index].gift_list_def[0] = txtGiftCodes0.Text.Trim();
                    PSM.parmData[index].gift_list_def[1] = txtGiftCodes1.Text.Trim();
                    PSM.parmData[index].gift_list_def[2] = txtGiftCodes2.Text.Trim();
                    PSM.parmData[index].gift_list_def[3] = txtGiftCodes3.Text.Trim();
                    PSM.parmData[index].gift_list_def[4] = txtGiftCodes4.Text.Trim();
                    PSM.parmData[index].sug2_auth = Convert.ToInt32(txtSug2Auth1.Text.Trim());
                    PSM.parmData[index].must_cvv = Convert.ToInt32(txtMustCvv1.Text.Trim());
                    PSM.parmData[index].must_tz = Convert.ToInt32(txtMustTz.Text.Trim());
                    PSM.parmData[index].stnd_ordr_auth = Convert.ToInt32(txtRecurrentAuth1.Text.Trim());
                    PSM.parmData[index].credit_auth = Convert.ToInt32(txtCreditAuth1.Text.Trim());
                    PSM.parmData[index].credit_min_no_pay = Convert.ToInt32(txtCreditMinNoPay1.Text.Trim());
                    PSM.parmData[index].credit_max_no_pay = Convert.ToInt32(txtCreditMaxNoPay1.Text.Trim());
                    // min_amount is parsed as a 64-bit value, unlike the 32-bit fields around it.
                    PSM.parmData[index].min_amount = Convert.ToInt64(txtMinAmount1.Text.Trim());
                    PSM.parmData[index].no_pause_over_floor = Convert.ToInt32(txtNoPauseOverFloor1.Text.Trim());
                    PSM.parmData[index].tip_auth = Convert.ToInt32(txtTipAuth1.Text.Trim());
                    PSM.parmData[index].max_no_pay = Convert.ToInt32(txtMaxNumPay1.Text.Trim());
                    PSM.parmData[index].top_up_auth = Convert.ToInt32(txtTopUpAuth1.Text.Trim());
                    PSM.parmData[index].keyed_auth = Convert.ToInt32(txtKeyedAuth1.Text.Trim());
                    PSM.parmData[index].mobile_auth = Convert.ToInt32(txtMobileAuth1.Text.Trim());
                    PSM.parmData[index].service_code_587 = Convert.ToInt32(txtServiceCode587.Text.Trim());
                    PSM.parmData[index].receipt = Convert.ToInt32(txtReceipt1.Text.Trim());
                    PSM.parmData[index].min_receipt_sum = Convert.ToInt32(txtMinReceiptSum1.Text.Trim());
                    PSM.parmData[index].no_tran_log = Convert.ToInt32(txtNoTranLog1.Text.Trim());
                    PSM.parmData[index].must_avs = Convert.ToInt32(txtMustAvs1.Text.Trim());
                    // Ten ipay_defs slots, 0 to 9, are written. Each one takes its code, club
                    // check and credit terms from the matching box triple.
                    PSM.parmData[index].ipay_defs[0].ipay_code = Convert.ToInt32(txtIpayCode0.Text.Trim());
                    PSM.parmData[index].ipay_defs[0].moadon_check = Convert.ToInt32(txtIpayMoadonCheck0.Text.Trim());
                    PSM.parmData[index].ipay_defs[0].ipay_credit_terms = Convert.ToInt32(txtIpayCreaditTerms0.Text.Trim());
                    PSM.parmData[index].ipay_defs[1].ipay_code = Convert.ToInt32(txtIpayCode1.Text.Trim());
                    PSM.parmData[index].ipay_defs[1].moadon_check = Convert.ToInt32(txtIpayMoadonCheck1.Text.Trim());
                    PSM.parmData[index].ipay_defs[1].ipay_credit_terms = Convert.ToInt32(txtIpayCreaditTerms1.Text.Trim());
                    PSM.parmData[index].ipay_defs[2].ipay_code = Convert.ToInt32(txtIpayCode2.Text.Trim());
                    PSM.parmData[index].ipay_defs[2].moadon_check = Convert.ToInt32(txtIpayMoadonCheck2.Text.Trim());
                    PSM.parmData[index].ipay_defs[2].ipay_credit_terms = Convert.ToInt32(txtIpayCreaditTerms2.Text.Trim());
                    PSM.parmData[index].ipay_defs[3].ipay_code = Convert.ToInt32(txtIpayCode3.Text.Trim());
                    PSM.parmData[index].ipay_defs[3].moadon_check = Convert.ToInt32(txtIpayMoadonCheck3.Text.Trim());
                    PSM.parmData[index].ipay_defs[3].ipay_credit_terms = Convert.ToInt32(txtIpayCreaditTerms3.Text.Trim());
                    PSM.parmData[index].ipay_defs[4].ipay_code = Convert.ToInt32(txtIpayCode4.Text.Trim());
                    PSM.parmData[index].ipay_defs[4].moadon_check = Convert.ToInt32(txtIpayMoadonCheck4.Text.Trim());
                    PSM.parmData[index].ipay_defs[4].ipay_credit_terms = Convert.ToInt32(txtIpayCreaditTerms4.Text.Trim());
                    PSM.parmData[index].ipay_defs[5].ipay_code = Convert.ToInt32(txtIpayCode5.Text.Trim());
                    PSM.parmData[index].ipay_defs[5].moadon_check = Convert.ToInt32(txtIpayMoadonCheck5.Text.Trim());
                    PSM.parmData[index].ipay_defs[5].ipay_credit_terms = Convert.ToInt32(txtIpayCreaditTerms5.Text.Trim());
                    PSM.parmData[index].ipay_defs[6].ipay_code = Convert.ToInt32(txtIpayCode6.Text.Trim());
                    PSM.parmData[index].ipay_defs[6].moadon_check = Convert.ToInt32(txtIpayMoadonCheck6.Text.Trim());
                    PSM.parmData[index].ipay_defs[6].ipay_credit_terms = Convert.ToInt32(txtIpayCreaditTerms6.Text.Trim());
                    PSM.parmData[index].ipay_defs[7].ipay_code = Convert.ToInt32(txtIpayCode7.Text.Trim());
                    PSM.parmData[index].ipay_defs[7].moadon_check = Convert.ToInt32(txtIpayMoadonCheck7.Text.Trim());
                    PSM.parmData[index].ipay_defs[7].ipay_credit_terms = Convert.ToInt32(txtIpayCreaditTerms7.Text.Trim());
                    PSM.parmData[index].ipay_defs[8].ipay_code = Convert.ToInt32(txtIpayCode8.Text.Trim());
                    PSM.parmData[index].ipay_defs[8].moadon_check = Convert.ToInt32(txtIpayMoadonCheck8.Text.Trim());
                    PSM.parmData[index].ipay_defs[8].ipay_credit_terms = Convert.ToInt32(txtIpayCreaditTerms8.Text.Trim());
                    PSM.parmData[index].ipay_defs[9].ipay_code = Convert.ToInt32(txtIpayCode9.Text.Trim());
                    PSM.parmData[index].ipay_defs[9].moadon_check = Convert.ToInt32(txtIpayMoadonCheck9.Text.Trim());
                    PSM.parmData[index].ipay_defs[9].ipay_credit_terms = Convert.ToInt32(txtIpayCreaditTerms9.Text.Trim());
                    PSM.parmData[index].online_only_brand = Convert.ToInt32(txtOnlineOnlyBrand1.Text.Trim());
                    PSM.parmData[index].due_date_auth = Convert.ToInt32(txtDueDateAuth1.Text.Trim());
                    PSM.parmData[index].contactless_min_receipt_sum = Convert.ToInt32(txtContactlessminReceiptSum1.Text);
                }
            }
            catch (Exception ex)
            {
                // Setting the flag tells Save1 to skip the write and reload, which discards the
                // partly applied edits in PSM.
                changedDataInvalid = true;
                MessageBox.Show(ex.Message);
            }
        }
        //--------------------------------------------//
        private void Save1()
        {
            try
            {
                if (MessageBox.Show("?האם ברצונך לשמור את השינויים", " תשומת-לב",
                 MessageBoxButtons.YesNo,
                 MessageBoxIcon.Warning) != DialogResult.No)
                {
                    string error = "";
                    // The selection is captured before the reload. The reload refills the combo
                    // and jumps back to the first entry.
                    int index = comboBox1.SelectedIndex;
                    GetChangedParamSolekManpik();
                    if (changedDataInvalid)
                    {
                        // Reloading replaces PSM with the stored record, so fields copied before
                        // the failing box are not kept.
                        SetDataParamSolekManpik();
                        return;
                    }
                    if (PSM == null)
                        PSM = Data.GetParamSolekManpik(out error);
                    if (PSM != null)
                    {
                        // The whole record, every entry and not only the edited one, is passed to
                        // the write.
                        if (!Data.WriteChangesToParamSolekManpik(PSM))
                        {
                            // On a failed write the screen is reloaded from the Data layer and
                            // returns to the first entry, so the unsaved edits are no longer
                            // displayed.
                            SetDataParamSolekManpik();
                            MessageBox.Show("Error write new data to file !");
                        }
                        else
                        {
                            PSM = Data.GetParamSolekManpik(out error);
                            SetDataParamSolekManpik();
                            // Restoring the index fires the selection event again and redisplays
                            // the saved entry. For example, after saving item "3", the reload
                            // shows index 0 and this line returns the view to index 2.
                            comboBox1.SelectedIndex = index;
                        }                            
                    }
                }
                else
                {
                    // On No, the boxes are refilled from the cached PSM for the current entry, so
                    // typed changes are dropped without a fetch.
                    SetParmData(comboBox1.SelectedIndex);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // After an unexpected error the screen is rebuilt from the Data layer.
                SetDataParamSolekManpik();
            }
        }
        //--------------------------------------------//
        private void btnSave1_Click(object sender, EventArgs e)
        {
            Save1();
        }
        //--------------------------------------------//
        private void btnFor1_Click(object sender, EventArgs e)
        {
            // Stepping depends on the Enabled states set in comboBox1_SelectedIndexChanged, which
            // disable this button on the last item. An index past the end would throw.
            comboBox1.SelectedIndex += 1;
        }
        //--------------------------------------------//
        private void btnPrev1_Click(object sender, EventArgs e)
        {
            // The matching lower bound: btnPrev1 is disabled at index 0 so the index never goes to
            // -1 from here.
            comboBox1.SelectedIndex -= 1;
        }
        //--------------------------------------------//
        private bool CH_MANPIK()
        {
            // A blank box or text that Helper.IsNumericType rejects puts a message on txtManpik1
            // through errorProvider1 and returns false. Any other input returns true without
            // clearing an earlier error.
            if (String.IsNullOrWhiteSpace(txtManpik1.Text) || !Helper.IsNumericType (txtManpik1.Text))
            {
                if (String.IsNullOrWhiteSpace(txtManpik1.Text))
                    errorProvider1.SetError(this.txtManpik1, "חובה למלא שדה מנפיק");
                else if (!Helper.IsNumericType(txtManpik1.Text))
                    errorProvider1.SetError(this.txtManpik1, "לא ניתן להכניס תווים לא נומרי");
                return false;
            }
            else
            {
                return true;
            }
        }
        //--------------------------------------------//
        private void FillcomboBox1(int index)
        {
            // The items are labelled from 1 while indexes start at 0. A count of 3 gives "1", "2",
            // "3" and selects index 0, which fires the selection handler. A count of 0 or less
            // leaves the list empty with no selection.
            comboBox1.Items.Clear();
            if (index > 0)
            {
                for (int i = 0; i < index; i++)
                {
                    comboBox1.Items.Add((i+1).ToString());                                        
                }
                if (comboBox1.Items.Count > 0)
                    comboBox1.SelectedIndex = 0;
            }
        }
        //--------------------------------------------//
        private void FillcomboBox(int count, ComboBox cb)
        {
            // This is the same numbering as FillcomboBox1 but for any combo passed in.
            // btnAdd1_Click uses it for comboBox1 after growing the array.
            cb.Items.Clear();
            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    cb.Items.Add((i + 1).ToString());
                }
                if (cb.Items.Count > 0)
                    cb.SelectedIndex = 0;
            }
        }
        //--------------------------------------------//
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The boxes are filled first, then the navigation buttons are enabled or disabled
                // for the new position.
                SetParmData(comboBox1.SelectedIndex);
                if (comboBox1.SelectedIndex <= 0)
                {
                    this.btnPrev1.Enabled = false;
                }
                else
                {
                    this.btnPrev1.Enabled = true;
                }
                // With 3 items at index 2, prev is enabled and next is disabled. With a single
                // item at index 0, both are disabled.
                if (comboBox1.SelectedIndex == comboBox1.Items.Count - 1)
                {
                    this.btnFor1.Enabled = false;
                }
                else
                {
                    this.btnFor1.Enabled = true;
                }
            }
            catch
            {
            }
        }
        //--------------------------------------------//
        private void btnAdd1_Click(object sender, EventArgs e)
        {
            // Add mode shows the cancel button and hides the navigation, so the user stays on the
            // new entry until they save or cancel.
            btnCancelAdd1.Visible = true;           
            SetNewDateView1(false);
            string error = "";
            int index = 0;
            if (PSM == null)
                PSM = Data.GetParamSolekManpik(out error);
            if (PSM != null)
            {
                // A null array gets one slot at index 0. No_entries is not raised on this path.
                if (PSM.parmData == null)
                {
                    PRUtility.Helper.Resize<ParmData>(ref PSM.parmData, 1);
                }
                else
                {
                    int i = PSM.No_entries + 1;
                    // The limit is checked against No_entries rather than the array length. When
                    // the count already equals MaxOccurs, the add is refused with a message.
                    if (i > ParamSolekManpikInfo.MaxOccurs)
                    {
                        MessageBox.Show("הוספה אסורה");
                        // When the limit is reached, the reload takes the screen out of add mode.
                        // Nothing after this block runs in that case.
                        SetDataParamSolekManpik();
                        return;
                    }
                    else
                    {
                        // The array grows by one, and the new slot is its last index. For example,
                        // a length of 4 becomes 5, and the blank entry goes into index 4.
                        int newParmDataLength = PSM.parmData.Length + 1;

                        PRUtility.Helper.Resize<ParmData>(ref PSM.parmData, newParmDataLength);
                        index = PSM.parmData.Length - 1;
                        PSM.No_entries+=1;
                    }
                }                
            }
            else
            {
                // With no record available, a new one starts with a single entry at index 0.
                PSM = new ParamSolekManpikInfo();
                PSM.No_entries = 1;
                index = 0;
                PRUtility.Helper.Resize<ParmData>(ref PSM.parmData, 1);
            }
            // Whichever path was taken, the chosen slot gets a fresh ParmData so the boxes show
            // blank values for it.
            PSM.parmData[index] = new ParmData();
            // FillcomboBox first selects index 0. The next line then moves to the new last entry,
            // which fires the handler and shows the blank boxes.
            FillcomboBox(PSM.parmData.Length, comboBox1);
            comboBox1.SelectedIndex = PSM.parmData.Length - 1;
            lblN_Entries1.Text = PSM.No_entries.ToString().Trim();
        }
        //--------------------------------------------//
        private void btnCancelAdd1_Click(object sender, EventArgs e)
        {
            // The navigation is shown first, and then the reload replaces PSM with the stored
            // record. That drops the added, unsaved entry and resets the combo and boxes.
            SetNewDateView1(true);
            SetDataParamSolekManpik();
        }
    }
}
