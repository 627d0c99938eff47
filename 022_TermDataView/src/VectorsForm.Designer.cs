namespace TermDataView
{
    partial class VectorsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage0 = new System.Windows.Forms.TabPage();
            this.btnAdd0 = new System.Windows.Forms.Button();
            this.btnCancelAdd0 = new System.Windows.Forms.Button();
            this.btnDelete0 = new System.Windows.Forms.Button();
            this.btnForv0 = new System.Windows.Forms.Button();
            this.btnPrev0 = new System.Windows.Forms.Button();
            this.btnSave0 = new System.Windows.Forms.Button();
            this.btnSearch0 = new System.Windows.Forms.Button();
            this.comboBoxPage0 = new System.Windows.Forms.ComboBox();
            this.lblNoEntries0 = new System.Windows.Forms.Label();
            this.txtCardType0 = new System.Windows.Forms.TextBox();
            this.txtCheckScode0 = new System.Windows.Forms.TextBox();
            this.txtDcode0 = new System.Windows.Forms.TextBox();
            this.txtFloorNo0 = new System.Windows.Forms.TextBox();
            this.txtIsraVecGen0 = new System.Windows.Forms.TextBox();
            this.txtMcreditAuth0 = new System.Windows.Forms.TextBox();
            this.txtMdeferredAuth0 = new System.Windows.Forms.TextBox();
            this.txtMimmAuth0 = new System.Windows.Forms.TextBox();
            this.txtMipayAuth0 = new System.Windows.Forms.TextBox();
            this.txtMNumPaymentAuth0 = new System.Windows.Forms.TextBox();
            this.txtMphoneAuth0 = new System.Windows.Forms.TextBox();
            this.txtMrecurrent0 = new System.Windows.Forms.TextBox();
            this.txtMspecialCurr0 = new System.Windows.Forms.TextBox();
            this.txtMsug2Auth0 = new System.Windows.Forms.TextBox();
            this.txtMtopUpAuth0 = new System.Windows.Forms.TextBox();
            this.txtMTopUpUnits0 = new System.Windows.Forms.TextBox();
            this.txtNameEntry0 = new System.Windows.Forms.TextBox();
            this.txtNoPauseOverFloor0 = new System.Windows.Forms.TextBox();
            this.txtSearch0 = new System.Windows.Forms.TextBox();
            this.txtSpType0 = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnAddVec2 = new System.Windows.Forms.Button();
            this.btnCancelAddVec2 = new System.Windows.Forms.Button();
            this.btnDelete2 = new System.Windows.Forms.Button();
            this.btnForv2 = new System.Windows.Forms.Button();
            this.btnPrev2 = new System.Windows.Forms.Button();
            this.btnSave2 = new System.Windows.Forms.Button();
            this.btnSearch2 = new System.Windows.Forms.Button();
            this.comboBoxPage2 = new System.Windows.Forms.ComboBox();
            this.txtCardName2 = new System.Windows.Forms.TextBox();
            this.txtNoEntries2 = new System.Windows.Forms.TextBox();
            this.txtSearch2 = new System.Windows.Forms.TextBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.btnAddVec3 = new System.Windows.Forms.Button();
            this.btnCancelAddVec3 = new System.Windows.Forms.Button();
            this.btnForv3 = new System.Windows.Forms.Button();
            this.btnForvCAO3 = new System.Windows.Forms.Button();
            this.btnPrev3 = new System.Windows.Forms.Button();
            this.btnPrevCAO3 = new System.Windows.Forms.Button();
            this.btnSave3 = new System.Windows.Forms.Button();
            this.comboBoxCAO3 = new System.Windows.Forms.ComboBox();
            this.comboBoxPage3 = new System.Windows.Forms.ComboBox();
            this.lblNoEntries3 = new System.Windows.Forms.Label();
            this.txtBrand3 = new System.Windows.Forms.TextBox();
            this.txtGeneralVecGen3 = new System.Windows.Forms.TextBox();
            this.txtOperation3_0 = new System.Windows.Forms.TextBox();
            this.txtOperation3_1 = new System.Windows.Forms.TextBox();
            this.txtOperation3_2 = new System.Windows.Forms.TextBox();
            this.txtOperation3_3 = new System.Windows.Forms.TextBox();
            this.txtOperation3_4 = new System.Windows.Forms.TextBox();
            this.txtOperation3_5 = new System.Windows.Forms.TextBox();
            this.txtOperation3_6 = new System.Windows.Forms.TextBox();
            this.txtOperation3_7 = new System.Windows.Forms.TextBox();
            this.txtOperation3_8 = new System.Windows.Forms.TextBox();
            this.txtOperation3_9 = new System.Windows.Forms.TextBox();
            this.txtOperation3_10 = new System.Windows.Forms.TextBox();
            this.txtOperation3_11 = new System.Windows.Forms.TextBox();
            this.txtOperation3_12 = new System.Windows.Forms.TextBox();
            this.txtOperation3_13 = new System.Windows.Forms.TextBox();
            this.txtOperation3_14 = new System.Windows.Forms.TextBox();
            this.txtOperation3_15 = new System.Windows.Forms.TextBox();
            this.txtOperation3_16 = new System.Windows.Forms.TextBox();
            this.txtOperation3_17 = new System.Windows.Forms.TextBox();
            this.txtOperation3_18 = new System.Windows.Forms.TextBox();
            this.txtOperation3_19 = new System.Windows.Forms.TextBox();
            this.txtOperation3_20 = new System.Windows.Forms.TextBox();
            this.txtOperation3_21 = new System.Windows.Forms.TextBox();
            this.txtOperation3_22 = new System.Windows.Forms.TextBox();
            this.txtOperation3_23 = new System.Windows.Forms.TextBox();
            this.txtOperation3_24 = new System.Windows.Forms.TextBox();
            this.txtOperation3_25 = new System.Windows.Forms.TextBox();
            this.txtOperation3_26 = new System.Windows.Forms.TextBox();
            this.txtOperation3_27 = new System.Windows.Forms.TextBox();
            this.txtOperation3_28 = new System.Windows.Forms.TextBox();
            this.txtOperation3_29 = new System.Windows.Forms.TextBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.btnAddVec5 = new System.Windows.Forms.Button();
            this.btnCancelAddVec5 = new System.Windows.Forms.Button();
            this.btnForv5 = new System.Windows.Forms.Button();
            this.btnPrev5 = new System.Windows.Forms.Button();
            this.btnSave5 = new System.Windows.Forms.Button();
            this.comboBoxPage5 = new System.Windows.Forms.ComboBox();
            this.lblNoEntries5 = new System.Windows.Forms.Label();
            this.txtCalVecGen5 = new System.Windows.Forms.TextBox();
            this.txtServiceCode5 = new System.Windows.Forms.TextBox();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.btnAddVec6 = new System.Windows.Forms.Button();
            this.btnCancelAddVec6 = new System.Windows.Forms.Button();
            this.btnCAOForv6 = new System.Windows.Forms.Button();
            this.btnCAOPrev6 = new System.Windows.Forms.Button();
            this.btnForv6 = new System.Windows.Forms.Button();
            this.btnPrev6 = new System.Windows.Forms.Button();
            this.btnSave6 = new System.Windows.Forms.Button();
            this.comboBoxCAO6 = new System.Windows.Forms.ComboBox();
            this.comboBoxPage6 = new System.Windows.Forms.ComboBox();
            this.lblNoEntries6 = new System.Windows.Forms.Label();
            this.txtManpik6 = new System.Windows.Forms.TextBox();
            this.txtOperation6_0 = new System.Windows.Forms.TextBox();
            this.txtOperation6_1 = new System.Windows.Forms.TextBox();
            this.txtOperation6_2 = new System.Windows.Forms.TextBox();
            this.txtOperation6_3 = new System.Windows.Forms.TextBox();
            this.txtOperation6_4 = new System.Windows.Forms.TextBox();
            this.txtOperation6_5 = new System.Windows.Forms.TextBox();
            this.txtOperation6_6 = new System.Windows.Forms.TextBox();
            this.txtOperation6_7 = new System.Windows.Forms.TextBox();
            this.txtOperation6_8 = new System.Windows.Forms.TextBox();
            this.txtOperation6_9 = new System.Windows.Forms.TextBox();
            this.txtOperation6_10 = new System.Windows.Forms.TextBox();
            this.txtOperation6_11 = new System.Windows.Forms.TextBox();
            this.txtOperation6_12 = new System.Windows.Forms.TextBox();
            this.txtOperation6_13 = new System.Windows.Forms.TextBox();
            this.txtOperation6_14 = new System.Windows.Forms.TextBox();
            this.txtOperation6_15 = new System.Windows.Forms.TextBox();
            this.txtOperation6_16 = new System.Windows.Forms.TextBox();
            this.txtOperation6_17 = new System.Windows.Forms.TextBox();
            this.txtOperation6_18 = new System.Windows.Forms.TextBox();
            this.txtOperation6_19 = new System.Windows.Forms.TextBox();
            this.txtOperation6_20 = new System.Windows.Forms.TextBox();
            this.txtOperation6_21 = new System.Windows.Forms.TextBox();
            this.txtOperation6_22 = new System.Windows.Forms.TextBox();
            this.txtOperation6_23 = new System.Windows.Forms.TextBox();
            this.txtOperation6_24 = new System.Windows.Forms.TextBox();
            this.txtOperation6_25 = new System.Windows.Forms.TextBox();
            this.txtOperation6_26 = new System.Windows.Forms.TextBox();
            this.txtOperation6_27 = new System.Windows.Forms.TextBox();
            this.txtOperation6_28 = new System.Windows.Forms.TextBox();
            this.txtOperation6_29 = new System.Windows.Forms.TextBox();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.btnAddVec7 = new System.Windows.Forms.Button();
            this.btnCancelAddVec7 = new System.Windows.Forms.Button();
            this.btnDelete7 = new System.Windows.Forms.Button();
            this.btnForv7 = new System.Windows.Forms.Button();
            this.btnPrev7 = new System.Windows.Forms.Button();
            this.btnSave7 = new System.Windows.Forms.Button();
            this.btnSearch7 = new System.Windows.Forms.Button();
            this.comboBoxPage7 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.lblNoEntries7 = new System.Windows.Forms.Label();
            this.txtBrand7 = new System.Windows.Forms.TextBox();
            this.txtCardType3_7 = new System.Windows.Forms.TextBox();
            this.txtCheckScode7 = new System.Windows.Forms.TextBox();
            this.txtDcode7 = new System.Windows.Forms.TextBox();
            this.txtFloorNo7 = new System.Windows.Forms.TextBox();
            this.txtMCreditAuth7 = new System.Windows.Forms.TextBox();
            this.txtMDeferredAuth7 = new System.Windows.Forms.TextBox();
            this.txtMForeignCurr7 = new System.Windows.Forms.TextBox();
            this.txtMImmAuth7 = new System.Windows.Forms.TextBox();
            this.txtMIpayAuth7 = new System.Windows.Forms.TextBox();
            this.txtMNumPaymentAuth7 = new System.Windows.Forms.TextBox();
            this.txtMPhoneAuth7 = new System.Windows.Forms.TextBox();
            this.txtMRagilAuth7 = new System.Windows.Forms.TextBox();
            this.txtMStndOrdrAuth7 = new System.Windows.Forms.TextBox();
            this.txtMSug2Auth7 = new System.Windows.Forms.TextBox();
            this.txtMTop_UpUnits7 = new System.Windows.Forms.TextBox();
            this.txtMTopUpAuth7 = new System.Windows.Forms.TextBox();
            this.txtNoPauseOverFloor7 = new System.Windows.Forms.TextBox();
            this.txtSearchBrand7 = new System.Windows.Forms.TextBox();
            this.txtSearchCardType7 = new System.Windows.Forms.TextBox();
            this.txtSpType7 = new System.Windows.Forms.TextBox();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.btnAddVec9 = new System.Windows.Forms.Button();
            this.btnCancelAddVec9 = new System.Windows.Forms.Button();
            this.btnDelete9 = new System.Windows.Forms.Button();
            this.btnForv9 = new System.Windows.Forms.Button();
            this.btnPrev9 = new System.Windows.Forms.Button();
            this.btnSave9 = new System.Windows.Forms.Button();
            this.btnSearch9 = new System.Windows.Forms.Button();
            this.comboBoxPage9 = new System.Windows.Forms.ComboBox();
            this.lblNoEntries9 = new System.Windows.Forms.Label();
            this.txtCardName9 = new System.Windows.Forms.TextBox();
            this.txtSearch9 = new System.Windows.Forms.TextBox();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.btnAddVec10 = new System.Windows.Forms.Button();
            this.btnCancelAddVec10 = new System.Windows.Forms.Button();
            this.btnDelete10 = new System.Windows.Forms.Button();
            this.btnForv10 = new System.Windows.Forms.Button();
            this.btnPrev10 = new System.Windows.Forms.Button();
            this.btnSave10 = new System.Windows.Forms.Button();
            this.btnSearch10 = new System.Windows.Forms.Button();
            this.comboBoxPage10 = new System.Windows.Forms.ComboBox();
            this.label101 = new System.Windows.Forms.Label();
            this.label107 = new System.Windows.Forms.Label();
            this.lblNoEntries10 = new System.Windows.Forms.Label();
            this.txtBrand10 = new System.Windows.Forms.TextBox();
            this.txtCardType10 = new System.Windows.Forms.TextBox();
            this.txtCheckScode10 = new System.Windows.Forms.TextBox();
            this.txtDcode10 = new System.Windows.Forms.TextBox();
            this.txtFloorNo10 = new System.Windows.Forms.TextBox();
            this.txtLeumiVec10 = new System.Windows.Forms.TextBox();
            this.txtMCreditAuth10 = new System.Windows.Forms.TextBox();
            this.txtMdeferredAuth10 = new System.Windows.Forms.TextBox();
            this.txtMimmAuth10 = new System.Windows.Forms.TextBox();
            this.txtMipayAuth10 = new System.Windows.Forms.TextBox();
            this.txtMnumPaymentAuth10 = new System.Windows.Forms.TextBox();
            this.txtMphoneAuth10 = new System.Windows.Forms.TextBox();
            this.txtMRagilAuth10 = new System.Windows.Forms.TextBox();
            this.txtMrecurrent10 = new System.Windows.Forms.TextBox();
            this.txtMSpecialCurr10 = new System.Windows.Forms.TextBox();
            this.txtMsug2Auth10 = new System.Windows.Forms.TextBox();
            this.txtMtopUpAuth10 = new System.Windows.Forms.TextBox();
            this.txtMTopUpUnits10 = new System.Windows.Forms.TextBox();
            this.txtNoPauseOverFloor10 = new System.Windows.Forms.TextBox();
            this.txtSearchBrand10 = new System.Windows.Forms.TextBox();
            this.txtSearchCardType10 = new System.Windows.Forms.TextBox();
            this.txtSpType10 = new System.Windows.Forms.TextBox();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.btnAddVec11 = new System.Windows.Forms.Button();
            this.btnCancelAddVec11 = new System.Windows.Forms.Button();
            this.btnDelete11 = new System.Windows.Forms.Button();
            this.btnForv11 = new System.Windows.Forms.Button();
            this.btnPrev11 = new System.Windows.Forms.Button();
            this.btnSave11 = new System.Windows.Forms.Button();
            this.btnSearch11 = new System.Windows.Forms.Button();
            this.comboBoxPage11 = new System.Windows.Forms.ComboBox();
            this.lblNoEntries11 = new System.Windows.Forms.Label();
            this.txtCardName11 = new System.Windows.Forms.TextBox();
            this.txtSearch11 = new System.Windows.Forms.TextBox();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.btnAddVec12 = new System.Windows.Forms.Button();
            this.btnCancelAddVec12 = new System.Windows.Forms.Button();
            this.btnForv12 = new System.Windows.Forms.Button();
            this.btnPrev12 = new System.Windows.Forms.Button();
            this.btnSave12 = new System.Windows.Forms.Button();
            this.comboBoxPage12 = new System.Windows.Forms.ComboBox();
            this.lblNoEntries12 = new System.Windows.Forms.Label();
            this.McreditAuth12 = new System.Windows.Forms.TextBox();
            this.MphoneAuth12 = new System.Windows.Forms.TextBox();
            this.txtCardType12 = new System.Windows.Forms.TextBox();
            this.txtCheckScode12 = new System.Windows.Forms.TextBox();
            this.txtDcode12 = new System.Windows.Forms.TextBox();
            this.txtFloorNo12 = new System.Windows.Forms.TextBox();
            this.txtFutureManpikVecGen12 = new System.Windows.Forms.TextBox();
            this.txtManpik12 = new System.Windows.Forms.TextBox();
            this.txtMdeferredAuth12 = new System.Windows.Forms.TextBox();
            this.txtMimmAuth12 = new System.Windows.Forms.TextBox();
            this.txtMipayAuth12 = new System.Windows.Forms.TextBox();
            this.txtMRagilAuth12 = new System.Windows.Forms.TextBox();
            this.txtMrecurrent12 = new System.Windows.Forms.TextBox();
            this.txtMspecialCurr12 = new System.Windows.Forms.TextBox();
            this.txtMsug2Auth12 = new System.Windows.Forms.TextBox();
            this.txtMtopUpAuth12 = new System.Windows.Forms.TextBox();
            this.txtMTopUpUnits12 = new System.Windows.Forms.TextBox();
            this.txtNoPauseOverFloor12 = new System.Windows.Forms.TextBox();
            this.txtNumPaymentAuth12 = new System.Windows.Forms.TextBox();
            this.txtSpType12 = new System.Windows.Forms.TextBox();
            this.tabPage13 = new System.Windows.Forms.TabPage();
            this.btnAddVec13 = new System.Windows.Forms.Button();
            this.btnCancelAddVec13 = new System.Windows.Forms.Button();
            this.btnForv13 = new System.Windows.Forms.Button();
            this.btnPrev13 = new System.Windows.Forms.Button();
            this.btnsave13 = new System.Windows.Forms.Button();
            this.comboBoxPage13 = new System.Windows.Forms.ComboBox();
            this.lblNoEntries13 = new System.Windows.Forms.Label();
            this.textBox13_0 = new System.Windows.Forms.TextBox();
            this.textBox13_1 = new System.Windows.Forms.TextBox();
            this.textBox13_2 = new System.Windows.Forms.TextBox();
            this.textBox13_3 = new System.Windows.Forms.TextBox();
            this.textBox13_4 = new System.Windows.Forms.TextBox();
            this.textBox13_5 = new System.Windows.Forms.TextBox();
            this.textBox13_6 = new System.Windows.Forms.TextBox();
            this.textBox13_7 = new System.Windows.Forms.TextBox();
            this.textBox13_8 = new System.Windows.Forms.TextBox();
            this.textBox13_9 = new System.Windows.Forms.TextBox();
            this.textBox13_10 = new System.Windows.Forms.TextBox();
            this.textBox13_11 = new System.Windows.Forms.TextBox();
            this.textBox13_12 = new System.Windows.Forms.TextBox();
            this.textBox13_13 = new System.Windows.Forms.TextBox();
            this.textBox13_14 = new System.Windows.Forms.TextBox();
            this.textBox13_15 = new System.Windows.Forms.TextBox();
            this.textBox13_16 = new System.Windows.Forms.TextBox();
            this.textBox13_17 = new System.Windows.Forms.TextBox();
            this.textBox13_18 = new System.Windows.Forms.TextBox();
            this.textBox13_19 = new System.Windows.Forms.TextBox();
            this.textBox13_20 = new System.Windows.Forms.TextBox();
            this.textBox13_21 = new System.Windows.Forms.TextBox();
            this.textBox13_22 = new System.Windows.Forms.TextBox();
            this.textBox13_23 = new System.Windows.Forms.TextBox();
            this.textBox13_24 = new System.Windows.Forms.TextBox();
            this.textBox13_25 = new System.Windows.Forms.TextBox();
            this.textBox13_26 = new System.Windows.Forms.TextBox();
            this.textBox13_27 = new System.Windows.Forms.TextBox();
            this.textBox13_28 = new System.Windows.Forms.TextBox();
            this.textBox13_29 = new System.Windows.Forms.TextBox();
            this.textBox13_30 = new System.Windows.Forms.TextBox();
            this.textBox13_31 = new System.Windows.Forms.TextBox();
            this.textBox13_32 = new System.Windows.Forms.TextBox();
            this.textBox13_33 = new System.Windows.Forms.TextBox();
            this.textBox13_34 = new System.Windows.Forms.TextBox();
            this.textBox13_35 = new System.Windows.Forms.TextBox();
            this.textBox13_36 = new System.Windows.Forms.TextBox();
            this.textBox13_37 = new System.Windows.Forms.TextBox();
            this.txtManpik13 = new System.Windows.Forms.TextBox();
            this.tabPage15 = new System.Windows.Forms.TabPage();
            this.btnAddVec15 = new System.Windows.Forms.Button();
            this.btnCancelAddVec15 = new System.Windows.Forms.Button();
            this.btnForv15 = new System.Windows.Forms.Button();
            this.btnPrev15 = new System.Windows.Forms.Button();
            this.btnSave15 = new System.Windows.Forms.Button();
            this.comboBoxPage15 = new System.Windows.Forms.ComboBox();
            this.lblNoEntries15 = new System.Windows.Forms.Label();
            this.txtCardName15 = new System.Windows.Forms.TextBox();
            this.tabPage16 = new System.Windows.Forms.TabPage();
            this.btnAddVec16 = new System.Windows.Forms.Button();
            this.btnCancelAddVec16 = new System.Windows.Forms.Button();
            this.btnForv16 = new System.Windows.Forms.Button();
            this.btnPrev16 = new System.Windows.Forms.Button();
            this.btnSave16 = new System.Windows.Forms.Button();
            this.comboBoxPage16 = new System.Windows.Forms.ComboBox();
            this.lblNoEntries16 = new System.Windows.Forms.Label();
            this.txtManpik16 = new System.Windows.Forms.TextBox();
            this.txtSpType16 = new System.Windows.Forms.TextBox();
            this.txtTranType16 = new System.Windows.Forms.TextBox();
            this.tabPage17 = new System.Windows.Forms.TabPage();
            this.btnAddVec17 = new System.Windows.Forms.Button();
            this.btnCancelAddVec17 = new System.Windows.Forms.Button();
            this.btnForv17 = new System.Windows.Forms.Button();
            this.btnPrev17 = new System.Windows.Forms.Button();
            this.btnSave17 = new System.Windows.Forms.Button();
            this.comboBoxPage17 = new System.Windows.Forms.ComboBox();
            this.lblNoEntries17 = new System.Windows.Forms.Label();
            this.txtIpayCode17 = new System.Windows.Forms.TextBox();
            this.txtIpayName17 = new System.Windows.Forms.TextBox();
            this.tabPage18 = new System.Windows.Forms.TabPage();
            this.btnAddVec18 = new System.Windows.Forms.Button();
            this.btnCancelAddVec18 = new System.Windows.Forms.Button();
            this.btnForv18 = new System.Windows.Forms.Button();
            this.btnForvVD18 = new System.Windows.Forms.Button();
            this.btnPrev18 = new System.Windows.Forms.Button();
            this.btnPrevVD18 = new System.Windows.Forms.Button();
            this.btnSave18 = new System.Windows.Forms.Button();
            this.comboBoxPage18 = new System.Windows.Forms.ComboBox();
            this.comboVersionDefs18 = new System.Windows.Forms.ComboBox();
            this.lblNoEntries18 = new System.Windows.Forms.Label();
            this.txtDfCardName18 = new System.Windows.Forms.TextBox();
            this.txtDfCardNameLen18 = new System.Windows.Forms.TextBox();
            this.txtDfId18 = new System.Windows.Forms.TextBox();
            this.txtDfIdLen18 = new System.Windows.Forms.TextBox();
            this.txtDfParams18 = new System.Windows.Forms.TextBox();
            this.txtDfParamsLen18 = new System.Windows.Forms.TextBox();
            this.txtIssProp1_18 = new System.Windows.Forms.TextBox();
            this.txtIssProp2_18 = new System.Windows.Forms.TextBox();
            this.txtIssProp3_18 = new System.Windows.Forms.TextBox();
            this.txtIssPropLen1_18 = new System.Windows.Forms.TextBox();
            this.txtIssPropLen2_18 = new System.Windows.Forms.TextBox();
            this.txtIssPropLen3_18 = new System.Windows.Forms.TextBox();
            this.txtManpik18 = new System.Windows.Forms.TextBox();
            this.txtVersion18 = new System.Windows.Forms.TextBox();
            this.tabPage19 = new System.Windows.Forms.TabPage();
            this.btnAddVec19 = new System.Windows.Forms.Button();
            this.btnCancelAddVec19 = new System.Windows.Forms.Button();
            this.btnDelete19 = new System.Windows.Forms.Button();
            this.btnForv19 = new System.Windows.Forms.Button();
            this.btnPrev19 = new System.Windows.Forms.Button();
            this.btnSearch19 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.cmdCardTypeMethod19 = new System.Windows.Forms.ComboBox();
            this.comboBoxPage19 = new System.Windows.Forms.ComboBox();
            this.groupBoxMethod1 = new System.Windows.Forms.GroupBox();
            this.groupBoxMethod2 = new System.Windows.Forms.GroupBox();
            this.lblNoEntries19 = new System.Windows.Forms.Label();
            this.txtBrand19 = new System.Windows.Forms.TextBox();
            this.txtCardPrefixFrom19 = new System.Windows.Forms.TextBox();
            this.txtCardPrefixTo19 = new System.Windows.Forms.TextBox();
            this.txtCardType19 = new System.Windows.Forms.TextBox();
            this.txtDigitsNumber19 = new System.Windows.Forms.TextBox();
            this.txtFromPos19 = new System.Windows.Forms.TextBox();
            this.txtManpik19 = new System.Windows.Forms.TextBox();
            this.txtNameEntry19 = new System.Windows.Forms.TextBox();
            this.txtSearch19 = new System.Windows.Forms.TextBox();
            this.txtToPos19 = new System.Windows.Forms.TextBox();
            this.txtVec90UpdGen19 = new System.Windows.Forms.TextBox();
            this.tabPage20 = new System.Windows.Forms.TabPage();
            this.btnAddVec20 = new System.Windows.Forms.Button();
            this.btnCancelAddVec20 = new System.Windows.Forms.Button();
            this.btnForv20 = new System.Windows.Forms.Button();
            this.btnPrev20 = new System.Windows.Forms.Button();
            this.btnSave20 = new System.Windows.Forms.Button();
            this.comboBoxPage20 = new System.Windows.Forms.ComboBox();
            this.lblNoEntries20 = new System.Windows.Forms.Label();
            this.txtSolek20 = new System.Windows.Forms.TextBox();
            this.txtSolekName20 = new System.Windows.Forms.TextBox();
            this.tabPage21 = new System.Windows.Forms.TabPage();
            this.btnAddVec21 = new System.Windows.Forms.Button();
            this.btnCancelAddVec21 = new System.Windows.Forms.Button();
            this.btnForv21 = new System.Windows.Forms.Button();
            this.btnPrev21 = new System.Windows.Forms.Button();
            this.btnSave21 = new System.Windows.Forms.Button();
            this.comboBoxPage21 = new System.Windows.Forms.ComboBox();
            this.lblNoEntries21 = new System.Windows.Forms.Label();
            this.txtBrand21 = new System.Windows.Forms.TextBox();
            this.txtBrandName21 = new System.Windows.Forms.TextBox();
            this.tabPage22 = new System.Windows.Forms.TabPage();
            this.btnAddVec22 = new System.Windows.Forms.Button();
            this.btnCancelAddVec22 = new System.Windows.Forms.Button();
            this.btnForv22 = new System.Windows.Forms.Button();
            this.btnPrev22 = new System.Windows.Forms.Button();
            this.btnSave22 = new System.Windows.Forms.Button();
            this.comboBoxPage22 = new System.Windows.Forms.ComboBox();
            this.lblNoEntries22 = new System.Windows.Forms.Label();
            this.txtManpik22 = new System.Windows.Forms.TextBox();
            this.txtManpikName22 = new System.Windows.Forms.TextBox();
            this.txtUseTkefim22 = new System.Windows.Forms.TextBox();
            this.tabPage83 = new System.Windows.Forms.TabPage();
            this.btnAddVec83 = new System.Windows.Forms.Button();
            this.btnCancelAddVec83 = new System.Windows.Forms.Button();
            this.btnForv83 = new System.Windows.Forms.Button();
            this.btnPrev83 = new System.Windows.Forms.Button();
            this.btnSave83 = new System.Windows.Forms.Button();
            this.comboBoxVector83 = new System.Windows.Forms.ComboBox();
            this.lblNoEntries83 = new System.Windows.Forms.Label();
            this.txtBrand83 = new System.Windows.Forms.TextBox();
            this.txtFromPos83 = new System.Windows.Forms.TextBox();
            this.txtLen83 = new System.Windows.Forms.TextBox();
            this.txtManpik83 = new System.Windows.Forms.TextBox();
            this.txtSpType83 = new System.Windows.Forms.TextBox();
            this.tabControl1.SuspendLayout();
            this.tabPage0.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.tabPage11.SuspendLayout();
            this.tabPage12.SuspendLayout();
            this.tabPage13.SuspendLayout();
            this.tabPage15.SuspendLayout();
            this.tabPage16.SuspendLayout();
            this.tabPage17.SuspendLayout();
            this.tabPage18.SuspendLayout();
            this.tabPage19.SuspendLayout();
            this.groupBoxMethod1.SuspendLayout();
            this.groupBoxMethod2.SuspendLayout();
            this.tabPage20.SuspendLayout();
            this.tabPage21.SuspendLayout();
            this.tabPage22.SuspendLayout();
            this.tabPage83.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage0);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage9);
            this.tabControl1.Controls.Add(this.tabPage10);
            this.tabControl1.Controls.Add(this.tabPage11);
            this.tabControl1.Controls.Add(this.tabPage12);
            this.tabControl1.Controls.Add(this.tabPage13);
            this.tabControl1.Controls.Add(this.tabPage15);
            this.tabControl1.Controls.Add(this.tabPage16);
            this.tabControl1.Controls.Add(this.tabPage17);
            this.tabControl1.Controls.Add(this.tabPage18);
            this.tabControl1.Controls.Add(this.tabPage19);
            this.tabControl1.Controls.Add(this.tabPage20);
            this.tabControl1.Controls.Add(this.tabPage21);
            this.tabControl1.Controls.Add(this.tabPage22);
            this.tabControl1.Controls.Add(this.tabPage83);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1264, 681);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage0
            // 
            this.tabPage0.Controls.Add(this.btnAdd0);
            this.tabPage0.Controls.Add(this.btnCancelAdd0);
            this.tabPage0.Controls.Add(this.btnDelete0);
            this.tabPage0.Controls.Add(this.btnForv0);
            this.tabPage0.Controls.Add(this.btnPrev0);
            this.tabPage0.Controls.Add(this.btnSave0);
            this.tabPage0.Controls.Add(this.btnSearch0);
            this.tabPage0.Controls.Add(this.comboBoxPage0);
            this.tabPage0.Controls.Add(this.lblNoEntries0);
            this.tabPage0.Controls.Add(this.txtCardType0);
            this.tabPage0.Controls.Add(this.txtCheckScode0);
            this.tabPage0.Controls.Add(this.txtDcode0);
            this.tabPage0.Controls.Add(this.txtFloorNo0);
            this.tabPage0.Controls.Add(this.txtIsraVecGen0);
            this.tabPage0.Controls.Add(this.txtMcreditAuth0);
            this.tabPage0.Controls.Add(this.txtMdeferredAuth0);
            this.tabPage0.Controls.Add(this.txtMimmAuth0);
            this.tabPage0.Controls.Add(this.txtMipayAuth0);
            this.tabPage0.Controls.Add(this.txtMNumPaymentAuth0);
            this.tabPage0.Controls.Add(this.txtMphoneAuth0);
            this.tabPage0.Controls.Add(this.txtMrecurrent0);
            this.tabPage0.Controls.Add(this.txtMspecialCurr0);
            this.tabPage0.Controls.Add(this.txtMsug2Auth0);
            this.tabPage0.Controls.Add(this.txtMtopUpAuth0);
            this.tabPage0.Controls.Add(this.txtMTopUpUnits0);
            this.tabPage0.Controls.Add(this.txtNameEntry0);
            this.tabPage0.Controls.Add(this.txtNoPauseOverFloor0);
            this.tabPage0.Controls.Add(this.txtSearch0);
            this.tabPage0.Controls.Add(this.txtSpType0);
            this.tabPage0.AutoScroll = true;
            this.tabPage0.Location = new System.Drawing.Point(4, 22);
            this.tabPage0.Name = "tabPage0";
            this.tabPage0.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage0.Size = new System.Drawing.Size(1256, 655);
            this.tabPage0.TabIndex = 0;
            this.tabPage0.Text = "1301 Vector 1";
            this.tabPage0.UseVisualStyleBackColor = true;
            // 
            // btnAdd0
            // 
            this.btnAdd0.Location = new System.Drawing.Point(8, 8);
            this.btnAdd0.Name = "btnAdd0";
            this.btnAdd0.Size = new System.Drawing.Size(75, 23);
            this.btnAdd0.TabIndex = 0;
            this.btnAdd0.Text = "Add";
            this.btnAdd0.UseVisualStyleBackColor = true;
            this.btnAdd0.Click += new System.EventHandler(this.btnAdd0_Click);
            // 
            // btnCancelAdd0
            // 
            this.btnCancelAdd0.Location = new System.Drawing.Point(158, 8);
            this.btnCancelAdd0.Name = "btnCancelAdd0";
            this.btnCancelAdd0.Size = new System.Drawing.Size(75, 23);
            this.btnCancelAdd0.TabIndex = 1;
            this.btnCancelAdd0.Text = "Cancel";
            this.btnCancelAdd0.UseVisualStyleBackColor = true;
            this.btnCancelAdd0.Click += new System.EventHandler(this.btnCancelAdd0_Click);
            // 
            // btnDelete0
            // 
            this.btnDelete0.Location = new System.Drawing.Point(308, 8);
            this.btnDelete0.Name = "btnDelete0";
            this.btnDelete0.Size = new System.Drawing.Size(75, 23);
            this.btnDelete0.TabIndex = 2;
            this.btnDelete0.Text = "Delete";
            this.btnDelete0.UseVisualStyleBackColor = true;
            this.btnDelete0.Click += new System.EventHandler(this.btnDelete0_Click);
            // 
            // btnForv0
            // 
            this.btnForv0.Location = new System.Drawing.Point(458, 8);
            this.btnForv0.Name = "btnForv0";
            this.btnForv0.Size = new System.Drawing.Size(75, 23);
            this.btnForv0.TabIndex = 3;
            this.btnForv0.Text = ">";
            this.btnForv0.UseVisualStyleBackColor = true;
            this.btnForv0.Click += new System.EventHandler(this.btnForv0_Click);
            // 
            // btnPrev0
            // 
            this.btnPrev0.Location = new System.Drawing.Point(608, 8);
            this.btnPrev0.Name = "btnPrev0";
            this.btnPrev0.Size = new System.Drawing.Size(75, 23);
            this.btnPrev0.TabIndex = 4;
            this.btnPrev0.Text = "<";
            this.btnPrev0.UseVisualStyleBackColor = true;
            this.btnPrev0.Click += new System.EventHandler(this.btnPrev0_Click);
            // 
            // btnSave0
            // 
            this.btnSave0.Location = new System.Drawing.Point(758, 8);
            this.btnSave0.Name = "btnSave0";
            this.btnSave0.Size = new System.Drawing.Size(75, 23);
            this.btnSave0.TabIndex = 5;
            this.btnSave0.Text = "Save";
            this.btnSave0.UseVisualStyleBackColor = true;
            this.btnSave0.Click += new System.EventHandler(this.btnSave0_Click);
            // 
            // btnSearch0
            // 
            this.btnSearch0.Location = new System.Drawing.Point(908, 8);
            this.btnSearch0.Name = "btnSearch0";
            this.btnSearch0.Size = new System.Drawing.Size(75, 23);
            this.btnSearch0.TabIndex = 6;
            this.btnSearch0.Text = "Search";
            this.btnSearch0.UseVisualStyleBackColor = true;
            this.btnSearch0.Click += new System.EventHandler(this.btnSearch0_Click);
            // 
            // comboBoxPage0
            // 
            this.comboBoxPage0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPage0.Location = new System.Drawing.Point(1058, 8);
            this.comboBoxPage0.Name = "comboBoxPage0";
            this.comboBoxPage0.Size = new System.Drawing.Size(121, 21);
            this.comboBoxPage0.TabIndex = 7;
            this.comboBoxPage0.SelectedIndexChanged += new System.EventHandler(this.comboBoxPage0_SelectedIndexChanged);
            // 
            // lblNoEntries0
            // 
            this.lblNoEntries0.AutoSize = true;
            this.lblNoEntries0.Location = new System.Drawing.Point(8, 38);
            this.lblNoEntries0.Name = "lblNoEntries0";
            this.lblNoEntries0.Size = new System.Drawing.Size(0, 13);
            this.lblNoEntries0.TabIndex = 8;
            this.lblNoEntries0.Text = "";
            // 
            // txtCardType0
            // 
            this.txtCardType0.Location = new System.Drawing.Point(8, 68);
            this.txtCardType0.Name = "txtCardType0";
            this.txtCardType0.Size = new System.Drawing.Size(140, 20);
            this.txtCardType0.TabIndex = 9;
            // 
            // txtCheckScode0
            // 
            this.txtCheckScode0.Location = new System.Drawing.Point(158, 68);
            this.txtCheckScode0.Name = "txtCheckScode0";
            this.txtCheckScode0.Size = new System.Drawing.Size(140, 20);
            this.txtCheckScode0.TabIndex = 10;
            // 
            // txtDcode0
            // 
            this.txtDcode0.Location = new System.Drawing.Point(308, 68);
            this.txtDcode0.Name = "txtDcode0";
            this.txtDcode0.Size = new System.Drawing.Size(140, 20);
            this.txtDcode0.TabIndex = 11;
            // 
            // txtFloorNo0
            // 
            this.txtFloorNo0.Location = new System.Drawing.Point(458, 68);
            this.txtFloorNo0.Name = "txtFloorNo0";
            this.txtFloorNo0.Size = new System.Drawing.Size(140, 20);
            this.txtFloorNo0.TabIndex = 12;
            // 
            // txtIsraVecGen0
            // 
            this.txtIsraVecGen0.Location = new System.Drawing.Point(608, 68);
            this.txtIsraVecGen0.Name = "txtIsraVecGen0";
            this.txtIsraVecGen0.Size = new System.Drawing.Size(140, 20);
            this.txtIsraVecGen0.TabIndex = 13;
            // 
            // txtMcreditAuth0
            // 
            this.txtMcreditAuth0.Location = new System.Drawing.Point(758, 68);
            this.txtMcreditAuth0.Name = "txtMcreditAuth0";
            this.txtMcreditAuth0.Size = new System.Drawing.Size(140, 20);
            this.txtMcreditAuth0.TabIndex = 14;
            // 
            // txtMdeferredAuth0
            // 
            this.txtMdeferredAuth0.Location = new System.Drawing.Point(908, 68);
            this.txtMdeferredAuth0.Name = "txtMdeferredAuth0";
            this.txtMdeferredAuth0.Size = new System.Drawing.Size(140, 20);
            this.txtMdeferredAuth0.TabIndex = 15;
            // 
            // txtMimmAuth0
            // 
            this.txtMimmAuth0.Location = new System.Drawing.Point(1058, 68);
            this.txtMimmAuth0.Name = "txtMimmAuth0";
            this.txtMimmAuth0.Size = new System.Drawing.Size(140, 20);
            this.txtMimmAuth0.TabIndex = 16;
            // 
            // txtMipayAuth0
            // 
            this.txtMipayAuth0.Location = new System.Drawing.Point(8, 98);
            this.txtMipayAuth0.Name = "txtMipayAuth0";
            this.txtMipayAuth0.Size = new System.Drawing.Size(140, 20);
            this.txtMipayAuth0.TabIndex = 17;
            // 
            // txtMNumPaymentAuth0
            // 
            this.txtMNumPaymentAuth0.Location = new System.Drawing.Point(158, 98);
            this.txtMNumPaymentAuth0.Name = "txtMNumPaymentAuth0";
            this.txtMNumPaymentAuth0.Size = new System.Drawing.Size(140, 20);
            this.txtMNumPaymentAuth0.TabIndex = 18;
            // 
            // txtMphoneAuth0
            // 
            this.txtMphoneAuth0.Location = new System.Drawing.Point(308, 98);
            this.txtMphoneAuth0.Name = "txtMphoneAuth0";
            this.txtMphoneAuth0.Size = new System.Drawing.Size(140, 20);
            this.txtMphoneAuth0.TabIndex = 19;
            // 
            // txtMrecurrent0
            // 
            this.txtMrecurrent0.Location = new System.Drawing.Point(458, 98);
            this.txtMrecurrent0.Name = "txtMrecurrent0";
            this.txtMrecurrent0.Size = new System.Drawing.Size(140, 20);
            this.txtMrecurrent0.TabIndex = 20;
            // 
            // txtMspecialCurr0
            // 
            this.txtMspecialCurr0.Location = new System.Drawing.Point(608, 98);
            this.txtMspecialCurr0.Name = "txtMspecialCurr0";
            this.txtMspecialCurr0.Size = new System.Drawing.Size(140, 20);
            this.txtMspecialCurr0.TabIndex = 21;
            // 
            // txtMsug2Auth0
            // 
            this.txtMsug2Auth0.Location = new System.Drawing.Point(758, 98);
            this.txtMsug2Auth0.Name = "txtMsug2Auth0";
            this.txtMsug2Auth0.Size = new System.Drawing.Size(140, 20);
            this.txtMsug2Auth0.TabIndex = 22;
            // 
            // txtMtopUpAuth0
            // 
            this.txtMtopUpAuth0.Location = new System.Drawing.Point(908, 98);
            this.txtMtopUpAuth0.Name = "txtMtopUpAuth0";
            this.txtMtopUpAuth0.Size = new System.Drawing.Size(140, 20);
            this.txtMtopUpAuth0.TabIndex = 23;
            // 
            // txtMTopUpUnits0
            // 
            this.txtMTopUpUnits0.Location = new System.Drawing.Point(1058, 98);
            this.txtMTopUpUnits0.Name = "txtMTopUpUnits0";
            this.txtMTopUpUnits0.Size = new System.Drawing.Size(140, 20);
            this.txtMTopUpUnits0.TabIndex = 24;
            // 
            // txtNameEntry0
            // 
            this.txtNameEntry0.Location = new System.Drawing.Point(8, 128);
            this.txtNameEntry0.Name = "txtNameEntry0";
            this.txtNameEntry0.Size = new System.Drawing.Size(140, 20);
            this.txtNameEntry0.TabIndex = 25;
            // 
            // txtNoPauseOverFloor0
            // 
            this.txtNoPauseOverFloor0.Location = new System.Drawing.Point(158, 128);
            this.txtNoPauseOverFloor0.Name = "txtNoPauseOverFloor0";
            this.txtNoPauseOverFloor0.Size = new System.Drawing.Size(140, 20);
            this.txtNoPauseOverFloor0.TabIndex = 26;
            // 
            // txtSearch0
            // 
            this.txtSearch0.Location = new System.Drawing.Point(308, 128);
            this.txtSearch0.Name = "txtSearch0";
            this.txtSearch0.Size = new System.Drawing.Size(140, 20);
            this.txtSearch0.TabIndex = 27;
            // 
            // txtSpType0
            // 
            this.txtSpType0.Location = new System.Drawing.Point(458, 128);
            this.txtSpType0.Name = "txtSpType0";
            this.txtSpType0.Size = new System.Drawing.Size(140, 20);
            this.txtSpType0.TabIndex = 28;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.btnAddVec2);
            this.tabPage2.Controls.Add(this.btnCancelAddVec2);
            this.tabPage2.Controls.Add(this.btnDelete2);
            this.tabPage2.Controls.Add(this.btnForv2);
            this.tabPage2.Controls.Add(this.btnPrev2);
            this.tabPage2.Controls.Add(this.btnSave2);
            this.tabPage2.Controls.Add(this.btnSearch2);
            this.tabPage2.Controls.Add(this.comboBoxPage2);
            this.tabPage2.Controls.Add(this.txtCardName2);
            this.tabPage2.Controls.Add(this.txtNoEntries2);
            this.tabPage2.Controls.Add(this.txtSearch2);
            this.tabPage2.AutoScroll = true;
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1256, 655);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "1304 Vector 4";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // btnAddVec2
            // 
            this.btnAddVec2.Location = new System.Drawing.Point(8, 8);
            this.btnAddVec2.Name = "btnAddVec2";
            this.btnAddVec2.Size = new System.Drawing.Size(75, 23);
            this.btnAddVec2.TabIndex = 0;
            this.btnAddVec2.Text = "Add";
            this.btnAddVec2.UseVisualStyleBackColor = true;
            this.btnAddVec2.Click += new System.EventHandler(this.btnAddVec2_Click);
            // 
            // btnCancelAddVec2
            // 
            this.btnCancelAddVec2.Location = new System.Drawing.Point(158, 8);
            this.btnCancelAddVec2.Name = "btnCancelAddVec2";
            this.btnCancelAddVec2.Size = new System.Drawing.Size(75, 23);
            this.btnCancelAddVec2.TabIndex = 1;
            this.btnCancelAddVec2.Text = "Cancel";
            this.btnCancelAddVec2.UseVisualStyleBackColor = true;
            this.btnCancelAddVec2.Click += new System.EventHandler(this.btnCancelAddVec2_Click);
            // 
            // btnDelete2
            // 
            this.btnDelete2.Location = new System.Drawing.Point(308, 8);
            this.btnDelete2.Name = "btnDelete2";
            this.btnDelete2.Size = new System.Drawing.Size(75, 23);
            this.btnDelete2.TabIndex = 2;
            this.btnDelete2.Text = "Delete";
            this.btnDelete2.UseVisualStyleBackColor = true;
            this.btnDelete2.Click += new System.EventHandler(this.btnDelete2_Click);
            // 
            // btnForv2
            // 
            this.btnForv2.Location = new System.Drawing.Point(458, 8);
            this.btnForv2.Name = "btnForv2";
            this.btnForv2.Size = new System.Drawing.Size(75, 23);
            this.btnForv2.TabIndex = 3;
            this.btnForv2.Text = ">";
            this.btnForv2.UseVisualStyleBackColor = true;
            this.btnForv2.Click += new System.EventHandler(this.btnForv2_Click);
            // 
            // btnPrev2
            // 
            this.btnPrev2.Location = new System.Drawing.Point(608, 8);
            this.btnPrev2.Name = "btnPrev2";
            this.btnPrev2.Size = new System.Drawing.Size(75, 23);
            this.btnPrev2.TabIndex = 4;
            this.btnPrev2.Text = "<";
            this.btnPrev2.UseVisualStyleBackColor = true;
            this.btnPrev2.Click += new System.EventHandler(this.btnPrev2_Click);
            // 
            // btnSave2
            // 
            this.btnSave2.Location = new System.Drawing.Point(758, 8);
            this.btnSave2.Name = "btnSave2";
            this.btnSave2.Size = new System.Drawing.Size(75, 23);
            this.btnSave2.TabIndex = 5;
            this.btnSave2.Text = "Save";
            this.btnSave2.UseVisualStyleBackColor = true;
            this.btnSave2.Click += new System.EventHandler(this.btnSave2_Click);
            // 
            // btnSearch2
            // 
            this.btnSearch2.Location = new System.Drawing.Point(908, 8);
            this.btnSearch2.Name = "btnSearch2";
            this.btnSearch2.Size = new System.Drawing.Size(75, 23);
            this.btnSearch2.TabIndex = 6;
            this.btnSearch2.Text = "Search";
            this.btnSearch2.UseVisualStyleBackColor = true;
            this.btnSearch2.Click += new System.EventHandler(this.btnSearch2_Click);
            // 
            // comboBoxPage2
            // 
            this.comboBoxPage2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPage2.Location = new System.Drawing.Point(1058, 8);
            this.comboBoxPage2.Name = "comboBoxPage2";
            this.comboBoxPage2.Size = new System.Drawing.Size(121, 21);
            this.comboBoxPage2.TabIndex = 7;
            this.comboBoxPage2.SelectedIndexChanged += new System.EventHandler(this.comboBoxPage2_SelectedIndexChanged);
            // 
            // txtCardName2
            // 
            this.txtCardName2.Location = new System.Drawing.Point(8, 38);
            this.txtCardName2.Name = "txtCardName2";
            this.txtCardName2.Size = new System.Drawing.Size(140, 20);
            this.txtCardName2.TabIndex = 8;
            // 
            // txtNoEntries2
            // 
            this.txtNoEntries2.Location = new System.Drawing.Point(158, 38);
            this.txtNoEntries2.Name = "txtNoEntries2";
            this.txtNoEntries2.Size = new System.Drawing.Size(140, 20);
            this.txtNoEntries2.TabIndex = 9;
            // 
            // txtSearch2
            // 
            this.txtSearch2.Location = new System.Drawing.Point(308, 38);
            this.txtSearch2.Name = "txtSearch2";
            this.txtSearch2.Size = new System.Drawing.Size(140, 20);
            this.txtSearch2.TabIndex = 10;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.btnAddVec3);
            this.tabPage3.Controls.Add(this.btnCancelAddVec3);
            this.tabPage3.Controls.Add(this.btnForv3);
            this.tabPage3.Controls.Add(this.btnForvCAO3);
            this.tabPage3.Controls.Add(this.btnPrev3);
            this.tabPage3.Controls.Add(this.btnPrevCAO3);
            this.tabPage3.Controls.Add(this.btnSave3);
            this.tabPage3.Controls.Add(this.comboBoxCAO3);
            this.tabPage3.Controls.Add(this.comboBoxPage3);
            this.tabPage3.Controls.Add(this.lblNoEntries3);
            this.tabPage3.Controls.Add(this.txtBrand3);
            this.tabPage3.Controls.Add(this.txtGeneralVecGen3);
            this.tabPage3.Controls.Add(this.txtOperation3_0);
            this.tabPage3.Controls.Add(this.txtOperation3_1);
            this.tabPage3.Controls.Add(this.txtOperation3_2);
            this.tabPage3.Controls.Add(this.txtOperation3_3);
            this.tabPage3.Controls.Add(this.txtOperation3_4);
            this.tabPage3.Controls.Add(this.txtOperation3_5);
            this.tabPage3.Controls.Add(this.txtOperation3_6);
            this.tabPage3.Controls.Add(this.txtOperation3_7);
            this.tabPage3.Controls.Add(this.txtOperation3_8);
            this.tabPage3.Controls.Add(this.txtOperation3_9);
            this.tabPage3.Controls.Add(this.txtOperation3_10);
            this.tabPage3.Controls.Add(this.txtOperation3_11);
            this.tabPage3.Controls.Add(this.txtOperation3_12);
            this.tabPage3.Controls.Add(this.txtOperation3_13);
            this.tabPage3.Controls.Add(this.txtOperation3_14);
            this.tabPage3.Controls.Add(this.txtOperation3_15);
            this.tabPage3.Controls.Add(this.txtOperation3_16);
            this.tabPage3.Controls.Add(this.txtOperation3_17);
            this.tabPage3.Controls.Add(this.txtOperation3_18);
            this.tabPage3.Controls.Add(this.txtOperation3_19);
            this.tabPage3.Controls.Add(this.txtOperation3_20);
            this.tabPage3.Controls.Add(this.txtOperation3_21);
            this.tabPage3.Controls.Add(this.txtOperation3_22);
            this.tabPage3.Controls.Add(this.txtOperation3_23);
            this.tabPage3.Controls.Add(this.txtOperation3_24);
            this.tabPage3.Controls.Add(this.txtOperation3_25);
            this.tabPage3.Controls.Add(this.txtOperation3_26);
            this.tabPage3.Controls.Add(this.txtOperation3_27);
            this.tabPage3.Controls.Add(this.txtOperation3_28);
            this.tabPage3.Controls.Add(this.txtOperation3_29);
            this.tabPage3.AutoScroll = true;
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(1256, 655);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "1306 Vector 6";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // btnAddVec3
            // 
            this.btnAddVec3.Location = new System.Drawing.Point(8, 8);
            this.btnAddVec3.Name = "btnAddVec3";
            this.btnAddVec3.Size = new System.Drawing.Size(75, 23);
            this.btnAddVec3.TabIndex = 0;
            this.btnAddVec3.Text = "Add";
            this.btnAddVec3.UseVisualStyleBackColor = true;
            this.btnAddVec3.Click += new System.EventHandler(this.btnAddVec3_Click);
            // 
            // btnCancelAddVec3
            // 
            this.btnCancelAddVec3.Location = new System.Drawing.Point(158, 8);
            this.btnCancelAddVec3.Name = "btnCancelAddVec3";
            this.btnCancelAddVec3.Size = new System.Drawing.Size(75, 23);
            this.btnCancelAddVec3.TabIndex = 1;
            this.btnCancelAddVec3.Text = "Cancel";
            this.btnCancelAddVec3.UseVisualStyleBackColor = true;
            this.btnCancelAddVec3.Click += new System.EventHandler(this.btnCancelAddVec3_Click);
            // 
            // btnForv3
            // 
            this.btnForv3.Location = new System.Drawing.Point(308, 8);
            this.btnForv3.Name = "btnForv3";
            this.btnForv3.Size = new System.Drawing.Size(75, 23);
            this.btnForv3.TabIndex = 2;
            this.btnForv3.Text = ">";
            this.btnForv3.UseVisualStyleBackColor = true;
            this.btnForv3.Click += new System.EventHandler(this.btnForv3_Click);
            // 
            // btnForvCAO3
            // 
            this.btnForvCAO3.Location = new System.Drawing.Point(458, 8);
            this.btnForvCAO3.Name = "btnForvCAO3";
            this.btnForvCAO3.Size = new System.Drawing.Size(75, 23);
            this.btnForvCAO3.TabIndex = 3;
            this.btnForvCAO3.Text = ">";
            this.btnForvCAO3.UseVisualStyleBackColor = true;
            this.btnForvCAO3.Click += new System.EventHandler(this.btnForvCAO3_Click);
            // 
            // btnPrev3
            // 
            this.btnPrev3.Location = new System.Drawing.Point(608, 8);
            this.btnPrev3.Name = "btnPrev3";
            this.btnPrev3.Size = new System.Drawing.Size(75, 23);
            this.btnPrev3.TabIndex = 4;
            this.btnPrev3.Text = "<";
            this.btnPrev3.UseVisualStyleBackColor = true;
            this.btnPrev3.Click += new System.EventHandler(this.btnPrev3_Click);
            // 
            // btnPrevCAO3
            // 
            this.btnPrevCAO3.Location = new System.Drawing.Point(758, 8);
            this.btnPrevCAO3.Name = "btnPrevCAO3";
            this.btnPrevCAO3.Size = new System.Drawing.Size(75, 23);
            this.btnPrevCAO3.TabIndex = 5;
            this.btnPrevCAO3.Text = "<";
            this.btnPrevCAO3.UseVisualStyleBackColor = true;
            this.btnPrevCAO3.Click += new System.EventHandler(this.btnPrevCAO3_Click);
            // 
            // btnSave3
            // 
            this.btnSave3.Location = new System.Drawing.Point(908, 8);
            this.btnSave3.Name = "btnSave3";
            this.btnSave3.Size = new System.Drawing.Size(75, 23);
            this.btnSave3.TabIndex = 6;
            this.btnSave3.Text = "Save";
            this.btnSave3.UseVisualStyleBackColor = true;
            this.btnSave3.Click += new System.EventHandler(this.btnSave3_Click);
            // 
            // comboBoxCAO3
            // 
            this.comboBoxCAO3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCAO3.Location = new System.Drawing.Point(1058, 8);
            this.comboBoxCAO3.Name = "comboBoxCAO3";
            this.comboBoxCAO3.Size = new System.Drawing.Size(121, 21);
            this.comboBoxCAO3.TabIndex = 7;
            this.comboBoxCAO3.SelectedIndexChanged += new System.EventHandler(this.comboBoxCAO3_SelectedIndexChanged);
            // 
            // comboBoxPage3
            // 
            this.comboBoxPage3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPage3.Location = new System.Drawing.Point(8, 38);
            this.comboBoxPage3.Name = "comboBoxPage3";
            this.comboBoxPage3.Size = new System.Drawing.Size(121, 21);
            this.comboBoxPage3.TabIndex = 8;
            this.comboBoxPage3.SelectedIndexChanged += new System.EventHandler(this.comboBoxPage3_SelectedIndexChanged);
            // 
            // lblNoEntries3
            // 
            this.lblNoEntries3.AutoSize = true;
            this.lblNoEntries3.Location = new System.Drawing.Point(158, 38);
            this.lblNoEntries3.Name = "lblNoEntries3";
            this.lblNoEntries3.Size = new System.Drawing.Size(0, 13);
            this.lblNoEntries3.TabIndex = 9;
            this.lblNoEntries3.Text = "";
            // 
            // txtBrand3
            // 
            this.txtBrand3.Location = new System.Drawing.Point(8, 68);
            this.txtBrand3.Name = "txtBrand3";
            this.txtBrand3.Size = new System.Drawing.Size(140, 20);
            this.txtBrand3.TabIndex = 10;
            // 
            // txtGeneralVecGen3
            // 
            this.txtGeneralVecGen3.Location = new System.Drawing.Point(158, 68);
            this.txtGeneralVecGen3.Name = "txtGeneralVecGen3";
            this.txtGeneralVecGen3.Size = new System.Drawing.Size(140, 20);
            this.txtGeneralVecGen3.TabIndex = 11;
            // 
            // txtOperation3_0
            // 
            this.txtOperation3_0.Location = new System.Drawing.Point(308, 68);
            this.txtOperation3_0.Name = "txtOperation3_0";
            this.txtOperation3_0.Size = new System.Drawing.Size(140, 20);
            this.txtOperation3_0.TabIndex = 12;
            // 
            // txtOperation3_1
            // 
            this.txtOperation3_1.Location = new System.Drawing.Point(458, 68);
            this.txtOperation3_1.Name = "txtOperation3_1";
            this.txtOperation3_1.Size = new System.Drawing.Size(140, 20);
            this.txtOperation3_1.TabIndex = 13;
            // 
            // txtOperation3_2
            // 
            this.txtOperation3_2.Location = new System.Drawing.Point(608, 68);
            this.txtOperation3_2.Name = "txtOperation3_2";
            this.txtOperation3_2.Size = new System.Drawing.Size(140, 20);
            this.txtOperation3_2.TabIndex = 14;
            // 
            // txtOperation3_3
            // 
            this.txtOperation3_3.Location = new System.Drawing.Point(758, 68);
            this.txtOperation3_3.Name = "txtOperation3_3";
            this.txtOperation3_3.Size = new System.Drawing.Size(140, 20);
            this.txtOperation3_3.TabIndex = 15;
            // 
            // txtOperation3_4
            // 
            this.txtOperation3_4.Location = new System.Drawing.Point(908, 68);
            this.txtOperation3_4.Name = "txtOperation3_4";
            this.txtOperation3_4.Size = new System.Drawing.Size(140, 20);
            this.txtOperation3_4.TabIndex = 16;
            // 
            // txtOperation3_5
            // 
            this.txtOperation3_5.Location = new System.Drawing.Point(1058, 68);
            this.txtOperation3_5.Name = "txtOperation3_5";
            this.txtOperation3_5.Size = new System.Drawing.Size(140, 20);
            this.txtOperation3_5.TabIndex = 17;
            // 
            // txtOperation3_6
            // 
            this.txtOperation3_6.Location = new System.Drawing.Point(8, 98);
            this.txtOperation3_6.Name = "txtOperation3_6";
            this.txtOperation3_6.Size = new System.Drawing.Size(140, 20);
            this.txtOperation3_6.TabIndex = 18;
            // 
            // txtOperation3_7
            // 
            this.txtOperation3_7.Location = new System.Drawing.Point(158, 98);
            this.txtOperation3_7.Name = "txtOperation3_7";
            this.txtOperation3_7.Size = new System.Drawing.Size(140, 20);
            this.txtOperation3_7.TabIndex = 19;
            // 
            // txtOperation3_8
            // 
            this.txtOperation3_8.Location = new System.Drawing.Point(308, 98);
            this.txtOperation3_8.Name = "txtOperation3_8";
            this.txtOperation3_8.Size = new System.Drawing.Size(140, 20);
            this.txtOperation3_8.TabIndex = 20;
            // 
            // txtOperation3_9
            // 
            this.txtOperation3_9.Location = new System.Drawing.Point(458, 98);
            this.txtOperation3_9.Name = "txtOperation3_9";
            this.txtOperation3_9.Size = new System.Drawing.Size(140, 20);
            this.txtOperation3_9.TabIndex = 21;
            // 
            // txtOperation3_10
            // 
            this.txtOperation3_10.Location = new System.Drawing.Point(608, 98);
            this.txtOperation3_10.Name = "txtOperation3_10";
            this.txtOperation3_10.Size = new System.Drawing.Size(140, 20);
            this.txtOperation3_10.TabIndex = 22;
            // 
            // txtOperation3_11
            // 
            this.txtOperation3_11.Location = new System.Drawing.Point(758, 98);
            this.txtOperation3_11.Name = "txtOperation3_11";
            this.txtOperation3_11.Size = new System.Drawing.Size(140, 20);
            this.txtOperation3_11.TabIndex = 23;
            // 
            // txtOperation3_12
            // 
            this.txtOperation3_12.Location = new System.Drawing.Point(908, 98);
            this.txtOperation3_12.Name = "txtOperation3_12";
            this.txtOperation3_12.Size = new System.Drawing.Size(140, 20);
            this.txtOperation3_12.TabIndex = 24;
            // 
            // txtOperation3_13
            // 
            this.txtOperation3_13.Location = new System.Drawing.Point(1058, 98);
            this.txtOperation3_13.Name = "txtOperation3_13";
            this.txtOperation3_13.Size = new System.Drawing.Size(140, 20);
            this.txtOperation3_13.TabIndex = 25;
            // 
            // txtOperation3_14
            // 
            this.txtOperation3_14.Location = new System.Drawing.Point(8, 128);
            this.txtOperation3_14.Name = "txtOperation3_14";
            this.txtOperation3_14.Size = new System.Drawing.Size(140, 20);
            this.txtOperation3_14.TabIndex = 26;
            // 
            // txtOperation3_15
            // 
            this.txtOperation3_15.Location = new System.Drawing.Point(158, 128);
            this.txtOperation3_15.Name = "txtOperation3_15";
            this.txtOperation3_15.Size = new System.Drawing.Size(140, 20);
            this.txtOperation3_15.TabIndex = 27;
            // 
            // txtOperation3_16
            // 
            this.txtOperation3_16.Location = new System.Drawing.Point(308, 128);
            this.txtOperation3_16.Name = "txtOperation3_16";
            this.txtOperation3_16.Size = new System.Drawing.Size(140, 20);
            this.txtOperation3_16.TabIndex = 28;
            // 
            // txtOperation3_17
            // 
            this.txtOperation3_17.Location = new System.Drawing.Point(458, 128);
            this.txtOperation3_17.Name = "txtOperation3_17";
            this.txtOperation3_17.Size = new System.Drawing.Size(140, 20);
            this.txtOperation3_17.TabIndex = 29;
            // 
            // txtOperation3_18
            // 
            this.txtOperation3_18.Location = new System.Drawing.Point(608, 128);
            this.txtOperation3_18.Name = "txtOperation3_18";
            this.txtOperation3_18.Size = new System.Drawing.Size(140, 20);
            this.txtOperation3_18.TabIndex = 30;
            // 
            // txtOperation3_19
            // 
            this.txtOperation3_19.Location = new System.Drawing.Point(758, 128);
            this.txtOperation3_19.Name = "txtOperation3_19";
            this.txtOperation3_19.Size = new System.Drawing.Size(140, 20);
            this.txtOperation3_19.TabIndex = 31;
            // 
            // txtOperation3_20
            // 
            this.txtOperation3_20.Location = new System.Drawing.Point(908, 128);
            this.txtOperation3_20.Name = "txtOperation3_20";
            this.txtOperation3_20.Size = new System.Drawing.Size(140, 20);
            this.txtOperation3_20.TabIndex = 32;
            // 
            // txtOperation3_21
            // 
            this.txtOperation3_21.Location = new System.Drawing.Point(1058, 128);
            this.txtOperation3_21.Name = "txtOperation3_21";
            this.txtOperation3_21.Size = new System.Drawing.Size(140, 20);
            this.txtOperation3_21.TabIndex = 33;
            // 
            // txtOperation3_22
            // 
            this.txtOperation3_22.Location = new System.Drawing.Point(8, 158);
            this.txtOperation3_22.Name = "txtOperation3_22";
            this.txtOperation3_22.Size = new System.Drawing.Size(140, 20);
            this.txtOperation3_22.TabIndex = 34;
            // 
            // txtOperation3_23
            // 
            this.txtOperation3_23.Location = new System.Drawing.Point(158, 158);
            this.txtOperation3_23.Name = "txtOperation3_23";
            this.txtOperation3_23.Size = new System.Drawing.Size(140, 20);
            this.txtOperation3_23.TabIndex = 35;
            // 
            // txtOperation3_24
            // 
            this.txtOperation3_24.Location = new System.Drawing.Point(308, 158);
            this.txtOperation3_24.Name = "txtOperation3_24";
            this.txtOperation3_24.Size = new System.Drawing.Size(140, 20);
            this.txtOperation3_24.TabIndex = 36;
            // 
            // txtOperation3_25
            // 
            this.txtOperation3_25.Location = new System.Drawing.Point(458, 158);
            this.txtOperation3_25.Name = "txtOperation3_25";
            this.txtOperation3_25.Size = new System.Drawing.Size(140, 20);
            this.txtOperation3_25.TabIndex = 37;
            // 
            // txtOperation3_26
            // 
            this.txtOperation3_26.Location = new System.Drawing.Point(608, 158);
            this.txtOperation3_26.Name = "txtOperation3_26";
            this.txtOperation3_26.Size = new System.Drawing.Size(140, 20);
            this.txtOperation3_26.TabIndex = 38;
            // 
            // txtOperation3_27
            // 
            this.txtOperation3_27.Location = new System.Drawing.Point(758, 158);
            this.txtOperation3_27.Name = "txtOperation3_27";
            this.txtOperation3_27.Size = new System.Drawing.Size(140, 20);
            this.txtOperation3_27.TabIndex = 39;
            // 
            // txtOperation3_28
            // 
            this.txtOperation3_28.Location = new System.Drawing.Point(908, 158);
            this.txtOperation3_28.Name = "txtOperation3_28";
            this.txtOperation3_28.Size = new System.Drawing.Size(140, 20);
            this.txtOperation3_28.TabIndex = 40;
            // 
            // txtOperation3_29
            // 
            this.txtOperation3_29.Location = new System.Drawing.Point(1058, 158);
            this.txtOperation3_29.Name = "txtOperation3_29";
            this.txtOperation3_29.Size = new System.Drawing.Size(140, 20);
            this.txtOperation3_29.TabIndex = 41;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.btnAddVec5);
            this.tabPage5.Controls.Add(this.btnCancelAddVec5);
            this.tabPage5.Controls.Add(this.btnForv5);
            this.tabPage5.Controls.Add(this.btnPrev5);
            this.tabPage5.Controls.Add(this.btnSave5);
            this.tabPage5.Controls.Add(this.comboBoxPage5);
            this.tabPage5.Controls.Add(this.lblNoEntries5);
            this.tabPage5.Controls.Add(this.txtCalVecGen5);
            this.tabPage5.Controls.Add(this.txtServiceCode5);
            this.tabPage5.AutoScroll = true;
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(1256, 655);
            this.tabPage5.TabIndex = 3;
            this.tabPage5.Text = "1311 Vector 11";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // btnAddVec5
            // 
            this.btnAddVec5.Location = new System.Drawing.Point(8, 8);
            this.btnAddVec5.Name = "btnAddVec5";
            this.btnAddVec5.Size = new System.Drawing.Size(75, 23);
            this.btnAddVec5.TabIndex = 0;
            this.btnAddVec5.Text = "Add";
            this.btnAddVec5.UseVisualStyleBackColor = true;
            this.btnAddVec5.Click += new System.EventHandler(this.btnAddVec5_Click);
            // 
            // btnCancelAddVec5
            // 
            this.btnCancelAddVec5.Location = new System.Drawing.Point(158, 8);
            this.btnCancelAddVec5.Name = "btnCancelAddVec5";
            this.btnCancelAddVec5.Size = new System.Drawing.Size(75, 23);
            this.btnCancelAddVec5.TabIndex = 1;
            this.btnCancelAddVec5.Text = "Cancel";
            this.btnCancelAddVec5.UseVisualStyleBackColor = true;
            this.btnCancelAddVec5.Click += new System.EventHandler(this.btnCancelAddVec5_Click);
            // 
            // btnForv5
            // 
            this.btnForv5.Location = new System.Drawing.Point(308, 8);
            this.btnForv5.Name = "btnForv5";
            this.btnForv5.Size = new System.Drawing.Size(75, 23);
            this.btnForv5.TabIndex = 2;
            this.btnForv5.Text = ">";
            this.btnForv5.UseVisualStyleBackColor = true;
            this.btnForv5.Click += new System.EventHandler(this.btnForv5_Click);
            // 
            // btnPrev5
            // 
            this.btnPrev5.Location = new System.Drawing.Point(458, 8);
            this.btnPrev5.Name = "btnPrev5";
            this.btnPrev5.Size = new System.Drawing.Size(75, 23);
            this.btnPrev5.TabIndex = 3;
            this.btnPrev5.Text = "<";
            this.btnPrev5.UseVisualStyleBackColor = true;
            this.btnPrev5.Click += new System.EventHandler(this.btnPrev5_Click);
            // 
            // btnSave5
            // 
            this.btnSave5.Location = new System.Drawing.Point(608, 8);
            this.btnSave5.Name = "btnSave5";
            this.btnSave5.Size = new System.Drawing.Size(75, 23);
            this.btnSave5.TabIndex = 4;
            this.btnSave5.Text = "Save";
            this.btnSave5.UseVisualStyleBackColor = true;
            this.btnSave5.Click += new System.EventHandler(this.btnSave5_Click);
            // 
            // comboBoxPage5
            // 
            this.comboBoxPage5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPage5.Location = new System.Drawing.Point(758, 8);
            this.comboBoxPage5.Name = "comboBoxPage5";
            this.comboBoxPage5.Size = new System.Drawing.Size(121, 21);
            this.comboBoxPage5.TabIndex = 5;
            this.comboBoxPage5.SelectedIndexChanged += new System.EventHandler(this.comboBoxPage5_SelectedIndexChanged);
            // 
            // lblNoEntries5
            // 
            this.lblNoEntries5.AutoSize = true;
            this.lblNoEntries5.Location = new System.Drawing.Point(908, 8);
            this.lblNoEntries5.Name = "lblNoEntries5";
            this.lblNoEntries5.Size = new System.Drawing.Size(0, 13);
            this.lblNoEntries5.TabIndex = 6;
            this.lblNoEntries5.Text = "";
            // 
            // txtCalVecGen5
            // 
            this.txtCalVecGen5.Location = new System.Drawing.Point(8, 38);
            this.txtCalVecGen5.Name = "txtCalVecGen5";
            this.txtCalVecGen5.Size = new System.Drawing.Size(140, 20);
            this.txtCalVecGen5.TabIndex = 7;
            // 
            // txtServiceCode5
            // 
            this.txtServiceCode5.Location = new System.Drawing.Point(158, 38);
            this.txtServiceCode5.Name = "txtServiceCode5";
            this.txtServiceCode5.Size = new System.Drawing.Size(140, 20);
            this.txtServiceCode5.TabIndex = 8;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.btnAddVec6);
            this.tabPage6.Controls.Add(this.btnCancelAddVec6);
            this.tabPage6.Controls.Add(this.btnCAOForv6);
            this.tabPage6.Controls.Add(this.btnCAOPrev6);
            this.tabPage6.Controls.Add(this.btnForv6);
            this.tabPage6.Controls.Add(this.btnPrev6);
            this.tabPage6.Controls.Add(this.btnSave6);
            this.tabPage6.Controls.Add(this.comboBoxCAO6);
            this.tabPage6.Controls.Add(this.comboBoxPage6);
            this.tabPage6.Controls.Add(this.lblNoEntries6);
            this.tabPage6.Controls.Add(this.txtManpik6);
            this.tabPage6.Controls.Add(this.txtOperation6_0);
            this.tabPage6.Controls.Add(this.txtOperation6_1);
            this.tabPage6.Controls.Add(this.txtOperation6_2);
            this.tabPage6.Controls.Add(this.txtOperation6_3);
            this.tabPage6.Controls.Add(this.txtOperation6_4);
            this.tabPage6.Controls.Add(this.txtOperation6_5);
            this.tabPage6.Controls.Add(this.txtOperation6_6);
            this.tabPage6.Controls.Add(this.txtOperation6_7);
            this.tabPage6.Controls.Add(this.txtOperation6_8);
            this.tabPage6.Controls.Add(this.txtOperation6_9);
            this.tabPage6.Controls.Add(this.txtOperation6_10);
            this.tabPage6.Controls.Add(this.txtOperation6_11);
            this.tabPage6.Controls.Add(this.txtOperation6_12);
            this.tabPage6.Controls.Add(this.txtOperation6_13);
            this.tabPage6.Controls.Add(this.txtOperation6_14);
            this.tabPage6.Controls.Add(this.txtOperation6_15);
            this.tabPage6.Controls.Add(this.txtOperation6_16);
            this.tabPage6.Controls.Add(this.txtOperation6_17);
            this.tabPage6.Controls.Add(this.txtOperation6_18);
            this.tabPage6.Controls.Add(this.txtOperation6_19);
            this.tabPage6.Controls.Add(this.txtOperation6_20);
            this.tabPage6.Controls.Add(this.txtOperation6_21);
            this.tabPage6.Controls.Add(this.txtOperation6_22);
            this.tabPage6.Controls.Add(this.txtOperation6_23);
            this.tabPage6.Controls.Add(this.txtOperation6_24);
            this.tabPage6.Controls.Add(this.txtOperation6_25);
            this.tabPage6.Controls.Add(this.txtOperation6_26);
            this.tabPage6.Controls.Add(this.txtOperation6_27);
            this.tabPage6.Controls.Add(this.txtOperation6_28);
            this.tabPage6.Controls.Add(this.txtOperation6_29);
            this.tabPage6.AutoScroll = true;
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(1256, 655);
            this.tabPage6.TabIndex = 4;
            this.tabPage6.Text = "1312 Vector 12";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // btnAddVec6
            // 
            this.btnAddVec6.Location = new System.Drawing.Point(8, 8);
            this.btnAddVec6.Name = "btnAddVec6";
            this.btnAddVec6.Size = new System.Drawing.Size(75, 23);
            this.btnAddVec6.TabIndex = 0;
            this.btnAddVec6.Text = "Add";
            this.btnAddVec6.UseVisualStyleBackColor = true;
            this.btnAddVec6.Click += new System.EventHandler(this.btnAddVec6_Click);
            // 
            // btnCancelAddVec6
            // 
            this.btnCancelAddVec6.Location = new System.Drawing.Point(158, 8);
            this.btnCancelAddVec6.Name = "btnCancelAddVec6";
            this.btnCancelAddVec6.Size = new System.Drawing.Size(75, 23);
            this.btnCancelAddVec6.TabIndex = 1;
            this.btnCancelAddVec6.Text = "Cancel";
            this.btnCancelAddVec6.UseVisualStyleBackColor = true;
            this.btnCancelAddVec6.Click += new System.EventHandler(this.btnCancelAddVec6_Click);
            // 
            // btnCAOForv6
            // 
            this.btnCAOForv6.Location = new System.Drawing.Point(308, 8);
            this.btnCAOForv6.Name = "btnCAOForv6";
            this.btnCAOForv6.Size = new System.Drawing.Size(75, 23);
            this.btnCAOForv6.TabIndex = 2;
            this.btnCAOForv6.Text = ">";
            this.btnCAOForv6.UseVisualStyleBackColor = true;
            this.btnCAOForv6.Click += new System.EventHandler(this.btnCAOForv6_Click);
            // 
            // btnCAOPrev6
            // 
            this.btnCAOPrev6.Location = new System.Drawing.Point(458, 8);
            this.btnCAOPrev6.Name = "btnCAOPrev6";
            this.btnCAOPrev6.Size = new System.Drawing.Size(75, 23);
            this.btnCAOPrev6.TabIndex = 3;
            this.btnCAOPrev6.Text = "<";
            this.btnCAOPrev6.UseVisualStyleBackColor = true;
            this.btnCAOPrev6.Click += new System.EventHandler(this.btnCAOPrev6_Click);
            // 
            // btnForv6
            // 
            this.btnForv6.Location = new System.Drawing.Point(608, 8);
            this.btnForv6.Name = "btnForv6";
            this.btnForv6.Size = new System.Drawing.Size(75, 23);
            this.btnForv6.TabIndex = 4;
            this.btnForv6.Text = ">";
            this.btnForv6.UseVisualStyleBackColor = true;
            this.btnForv6.Click += new System.EventHandler(this.btnForv6_Click);
            // 
            // btnPrev6
            // 
            this.btnPrev6.Location = new System.Drawing.Point(758, 8);
            this.btnPrev6.Name = "btnPrev6";
            this.btnPrev6.Size = new System.Drawing.Size(75, 23);
            this.btnPrev6.TabIndex = 5;
            this.btnPrev6.Text = "<";
            this.btnPrev6.UseVisualStyleBackColor = true;
            this.btnPrev6.Click += new System.EventHandler(this.btnPrev6_Click);
            // 
            // btnSave6
            // 
            this.btnSave6.Location = new System.Drawing.Point(908, 8);
            this.btnSave6.Name = "btnSave6";
            this.btnSave6.Size = new System.Drawing.Size(75, 23);
            this.btnSave6.TabIndex = 6;
            this.btnSave6.Text = "Save";
            this.btnSave6.UseVisualStyleBackColor = true;
            this.btnSave6.Click += new System.EventHandler(this.btnSave6_Click);
            // 
            // comboBoxCAO6
            // 
            this.comboBoxCAO6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCAO6.Location = new System.Drawing.Point(1058, 8);
            this.comboBoxCAO6.Name = "comboBoxCAO6";
            this.comboBoxCAO6.Size = new System.Drawing.Size(121, 21);
            this.comboBoxCAO6.TabIndex = 7;
            this.comboBoxCAO6.SelectedIndexChanged += new System.EventHandler(this.comboBoxCAO6_SelectedIndexChanged);
            // 
            // comboBoxPage6
            // 
            this.comboBoxPage6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPage6.Location = new System.Drawing.Point(8, 38);
            this.comboBoxPage6.Name = "comboBoxPage6";
            this.comboBoxPage6.Size = new System.Drawing.Size(121, 21);
            this.comboBoxPage6.TabIndex = 8;
            this.comboBoxPage6.SelectedIndexChanged += new System.EventHandler(this.comboBoxPage6_SelectedIndexChanged);
            // 
            // lblNoEntries6
            // 
            this.lblNoEntries6.AutoSize = true;
            this.lblNoEntries6.Location = new System.Drawing.Point(158, 38);
            this.lblNoEntries6.Name = "lblNoEntries6";
            this.lblNoEntries6.Size = new System.Drawing.Size(0, 13);
            this.lblNoEntries6.TabIndex = 9;
            this.lblNoEntries6.Text = "";
            // 
            // txtManpik6
            // 
            this.txtManpik6.Location = new System.Drawing.Point(8, 68);
            this.txtManpik6.Name = "txtManpik6";
            this.txtManpik6.Size = new System.Drawing.Size(140, 20);
            this.txtManpik6.TabIndex = 10;
            // 
            // txtOperation6_0
            // 
            this.txtOperation6_0.Location = new System.Drawing.Point(158, 68);
            this.txtOperation6_0.Name = "txtOperation6_0";
            this.txtOperation6_0.Size = new System.Drawing.Size(140, 20);
            this.txtOperation6_0.TabIndex = 11;
            // 
            // txtOperation6_1
            // 
            this.txtOperation6_1.Location = new System.Drawing.Point(308, 68);
            this.txtOperation6_1.Name = "txtOperation6_1";
            this.txtOperation6_1.Size = new System.Drawing.Size(140, 20);
            this.txtOperation6_1.TabIndex = 12;
            // 
            // txtOperation6_2
            // 
            this.txtOperation6_2.Location = new System.Drawing.Point(458, 68);
            this.txtOperation6_2.Name = "txtOperation6_2";
            this.txtOperation6_2.Size = new System.Drawing.Size(140, 20);
            this.txtOperation6_2.TabIndex = 13;
            // 
            // txtOperation6_3
            // 
            this.txtOperation6_3.Location = new System.Drawing.Point(608, 68);
            this.txtOperation6_3.Name = "txtOperation6_3";
            this.txtOperation6_3.Size = new System.Drawing.Size(140, 20);
            this.txtOperation6_3.TabIndex = 14;
            // 
            // txtOperation6_4
            // 
            this.txtOperation6_4.Location = new System.Drawing.Point(758, 68);
            this.txtOperation6_4.Name = "txtOperation6_4";
            this.txtOperation6_4.Size = new System.Drawing.Size(140, 20);
            this.txtOperation6_4.TabIndex = 15;
            // 
            // txtOperation6_5
            // 
            this.txtOperation6_5.Location = new System.Drawing.Point(908, 68);
            this.txtOperation6_5.Name = "txtOperation6_5";
            this.txtOperation6_5.Size = new System.Drawing.Size(140, 20);
            this.txtOperation6_5.TabIndex = 16;
            // 
            // txtOperation6_6
            // 
            this.txtOperation6_6.Location = new System.Drawing.Point(1058, 68);
            this.txtOperation6_6.Name = "txtOperation6_6";
            this.txtOperation6_6.Size = new System.Drawing.Size(140, 20);
            this.txtOperation6_6.TabIndex = 17;
            // 
            // txtOperation6_7
            // 
            this.txtOperation6_7.Location = new System.Drawing.Point(8, 98);
            this.txtOperation6_7.Name = "txtOperation6_7";
            this.txtOperation6_7.Size = new System.Drawing.Size(140, 20);
            this.txtOperation6_7.TabIndex = 18;
            // 
            // txtOperation6_8
            // 
            this.txtOperation6_8.Location = new System.Drawing.Point(158, 98);
            this.txtOperation6_8.Name = "txtOperation6_8";
            this.txtOperation6_8.Size = new System.Drawing.Size(140, 20);
            this.txtOperation6_8.TabIndex = 19;
            // 
            // txtOperation6_9
            // 
            this.txtOperation6_9.Location = new System.Drawing.Point(308, 98);
            this.txtOperation6_9.Name = "txtOperation6_9";
            this.txtOperation6_9.Size = new System.Drawing.Size(140, 20);
            this.txtOperation6_9.TabIndex = 20;
            // 
            // txtOperation6_10
            // 
            this.txtOperation6_10.Location = new System.Drawing.Point(458, 98);
            this.txtOperation6_10.Name = "txtOperation6_10";
            this.txtOperation6_10.Size = new System.Drawing.Size(140, 20);
            this.txtOperation6_10.TabIndex = 21;
            // 
            // txtOperation6_11
            // 
            this.txtOperation6_11.Location = new System.Drawing.Point(608, 98);
            this.txtOperation6_11.Name = "txtOperation6_11";
            this.txtOperation6_11.Size = new System.Drawing.Size(140, 20);
            this.txtOperation6_11.TabIndex = 22;
            // 
            // txtOperation6_12
            // 
            this.txtOperation6_12.Location = new System.Drawing.Point(758, 98);
            this.txtOperation6_12.Name = "txtOperation6_12";
            this.txtOperation6_12.Size = new System.Drawing.Size(140, 20);
            this.txtOperation6_12.TabIndex = 23;
            // 
            // txtOperation6_13
            // 
            this.txtOperation6_13.Location = new System.Drawing.Point(908, 98);
            this.txtOperation6_13.Name = "txtOperation6_13";
            this.txtOperation6_13.Size = new System.Drawing.Size(140, 20);
            this.txtOperation6_13.TabIndex = 24;
            // 
            // txtOperation6_14
            // 
            this.txtOperation6_14.Location = new System.Drawing.Point(1058, 98);
            this.txtOperation6_14.Name = "txtOperation6_14";
            this.txtOperation6_14.Size = new System.Drawing.Size(140, 20);
            this.txtOperation6_14.TabIndex = 25;
            // 
            // txtOperation6_15
            // 
            this.txtOperation6_15.Location = new System.Drawing.Point(8, 128);
            this.txtOperation6_15.Name = "txtOperation6_15";
            this.txtOperation6_15.Size = new System.Drawing.Size(140, 20);
            this.txtOperation6_15.TabIndex = 26;
            // 
            // txtOperation6_16
            // 
            this.txtOperation6_16.Location = new System.Drawing.Point(158, 128);
            this.txtOperation6_16.Name = "txtOperation6_16";
            this.txtOperation6_16.Size = new System.Drawing.Size(140, 20);
            this.txtOperation6_16.TabIndex = 27;
            // 
            // txtOperation6_17
            // 
            this.txtOperation6_17.Location = new System.Drawing.Point(308, 128);
            this.txtOperation6_17.Name = "txtOperation6_17";
            this.txtOperation6_17.Size = new System.Drawing.Size(140, 20);
            this.txtOperation6_17.TabIndex = 28;
            // 
            // txtOperation6_18
            // 
            this.txtOperation6_18.Location = new System.Drawing.Point(458, 128);
            this.txtOperation6_18.Name = "txtOperation6_18";
            this.txtOperation6_18.Size = new System.Drawing.Size(140, 20);
            this.txtOperation6_18.TabIndex = 29;
            // 
            // txtOperation6_19
            // 
            this.txtOperation6_19.Location = new System.Drawing.Point(608, 128);
            this.txtOperation6_19.Name = "txtOperation6_19";
            this.txtOperation6_19.Size = new System.Drawing.Size(140, 20);
            this.txtOperation6_19.TabIndex = 30;
            // 
            // txtOperation6_20
            // 
            this.txtOperation6_20.Location = new System.Drawing.Point(758, 128);
            this.txtOperation6_20.Name = "txtOperation6_20";
            this.txtOperation6_20.Size = new System.Drawing.Size(140, 20);
            this.txtOperation6_20.TabIndex = 31;
            // 
            // txtOperation6_21
            // 
            this.txtOperation6_21.Location = new System.Drawing.Point(908, 128);
            this.txtOperation6_21.Name = "txtOperation6_21";
            this.txtOperation6_21.Size = new System.Drawing.Size(140, 20);
            this.txtOperation6_21.TabIndex = 32;
            // 
            // txtOperation6_22
            // 
            this.txtOperation6_22.Location = new System.Drawing.Point(1058, 128);
            this.txtOperation6_22.Name = "txtOperation6_22";
            this.txtOperation6_22.Size = new System.Drawing.Size(140, 20);
            this.txtOperation6_22.TabIndex = 33;
            // 
            // txtOperation6_23
            // 
            this.txtOperation6_23.Location = new System.Drawing.Point(8, 158);
            this.txtOperation6_23.Name = "txtOperation6_23";
            this.txtOperation6_23.Size = new System.Drawing.Size(140, 20);
            this.txtOperation6_23.TabIndex = 34;
            // 
            // txtOperation6_24
            // 
            this.txtOperation6_24.Location = new System.Drawing.Point(158, 158);
            this.txtOperation6_24.Name = "txtOperation6_24";
            this.txtOperation6_24.Size = new System.Drawing.Size(140, 20);
            this.txtOperation6_24.TabIndex = 35;
            // 
            // txtOperation6_25
            // 
            this.txtOperation6_25.Location = new System.Drawing.Point(308, 158);
            this.txtOperation6_25.Name = "txtOperation6_25";
            this.txtOperation6_25.Size = new System.Drawing.Size(140, 20);
            this.txtOperation6_25.TabIndex = 36;
            // 
            // txtOperation6_26
            // 
            this.txtOperation6_26.Location = new System.Drawing.Point(458, 158);
            this.txtOperation6_26.Name = "txtOperation6_26";
            this.txtOperation6_26.Size = new System.Drawing.Size(140, 20);
            this.txtOperation6_26.TabIndex = 37;
            // 
            // txtOperation6_27
            // 
            this.txtOperation6_27.Location = new System.Drawing.Point(608, 158);
            this.txtOperation6_27.Name = "txtOperation6_27";
            this.txtOperation6_27.Size = new System.Drawing.Size(140, 20);
            this.txtOperation6_27.TabIndex = 38;
            // 
            // txtOperation6_28
            // 
            this.txtOperation6_28.Location = new System.Drawing.Point(758, 158);
            this.txtOperation6_28.Name = "txtOperation6_28";
            this.txtOperation6_28.Size = new System.Drawing.Size(140, 20);
            this.txtOperation6_28.TabIndex = 39;
            // 
            // txtOperation6_29
            // 
            this.txtOperation6_29.Location = new System.Drawing.Point(908, 158);
            this.txtOperation6_29.Name = "txtOperation6_29";
            this.txtOperation6_29.Size = new System.Drawing.Size(140, 20);
            this.txtOperation6_29.TabIndex = 40;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.btnAddVec7);
            this.tabPage7.Controls.Add(this.btnCancelAddVec7);
            this.tabPage7.Controls.Add(this.btnDelete7);
            this.tabPage7.Controls.Add(this.btnForv7);
            this.tabPage7.Controls.Add(this.btnPrev7);
            this.tabPage7.Controls.Add(this.btnSave7);
            this.tabPage7.Controls.Add(this.btnSearch7);
            this.tabPage7.Controls.Add(this.comboBoxPage7);
            this.tabPage7.Controls.Add(this.label1);
            this.tabPage7.Controls.Add(this.label79);
            this.tabPage7.Controls.Add(this.lblNoEntries7);
            this.tabPage7.Controls.Add(this.txtBrand7);
            this.tabPage7.Controls.Add(this.txtCardType3_7);
            this.tabPage7.Controls.Add(this.txtCheckScode7);
            this.tabPage7.Controls.Add(this.txtDcode7);
            this.tabPage7.Controls.Add(this.txtFloorNo7);
            this.tabPage7.Controls.Add(this.txtMCreditAuth7);
            this.tabPage7.Controls.Add(this.txtMDeferredAuth7);
            this.tabPage7.Controls.Add(this.txtMForeignCurr7);
            this.tabPage7.Controls.Add(this.txtMImmAuth7);
            this.tabPage7.Controls.Add(this.txtMIpayAuth7);
            this.tabPage7.Controls.Add(this.txtMNumPaymentAuth7);
            this.tabPage7.Controls.Add(this.txtMPhoneAuth7);
            this.tabPage7.Controls.Add(this.txtMRagilAuth7);
            this.tabPage7.Controls.Add(this.txtMStndOrdrAuth7);
            this.tabPage7.Controls.Add(this.txtMSug2Auth7);
            this.tabPage7.Controls.Add(this.txtMTop_UpUnits7);
            this.tabPage7.Controls.Add(this.txtMTopUpAuth7);
            this.tabPage7.Controls.Add(this.txtNoPauseOverFloor7);
            this.tabPage7.Controls.Add(this.txtSearchBrand7);
            this.tabPage7.Controls.Add(this.txtSearchCardType7);
            this.tabPage7.Controls.Add(this.txtSpType7);
            this.tabPage7.AutoScroll = true;
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(1256, 655);
            this.tabPage7.TabIndex = 5;
            this.tabPage7.Text = "1315 Vector 15";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // btnAddVec7
            // 
            this.btnAddVec7.Location = new System.Drawing.Point(8, 8);
            this.btnAddVec7.Name = "btnAddVec7";
            this.btnAddVec7.Size = new System.Drawing.Size(75, 23);
            this.btnAddVec7.TabIndex = 0;
            this.btnAddVec7.Text = "Add";
            this.btnAddVec7.UseVisualStyleBackColor = true;
            this.btnAddVec7.Click += new System.EventHandler(this.btnAddVec7_Click);
            // 
            // btnCancelAddVec7
            // 
            this.btnCancelAddVec7.Location = new System.Drawing.Point(158, 8);
            this.btnCancelAddVec7.Name = "btnCancelAddVec7";
            this.btnCancelAddVec7.Size = new System.Drawing.Size(75, 23);
            this.btnCancelAddVec7.TabIndex = 1;
            this.btnCancelAddVec7.Text = "Cancel";
            this.btnCancelAddVec7.UseVisualStyleBackColor = true;
            this.btnCancelAddVec7.Click += new System.EventHandler(this.btnCancelAddVec7_Click);
            // 
            // btnDelete7
            // 
            this.btnDelete7.Location = new System.Drawing.Point(308, 8);
            this.btnDelete7.Name = "btnDelete7";
            this.btnDelete7.Size = new System.Drawing.Size(75, 23);
            this.btnDelete7.TabIndex = 2;
            this.btnDelete7.Text = "Delete";
            this.btnDelete7.UseVisualStyleBackColor = true;
            this.btnDelete7.Click += new System.EventHandler(this.btnDelete7_Click);
            // 
            // btnForv7
            // 
            this.btnForv7.Location = new System.Drawing.Point(458, 8);
            this.btnForv7.Name = "btnForv7";
            this.btnForv7.Size = new System.Drawing.Size(75, 23);
            this.btnForv7.TabIndex = 3;
            this.btnForv7.Text = ">";
            this.btnForv7.UseVisualStyleBackColor = true;
            this.btnForv7.Click += new System.EventHandler(this.btnForv7_Click);
            // 
            // btnPrev7
            // 
            this.btnPrev7.Location = new System.Drawing.Point(608, 8);
            this.btnPrev7.Name = "btnPrev7";
            this.btnPrev7.Size = new System.Drawing.Size(75, 23);
            this.btnPrev7.TabIndex = 4;
            this.btnPrev7.Text = "<";
            this.btnPrev7.UseVisualStyleBackColor = true;
            this.btnPrev7.Click += new System.EventHandler(this.btnPrev7_Click);
            // 
            // btnSave7
            // 
            this.btnSave7.Location = new System.Drawing.Point(758, 8);
            this.btnSave7.Name = "btnSave7";
            this.btnSave7.Size = new System.Drawing.Size(75, 23);
            this.btnSave7.TabIndex = 5;
            this.btnSave7.Text = "Save";
            this.btnSave7.UseVisualStyleBackColor = true;
            this.btnSave7.Click += new System.EventHandler(this.btnSave7_Click);
            // 
            // btnSearch7
            // 
            this.btnSearch7.Location = new System.Drawing.Point(908, 8);
            this.btnSearch7.Name = "btnSearch7";
            this.btnSearch7.Size = new System.Drawing.Size(75, 23);
            this.btnSearch7.TabIndex = 6;
            this.btnSearch7.Text = "Search";
            this.btnSearch7.UseVisualStyleBackColor = true;
            this.btnSearch7.Click += new System.EventHandler(this.btnSearch7_Click);
            // 
            // comboBoxPage7
            // 
            this.comboBoxPage7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPage7.Location = new System.Drawing.Point(1058, 8);
            this.comboBoxPage7.Name = "comboBoxPage7";
            this.comboBoxPage7.Size = new System.Drawing.Size(121, 21);
            this.comboBoxPage7.TabIndex = 7;
            this.comboBoxPage7.SelectedIndexChanged += new System.EventHandler(this.comboBoxPage7_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Card type";
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(158, 38);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(30, 13);
            this.label79.TabIndex = 9;
            this.label79.Text = "Brand";
            // 
            // lblNoEntries7
            // 
            this.lblNoEntries7.AutoSize = true;
            this.lblNoEntries7.Location = new System.Drawing.Point(308, 38);
            this.lblNoEntries7.Name = "lblNoEntries7";
            this.lblNoEntries7.Size = new System.Drawing.Size(0, 13);
            this.lblNoEntries7.TabIndex = 10;
            this.lblNoEntries7.Text = "";
            // 
            // txtBrand7
            // 
            this.txtBrand7.Location = new System.Drawing.Point(8, 68);
            this.txtBrand7.Name = "txtBrand7";
            this.txtBrand7.Size = new System.Drawing.Size(140, 20);
            this.txtBrand7.TabIndex = 11;
            // 
            // txtCardType3_7
            // 
            this.txtCardType3_7.Location = new System.Drawing.Point(158, 68);
            this.txtCardType3_7.Name = "txtCardType3_7";
            this.txtCardType3_7.Size = new System.Drawing.Size(140, 20);
            this.txtCardType3_7.TabIndex = 12;
            // 
            // txtCheckScode7
            // 
            this.txtCheckScode7.Location = new System.Drawing.Point(308, 68);
            this.txtCheckScode7.Name = "txtCheckScode7";
            this.txtCheckScode7.Size = new System.Drawing.Size(140, 20);
            this.txtCheckScode7.TabIndex = 13;
            // 
            // txtDcode7
            // 
            this.txtDcode7.Location = new System.Drawing.Point(458, 68);
            this.txtDcode7.Name = "txtDcode7";
            this.txtDcode7.Size = new System.Drawing.Size(140, 20);
            this.txtDcode7.TabIndex = 14;
            // 
            // txtFloorNo7
            // 
            this.txtFloorNo7.Location = new System.Drawing.Point(608, 68);
            this.txtFloorNo7.Name = "txtFloorNo7";
            this.txtFloorNo7.Size = new System.Drawing.Size(140, 20);
            this.txtFloorNo7.TabIndex = 15;
            // 
            // txtMCreditAuth7
            // 
            this.txtMCreditAuth7.Location = new System.Drawing.Point(758, 68);
            this.txtMCreditAuth7.Name = "txtMCreditAuth7";
            this.txtMCreditAuth7.Size = new System.Drawing.Size(140, 20);
            this.txtMCreditAuth7.TabIndex = 16;
            // 
            // txtMDeferredAuth7
            // 
            this.txtMDeferredAuth7.Location = new System.Drawing.Point(908, 68);
            this.txtMDeferredAuth7.Name = "txtMDeferredAuth7";
            this.txtMDeferredAuth7.Size = new System.Drawing.Size(140, 20);
            this.txtMDeferredAuth7.TabIndex = 17;
            // 
            // txtMForeignCurr7
            // 
            this.txtMForeignCurr7.Location = new System.Drawing.Point(1058, 68);
            this.txtMForeignCurr7.Name = "txtMForeignCurr7";
            this.txtMForeignCurr7.Size = new System.Drawing.Size(140, 20);
            this.txtMForeignCurr7.TabIndex = 18;
            // 
            // txtMImmAuth7
            // 
            this.txtMImmAuth7.Location = new System.Drawing.Point(8, 98);
            this.txtMImmAuth7.Name = "txtMImmAuth7";
            this.txtMImmAuth7.Size = new System.Drawing.Size(140, 20);
            this.txtMImmAuth7.TabIndex = 19;
            // 
            // txtMIpayAuth7
            // 
            this.txtMIpayAuth7.Location = new System.Drawing.Point(158, 98);
            this.txtMIpayAuth7.Name = "txtMIpayAuth7";
            this.txtMIpayAuth7.Size = new System.Drawing.Size(140, 20);
            this.txtMIpayAuth7.TabIndex = 20;
            // 
            // txtMNumPaymentAuth7
            // 
            this.txtMNumPaymentAuth7.Location = new System.Drawing.Point(308, 98);
            this.txtMNumPaymentAuth7.Name = "txtMNumPaymentAuth7";
            this.txtMNumPaymentAuth7.Size = new System.Drawing.Size(140, 20);
            this.txtMNumPaymentAuth7.TabIndex = 21;
            // 
            // txtMPhoneAuth7
            // 
            this.txtMPhoneAuth7.Location = new System.Drawing.Point(458, 98);
            this.txtMPhoneAuth7.Name = "txtMPhoneAuth7";
            this.txtMPhoneAuth7.Size = new System.Drawing.Size(140, 20);
            this.txtMPhoneAuth7.TabIndex = 22;
            // 
            // txtMRagilAuth7
            // 
            this.txtMRagilAuth7.Location = new System.Drawing.Point(608, 98);
            this.txtMRagilAuth7.Name = "txtMRagilAuth7";
            this.txtMRagilAuth7.Size = new System.Drawing.Size(140, 20);
            this.txtMRagilAuth7.TabIndex = 23;
            // 
            // txtMStndOrdrAuth7
            // 
            this.txtMStndOrdrAuth7.Location = new System.Drawing.Point(758, 98);
            this.txtMStndOrdrAuth7.Name = "txtMStndOrdrAuth7";
            this.txtMStndOrdrAuth7.Size = new System.Drawing.Size(140, 20);
            this.txtMStndOrdrAuth7.TabIndex = 24;
            // 
            // txtMSug2Auth7
            // 
            this.txtMSug2Auth7.Location = new System.Drawing.Point(908, 98);
            this.txtMSug2Auth7.Name = "txtMSug2Auth7";
            this.txtMSug2Auth7.Size = new System.Drawing.Size(140, 20);
            this.txtMSug2Auth7.TabIndex = 25;
            // 
            // txtMTop_UpUnits7
            // 
            this.txtMTop_UpUnits7.Location = new System.Drawing.Point(1058, 98);
            this.txtMTop_UpUnits7.Name = "txtMTop_UpUnits7";
            this.txtMTop_UpUnits7.Size = new System.Drawing.Size(140, 20);
            this.txtMTop_UpUnits7.TabIndex = 26;
            // 
            // txtMTopUpAuth7
            // 
            this.txtMTopUpAuth7.Location = new System.Drawing.Point(8, 128);
            this.txtMTopUpAuth7.Name = "txtMTopUpAuth7";
            this.txtMTopUpAuth7.Size = new System.Drawing.Size(140, 20);
            this.txtMTopUpAuth7.TabIndex = 27;
            // 
            // txtNoPauseOverFloor7
            // 
            this.txtNoPauseOverFloor7.Location = new System.Drawing.Point(158, 128);
            this.txtNoPauseOverFloor7.Name = "txtNoPauseOverFloor7";
            this.txtNoPauseOverFloor7.Size = new System.Drawing.Size(140, 20);
            this.txtNoPauseOverFloor7.TabIndex = 28;
            // 
            // txtSearchBrand7
            // 
            this.txtSearchBrand7.Location = new System.Drawing.Point(308, 128);
            this.txtSearchBrand7.Name = "txtSearchBrand7";
            this.txtSearchBrand7.Size = new System.Drawing.Size(140, 20);
            this.txtSearchBrand7.TabIndex = 29;
            // 
            // txtSearchCardType7
            // 
            this.txtSearchCardType7.Location = new System.Drawing.Point(458, 128);
            this.txtSearchCardType7.Name = "txtSearchCardType7";
            this.txtSearchCardType7.Size = new System.Drawing.Size(140, 20);
            this.txtSearchCardType7.TabIndex = 30;
            // 
            // txtSpType7
            // 
            this.txtSpType7.Location = new System.Drawing.Point(608, 128);
            this.txtSpType7.Name = "txtSpType7";
            this.txtSpType7.Size = new System.Drawing.Size(140, 20);
            this.txtSpType7.TabIndex = 31;
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.btnAddVec9);
            this.tabPage9.Controls.Add(this.btnCancelAddVec9);
            this.tabPage9.Controls.Add(this.btnDelete9);
            this.tabPage9.Controls.Add(this.btnForv9);
            this.tabPage9.Controls.Add(this.btnPrev9);
            this.tabPage9.Controls.Add(this.btnSave9);
            this.tabPage9.Controls.Add(this.btnSearch9);
            this.tabPage9.Controls.Add(this.comboBoxPage9);
            this.tabPage9.Controls.Add(this.lblNoEntries9);
            this.tabPage9.Controls.Add(this.txtCardName9);
            this.tabPage9.Controls.Add(this.txtSearch9);
            this.tabPage9.AutoScroll = true;
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Size = new System.Drawing.Size(1256, 655);
            this.tabPage9.TabIndex = 6;
            this.tabPage9.Text = "1318 Vector 18";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // btnAddVec9
            // 
            this.btnAddVec9.Location = new System.Drawing.Point(8, 8);
            this.btnAddVec9.Name = "btnAddVec9";
            this.btnAddVec9.Size = new System.Drawing.Size(75, 23);
            this.btnAddVec9.TabIndex = 0;
            this.btnAddVec9.Text = "Add";
            this.btnAddVec9.UseVisualStyleBackColor = true;
            this.btnAddVec9.Click += new System.EventHandler(this.btnAddVec9_Click);
            // 
            // btnCancelAddVec9
            // 
            this.btnCancelAddVec9.Location = new System.Drawing.Point(158, 8);
            this.btnCancelAddVec9.Name = "btnCancelAddVec9";
            this.btnCancelAddVec9.Size = new System.Drawing.Size(75, 23);
            this.btnCancelAddVec9.TabIndex = 1;
            this.btnCancelAddVec9.Text = "Cancel";
            this.btnCancelAddVec9.UseVisualStyleBackColor = true;
            this.btnCancelAddVec9.Click += new System.EventHandler(this.btnCancelAddVec9_Click);
            // 
            // btnDelete9
            // 
            this.btnDelete9.Location = new System.Drawing.Point(308, 8);
            this.btnDelete9.Name = "btnDelete9";
            this.btnDelete9.Size = new System.Drawing.Size(75, 23);
            this.btnDelete9.TabIndex = 2;
            this.btnDelete9.Text = "Delete";
            this.btnDelete9.UseVisualStyleBackColor = true;
            this.btnDelete9.Click += new System.EventHandler(this.btnDelete9_Click);
            // 
            // btnForv9
            // 
            this.btnForv9.Location = new System.Drawing.Point(458, 8);
            this.btnForv9.Name = "btnForv9";
            this.btnForv9.Size = new System.Drawing.Size(75, 23);
            this.btnForv9.TabIndex = 3;
            this.btnForv9.Text = ">";
            this.btnForv9.UseVisualStyleBackColor = true;
            this.btnForv9.Click += new System.EventHandler(this.btnForv9_Click);
            // 
            // btnPrev9
            // 
            this.btnPrev9.Location = new System.Drawing.Point(608, 8);
            this.btnPrev9.Name = "btnPrev9";
            this.btnPrev9.Size = new System.Drawing.Size(75, 23);
            this.btnPrev9.TabIndex = 4;
            this.btnPrev9.Text = "<";
            this.btnPrev9.UseVisualStyleBackColor = true;
            this.btnPrev9.Click += new System.EventHandler(this.btnPrev9_Click);
            // 
            // btnSave9
            // 
            this.btnSave9.Location = new System.Drawing.Point(758, 8);
            this.btnSave9.Name = "btnSave9";
            this.btnSave9.Size = new System.Drawing.Size(75, 23);
            this.btnSave9.TabIndex = 5;
            this.btnSave9.Text = "Save";
            this.btnSave9.UseVisualStyleBackColor = true;
            this.btnSave9.Click += new System.EventHandler(this.btnSave9_Click);
            // 
            // btnSearch9
            // 
            this.btnSearch9.Location = new System.Drawing.Point(908, 8);
            this.btnSearch9.Name = "btnSearch9";
            this.btnSearch9.Size = new System.Drawing.Size(75, 23);
            this.btnSearch9.TabIndex = 6;
            this.btnSearch9.Text = "Search";
            this.btnSearch9.UseVisualStyleBackColor = true;
            this.btnSearch9.Click += new System.EventHandler(this.btnSearch9_Click);
            // 
            // comboBoxPage9
            // 
            this.comboBoxPage9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPage9.Location = new System.Drawing.Point(1058, 8);
            this.comboBoxPage9.Name = "comboBoxPage9";
            this.comboBoxPage9.Size = new System.Drawing.Size(121, 21);
            this.comboBoxPage9.TabIndex = 7;
            this.comboBoxPage9.SelectedIndexChanged += new System.EventHandler(this.comboBoxPage9_SelectedIndexChanged);
            // 
            // lblNoEntries9
            // 
            this.lblNoEntries9.AutoSize = true;
            this.lblNoEntries9.Location = new System.Drawing.Point(8, 38);
            this.lblNoEntries9.Name = "lblNoEntries9";
            this.lblNoEntries9.Size = new System.Drawing.Size(0, 13);
            this.lblNoEntries9.TabIndex = 8;
            this.lblNoEntries9.Text = "";
            // 
            // txtCardName9
            // 
            this.txtCardName9.Location = new System.Drawing.Point(8, 68);
            this.txtCardName9.Name = "txtCardName9";
            this.txtCardName9.Size = new System.Drawing.Size(140, 20);
            this.txtCardName9.TabIndex = 9;
            // 
            // txtSearch9
            // 
            this.txtSearch9.Location = new System.Drawing.Point(158, 68);
            this.txtSearch9.Name = "txtSearch9";
            this.txtSearch9.Size = new System.Drawing.Size(140, 20);
            this.txtSearch9.TabIndex = 10;
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.btnAddVec10);
            this.tabPage10.Controls.Add(this.btnCancelAddVec10);
            this.tabPage10.Controls.Add(this.btnDelete10);
            this.tabPage10.Controls.Add(this.btnForv10);
            this.tabPage10.Controls.Add(this.btnPrev10);
            this.tabPage10.Controls.Add(this.btnSave10);
            this.tabPage10.Controls.Add(this.btnSearch10);
            this.tabPage10.Controls.Add(this.comboBoxPage10);
            this.tabPage10.Controls.Add(this.label101);
            this.tabPage10.Controls.Add(this.label107);
            this.tabPage10.Controls.Add(this.lblNoEntries10);
            this.tabPage10.Controls.Add(this.txtBrand10);
            this.tabPage10.Controls.Add(this.txtCardType10);
            this.tabPage10.Controls.Add(this.txtCheckScode10);
            this.tabPage10.Controls.Add(this.txtDcode10);
            this.tabPage10.Controls.Add(this.txtFloorNo10);
            this.tabPage10.Controls.Add(this.txtLeumiVec10);
            this.tabPage10.Controls.Add(this.txtMCreditAuth10);
            this.tabPage10.Controls.Add(this.txtMdeferredAuth10);
            this.tabPage10.Controls.Add(this.txtMimmAuth10);
            this.tabPage10.Controls.Add(this.txtMipayAuth10);
            this.tabPage10.Controls.Add(this.txtMnumPaymentAuth10);
            this.tabPage10.Controls.Add(this.txtMphoneAuth10);
            this.tabPage10.Controls.Add(this.txtMRagilAuth10);
            this.tabPage10.Controls.Add(this.txtMrecurrent10);
            this.tabPage10.Controls.Add(this.txtMSpecialCurr10);
            this.tabPage10.Controls.Add(this.txtMsug2Auth10);
            this.tabPage10.Controls.Add(this.txtMtopUpAuth10);
            this.tabPage10.Controls.Add(this.txtMTopUpUnits10);
            this.tabPage10.Controls.Add(this.txtNoPauseOverFloor10);
            this.tabPage10.Controls.Add(this.txtSearchBrand10);
            this.tabPage10.Controls.Add(this.txtSearchCardType10);
            this.tabPage10.Controls.Add(this.txtSpType10);
            this.tabPage10.AutoScroll = true;
            this.tabPage10.Location = new System.Drawing.Point(4, 22);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage10.Size = new System.Drawing.Size(1256, 655);
            this.tabPage10.TabIndex = 7;
            this.tabPage10.Text = "1331 Vector 31";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // btnAddVec10
            // 
            this.btnAddVec10.Location = new System.Drawing.Point(8, 8);
            this.btnAddVec10.Name = "btnAddVec10";
            this.btnAddVec10.Size = new System.Drawing.Size(75, 23);
            this.btnAddVec10.TabIndex = 0;
            this.btnAddVec10.Text = "Add";
            this.btnAddVec10.UseVisualStyleBackColor = true;
            this.btnAddVec10.Click += new System.EventHandler(this.btnAddVec10_Click);
            // 
            // btnCancelAddVec10
            // 
            this.btnCancelAddVec10.Location = new System.Drawing.Point(158, 8);
            this.btnCancelAddVec10.Name = "btnCancelAddVec10";
            this.btnCancelAddVec10.Size = new System.Drawing.Size(75, 23);
            this.btnCancelAddVec10.TabIndex = 1;
            this.btnCancelAddVec10.Text = "Cancel";
            this.btnCancelAddVec10.UseVisualStyleBackColor = true;
            this.btnCancelAddVec10.Click += new System.EventHandler(this.btnCancelAddVec10_Click);
            // 
            // btnDelete10
            // 
            this.btnDelete10.Location = new System.Drawing.Point(308, 8);
            this.btnDelete10.Name = "btnDelete10";
            this.btnDelete10.Size = new System.Drawing.Size(75, 23);
            this.btnDelete10.TabIndex = 2;
            this.btnDelete10.Text = "Delete";
            this.btnDelete10.UseVisualStyleBackColor = true;
            this.btnDelete10.Click += new System.EventHandler(this.btnDelete10_Click);
            // 
            // btnForv10
            // 
            this.btnForv10.Location = new System.Drawing.Point(458, 8);
            this.btnForv10.Name = "btnForv10";
            this.btnForv10.Size = new System.Drawing.Size(75, 23);
            this.btnForv10.TabIndex = 3;
            this.btnForv10.Text = ">";
            this.btnForv10.UseVisualStyleBackColor = true;
            this.btnForv10.Click += new System.EventHandler(this.btnForv10_Click);
            // 
            // btnPrev10
            // 
            this.btnPrev10.Location = new System.Drawing.Point(608, 8);
            this.btnPrev10.Name = "btnPrev10";
            this.btnPrev10.Size = new System.Drawing.Size(75, 23);
            this.btnPrev10.TabIndex = 4;
            this.btnPrev10.Text = "<";
            this.btnPrev10.UseVisualStyleBackColor = true;
            this.btnPrev10.Click += new System.EventHandler(this.btnPrev10_Click);
            // 
            // btnSave10
            // 
            this.btnSave10.Location = new System.Drawing.Point(758, 8);
            this.btnSave10.Name = "btnSave10";
            this.btnSave10.Size = new System.Drawing.Size(75, 23);
            this.btnSave10.TabIndex = 5;
            this.btnSave10.Text = "Save";
            this.btnSave10.UseVisualStyleBackColor = true;
            this.btnSave10.Click += new System.EventHandler(this.btnSave10_Click);
            // 
            // btnSearch10
            // 
            this.btnSearch10.Location = new System.Drawing.Point(908, 8);
            this.btnSearch10.Name = "btnSearch10";
            this.btnSearch10.Size = new System.Drawing.Size(75, 23);
            this.btnSearch10.TabIndex = 6;
            this.btnSearch10.Text = "Search";
            this.btnSearch10.UseVisualStyleBackColor = true;
            this.btnSearch10.Click += new System.EventHandler(this.btnSearch10_Click);
            // 
            // comboBoxPage10
            // 
            this.comboBoxPage10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPage10.Location = new System.Drawing.Point(1058, 8);
            this.comboBoxPage10.Name = "comboBoxPage10";
            this.comboBoxPage10.Size = new System.Drawing.Size(121, 21);
            this.comboBoxPage10.TabIndex = 7;
            this.comboBoxPage10.SelectedIndexChanged += new System.EventHandler(this.comboBoxPage10_SelectedIndexChanged);
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Location = new System.Drawing.Point(8, 38);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(54, 13);
            this.label101.TabIndex = 8;
            this.label101.Text = "Card type";
            // 
            // label107
            // 
            this.label107.AutoSize = true;
            this.label107.Location = new System.Drawing.Point(158, 38);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(30, 13);
            this.label107.TabIndex = 9;
            this.label107.Text = "Brand";
            // 
            // lblNoEntries10
            // 
            this.lblNoEntries10.AutoSize = true;
            this.lblNoEntries10.Location = new System.Drawing.Point(308, 38);
            this.lblNoEntries10.Name = "lblNoEntries10";
            this.lblNoEntries10.Size = new System.Drawing.Size(0, 13);
            this.lblNoEntries10.TabIndex = 10;
            this.lblNoEntries10.Text = "";
            // 
            // txtBrand10
            // 
            this.txtBrand10.Location = new System.Drawing.Point(8, 68);
            this.txtBrand10.Name = "txtBrand10";
            this.txtBrand10.Size = new System.Drawing.Size(140, 20);
            this.txtBrand10.TabIndex = 11;
            // 
            // txtCardType10
            // 
            this.txtCardType10.Location = new System.Drawing.Point(158, 68);
            this.txtCardType10.Name = "txtCardType10";
            this.txtCardType10.Size = new System.Drawing.Size(140, 20);
            this.txtCardType10.TabIndex = 12;
            // 
            // txtCheckScode10
            // 
            this.txtCheckScode10.Location = new System.Drawing.Point(308, 68);
            this.txtCheckScode10.Name = "txtCheckScode10";
            this.txtCheckScode10.Size = new System.Drawing.Size(140, 20);
            this.txtCheckScode10.TabIndex = 13;
            // 
            // txtDcode10
            // 
            this.txtDcode10.Location = new System.Drawing.Point(458, 68);
            this.txtDcode10.Name = "txtDcode10";
            this.txtDcode10.Size = new System.Drawing.Size(140, 20);
            this.txtDcode10.TabIndex = 14;
            // 
            // txtFloorNo10
            // 
            this.txtFloorNo10.Location = new System.Drawing.Point(608, 68);
            this.txtFloorNo10.Name = "txtFloorNo10";
            this.txtFloorNo10.Size = new System.Drawing.Size(140, 20);
            this.txtFloorNo10.TabIndex = 15;
            // 
            // txtLeumiVec10
            // 
            this.txtLeumiVec10.Location = new System.Drawing.Point(758, 68);
            this.txtLeumiVec10.Name = "txtLeumiVec10";
            this.txtLeumiVec10.Size = new System.Drawing.Size(140, 20);
            this.txtLeumiVec10.TabIndex = 16;
            // 
            // txtMCreditAuth10
            // 
            this.txtMCreditAuth10.Location = new System.Drawing.Point(908, 68);
            this.txtMCreditAuth10.Name = "txtMCreditAuth10";
            this.txtMCreditAuth10.Size = new System.Drawing.Size(140, 20);
            this.txtMCreditAuth10.TabIndex = 17;
            // 
            // txtMdeferredAuth10
            // 
            this.txtMdeferredAuth10.Location = new System.Drawing.Point(1058, 68);
            this.txtMdeferredAuth10.Name = "txtMdeferredAuth10";
            this.txtMdeferredAuth10.Size = new System.Drawing.Size(140, 20);
            this.txtMdeferredAuth10.TabIndex = 18;
            // 
            // txtMimmAuth10
            // 
            this.txtMimmAuth10.Location = new System.Drawing.Point(8, 98);
            this.txtMimmAuth10.Name = "txtMimmAuth10";
            this.txtMimmAuth10.Size = new System.Drawing.Size(140, 20);
            this.txtMimmAuth10.TabIndex = 19;
            // 
            // txtMipayAuth10
            // 
            this.txtMipayAuth10.Location = new System.Drawing.Point(158, 98);
            this.txtMipayAuth10.Name = "txtMipayAuth10";
            this.txtMipayAuth10.Size = new System.Drawing.Size(140, 20);
            this.txtMipayAuth10.TabIndex = 20;
            // 
            // txtMnumPaymentAuth10
            // 
            this.txtMnumPaymentAuth10.Location = new System.Drawing.Point(308, 98);
            this.txtMnumPaymentAuth10.Name = "txtMnumPaymentAuth10";
            this.txtMnumPaymentAuth10.Size = new System.Drawing.Size(140, 20);
            this.txtMnumPaymentAuth10.TabIndex = 21;
            // 
            // txtMphoneAuth10
            // 
            this.txtMphoneAuth10.Location = new System.Drawing.Point(458, 98);
            this.txtMphoneAuth10.Name = "txtMphoneAuth10";
            this.txtMphoneAuth10.Size = new System.Drawing.Size(140, 20);
            this.txtMphoneAuth10.TabIndex = 22;
            // 
            // txtMRagilAuth10
            // 
            this.txtMRagilAuth10.Location = new System.Drawing.Point(608, 98);
            this.txtMRagilAuth10.Name = "txtMRagilAuth10";
            this.txtMRagilAuth10.Size = new System.Drawing.Size(140, 20);
            this.txtMRagilAuth10.TabIndex = 23;
            // 
            // txtMrecurrent10
            // 
            this.txtMrecurrent10.Location = new System.Drawing.Point(758, 98);
            this.txtMrecurrent10.Name = "txtMrecurrent10";
            this.txtMrecurrent10.Size = new System.Drawing.Size(140, 20);
            this.txtMrecurrent10.TabIndex = 24;
            // 
            // txtMSpecialCurr10
            // 
            this.txtMSpecialCurr10.Location = new System.Drawing.Point(908, 98);
            this.txtMSpecialCurr10.Name = "txtMSpecialCurr10";
            this.txtMSpecialCurr10.Size = new System.Drawing.Size(140, 20);
            this.txtMSpecialCurr10.TabIndex = 25;
            // 
            // txtMsug2Auth10
            // 
            this.txtMsug2Auth10.Location = new System.Drawing.Point(1058, 98);
            this.txtMsug2Auth10.Name = "txtMsug2Auth10";
            this.txtMsug2Auth10.Size = new System.Drawing.Size(140, 20);
            this.txtMsug2Auth10.TabIndex = 26;
            // 
            // txtMtopUpAuth10
            // 
            this.txtMtopUpAuth10.Location = new System.Drawing.Point(8, 128);
            this.txtMtopUpAuth10.Name = "txtMtopUpAuth10";
            this.txtMtopUpAuth10.Size = new System.Drawing.Size(140, 20);
            this.txtMtopUpAuth10.TabIndex = 27;
            // 
            // txtMTopUpUnits10
            // 
            this.txtMTopUpUnits10.Location = new System.Drawing.Point(158, 128);
            this.txtMTopUpUnits10.Name = "txtMTopUpUnits10";
            this.txtMTopUpUnits10.Size = new System.Drawing.Size(140, 20);
            this.txtMTopUpUnits10.TabIndex = 28;
            // 
            // txtNoPauseOverFloor10
            // 
            this.txtNoPauseOverFloor10.Location = new System.Drawing.Point(308, 128);
            this.txtNoPauseOverFloor10.Name = "txtNoPauseOverFloor10";
            this.txtNoPauseOverFloor10.Size = new System.Drawing.Size(140, 20);
            this.txtNoPauseOverFloor10.TabIndex = 29;
            // 
            // txtSearchBrand10
            // 
            this.txtSearchBrand10.Location = new System.Drawing.Point(458, 128);
            this.txtSearchBrand10.Name = "txtSearchBrand10";
            this.txtSearchBrand10.Size = new System.Drawing.Size(140, 20);
            this.txtSearchBrand10.TabIndex = 30;
            // 
            // txtSearchCardType10
            // 
            this.txtSearchCardType10.Location = new System.Drawing.Point(608, 128);
            this.txtSearchCardType10.Name = "txtSearchCardType10";
            this.txtSearchCardType10.Size = new System.Drawing.Size(140, 20);
            this.txtSearchCardType10.TabIndex = 31;
            // 
            // txtSpType10
            // 
            this.txtSpType10.Location = new System.Drawing.Point(758, 128);
            this.txtSpType10.Name = "txtSpType10";
            this.txtSpType10.Size = new System.Drawing.Size(140, 20);
            this.txtSpType10.TabIndex = 32;
            // 
            // tabPage11
            // 
            this.tabPage11.Controls.Add(this.btnAddVec11);
            this.tabPage11.Controls.Add(this.btnCancelAddVec11);
            this.tabPage11.Controls.Add(this.btnDelete11);
            this.tabPage11.Controls.Add(this.btnForv11);
            this.tabPage11.Controls.Add(this.btnPrev11);
            this.tabPage11.Controls.Add(this.btnSave11);
            this.tabPage11.Controls.Add(this.btnSearch11);
            this.tabPage11.Controls.Add(this.comboBoxPage11);
            this.tabPage11.Controls.Add(this.lblNoEntries11);
            this.tabPage11.Controls.Add(this.txtCardName11);
            this.tabPage11.Controls.Add(this.txtSearch11);
            this.tabPage11.AutoScroll = true;
            this.tabPage11.Location = new System.Drawing.Point(4, 22);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage11.Size = new System.Drawing.Size(1256, 655);
            this.tabPage11.TabIndex = 8;
            this.tabPage11.Text = "1334 Vector 34";
            this.tabPage11.UseVisualStyleBackColor = true;
            // 
            // btnAddVec11
            // 
            this.btnAddVec11.Location = new System.Drawing.Point(8, 8);
            this.btnAddVec11.Name = "btnAddVec11";
            this.btnAddVec11.Size = new System.Drawing.Size(75, 23);
            this.btnAddVec11.TabIndex = 0;
            this.btnAddVec11.Text = "Add";
            this.btnAddVec11.UseVisualStyleBackColor = true;
            this.btnAddVec11.Click += new System.EventHandler(this.btnAddVec11_Click);
            // 
            // btnCancelAddVec11
            // 
            this.btnCancelAddVec11.Location = new System.Drawing.Point(158, 8);
            this.btnCancelAddVec11.Name = "btnCancelAddVec11";
            this.btnCancelAddVec11.Size = new System.Drawing.Size(75, 23);
            this.btnCancelAddVec11.TabIndex = 1;
            this.btnCancelAddVec11.Text = "Cancel";
            this.btnCancelAddVec11.UseVisualStyleBackColor = true;
            this.btnCancelAddVec11.Click += new System.EventHandler(this.btnCancelAddVec11_Click);
            // 
            // btnDelete11
            // 
            this.btnDelete11.Location = new System.Drawing.Point(308, 8);
            this.btnDelete11.Name = "btnDelete11";
            this.btnDelete11.Size = new System.Drawing.Size(75, 23);
            this.btnDelete11.TabIndex = 2;
            this.btnDelete11.Text = "Delete";
            this.btnDelete11.UseVisualStyleBackColor = true;
            this.btnDelete11.Click += new System.EventHandler(this.btnDelete11_Click);
            // 
            // btnForv11
            // 
            this.btnForv11.Location = new System.Drawing.Point(458, 8);
            this.btnForv11.Name = "btnForv11";
            this.btnForv11.Size = new System.Drawing.Size(75, 23);
            this.btnForv11.TabIndex = 3;
            this.btnForv11.Text = ">";
            this.btnForv11.UseVisualStyleBackColor = true;
            this.btnForv11.Click += new System.EventHandler(this.btnForv11_Click);
            // 
            // btnPrev11
            // 
            this.btnPrev11.Location = new System.Drawing.Point(608, 8);
            this.btnPrev11.Name = "btnPrev11";
            this.btnPrev11.Size = new System.Drawing.Size(75, 23);
            this.btnPrev11.TabIndex = 4;
            this.btnPrev11.Text = "<";
            this.btnPrev11.UseVisualStyleBackColor = true;
            this.btnPrev11.Click += new System.EventHandler(this.btnPrev11_Click);
            // 
            // btnSave11
            // 
            this.btnSave11.Location = new System.Drawing.Point(758, 8);
            this.btnSave11.Name = "btnSave11";
            this.btnSave11.Size = new System.Drawing.Size(75, 23);
            this.btnSave11.TabIndex = 5;
            this.btnSave11.Text = "Save";
            this.btnSave11.UseVisualStyleBackColor = true;
            this.btnSave11.Click += new System.EventHandler(this.btnSave11_Click);
            // 
            // btnSearch11
            // 
            this.btnSearch11.Location = new System.Drawing.Point(908, 8);
            this.btnSearch11.Name = "btnSearch11";
            this.btnSearch11.Size = new System.Drawing.Size(75, 23);
            this.btnSearch11.TabIndex = 6;
            this.btnSearch11.Text = "Search";
            this.btnSearch11.UseVisualStyleBackColor = true;
            this.btnSearch11.Click += new System.EventHandler(this.btnSearch11_Click);
            // 
            // comboBoxPage11
            // 
            this.comboBoxPage11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPage11.Location = new System.Drawing.Point(1058, 8);
            this.comboBoxPage11.Name = "comboBoxPage11";
            this.comboBoxPage11.Size = new System.Drawing.Size(121, 21);
            this.comboBoxPage11.TabIndex = 7;
            this.comboBoxPage11.SelectedIndexChanged += new System.EventHandler(this.comboBoxPage11_SelectedIndexChanged);
            // 
            // lblNoEntries11
            // 
            this.lblNoEntries11.AutoSize = true;
            this.lblNoEntries11.Location = new System.Drawing.Point(8, 38);
            this.lblNoEntries11.Name = "lblNoEntries11";
            this.lblNoEntries11.Size = new System.Drawing.Size(0, 13);
            this.lblNoEntries11.TabIndex = 8;
            this.lblNoEntries11.Text = "";
            // 
            // txtCardName11
            // 
            this.txtCardName11.Location = new System.Drawing.Point(8, 68);
            this.txtCardName11.Name = "txtCardName11";
            this.txtCardName11.Size = new System.Drawing.Size(140, 20);
            this.txtCardName11.TabIndex = 9;
            // 
            // txtSearch11
            // 
            this.txtSearch11.Location = new System.Drawing.Point(158, 68);
            this.txtSearch11.Name = "txtSearch11";
            this.txtSearch11.Size = new System.Drawing.Size(140, 20);
            this.txtSearch11.TabIndex = 10;
            // 
            // tabPage12
            // 
            this.tabPage12.Controls.Add(this.btnAddVec12);
            this.tabPage12.Controls.Add(this.btnCancelAddVec12);
            this.tabPage12.Controls.Add(this.btnForv12);
            this.tabPage12.Controls.Add(this.btnPrev12);
            this.tabPage12.Controls.Add(this.btnSave12);
            this.tabPage12.Controls.Add(this.comboBoxPage12);
            this.tabPage12.Controls.Add(this.lblNoEntries12);
            this.tabPage12.Controls.Add(this.McreditAuth12);
            this.tabPage12.Controls.Add(this.MphoneAuth12);
            this.tabPage12.Controls.Add(this.txtCardType12);
            this.tabPage12.Controls.Add(this.txtCheckScode12);
            this.tabPage12.Controls.Add(this.txtDcode12);
            this.tabPage12.Controls.Add(this.txtFloorNo12);
            this.tabPage12.Controls.Add(this.txtFutureManpikVecGen12);
            this.tabPage12.Controls.Add(this.txtManpik12);
            this.tabPage12.Controls.Add(this.txtMdeferredAuth12);
            this.tabPage12.Controls.Add(this.txtMimmAuth12);
            this.tabPage12.Controls.Add(this.txtMipayAuth12);
            this.tabPage12.Controls.Add(this.txtMRagilAuth12);
            this.tabPage12.Controls.Add(this.txtMrecurrent12);
            this.tabPage12.Controls.Add(this.txtMspecialCurr12);
            this.tabPage12.Controls.Add(this.txtMsug2Auth12);
            this.tabPage12.Controls.Add(this.txtMtopUpAuth12);
            this.tabPage12.Controls.Add(this.txtMTopUpUnits12);
            this.tabPage12.Controls.Add(this.txtNoPauseOverFloor12);
            this.tabPage12.Controls.Add(this.txtNumPaymentAuth12);
            this.tabPage12.Controls.Add(this.txtSpType12);
            this.tabPage12.AutoScroll = true;
            this.tabPage12.Location = new System.Drawing.Point(4, 22);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage12.Size = new System.Drawing.Size(1256, 655);
            this.tabPage12.TabIndex = 9;
            this.tabPage12.Text = "1341 Vector 41";
            this.tabPage12.UseVisualStyleBackColor = true;
            // 
            // btnAddVec12
            // 
            this.btnAddVec12.Location = new System.Drawing.Point(8, 8);
            this.btnAddVec12.Name = "btnAddVec12";
            this.btnAddVec12.Size = new System.Drawing.Size(75, 23);
            this.btnAddVec12.TabIndex = 0;
            this.btnAddVec12.Text = "Add";
            this.btnAddVec12.UseVisualStyleBackColor = true;
            this.btnAddVec12.Click += new System.EventHandler(this.btnAddVec12_Click);
            // 
            // btnCancelAddVec12
            // 
            this.btnCancelAddVec12.Location = new System.Drawing.Point(158, 8);
            this.btnCancelAddVec12.Name = "btnCancelAddVec12";
            this.btnCancelAddVec12.Size = new System.Drawing.Size(75, 23);
            this.btnCancelAddVec12.TabIndex = 1;
            this.btnCancelAddVec12.Text = "Cancel";
            this.btnCancelAddVec12.UseVisualStyleBackColor = true;
            this.btnCancelAddVec12.Click += new System.EventHandler(this.btnCancelAddVec12_Click);
            // 
            // btnForv12
            // 
            this.btnForv12.Location = new System.Drawing.Point(308, 8);
            this.btnForv12.Name = "btnForv12";
            this.btnForv12.Size = new System.Drawing.Size(75, 23);
            this.btnForv12.TabIndex = 2;
            this.btnForv12.Text = ">";
            this.btnForv12.UseVisualStyleBackColor = true;
            this.btnForv12.Click += new System.EventHandler(this.btnForv12_Click);
            // 
            // btnPrev12
            // 
            this.btnPrev12.Location = new System.Drawing.Point(458, 8);
            this.btnPrev12.Name = "btnPrev12";
            this.btnPrev12.Size = new System.Drawing.Size(75, 23);
            this.btnPrev12.TabIndex = 3;
            this.btnPrev12.Text = "<";
            this.btnPrev12.UseVisualStyleBackColor = true;
            this.btnPrev12.Click += new System.EventHandler(this.btnPrev12_Click);
            // 
            // btnSave12
            // 
            this.btnSave12.Location = new System.Drawing.Point(608, 8);
            this.btnSave12.Name = "btnSave12";
            this.btnSave12.Size = new System.Drawing.Size(75, 23);
            this.btnSave12.TabIndex = 4;
            this.btnSave12.Text = "Save";
            this.btnSave12.UseVisualStyleBackColor = true;
            this.btnSave12.Click += new System.EventHandler(this.btnSave12_Click);
            // 
            // comboBoxPage12
            // 
            this.comboBoxPage12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPage12.Location = new System.Drawing.Point(758, 8);
            this.comboBoxPage12.Name = "comboBoxPage12";
            this.comboBoxPage12.Size = new System.Drawing.Size(121, 21);
            this.comboBoxPage12.TabIndex = 5;
            this.comboBoxPage12.SelectedIndexChanged += new System.EventHandler(this.comboBoxPage12_SelectedIndexChanged);
            // 
            // lblNoEntries12
            // 
            this.lblNoEntries12.AutoSize = true;
            this.lblNoEntries12.Location = new System.Drawing.Point(908, 8);
            this.lblNoEntries12.Name = "lblNoEntries12";
            this.lblNoEntries12.Size = new System.Drawing.Size(0, 13);
            this.lblNoEntries12.TabIndex = 6;
            this.lblNoEntries12.Text = "";
            // 
            // McreditAuth12
            // 
            this.McreditAuth12.Location = new System.Drawing.Point(8, 38);
            this.McreditAuth12.Name = "McreditAuth12";
            this.McreditAuth12.Size = new System.Drawing.Size(140, 20);
            this.McreditAuth12.TabIndex = 7;
            // 
            // MphoneAuth12
            // 
            this.MphoneAuth12.Location = new System.Drawing.Point(158, 38);
            this.MphoneAuth12.Name = "MphoneAuth12";
            this.MphoneAuth12.Size = new System.Drawing.Size(140, 20);
            this.MphoneAuth12.TabIndex = 8;
            // 
            // txtCardType12
            // 
            this.txtCardType12.Location = new System.Drawing.Point(308, 38);
            this.txtCardType12.Name = "txtCardType12";
            this.txtCardType12.Size = new System.Drawing.Size(140, 20);
            this.txtCardType12.TabIndex = 9;
            // 
            // txtCheckScode12
            // 
            this.txtCheckScode12.Location = new System.Drawing.Point(458, 38);
            this.txtCheckScode12.Name = "txtCheckScode12";
            this.txtCheckScode12.Size = new System.Drawing.Size(140, 20);
            this.txtCheckScode12.TabIndex = 10;
            // 
            // txtDcode12
            // 
            this.txtDcode12.Location = new System.Drawing.Point(608, 38);
            this.txtDcode12.Name = "txtDcode12";
            this.txtDcode12.Size = new System.Drawing.Size(140, 20);
            this.txtDcode12.TabIndex = 11;
            // 
            // txtFloorNo12
            // 
            this.txtFloorNo12.Location = new System.Drawing.Point(758, 38);
            this.txtFloorNo12.Name = "txtFloorNo12";
            this.txtFloorNo12.Size = new System.Drawing.Size(140, 20);
            this.txtFloorNo12.TabIndex = 12;
            // 
            // txtFutureManpikVecGen12
            // 
            this.txtFutureManpikVecGen12.Location = new System.Drawing.Point(908, 38);
            this.txtFutureManpikVecGen12.Name = "txtFutureManpikVecGen12";
            this.txtFutureManpikVecGen12.Size = new System.Drawing.Size(140, 20);
            this.txtFutureManpikVecGen12.TabIndex = 13;
            // 
            // txtManpik12
            // 
            this.txtManpik12.Location = new System.Drawing.Point(1058, 38);
            this.txtManpik12.Name = "txtManpik12";
            this.txtManpik12.Size = new System.Drawing.Size(140, 20);
            this.txtManpik12.TabIndex = 14;
            // 
            // txtMdeferredAuth12
            // 
            this.txtMdeferredAuth12.Location = new System.Drawing.Point(8, 68);
            this.txtMdeferredAuth12.Name = "txtMdeferredAuth12";
            this.txtMdeferredAuth12.Size = new System.Drawing.Size(140, 20);
            this.txtMdeferredAuth12.TabIndex = 15;
            // 
            // txtMimmAuth12
            // 
            this.txtMimmAuth12.Location = new System.Drawing.Point(158, 68);
            this.txtMimmAuth12.Name = "txtMimmAuth12";
            this.txtMimmAuth12.Size = new System.Drawing.Size(140, 20);
            this.txtMimmAuth12.TabIndex = 16;
            // 
            // txtMipayAuth12
            // 
            this.txtMipayAuth12.Location = new System.Drawing.Point(308, 68);
            this.txtMipayAuth12.Name = "txtMipayAuth12";
            this.txtMipayAuth12.Size = new System.Drawing.Size(140, 20);
            this.txtMipayAuth12.TabIndex = 17;
            // 
            // txtMRagilAuth12
            // 
            this.txtMRagilAuth12.Location = new System.Drawing.Point(458, 68);
            this.txtMRagilAuth12.Name = "txtMRagilAuth12";
            this.txtMRagilAuth12.Size = new System.Drawing.Size(140, 20);
            this.txtMRagilAuth12.TabIndex = 18;
            // 
            // txtMrecurrent12
            // 
            this.txtMrecurrent12.Location = new System.Drawing.Point(608, 68);
            this.txtMrecurrent12.Name = "txtMrecurrent12";
            this.txtMrecurrent12.Size = new System.Drawing.Size(140, 20);
            this.txtMrecurrent12.TabIndex = 19;
            // 
            // txtMspecialCurr12
            // 
            this.txtMspecialCurr12.Location = new System.Drawing.Point(758, 68);
            this.txtMspecialCurr12.Name = "txtMspecialCurr12";
            this.txtMspecialCurr12.Size = new System.Drawing.Size(140, 20);
            this.txtMspecialCurr12.TabIndex = 20;
            // 
            // txtMsug2Auth12
            // 
            this.txtMsug2Auth12.Location = new System.Drawing.Point(908, 68);
            this.txtMsug2Auth12.Name = "txtMsug2Auth12";
            this.txtMsug2Auth12.Size = new System.Drawing.Size(140, 20);
            this.txtMsug2Auth12.TabIndex = 21;
            // 
            // txtMtopUpAuth12
            // 
            this.txtMtopUpAuth12.Location = new System.Drawing.Point(1058, 68);
            this.txtMtopUpAuth12.Name = "txtMtopUpAuth12";
            this.txtMtopUpAuth12.Size = new System.Drawing.Size(140, 20);
            this.txtMtopUpAuth12.TabIndex = 22;
            // 
            // txtMTopUpUnits12
            // 
            this.txtMTopUpUnits12.Location = new System.Drawing.Point(8, 98);
            this.txtMTopUpUnits12.Name = "txtMTopUpUnits12";
            this.txtMTopUpUnits12.Size = new System.Drawing.Size(140, 20);
            this.txtMTopUpUnits12.TabIndex = 23;
            // 
            // txtNoPauseOverFloor12
            // 
            this.txtNoPauseOverFloor12.Location = new System.Drawing.Point(158, 98);
            this.txtNoPauseOverFloor12.Name = "txtNoPauseOverFloor12";
            this.txtNoPauseOverFloor12.Size = new System.Drawing.Size(140, 20);
            this.txtNoPauseOverFloor12.TabIndex = 24;
            // 
            // txtNumPaymentAuth12
            // 
            this.txtNumPaymentAuth12.Location = new System.Drawing.Point(308, 98);
            this.txtNumPaymentAuth12.Name = "txtNumPaymentAuth12";
            this.txtNumPaymentAuth12.Size = new System.Drawing.Size(140, 20);
            this.txtNumPaymentAuth12.TabIndex = 25;
            // 
            // txtSpType12
            // 
            this.txtSpType12.Location = new System.Drawing.Point(458, 98);
            this.txtSpType12.Name = "txtSpType12";
            this.txtSpType12.Size = new System.Drawing.Size(140, 20);
            this.txtSpType12.TabIndex = 26;
            // 
            // tabPage13
            // 
            this.tabPage13.Controls.Add(this.btnAddVec13);
            this.tabPage13.Controls.Add(this.btnCancelAddVec13);
            this.tabPage13.Controls.Add(this.btnForv13);
            this.tabPage13.Controls.Add(this.btnPrev13);
            this.tabPage13.Controls.Add(this.btnsave13);
            this.tabPage13.Controls.Add(this.comboBoxPage13);
            this.tabPage13.Controls.Add(this.lblNoEntries13);
            this.tabPage13.Controls.Add(this.textBox13_0);
            this.tabPage13.Controls.Add(this.textBox13_1);
            this.tabPage13.Controls.Add(this.textBox13_2);
            this.tabPage13.Controls.Add(this.textBox13_3);
            this.tabPage13.Controls.Add(this.textBox13_4);
            this.tabPage13.Controls.Add(this.textBox13_5);
            this.tabPage13.Controls.Add(this.textBox13_6);
            this.tabPage13.Controls.Add(this.textBox13_7);
            this.tabPage13.Controls.Add(this.textBox13_8);
            this.tabPage13.Controls.Add(this.textBox13_9);
            this.tabPage13.Controls.Add(this.textBox13_10);
            this.tabPage13.Controls.Add(this.textBox13_11);
            this.tabPage13.Controls.Add(this.textBox13_12);
            this.tabPage13.Controls.Add(this.textBox13_13);
            this.tabPage13.Controls.Add(this.textBox13_14);
            this.tabPage13.Controls.Add(this.textBox13_15);
            this.tabPage13.Controls.Add(this.textBox13_16);
            this.tabPage13.Controls.Add(this.textBox13_17);
            this.tabPage13.Controls.Add(this.textBox13_18);
            this.tabPage13.Controls.Add(this.textBox13_19);
            this.tabPage13.Controls.Add(this.textBox13_20);
            this.tabPage13.Controls.Add(this.textBox13_21);
            this.tabPage13.Controls.Add(this.textBox13_22);
            this.tabPage13.Controls.Add(this.textBox13_23);
            this.tabPage13.Controls.Add(this.textBox13_24);
            this.tabPage13.Controls.Add(this.textBox13_25);
            this.tabPage13.Controls.Add(this.textBox13_26);
            this.tabPage13.Controls.Add(this.textBox13_27);
            this.tabPage13.Controls.Add(this.textBox13_28);
            this.tabPage13.Controls.Add(this.textBox13_29);
            this.tabPage13.Controls.Add(this.textBox13_30);
            this.tabPage13.Controls.Add(this.textBox13_31);
            this.tabPage13.Controls.Add(this.textBox13_32);
            this.tabPage13.Controls.Add(this.textBox13_33);
            this.tabPage13.Controls.Add(this.textBox13_34);
            this.tabPage13.Controls.Add(this.textBox13_35);
            this.tabPage13.Controls.Add(this.textBox13_36);
            this.tabPage13.Controls.Add(this.textBox13_37);
            this.tabPage13.Controls.Add(this.txtManpik13);
            this.tabPage13.AutoScroll = true;
            this.tabPage13.Location = new System.Drawing.Point(4, 22);
            this.tabPage13.Name = "tabPage13";
            this.tabPage13.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage13.Size = new System.Drawing.Size(1256, 655);
            this.tabPage13.TabIndex = 10;
            this.tabPage13.Text = "1344 Vector 44";
            this.tabPage13.UseVisualStyleBackColor = true;
            // 
            // btnAddVec13
            // 
            this.btnAddVec13.Location = new System.Drawing.Point(8, 8);
            this.btnAddVec13.Name = "btnAddVec13";
            this.btnAddVec13.Size = new System.Drawing.Size(75, 23);
            this.btnAddVec13.TabIndex = 0;
            this.btnAddVec13.Text = "Add";
            this.btnAddVec13.UseVisualStyleBackColor = true;
            this.btnAddVec13.Click += new System.EventHandler(this.btnAddVec13_Click);
            // 
            // btnCancelAddVec13
            // 
            this.btnCancelAddVec13.Location = new System.Drawing.Point(158, 8);
            this.btnCancelAddVec13.Name = "btnCancelAddVec13";
            this.btnCancelAddVec13.Size = new System.Drawing.Size(75, 23);
            this.btnCancelAddVec13.TabIndex = 1;
            this.btnCancelAddVec13.Text = "Cancel";
            this.btnCancelAddVec13.UseVisualStyleBackColor = true;
            this.btnCancelAddVec13.Click += new System.EventHandler(this.btnCancelAddVec13_Click);
            // 
            // btnForv13
            // 
            this.btnForv13.Location = new System.Drawing.Point(308, 8);
            this.btnForv13.Name = "btnForv13";
            this.btnForv13.Size = new System.Drawing.Size(75, 23);
            this.btnForv13.TabIndex = 2;
            this.btnForv13.Text = ">";
            this.btnForv13.UseVisualStyleBackColor = true;
            this.btnForv13.Click += new System.EventHandler(this.btnForv13_Click);
            // 
            // btnPrev13
            // 
            this.btnPrev13.Location = new System.Drawing.Point(458, 8);
            this.btnPrev13.Name = "btnPrev13";
            this.btnPrev13.Size = new System.Drawing.Size(75, 23);
            this.btnPrev13.TabIndex = 3;
            this.btnPrev13.Text = "<";
            this.btnPrev13.UseVisualStyleBackColor = true;
            this.btnPrev13.Click += new System.EventHandler(this.btnPrev13_Click);
            // 
            // btnsave13
            // 
            this.btnsave13.Location = new System.Drawing.Point(608, 8);
            this.btnsave13.Name = "btnsave13";
            this.btnsave13.Size = new System.Drawing.Size(75, 23);
            this.btnsave13.TabIndex = 4;
            this.btnsave13.Text = "Save";
            this.btnsave13.UseVisualStyleBackColor = true;
            this.btnsave13.Click += new System.EventHandler(this.btnsave13_Click);
            // 
            // comboBoxPage13
            // 
            this.comboBoxPage13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPage13.Location = new System.Drawing.Point(758, 8);
            this.comboBoxPage13.Name = "comboBoxPage13";
            this.comboBoxPage13.Size = new System.Drawing.Size(121, 21);
            this.comboBoxPage13.TabIndex = 5;
            this.comboBoxPage13.SelectedIndexChanged += new System.EventHandler(this.comboBoxPage13_SelectedIndexChanged);
            // 
            // lblNoEntries13
            // 
            this.lblNoEntries13.AutoSize = true;
            this.lblNoEntries13.Location = new System.Drawing.Point(908, 8);
            this.lblNoEntries13.Name = "lblNoEntries13";
            this.lblNoEntries13.Size = new System.Drawing.Size(0, 13);
            this.lblNoEntries13.TabIndex = 6;
            this.lblNoEntries13.Text = "";
            // 
            // textBox13_0
            // 
            this.textBox13_0.Location = new System.Drawing.Point(8, 38);
            this.textBox13_0.Name = "textBox13_0";
            this.textBox13_0.Size = new System.Drawing.Size(140, 20);
            this.textBox13_0.TabIndex = 7;
            // 
            // textBox13_1
            // 
            this.textBox13_1.Location = new System.Drawing.Point(158, 38);
            this.textBox13_1.Name = "textBox13_1";
            this.textBox13_1.Size = new System.Drawing.Size(140, 20);
            this.textBox13_1.TabIndex = 8;
            // 
            // textBox13_2
            // 
            this.textBox13_2.Location = new System.Drawing.Point(308, 38);
            this.textBox13_2.Name = "textBox13_2";
            this.textBox13_2.Size = new System.Drawing.Size(140, 20);
            this.textBox13_2.TabIndex = 9;
            // 
            // textBox13_3
            // 
            this.textBox13_3.Location = new System.Drawing.Point(458, 38);
            this.textBox13_3.Name = "textBox13_3";
            this.textBox13_3.Size = new System.Drawing.Size(140, 20);
            this.textBox13_3.TabIndex = 10;
            // 
            // textBox13_4
            // 
            this.textBox13_4.Location = new System.Drawing.Point(608, 38);
            this.textBox13_4.Name = "textBox13_4";
            this.textBox13_4.Size = new System.Drawing.Size(140, 20);
            this.textBox13_4.TabIndex = 11;
            // 
            // textBox13_5
            // 
            this.textBox13_5.Location = new System.Drawing.Point(758, 38);
            this.textBox13_5.Name = "textBox13_5";
            this.textBox13_5.Size = new System.Drawing.Size(140, 20);
            this.textBox13_5.TabIndex = 12;
            // 
            // textBox13_6
            // 
            this.textBox13_6.Location = new System.Drawing.Point(908, 38);
            this.textBox13_6.Name = "textBox13_6";
            this.textBox13_6.Size = new System.Drawing.Size(140, 20);
            this.textBox13_6.TabIndex = 13;
            // 
            // textBox13_7
            // 
            this.textBox13_7.Location = new System.Drawing.Point(1058, 38);
            this.textBox13_7.Name = "textBox13_7";
            this.textBox13_7.Size = new System.Drawing.Size(140, 20);
            this.textBox13_7.TabIndex = 14;
            // 
            // textBox13_8
            // 
            this.textBox13_8.Location = new System.Drawing.Point(8, 68);
            this.textBox13_8.Name = "textBox13_8";
            this.textBox13_8.Size = new System.Drawing.Size(140, 20);
            this.textBox13_8.TabIndex = 15;
            // 
            // textBox13_9
            // 
            this.textBox13_9.Location = new System.Drawing.Point(158, 68);
            this.textBox13_9.Name = "textBox13_9";
            this.textBox13_9.Size = new System.Drawing.Size(140, 20);
            this.textBox13_9.TabIndex = 16;
            // 
            // textBox13_10
            // 
            this.textBox13_10.Location = new System.Drawing.Point(308, 68);
            this.textBox13_10.Name = "textBox13_10";
            this.textBox13_10.Size = new System.Drawing.Size(140, 20);
            this.textBox13_10.TabIndex = 17;
            // 
            // textBox13_11
            // 
            this.textBox13_11.Location = new System.Drawing.Point(458, 68);
            this.textBox13_11.Name = "textBox13_11";
            this.textBox13_11.Size = new System.Drawing.Size(140, 20);
            this.textBox13_11.TabIndex = 18;
            // 
            // textBox13_12
            // 
            this.textBox13_12.Location = new System.Drawing.Point(608, 68);
            this.textBox13_12.Name = "textBox13_12";
            this.textBox13_12.Size = new System.Drawing.Size(140, 20);
            this.textBox13_12.TabIndex = 19;
            // 
            // textBox13_13
            // 
            this.textBox13_13.Location = new System.Drawing.Point(758, 68);
            this.textBox13_13.Name = "textBox13_13";
            this.textBox13_13.Size = new System.Drawing.Size(140, 20);
            this.textBox13_13.TabIndex = 20;
            // 
            // textBox13_14
            // 
            this.textBox13_14.Location = new System.Drawing.Point(908, 68);
            this.textBox13_14.Name = "textBox13_14";
            this.textBox13_14.Size = new System.Drawing.Size(140, 20);
            this.textBox13_14.TabIndex = 21;
            // 
            // textBox13_15
            // 
            this.textBox13_15.Location = new System.Drawing.Point(1058, 68);
            this.textBox13_15.Name = "textBox13_15";
            this.textBox13_15.Size = new System.Drawing.Size(140, 20);
            this.textBox13_15.TabIndex = 22;
            // 
            // textBox13_16
            // 
            this.textBox13_16.Location = new System.Drawing.Point(8, 98);
            this.textBox13_16.Name = "textBox13_16";
            this.textBox13_16.Size = new System.Drawing.Size(140, 20);
            this.textBox13_16.TabIndex = 23;
            // 
            // textBox13_17
            // 
            this.textBox13_17.Location = new System.Drawing.Point(158, 98);
            this.textBox13_17.Name = "textBox13_17";
            this.textBox13_17.Size = new System.Drawing.Size(140, 20);
            this.textBox13_17.TabIndex = 24;
            // 
            // textBox13_18
            // 
            this.textBox13_18.Location = new System.Drawing.Point(308, 98);
            this.textBox13_18.Name = "textBox13_18";
            this.textBox13_18.Size = new System.Drawing.Size(140, 20);
            this.textBox13_18.TabIndex = 25;
            // 
            // textBox13_19
            // 
            this.textBox13_19.Location = new System.Drawing.Point(458, 98);
            this.textBox13_19.Name = "textBox13_19";
            this.textBox13_19.Size = new System.Drawing.Size(140, 20);
            this.textBox13_19.TabIndex = 26;
            // 
            // textBox13_20
            // 
            this.textBox13_20.Location = new System.Drawing.Point(608, 98);
            this.textBox13_20.Name = "textBox13_20";
            this.textBox13_20.Size = new System.Drawing.Size(140, 20);
            this.textBox13_20.TabIndex = 27;
            // 
            // textBox13_21
            // 
            this.textBox13_21.Location = new System.Drawing.Point(758, 98);
            this.textBox13_21.Name = "textBox13_21";
            this.textBox13_21.Size = new System.Drawing.Size(140, 20);
            this.textBox13_21.TabIndex = 28;
            // 
            // textBox13_22
            // 
            this.textBox13_22.Location = new System.Drawing.Point(908, 98);
            this.textBox13_22.Name = "textBox13_22";
            this.textBox13_22.Size = new System.Drawing.Size(140, 20);
            this.textBox13_22.TabIndex = 29;
            // 
            // textBox13_23
            // 
            this.textBox13_23.Location = new System.Drawing.Point(1058, 98);
            this.textBox13_23.Name = "textBox13_23";
            this.textBox13_23.Size = new System.Drawing.Size(140, 20);
            this.textBox13_23.TabIndex = 30;
            // 
            // textBox13_24
            // 
            this.textBox13_24.Location = new System.Drawing.Point(8, 128);
            this.textBox13_24.Name = "textBox13_24";
            this.textBox13_24.Size = new System.Drawing.Size(140, 20);
            this.textBox13_24.TabIndex = 31;
            // 
            // textBox13_25
            // 
            this.textBox13_25.Location = new System.Drawing.Point(158, 128);
            this.textBox13_25.Name = "textBox13_25";
            this.textBox13_25.Size = new System.Drawing.Size(140, 20);
            this.textBox13_25.TabIndex = 32;
            // 
            // textBox13_26
            // 
            this.textBox13_26.Location = new System.Drawing.Point(308, 128);
            this.textBox13_26.Name = "textBox13_26";
            this.textBox13_26.Size = new System.Drawing.Size(140, 20);
            this.textBox13_26.TabIndex = 33;
            // 
            // textBox13_27
            // 
            this.textBox13_27.Location = new System.Drawing.Point(458, 128);
            this.textBox13_27.Name = "textBox13_27";
            this.textBox13_27.Size = new System.Drawing.Size(140, 20);
            this.textBox13_27.TabIndex = 34;
            // 
            // textBox13_28
            // 
            this.textBox13_28.Location = new System.Drawing.Point(608, 128);
            this.textBox13_28.Name = "textBox13_28";
            this.textBox13_28.Size = new System.Drawing.Size(140, 20);
            this.textBox13_28.TabIndex = 35;
            // 
            // textBox13_29
            // 
            this.textBox13_29.Location = new System.Drawing.Point(758, 128);
            this.textBox13_29.Name = "textBox13_29";
            this.textBox13_29.Size = new System.Drawing.Size(140, 20);
            this.textBox13_29.TabIndex = 36;
            // 
            // textBox13_30
            // 
            this.textBox13_30.Location = new System.Drawing.Point(908, 128);
            this.textBox13_30.Name = "textBox13_30";
            this.textBox13_30.Size = new System.Drawing.Size(140, 20);
            this.textBox13_30.TabIndex = 37;
            // 
            // textBox13_31
            // 
            this.textBox13_31.Location = new System.Drawing.Point(1058, 128);
            this.textBox13_31.Name = "textBox13_31";
            this.textBox13_31.Size = new System.Drawing.Size(140, 20);
            this.textBox13_31.TabIndex = 38;
            // 
            // textBox13_32
            // 
            this.textBox13_32.Location = new System.Drawing.Point(8, 158);
            this.textBox13_32.Name = "textBox13_32";
            this.textBox13_32.Size = new System.Drawing.Size(140, 20);
            this.textBox13_32.TabIndex = 39;
            // 
            // textBox13_33
            // 
            this.textBox13_33.Location = new System.Drawing.Point(158, 158);
            this.textBox13_33.Name = "textBox13_33";
            this.textBox13_33.Size = new System.Drawing.Size(140, 20);
            this.textBox13_33.TabIndex = 40;
            // 
            // textBox13_34
            // 
            this.textBox13_34.Location = new System.Drawing.Point(308, 158);
            this.textBox13_34.Name = "textBox13_34";
            this.textBox13_34.Size = new System.Drawing.Size(140, 20);
            this.textBox13_34.TabIndex = 41;
            // 
            // textBox13_35
            // 
            this.textBox13_35.Location = new System.Drawing.Point(458, 158);
            this.textBox13_35.Name = "textBox13_35";
            this.textBox13_35.Size = new System.Drawing.Size(140, 20);
            this.textBox13_35.TabIndex = 42;
            // 
            // textBox13_36
            // 
            this.textBox13_36.Location = new System.Drawing.Point(608, 158);
            this.textBox13_36.Name = "textBox13_36";
            this.textBox13_36.Size = new System.Drawing.Size(140, 20);
            this.textBox13_36.TabIndex = 43;
            // 
            // textBox13_37
            // 
            this.textBox13_37.Location = new System.Drawing.Point(758, 158);
            this.textBox13_37.Name = "textBox13_37";
            this.textBox13_37.Size = new System.Drawing.Size(140, 20);
            this.textBox13_37.TabIndex = 44;
            // 
            // txtManpik13
            // 
            this.txtManpik13.Location = new System.Drawing.Point(908, 158);
            this.txtManpik13.Name = "txtManpik13";
            this.txtManpik13.Size = new System.Drawing.Size(140, 20);
            this.txtManpik13.TabIndex = 45;
            // 
            // tabPage15
            // 
            this.tabPage15.Controls.Add(this.btnAddVec15);
            this.tabPage15.Controls.Add(this.btnCancelAddVec15);
            this.tabPage15.Controls.Add(this.btnForv15);
            this.tabPage15.Controls.Add(this.btnPrev15);
            this.tabPage15.Controls.Add(this.btnSave15);
            this.tabPage15.Controls.Add(this.comboBoxPage15);
            this.tabPage15.Controls.Add(this.lblNoEntries15);
            this.tabPage15.Controls.Add(this.txtCardName15);
            this.tabPage15.AutoScroll = true;
            this.tabPage15.Location = new System.Drawing.Point(4, 22);
            this.tabPage15.Name = "tabPage15";
            this.tabPage15.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage15.Size = new System.Drawing.Size(1256, 655);
            this.tabPage15.TabIndex = 11;
            this.tabPage15.Text = "1364 Vector 64";
            this.tabPage15.UseVisualStyleBackColor = true;
            // 
            // btnAddVec15
            // 
            this.btnAddVec15.Location = new System.Drawing.Point(8, 8);
            this.btnAddVec15.Name = "btnAddVec15";
            this.btnAddVec15.Size = new System.Drawing.Size(75, 23);
            this.btnAddVec15.TabIndex = 0;
            this.btnAddVec15.Text = "Add";
            this.btnAddVec15.UseVisualStyleBackColor = true;
            this.btnAddVec15.Click += new System.EventHandler(this.btnAddVec15_Click);
            // 
            // btnCancelAddVec15
            // 
            this.btnCancelAddVec15.Location = new System.Drawing.Point(158, 8);
            this.btnCancelAddVec15.Name = "btnCancelAddVec15";
            this.btnCancelAddVec15.Size = new System.Drawing.Size(75, 23);
            this.btnCancelAddVec15.TabIndex = 1;
            this.btnCancelAddVec15.Text = "Cancel";
            this.btnCancelAddVec15.UseVisualStyleBackColor = true;
            this.btnCancelAddVec15.Click += new System.EventHandler(this.btnCancelAddVec15_Click);
            // 
            // btnForv15
            // 
            this.btnForv15.Location = new System.Drawing.Point(308, 8);
            this.btnForv15.Name = "btnForv15";
            this.btnForv15.Size = new System.Drawing.Size(75, 23);
            this.btnForv15.TabIndex = 2;
            this.btnForv15.Text = ">";
            this.btnForv15.UseVisualStyleBackColor = true;
            this.btnForv15.Click += new System.EventHandler(this.btnForv15_Click);
            // 
            // btnPrev15
            // 
            this.btnPrev15.Location = new System.Drawing.Point(458, 8);
            this.btnPrev15.Name = "btnPrev15";
            this.btnPrev15.Size = new System.Drawing.Size(75, 23);
            this.btnPrev15.TabIndex = 3;
            this.btnPrev15.Text = "<";
            this.btnPrev15.UseVisualStyleBackColor = true;
            this.btnPrev15.Click += new System.EventHandler(this.btnPrev15_Click);
            // 
            // btnSave15
            // 
            this.btnSave15.Location = new System.Drawing.Point(608, 8);
            this.btnSave15.Name = "btnSave15";
            this.btnSave15.Size = new System.Drawing.Size(75, 23);
            this.btnSave15.TabIndex = 4;
            this.btnSave15.Text = "Save";
            this.btnSave15.UseVisualStyleBackColor = true;
            this.btnSave15.Click += new System.EventHandler(this.btnSave15_Click);
            // 
            // comboBoxPage15
            // 
            this.comboBoxPage15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPage15.Location = new System.Drawing.Point(758, 8);
            this.comboBoxPage15.Name = "comboBoxPage15";
            this.comboBoxPage15.Size = new System.Drawing.Size(121, 21);
            this.comboBoxPage15.TabIndex = 5;
            this.comboBoxPage15.SelectedIndexChanged += new System.EventHandler(this.comboBoxPage15_SelectedIndexChanged);
            // 
            // lblNoEntries15
            // 
            this.lblNoEntries15.AutoSize = true;
            this.lblNoEntries15.Location = new System.Drawing.Point(908, 8);
            this.lblNoEntries15.Name = "lblNoEntries15";
            this.lblNoEntries15.Size = new System.Drawing.Size(0, 13);
            this.lblNoEntries15.TabIndex = 6;
            this.lblNoEntries15.Text = "";
            // 
            // txtCardName15
            // 
            this.txtCardName15.Location = new System.Drawing.Point(8, 38);
            this.txtCardName15.Name = "txtCardName15";
            this.txtCardName15.Size = new System.Drawing.Size(140, 20);
            this.txtCardName15.TabIndex = 7;
            // 
            // tabPage16
            // 
            this.tabPage16.Controls.Add(this.btnAddVec16);
            this.tabPage16.Controls.Add(this.btnCancelAddVec16);
            this.tabPage16.Controls.Add(this.btnForv16);
            this.tabPage16.Controls.Add(this.btnPrev16);
            this.tabPage16.Controls.Add(this.btnSave16);
            this.tabPage16.Controls.Add(this.comboBoxPage16);
            this.tabPage16.Controls.Add(this.lblNoEntries16);
            this.tabPage16.Controls.Add(this.txtManpik16);
            this.tabPage16.Controls.Add(this.txtSpType16);
            this.tabPage16.Controls.Add(this.txtTranType16);
            this.tabPage16.AutoScroll = true;
            this.tabPage16.Location = new System.Drawing.Point(4, 22);
            this.tabPage16.Name = "tabPage16";
            this.tabPage16.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage16.Size = new System.Drawing.Size(1256, 655);
            this.tabPage16.TabIndex = 12;
            this.tabPage16.Text = "1380 Vector 80";
            this.tabPage16.UseVisualStyleBackColor = true;
            // 
            // btnAddVec16
            // 
            this.btnAddVec16.Location = new System.Drawing.Point(8, 8);
            this.btnAddVec16.Name = "btnAddVec16";
            this.btnAddVec16.Size = new System.Drawing.Size(75, 23);
            this.btnAddVec16.TabIndex = 0;
            this.btnAddVec16.Text = "Add";
            this.btnAddVec16.UseVisualStyleBackColor = true;
            this.btnAddVec16.Click += new System.EventHandler(this.btnAddVec16_Click);
            // 
            // btnCancelAddVec16
            // 
            this.btnCancelAddVec16.Location = new System.Drawing.Point(158, 8);
            this.btnCancelAddVec16.Name = "btnCancelAddVec16";
            this.btnCancelAddVec16.Size = new System.Drawing.Size(75, 23);
            this.btnCancelAddVec16.TabIndex = 1;
            this.btnCancelAddVec16.Text = "Cancel";
            this.btnCancelAddVec16.UseVisualStyleBackColor = true;
            this.btnCancelAddVec16.Click += new System.EventHandler(this.btnCancelAddVec16_Click);
            // 
            // btnForv16
            // 
            this.btnForv16.Location = new System.Drawing.Point(308, 8);
            this.btnForv16.Name = "btnForv16";
            this.btnForv16.Size = new System.Drawing.Size(75, 23);
            this.btnForv16.TabIndex = 2;
            this.btnForv16.Text = ">";
            this.btnForv16.UseVisualStyleBackColor = true;
            this.btnForv16.Click += new System.EventHandler(this.btnForv16_Click);
            // 
            // btnPrev16
            // 
            this.btnPrev16.Location = new System.Drawing.Point(458, 8);
            this.btnPrev16.Name = "btnPrev16";
            this.btnPrev16.Size = new System.Drawing.Size(75, 23);
            this.btnPrev16.TabIndex = 3;
            this.btnPrev16.Text = "<";
            this.btnPrev16.UseVisualStyleBackColor = true;
            this.btnPrev16.Click += new System.EventHandler(this.btnPrev16_Click);
            // 
            // btnSave16
            // 
            this.btnSave16.Location = new System.Drawing.Point(608, 8);
            this.btnSave16.Name = "btnSave16";
            this.btnSave16.Size = new System.Drawing.Size(75, 23);
            this.btnSave16.TabIndex = 4;
            this.btnSave16.Text = "Save";
            this.btnSave16.UseVisualStyleBackColor = true;
            this.btnSave16.Click += new System.EventHandler(this.btnSave16_Click);
            // 
            // comboBoxPage16
            // 
            this.comboBoxPage16.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPage16.Location = new System.Drawing.Point(758, 8);
            this.comboBoxPage16.Name = "comboBoxPage16";
            this.comboBoxPage16.Size = new System.Drawing.Size(121, 21);
            this.comboBoxPage16.TabIndex = 5;
            this.comboBoxPage16.SelectedIndexChanged += new System.EventHandler(this.comboBoxPage16_SelectedIndexChanged);
            // 
            // lblNoEntries16
            // 
            this.lblNoEntries16.AutoSize = true;
            this.lblNoEntries16.Location = new System.Drawing.Point(908, 8);
            this.lblNoEntries16.Name = "lblNoEntries16";
            this.lblNoEntries16.Size = new System.Drawing.Size(0, 13);
            this.lblNoEntries16.TabIndex = 6;
            this.lblNoEntries16.Text = "";
            // 
            // txtManpik16
            // 
            this.txtManpik16.Location = new System.Drawing.Point(8, 38);
            this.txtManpik16.Name = "txtManpik16";
            this.txtManpik16.Size = new System.Drawing.Size(140, 20);
            this.txtManpik16.TabIndex = 7;
            // 
            // txtSpType16
            // 
            this.txtSpType16.Location = new System.Drawing.Point(158, 38);
            this.txtSpType16.Name = "txtSpType16";
            this.txtSpType16.Size = new System.Drawing.Size(140, 20);
            this.txtSpType16.TabIndex = 8;
            // 
            // txtTranType16
            // 
            this.txtTranType16.Location = new System.Drawing.Point(308, 38);
            this.txtTranType16.Name = "txtTranType16";
            this.txtTranType16.Size = new System.Drawing.Size(140, 20);
            this.txtTranType16.TabIndex = 9;
            // 
            // tabPage17
            // 
            this.tabPage17.Controls.Add(this.btnAddVec17);
            this.tabPage17.Controls.Add(this.btnCancelAddVec17);
            this.tabPage17.Controls.Add(this.btnForv17);
            this.tabPage17.Controls.Add(this.btnPrev17);
            this.tabPage17.Controls.Add(this.btnSave17);
            this.tabPage17.Controls.Add(this.comboBoxPage17);
            this.tabPage17.Controls.Add(this.lblNoEntries17);
            this.tabPage17.Controls.Add(this.txtIpayCode17);
            this.tabPage17.Controls.Add(this.txtIpayName17);
            this.tabPage17.AutoScroll = true;
            this.tabPage17.Location = new System.Drawing.Point(4, 22);
            this.tabPage17.Name = "tabPage17";
            this.tabPage17.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage17.Size = new System.Drawing.Size(1256, 655);
            this.tabPage17.TabIndex = 13;
            this.tabPage17.Text = "1381 Vector 81";
            this.tabPage17.UseVisualStyleBackColor = true;
            // 
            // btnAddVec17
            // 
            this.btnAddVec17.Location = new System.Drawing.Point(8, 8);
            this.btnAddVec17.Name = "btnAddVec17";
            this.btnAddVec17.Size = new System.Drawing.Size(75, 23);
            this.btnAddVec17.TabIndex = 0;
            this.btnAddVec17.Text = "Add";
            this.btnAddVec17.UseVisualStyleBackColor = true;
            this.btnAddVec17.Click += new System.EventHandler(this.btnAddVec17_Click);
            // 
            // btnCancelAddVec17
            // 
            this.btnCancelAddVec17.Location = new System.Drawing.Point(158, 8);
            this.btnCancelAddVec17.Name = "btnCancelAddVec17";
            this.btnCancelAddVec17.Size = new System.Drawing.Size(75, 23);
            this.btnCancelAddVec17.TabIndex = 1;
            this.btnCancelAddVec17.Text = "Cancel";
            this.btnCancelAddVec17.UseVisualStyleBackColor = true;
            this.btnCancelAddVec17.Click += new System.EventHandler(this.btnCancelAddVec17_Click);
            // 
            // btnForv17
            // 
            this.btnForv17.Location = new System.Drawing.Point(308, 8);
            this.btnForv17.Name = "btnForv17";
            this.btnForv17.Size = new System.Drawing.Size(75, 23);
            this.btnForv17.TabIndex = 2;
            this.btnForv17.Text = ">";
            this.btnForv17.UseVisualStyleBackColor = true;
            this.btnForv17.Click += new System.EventHandler(this.btnForv17_Click);
            // 
            // btnPrev17
            // 
            this.btnPrev17.Location = new System.Drawing.Point(458, 8);
            this.btnPrev17.Name = "btnPrev17";
            this.btnPrev17.Size = new System.Drawing.Size(75, 23);
            this.btnPrev17.TabIndex = 3;
            this.btnPrev17.Text = "<";
            this.btnPrev17.UseVisualStyleBackColor = true;
            this.btnPrev17.Click += new System.EventHandler(this.btnPrev17_Click);
            // 
            // btnSave17
            // 
            this.btnSave17.Location = new System.Drawing.Point(608, 8);
            this.btnSave17.Name = "btnSave17";
            this.btnSave17.Size = new System.Drawing.Size(75, 23);
            this.btnSave17.TabIndex = 4;
            this.btnSave17.Text = "Save";
            this.btnSave17.UseVisualStyleBackColor = true;
            this.btnSave17.Click += new System.EventHandler(this.btnSave17_Click);
            // 
            // comboBoxPage17
            // 
            this.comboBoxPage17.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPage17.Location = new System.Drawing.Point(758, 8);
            this.comboBoxPage17.Name = "comboBoxPage17";
            this.comboBoxPage17.Size = new System.Drawing.Size(121, 21);
            this.comboBoxPage17.TabIndex = 5;
            this.comboBoxPage17.SelectedIndexChanged += new System.EventHandler(this.comboBoxPage17_SelectedIndexChanged);
            // 
            // lblNoEntries17
            // 
            this.lblNoEntries17.AutoSize = true;
            this.lblNoEntries17.Location = new System.Drawing.Point(908, 8);
            this.lblNoEntries17.Name = "lblNoEntries17";
            this.lblNoEntries17.Size = new System.Drawing.Size(0, 13);
            this.lblNoEntries17.TabIndex = 6;
            this.lblNoEntries17.Text = "";
            // 
            // txtIpayCode17
            // 
            this.txtIpayCode17.Location = new System.Drawing.Point(8, 38);
            this.txtIpayCode17.Name = "txtIpayCode17";
            this.txtIpayCode17.Size = new System.Drawing.Size(140, 20);
            this.txtIpayCode17.TabIndex = 7;
            // 
            // txtIpayName17
            // 
            this.txtIpayName17.Location = new System.Drawing.Point(158, 38);
            this.txtIpayName17.Name = "txtIpayName17";
            this.txtIpayName17.Size = new System.Drawing.Size(140, 20);
            this.txtIpayName17.TabIndex = 8;
            // 
            // tabPage18
            // 
            this.tabPage18.Controls.Add(this.btnAddVec18);
            this.tabPage18.Controls.Add(this.btnCancelAddVec18);
            this.tabPage18.Controls.Add(this.btnForv18);
            this.tabPage18.Controls.Add(this.btnForvVD18);
            this.tabPage18.Controls.Add(this.btnPrev18);
            this.tabPage18.Controls.Add(this.btnPrevVD18);
            this.tabPage18.Controls.Add(this.btnSave18);
            this.tabPage18.Controls.Add(this.comboBoxPage18);
            this.tabPage18.Controls.Add(this.comboVersionDefs18);
            this.tabPage18.Controls.Add(this.lblNoEntries18);
            this.tabPage18.Controls.Add(this.txtDfCardName18);
            this.tabPage18.Controls.Add(this.txtDfCardNameLen18);
            this.tabPage18.Controls.Add(this.txtDfId18);
            this.tabPage18.Controls.Add(this.txtDfIdLen18);
            this.tabPage18.Controls.Add(this.txtDfParams18);
            this.tabPage18.Controls.Add(this.txtDfParamsLen18);
            this.tabPage18.Controls.Add(this.txtIssProp1_18);
            this.tabPage18.Controls.Add(this.txtIssProp2_18);
            this.tabPage18.Controls.Add(this.txtIssProp3_18);
            this.tabPage18.Controls.Add(this.txtIssPropLen1_18);
            this.tabPage18.Controls.Add(this.txtIssPropLen2_18);
            this.tabPage18.Controls.Add(this.txtIssPropLen3_18);
            this.tabPage18.Controls.Add(this.txtManpik18);
            this.tabPage18.Controls.Add(this.txtVersion18);
            this.tabPage18.AutoScroll = true;
            this.tabPage18.Location = new System.Drawing.Point(4, 22);
            this.tabPage18.Name = "tabPage18";
            this.tabPage18.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage18.Size = new System.Drawing.Size(1256, 655);
            this.tabPage18.TabIndex = 14;
            this.tabPage18.Text = "1382 Vector 82";
            this.tabPage18.UseVisualStyleBackColor = true;
            // 
            // btnAddVec18
            // 
            this.btnAddVec18.Location = new System.Drawing.Point(8, 8);
            this.btnAddVec18.Name = "btnAddVec18";
            this.btnAddVec18.Size = new System.Drawing.Size(75, 23);
            this.btnAddVec18.TabIndex = 0;
            this.btnAddVec18.Text = "Add";
            this.btnAddVec18.UseVisualStyleBackColor = true;
            this.btnAddVec18.Click += new System.EventHandler(this.btnAddVec18_Click);
            // 
            // btnCancelAddVec18
            // 
            this.btnCancelAddVec18.Location = new System.Drawing.Point(158, 8);
            this.btnCancelAddVec18.Name = "btnCancelAddVec18";
            this.btnCancelAddVec18.Size = new System.Drawing.Size(75, 23);
            this.btnCancelAddVec18.TabIndex = 1;
            this.btnCancelAddVec18.Text = "Cancel";
            this.btnCancelAddVec18.UseVisualStyleBackColor = true;
            this.btnCancelAddVec18.Click += new System.EventHandler(this.btnCancelAddVec18_Click);
            // 
            // btnForv18
            // 
            this.btnForv18.Location = new System.Drawing.Point(308, 8);
            this.btnForv18.Name = "btnForv18";
            this.btnForv18.Size = new System.Drawing.Size(75, 23);
            this.btnForv18.TabIndex = 2;
            this.btnForv18.Text = ">";
            this.btnForv18.UseVisualStyleBackColor = true;
            this.btnForv18.Click += new System.EventHandler(this.btnForv18_Click);
            // 
            // btnForvVD18
            // 
            this.btnForvVD18.Location = new System.Drawing.Point(458, 8);
            this.btnForvVD18.Name = "btnForvVD18";
            this.btnForvVD18.Size = new System.Drawing.Size(75, 23);
            this.btnForvVD18.TabIndex = 3;
            this.btnForvVD18.Text = ">";
            this.btnForvVD18.UseVisualStyleBackColor = true;
            this.btnForvVD18.Click += new System.EventHandler(this.btnForvVD18_Click);
            // 
            // btnPrev18
            // 
            this.btnPrev18.Location = new System.Drawing.Point(608, 8);
            this.btnPrev18.Name = "btnPrev18";
            this.btnPrev18.Size = new System.Drawing.Size(75, 23);
            this.btnPrev18.TabIndex = 4;
            this.btnPrev18.Text = "<";
            this.btnPrev18.UseVisualStyleBackColor = true;
            this.btnPrev18.Click += new System.EventHandler(this.btnPrev18_Click);
            // 
            // btnPrevVD18
            // 
            this.btnPrevVD18.Location = new System.Drawing.Point(758, 8);
            this.btnPrevVD18.Name = "btnPrevVD18";
            this.btnPrevVD18.Size = new System.Drawing.Size(75, 23);
            this.btnPrevVD18.TabIndex = 5;
            this.btnPrevVD18.Text = "<";
            this.btnPrevVD18.UseVisualStyleBackColor = true;
            this.btnPrevVD18.Click += new System.EventHandler(this.btnPrevVD18_Click);
            // 
            // btnSave18
            // 
            this.btnSave18.Location = new System.Drawing.Point(908, 8);
            this.btnSave18.Name = "btnSave18";
            this.btnSave18.Size = new System.Drawing.Size(75, 23);
            this.btnSave18.TabIndex = 6;
            this.btnSave18.Text = "Save";
            this.btnSave18.UseVisualStyleBackColor = true;
            this.btnSave18.Click += new System.EventHandler(this.btnSave18_Click);
            // 
            // comboBoxPage18
            // 
            this.comboBoxPage18.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPage18.Location = new System.Drawing.Point(1058, 8);
            this.comboBoxPage18.Name = "comboBoxPage18";
            this.comboBoxPage18.Size = new System.Drawing.Size(121, 21);
            this.comboBoxPage18.TabIndex = 7;
            this.comboBoxPage18.SelectedIndexChanged += new System.EventHandler(this.comboBoxPage18_SelectedIndexChanged);
            // 
            // comboVersionDefs18
            // 
            this.comboVersionDefs18.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboVersionDefs18.Location = new System.Drawing.Point(8, 38);
            this.comboVersionDefs18.Name = "comboVersionDefs18";
            this.comboVersionDefs18.Size = new System.Drawing.Size(121, 21);
            this.comboVersionDefs18.TabIndex = 8;
            this.comboVersionDefs18.SelectedIndexChanged += new System.EventHandler(this.comboVersionDefs18_SelectedIndexChanged);
            // 
            // lblNoEntries18
            // 
            this.lblNoEntries18.AutoSize = true;
            this.lblNoEntries18.Location = new System.Drawing.Point(158, 38);
            this.lblNoEntries18.Name = "lblNoEntries18";
            this.lblNoEntries18.Size = new System.Drawing.Size(0, 13);
            this.lblNoEntries18.TabIndex = 9;
            this.lblNoEntries18.Text = "";
            // 
            // txtDfCardName18
            // 
            this.txtDfCardName18.Location = new System.Drawing.Point(8, 68);
            this.txtDfCardName18.Name = "txtDfCardName18";
            this.txtDfCardName18.Size = new System.Drawing.Size(140, 20);
            this.txtDfCardName18.TabIndex = 10;
            // 
            // txtDfCardNameLen18
            // 
            this.txtDfCardNameLen18.Location = new System.Drawing.Point(158, 68);
            this.txtDfCardNameLen18.Name = "txtDfCardNameLen18";
            this.txtDfCardNameLen18.Size = new System.Drawing.Size(140, 20);
            this.txtDfCardNameLen18.TabIndex = 11;
            // 
            // txtDfId18
            // 
            this.txtDfId18.Location = new System.Drawing.Point(308, 68);
            this.txtDfId18.Name = "txtDfId18";
            this.txtDfId18.Size = new System.Drawing.Size(140, 20);
            this.txtDfId18.TabIndex = 12;
            // 
            // txtDfIdLen18
            // 
            this.txtDfIdLen18.Location = new System.Drawing.Point(458, 68);
            this.txtDfIdLen18.Name = "txtDfIdLen18";
            this.txtDfIdLen18.Size = new System.Drawing.Size(140, 20);
            this.txtDfIdLen18.TabIndex = 13;
            // 
            // txtDfParams18
            // 
            this.txtDfParams18.Location = new System.Drawing.Point(608, 68);
            this.txtDfParams18.Name = "txtDfParams18";
            this.txtDfParams18.Size = new System.Drawing.Size(140, 20);
            this.txtDfParams18.TabIndex = 14;
            // 
            // txtDfParamsLen18
            // 
            this.txtDfParamsLen18.Location = new System.Drawing.Point(758, 68);
            this.txtDfParamsLen18.Name = "txtDfParamsLen18";
            this.txtDfParamsLen18.Size = new System.Drawing.Size(140, 20);
            this.txtDfParamsLen18.TabIndex = 15;
            // 
            // txtIssProp1_18
            // 
            this.txtIssProp1_18.Location = new System.Drawing.Point(908, 68);
            this.txtIssProp1_18.Name = "txtIssProp1_18";
            this.txtIssProp1_18.Size = new System.Drawing.Size(140, 20);
            this.txtIssProp1_18.TabIndex = 16;
            // 
            // txtIssProp2_18
            // 
            this.txtIssProp2_18.Location = new System.Drawing.Point(1058, 68);
            this.txtIssProp2_18.Name = "txtIssProp2_18";
            this.txtIssProp2_18.Size = new System.Drawing.Size(140, 20);
            this.txtIssProp2_18.TabIndex = 17;
            // 
            // txtIssProp3_18
            // 
            this.txtIssProp3_18.Location = new System.Drawing.Point(8, 98);
            this.txtIssProp3_18.Name = "txtIssProp3_18";
            this.txtIssProp3_18.Size = new System.Drawing.Size(140, 20);
            this.txtIssProp3_18.TabIndex = 18;
            // 
            // txtIssPropLen1_18
            // 
            this.txtIssPropLen1_18.Location = new System.Drawing.Point(158, 98);
            this.txtIssPropLen1_18.Name = "txtIssPropLen1_18";
            this.txtIssPropLen1_18.Size = new System.Drawing.Size(140, 20);
            this.txtIssPropLen1_18.TabIndex = 19;
            // 
            // txtIssPropLen2_18
            // 
            this.txtIssPropLen2_18.Location = new System.Drawing.Point(308, 98);
            this.txtIssPropLen2_18.Name = "txtIssPropLen2_18";
            this.txtIssPropLen2_18.Size = new System.Drawing.Size(140, 20);
            this.txtIssPropLen2_18.TabIndex = 20;
            // 
            // txtIssPropLen3_18
            // 
            this.txtIssPropLen3_18.Location = new System.Drawing.Point(458, 98);
            this.txtIssPropLen3_18.Name = "txtIssPropLen3_18";
            this.txtIssPropLen3_18.Size = new System.Drawing.Size(140, 20);
            this.txtIssPropLen3_18.TabIndex = 21;
            // 
            // txtManpik18
            // 
            this.txtManpik18.Location = new System.Drawing.Point(608, 98);
            this.txtManpik18.Name = "txtManpik18";
            this.txtManpik18.Size = new System.Drawing.Size(140, 20);
            this.txtManpik18.TabIndex = 22;
            // 
            // txtVersion18
            // 
            this.txtVersion18.Location = new System.Drawing.Point(758, 98);
            this.txtVersion18.Name = "txtVersion18";
            this.txtVersion18.Size = new System.Drawing.Size(140, 20);
            this.txtVersion18.TabIndex = 23;
            // 
            // tabPage19
            // 
            this.tabPage19.Controls.Add(this.btnAddVec19);
            this.tabPage19.Controls.Add(this.btnCancelAddVec19);
            this.tabPage19.Controls.Add(this.btnDelete19);
            this.tabPage19.Controls.Add(this.btnForv19);
            this.tabPage19.Controls.Add(this.btnPrev19);
            this.tabPage19.Controls.Add(this.btnSearch19);
            this.tabPage19.Controls.Add(this.button3);
            this.tabPage19.Controls.Add(this.cmdCardTypeMethod19);
            this.tabPage19.Controls.Add(this.comboBoxPage19);
            this.tabPage19.Controls.Add(this.groupBoxMethod1);
            this.tabPage19.Controls.Add(this.groupBoxMethod2);
            this.tabPage19.Controls.Add(this.lblNoEntries19);
            this.tabPage19.Controls.Add(this.txtBrand19);
            this.tabPage19.Controls.Add(this.txtCardPrefixFrom19);
            this.tabPage19.Controls.Add(this.txtCardPrefixTo19);
            this.tabPage19.Controls.Add(this.txtDigitsNumber19);
            this.tabPage19.Controls.Add(this.txtManpik19);
            this.tabPage19.Controls.Add(this.txtSearch19);
            this.tabPage19.Controls.Add(this.txtVec90UpdGen19);
            this.tabPage19.AutoScroll = true;
            this.tabPage19.Location = new System.Drawing.Point(4, 22);
            this.tabPage19.Name = "tabPage19";
            this.tabPage19.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage19.Size = new System.Drawing.Size(1256, 655);
            this.tabPage19.TabIndex = 15;
            this.tabPage19.Text = "1390 Vector 90";
            this.tabPage19.UseVisualStyleBackColor = true;
            // 
            // btnAddVec19
            // 
            this.btnAddVec19.Location = new System.Drawing.Point(8, 8);
            this.btnAddVec19.Name = "btnAddVec19";
            this.btnAddVec19.Size = new System.Drawing.Size(75, 23);
            this.btnAddVec19.TabIndex = 0;
            this.btnAddVec19.Text = "Add";
            this.btnAddVec19.UseVisualStyleBackColor = true;
            this.btnAddVec19.Click += new System.EventHandler(this.btnAddVec19_Click);
            // 
            // btnCancelAddVec19
            // 
            this.btnCancelAddVec19.Location = new System.Drawing.Point(158, 8);
            this.btnCancelAddVec19.Name = "btnCancelAddVec19";
            this.btnCancelAddVec19.Size = new System.Drawing.Size(75, 23);
            this.btnCancelAddVec19.TabIndex = 1;
            this.btnCancelAddVec19.Text = "Cancel";
            this.btnCancelAddVec19.UseVisualStyleBackColor = true;
            this.btnCancelAddVec19.Click += new System.EventHandler(this.btnCancelAddVec19_Click);
            // 
            // btnDelete19
            // 
            this.btnDelete19.Location = new System.Drawing.Point(308, 8);
            this.btnDelete19.Name = "btnDelete19";
            this.btnDelete19.Size = new System.Drawing.Size(75, 23);
            this.btnDelete19.TabIndex = 2;
            this.btnDelete19.Text = "Delete";
            this.btnDelete19.UseVisualStyleBackColor = true;
            this.btnDelete19.Click += new System.EventHandler(this.btnDelete19_Click);
            // 
            // btnForv19
            // 
            this.btnForv19.Location = new System.Drawing.Point(458, 8);
            this.btnForv19.Name = "btnForv19";
            this.btnForv19.Size = new System.Drawing.Size(75, 23);
            this.btnForv19.TabIndex = 3;
            this.btnForv19.Text = ">";
            this.btnForv19.UseVisualStyleBackColor = true;
            this.btnForv19.Click += new System.EventHandler(this.btnForv19_Click);
            // 
            // btnPrev19
            // 
            this.btnPrev19.Location = new System.Drawing.Point(608, 8);
            this.btnPrev19.Name = "btnPrev19";
            this.btnPrev19.Size = new System.Drawing.Size(75, 23);
            this.btnPrev19.TabIndex = 4;
            this.btnPrev19.Text = "<";
            this.btnPrev19.UseVisualStyleBackColor = true;
            this.btnPrev19.Click += new System.EventHandler(this.btnPrev19_Click);
            // 
            // btnSearch19
            // 
            this.btnSearch19.Location = new System.Drawing.Point(758, 8);
            this.btnSearch19.Name = "btnSearch19";
            this.btnSearch19.Size = new System.Drawing.Size(75, 23);
            this.btnSearch19.TabIndex = 5;
            this.btnSearch19.Text = "Search";
            this.btnSearch19.UseVisualStyleBackColor = true;
            this.btnSearch19.Click += new System.EventHandler(this.btnSearch19_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(908, 8);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 6;
            this.button3.Text = "Save";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // cmdCardTypeMethod19
            // 
            this.cmdCardTypeMethod19.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmdCardTypeMethod19.Items.AddRange(new object[] {
            "0",
            "1",
            "2"});
            this.cmdCardTypeMethod19.Location = new System.Drawing.Point(1058, 8);
            this.cmdCardTypeMethod19.Name = "cmdCardTypeMethod19";
            this.cmdCardTypeMethod19.Size = new System.Drawing.Size(121, 21);
            this.cmdCardTypeMethod19.TabIndex = 7;
            this.cmdCardTypeMethod19.SelectedIndexChanged += new System.EventHandler(this.cmdCardTypeMethod19_SelectedIndexChanged);
            // 
            // comboBoxPage19
            // 
            this.comboBoxPage19.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPage19.Location = new System.Drawing.Point(8, 38);
            this.comboBoxPage19.Name = "comboBoxPage19";
            this.comboBoxPage19.Size = new System.Drawing.Size(121, 21);
            this.comboBoxPage19.TabIndex = 8;
            this.comboBoxPage19.SelectedIndexChanged += new System.EventHandler(this.comboBoxPage19_SelectedIndexChanged);
            // 
            // groupBoxMethod1
            // 
            this.groupBoxMethod1.Controls.Add(this.txtCardType19);
            this.groupBoxMethod1.Controls.Add(this.txtNameEntry19);
            this.groupBoxMethod1.Location = new System.Drawing.Point(158, 38);
            this.groupBoxMethod1.Name = "groupBoxMethod1";
            this.groupBoxMethod1.Size = new System.Drawing.Size(296, 48);
            this.groupBoxMethod1.TabIndex = 9;
            this.groupBoxMethod1.Text = "Method 1";
            // 
            // txtCardType19
            // 
            this.txtCardType19.Location = new System.Drawing.Point(6, 19);
            this.txtCardType19.Name = "txtCardType19";
            this.txtCardType19.Size = new System.Drawing.Size(140, 20);
            this.txtCardType19.TabIndex = 0;
            // 
            // txtNameEntry19
            // 
            this.txtNameEntry19.Location = new System.Drawing.Point(151, 19);
            this.txtNameEntry19.Name = "txtNameEntry19";
            this.txtNameEntry19.Size = new System.Drawing.Size(140, 20);
            this.txtNameEntry19.TabIndex = 1;
            // 
            // groupBoxMethod2
            // 
            this.groupBoxMethod2.Controls.Add(this.txtFromPos19);
            this.groupBoxMethod2.Controls.Add(this.txtToPos19);
            this.groupBoxMethod2.Location = new System.Drawing.Point(458, 38);
            this.groupBoxMethod2.Name = "groupBoxMethod2";
            this.groupBoxMethod2.Size = new System.Drawing.Size(296, 48);
            this.groupBoxMethod2.TabIndex = 10;
            this.groupBoxMethod2.Text = "Method 2";
            // 
            // txtFromPos19
            // 
            this.txtFromPos19.Location = new System.Drawing.Point(6, 19);
            this.txtFromPos19.Name = "txtFromPos19";
            this.txtFromPos19.Size = new System.Drawing.Size(140, 20);
            this.txtFromPos19.TabIndex = 0;
            // 
            // txtToPos19
            // 
            this.txtToPos19.Location = new System.Drawing.Point(151, 19);
            this.txtToPos19.Name = "txtToPos19";
            this.txtToPos19.Size = new System.Drawing.Size(140, 20);
            this.txtToPos19.TabIndex = 1;
            // 
            // lblNoEntries19
            // 
            this.lblNoEntries19.AutoSize = true;
            this.lblNoEntries19.Location = new System.Drawing.Point(758, 38);
            this.lblNoEntries19.Name = "lblNoEntries19";
            this.lblNoEntries19.Size = new System.Drawing.Size(0, 13);
            this.lblNoEntries19.TabIndex = 11;
            this.lblNoEntries19.Text = "";
            // 
            // txtBrand19
            // 
            this.txtBrand19.Location = new System.Drawing.Point(8, 68);
            this.txtBrand19.Name = "txtBrand19";
            this.txtBrand19.Size = new System.Drawing.Size(140, 20);
            this.txtBrand19.TabIndex = 12;
            // 
            // txtCardPrefixFrom19
            // 
            this.txtCardPrefixFrom19.Location = new System.Drawing.Point(158, 68);
            this.txtCardPrefixFrom19.Name = "txtCardPrefixFrom19";
            this.txtCardPrefixFrom19.Size = new System.Drawing.Size(140, 20);
            this.txtCardPrefixFrom19.TabIndex = 13;
            // 
            // txtCardPrefixTo19
            // 
            this.txtCardPrefixTo19.Location = new System.Drawing.Point(308, 68);
            this.txtCardPrefixTo19.Name = "txtCardPrefixTo19";
            this.txtCardPrefixTo19.Size = new System.Drawing.Size(140, 20);
            this.txtCardPrefixTo19.TabIndex = 14;
            // 
            // txtDigitsNumber19
            // 
            this.txtDigitsNumber19.Location = new System.Drawing.Point(458, 68);
            this.txtDigitsNumber19.Name = "txtDigitsNumber19";
            this.txtDigitsNumber19.Size = new System.Drawing.Size(140, 20);
            this.txtDigitsNumber19.TabIndex = 15;
            // 
            // txtManpik19
            // 
            this.txtManpik19.Location = new System.Drawing.Point(608, 68);
            this.txtManpik19.Name = "txtManpik19";
            this.txtManpik19.Size = new System.Drawing.Size(140, 20);
            this.txtManpik19.TabIndex = 16;
            // 
            // txtSearch19
            // 
            this.txtSearch19.Location = new System.Drawing.Point(758, 68);
            this.txtSearch19.Name = "txtSearch19";
            this.txtSearch19.Size = new System.Drawing.Size(140, 20);
            this.txtSearch19.TabIndex = 17;
            // 
            // txtVec90UpdGen19
            // 
            this.txtVec90UpdGen19.Location = new System.Drawing.Point(908, 68);
            this.txtVec90UpdGen19.Name = "txtVec90UpdGen19";
            this.txtVec90UpdGen19.Size = new System.Drawing.Size(140, 20);
            this.txtVec90UpdGen19.TabIndex = 18;
            // 
            // tabPage20
            // 
            this.tabPage20.Controls.Add(this.btnAddVec20);
            this.tabPage20.Controls.Add(this.btnCancelAddVec20);
            this.tabPage20.Controls.Add(this.btnForv20);
            this.tabPage20.Controls.Add(this.btnPrev20);
            this.tabPage20.Controls.Add(this.btnSave20);
            this.tabPage20.Controls.Add(this.comboBoxPage20);
            this.tabPage20.Controls.Add(this.lblNoEntries20);
            this.tabPage20.Controls.Add(this.txtSolek20);
            this.tabPage20.Controls.Add(this.txtSolekName20);
            this.tabPage20.AutoScroll = true;
            this.tabPage20.Location = new System.Drawing.Point(4, 22);
            this.tabPage20.Name = "tabPage20";
            this.tabPage20.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage20.Size = new System.Drawing.Size(1256, 655);
            this.tabPage20.TabIndex = 16;
            this.tabPage20.Text = "1391 Vector 91";
            this.tabPage20.UseVisualStyleBackColor = true;
            // 
            // btnAddVec20
            // 
            this.btnAddVec20.Location = new System.Drawing.Point(8, 8);
            this.btnAddVec20.Name = "btnAddVec20";
            this.btnAddVec20.Size = new System.Drawing.Size(75, 23);
            this.btnAddVec20.TabIndex = 0;
            this.btnAddVec20.Text = "Add";
            this.btnAddVec20.UseVisualStyleBackColor = true;
            this.btnAddVec20.Click += new System.EventHandler(this.btnAddVec20_Click);
            // 
            // btnCancelAddVec20
            // 
            this.btnCancelAddVec20.Location = new System.Drawing.Point(158, 8);
            this.btnCancelAddVec20.Name = "btnCancelAddVec20";
            this.btnCancelAddVec20.Size = new System.Drawing.Size(75, 23);
            this.btnCancelAddVec20.TabIndex = 1;
            this.btnCancelAddVec20.Text = "Cancel";
            this.btnCancelAddVec20.UseVisualStyleBackColor = true;
            this.btnCancelAddVec20.Click += new System.EventHandler(this.btnCancelAddVec20_Click);
            // 
            // btnForv20
            // 
            this.btnForv20.Location = new System.Drawing.Point(308, 8);
            this.btnForv20.Name = "btnForv20";
            this.btnForv20.Size = new System.Drawing.Size(75, 23);
            this.btnForv20.TabIndex = 2;
            this.btnForv20.Text = ">";
            this.btnForv20.UseVisualStyleBackColor = true;
            this.btnForv20.Click += new System.EventHandler(this.btnForv20_Click);
            // 
            // btnPrev20
            // 
            this.btnPrev20.Location = new System.Drawing.Point(458, 8);
            this.btnPrev20.Name = "btnPrev20";
            this.btnPrev20.Size = new System.Drawing.Size(75, 23);
            this.btnPrev20.TabIndex = 3;
            this.btnPrev20.Text = "<";
            this.btnPrev20.UseVisualStyleBackColor = true;
            this.btnPrev20.Click += new System.EventHandler(this.btnPrev20_Click);
            // 
            // btnSave20
            // 
            this.btnSave20.Location = new System.Drawing.Point(608, 8);
            this.btnSave20.Name = "btnSave20";
            this.btnSave20.Size = new System.Drawing.Size(75, 23);
            this.btnSave20.TabIndex = 4;
            this.btnSave20.Text = "Save";
            this.btnSave20.UseVisualStyleBackColor = true;
            this.btnSave20.Click += new System.EventHandler(this.btnSave20_Click);
            // 
            // comboBoxPage20
            // 
            this.comboBoxPage20.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPage20.Location = new System.Drawing.Point(758, 8);
            this.comboBoxPage20.Name = "comboBoxPage20";
            this.comboBoxPage20.Size = new System.Drawing.Size(121, 21);
            this.comboBoxPage20.TabIndex = 5;
            this.comboBoxPage20.SelectedIndexChanged += new System.EventHandler(this.comboBoxPage20_SelectedIndexChanged);
            // 
            // lblNoEntries20
            // 
            this.lblNoEntries20.AutoSize = true;
            this.lblNoEntries20.Location = new System.Drawing.Point(908, 8);
            this.lblNoEntries20.Name = "lblNoEntries20";
            this.lblNoEntries20.Size = new System.Drawing.Size(0, 13);
            this.lblNoEntries20.TabIndex = 6;
            this.lblNoEntries20.Text = "";
            // 
            // txtSolek20
            // 
            this.txtSolek20.Location = new System.Drawing.Point(8, 38);
            this.txtSolek20.Name = "txtSolek20";
            this.txtSolek20.Size = new System.Drawing.Size(140, 20);
            this.txtSolek20.TabIndex = 7;
            // 
            // txtSolekName20
            // 
            this.txtSolekName20.Location = new System.Drawing.Point(158, 38);
            this.txtSolekName20.Name = "txtSolekName20";
            this.txtSolekName20.Size = new System.Drawing.Size(140, 20);
            this.txtSolekName20.TabIndex = 8;
            // 
            // tabPage21
            // 
            this.tabPage21.Controls.Add(this.btnAddVec21);
            this.tabPage21.Controls.Add(this.btnCancelAddVec21);
            this.tabPage21.Controls.Add(this.btnForv21);
            this.tabPage21.Controls.Add(this.btnPrev21);
            this.tabPage21.Controls.Add(this.btnSave21);
            this.tabPage21.Controls.Add(this.comboBoxPage21);
            this.tabPage21.Controls.Add(this.lblNoEntries21);
            this.tabPage21.Controls.Add(this.txtBrand21);
            this.tabPage21.Controls.Add(this.txtBrandName21);
            this.tabPage21.AutoScroll = true;
            this.tabPage21.Location = new System.Drawing.Point(4, 22);
            this.tabPage21.Name = "tabPage21";
            this.tabPage21.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage21.Size = new System.Drawing.Size(1256, 655);
            this.tabPage21.TabIndex = 17;
            this.tabPage21.Text = "1392 Vector 92";
            this.tabPage21.UseVisualStyleBackColor = true;
            // 
            // btnAddVec21
            // 
            this.btnAddVec21.Location = new System.Drawing.Point(8, 8);
            this.btnAddVec21.Name = "btnAddVec21";
            this.btnAddVec21.Size = new System.Drawing.Size(75, 23);
            this.btnAddVec21.TabIndex = 0;
            this.btnAddVec21.Text = "Add";
            this.btnAddVec21.UseVisualStyleBackColor = true;
            this.btnAddVec21.Click += new System.EventHandler(this.btnAddVec21_Click);
            // 
            // btnCancelAddVec21
            // 
            this.btnCancelAddVec21.Location = new System.Drawing.Point(158, 8);
            this.btnCancelAddVec21.Name = "btnCancelAddVec21";
            this.btnCancelAddVec21.Size = new System.Drawing.Size(75, 23);
            this.btnCancelAddVec21.TabIndex = 1;
            this.btnCancelAddVec21.Text = "Cancel";
            this.btnCancelAddVec21.UseVisualStyleBackColor = true;
            this.btnCancelAddVec21.Click += new System.EventHandler(this.btnCancelAddVec21_Click);
            // 
            // btnForv21
            // 
            this.btnForv21.Location = new System.Drawing.Point(308, 8);
            this.btnForv21.Name = "btnForv21";
            this.btnForv21.Size = new System.Drawing.Size(75, 23);
            this.btnForv21.TabIndex = 2;
            this.btnForv21.Text = ">";
            this.btnForv21.UseVisualStyleBackColor = true;
            this.btnForv21.Click += new System.EventHandler(this.btnForv21_Click);
            // 
            // btnPrev21
            // 
            this.btnPrev21.Location = new System.Drawing.Point(458, 8);
            this.btnPrev21.Name = "btnPrev21";
            this.btnPrev21.Size = new System.Drawing.Size(75, 23);
            this.btnPrev21.TabIndex = 3;
            this.btnPrev21.Text = "<";
            this.btnPrev21.UseVisualStyleBackColor = true;
            this.btnPrev21.Click += new System.EventHandler(this.btnPrev21_Click);
            // 
            // btnSave21
            // 
            this.btnSave21.Location = new System.Drawing.Point(608, 8);
            this.btnSave21.Name = "btnSave21";
            this.btnSave21.Size = new System.Drawing.Size(75, 23);
            this.btnSave21.TabIndex = 4;
            this.btnSave21.Text = "Save";
            this.btnSave21.UseVisualStyleBackColor = true;
            this.btnSave21.Click += new System.EventHandler(this.btnSave21_Click);
            // 
            // comboBoxPage21
            // 
            this.comboBoxPage21.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPage21.Location = new System.Drawing.Point(758, 8);
            this.comboBoxPage21.Name = "comboBoxPage21";
            this.comboBoxPage21.Size = new System.Drawing.Size(121, 21);
            this.comboBoxPage21.TabIndex = 5;
            this.comboBoxPage21.SelectedIndexChanged += new System.EventHandler(this.comboBoxPage21_SelectedIndexChanged);
            // 
            // lblNoEntries21
            // 
            this.lblNoEntries21.AutoSize = true;
            this.lblNoEntries21.Location = new System.Drawing.Point(908, 8);
            this.lblNoEntries21.Name = "lblNoEntries21";
            this.lblNoEntries21.Size = new System.Drawing.Size(0, 13);
            this.lblNoEntries21.TabIndex = 6;
            this.lblNoEntries21.Text = "";
            // 
            // txtBrand21
            // 
            this.txtBrand21.Location = new System.Drawing.Point(8, 38);
            this.txtBrand21.Name = "txtBrand21";
            this.txtBrand21.Size = new System.Drawing.Size(140, 20);
            this.txtBrand21.TabIndex = 7;
            // 
            // txtBrandName21
            // 
            this.txtBrandName21.Location = new System.Drawing.Point(158, 38);
            this.txtBrandName21.Name = "txtBrandName21";
            this.txtBrandName21.Size = new System.Drawing.Size(140, 20);
            this.txtBrandName21.TabIndex = 8;
            // 
            // tabPage22
            // 
            this.tabPage22.Controls.Add(this.btnAddVec22);
            this.tabPage22.Controls.Add(this.btnCancelAddVec22);
            this.tabPage22.Controls.Add(this.btnForv22);
            this.tabPage22.Controls.Add(this.btnPrev22);
            this.tabPage22.Controls.Add(this.btnSave22);
            this.tabPage22.Controls.Add(this.comboBoxPage22);
            this.tabPage22.Controls.Add(this.lblNoEntries22);
            this.tabPage22.Controls.Add(this.txtManpik22);
            this.tabPage22.Controls.Add(this.txtManpikName22);
            this.tabPage22.Controls.Add(this.txtUseTkefim22);
            this.tabPage22.AutoScroll = true;
            this.tabPage22.Location = new System.Drawing.Point(4, 22);
            this.tabPage22.Name = "tabPage22";
            this.tabPage22.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage22.Size = new System.Drawing.Size(1256, 655);
            this.tabPage22.TabIndex = 18;
            this.tabPage22.Text = "1393 Vector 93";
            this.tabPage22.UseVisualStyleBackColor = true;
            // 
            // btnAddVec22
            // 
            this.btnAddVec22.Location = new System.Drawing.Point(8, 8);
            this.btnAddVec22.Name = "btnAddVec22";
            this.btnAddVec22.Size = new System.Drawing.Size(75, 23);
            this.btnAddVec22.TabIndex = 0;
            this.btnAddVec22.Text = "Add";
            this.btnAddVec22.UseVisualStyleBackColor = true;
            // 
            // btnCancelAddVec22
            // 
            this.btnCancelAddVec22.Location = new System.Drawing.Point(158, 8);
            this.btnCancelAddVec22.Name = "btnCancelAddVec22";
            this.btnCancelAddVec22.Size = new System.Drawing.Size(75, 23);
            this.btnCancelAddVec22.TabIndex = 1;
            this.btnCancelAddVec22.Text = "Cancel";
            this.btnCancelAddVec22.UseVisualStyleBackColor = true;
            // 
            // btnForv22
            // 
            this.btnForv22.Location = new System.Drawing.Point(308, 8);
            this.btnForv22.Name = "btnForv22";
            this.btnForv22.Size = new System.Drawing.Size(75, 23);
            this.btnForv22.TabIndex = 2;
            this.btnForv22.Text = ">";
            this.btnForv22.UseVisualStyleBackColor = true;
            this.btnForv22.Click += new System.EventHandler(this.btnForv22_Click);
            // 
            // btnPrev22
            // 
            this.btnPrev22.Location = new System.Drawing.Point(458, 8);
            this.btnPrev22.Name = "btnPrev22";
            this.btnPrev22.Size = new System.Drawing.Size(75, 23);
            this.btnPrev22.TabIndex = 3;
            this.btnPrev22.Text = "<";
            this.btnPrev22.UseVisualStyleBackColor = true;
            this.btnPrev22.Click += new System.EventHandler(this.btnPrev22_Click);
            // 
            // btnSave22
            // 
            this.btnSave22.Location = new System.Drawing.Point(608, 8);
            this.btnSave22.Name = "btnSave22";
            this.btnSave22.Size = new System.Drawing.Size(75, 23);
            this.btnSave22.TabIndex = 4;
            this.btnSave22.Text = "Save";
            this.btnSave22.UseVisualStyleBackColor = true;
            // 
            // comboBoxPage22
            // 
            this.comboBoxPage22.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPage22.Location = new System.Drawing.Point(758, 8);
            this.comboBoxPage22.Name = "comboBoxPage22";
            this.comboBoxPage22.Size = new System.Drawing.Size(121, 21);
            this.comboBoxPage22.TabIndex = 5;
            this.comboBoxPage22.SelectedIndexChanged += new System.EventHandler(this.comboBoxPage22_SelectedIndexChanged);
            // 
            // lblNoEntries22
            // 
            this.lblNoEntries22.AutoSize = true;
            this.lblNoEntries22.Location = new System.Drawing.Point(908, 8);
            this.lblNoEntries22.Name = "lblNoEntries22";
            this.lblNoEntries22.Size = new System.Drawing.Size(0, 13);
            this.lblNoEntries22.TabIndex = 6;
            this.lblNoEntries22.Text = "";
            // 
            // txtManpik22
            // 
            this.txtManpik22.Location = new System.Drawing.Point(8, 38);
            this.txtManpik22.Name = "txtManpik22";
            this.txtManpik22.Size = new System.Drawing.Size(140, 20);
            this.txtManpik22.TabIndex = 7;
            // 
            // txtManpikName22
            // 
            this.txtManpikName22.Location = new System.Drawing.Point(158, 38);
            this.txtManpikName22.Name = "txtManpikName22";
            this.txtManpikName22.Size = new System.Drawing.Size(140, 20);
            this.txtManpikName22.TabIndex = 8;
            // 
            // txtUseTkefim22
            // 
            this.txtUseTkefim22.Location = new System.Drawing.Point(308, 38);
            this.txtUseTkefim22.Name = "txtUseTkefim22";
            this.txtUseTkefim22.Size = new System.Drawing.Size(140, 20);
            this.txtUseTkefim22.TabIndex = 9;
            // 
            // tabPage83
            // 
            this.tabPage83.Controls.Add(this.btnAddVec83);
            this.tabPage83.Controls.Add(this.btnCancelAddVec83);
            this.tabPage83.Controls.Add(this.btnForv83);
            this.tabPage83.Controls.Add(this.btnPrev83);
            this.tabPage83.Controls.Add(this.btnSave83);
            this.tabPage83.Controls.Add(this.comboBoxVector83);
            this.tabPage83.Controls.Add(this.lblNoEntries83);
            this.tabPage83.Controls.Add(this.txtBrand83);
            this.tabPage83.Controls.Add(this.txtFromPos83);
            this.tabPage83.Controls.Add(this.txtLen83);
            this.tabPage83.Controls.Add(this.txtManpik83);
            this.tabPage83.Controls.Add(this.txtSpType83);
            this.tabPage83.AutoScroll = true;
            this.tabPage83.Location = new System.Drawing.Point(4, 22);
            this.tabPage83.Name = "tabPage83";
            this.tabPage83.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage83.Size = new System.Drawing.Size(1256, 655);
            this.tabPage83.TabIndex = 19;
            this.tabPage83.Text = "1383 Vector 83";
            this.tabPage83.UseVisualStyleBackColor = true;
            // 
            // btnAddVec83
            // 
            this.btnAddVec83.Location = new System.Drawing.Point(8, 8);
            this.btnAddVec83.Name = "btnAddVec83";
            this.btnAddVec83.Size = new System.Drawing.Size(75, 23);
            this.btnAddVec83.TabIndex = 0;
            this.btnAddVec83.Text = "Add";
            this.btnAddVec83.UseVisualStyleBackColor = true;
            this.btnAddVec83.Click += new System.EventHandler(this.btnAddVec83_Click);
            // 
            // btnCancelAddVec83
            // 
            this.btnCancelAddVec83.Location = new System.Drawing.Point(158, 8);
            this.btnCancelAddVec83.Name = "btnCancelAddVec83";
            this.btnCancelAddVec83.Size = new System.Drawing.Size(75, 23);
            this.btnCancelAddVec83.TabIndex = 1;
            this.btnCancelAddVec83.Text = "Cancel";
            this.btnCancelAddVec83.UseVisualStyleBackColor = true;
            this.btnCancelAddVec83.Click += new System.EventHandler(this.btnCancelAddVec83_Click);
            // 
            // btnForv83
            // 
            this.btnForv83.Location = new System.Drawing.Point(308, 8);
            this.btnForv83.Name = "btnForv83";
            this.btnForv83.Size = new System.Drawing.Size(75, 23);
            this.btnForv83.TabIndex = 2;
            this.btnForv83.Text = ">";
            this.btnForv83.UseVisualStyleBackColor = true;
            this.btnForv83.Click += new System.EventHandler(this.btnForv83_Click);
            // 
            // btnPrev83
            // 
            this.btnPrev83.Location = new System.Drawing.Point(458, 8);
            this.btnPrev83.Name = "btnPrev83";
            this.btnPrev83.Size = new System.Drawing.Size(75, 23);
            this.btnPrev83.TabIndex = 3;
            this.btnPrev83.Text = "<";
            this.btnPrev83.UseVisualStyleBackColor = true;
            this.btnPrev83.Click += new System.EventHandler(this.btnPrev83_Click);
            // 
            // btnSave83
            // 
            this.btnSave83.Location = new System.Drawing.Point(608, 8);
            this.btnSave83.Name = "btnSave83";
            this.btnSave83.Size = new System.Drawing.Size(75, 23);
            this.btnSave83.TabIndex = 4;
            this.btnSave83.Text = "Save";
            this.btnSave83.UseVisualStyleBackColor = true;
            this.btnSave83.Click += new System.EventHandler(this.btnSave83_Click);
            // 
            // comboBoxVector83
            // 
            this.comboBoxVector83.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVector83.Location = new System.Drawing.Point(758, 8);
            this.comboBoxVector83.Name = "comboBoxVector83";
            this.comboBoxVector83.Size = new System.Drawing.Size(121, 21);
            this.comboBoxVector83.TabIndex = 5;
            this.comboBoxVector83.SelectedIndexChanged += new System.EventHandler(this.comboBoxVector83_SelectedIndexChanged);
            // 
            // lblNoEntries83
            // 
            this.lblNoEntries83.AutoSize = true;
            this.lblNoEntries83.Location = new System.Drawing.Point(908, 8);
            this.lblNoEntries83.Name = "lblNoEntries83";
            this.lblNoEntries83.Size = new System.Drawing.Size(0, 13);
            this.lblNoEntries83.TabIndex = 6;
            this.lblNoEntries83.Text = "";
            // 
            // txtBrand83
            // 
            this.txtBrand83.Location = new System.Drawing.Point(8, 38);
            this.txtBrand83.Name = "txtBrand83";
            this.txtBrand83.Size = new System.Drawing.Size(140, 20);
            this.txtBrand83.TabIndex = 7;
            // 
            // txtFromPos83
            // 
            this.txtFromPos83.Location = new System.Drawing.Point(158, 38);
            this.txtFromPos83.Name = "txtFromPos83";
            this.txtFromPos83.Size = new System.Drawing.Size(140, 20);
            this.txtFromPos83.TabIndex = 8;
            // 
            // txtLen83
            // 
            this.txtLen83.Location = new System.Drawing.Point(308, 38);
            this.txtLen83.Name = "txtLen83";
            this.txtLen83.Size = new System.Drawing.Size(140, 20);
            this.txtLen83.TabIndex = 9;
            // 
            // txtManpik83
            // 
            this.txtManpik83.Location = new System.Drawing.Point(458, 38);
            this.txtManpik83.Name = "txtManpik83";
            this.txtManpik83.Size = new System.Drawing.Size(140, 20);
            this.txtManpik83.TabIndex = 10;
            // 
            // txtSpType83
            // 
            this.txtSpType83.Location = new System.Drawing.Point(608, 38);
            this.txtSpType83.Name = "txtSpType83";
            this.txtSpType83.Size = new System.Drawing.Size(140, 20);
            this.txtSpType83.TabIndex = 11;
            // 
            // VectorsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1264, 681);
            this.Controls.Add(this.tabControl1);
            this.Name = "VectorsForm";
            this.Text = "Vectors";
            this.Load += new System.EventHandler(this.VectorsForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage0.ResumeLayout(false);
            this.tabPage0.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            this.tabPage10.ResumeLayout(false);
            this.tabPage10.PerformLayout();
            this.tabPage11.ResumeLayout(false);
            this.tabPage11.PerformLayout();
            this.tabPage12.ResumeLayout(false);
            this.tabPage12.PerformLayout();
            this.tabPage13.ResumeLayout(false);
            this.tabPage13.PerformLayout();
            this.tabPage15.ResumeLayout(false);
            this.tabPage15.PerformLayout();
            this.tabPage16.ResumeLayout(false);
            this.tabPage16.PerformLayout();
            this.tabPage17.ResumeLayout(false);
            this.tabPage17.PerformLayout();
            this.tabPage18.ResumeLayout(false);
            this.tabPage18.PerformLayout();
            this.tabPage19.ResumeLayout(false);
            this.tabPage19.PerformLayout();
            this.groupBoxMethod1.ResumeLayout(false);
            this.groupBoxMethod1.PerformLayout();
            this.groupBoxMethod2.ResumeLayout(false);
            this.groupBoxMethod2.PerformLayout();
            this.tabPage20.ResumeLayout(false);
            this.tabPage20.PerformLayout();
            this.tabPage21.ResumeLayout(false);
            this.tabPage21.PerformLayout();
            this.tabPage22.ResumeLayout(false);
            this.tabPage22.PerformLayout();
            this.tabPage83.ResumeLayout(false);
            this.tabPage83.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage0;
        private System.Windows.Forms.Button btnAdd0;
        private System.Windows.Forms.Button btnCancelAdd0;
        private System.Windows.Forms.Button btnDelete0;
        private System.Windows.Forms.Button btnForv0;
        private System.Windows.Forms.Button btnPrev0;
        private System.Windows.Forms.Button btnSave0;
        private System.Windows.Forms.Button btnSearch0;
        private System.Windows.Forms.ComboBox comboBoxPage0;
        private System.Windows.Forms.Label lblNoEntries0;
        private System.Windows.Forms.TextBox txtCardType0;
        private System.Windows.Forms.TextBox txtCheckScode0;
        private System.Windows.Forms.TextBox txtDcode0;
        private System.Windows.Forms.TextBox txtFloorNo0;
        private System.Windows.Forms.TextBox txtIsraVecGen0;
        private System.Windows.Forms.TextBox txtMcreditAuth0;
        private System.Windows.Forms.TextBox txtMdeferredAuth0;
        private System.Windows.Forms.TextBox txtMimmAuth0;
        private System.Windows.Forms.TextBox txtMipayAuth0;
        private System.Windows.Forms.TextBox txtMNumPaymentAuth0;
        private System.Windows.Forms.TextBox txtMphoneAuth0;
        private System.Windows.Forms.TextBox txtMrecurrent0;
        private System.Windows.Forms.TextBox txtMspecialCurr0;
        private System.Windows.Forms.TextBox txtMsug2Auth0;
        private System.Windows.Forms.TextBox txtMtopUpAuth0;
        private System.Windows.Forms.TextBox txtMTopUpUnits0;
        private System.Windows.Forms.TextBox txtNameEntry0;
        private System.Windows.Forms.TextBox txtNoPauseOverFloor0;
        private System.Windows.Forms.TextBox txtSearch0;
        private System.Windows.Forms.TextBox txtSpType0;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button btnAddVec2;
        private System.Windows.Forms.Button btnCancelAddVec2;
        private System.Windows.Forms.Button btnDelete2;
        private System.Windows.Forms.Button btnForv2;
        private System.Windows.Forms.Button btnPrev2;
        private System.Windows.Forms.Button btnSave2;
        private System.Windows.Forms.Button btnSearch2;
        private System.Windows.Forms.ComboBox comboBoxPage2;
        private System.Windows.Forms.TextBox txtCardName2;
        private System.Windows.Forms.TextBox txtNoEntries2;
        private System.Windows.Forms.TextBox txtSearch2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button btnAddVec3;
        private System.Windows.Forms.Button btnCancelAddVec3;
        private System.Windows.Forms.Button btnForv3;
        private System.Windows.Forms.Button btnForvCAO3;
        private System.Windows.Forms.Button btnPrev3;
        private System.Windows.Forms.Button btnPrevCAO3;
        private System.Windows.Forms.Button btnSave3;
        private System.Windows.Forms.ComboBox comboBoxCAO3;
        private System.Windows.Forms.ComboBox comboBoxPage3;
        private System.Windows.Forms.Label lblNoEntries3;
        private System.Windows.Forms.TextBox txtBrand3;
        private System.Windows.Forms.TextBox txtGeneralVecGen3;
        private System.Windows.Forms.TextBox txtOperation3_0;
        private System.Windows.Forms.TextBox txtOperation3_1;
        private System.Windows.Forms.TextBox txtOperation3_2;
        private System.Windows.Forms.TextBox txtOperation3_3;
        private System.Windows.Forms.TextBox txtOperation3_4;
        private System.Windows.Forms.TextBox txtOperation3_5;
        private System.Windows.Forms.TextBox txtOperation3_6;
        private System.Windows.Forms.TextBox txtOperation3_7;
        private System.Windows.Forms.TextBox txtOperation3_8;
        private System.Windows.Forms.TextBox txtOperation3_9;
        private System.Windows.Forms.TextBox txtOperation3_10;
        private System.Windows.Forms.TextBox txtOperation3_11;
        private System.Windows.Forms.TextBox txtOperation3_12;
        private System.Windows.Forms.TextBox txtOperation3_13;
        private System.Windows.Forms.TextBox txtOperation3_14;
        private System.Windows.Forms.TextBox txtOperation3_15;
        private System.Windows.Forms.TextBox txtOperation3_16;
        private System.Windows.Forms.TextBox txtOperation3_17;
        private System.Windows.Forms.TextBox txtOperation3_18;
        private System.Windows.Forms.TextBox txtOperation3_19;
        private System.Windows.Forms.TextBox txtOperation3_20;
        private System.Windows.Forms.TextBox txtOperation3_21;
        private System.Windows.Forms.TextBox txtOperation3_22;
        private System.Windows.Forms.TextBox txtOperation3_23;
        private System.Windows.Forms.TextBox txtOperation3_24;
        private System.Windows.Forms.TextBox txtOperation3_25;
        private System.Windows.Forms.TextBox txtOperation3_26;
        private System.Windows.Forms.TextBox txtOperation3_27;
        private System.Windows.Forms.TextBox txtOperation3_28;
        private System.Windows.Forms.TextBox txtOperation3_29;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Button btnAddVec5;
        private System.Windows.Forms.Button btnCancelAddVec5;
        private System.Windows.Forms.Button btnForv5;
        private System.Windows.Forms.Button btnPrev5;
        private System.Windows.Forms.Button btnSave5;
        private System.Windows.Forms.ComboBox comboBoxPage5;
        private System.Windows.Forms.Label lblNoEntries5;
        private System.Windows.Forms.TextBox txtCalVecGen5;
        private System.Windows.Forms.TextBox txtServiceCode5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Button btnAddVec6;
        private System.Windows.Forms.Button btnCancelAddVec6;
        private System.Windows.Forms.Button btnCAOForv6;
        private System.Windows.Forms.Button btnCAOPrev6;
        private System.Windows.Forms.Button btnForv6;
        private System.Windows.Forms.Button btnPrev6;
        private System.Windows.Forms.Button btnSave6;
        private System.Windows.Forms.ComboBox comboBoxCAO6;
        private System.Windows.Forms.ComboBox comboBoxPage6;
        private System.Windows.Forms.Label lblNoEntries6;
        private System.Windows.Forms.TextBox txtManpik6;
        private System.Windows.Forms.TextBox txtOperation6_0;
        private System.Windows.Forms.TextBox txtOperation6_1;
        private System.Windows.Forms.TextBox txtOperation6_2;
        private System.Windows.Forms.TextBox txtOperation6_3;
        private System.Windows.Forms.TextBox txtOperation6_4;
        private System.Windows.Forms.TextBox txtOperation6_5;
        private System.Windows.Forms.TextBox txtOperation6_6;
        private System.Windows.Forms.TextBox txtOperation6_7;
        private System.Windows.Forms.TextBox txtOperation6_8;
        private System.Windows.Forms.TextBox txtOperation6_9;
        private System.Windows.Forms.TextBox txtOperation6_10;
        private System.Windows.Forms.TextBox txtOperation6_11;
        private System.Windows.Forms.TextBox txtOperation6_12;
        private System.Windows.Forms.TextBox txtOperation6_13;
        private System.Windows.Forms.TextBox txtOperation6_14;
        private System.Windows.Forms.TextBox txtOperation6_15;
        private System.Windows.Forms.TextBox txtOperation6_16;
        private System.Windows.Forms.TextBox txtOperation6_17;
        private System.Windows.Forms.TextBox txtOperation6_18;
        private System.Windows.Forms.TextBox txtOperation6_19;
        private System.Windows.Forms.TextBox txtOperation6_20;
        private System.Windows.Forms.TextBox txtOperation6_21;
        private System.Windows.Forms.TextBox txtOperation6_22;
        private System.Windows.Forms.TextBox txtOperation6_23;
        private System.Windows.Forms.TextBox txtOperation6_24;
        private System.Windows.Forms.TextBox txtOperation6_25;
        private System.Windows.Forms.TextBox txtOperation6_26;
        private System.Windows.Forms.TextBox txtOperation6_27;
        private System.Windows.Forms.TextBox txtOperation6_28;
        private System.Windows.Forms.TextBox txtOperation6_29;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.Button btnAddVec7;
        private System.Windows.Forms.Button btnCancelAddVec7;
        private System.Windows.Forms.Button btnDelete7;
        private System.Windows.Forms.Button btnForv7;
        private System.Windows.Forms.Button btnPrev7;
        private System.Windows.Forms.Button btnSave7;
        private System.Windows.Forms.Button btnSearch7;
        private System.Windows.Forms.ComboBox comboBoxPage7;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label lblNoEntries7;
        private System.Windows.Forms.TextBox txtBrand7;
        private System.Windows.Forms.TextBox txtCardType3_7;
        private System.Windows.Forms.TextBox txtCheckScode7;
        private System.Windows.Forms.TextBox txtDcode7;
        private System.Windows.Forms.TextBox txtFloorNo7;
        private System.Windows.Forms.TextBox txtMCreditAuth7;
        private System.Windows.Forms.TextBox txtMDeferredAuth7;
        private System.Windows.Forms.TextBox txtMForeignCurr7;
        private System.Windows.Forms.TextBox txtMImmAuth7;
        private System.Windows.Forms.TextBox txtMIpayAuth7;
        private System.Windows.Forms.TextBox txtMNumPaymentAuth7;
        private System.Windows.Forms.TextBox txtMPhoneAuth7;
        private System.Windows.Forms.TextBox txtMRagilAuth7;
        private System.Windows.Forms.TextBox txtMStndOrdrAuth7;
        private System.Windows.Forms.TextBox txtMSug2Auth7;
        private System.Windows.Forms.TextBox txtMTop_UpUnits7;
        private System.Windows.Forms.TextBox txtMTopUpAuth7;
        private System.Windows.Forms.TextBox txtNoPauseOverFloor7;
        private System.Windows.Forms.TextBox txtSearchBrand7;
        private System.Windows.Forms.TextBox txtSearchCardType7;
        private System.Windows.Forms.TextBox txtSpType7;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.Button btnAddVec9;
        private System.Windows.Forms.Button btnCancelAddVec9;
        private System.Windows.Forms.Button btnDelete9;
        private System.Windows.Forms.Button btnForv9;
        private System.Windows.Forms.Button btnPrev9;
        private System.Windows.Forms.Button btnSave9;
        private System.Windows.Forms.Button btnSearch9;
        private System.Windows.Forms.ComboBox comboBoxPage9;
        private System.Windows.Forms.Label lblNoEntries9;
        private System.Windows.Forms.TextBox txtCardName9;
        private System.Windows.Forms.TextBox txtSearch9;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.Button btnAddVec10;
        private System.Windows.Forms.Button btnCancelAddVec10;
        private System.Windows.Forms.Button btnDelete10;
        private System.Windows.Forms.Button btnForv10;
        private System.Windows.Forms.Button btnPrev10;
        private System.Windows.Forms.Button btnSave10;
        private System.Windows.Forms.Button btnSearch10;
        private System.Windows.Forms.ComboBox comboBoxPage10;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.Label lblNoEntries10;
        private System.Windows.Forms.TextBox txtBrand10;
        private System.Windows.Forms.TextBox txtCardType10;
        private System.Windows.Forms.TextBox txtCheckScode10;
        private System.Windows.Forms.TextBox txtDcode10;
        private System.Windows.Forms.TextBox txtFloorNo10;
        private System.Windows.Forms.TextBox txtLeumiVec10;
        private System.Windows.Forms.TextBox txtMCreditAuth10;
        private System.Windows.Forms.TextBox txtMdeferredAuth10;
        private System.Windows.Forms.TextBox txtMimmAuth10;
        private System.Windows.Forms.TextBox txtMipayAuth10;
        private System.Windows.Forms.TextBox txtMnumPaymentAuth10;
        private System.Windows.Forms.TextBox txtMphoneAuth10;
        private System.Windows.Forms.TextBox txtMRagilAuth10;
        private System.Windows.Forms.TextBox txtMrecurrent10;
        private System.Windows.Forms.TextBox txtMSpecialCurr10;
        private System.Windows.Forms.TextBox txtMsug2Auth10;
        private System.Windows.Forms.TextBox txtMtopUpAuth10;
        private System.Windows.Forms.TextBox txtMTopUpUnits10;
        private System.Windows.Forms.TextBox txtNoPauseOverFloor10;
        private System.Windows.Forms.TextBox txtSearchBrand10;
        private System.Windows.Forms.TextBox txtSearchCardType10;
        private System.Windows.Forms.TextBox txtSpType10;
        private System.Windows.Forms.TabPage tabPage11;
        private System.Windows.Forms.Button btnAddVec11;
        private System.Windows.Forms.Button btnCancelAddVec11;
        private System.Windows.Forms.Button btnDelete11;
        private System.Windows.Forms.Button btnForv11;
        private System.Windows.Forms.Button btnPrev11;
        private System.Windows.Forms.Button btnSave11;
        private System.Windows.Forms.Button btnSearch11;
        private System.Windows.Forms.ComboBox comboBoxPage11;
        private System.Windows.Forms.Label lblNoEntries11;
        private System.Windows.Forms.TextBox txtCardName11;
        private System.Windows.Forms.TextBox txtSearch11;
        private System.Windows.Forms.TabPage tabPage12;
        private System.Windows.Forms.Button btnAddVec12;
        private System.Windows.Forms.Button btnCancelAddVec12;
        private System.Windows.Forms.Button btnForv12;
        private System.Windows.Forms.Button btnPrev12;
        private System.Windows.Forms.Button btnSave12;
        private System.Windows.Forms.ComboBox comboBoxPage12;
        private System.Windows.Forms.Label lblNoEntries12;
        private System.Windows.Forms.TextBox McreditAuth12;
        private System.Windows.Forms.TextBox MphoneAuth12;
        private System.Windows.Forms.TextBox txtCardType12;
        private System.Windows.Forms.TextBox txtCheckScode12;
        private System.Windows.Forms.TextBox txtDcode12;
        private System.Windows.Forms.TextBox txtFloorNo12;
        private System.Windows.Forms.TextBox txtFutureManpikVecGen12;
        private System.Windows.Forms.TextBox txtManpik12;
        private System.Windows.Forms.TextBox txtMdeferredAuth12;
        private System.Windows.Forms.TextBox txtMimmAuth12;
        private System.Windows.Forms.TextBox txtMipayAuth12;
        private System.Windows.Forms.TextBox txtMRagilAuth12;
        private System.Windows.Forms.TextBox txtMrecurrent12;
        private System.Windows.Forms.TextBox txtMspecialCurr12;
        private System.Windows.Forms.TextBox txtMsug2Auth12;
        private System.Windows.Forms.TextBox txtMtopUpAuth12;
        private System.Windows.Forms.TextBox txtMTopUpUnits12;
        private System.Windows.Forms.TextBox txtNoPauseOverFloor12;
        private System.Windows.Forms.TextBox txtNumPaymentAuth12;
        private System.Windows.Forms.TextBox txtSpType12;
        private System.Windows.Forms.TabPage tabPage13;
        private System.Windows.Forms.Button btnAddVec13;
        private System.Windows.Forms.Button btnCancelAddVec13;
        private System.Windows.Forms.Button btnForv13;
        private System.Windows.Forms.Button btnPrev13;
        private System.Windows.Forms.Button btnsave13;
        private System.Windows.Forms.ComboBox comboBoxPage13;
        private System.Windows.Forms.Label lblNoEntries13;
        private System.Windows.Forms.TextBox textBox13_0;
        private System.Windows.Forms.TextBox textBox13_1;
        private System.Windows.Forms.TextBox textBox13_2;
        private System.Windows.Forms.TextBox textBox13_3;
        private System.Windows.Forms.TextBox textBox13_4;
        private System.Windows.Forms.TextBox textBox13_5;
        private System.Windows.Forms.TextBox textBox13_6;
        private System.Windows.Forms.TextBox textBox13_7;
        private System.Windows.Forms.TextBox textBox13_8;
        private System.Windows.Forms.TextBox textBox13_9;
        private System.Windows.Forms.TextBox textBox13_10;
        private System.Windows.Forms.TextBox textBox13_11;
        private System.Windows.Forms.TextBox textBox13_12;
        private System.Windows.Forms.TextBox textBox13_13;
        private System.Windows.Forms.TextBox textBox13_14;
        private System.Windows.Forms.TextBox textBox13_15;
        private System.Windows.Forms.TextBox textBox13_16;
        private System.Windows.Forms.TextBox textBox13_17;
        private System.Windows.Forms.TextBox textBox13_18;
        private System.Windows.Forms.TextBox textBox13_19;
        private System.Windows.Forms.TextBox textBox13_20;
        private System.Windows.Forms.TextBox textBox13_21;
        private System.Windows.Forms.TextBox textBox13_22;
        private System.Windows.Forms.TextBox textBox13_23;
        private System.Windows.Forms.TextBox textBox13_24;
        private System.Windows.Forms.TextBox textBox13_25;
        private System.Windows.Forms.TextBox textBox13_26;
        private System.Windows.Forms.TextBox textBox13_27;
        private System.Windows.Forms.TextBox textBox13_28;
        private System.Windows.Forms.TextBox textBox13_29;
        private System.Windows.Forms.TextBox textBox13_30;
        private System.Windows.Forms.TextBox textBox13_31;
        private System.Windows.Forms.TextBox textBox13_32;
        private System.Windows.Forms.TextBox textBox13_33;
        private System.Windows.Forms.TextBox textBox13_34;
        private System.Windows.Forms.TextBox textBox13_35;
        private System.Windows.Forms.TextBox textBox13_36;
        private System.Windows.Forms.TextBox textBox13_37;
        private System.Windows.Forms.TextBox txtManpik13;
        private System.Windows.Forms.TabPage tabPage15;
        private System.Windows.Forms.Button btnAddVec15;
        private System.Windows.Forms.Button btnCancelAddVec15;
        private System.Windows.Forms.Button btnForv15;
        private System.Windows.Forms.Button btnPrev15;
        private System.Windows.Forms.Button btnSave15;
        private System.Windows.Forms.ComboBox comboBoxPage15;
        private System.Windows.Forms.Label lblNoEntries15;
        private System.Windows.Forms.TextBox txtCardName15;
        private System.Windows.Forms.TabPage tabPage16;
        private System.Windows.Forms.Button btnAddVec16;
        private System.Windows.Forms.Button btnCancelAddVec16;
        private System.Windows.Forms.Button btnForv16;
        private System.Windows.Forms.Button btnPrev16;
        private System.Windows.Forms.Button btnSave16;
        private System.Windows.Forms.ComboBox comboBoxPage16;
        private System.Windows.Forms.Label lblNoEntries16;
        private System.Windows.Forms.TextBox txtManpik16;
        private System.Windows.Forms.TextBox txtSpType16;
        private System.Windows.Forms.TextBox txtTranType16;
        private System.Windows.Forms.TabPage tabPage17;
        private System.Windows.Forms.Button btnAddVec17;
        private System.Windows.Forms.Button btnCancelAddVec17;
        private System.Windows.Forms.Button btnForv17;
        private System.Windows.Forms.Button btnPrev17;
        private System.Windows.Forms.Button btnSave17;
        private System.Windows.Forms.ComboBox comboBoxPage17;
        private System.Windows.Forms.Label lblNoEntries17;
        private System.Windows.Forms.TextBox txtIpayCode17;
        private System.Windows.Forms.TextBox txtIpayName17;
        private System.Windows.Forms.TabPage tabPage18;
        private System.Windows.Forms.Button btnAddVec18;
        private System.Windows.Forms.Button btnCancelAddVec18;
        private System.Windows.Forms.Button btnForv18;
        private System.Windows.Forms.Button btnForvVD18;
        private System.Windows.Forms.Button btnPrev18;
        private System.Windows.Forms.Button btnPrevVD18;
        private System.Windows.Forms.Button btnSave18;
        private System.Windows.Forms.ComboBox comboBoxPage18;
        private System.Windows.Forms.ComboBox comboVersionDefs18;
        private System.Windows.Forms.Label lblNoEntries18;
        private System.Windows.Forms.TextBox txtDfCardName18;
        private System.Windows.Forms.TextBox txtDfCardNameLen18;
        private System.Windows.Forms.TextBox txtDfId18;
        private System.Windows.Forms.TextBox txtDfIdLen18;
        private System.Windows.Forms.TextBox txtDfParams18;
        private System.Windows.Forms.TextBox txtDfParamsLen18;
        private System.Windows.Forms.TextBox txtIssProp1_18;
        private System.Windows.Forms.TextBox txtIssProp2_18;
        private System.Windows.Forms.TextBox txtIssProp3_18;
        private System.Windows.Forms.TextBox txtIssPropLen1_18;
        private System.Windows.Forms.TextBox txtIssPropLen2_18;
        private System.Windows.Forms.TextBox txtIssPropLen3_18;
        private System.Windows.Forms.TextBox txtManpik18;
        private System.Windows.Forms.TextBox txtVersion18;
        private System.Windows.Forms.TabPage tabPage19;
        private System.Windows.Forms.Button btnAddVec19;
        private System.Windows.Forms.Button btnCancelAddVec19;
        private System.Windows.Forms.Button btnDelete19;
        private System.Windows.Forms.Button btnForv19;
        private System.Windows.Forms.Button btnPrev19;
        private System.Windows.Forms.Button btnSearch19;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.ComboBox cmdCardTypeMethod19;
        private System.Windows.Forms.ComboBox comboBoxPage19;
        private System.Windows.Forms.GroupBox groupBoxMethod1;
        private System.Windows.Forms.GroupBox groupBoxMethod2;
        private System.Windows.Forms.Label lblNoEntries19;
        private System.Windows.Forms.TextBox txtBrand19;
        private System.Windows.Forms.TextBox txtCardPrefixFrom19;
        private System.Windows.Forms.TextBox txtCardPrefixTo19;
        private System.Windows.Forms.TextBox txtCardType19;
        private System.Windows.Forms.TextBox txtDigitsNumber19;
        private System.Windows.Forms.TextBox txtFromPos19;
        private System.Windows.Forms.TextBox txtManpik19;
        private System.Windows.Forms.TextBox txtNameEntry19;
        private System.Windows.Forms.TextBox txtSearch19;
        private System.Windows.Forms.TextBox txtToPos19;
        private System.Windows.Forms.TextBox txtVec90UpdGen19;
        private System.Windows.Forms.TabPage tabPage20;
        private System.Windows.Forms.Button btnAddVec20;
        private System.Windows.Forms.Button btnCancelAddVec20;
        private System.Windows.Forms.Button btnForv20;
        private System.Windows.Forms.Button btnPrev20;
        private System.Windows.Forms.Button btnSave20;
        private System.Windows.Forms.ComboBox comboBoxPage20;
        private System.Windows.Forms.Label lblNoEntries20;
        private System.Windows.Forms.TextBox txtSolek20;
        private System.Windows.Forms.TextBox txtSolekName20;
        private System.Windows.Forms.TabPage tabPage21;
        private System.Windows.Forms.Button btnAddVec21;
        private System.Windows.Forms.Button btnCancelAddVec21;
        private System.Windows.Forms.Button btnForv21;
        private System.Windows.Forms.Button btnPrev21;
        private System.Windows.Forms.Button btnSave21;
        private System.Windows.Forms.ComboBox comboBoxPage21;
        private System.Windows.Forms.Label lblNoEntries21;
        private System.Windows.Forms.TextBox txtBrand21;
        private System.Windows.Forms.TextBox txtBrandName21;
        private System.Windows.Forms.TabPage tabPage22;
        private System.Windows.Forms.Button btnAddVec22;
        private System.Windows.Forms.Button btnCancelAddVec22;
        private System.Windows.Forms.Button btnForv22;
        private System.Windows.Forms.Button btnPrev22;
        private System.Windows.Forms.Button btnSave22;
        private System.Windows.Forms.ComboBox comboBoxPage22;
        private System.Windows.Forms.Label lblNoEntries22;
        private System.Windows.Forms.TextBox txtManpik22;
        private System.Windows.Forms.TextBox txtManpikName22;
        private System.Windows.Forms.TextBox txtUseTkefim22;
        private System.Windows.Forms.TabPage tabPage83;
        private System.Windows.Forms.Button btnAddVec83;
        private System.Windows.Forms.Button btnCancelAddVec83;
        private System.Windows.Forms.Button btnForv83;
        private System.Windows.Forms.Button btnPrev83;
        private System.Windows.Forms.Button btnSave83;
        private System.Windows.Forms.ComboBox comboBoxVector83;
        private System.Windows.Forms.Label lblNoEntries83;
        private System.Windows.Forms.TextBox txtBrand83;
        private System.Windows.Forms.TextBox txtFromPos83;
        private System.Windows.Forms.TextBox txtLen83;
        private System.Windows.Forms.TextBox txtManpik83;
        private System.Windows.Forms.TextBox txtSpType83;
    }
}
