namespace TermDataView
{
    partial class Form1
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
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage0 = new System.Windows.Forms.TabPage();
            this.btnSave = new System.Windows.Forms.Button();
            this.MoreData = new System.Windows.Forms.TextBox();
            this.MsgSeg = new System.Windows.Forms.TextBox();
            this.reason = new System.Windows.Forms.TextBox();
            this.txtBlackList = new System.Windows.Forms.TextBox();
            this.txtDate = new System.Windows.Forms.TextBox();
            this.txtStartWork = new System.Windows.Forms.TextBox();
            this.txtTime = new System.Windows.Forms.TextBox();
            this.txtUsdRate = new System.Windows.Forms.TextBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnAdd1 = new System.Windows.Forms.Button();
            this.btnCancelAdd1 = new System.Windows.Forms.Button();
            this.btnFor1 = new System.Windows.Forms.Button();
            this.btnPrev1 = new System.Windows.Forms.Button();
            this.btnSave1 = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.lblMoreData1 = new System.Windows.Forms.Label();
            this.lblMsgSeq1 = new System.Windows.Forms.Label();
            this.lblN_Entries1 = new System.Windows.Forms.Label();
            this.lblReason1 = new System.Windows.Forms.Label();
            this.txtAddOnParam1 = new System.Windows.Forms.TextBox();
            this.txtBrand1 = new System.Windows.Forms.TextBox();
            this.txtCashAuth1 = new System.Windows.Forms.TextBox();
            this.txtCashBackAuth1 = new System.Windows.Forms.TextBox();
            this.txtCodesAuth1 = new System.Windows.Forms.TextBox();
            this.txtCompRetailerNum1 = new System.Windows.Forms.TextBox();
            this.txtContactlessminReceiptSum1 = new System.Windows.Forms.TextBox();
            this.txtCreditAuth1 = new System.Windows.Forms.TextBox();
            this.txtCreditMaxNoPay1 = new System.Windows.Forms.TextBox();
            this.txtCreditMinNoPay1 = new System.Windows.Forms.TextBox();
            this.txtDebitImmAuth1 = new System.Windows.Forms.TextBox();
            this.txtDeferredAuth1 = new System.Windows.Forms.TextBox();
            this.txtDueDateAuth1 = new System.Windows.Forms.TextBox();
            this.txtFloorLimit = new System.Windows.Forms.TextBox();
            this.txtFloorMethod1 = new System.Windows.Forms.TextBox();
            this.txtForeignCurr1 = new System.Windows.Forms.TextBox();
            this.txtFrequency1 = new System.Windows.Forms.TextBox();
            this.txtGiftCodes0 = new System.Windows.Forms.TextBox();
            this.txtGiftCodes1 = new System.Windows.Forms.TextBox();
            this.txtGiftCodes2 = new System.Windows.Forms.TextBox();
            this.txtGiftCodes3 = new System.Windows.Forms.TextBox();
            this.txtGiftCodes4 = new System.Windows.Forms.TextBox();
            this.txtIndxPayAuth1 = new System.Windows.Forms.TextBox();
            this.txtIpayCode0 = new System.Windows.Forms.TextBox();
            this.txtIpayCode1 = new System.Windows.Forms.TextBox();
            this.txtIpayCode2 = new System.Windows.Forms.TextBox();
            this.txtIpayCode3 = new System.Windows.Forms.TextBox();
            this.txtIpayCode4 = new System.Windows.Forms.TextBox();
            this.txtIpayCode5 = new System.Windows.Forms.TextBox();
            this.txtIpayCode6 = new System.Windows.Forms.TextBox();
            this.txtIpayCode7 = new System.Windows.Forms.TextBox();
            this.txtIpayCode8 = new System.Windows.Forms.TextBox();
            this.txtIpayCode9 = new System.Windows.Forms.TextBox();
            this.txtIpayCreaditTerms0 = new System.Windows.Forms.TextBox();
            this.txtIpayCreaditTerms1 = new System.Windows.Forms.TextBox();
            this.txtIpayCreaditTerms2 = new System.Windows.Forms.TextBox();
            this.txtIpayCreaditTerms3 = new System.Windows.Forms.TextBox();
            this.txtIpayCreaditTerms4 = new System.Windows.Forms.TextBox();
            this.txtIpayCreaditTerms5 = new System.Windows.Forms.TextBox();
            this.txtIpayCreaditTerms6 = new System.Windows.Forms.TextBox();
            this.txtIpayCreaditTerms7 = new System.Windows.Forms.TextBox();
            this.txtIpayCreaditTerms8 = new System.Windows.Forms.TextBox();
            this.txtIpayCreaditTerms9 = new System.Windows.Forms.TextBox();
            this.txtIpayMoadonCheck0 = new System.Windows.Forms.TextBox();
            this.txtIpayMoadonCheck1 = new System.Windows.Forms.TextBox();
            this.txtIpayMoadonCheck2 = new System.Windows.Forms.TextBox();
            this.txtIpayMoadonCheck3 = new System.Windows.Forms.TextBox();
            this.txtIpayMoadonCheck4 = new System.Windows.Forms.TextBox();
            this.txtIpayMoadonCheck5 = new System.Windows.Forms.TextBox();
            this.txtIpayMoadonCheck6 = new System.Windows.Forms.TextBox();
            this.txtIpayMoadonCheck7 = new System.Windows.Forms.TextBox();
            this.txtIpayMoadonCheck8 = new System.Windows.Forms.TextBox();
            this.txtIpayMoadonCheck9 = new System.Windows.Forms.TextBox();
            this.txtKeyedAuth1 = new System.Windows.Forms.TextBox();
            this.txtManpik1 = new System.Windows.Forms.TextBox();
            this.txtMaxNumPay1 = new System.Windows.Forms.TextBox();
            this.txtMinAmount1 = new System.Windows.Forms.TextBox();
            this.txtMinReceiptSum1 = new System.Windows.Forms.TextBox();
            this.txtMobileAuth1 = new System.Windows.Forms.TextBox();
            this.txtMustAvs1 = new System.Windows.Forms.TextBox();
            this.txtMustCvv1 = new System.Windows.Forms.TextBox();
            this.txtMustTz = new System.Windows.Forms.TextBox();
            this.txtNoInqTransac = new System.Windows.Forms.TextBox();
            this.txtNoPauseOverFloor1 = new System.Windows.Forms.TextBox();
            this.txtNoTranLog1 = new System.Windows.Forms.TextBox();
            this.txtOfferAuth1 = new System.Windows.Forms.TextBox();
            this.txtOnlineOnlyBrand1 = new System.Windows.Forms.TextBox();
            this.txtParmUpdDate1 = new System.Windows.Forms.TextBox();
            this.txtPaymentAuth1 = new System.Windows.Forms.TextBox();
            this.txtPhoneAuth1 = new System.Windows.Forms.TextBox();
            this.txtRagilAuth1 = new System.Windows.Forms.TextBox();
            this.txtReceipt1 = new System.Windows.Forms.TextBox();
            this.txtRecurrentAuth1 = new System.Windows.Forms.TextBox();
            this.txtRefundAuth1 = new System.Windows.Forms.TextBox();
            this.txtServiceCode587 = new System.Windows.Forms.TextBox();
            this.txtSmallAmountInq1 = new System.Windows.Forms.TextBox();
            this.txtSolek1 = new System.Windows.Forms.TextBox();
            this.txtSug2Auth1 = new System.Windows.Forms.TextBox();
            this.txtTelephonCompany1 = new System.Windows.Forms.TextBox();
            this.txtTipAuth1 = new System.Windows.Forms.TextBox();
            this.txtTopUpAuth1 = new System.Windows.Forms.TextBox();
            this.txtTopUpUnits1 = new System.Windows.Forms.TextBox();
            this.txtUFL1 = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnAdd2 = new System.Windows.Forms.Button();
            this.btnCancelAdd2 = new System.Windows.Forms.Button();
            this.btnFor2 = new System.Windows.Forms.Button();
            this.btnPrev2 = new System.Windows.Forms.Button();
            this.btnSave2 = new System.Windows.Forms.Button();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.lblMoreData2 = new System.Windows.Forms.Label();
            this.lblMsgSeg2 = new System.Windows.Forms.Label();
            this.lblNumEntries2 = new System.Windows.Forms.Label();
            this.lblReason2 = new System.Windows.Forms.Label();
            this.txtAddOnParam = new System.Windows.Forms.TextBox();
            this.txtBrand2 = new System.Windows.Forms.TextBox();
            this.txtCashAuth2 = new System.Windows.Forms.TextBox();
            this.txtCashBackAuth2 = new System.Windows.Forms.TextBox();
            this.txtCompRetailerNum2 = new System.Windows.Forms.TextBox();
            this.txtContectlessMinReceiptSum2 = new System.Windows.Forms.TextBox();
            this.txtCreditAuth = new System.Windows.Forms.TextBox();
            this.txtCreditMinNoPay = new System.Windows.Forms.TextBox();
            this.txtDebitImmAuth = new System.Windows.Forms.TextBox();
            this.txtFloorLimit2 = new System.Windows.Forms.TextBox();
            this.txtFloorMethod = new System.Windows.Forms.TextBox();
            this.txtForeignCurr2 = new System.Windows.Forms.TextBox();
            this.txtFrequency2 = new System.Windows.Forms.TextBox();
            this.txtIndxPayAuth = new System.Windows.Forms.TextBox();
            this.txtKeyedAuth2 = new System.Windows.Forms.TextBox();
            this.txtMaxNoPay = new System.Windows.Forms.TextBox();
            this.txtMinAmount = new System.Windows.Forms.TextBox();
            this.txtMinReceiptSum = new System.Windows.Forms.TextBox();
            this.txtMobileAuth = new System.Windows.Forms.TextBox();
            this.txtMustAvs2 = new System.Windows.Forms.TextBox();
            this.txtMustCvv2 = new System.Windows.Forms.TextBox();
            this.txtNoPauseOverFloor2 = new System.Windows.Forms.TextBox();
            this.txtNoTranLog = new System.Windows.Forms.TextBox();
            this.txtNoTransacInq2 = new System.Windows.Forms.TextBox();
            this.txtNumPaymentAuth2 = new System.Windows.Forms.TextBox();
            this.txtParmTouristDate2 = new System.Windows.Forms.TextBox();
            this.txtPhoneAuth2 = new System.Windows.Forms.TextBox();
            this.txtReceipt2 = new System.Windows.Forms.TextBox();
            this.txtRefundAuth2 = new System.Windows.Forms.TextBox();
            this.txtSmallAmountInq2 = new System.Windows.Forms.TextBox();
            this.txtSolek2 = new System.Windows.Forms.TextBox();
            this.txtSpecialRefundAuth2 = new System.Windows.Forms.TextBox();
            this.txtStndOrdrAuth2 = new System.Windows.Forms.TextBox();
            this.txtTelephonCompany2 = new System.Windows.Forms.TextBox();
            this.txtTipAuth2 = new System.Windows.Forms.TextBox();
            this.txtTopUpAuth2 = new System.Windows.Forms.TextBox();
            this.txtTopUpUnit = new System.Windows.Forms.TextBox();
            this.txtUFL2 = new System.Windows.Forms.TextBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.btnSave3 = new System.Windows.Forms.Button();
            this.lblMoreData3 = new System.Windows.Forms.Label();
            this.lblMsgSeq3 = new System.Windows.Forms.Label();
            this.lblReason3 = new System.Windows.Forms.Label();
            this.txtAshTermType3 = new System.Windows.Forms.TextBox();
            this.txtAttempts3 = new System.Windows.Forms.TextBox();
            this.txtCatLevelParam3 = new System.Windows.Forms.TextBox();
            this.txtDaysNoNeg3 = new System.Windows.Forms.TextBox();
            this.txtDaysNoTransac3 = new System.Windows.Forms.TextBox();
            this.txtDownloadUp3 = new System.Windows.Forms.TextBox();
            this.txtEncode3 = new System.Windows.Forms.TextBox();
            this.txtHour3 = new System.Windows.Forms.TextBox();
            this.txtMaxContactlessAmount_USD3 = new System.Windows.Forms.TextBox();
            this.txtMaxContactlessAmountNIS3 = new System.Windows.Forms.TextBox();
            this.txtMin3 = new System.Windows.Forms.TextBox();
            this.txtNeedTrace3 = new System.Windows.Forms.TextBox();
            this.txtNoOfcConnection3 = new System.Windows.Forms.TextBox();
            this.txtNumNegNotValid3 = new System.Windows.Forms.TextBox();
            this.txtNumOfNegRecords3 = new System.Windows.Forms.TextBox();
            this.txtParmTermDate3 = new System.Windows.Forms.TextBox();
            this.txtPpStatus = new System.Windows.Forms.TextBox();
            this.txtRavSapakMutav3 = new System.Windows.Forms.TextBox();
            this.txtTelephon1_3 = new System.Windows.Forms.TextBox();
            this.txtTelephonNumber2_3 = new System.Windows.Forms.TextBox();
            this.txtTelephonZone1_3 = new System.Windows.Forms.TextBox();
            this.txtTelephonZone2_3 = new System.Windows.Forms.TextBox();
            this.txtTerminalName3 = new System.Windows.Forms.TextBox();
            this.txtUsageNumber3 = new System.Windows.Forms.TextBox();
            this.txtWait3 = new System.Windows.Forms.TextBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.btnAdd4 = new System.Windows.Forms.Button();
            this.btnCancelAdd4 = new System.Windows.Forms.Button();
            this.btnForv4 = new System.Windows.Forms.Button();
            this.btnPrev4 = new System.Windows.Forms.Button();
            this.btnSaveMuadonIsracart4 = new System.Windows.Forms.Button();
            this.comboBoxMuadonIsracart4 = new System.Windows.Forms.ComboBox();
            this.lblMoreData4 = new System.Windows.Forms.Label();
            this.lblNoEntries4 = new System.Windows.Forms.Label();
            this.lblReason4 = new System.Windows.Forms.Label();
            this.txtClubGroupEnd4 = new System.Windows.Forms.TextBox();
            this.txtClubGroupStart4 = new System.Windows.Forms.TextBox();
            this.txtMoadonIsraDate4 = new System.Windows.Forms.TextBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.btnAdd5 = new System.Windows.Forms.Button();
            this.btnCancelAdd5 = new System.Windows.Forms.Button();
            this.btnForv5 = new System.Windows.Forms.Button();
            this.btnPrev5 = new System.Windows.Forms.Button();
            this.btnSaveMoadonLeumicart5 = new System.Windows.Forms.Button();
            this.comboBoxMoadonLeumicard5 = new System.Windows.Forms.ComboBox();
            this.lblMoreData5 = new System.Windows.Forms.Label();
            this.lblNoEntries5 = new System.Windows.Forms.Label();
            this.lblReason5 = new System.Windows.Forms.Label();
            this.txtClubGroupFrom5 = new System.Windows.Forms.TextBox();
            this.txtClubGroupUntil5 = new System.Windows.Forms.TextBox();
            this.txtMoadonLeumiDate5 = new System.Windows.Forms.TextBox();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.btnAdd6 = new System.Windows.Forms.Button();
            this.btnCancelAdd6 = new System.Windows.Forms.Button();
            this.btnForv6 = new System.Windows.Forms.Button();
            this.btnPrev6 = new System.Windows.Forms.Button();
            this.btnSaveMoadonCal6 = new System.Windows.Forms.Button();
            this.comboBoxMoadonCal6 = new System.Windows.Forms.ComboBox();
            this.lblMoreData6 = new System.Windows.Forms.Label();
            this.lblNoEntries6 = new System.Windows.Forms.Label();
            this.lblReason6 = new System.Windows.Forms.Label();
            this.txtClubGroupCalUntil6 = new System.Windows.Forms.TextBox();
            this.txtClubGroupFrom6 = new System.Windows.Forms.TextBox();
            this.txtMoadonCalDate6 = new System.Windows.Forms.TextBox();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.btnAdd7 = new System.Windows.Forms.Button();
            this.btnCancelAdd7 = new System.Windows.Forms.Button();
            this.btnForv7 = new System.Windows.Forms.Button();
            this.btnPrev7 = new System.Windows.Forms.Button();
            this.btnSave7 = new System.Windows.Forms.Button();
            this.btnShekelForv7 = new System.Windows.Forms.Button();
            this.btnShekelPrev7 = new System.Windows.Forms.Button();
            this.comboBoxShekelFloor7 = new System.Windows.Forms.ComboBox();
            this.comboBoxTecrotCartPL7 = new System.Windows.Forms.ComboBox();
            this.lblMoreData7 = new System.Windows.Forms.Label();
            this.lblNoEntries7 = new System.Windows.Forms.Label();
            this.lblReason7 = new System.Windows.Forms.Label();
            this.txtBrand7 = new System.Windows.Forms.TextBox();
            this.txtClOfflineFloor7 = new System.Windows.Forms.TextBox();
            this.txtCnpPercent7 = new System.Windows.Forms.TextBox();
            this.txtDebitImmOfflineFloor7 = new System.Windows.Forms.TextBox();
            this.txtFloor7_0 = new System.Windows.Forms.TextBox();
            this.txtFloor7_1 = new System.Windows.Forms.TextBox();
            this.txtFloor7_2 = new System.Windows.Forms.TextBox();
            this.txtFloor7_3 = new System.Windows.Forms.TextBox();
            this.txtFloor7_4 = new System.Windows.Forms.TextBox();
            this.txtFloor7_5 = new System.Windows.Forms.TextBox();
            this.txtFloor7_6 = new System.Windows.Forms.TextBox();
            this.txtFloor7_7 = new System.Windows.Forms.TextBox();
            this.txtFloor7_8 = new System.Windows.Forms.TextBox();
            this.txtFloor7_9 = new System.Windows.Forms.TextBox();
            this.txtFloor7_10 = new System.Windows.Forms.TextBox();
            this.txtFloor7_11 = new System.Windows.Forms.TextBox();
            this.txtFloor7_12 = new System.Windows.Forms.TextBox();
            this.txtFloor7_13 = new System.Windows.Forms.TextBox();
            this.txtFloor7_14 = new System.Windows.Forms.TextBox();
            this.txtFloor7_15 = new System.Windows.Forms.TextBox();
            this.txtFloor7_16 = new System.Windows.Forms.TextBox();
            this.txtFloor7_17 = new System.Windows.Forms.TextBox();
            this.txtFloor7_18 = new System.Windows.Forms.TextBox();
            this.txtFloor7_19 = new System.Windows.Forms.TextBox();
            this.txtFloor7_20 = new System.Windows.Forms.TextBox();
            this.txtFloor7_21 = new System.Windows.Forms.TextBox();
            this.txtFloor7_22 = new System.Windows.Forms.TextBox();
            this.txtFloor7_23 = new System.Windows.Forms.TextBox();
            this.txtFloor7_24 = new System.Windows.Forms.TextBox();
            this.txtFloor7_25 = new System.Windows.Forms.TextBox();
            this.txtFloor7_26 = new System.Windows.Forms.TextBox();
            this.txtFloor7_27 = new System.Windows.Forms.TextBox();
            this.txtFloor7_28 = new System.Windows.Forms.TextBox();
            this.txtFloor7_29 = new System.Windows.Forms.TextBox();
            this.txtFloor7_30 = new System.Windows.Forms.TextBox();
            this.txtFloor7_31 = new System.Windows.Forms.TextBox();
            this.txtFloor7_32 = new System.Windows.Forms.TextBox();
            this.txtFloor7_33 = new System.Windows.Forms.TextBox();
            this.txtFloor7_34 = new System.Windows.Forms.TextBox();
            this.txtFloor7_35 = new System.Windows.Forms.TextBox();
            this.txtFloor7_36 = new System.Windows.Forms.TextBox();
            this.txtFloor7_37 = new System.Windows.Forms.TextBox();
            this.txtFloor7_38 = new System.Windows.Forms.TextBox();
            this.txtFloor7_39 = new System.Windows.Forms.TextBox();
            this.txtFloorPlDate7 = new System.Windows.Forms.TextBox();
            this.txtManpik7 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor7_0 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor7_1 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor7_2 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor7_3 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor7_4 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor7_5 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor7_6 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor7_7 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor7_8 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor7_9 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor7_10 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor7_11 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor7_12 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor7_13 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor7_14 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor7_15 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor7_16 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor7_17 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor7_18 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor7_19 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor7_20 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor7_21 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor7_22 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor7_23 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor7_24 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor7_25 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor7_26 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor7_27 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor7_28 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor7_29 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor7_30 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor7_31 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor7_32 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor7_33 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor7_34 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor7_35 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor7_36 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor7_37 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor7_38 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor7_39 = new System.Windows.Forms.TextBox();
            this.txtRefundUflFloor7 = new System.Windows.Forms.TextBox();
            this.txtStndOrdrFloor7 = new System.Windows.Forms.TextBox();
            this.txtUflFloor7 = new System.Windows.Forms.TextBox();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.btnAdd8 = new System.Windows.Forms.Button();
            this.btnCancelAdd8 = new System.Windows.Forms.Button();
            this.btnForv8 = new System.Windows.Forms.Button();
            this.btnPrev8 = new System.Windows.Forms.Button();
            this.btnSave8 = new System.Windows.Forms.Button();
            this.comboBoxTecrotShitaZero8 = new System.Windows.Forms.ComboBox();
            this.lblMoreData8 = new System.Windows.Forms.Label();
            this.lblNoEntries8 = new System.Windows.Forms.Label();
            this.lblReason8 = new System.Windows.Forms.Label();
            this.txtBrand8 = new System.Windows.Forms.TextBox();
            this.txtClOfflineFloor8 = new System.Windows.Forms.TextBox();
            this.txtCnpFloor8 = new System.Windows.Forms.TextBox();
            this.txtDebitImmOfflineFloor8 = new System.Windows.Forms.TextBox();
            this.txtFloorNonPL0Date8 = new System.Windows.Forms.TextBox();
            this.txtManpik8 = new System.Windows.Forms.TextBox();
            this.txtRefundCnpFloor8 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor8 = new System.Windows.Forms.TextBox();
            this.txtRefundUflFloor8 = new System.Windows.Forms.TextBox();
            this.txtShekelFloor8 = new System.Windows.Forms.TextBox();
            this.txtStndOrdrFloor8 = new System.Windows.Forms.TextBox();
            this.txtUflFloor8 = new System.Windows.Forms.TextBox();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.btnAdd9 = new System.Windows.Forms.Button();
            this.btnCancelAdd9 = new System.Windows.Forms.Button();
            this.btnForv9 = new System.Windows.Forms.Button();
            this.btnPrev9 = new System.Windows.Forms.Button();
            this.btnSave9 = new System.Windows.Forms.Button();
            this.btnShekelForv9 = new System.Windows.Forms.Button();
            this.btnShekelPrev9 = new System.Windows.Forms.Button();
            this.comboBoxShekelFloor9 = new System.Windows.Forms.ComboBox();
            this.comboBoxTecrotShitaOne9 = new System.Windows.Forms.ComboBox();
            this.lblMoreData9 = new System.Windows.Forms.Label();
            this.lblNoEntries9 = new System.Windows.Forms.Label();
            this.lblReason9 = new System.Windows.Forms.Label();
            this.txtBrand9 = new System.Windows.Forms.TextBox();
            this.txtClOfflineFloor9 = new System.Windows.Forms.TextBox();
            this.txtCnpPercent9 = new System.Windows.Forms.TextBox();
            this.txtDebitImmOfflineFloor9 = new System.Windows.Forms.TextBox();
            this.txtFloor9_0 = new System.Windows.Forms.TextBox();
            this.txtFloor9_1 = new System.Windows.Forms.TextBox();
            this.txtFloor9_2 = new System.Windows.Forms.TextBox();
            this.txtFloor9_3 = new System.Windows.Forms.TextBox();
            this.txtFloor9_4 = new System.Windows.Forms.TextBox();
            this.txtFloor9_5 = new System.Windows.Forms.TextBox();
            this.txtFloor9_6 = new System.Windows.Forms.TextBox();
            this.txtFloor9_7 = new System.Windows.Forms.TextBox();
            this.txtFloor9_8 = new System.Windows.Forms.TextBox();
            this.txtFloor9_9 = new System.Windows.Forms.TextBox();
            this.txtFloorNonPL1Date9 = new System.Windows.Forms.TextBox();
            this.txtManpik9 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor9_0 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor9_1 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor9_2 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor9_3 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor9_4 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor9_5 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor9_6 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor9_7 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor9_8 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor9_9 = new System.Windows.Forms.TextBox();
            this.txtRefundUflFloor9 = new System.Windows.Forms.TextBox();
            this.txtStndOrdrFloor9 = new System.Windows.Forms.TextBox();
            this.txtUflFloor9 = new System.Windows.Forms.TextBox();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.btnAdd10 = new System.Windows.Forms.Button();
            this.btnCancelAdd10 = new System.Windows.Forms.Button();
            this.btnForv10 = new System.Windows.Forms.Button();
            this.btnPrev10 = new System.Windows.Forms.Button();
            this.btnSave10 = new System.Windows.Forms.Button();
            this.comboBoxPage10 = new System.Windows.Forms.ComboBox();
            this.lblMoreData10 = new System.Windows.Forms.Label();
            this.lblNoEntries10 = new System.Windows.Forms.Label();
            this.lblReason10 = new System.Windows.Forms.Label();
            this.txtBrand10 = new System.Windows.Forms.TextBox();
            this.txtCnpFloor10 = new System.Windows.Forms.TextBox();
            this.txtDebitImmOfflineFloor10 = new System.Windows.Forms.TextBox();
            this.txtDelekFloor10 = new System.Windows.Forms.TextBox();
            this.txtFloorTouristDate10 = new System.Windows.Forms.TextBox();
            this.txtRefundCnpFloor10 = new System.Windows.Forms.TextBox();
            this.txtRefundFloor10 = new System.Windows.Forms.TextBox();
            this.txtRefundUflFloor10 = new System.Windows.Forms.TextBox();
            this.txtShekelFloor10 = new System.Windows.Forms.TextBox();
            this.txtStndOrdrFloor10 = new System.Windows.Forms.TextBox();
            this.txtUflFloor10 = new System.Windows.Forms.TextBox();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.btnAdd11 = new System.Windows.Forms.Button();
            this.btnCancelAdd11 = new System.Windows.Forms.Button();
            this.btnForv11 = new System.Windows.Forms.Button();
            this.btnPrev11 = new System.Windows.Forms.Button();
            this.btnSave11 = new System.Windows.Forms.Button();
            this.comboBoxPage11 = new System.Windows.Forms.ComboBox();
            this.lblMoreData11 = new System.Windows.Forms.Label();
            this.lblNoEntries11 = new System.Windows.Forms.Label();
            this.lblReason11 = new System.Windows.Forms.Label();
            this.txtCardType11 = new System.Windows.Forms.TextBox();
            this.txtMragilAuth11 = new System.Windows.Forms.TextBox();
            this.txtNumPaymentAuth11 = new System.Windows.Forms.TextBox();
            this.txtopenForTrans11 = new System.Windows.Forms.TextBox();
            this.txtTkefimIsra11 = new System.Windows.Forms.TextBox();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage0.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.tabPage11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage0);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Controls.Add(this.tabPage9);
            this.tabControl1.Controls.Add(this.tabPage10);
            this.tabControl1.Controls.Add(this.tabPage11);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1264, 681);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage0
            // 
            this.tabPage0.Controls.Add(this.btnSave);
            this.tabPage0.Controls.Add(this.MoreData);
            this.tabPage0.Controls.Add(this.MsgSeg);
            this.tabPage0.Controls.Add(this.reason);
            this.tabPage0.Controls.Add(this.txtBlackList);
            this.tabPage0.Controls.Add(this.txtDate);
            this.tabPage0.Controls.Add(this.txtStartWork);
            this.tabPage0.Controls.Add(this.txtTime);
            this.tabPage0.Controls.Add(this.txtUsdRate);
            this.tabPage0.AutoScroll = true;
            this.tabPage0.Location = new System.Drawing.Point(4, 22);
            this.tabPage0.Name = "tabPage0";
            this.tabPage0.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage0.Size = new System.Drawing.Size(1256, 655);
            this.tabPage0.TabIndex = 0;
            this.tabPage0.Text = "1002 Dynamic terminal parameters";
            this.tabPage0.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(8, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // MoreData
            // 
            this.MoreData.Location = new System.Drawing.Point(8, 38);
            this.MoreData.Name = "MoreData";
            this.MoreData.Size = new System.Drawing.Size(140, 20);
            this.MoreData.TabIndex = 1;
            // 
            // MsgSeg
            // 
            this.MsgSeg.Location = new System.Drawing.Point(158, 38);
            this.MsgSeg.Name = "MsgSeg";
            this.MsgSeg.Size = new System.Drawing.Size(140, 20);
            this.MsgSeg.TabIndex = 2;
            // 
            // reason
            // 
            this.reason.Location = new System.Drawing.Point(308, 38);
            this.reason.Name = "reason";
            this.reason.Size = new System.Drawing.Size(140, 20);
            this.reason.TabIndex = 3;
            // 
            // txtBlackList
            // 
            this.txtBlackList.Location = new System.Drawing.Point(458, 38);
            this.txtBlackList.Name = "txtBlackList";
            this.txtBlackList.Size = new System.Drawing.Size(140, 20);
            this.txtBlackList.TabIndex = 4;
            // 
            // txtDate
            // 
            this.txtDate.Location = new System.Drawing.Point(608, 38);
            this.txtDate.Name = "txtDate";
            this.txtDate.Size = new System.Drawing.Size(140, 20);
            this.txtDate.TabIndex = 5;
            // 
            // txtStartWork
            // 
            this.txtStartWork.Location = new System.Drawing.Point(758, 38);
            this.txtStartWork.Name = "txtStartWork";
            this.txtStartWork.Size = new System.Drawing.Size(140, 20);
            this.txtStartWork.TabIndex = 6;
            // 
            // txtTime
            // 
            this.txtTime.Location = new System.Drawing.Point(908, 38);
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(140, 20);
            this.txtTime.TabIndex = 7;
            // 
            // txtUsdRate
            // 
            this.txtUsdRate.Location = new System.Drawing.Point(1058, 38);
            this.txtUsdRate.Name = "txtUsdRate";
            this.txtUsdRate.Size = new System.Drawing.Size(140, 20);
            this.txtUsdRate.TabIndex = 8;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btnAdd1);
            this.tabPage1.Controls.Add(this.btnCancelAdd1);
            this.tabPage1.Controls.Add(this.btnFor1);
            this.tabPage1.Controls.Add(this.btnPrev1);
            this.tabPage1.Controls.Add(this.btnSave1);
            this.tabPage1.Controls.Add(this.comboBox1);
            this.tabPage1.Controls.Add(this.lblMoreData1);
            this.tabPage1.Controls.Add(this.lblMsgSeq1);
            this.tabPage1.Controls.Add(this.lblN_Entries1);
            this.tabPage1.Controls.Add(this.lblReason1);
            this.tabPage1.Controls.Add(this.txtAddOnParam1);
            this.tabPage1.Controls.Add(this.txtBrand1);
            this.tabPage1.Controls.Add(this.txtCashAuth1);
            this.tabPage1.Controls.Add(this.txtCashBackAuth1);
            this.tabPage1.Controls.Add(this.txtCodesAuth1);
            this.tabPage1.Controls.Add(this.txtCompRetailerNum1);
            this.tabPage1.Controls.Add(this.txtContactlessminReceiptSum1);
            this.tabPage1.Controls.Add(this.txtCreditAuth1);
            this.tabPage1.Controls.Add(this.txtCreditMaxNoPay1);
            this.tabPage1.Controls.Add(this.txtCreditMinNoPay1);
            this.tabPage1.Controls.Add(this.txtDebitImmAuth1);
            this.tabPage1.Controls.Add(this.txtDeferredAuth1);
            this.tabPage1.Controls.Add(this.txtDueDateAuth1);
            this.tabPage1.Controls.Add(this.txtFloorLimit);
            this.tabPage1.Controls.Add(this.txtFloorMethod1);
            this.tabPage1.Controls.Add(this.txtForeignCurr1);
            this.tabPage1.Controls.Add(this.txtFrequency1);
            this.tabPage1.Controls.Add(this.txtGiftCodes0);
            this.tabPage1.Controls.Add(this.txtGiftCodes1);
            this.tabPage1.Controls.Add(this.txtGiftCodes2);
            this.tabPage1.Controls.Add(this.txtGiftCodes3);
            this.tabPage1.Controls.Add(this.txtGiftCodes4);
            this.tabPage1.Controls.Add(this.txtIndxPayAuth1);
            this.tabPage1.Controls.Add(this.txtIpayCode0);
            this.tabPage1.Controls.Add(this.txtIpayCode1);
            this.tabPage1.Controls.Add(this.txtIpayCode2);
            this.tabPage1.Controls.Add(this.txtIpayCode3);
            this.tabPage1.Controls.Add(this.txtIpayCode4);
            this.tabPage1.Controls.Add(this.txtIpayCode5);
            this.tabPage1.Controls.Add(this.txtIpayCode6);
            this.tabPage1.Controls.Add(this.txtIpayCode7);
            this.tabPage1.Controls.Add(this.txtIpayCode8);
            this.tabPage1.Controls.Add(this.txtIpayCode9);
            this.tabPage1.Controls.Add(this.txtIpayCreaditTerms0);
            this.tabPage1.Controls.Add(this.txtIpayCreaditTerms1);
            this.tabPage1.Controls.Add(this.txtIpayCreaditTerms2);
            this.tabPage1.Controls.Add(this.txtIpayCreaditTerms3);
            this.tabPage1.Controls.Add(this.txtIpayCreaditTerms4);
            this.tabPage1.Controls.Add(this.txtIpayCreaditTerms5);
            this.tabPage1.Controls.Add(this.txtIpayCreaditTerms6);
            this.tabPage1.Controls.Add(this.txtIpayCreaditTerms7);
            this.tabPage1.Controls.Add(this.txtIpayCreaditTerms8);
            this.tabPage1.Controls.Add(this.txtIpayCreaditTerms9);
            this.tabPage1.Controls.Add(this.txtIpayMoadonCheck0);
            this.tabPage1.Controls.Add(this.txtIpayMoadonCheck1);
            this.tabPage1.Controls.Add(this.txtIpayMoadonCheck2);
            this.tabPage1.Controls.Add(this.txtIpayMoadonCheck3);
            this.tabPage1.Controls.Add(this.txtIpayMoadonCheck4);
            this.tabPage1.Controls.Add(this.txtIpayMoadonCheck5);
            this.tabPage1.Controls.Add(this.txtIpayMoadonCheck6);
            this.tabPage1.Controls.Add(this.txtIpayMoadonCheck7);
            this.tabPage1.Controls.Add(this.txtIpayMoadonCheck8);
            this.tabPage1.Controls.Add(this.txtIpayMoadonCheck9);
            this.tabPage1.Controls.Add(this.txtKeyedAuth1);
            this.tabPage1.Controls.Add(this.txtManpik1);
            this.tabPage1.Controls.Add(this.txtMaxNumPay1);
            this.tabPage1.Controls.Add(this.txtMinAmount1);
            this.tabPage1.Controls.Add(this.txtMinReceiptSum1);
            this.tabPage1.Controls.Add(this.txtMobileAuth1);
            this.tabPage1.Controls.Add(this.txtMustAvs1);
            this.tabPage1.Controls.Add(this.txtMustCvv1);
            this.tabPage1.Controls.Add(this.txtMustTz);
            this.tabPage1.Controls.Add(this.txtNoInqTransac);
            this.tabPage1.Controls.Add(this.txtNoPauseOverFloor1);
            this.tabPage1.Controls.Add(this.txtNoTranLog1);
            this.tabPage1.Controls.Add(this.txtOfferAuth1);
            this.tabPage1.Controls.Add(this.txtOnlineOnlyBrand1);
            this.tabPage1.Controls.Add(this.txtParmUpdDate1);
            this.tabPage1.Controls.Add(this.txtPaymentAuth1);
            this.tabPage1.Controls.Add(this.txtPhoneAuth1);
            this.tabPage1.Controls.Add(this.txtRagilAuth1);
            this.tabPage1.Controls.Add(this.txtReceipt1);
            this.tabPage1.Controls.Add(this.txtRecurrentAuth1);
            this.tabPage1.Controls.Add(this.txtRefundAuth1);
            this.tabPage1.Controls.Add(this.txtServiceCode587);
            this.tabPage1.Controls.Add(this.txtSmallAmountInq1);
            this.tabPage1.Controls.Add(this.txtSolek1);
            this.tabPage1.Controls.Add(this.txtSug2Auth1);
            this.tabPage1.Controls.Add(this.txtTelephonCompany1);
            this.tabPage1.Controls.Add(this.txtTipAuth1);
            this.tabPage1.Controls.Add(this.txtTopUpAuth1);
            this.tabPage1.Controls.Add(this.txtTopUpUnits1);
            this.tabPage1.Controls.Add(this.txtUFL1);
            this.tabPage1.AutoScroll = true;
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1256, 655);
            this.tabPage1.TabIndex = 1;
            this.tabPage1.Text = "1003 Issuer parameters";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // btnAdd1
            // 
            this.btnAdd1.Location = new System.Drawing.Point(8, 8);
            this.btnAdd1.Name = "btnAdd1";
            this.btnAdd1.Size = new System.Drawing.Size(75, 23);
            this.btnAdd1.TabIndex = 0;
            this.btnAdd1.Text = "Add";
            this.btnAdd1.UseVisualStyleBackColor = true;
            this.btnAdd1.Click += new System.EventHandler(this.btnAdd1_Click);
            // 
            // btnCancelAdd1
            // 
            this.btnCancelAdd1.Location = new System.Drawing.Point(158, 8);
            this.btnCancelAdd1.Name = "btnCancelAdd1";
            this.btnCancelAdd1.Size = new System.Drawing.Size(75, 23);
            this.btnCancelAdd1.TabIndex = 1;
            this.btnCancelAdd1.Text = "Cancel";
            this.btnCancelAdd1.UseVisualStyleBackColor = true;
            this.btnCancelAdd1.Click += new System.EventHandler(this.btnCancelAdd1_Click);
            // 
            // btnFor1
            // 
            this.btnFor1.Location = new System.Drawing.Point(308, 8);
            this.btnFor1.Name = "btnFor1";
            this.btnFor1.Size = new System.Drawing.Size(75, 23);
            this.btnFor1.TabIndex = 2;
            this.btnFor1.Text = ">";
            this.btnFor1.UseVisualStyleBackColor = true;
            this.btnFor1.Click += new System.EventHandler(this.btnFor1_Click);
            // 
            // btnPrev1
            // 
            this.btnPrev1.Location = new System.Drawing.Point(458, 8);
            this.btnPrev1.Name = "btnPrev1";
            this.btnPrev1.Size = new System.Drawing.Size(75, 23);
            this.btnPrev1.TabIndex = 3;
            this.btnPrev1.Text = "<";
            this.btnPrev1.UseVisualStyleBackColor = true;
            this.btnPrev1.Click += new System.EventHandler(this.btnPrev1_Click);
            // 
            // btnSave1
            // 
            this.btnSave1.Location = new System.Drawing.Point(608, 8);
            this.btnSave1.Name = "btnSave1";
            this.btnSave1.Size = new System.Drawing.Size(75, 23);
            this.btnSave1.TabIndex = 4;
            this.btnSave1.Text = "Save";
            this.btnSave1.UseVisualStyleBackColor = true;
            this.btnSave1.Click += new System.EventHandler(this.btnSave1_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new System.Drawing.Point(758, 8);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(121, 21);
            this.comboBox1.TabIndex = 5;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // lblMoreData1
            // 
            this.lblMoreData1.AutoSize = true;
            this.lblMoreData1.Location = new System.Drawing.Point(908, 8);
            this.lblMoreData1.Name = "lblMoreData1";
            this.lblMoreData1.Size = new System.Drawing.Size(0, 13);
            this.lblMoreData1.TabIndex = 6;
            this.lblMoreData1.Text = "";
            // 
            // lblMsgSeq1
            // 
            this.lblMsgSeq1.AutoSize = true;
            this.lblMsgSeq1.Location = new System.Drawing.Point(1058, 8);
            this.lblMsgSeq1.Name = "lblMsgSeq1";
            this.lblMsgSeq1.Size = new System.Drawing.Size(0, 13);
            this.lblMsgSeq1.TabIndex = 7;
            this.lblMsgSeq1.Text = "";
            // 
            // lblN_Entries1
            // 
            this.lblN_Entries1.AutoSize = true;
            this.lblN_Entries1.Location = new System.Drawing.Point(8, 38);
            this.lblN_Entries1.Name = "lblN_Entries1";
            this.lblN_Entries1.Size = new System.Drawing.Size(0, 13);
            this.lblN_Entries1.TabIndex = 8;
            this.lblN_Entries1.Text = "";
            // 
            // lblReason1
            // 
            this.lblReason1.AutoSize = true;
            this.lblReason1.Location = new System.Drawing.Point(158, 38);
            this.lblReason1.Name = "lblReason1";
            this.lblReason1.Size = new System.Drawing.Size(0, 13);
            this.lblReason1.TabIndex = 9;
            this.lblReason1.Text = "";
            // 
            // txtAddOnParam1
            // 
            this.txtAddOnParam1.Location = new System.Drawing.Point(8, 68);
            this.txtAddOnParam1.Name = "txtAddOnParam1";
            this.txtAddOnParam1.Size = new System.Drawing.Size(140, 20);
            this.txtAddOnParam1.TabIndex = 10;
            // 
            // txtBrand1
            // 
            this.txtBrand1.Location = new System.Drawing.Point(158, 68);
            this.txtBrand1.Name = "txtBrand1";
            this.txtBrand1.Size = new System.Drawing.Size(140, 20);
            this.txtBrand1.TabIndex = 11;
            // 
            // txtCashAuth1
            // 
            this.txtCashAuth1.Location = new System.Drawing.Point(308, 68);
            this.txtCashAuth1.Name = "txtCashAuth1";
            this.txtCashAuth1.Size = new System.Drawing.Size(140, 20);
            this.txtCashAuth1.TabIndex = 12;
            // 
            // txtCashBackAuth1
            // 
            this.txtCashBackAuth1.Location = new System.Drawing.Point(458, 68);
            this.txtCashBackAuth1.Name = "txtCashBackAuth1";
            this.txtCashBackAuth1.Size = new System.Drawing.Size(140, 20);
            this.txtCashBackAuth1.TabIndex = 13;
            // 
            // txtCodesAuth1
            // 
            this.txtCodesAuth1.Location = new System.Drawing.Point(608, 68);
            this.txtCodesAuth1.Name = "txtCodesAuth1";
            this.txtCodesAuth1.Size = new System.Drawing.Size(140, 20);
            this.txtCodesAuth1.TabIndex = 14;
            // 
            // txtCompRetailerNum1
            // 
            this.txtCompRetailerNum1.Location = new System.Drawing.Point(758, 68);
            this.txtCompRetailerNum1.Name = "txtCompRetailerNum1";
            this.txtCompRetailerNum1.Size = new System.Drawing.Size(140, 20);
            this.txtCompRetailerNum1.TabIndex = 15;
            // 
            // txtContactlessminReceiptSum1
            // 
            this.txtContactlessminReceiptSum1.Location = new System.Drawing.Point(908, 68);
            this.txtContactlessminReceiptSum1.Name = "txtContactlessminReceiptSum1";
            this.txtContactlessminReceiptSum1.Size = new System.Drawing.Size(140, 20);
            this.txtContactlessminReceiptSum1.TabIndex = 16;
            // 
            // txtCreditAuth1
            // 
            this.txtCreditAuth1.Location = new System.Drawing.Point(1058, 68);
            this.txtCreditAuth1.Name = "txtCreditAuth1";
            this.txtCreditAuth1.Size = new System.Drawing.Size(140, 20);
            this.txtCreditAuth1.TabIndex = 17;
            // 
            // txtCreditMaxNoPay1
            // 
            this.txtCreditMaxNoPay1.Location = new System.Drawing.Point(8, 98);
            this.txtCreditMaxNoPay1.Name = "txtCreditMaxNoPay1";
            this.txtCreditMaxNoPay1.Size = new System.Drawing.Size(140, 20);
            this.txtCreditMaxNoPay1.TabIndex = 18;
            // 
            // txtCreditMinNoPay1
            // 
            this.txtCreditMinNoPay1.Location = new System.Drawing.Point(158, 98);
            this.txtCreditMinNoPay1.Name = "txtCreditMinNoPay1";
            this.txtCreditMinNoPay1.Size = new System.Drawing.Size(140, 20);
            this.txtCreditMinNoPay1.TabIndex = 19;
            // 
            // txtDebitImmAuth1
            // 
            this.txtDebitImmAuth1.Location = new System.Drawing.Point(308, 98);
            this.txtDebitImmAuth1.Name = "txtDebitImmAuth1";
            this.txtDebitImmAuth1.Size = new System.Drawing.Size(140, 20);
            this.txtDebitImmAuth1.TabIndex = 20;
            // 
            // txtDeferredAuth1
            // 
            this.txtDeferredAuth1.Location = new System.Drawing.Point(458, 98);
            this.txtDeferredAuth1.Name = "txtDeferredAuth1";
            this.txtDeferredAuth1.Size = new System.Drawing.Size(140, 20);
            this.txtDeferredAuth1.TabIndex = 21;
            // 
            // txtDueDateAuth1
            // 
            this.txtDueDateAuth1.Location = new System.Drawing.Point(608, 98);
            this.txtDueDateAuth1.Name = "txtDueDateAuth1";
            this.txtDueDateAuth1.Size = new System.Drawing.Size(140, 20);
            this.txtDueDateAuth1.TabIndex = 22;
            // 
            // txtFloorLimit
            // 
            this.txtFloorLimit.Location = new System.Drawing.Point(758, 98);
            this.txtFloorLimit.Name = "txtFloorLimit";
            this.txtFloorLimit.Size = new System.Drawing.Size(140, 20);
            this.txtFloorLimit.TabIndex = 23;
            // 
            // txtFloorMethod1
            // 
            this.txtFloorMethod1.Location = new System.Drawing.Point(908, 98);
            this.txtFloorMethod1.Name = "txtFloorMethod1";
            this.txtFloorMethod1.Size = new System.Drawing.Size(140, 20);
            this.txtFloorMethod1.TabIndex = 24;
            // 
            // txtForeignCurr1
            // 
            this.txtForeignCurr1.Location = new System.Drawing.Point(1058, 98);
            this.txtForeignCurr1.Name = "txtForeignCurr1";
            this.txtForeignCurr1.Size = new System.Drawing.Size(140, 20);
            this.txtForeignCurr1.TabIndex = 25;
            // 
            // txtFrequency1
            // 
            this.txtFrequency1.Location = new System.Drawing.Point(8, 128);
            this.txtFrequency1.Name = "txtFrequency1";
            this.txtFrequency1.Size = new System.Drawing.Size(140, 20);
            this.txtFrequency1.TabIndex = 26;
            // 
            // txtGiftCodes0
            // 
            this.txtGiftCodes0.Location = new System.Drawing.Point(158, 128);
            this.txtGiftCodes0.Name = "txtGiftCodes0";
            this.txtGiftCodes0.Size = new System.Drawing.Size(140, 20);
            this.txtGiftCodes0.TabIndex = 27;
            // 
            // txtGiftCodes1
            // 
            this.txtGiftCodes1.Location = new System.Drawing.Point(308, 128);
            this.txtGiftCodes1.Name = "txtGiftCodes1";
            this.txtGiftCodes1.Size = new System.Drawing.Size(140, 20);
            this.txtGiftCodes1.TabIndex = 28;
            // 
            // txtGiftCodes2
            // 
            this.txtGiftCodes2.Location = new System.Drawing.Point(458, 128);
            this.txtGiftCodes2.Name = "txtGiftCodes2";
            this.txtGiftCodes2.Size = new System.Drawing.Size(140, 20);
            this.txtGiftCodes2.TabIndex = 29;
            // 
            // txtGiftCodes3
            // 
            this.txtGiftCodes3.Location = new System.Drawing.Point(608, 128);
            this.txtGiftCodes3.Name = "txtGiftCodes3";
            this.txtGiftCodes3.Size = new System.Drawing.Size(140, 20);
            this.txtGiftCodes3.TabIndex = 30;
            // 
            // txtGiftCodes4
            // 
            this.txtGiftCodes4.Location = new System.Drawing.Point(758, 128);
            this.txtGiftCodes4.Name = "txtGiftCodes4";
            this.txtGiftCodes4.Size = new System.Drawing.Size(140, 20);
            this.txtGiftCodes4.TabIndex = 31;
            // 
            // txtIndxPayAuth1
            // 
            this.txtIndxPayAuth1.Location = new System.Drawing.Point(908, 128);
            this.txtIndxPayAuth1.Name = "txtIndxPayAuth1";
            this.txtIndxPayAuth1.Size = new System.Drawing.Size(140, 20);
            this.txtIndxPayAuth1.TabIndex = 32;
            // 
            // txtIpayCode0
            // 
            this.txtIpayCode0.Location = new System.Drawing.Point(1058, 128);
            this.txtIpayCode0.Name = "txtIpayCode0";
            this.txtIpayCode0.Size = new System.Drawing.Size(140, 20);
            this.txtIpayCode0.TabIndex = 33;
            // 
            // txtIpayCode1
            // 
            this.txtIpayCode1.Location = new System.Drawing.Point(8, 158);
            this.txtIpayCode1.Name = "txtIpayCode1";
            this.txtIpayCode1.Size = new System.Drawing.Size(140, 20);
            this.txtIpayCode1.TabIndex = 34;
            // 
            // txtIpayCode2
            // 
            this.txtIpayCode2.Location = new System.Drawing.Point(158, 158);
            this.txtIpayCode2.Name = "txtIpayCode2";
            this.txtIpayCode2.Size = new System.Drawing.Size(140, 20);
            this.txtIpayCode2.TabIndex = 35;
            // 
            // txtIpayCode3
            // 
            this.txtIpayCode3.Location = new System.Drawing.Point(308, 158);
            this.txtIpayCode3.Name = "txtIpayCode3";
            this.txtIpayCode3.Size = new System.Drawing.Size(140, 20);
            this.txtIpayCode3.TabIndex = 36;
            // 
            // txtIpayCode4
            // 
            this.txtIpayCode4.Location = new System.Drawing.Point(458, 158);
            this.txtIpayCode4.Name = "txtIpayCode4";
            this.txtIpayCode4.Size = new System.Drawing.Size(140, 20);
            this.txtIpayCode4.TabIndex = 37;
            // 
            // txtIpayCode5
            // 
            this.txtIpayCode5.Location = new System.Drawing.Point(608, 158);
            this.txtIpayCode5.Name = "txtIpayCode5";
            this.txtIpayCode5.Size = new System.Drawing.Size(140, 20);
            this.txtIpayCode5.TabIndex = 38;
            // 
            // txtIpayCode6
            // 
            this.txtIpayCode6.Location = new System.Drawing.Point(758, 158);
            this.txtIpayCode6.Name = "txtIpayCode6";
            this.txtIpayCode6.Size = new System.Drawing.Size(140, 20);
            this.txtIpayCode6.TabIndex = 39;
            // 
            // txtIpayCode7
            // 
            this.txtIpayCode7.Location = new System.Drawing.Point(908, 158);
            this.txtIpayCode7.Name = "txtIpayCode7";
            this.txtIpayCode7.Size = new System.Drawing.Size(140, 20);
            this.txtIpayCode7.TabIndex = 40;
            // 
            // txtIpayCode8
            // 
            this.txtIpayCode8.Location = new System.Drawing.Point(1058, 158);
            this.txtIpayCode8.Name = "txtIpayCode8";
            this.txtIpayCode8.Size = new System.Drawing.Size(140, 20);
            this.txtIpayCode8.TabIndex = 41;
            // 
            // txtIpayCode9
            // 
            this.txtIpayCode9.Location = new System.Drawing.Point(8, 188);
            this.txtIpayCode9.Name = "txtIpayCode9";
            this.txtIpayCode9.Size = new System.Drawing.Size(140, 20);
            this.txtIpayCode9.TabIndex = 42;
            // 
            // txtIpayCreaditTerms0
            // 
            this.txtIpayCreaditTerms0.Location = new System.Drawing.Point(158, 188);
            this.txtIpayCreaditTerms0.Name = "txtIpayCreaditTerms0";
            this.txtIpayCreaditTerms0.Size = new System.Drawing.Size(140, 20);
            this.txtIpayCreaditTerms0.TabIndex = 43;
            // 
            // txtIpayCreaditTerms1
            // 
            this.txtIpayCreaditTerms1.Location = new System.Drawing.Point(308, 188);
            this.txtIpayCreaditTerms1.Name = "txtIpayCreaditTerms1";
            this.txtIpayCreaditTerms1.Size = new System.Drawing.Size(140, 20);
            this.txtIpayCreaditTerms1.TabIndex = 44;
            // 
            // txtIpayCreaditTerms2
            // 
            this.txtIpayCreaditTerms2.Location = new System.Drawing.Point(458, 188);
            this.txtIpayCreaditTerms2.Name = "txtIpayCreaditTerms2";
            this.txtIpayCreaditTerms2.Size = new System.Drawing.Size(140, 20);
            this.txtIpayCreaditTerms2.TabIndex = 45;
            // 
            // txtIpayCreaditTerms3
            // 
            this.txtIpayCreaditTerms3.Location = new System.Drawing.Point(608, 188);
            this.txtIpayCreaditTerms3.Name = "txtIpayCreaditTerms3";
            this.txtIpayCreaditTerms3.Size = new System.Drawing.Size(140, 20);
            this.txtIpayCreaditTerms3.TabIndex = 46;
            // 
            // txtIpayCreaditTerms4
            // 
            this.txtIpayCreaditTerms4.Location = new System.Drawing.Point(758, 188);
            this.txtIpayCreaditTerms4.Name = "txtIpayCreaditTerms4";
            this.txtIpayCreaditTerms4.Size = new System.Drawing.Size(140, 20);
            this.txtIpayCreaditTerms4.TabIndex = 47;
            // 
            // txtIpayCreaditTerms5
            // 
            this.txtIpayCreaditTerms5.Location = new System.Drawing.Point(908, 188);
            this.txtIpayCreaditTerms5.Name = "txtIpayCreaditTerms5";
            this.txtIpayCreaditTerms5.Size = new System.Drawing.Size(140, 20);
            this.txtIpayCreaditTerms5.TabIndex = 48;
            // 
            // txtIpayCreaditTerms6
            // 
            this.txtIpayCreaditTerms6.Location = new System.Drawing.Point(1058, 188);
            this.txtIpayCreaditTerms6.Name = "txtIpayCreaditTerms6";
            this.txtIpayCreaditTerms6.Size = new System.Drawing.Size(140, 20);
            this.txtIpayCreaditTerms6.TabIndex = 49;
            // 
            // txtIpayCreaditTerms7
            // 
            this.txtIpayCreaditTerms7.Location = new System.Drawing.Point(8, 218);
            this.txtIpayCreaditTerms7.Name = "txtIpayCreaditTerms7";
            this.txtIpayCreaditTerms7.Size = new System.Drawing.Size(140, 20);
            this.txtIpayCreaditTerms7.TabIndex = 50;
            // 
            // txtIpayCreaditTerms8
            // 
            this.txtIpayCreaditTerms8.Location = new System.Drawing.Point(158, 218);
            this.txtIpayCreaditTerms8.Name = "txtIpayCreaditTerms8";
            this.txtIpayCreaditTerms8.Size = new System.Drawing.Size(140, 20);
            this.txtIpayCreaditTerms8.TabIndex = 51;
            // 
            // txtIpayCreaditTerms9
            // 
            this.txtIpayCreaditTerms9.Location = new System.Drawing.Point(308, 218);
            this.txtIpayCreaditTerms9.Name = "txtIpayCreaditTerms9";
            this.txtIpayCreaditTerms9.Size = new System.Drawing.Size(140, 20);
            this.txtIpayCreaditTerms9.TabIndex = 52;
            // 
            // txtIpayMoadonCheck0
            // 
            this.txtIpayMoadonCheck0.Location = new System.Drawing.Point(458, 218);
            this.txtIpayMoadonCheck0.Name = "txtIpayMoadonCheck0";
            this.txtIpayMoadonCheck0.Size = new System.Drawing.Size(140, 20);
            this.txtIpayMoadonCheck0.TabIndex = 53;
            // 
            // txtIpayMoadonCheck1
            // 
            this.txtIpayMoadonCheck1.Location = new System.Drawing.Point(608, 218);
            this.txtIpayMoadonCheck1.Name = "txtIpayMoadonCheck1";
            this.txtIpayMoadonCheck1.Size = new System.Drawing.Size(140, 20);
            this.txtIpayMoadonCheck1.TabIndex = 54;
            // 
            // txtIpayMoadonCheck2
            // 
            this.txtIpayMoadonCheck2.Location = new System.Drawing.Point(758, 218);
            this.txtIpayMoadonCheck2.Name = "txtIpayMoadonCheck2";
            this.txtIpayMoadonCheck2.Size = new System.Drawing.Size(140, 20);
            this.txtIpayMoadonCheck2.TabIndex = 55;
            // 
            // txtIpayMoadonCheck3
            // 
            this.txtIpayMoadonCheck3.Location = new System.Drawing.Point(908, 218);
            this.txtIpayMoadonCheck3.Name = "txtIpayMoadonCheck3";
            this.txtIpayMoadonCheck3.Size = new System.Drawing.Size(140, 20);
            this.txtIpayMoadonCheck3.TabIndex = 56;
            // 
            // txtIpayMoadonCheck4
            // 
            this.txtIpayMoadonCheck4.Location = new System.Drawing.Point(1058, 218);
            this.txtIpayMoadonCheck4.Name = "txtIpayMoadonCheck4";
            this.txtIpayMoadonCheck4.Size = new System.Drawing.Size(140, 20);
            this.txtIpayMoadonCheck4.TabIndex = 57;
            // 
            // txtIpayMoadonCheck5
            // 
            this.txtIpayMoadonCheck5.Location = new System.Drawing.Point(8, 248);
            this.txtIpayMoadonCheck5.Name = "txtIpayMoadonCheck5";
            this.txtIpayMoadonCheck5.Size = new System.Drawing.Size(140, 20);
            this.txtIpayMoadonCheck5.TabIndex = 58;
            // 
            // txtIpayMoadonCheck6
            // 
            this.txtIpayMoadonCheck6.Location = new System.Drawing.Point(158, 248);
            this.txtIpayMoadonCheck6.Name = "txtIpayMoadonCheck6";
            this.txtIpayMoadonCheck6.Size = new System.Drawing.Size(140, 20);
            this.txtIpayMoadonCheck6.TabIndex = 59;
            // 
            // txtIpayMoadonCheck7
            // 
            this.txtIpayMoadonCheck7.Location = new System.Drawing.Point(308, 248);
            this.txtIpayMoadonCheck7.Name = "txtIpayMoadonCheck7";
            this.txtIpayMoadonCheck7.Size = new System.Drawing.Size(140, 20);
            this.txtIpayMoadonCheck7.TabIndex = 60;
            // 
            // txtIpayMoadonCheck8
            // 
            this.txtIpayMoadonCheck8.Location = new System.Drawing.Point(458, 248);
            this.txtIpayMoadonCheck8.Name = "txtIpayMoadonCheck8";
            this.txtIpayMoadonCheck8.Size = new System.Drawing.Size(140, 20);
            this.txtIpayMoadonCheck8.TabIndex = 61;
            // 
            // txtIpayMoadonCheck9
            // 
            this.txtIpayMoadonCheck9.Location = new System.Drawing.Point(608, 248);
            this.txtIpayMoadonCheck9.Name = "txtIpayMoadonCheck9";
            this.txtIpayMoadonCheck9.Size = new System.Drawing.Size(140, 20);
            this.txtIpayMoadonCheck9.TabIndex = 62;
            // 
            // txtKeyedAuth1
            // 
            this.txtKeyedAuth1.Location = new System.Drawing.Point(758, 248);
            this.txtKeyedAuth1.Name = "txtKeyedAuth1";
            this.txtKeyedAuth1.Size = new System.Drawing.Size(140, 20);
            this.txtKeyedAuth1.TabIndex = 63;
            // 
            // txtManpik1
            // 
            this.txtManpik1.Location = new System.Drawing.Point(908, 248);
            this.txtManpik1.Name = "txtManpik1";
            this.txtManpik1.Size = new System.Drawing.Size(140, 20);
            this.txtManpik1.TabIndex = 64;
            // 
            // txtMaxNumPay1
            // 
            this.txtMaxNumPay1.Location = new System.Drawing.Point(1058, 248);
            this.txtMaxNumPay1.Name = "txtMaxNumPay1";
            this.txtMaxNumPay1.Size = new System.Drawing.Size(140, 20);
            this.txtMaxNumPay1.TabIndex = 65;
            // 
            // txtMinAmount1
            // 
            this.txtMinAmount1.Location = new System.Drawing.Point(8, 278);
            this.txtMinAmount1.Name = "txtMinAmount1";
            this.txtMinAmount1.Size = new System.Drawing.Size(140, 20);
            this.txtMinAmount1.TabIndex = 66;
            // 
            // txtMinReceiptSum1
            // 
            this.txtMinReceiptSum1.Location = new System.Drawing.Point(158, 278);
            this.txtMinReceiptSum1.Name = "txtMinReceiptSum1";
            this.txtMinReceiptSum1.Size = new System.Drawing.Size(140, 20);
            this.txtMinReceiptSum1.TabIndex = 67;
            // 
            // txtMobileAuth1
            // 
            this.txtMobileAuth1.Location = new System.Drawing.Point(308, 278);
            this.txtMobileAuth1.Name = "txtMobileAuth1";
            this.txtMobileAuth1.Size = new System.Drawing.Size(140, 20);
            this.txtMobileAuth1.TabIndex = 68;
            // 
            // txtMustAvs1
            // 
            this.txtMustAvs1.Location = new System.Drawing.Point(458, 278);
            this.txtMustAvs1.Name = "txtMustAvs1";
            this.txtMustAvs1.Size = new System.Drawing.Size(140, 20);
            this.txtMustAvs1.TabIndex = 69;
            // 
            // txtMustCvv1
            // 
            this.txtMustCvv1.Location = new System.Drawing.Point(608, 278);
            this.txtMustCvv1.Name = "txtMustCvv1";
            this.txtMustCvv1.Size = new System.Drawing.Size(140, 20);
            this.txtMustCvv1.TabIndex = 70;
            // 
            // txtMustTz
            // 
            this.txtMustTz.Location = new System.Drawing.Point(758, 278);
            this.txtMustTz.Name = "txtMustTz";
            this.txtMustTz.Size = new System.Drawing.Size(140, 20);
            this.txtMustTz.TabIndex = 71;
            // 
            // txtNoInqTransac
            // 
            this.txtNoInqTransac.Location = new System.Drawing.Point(908, 278);
            this.txtNoInqTransac.Name = "txtNoInqTransac";
            this.txtNoInqTransac.Size = new System.Drawing.Size(140, 20);
            this.txtNoInqTransac.TabIndex = 72;
            // 
            // txtNoPauseOverFloor1
            // 
            this.txtNoPauseOverFloor1.Location = new System.Drawing.Point(1058, 278);
            this.txtNoPauseOverFloor1.Name = "txtNoPauseOverFloor1";
            this.txtNoPauseOverFloor1.Size = new System.Drawing.Size(140, 20);
            this.txtNoPauseOverFloor1.TabIndex = 73;
            // 
            // txtNoTranLog1
            // 
            this.txtNoTranLog1.Location = new System.Drawing.Point(8, 308);
            this.txtNoTranLog1.Name = "txtNoTranLog1";
            this.txtNoTranLog1.Size = new System.Drawing.Size(140, 20);
            this.txtNoTranLog1.TabIndex = 74;
            // 
            // txtOfferAuth1
            // 
            this.txtOfferAuth1.Location = new System.Drawing.Point(158, 308);
            this.txtOfferAuth1.Name = "txtOfferAuth1";
            this.txtOfferAuth1.Size = new System.Drawing.Size(140, 20);
            this.txtOfferAuth1.TabIndex = 75;
            // 
            // txtOnlineOnlyBrand1
            // 
            this.txtOnlineOnlyBrand1.Location = new System.Drawing.Point(308, 308);
            this.txtOnlineOnlyBrand1.Name = "txtOnlineOnlyBrand1";
            this.txtOnlineOnlyBrand1.Size = new System.Drawing.Size(140, 20);
            this.txtOnlineOnlyBrand1.TabIndex = 76;
            // 
            // txtParmUpdDate1
            // 
            this.txtParmUpdDate1.Location = new System.Drawing.Point(458, 308);
            this.txtParmUpdDate1.Name = "txtParmUpdDate1";
            this.txtParmUpdDate1.Size = new System.Drawing.Size(140, 20);
            this.txtParmUpdDate1.TabIndex = 77;
            // 
            // txtPaymentAuth1
            // 
            this.txtPaymentAuth1.Location = new System.Drawing.Point(608, 308);
            this.txtPaymentAuth1.Name = "txtPaymentAuth1";
            this.txtPaymentAuth1.Size = new System.Drawing.Size(140, 20);
            this.txtPaymentAuth1.TabIndex = 78;
            // 
            // txtPhoneAuth1
            // 
            this.txtPhoneAuth1.Location = new System.Drawing.Point(758, 308);
            this.txtPhoneAuth1.Name = "txtPhoneAuth1";
            this.txtPhoneAuth1.Size = new System.Drawing.Size(140, 20);
            this.txtPhoneAuth1.TabIndex = 79;
            // 
            // txtRagilAuth1
            // 
            this.txtRagilAuth1.Location = new System.Drawing.Point(908, 308);
            this.txtRagilAuth1.Name = "txtRagilAuth1";
            this.txtRagilAuth1.Size = new System.Drawing.Size(140, 20);
            this.txtRagilAuth1.TabIndex = 80;
            // 
            // txtReceipt1
            // 
            this.txtReceipt1.Location = new System.Drawing.Point(1058, 308);
            this.txtReceipt1.Name = "txtReceipt1";
            this.txtReceipt1.Size = new System.Drawing.Size(140, 20);
            this.txtReceipt1.TabIndex = 81;
            // 
            // txtRecurrentAuth1
            // 
            this.txtRecurrentAuth1.Location = new System.Drawing.Point(8, 338);
            this.txtRecurrentAuth1.Name = "txtRecurrentAuth1";
            this.txtRecurrentAuth1.Size = new System.Drawing.Size(140, 20);
            this.txtRecurrentAuth1.TabIndex = 82;
            // 
            // txtRefundAuth1
            // 
            this.txtRefundAuth1.Location = new System.Drawing.Point(158, 338);
            this.txtRefundAuth1.Name = "txtRefundAuth1";
            this.txtRefundAuth1.Size = new System.Drawing.Size(140, 20);
            this.txtRefundAuth1.TabIndex = 83;
            // 
            // txtServiceCode587
            // 
            this.txtServiceCode587.Location = new System.Drawing.Point(308, 338);
            this.txtServiceCode587.Name = "txtServiceCode587";
            this.txtServiceCode587.Size = new System.Drawing.Size(140, 20);
            this.txtServiceCode587.TabIndex = 84;
            // 
            // txtSmallAmountInq1
            // 
            this.txtSmallAmountInq1.Location = new System.Drawing.Point(458, 338);
            this.txtSmallAmountInq1.Name = "txtSmallAmountInq1";
            this.txtSmallAmountInq1.Size = new System.Drawing.Size(140, 20);
            this.txtSmallAmountInq1.TabIndex = 85;
            // 
            // txtSolek1
            // 
            this.txtSolek1.Location = new System.Drawing.Point(608, 338);
            this.txtSolek1.Name = "txtSolek1";
            this.txtSolek1.Size = new System.Drawing.Size(140, 20);
            this.txtSolek1.TabIndex = 86;
            // 
            // txtSug2Auth1
            // 
            this.txtSug2Auth1.Location = new System.Drawing.Point(758, 338);
            this.txtSug2Auth1.Name = "txtSug2Auth1";
            this.txtSug2Auth1.Size = new System.Drawing.Size(140, 20);
            this.txtSug2Auth1.TabIndex = 87;
            // 
            // txtTelephonCompany1
            // 
            this.txtTelephonCompany1.Location = new System.Drawing.Point(908, 338);
            this.txtTelephonCompany1.Name = "txtTelephonCompany1";
            this.txtTelephonCompany1.Size = new System.Drawing.Size(140, 20);
            this.txtTelephonCompany1.TabIndex = 88;
            // 
            // txtTipAuth1
            // 
            this.txtTipAuth1.Location = new System.Drawing.Point(1058, 338);
            this.txtTipAuth1.Name = "txtTipAuth1";
            this.txtTipAuth1.Size = new System.Drawing.Size(140, 20);
            this.txtTipAuth1.TabIndex = 89;
            // 
            // txtTopUpAuth1
            // 
            this.txtTopUpAuth1.Location = new System.Drawing.Point(8, 368);
            this.txtTopUpAuth1.Name = "txtTopUpAuth1";
            this.txtTopUpAuth1.Size = new System.Drawing.Size(140, 20);
            this.txtTopUpAuth1.TabIndex = 90;
            // 
            // txtTopUpUnits1
            // 
            this.txtTopUpUnits1.Location = new System.Drawing.Point(158, 368);
            this.txtTopUpUnits1.Name = "txtTopUpUnits1";
            this.txtTopUpUnits1.Size = new System.Drawing.Size(140, 20);
            this.txtTopUpUnits1.TabIndex = 91;
            // 
            // txtUFL1
            // 
            this.txtUFL1.Location = new System.Drawing.Point(308, 368);
            this.txtUFL1.Name = "txtUFL1";
            this.txtUFL1.Size = new System.Drawing.Size(140, 20);
            this.txtUFL1.TabIndex = 92;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.btnAdd2);
            this.tabPage2.Controls.Add(this.btnCancelAdd2);
            this.tabPage2.Controls.Add(this.btnFor2);
            this.tabPage2.Controls.Add(this.btnPrev2);
            this.tabPage2.Controls.Add(this.btnSave2);
            this.tabPage2.Controls.Add(this.comboBox2);
            this.tabPage2.Controls.Add(this.lblMoreData2);
            this.tabPage2.Controls.Add(this.lblMsgSeg2);
            this.tabPage2.Controls.Add(this.lblNumEntries2);
            this.tabPage2.Controls.Add(this.lblReason2);
            this.tabPage2.Controls.Add(this.txtAddOnParam);
            this.tabPage2.Controls.Add(this.txtBrand2);
            this.tabPage2.Controls.Add(this.txtCashAuth2);
            this.tabPage2.Controls.Add(this.txtCashBackAuth2);
            this.tabPage2.Controls.Add(this.txtCompRetailerNum2);
            this.tabPage2.Controls.Add(this.txtContectlessMinReceiptSum2);
            this.tabPage2.Controls.Add(this.txtCreditAuth);
            this.tabPage2.Controls.Add(this.txtCreditMinNoPay);
            this.tabPage2.Controls.Add(this.txtDebitImmAuth);
            this.tabPage2.Controls.Add(this.txtFloorLimit2);
            this.tabPage2.Controls.Add(this.txtFloorMethod);
            this.tabPage2.Controls.Add(this.txtForeignCurr2);
            this.tabPage2.Controls.Add(this.txtFrequency2);
            this.tabPage2.Controls.Add(this.txtIndxPayAuth);
            this.tabPage2.Controls.Add(this.txtKeyedAuth2);
            this.tabPage2.Controls.Add(this.txtMaxNoPay);
            this.tabPage2.Controls.Add(this.txtMinAmount);
            this.tabPage2.Controls.Add(this.txtMinReceiptSum);
            this.tabPage2.Controls.Add(this.txtMobileAuth);
            this.tabPage2.Controls.Add(this.txtMustAvs2);
            this.tabPage2.Controls.Add(this.txtMustCvv2);
            this.tabPage2.Controls.Add(this.txtNoPauseOverFloor2);
            this.tabPage2.Controls.Add(this.txtNoTranLog);
            this.tabPage2.Controls.Add(this.txtNoTransacInq2);
            this.tabPage2.Controls.Add(this.txtNumPaymentAuth2);
            this.tabPage2.Controls.Add(this.txtParmTouristDate2);
            this.tabPage2.Controls.Add(this.txtPhoneAuth2);
            this.tabPage2.Controls.Add(this.txtReceipt2);
            this.tabPage2.Controls.Add(this.txtRefundAuth2);
            this.tabPage2.Controls.Add(this.txtSmallAmountInq2);
            this.tabPage2.Controls.Add(this.txtSolek2);
            this.tabPage2.Controls.Add(this.txtSpecialRefundAuth2);
            this.tabPage2.Controls.Add(this.txtStndOrdrAuth2);
            this.tabPage2.Controls.Add(this.txtTelephonCompany2);
            this.tabPage2.Controls.Add(this.txtTipAuth2);
            this.tabPage2.Controls.Add(this.txtTopUpAuth2);
            this.tabPage2.Controls.Add(this.txtTopUpUnit);
            this.tabPage2.Controls.Add(this.txtUFL2);
            this.tabPage2.AutoScroll = true;
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1256, 655);
            this.tabPage2.TabIndex = 2;
            this.tabPage2.Text = "1004 Tourist card parameters";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // btnAdd2
            // 
            this.btnAdd2.Location = new System.Drawing.Point(8, 8);
            this.btnAdd2.Name = "btnAdd2";
            this.btnAdd2.Size = new System.Drawing.Size(75, 23);
            this.btnAdd2.TabIndex = 0;
            this.btnAdd2.Text = "Add";
            this.btnAdd2.UseVisualStyleBackColor = true;
            this.btnAdd2.Click += new System.EventHandler(this.btnAdd2_Click);
            // 
            // btnCancelAdd2
            // 
            this.btnCancelAdd2.Location = new System.Drawing.Point(158, 8);
            this.btnCancelAdd2.Name = "btnCancelAdd2";
            this.btnCancelAdd2.Size = new System.Drawing.Size(75, 23);
            this.btnCancelAdd2.TabIndex = 1;
            this.btnCancelAdd2.Text = "Cancel";
            this.btnCancelAdd2.UseVisualStyleBackColor = true;
            this.btnCancelAdd2.Click += new System.EventHandler(this.btnCancelAdd2_Click);
            // 
            // btnFor2
            // 
            this.btnFor2.Location = new System.Drawing.Point(308, 8);
            this.btnFor2.Name = "btnFor2";
            this.btnFor2.Size = new System.Drawing.Size(75, 23);
            this.btnFor2.TabIndex = 2;
            this.btnFor2.Text = ">";
            this.btnFor2.UseVisualStyleBackColor = true;
            this.btnFor2.Click += new System.EventHandler(this.btnFor2_Click);
            // 
            // btnPrev2
            // 
            this.btnPrev2.Location = new System.Drawing.Point(458, 8);
            this.btnPrev2.Name = "btnPrev2";
            this.btnPrev2.Size = new System.Drawing.Size(75, 23);
            this.btnPrev2.TabIndex = 3;
            this.btnPrev2.Text = "<";
            this.btnPrev2.UseVisualStyleBackColor = true;
            this.btnPrev2.Click += new System.EventHandler(this.btnPrev2_Click);
            // 
            // btnSave2
            // 
            this.btnSave2.Location = new System.Drawing.Point(608, 8);
            this.btnSave2.Name = "btnSave2";
            this.btnSave2.Size = new System.Drawing.Size(75, 23);
            this.btnSave2.TabIndex = 4;
            this.btnSave2.Text = "Save";
            this.btnSave2.UseVisualStyleBackColor = true;
            this.btnSave2.Click += new System.EventHandler(this.btnSave2_Click);
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.Location = new System.Drawing.Point(758, 8);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(121, 21);
            this.comboBox2.TabIndex = 5;
            this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // lblMoreData2
            // 
            this.lblMoreData2.AutoSize = true;
            this.lblMoreData2.Location = new System.Drawing.Point(908, 8);
            this.lblMoreData2.Name = "lblMoreData2";
            this.lblMoreData2.Size = new System.Drawing.Size(0, 13);
            this.lblMoreData2.TabIndex = 6;
            this.lblMoreData2.Text = "";
            // 
            // lblMsgSeg2
            // 
            this.lblMsgSeg2.AutoSize = true;
            this.lblMsgSeg2.Location = new System.Drawing.Point(1058, 8);
            this.lblMsgSeg2.Name = "lblMsgSeg2";
            this.lblMsgSeg2.Size = new System.Drawing.Size(0, 13);
            this.lblMsgSeg2.TabIndex = 7;
            this.lblMsgSeg2.Text = "";
            // 
            // lblNumEntries2
            // 
            this.lblNumEntries2.AutoSize = true;
            this.lblNumEntries2.Location = new System.Drawing.Point(8, 38);
            this.lblNumEntries2.Name = "lblNumEntries2";
            this.lblNumEntries2.Size = new System.Drawing.Size(0, 13);
            this.lblNumEntries2.TabIndex = 8;
            this.lblNumEntries2.Text = "";
            // 
            // lblReason2
            // 
            this.lblReason2.AutoSize = true;
            this.lblReason2.Location = new System.Drawing.Point(158, 38);
            this.lblReason2.Name = "lblReason2";
            this.lblReason2.Size = new System.Drawing.Size(0, 13);
            this.lblReason2.TabIndex = 9;
            this.lblReason2.Text = "";
            // 
            // txtAddOnParam
            // 
            this.txtAddOnParam.Location = new System.Drawing.Point(8, 68);
            this.txtAddOnParam.Name = "txtAddOnParam";
            this.txtAddOnParam.Size = new System.Drawing.Size(140, 20);
            this.txtAddOnParam.TabIndex = 10;
            // 
            // txtBrand2
            // 
            this.txtBrand2.Location = new System.Drawing.Point(158, 68);
            this.txtBrand2.Name = "txtBrand2";
            this.txtBrand2.Size = new System.Drawing.Size(140, 20);
            this.txtBrand2.TabIndex = 11;
            // 
            // txtCashAuth2
            // 
            this.txtCashAuth2.Location = new System.Drawing.Point(308, 68);
            this.txtCashAuth2.Name = "txtCashAuth2";
            this.txtCashAuth2.Size = new System.Drawing.Size(140, 20);
            this.txtCashAuth2.TabIndex = 12;
            // 
            // txtCashBackAuth2
            // 
            this.txtCashBackAuth2.Location = new System.Drawing.Point(458, 68);
            this.txtCashBackAuth2.Name = "txtCashBackAuth2";
            this.txtCashBackAuth2.Size = new System.Drawing.Size(140, 20);
            this.txtCashBackAuth2.TabIndex = 13;
            // 
            // txtCompRetailerNum2
            // 
            this.txtCompRetailerNum2.Location = new System.Drawing.Point(608, 68);
            this.txtCompRetailerNum2.Name = "txtCompRetailerNum2";
            this.txtCompRetailerNum2.Size = new System.Drawing.Size(140, 20);
            this.txtCompRetailerNum2.TabIndex = 14;
            // 
            // txtContectlessMinReceiptSum2
            // 
            this.txtContectlessMinReceiptSum2.Location = new System.Drawing.Point(758, 68);
            this.txtContectlessMinReceiptSum2.Name = "txtContectlessMinReceiptSum2";
            this.txtContectlessMinReceiptSum2.Size = new System.Drawing.Size(140, 20);
            this.txtContectlessMinReceiptSum2.TabIndex = 15;
            // 
            // txtCreditAuth
            // 
            this.txtCreditAuth.Location = new System.Drawing.Point(908, 68);
            this.txtCreditAuth.Name = "txtCreditAuth";
            this.txtCreditAuth.Size = new System.Drawing.Size(140, 20);
            this.txtCreditAuth.TabIndex = 16;
            // 
            // txtCreditMinNoPay
            // 
            this.txtCreditMinNoPay.Location = new System.Drawing.Point(1058, 68);
            this.txtCreditMinNoPay.Name = "txtCreditMinNoPay";
            this.txtCreditMinNoPay.Size = new System.Drawing.Size(140, 20);
            this.txtCreditMinNoPay.TabIndex = 17;
            // 
            // txtDebitImmAuth
            // 
            this.txtDebitImmAuth.Location = new System.Drawing.Point(8, 98);
            this.txtDebitImmAuth.Name = "txtDebitImmAuth";
            this.txtDebitImmAuth.Size = new System.Drawing.Size(140, 20);
            this.txtDebitImmAuth.TabIndex = 18;
            // 
            // txtFloorLimit2
            // 
            this.txtFloorLimit2.Location = new System.Drawing.Point(158, 98);
            this.txtFloorLimit2.Name = "txtFloorLimit2";
            this.txtFloorLimit2.Size = new System.Drawing.Size(140, 20);
            this.txtFloorLimit2.TabIndex = 19;
            // 
            // txtFloorMethod
            // 
            this.txtFloorMethod.Location = new System.Drawing.Point(308, 98);
            this.txtFloorMethod.Name = "txtFloorMethod";
            this.txtFloorMethod.Size = new System.Drawing.Size(140, 20);
            this.txtFloorMethod.TabIndex = 20;
            // 
            // txtForeignCurr2
            // 
            this.txtForeignCurr2.Location = new System.Drawing.Point(458, 98);
            this.txtForeignCurr2.Name = "txtForeignCurr2";
            this.txtForeignCurr2.Size = new System.Drawing.Size(140, 20);
            this.txtForeignCurr2.TabIndex = 21;
            // 
            // txtFrequency2
            // 
            this.txtFrequency2.Location = new System.Drawing.Point(608, 98);
            this.txtFrequency2.Name = "txtFrequency2";
            this.txtFrequency2.Size = new System.Drawing.Size(140, 20);
            this.txtFrequency2.TabIndex = 22;
            // 
            // txtIndxPayAuth
            // 
            this.txtIndxPayAuth.Location = new System.Drawing.Point(758, 98);
            this.txtIndxPayAuth.Name = "txtIndxPayAuth";
            this.txtIndxPayAuth.Size = new System.Drawing.Size(140, 20);
            this.txtIndxPayAuth.TabIndex = 23;
            // 
            // txtKeyedAuth2
            // 
            this.txtKeyedAuth2.Location = new System.Drawing.Point(908, 98);
            this.txtKeyedAuth2.Name = "txtKeyedAuth2";
            this.txtKeyedAuth2.Size = new System.Drawing.Size(140, 20);
            this.txtKeyedAuth2.TabIndex = 24;
            // 
            // txtMaxNoPay
            // 
            this.txtMaxNoPay.Location = new System.Drawing.Point(1058, 98);
            this.txtMaxNoPay.Name = "txtMaxNoPay";
            this.txtMaxNoPay.Size = new System.Drawing.Size(140, 20);
            this.txtMaxNoPay.TabIndex = 25;
            // 
            // txtMinAmount
            // 
            this.txtMinAmount.Location = new System.Drawing.Point(8, 128);
            this.txtMinAmount.Name = "txtMinAmount";
            this.txtMinAmount.Size = new System.Drawing.Size(140, 20);
            this.txtMinAmount.TabIndex = 26;
            // 
            // txtMinReceiptSum
            // 
            this.txtMinReceiptSum.Location = new System.Drawing.Point(158, 128);
            this.txtMinReceiptSum.Name = "txtMinReceiptSum";
            this.txtMinReceiptSum.Size = new System.Drawing.Size(140, 20);
            this.txtMinReceiptSum.TabIndex = 27;
            // 
            // txtMobileAuth
            // 
            this.txtMobileAuth.Location = new System.Drawing.Point(308, 128);
            this.txtMobileAuth.Name = "txtMobileAuth";
            this.txtMobileAuth.Size = new System.Drawing.Size(140, 20);
            this.txtMobileAuth.TabIndex = 28;
            // 
            // txtMustAvs2
            // 
            this.txtMustAvs2.Location = new System.Drawing.Point(458, 128);
            this.txtMustAvs2.Name = "txtMustAvs2";
            this.txtMustAvs2.Size = new System.Drawing.Size(140, 20);
            this.txtMustAvs2.TabIndex = 29;
            // 
            // txtMustCvv2
            // 
            this.txtMustCvv2.Location = new System.Drawing.Point(608, 128);
            this.txtMustCvv2.Name = "txtMustCvv2";
            this.txtMustCvv2.Size = new System.Drawing.Size(140, 20);
            this.txtMustCvv2.TabIndex = 30;
            // 
            // txtNoPauseOverFloor2
            // 
            this.txtNoPauseOverFloor2.Location = new System.Drawing.Point(758, 128);
            this.txtNoPauseOverFloor2.Name = "txtNoPauseOverFloor2";
            this.txtNoPauseOverFloor2.Size = new System.Drawing.Size(140, 20);
            this.txtNoPauseOverFloor2.TabIndex = 31;
            // 
            // txtNoTranLog
            // 
            this.txtNoTranLog.Location = new System.Drawing.Point(908, 128);
            this.txtNoTranLog.Name = "txtNoTranLog";
            this.txtNoTranLog.Size = new System.Drawing.Size(140, 20);
            this.txtNoTranLog.TabIndex = 32;
            // 
            // txtNoTransacInq2
            // 
            this.txtNoTransacInq2.Location = new System.Drawing.Point(1058, 128);
            this.txtNoTransacInq2.Name = "txtNoTransacInq2";
            this.txtNoTransacInq2.Size = new System.Drawing.Size(140, 20);
            this.txtNoTransacInq2.TabIndex = 33;
            // 
            // txtNumPaymentAuth2
            // 
            this.txtNumPaymentAuth2.Location = new System.Drawing.Point(8, 158);
            this.txtNumPaymentAuth2.Name = "txtNumPaymentAuth2";
            this.txtNumPaymentAuth2.Size = new System.Drawing.Size(140, 20);
            this.txtNumPaymentAuth2.TabIndex = 34;
            // 
            // txtParmTouristDate2
            // 
            this.txtParmTouristDate2.Location = new System.Drawing.Point(158, 158);
            this.txtParmTouristDate2.Name = "txtParmTouristDate2";
            this.txtParmTouristDate2.Size = new System.Drawing.Size(140, 20);
            this.txtParmTouristDate2.TabIndex = 35;
            // 
            // txtPhoneAuth2
            // 
            this.txtPhoneAuth2.Location = new System.Drawing.Point(308, 158);
            this.txtPhoneAuth2.Name = "txtPhoneAuth2";
            this.txtPhoneAuth2.Size = new System.Drawing.Size(140, 20);
            this.txtPhoneAuth2.TabIndex = 36;
            // 
            // txtReceipt2
            // 
            this.txtReceipt2.Location = new System.Drawing.Point(458, 158);
            this.txtReceipt2.Name = "txtReceipt2";
            this.txtReceipt2.Size = new System.Drawing.Size(140, 20);
            this.txtReceipt2.TabIndex = 37;
            // 
            // txtRefundAuth2
            // 
            this.txtRefundAuth2.Location = new System.Drawing.Point(608, 158);
            this.txtRefundAuth2.Name = "txtRefundAuth2";
            this.txtRefundAuth2.Size = new System.Drawing.Size(140, 20);
            this.txtRefundAuth2.TabIndex = 38;
            // 
            // txtSmallAmountInq2
            // 
            this.txtSmallAmountInq2.Location = new System.Drawing.Point(758, 158);
            this.txtSmallAmountInq2.Name = "txtSmallAmountInq2";
            this.txtSmallAmountInq2.Size = new System.Drawing.Size(140, 20);
            this.txtSmallAmountInq2.TabIndex = 39;
            // 
            // txtSolek2
            // 
            this.txtSolek2.Location = new System.Drawing.Point(908, 158);
            this.txtSolek2.Name = "txtSolek2";
            this.txtSolek2.Size = new System.Drawing.Size(140, 20);
            this.txtSolek2.TabIndex = 40;
            // 
            // txtSpecialRefundAuth2
            // 
            this.txtSpecialRefundAuth2.Location = new System.Drawing.Point(1058, 158);
            this.txtSpecialRefundAuth2.Name = "txtSpecialRefundAuth2";
            this.txtSpecialRefundAuth2.Size = new System.Drawing.Size(140, 20);
            this.txtSpecialRefundAuth2.TabIndex = 41;
            // 
            // txtStndOrdrAuth2
            // 
            this.txtStndOrdrAuth2.Location = new System.Drawing.Point(8, 188);
            this.txtStndOrdrAuth2.Name = "txtStndOrdrAuth2";
            this.txtStndOrdrAuth2.Size = new System.Drawing.Size(140, 20);
            this.txtStndOrdrAuth2.TabIndex = 42;
            // 
            // txtTelephonCompany2
            // 
            this.txtTelephonCompany2.Location = new System.Drawing.Point(158, 188);
            this.txtTelephonCompany2.Name = "txtTelephonCompany2";
            this.txtTelephonCompany2.Size = new System.Drawing.Size(140, 20);
            this.txtTelephonCompany2.TabIndex = 43;
            // 
            // txtTipAuth2
            // 
            this.txtTipAuth2.Location = new System.Drawing.Point(308, 188);
            this.txtTipAuth2.Name = "txtTipAuth2";
            this.txtTipAuth2.Size = new System.Drawing.Size(140, 20);
            this.txtTipAuth2.TabIndex = 44;
            // 
            // txtTopUpAuth2
            // 
            this.txtTopUpAuth2.Location = new System.Drawing.Point(458, 188);
            this.txtTopUpAuth2.Name = "txtTopUpAuth2";
            this.txtTopUpAuth2.Size = new System.Drawing.Size(140, 20);
            this.txtTopUpAuth2.TabIndex = 45;
            // 
            // txtTopUpUnit
            // 
            this.txtTopUpUnit.Location = new System.Drawing.Point(608, 188);
            this.txtTopUpUnit.Name = "txtTopUpUnit";
            this.txtTopUpUnit.Size = new System.Drawing.Size(140, 20);
            this.txtTopUpUnit.TabIndex = 46;
            // 
            // txtUFL2
            // 
            this.txtUFL2.Location = new System.Drawing.Point(758, 188);
            this.txtUFL2.Name = "txtUFL2";
            this.txtUFL2.Size = new System.Drawing.Size(140, 20);
            this.txtUFL2.TabIndex = 47;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.btnSave3);
            this.tabPage3.Controls.Add(this.lblMoreData3);
            this.tabPage3.Controls.Add(this.lblMsgSeq3);
            this.tabPage3.Controls.Add(this.lblReason3);
            this.tabPage3.Controls.Add(this.txtAshTermType3);
            this.tabPage3.Controls.Add(this.txtAttempts3);
            this.tabPage3.Controls.Add(this.txtCatLevelParam3);
            this.tabPage3.Controls.Add(this.txtDaysNoNeg3);
            this.tabPage3.Controls.Add(this.txtDaysNoTransac3);
            this.tabPage3.Controls.Add(this.txtDownloadUp3);
            this.tabPage3.Controls.Add(this.txtEncode3);
            this.tabPage3.Controls.Add(this.txtHour3);
            this.tabPage3.Controls.Add(this.txtMaxContactlessAmount_USD3);
            this.tabPage3.Controls.Add(this.txtMaxContactlessAmountNIS3);
            this.tabPage3.Controls.Add(this.txtMin3);
            this.tabPage3.Controls.Add(this.txtNeedTrace3);
            this.tabPage3.Controls.Add(this.txtNoOfcConnection3);
            this.tabPage3.Controls.Add(this.txtNumNegNotValid3);
            this.tabPage3.Controls.Add(this.txtNumOfNegRecords3);
            this.tabPage3.Controls.Add(this.txtParmTermDate3);
            this.tabPage3.Controls.Add(this.txtPpStatus);
            this.tabPage3.Controls.Add(this.txtRavSapakMutav3);
            this.tabPage3.Controls.Add(this.txtTelephon1_3);
            this.tabPage3.Controls.Add(this.txtTelephonNumber2_3);
            this.tabPage3.Controls.Add(this.txtTelephonZone1_3);
            this.tabPage3.Controls.Add(this.txtTelephonZone2_3);
            this.tabPage3.Controls.Add(this.txtTerminalName3);
            this.tabPage3.Controls.Add(this.txtUsageNumber3);
            this.tabPage3.Controls.Add(this.txtWait3);
            this.tabPage3.AutoScroll = true;
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(1256, 655);
            this.tabPage3.TabIndex = 3;
            this.tabPage3.Text = "General parameters";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // btnSave3
            // 
            this.btnSave3.Location = new System.Drawing.Point(8, 8);
            this.btnSave3.Name = "btnSave3";
            this.btnSave3.Size = new System.Drawing.Size(75, 23);
            this.btnSave3.TabIndex = 0;
            this.btnSave3.Text = "Save";
            this.btnSave3.UseVisualStyleBackColor = true;
            this.btnSave3.Click += new System.EventHandler(this.btnSave3_Click);
            // 
            // lblMoreData3
            // 
            this.lblMoreData3.AutoSize = true;
            this.lblMoreData3.Location = new System.Drawing.Point(158, 8);
            this.lblMoreData3.Name = "lblMoreData3";
            this.lblMoreData3.Size = new System.Drawing.Size(0, 13);
            this.lblMoreData3.TabIndex = 1;
            this.lblMoreData3.Text = "";
            // 
            // lblMsgSeq3
            // 
            this.lblMsgSeq3.AutoSize = true;
            this.lblMsgSeq3.Location = new System.Drawing.Point(308, 8);
            this.lblMsgSeq3.Name = "lblMsgSeq3";
            this.lblMsgSeq3.Size = new System.Drawing.Size(0, 13);
            this.lblMsgSeq3.TabIndex = 2;
            this.lblMsgSeq3.Text = "";
            // 
            // lblReason3
            // 
            this.lblReason3.AutoSize = true;
            this.lblReason3.Location = new System.Drawing.Point(458, 8);
            this.lblReason3.Name = "lblReason3";
            this.lblReason3.Size = new System.Drawing.Size(0, 13);
            this.lblReason3.TabIndex = 3;
            this.lblReason3.Text = "";
            // 
            // txtAshTermType3
            // 
            this.txtAshTermType3.Location = new System.Drawing.Point(8, 38);
            this.txtAshTermType3.Name = "txtAshTermType3";
            this.txtAshTermType3.Size = new System.Drawing.Size(140, 20);
            this.txtAshTermType3.TabIndex = 4;
            // 
            // txtAttempts3
            // 
            this.txtAttempts3.Location = new System.Drawing.Point(158, 38);
            this.txtAttempts3.Name = "txtAttempts3";
            this.txtAttempts3.Size = new System.Drawing.Size(140, 20);
            this.txtAttempts3.TabIndex = 5;
            // 
            // txtCatLevelParam3
            // 
            this.txtCatLevelParam3.Location = new System.Drawing.Point(308, 38);
            this.txtCatLevelParam3.Name = "txtCatLevelParam3";
            this.txtCatLevelParam3.Size = new System.Drawing.Size(140, 20);
            this.txtCatLevelParam3.TabIndex = 6;
            // 
            // txtDaysNoNeg3
            // 
            this.txtDaysNoNeg3.Location = new System.Drawing.Point(458, 38);
            this.txtDaysNoNeg3.Name = "txtDaysNoNeg3";
            this.txtDaysNoNeg3.Size = new System.Drawing.Size(140, 20);
            this.txtDaysNoNeg3.TabIndex = 7;
            // 
            // txtDaysNoTransac3
            // 
            this.txtDaysNoTransac3.Location = new System.Drawing.Point(608, 38);
            this.txtDaysNoTransac3.Name = "txtDaysNoTransac3";
            this.txtDaysNoTransac3.Size = new System.Drawing.Size(140, 20);
            this.txtDaysNoTransac3.TabIndex = 8;
            // 
            // txtDownloadUp3
            // 
            this.txtDownloadUp3.Location = new System.Drawing.Point(758, 38);
            this.txtDownloadUp3.Name = "txtDownloadUp3";
            this.txtDownloadUp3.Size = new System.Drawing.Size(140, 20);
            this.txtDownloadUp3.TabIndex = 9;
            // 
            // txtEncode3
            // 
            this.txtEncode3.Location = new System.Drawing.Point(908, 38);
            this.txtEncode3.Name = "txtEncode3";
            this.txtEncode3.Size = new System.Drawing.Size(140, 20);
            this.txtEncode3.TabIndex = 10;
            // 
            // txtHour3
            // 
            this.txtHour3.Location = new System.Drawing.Point(1058, 38);
            this.txtHour3.Name = "txtHour3";
            this.txtHour3.Size = new System.Drawing.Size(140, 20);
            this.txtHour3.TabIndex = 11;
            // 
            // txtMaxContactlessAmount_USD3
            // 
            this.txtMaxContactlessAmount_USD3.Location = new System.Drawing.Point(8, 68);
            this.txtMaxContactlessAmount_USD3.Name = "txtMaxContactlessAmount_USD3";
            this.txtMaxContactlessAmount_USD3.Size = new System.Drawing.Size(140, 20);
            this.txtMaxContactlessAmount_USD3.TabIndex = 12;
            // 
            // txtMaxContactlessAmountNIS3
            // 
            this.txtMaxContactlessAmountNIS3.Location = new System.Drawing.Point(158, 68);
            this.txtMaxContactlessAmountNIS3.Name = "txtMaxContactlessAmountNIS3";
            this.txtMaxContactlessAmountNIS3.Size = new System.Drawing.Size(140, 20);
            this.txtMaxContactlessAmountNIS3.TabIndex = 13;
            // 
            // txtMin3
            // 
            this.txtMin3.Location = new System.Drawing.Point(308, 68);
            this.txtMin3.Name = "txtMin3";
            this.txtMin3.Size = new System.Drawing.Size(140, 20);
            this.txtMin3.TabIndex = 14;
            // 
            // txtNeedTrace3
            // 
            this.txtNeedTrace3.Location = new System.Drawing.Point(458, 68);
            this.txtNeedTrace3.Name = "txtNeedTrace3";
            this.txtNeedTrace3.Size = new System.Drawing.Size(140, 20);
            this.txtNeedTrace3.TabIndex = 15;
            // 
            // txtNoOfcConnection3
            // 
            this.txtNoOfcConnection3.Location = new System.Drawing.Point(608, 68);
            this.txtNoOfcConnection3.Name = "txtNoOfcConnection3";
            this.txtNoOfcConnection3.Size = new System.Drawing.Size(140, 20);
            this.txtNoOfcConnection3.TabIndex = 16;
            // 
            // txtNumNegNotValid3
            // 
            this.txtNumNegNotValid3.Location = new System.Drawing.Point(758, 68);
            this.txtNumNegNotValid3.Name = "txtNumNegNotValid3";
            this.txtNumNegNotValid3.Size = new System.Drawing.Size(140, 20);
            this.txtNumNegNotValid3.TabIndex = 17;
            // 
            // txtNumOfNegRecords3
            // 
            this.txtNumOfNegRecords3.Location = new System.Drawing.Point(908, 68);
            this.txtNumOfNegRecords3.Name = "txtNumOfNegRecords3";
            this.txtNumOfNegRecords3.Size = new System.Drawing.Size(140, 20);
            this.txtNumOfNegRecords3.TabIndex = 18;
            // 
            // txtParmTermDate3
            // 
            this.txtParmTermDate3.Location = new System.Drawing.Point(1058, 68);
            this.txtParmTermDate3.Name = "txtParmTermDate3";
            this.txtParmTermDate3.Size = new System.Drawing.Size(140, 20);
            this.txtParmTermDate3.TabIndex = 19;
            // 
            // txtPpStatus
            // 
            this.txtPpStatus.Location = new System.Drawing.Point(8, 98);
            this.txtPpStatus.Name = "txtPpStatus";
            this.txtPpStatus.Size = new System.Drawing.Size(140, 20);
            this.txtPpStatus.TabIndex = 20;
            // 
            // txtRavSapakMutav3
            // 
            this.txtRavSapakMutav3.Location = new System.Drawing.Point(158, 98);
            this.txtRavSapakMutav3.Name = "txtRavSapakMutav3";
            this.txtRavSapakMutav3.Size = new System.Drawing.Size(140, 20);
            this.txtRavSapakMutav3.TabIndex = 21;
            // 
            // txtTelephon1_3
            // 
            this.txtTelephon1_3.Location = new System.Drawing.Point(308, 98);
            this.txtTelephon1_3.Name = "txtTelephon1_3";
            this.txtTelephon1_3.Size = new System.Drawing.Size(140, 20);
            this.txtTelephon1_3.TabIndex = 22;
            // 
            // txtTelephonNumber2_3
            // 
            this.txtTelephonNumber2_3.Location = new System.Drawing.Point(458, 98);
            this.txtTelephonNumber2_3.Name = "txtTelephonNumber2_3";
            this.txtTelephonNumber2_3.Size = new System.Drawing.Size(140, 20);
            this.txtTelephonNumber2_3.TabIndex = 23;
            // 
            // txtTelephonZone1_3
            // 
            this.txtTelephonZone1_3.Location = new System.Drawing.Point(608, 98);
            this.txtTelephonZone1_3.Name = "txtTelephonZone1_3";
            this.txtTelephonZone1_3.Size = new System.Drawing.Size(140, 20);
            this.txtTelephonZone1_3.TabIndex = 24;
            // 
            // txtTelephonZone2_3
            // 
            this.txtTelephonZone2_3.Location = new System.Drawing.Point(758, 98);
            this.txtTelephonZone2_3.Name = "txtTelephonZone2_3";
            this.txtTelephonZone2_3.Size = new System.Drawing.Size(140, 20);
            this.txtTelephonZone2_3.TabIndex = 25;
            // 
            // txtTerminalName3
            // 
            this.txtTerminalName3.Location = new System.Drawing.Point(908, 98);
            this.txtTerminalName3.Name = "txtTerminalName3";
            this.txtTerminalName3.Size = new System.Drawing.Size(140, 20);
            this.txtTerminalName3.TabIndex = 26;
            // 
            // txtUsageNumber3
            // 
            this.txtUsageNumber3.Location = new System.Drawing.Point(1058, 98);
            this.txtUsageNumber3.Name = "txtUsageNumber3";
            this.txtUsageNumber3.Size = new System.Drawing.Size(140, 20);
            this.txtUsageNumber3.TabIndex = 27;
            // 
            // txtWait3
            // 
            this.txtWait3.Location = new System.Drawing.Point(8, 128);
            this.txtWait3.Name = "txtWait3";
            this.txtWait3.Size = new System.Drawing.Size(140, 20);
            this.txtWait3.TabIndex = 28;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.btnAdd4);
            this.tabPage4.Controls.Add(this.btnCancelAdd4);
            this.tabPage4.Controls.Add(this.btnForv4);
            this.tabPage4.Controls.Add(this.btnPrev4);
            this.tabPage4.Controls.Add(this.btnSaveMuadonIsracart4);
            this.tabPage4.Controls.Add(this.comboBoxMuadonIsracart4);
            this.tabPage4.Controls.Add(this.lblMoreData4);
            this.tabPage4.Controls.Add(this.lblNoEntries4);
            this.tabPage4.Controls.Add(this.lblReason4);
            this.tabPage4.Controls.Add(this.txtClubGroupEnd4);
            this.tabPage4.Controls.Add(this.txtClubGroupStart4);
            this.tabPage4.Controls.Add(this.txtMoadonIsraDate4);
            this.tabPage4.AutoScroll = true;
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(1256, 655);
            this.tabPage4.TabIndex = 4;
            this.tabPage4.Text = "Club Isracart";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // btnAdd4
            // 
            this.btnAdd4.Location = new System.Drawing.Point(8, 8);
            this.btnAdd4.Name = "btnAdd4";
            this.btnAdd4.Size = new System.Drawing.Size(75, 23);
            this.btnAdd4.TabIndex = 0;
            this.btnAdd4.Text = "Add";
            this.btnAdd4.UseVisualStyleBackColor = true;
            this.btnAdd4.Click += new System.EventHandler(this.btnAdd4_Click);
            // 
            // btnCancelAdd4
            // 
            this.btnCancelAdd4.Location = new System.Drawing.Point(158, 8);
            this.btnCancelAdd4.Name = "btnCancelAdd4";
            this.btnCancelAdd4.Size = new System.Drawing.Size(75, 23);
            this.btnCancelAdd4.TabIndex = 1;
            this.btnCancelAdd4.Text = "Cancel";
            this.btnCancelAdd4.UseVisualStyleBackColor = true;
            this.btnCancelAdd4.Click += new System.EventHandler(this.btnCancelAdd4_Click);
            // 
            // btnForv4
            // 
            this.btnForv4.Location = new System.Drawing.Point(308, 8);
            this.btnForv4.Name = "btnForv4";
            this.btnForv4.Size = new System.Drawing.Size(75, 23);
            this.btnForv4.TabIndex = 2;
            this.btnForv4.Text = ">";
            this.btnForv4.UseVisualStyleBackColor = true;
            this.btnForv4.Click += new System.EventHandler(this.btnForv4_Click);
            // 
            // btnPrev4
            // 
            this.btnPrev4.Location = new System.Drawing.Point(458, 8);
            this.btnPrev4.Name = "btnPrev4";
            this.btnPrev4.Size = new System.Drawing.Size(75, 23);
            this.btnPrev4.TabIndex = 3;
            this.btnPrev4.Text = "<";
            this.btnPrev4.UseVisualStyleBackColor = true;
            this.btnPrev4.Click += new System.EventHandler(this.btnPrev4_Click);
            // 
            // btnSaveMuadonIsracart4
            // 
            this.btnSaveMuadonIsracart4.Location = new System.Drawing.Point(608, 8);
            this.btnSaveMuadonIsracart4.Name = "btnSaveMuadonIsracart4";
            this.btnSaveMuadonIsracart4.Size = new System.Drawing.Size(75, 23);
            this.btnSaveMuadonIsracart4.TabIndex = 4;
            this.btnSaveMuadonIsracart4.Text = "Save";
            this.btnSaveMuadonIsracart4.UseVisualStyleBackColor = true;
            this.btnSaveMuadonIsracart4.Click += new System.EventHandler(this.btnSaveMuadonIsracart4_Click);
            // 
            // comboBoxMuadonIsracart4
            // 
            this.comboBoxMuadonIsracart4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMuadonIsracart4.Location = new System.Drawing.Point(758, 8);
            this.comboBoxMuadonIsracart4.Name = "comboBoxMuadonIsracart4";
            this.comboBoxMuadonIsracart4.Size = new System.Drawing.Size(121, 21);
            this.comboBoxMuadonIsracart4.TabIndex = 5;
            this.comboBoxMuadonIsracart4.SelectedIndexChanged += new System.EventHandler(this.comboBoxMuadonIsracart4_SelectedIndexChanged);
            // 
            // lblMoreData4
            // 
            this.lblMoreData4.AutoSize = true;
            this.lblMoreData4.Location = new System.Drawing.Point(908, 8);
            this.lblMoreData4.Name = "lblMoreData4";
            this.lblMoreData4.Size = new System.Drawing.Size(0, 13);
            this.lblMoreData4.TabIndex = 6;
            this.lblMoreData4.Text = "";
            // 
            // lblNoEntries4
            // 
            this.lblNoEntries4.AutoSize = true;
            this.lblNoEntries4.Location = new System.Drawing.Point(1058, 8);
            this.lblNoEntries4.Name = "lblNoEntries4";
            this.lblNoEntries4.Size = new System.Drawing.Size(0, 13);
            this.lblNoEntries4.TabIndex = 7;
            this.lblNoEntries4.Text = "";
            // 
            // lblReason4
            // 
            this.lblReason4.AutoSize = true;
            this.lblReason4.Location = new System.Drawing.Point(8, 38);
            this.lblReason4.Name = "lblReason4";
            this.lblReason4.Size = new System.Drawing.Size(0, 13);
            this.lblReason4.TabIndex = 8;
            this.lblReason4.Text = "";
            // 
            // txtClubGroupEnd4
            // 
            this.txtClubGroupEnd4.Location = new System.Drawing.Point(8, 68);
            this.txtClubGroupEnd4.Name = "txtClubGroupEnd4";
            this.txtClubGroupEnd4.Size = new System.Drawing.Size(140, 20);
            this.txtClubGroupEnd4.TabIndex = 9;
            // 
            // txtClubGroupStart4
            // 
            this.txtClubGroupStart4.Location = new System.Drawing.Point(158, 68);
            this.txtClubGroupStart4.Name = "txtClubGroupStart4";
            this.txtClubGroupStart4.Size = new System.Drawing.Size(140, 20);
            this.txtClubGroupStart4.TabIndex = 10;
            // 
            // txtMoadonIsraDate4
            // 
            this.txtMoadonIsraDate4.Location = new System.Drawing.Point(308, 68);
            this.txtMoadonIsraDate4.Name = "txtMoadonIsraDate4";
            this.txtMoadonIsraDate4.Size = new System.Drawing.Size(140, 20);
            this.txtMoadonIsraDate4.TabIndex = 11;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.btnAdd5);
            this.tabPage5.Controls.Add(this.btnCancelAdd5);
            this.tabPage5.Controls.Add(this.btnForv5);
            this.tabPage5.Controls.Add(this.btnPrev5);
            this.tabPage5.Controls.Add(this.btnSaveMoadonLeumicart5);
            this.tabPage5.Controls.Add(this.comboBoxMoadonLeumicard5);
            this.tabPage5.Controls.Add(this.lblMoreData5);
            this.tabPage5.Controls.Add(this.lblNoEntries5);
            this.tabPage5.Controls.Add(this.lblReason5);
            this.tabPage5.Controls.Add(this.txtClubGroupFrom5);
            this.tabPage5.Controls.Add(this.txtClubGroupUntil5);
            this.tabPage5.Controls.Add(this.txtMoadonLeumiDate5);
            this.tabPage5.AutoScroll = true;
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(1256, 655);
            this.tabPage5.TabIndex = 5;
            this.tabPage5.Text = "1102 Club Leumi card";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // btnAdd5
            // 
            this.btnAdd5.Location = new System.Drawing.Point(8, 8);
            this.btnAdd5.Name = "btnAdd5";
            this.btnAdd5.Size = new System.Drawing.Size(75, 23);
            this.btnAdd5.TabIndex = 0;
            this.btnAdd5.Text = "Add";
            this.btnAdd5.UseVisualStyleBackColor = true;
            this.btnAdd5.Click += new System.EventHandler(this.btnAdd5_Click);
            // 
            // btnCancelAdd5
            // 
            this.btnCancelAdd5.Location = new System.Drawing.Point(158, 8);
            this.btnCancelAdd5.Name = "btnCancelAdd5";
            this.btnCancelAdd5.Size = new System.Drawing.Size(75, 23);
            this.btnCancelAdd5.TabIndex = 1;
            this.btnCancelAdd5.Text = "Cancel";
            this.btnCancelAdd5.UseVisualStyleBackColor = true;
            this.btnCancelAdd5.Click += new System.EventHandler(this.btnCancelAdd5_Click);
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
            // btnSaveMoadonLeumicart5
            // 
            this.btnSaveMoadonLeumicart5.Location = new System.Drawing.Point(608, 8);
            this.btnSaveMoadonLeumicart5.Name = "btnSaveMoadonLeumicart5";
            this.btnSaveMoadonLeumicart5.Size = new System.Drawing.Size(75, 23);
            this.btnSaveMoadonLeumicart5.TabIndex = 4;
            this.btnSaveMoadonLeumicart5.Text = "Save";
            this.btnSaveMoadonLeumicart5.UseVisualStyleBackColor = true;
            this.btnSaveMoadonLeumicart5.Click += new System.EventHandler(this.btnSaveMoadonLeumicart5_Click);
            // 
            // comboBoxMoadonLeumicard5
            // 
            this.comboBoxMoadonLeumicard5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMoadonLeumicard5.Location = new System.Drawing.Point(758, 8);
            this.comboBoxMoadonLeumicard5.Name = "comboBoxMoadonLeumicard5";
            this.comboBoxMoadonLeumicard5.Size = new System.Drawing.Size(121, 21);
            this.comboBoxMoadonLeumicard5.TabIndex = 5;
            this.comboBoxMoadonLeumicard5.SelectedIndexChanged += new System.EventHandler(this.comboBoxMoadonLeumicard5_SelectedIndexChanged);
            // 
            // lblMoreData5
            // 
            this.lblMoreData5.AutoSize = true;
            this.lblMoreData5.Location = new System.Drawing.Point(908, 8);
            this.lblMoreData5.Name = "lblMoreData5";
            this.lblMoreData5.Size = new System.Drawing.Size(0, 13);
            this.lblMoreData5.TabIndex = 6;
            this.lblMoreData5.Text = "";
            // 
            // lblNoEntries5
            // 
            this.lblNoEntries5.AutoSize = true;
            this.lblNoEntries5.Location = new System.Drawing.Point(1058, 8);
            this.lblNoEntries5.Name = "lblNoEntries5";
            this.lblNoEntries5.Size = new System.Drawing.Size(0, 13);
            this.lblNoEntries5.TabIndex = 7;
            this.lblNoEntries5.Text = "";
            // 
            // lblReason5
            // 
            this.lblReason5.AutoSize = true;
            this.lblReason5.Location = new System.Drawing.Point(8, 38);
            this.lblReason5.Name = "lblReason5";
            this.lblReason5.Size = new System.Drawing.Size(0, 13);
            this.lblReason5.TabIndex = 8;
            this.lblReason5.Text = "";
            // 
            // txtClubGroupFrom5
            // 
            this.txtClubGroupFrom5.Location = new System.Drawing.Point(8, 68);
            this.txtClubGroupFrom5.Name = "txtClubGroupFrom5";
            this.txtClubGroupFrom5.Size = new System.Drawing.Size(140, 20);
            this.txtClubGroupFrom5.TabIndex = 9;
            // 
            // txtClubGroupUntil5
            // 
            this.txtClubGroupUntil5.Location = new System.Drawing.Point(158, 68);
            this.txtClubGroupUntil5.Name = "txtClubGroupUntil5";
            this.txtClubGroupUntil5.Size = new System.Drawing.Size(140, 20);
            this.txtClubGroupUntil5.TabIndex = 10;
            // 
            // txtMoadonLeumiDate5
            // 
            this.txtMoadonLeumiDate5.Location = new System.Drawing.Point(308, 68);
            this.txtMoadonLeumiDate5.Name = "txtMoadonLeumiDate5";
            this.txtMoadonLeumiDate5.Size = new System.Drawing.Size(140, 20);
            this.txtMoadonLeumiDate5.TabIndex = 11;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.btnAdd6);
            this.tabPage6.Controls.Add(this.btnCancelAdd6);
            this.tabPage6.Controls.Add(this.btnForv6);
            this.tabPage6.Controls.Add(this.btnPrev6);
            this.tabPage6.Controls.Add(this.btnSaveMoadonCal6);
            this.tabPage6.Controls.Add(this.comboBoxMoadonCal6);
            this.tabPage6.Controls.Add(this.lblMoreData6);
            this.tabPage6.Controls.Add(this.lblNoEntries6);
            this.tabPage6.Controls.Add(this.lblReason6);
            this.tabPage6.Controls.Add(this.txtClubGroupCalUntil6);
            this.tabPage6.Controls.Add(this.txtClubGroupFrom6);
            this.tabPage6.Controls.Add(this.txtMoadonCalDate6);
            this.tabPage6.AutoScroll = true;
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(1256, 655);
            this.tabPage6.TabIndex = 6;
            this.tabPage6.Text = "1103 Club Cal";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // btnAdd6
            // 
            this.btnAdd6.Location = new System.Drawing.Point(8, 8);
            this.btnAdd6.Name = "btnAdd6";
            this.btnAdd6.Size = new System.Drawing.Size(75, 23);
            this.btnAdd6.TabIndex = 0;
            this.btnAdd6.Text = "Add";
            this.btnAdd6.UseVisualStyleBackColor = true;
            this.btnAdd6.Click += new System.EventHandler(this.btnAdd6_Click);
            // 
            // btnCancelAdd6
            // 
            this.btnCancelAdd6.Location = new System.Drawing.Point(158, 8);
            this.btnCancelAdd6.Name = "btnCancelAdd6";
            this.btnCancelAdd6.Size = new System.Drawing.Size(75, 23);
            this.btnCancelAdd6.TabIndex = 1;
            this.btnCancelAdd6.Text = "Cancel";
            this.btnCancelAdd6.UseVisualStyleBackColor = true;
            this.btnCancelAdd6.Click += new System.EventHandler(this.btnCancelAdd6_Click);
            // 
            // btnForv6
            // 
            this.btnForv6.Location = new System.Drawing.Point(308, 8);
            this.btnForv6.Name = "btnForv6";
            this.btnForv6.Size = new System.Drawing.Size(75, 23);
            this.btnForv6.TabIndex = 2;
            this.btnForv6.Text = ">";
            this.btnForv6.UseVisualStyleBackColor = true;
            this.btnForv6.Click += new System.EventHandler(this.btnForv6_Click_1);
            // 
            // btnPrev6
            // 
            this.btnPrev6.Location = new System.Drawing.Point(458, 8);
            this.btnPrev6.Name = "btnPrev6";
            this.btnPrev6.Size = new System.Drawing.Size(75, 23);
            this.btnPrev6.TabIndex = 3;
            this.btnPrev6.Text = "<";
            this.btnPrev6.UseVisualStyleBackColor = true;
            this.btnPrev6.Click += new System.EventHandler(this.btnPrev6_Click_1);
            // 
            // btnSaveMoadonCal6
            // 
            this.btnSaveMoadonCal6.Location = new System.Drawing.Point(608, 8);
            this.btnSaveMoadonCal6.Name = "btnSaveMoadonCal6";
            this.btnSaveMoadonCal6.Size = new System.Drawing.Size(75, 23);
            this.btnSaveMoadonCal6.TabIndex = 4;
            this.btnSaveMoadonCal6.Text = "Save";
            this.btnSaveMoadonCal6.UseVisualStyleBackColor = true;
            this.btnSaveMoadonCal6.Click += new System.EventHandler(this.btnSaveMoadonCal6_Click);
            // 
            // comboBoxMoadonCal6
            // 
            this.comboBoxMoadonCal6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMoadonCal6.Location = new System.Drawing.Point(758, 8);
            this.comboBoxMoadonCal6.Name = "comboBoxMoadonCal6";
            this.comboBoxMoadonCal6.Size = new System.Drawing.Size(121, 21);
            this.comboBoxMoadonCal6.TabIndex = 5;
            this.comboBoxMoadonCal6.SelectedIndexChanged += new System.EventHandler(this.comboBoxMoadonCal6_SelectedIndexChanged);
            // 
            // lblMoreData6
            // 
            this.lblMoreData6.AutoSize = true;
            this.lblMoreData6.Location = new System.Drawing.Point(908, 8);
            this.lblMoreData6.Name = "lblMoreData6";
            this.lblMoreData6.Size = new System.Drawing.Size(0, 13);
            this.lblMoreData6.TabIndex = 6;
            this.lblMoreData6.Text = "";
            // 
            // lblNoEntries6
            // 
            this.lblNoEntries6.AutoSize = true;
            this.lblNoEntries6.Location = new System.Drawing.Point(1058, 8);
            this.lblNoEntries6.Name = "lblNoEntries6";
            this.lblNoEntries6.Size = new System.Drawing.Size(0, 13);
            this.lblNoEntries6.TabIndex = 7;
            this.lblNoEntries6.Text = "";
            // 
            // lblReason6
            // 
            this.lblReason6.AutoSize = true;
            this.lblReason6.Location = new System.Drawing.Point(8, 38);
            this.lblReason6.Name = "lblReason6";
            this.lblReason6.Size = new System.Drawing.Size(0, 13);
            this.lblReason6.TabIndex = 8;
            this.lblReason6.Text = "";
            // 
            // txtClubGroupCalUntil6
            // 
            this.txtClubGroupCalUntil6.Location = new System.Drawing.Point(8, 68);
            this.txtClubGroupCalUntil6.Name = "txtClubGroupCalUntil6";
            this.txtClubGroupCalUntil6.Size = new System.Drawing.Size(140, 20);
            this.txtClubGroupCalUntil6.TabIndex = 9;
            // 
            // txtClubGroupFrom6
            // 
            this.txtClubGroupFrom6.Location = new System.Drawing.Point(158, 68);
            this.txtClubGroupFrom6.Name = "txtClubGroupFrom6";
            this.txtClubGroupFrom6.Size = new System.Drawing.Size(140, 20);
            this.txtClubGroupFrom6.TabIndex = 10;
            // 
            // txtMoadonCalDate6
            // 
            this.txtMoadonCalDate6.Location = new System.Drawing.Point(308, 68);
            this.txtMoadonCalDate6.Name = "txtMoadonCalDate6";
            this.txtMoadonCalDate6.Size = new System.Drawing.Size(140, 20);
            this.txtMoadonCalDate6.TabIndex = 11;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.btnAdd7);
            this.tabPage7.Controls.Add(this.btnCancelAdd7);
            this.tabPage7.Controls.Add(this.btnForv7);
            this.tabPage7.Controls.Add(this.btnPrev7);
            this.tabPage7.Controls.Add(this.btnSave7);
            this.tabPage7.Controls.Add(this.btnShekelForv7);
            this.tabPage7.Controls.Add(this.btnShekelPrev7);
            this.tabPage7.Controls.Add(this.comboBoxShekelFloor7);
            this.tabPage7.Controls.Add(this.comboBoxTecrotCartPL7);
            this.tabPage7.Controls.Add(this.lblMoreData7);
            this.tabPage7.Controls.Add(this.lblNoEntries7);
            this.tabPage7.Controls.Add(this.lblReason7);
            this.tabPage7.Controls.Add(this.txtBrand7);
            this.tabPage7.Controls.Add(this.txtClOfflineFloor7);
            this.tabPage7.Controls.Add(this.txtCnpPercent7);
            this.tabPage7.Controls.Add(this.txtDebitImmOfflineFloor7);
            this.tabPage7.Controls.Add(this.txtFloor7_0);
            this.tabPage7.Controls.Add(this.txtFloor7_1);
            this.tabPage7.Controls.Add(this.txtFloor7_2);
            this.tabPage7.Controls.Add(this.txtFloor7_3);
            this.tabPage7.Controls.Add(this.txtFloor7_4);
            this.tabPage7.Controls.Add(this.txtFloor7_5);
            this.tabPage7.Controls.Add(this.txtFloor7_6);
            this.tabPage7.Controls.Add(this.txtFloor7_7);
            this.tabPage7.Controls.Add(this.txtFloor7_8);
            this.tabPage7.Controls.Add(this.txtFloor7_9);
            this.tabPage7.Controls.Add(this.txtFloor7_10);
            this.tabPage7.Controls.Add(this.txtFloor7_11);
            this.tabPage7.Controls.Add(this.txtFloor7_12);
            this.tabPage7.Controls.Add(this.txtFloor7_13);
            this.tabPage7.Controls.Add(this.txtFloor7_14);
            this.tabPage7.Controls.Add(this.txtFloor7_15);
            this.tabPage7.Controls.Add(this.txtFloor7_16);
            this.tabPage7.Controls.Add(this.txtFloor7_17);
            this.tabPage7.Controls.Add(this.txtFloor7_18);
            this.tabPage7.Controls.Add(this.txtFloor7_19);
            this.tabPage7.Controls.Add(this.txtFloor7_20);
            this.tabPage7.Controls.Add(this.txtFloor7_21);
            this.tabPage7.Controls.Add(this.txtFloor7_22);
            this.tabPage7.Controls.Add(this.txtFloor7_23);
            this.tabPage7.Controls.Add(this.txtFloor7_24);
            this.tabPage7.Controls.Add(this.txtFloor7_25);
            this.tabPage7.Controls.Add(this.txtFloor7_26);
            this.tabPage7.Controls.Add(this.txtFloor7_27);
            this.tabPage7.Controls.Add(this.txtFloor7_28);
            this.tabPage7.Controls.Add(this.txtFloor7_29);
            this.tabPage7.Controls.Add(this.txtFloor7_30);
            this.tabPage7.Controls.Add(this.txtFloor7_31);
            this.tabPage7.Controls.Add(this.txtFloor7_32);
            this.tabPage7.Controls.Add(this.txtFloor7_33);
            this.tabPage7.Controls.Add(this.txtFloor7_34);
            this.tabPage7.Controls.Add(this.txtFloor7_35);
            this.tabPage7.Controls.Add(this.txtFloor7_36);
            this.tabPage7.Controls.Add(this.txtFloor7_37);
            this.tabPage7.Controls.Add(this.txtFloor7_38);
            this.tabPage7.Controls.Add(this.txtFloor7_39);
            this.tabPage7.Controls.Add(this.txtFloorPlDate7);
            this.tabPage7.Controls.Add(this.txtManpik7);
            this.tabPage7.Controls.Add(this.txtRefundFloor7_0);
            this.tabPage7.Controls.Add(this.txtRefundFloor7_1);
            this.tabPage7.Controls.Add(this.txtRefundFloor7_2);
            this.tabPage7.Controls.Add(this.txtRefundFloor7_3);
            this.tabPage7.Controls.Add(this.txtRefundFloor7_4);
            this.tabPage7.Controls.Add(this.txtRefundFloor7_5);
            this.tabPage7.Controls.Add(this.txtRefundFloor7_6);
            this.tabPage7.Controls.Add(this.txtRefundFloor7_7);
            this.tabPage7.Controls.Add(this.txtRefundFloor7_8);
            this.tabPage7.Controls.Add(this.txtRefundFloor7_9);
            this.tabPage7.Controls.Add(this.txtRefundFloor7_10);
            this.tabPage7.Controls.Add(this.txtRefundFloor7_11);
            this.tabPage7.Controls.Add(this.txtRefundFloor7_12);
            this.tabPage7.Controls.Add(this.txtRefundFloor7_13);
            this.tabPage7.Controls.Add(this.txtRefundFloor7_14);
            this.tabPage7.Controls.Add(this.txtRefundFloor7_15);
            this.tabPage7.Controls.Add(this.txtRefundFloor7_16);
            this.tabPage7.Controls.Add(this.txtRefundFloor7_17);
            this.tabPage7.Controls.Add(this.txtRefundFloor7_18);
            this.tabPage7.Controls.Add(this.txtRefundFloor7_19);
            this.tabPage7.Controls.Add(this.txtRefundFloor7_20);
            this.tabPage7.Controls.Add(this.txtRefundFloor7_21);
            this.tabPage7.Controls.Add(this.txtRefundFloor7_22);
            this.tabPage7.Controls.Add(this.txtRefundFloor7_23);
            this.tabPage7.Controls.Add(this.txtRefundFloor7_24);
            this.tabPage7.Controls.Add(this.txtRefundFloor7_25);
            this.tabPage7.Controls.Add(this.txtRefundFloor7_26);
            this.tabPage7.Controls.Add(this.txtRefundFloor7_27);
            this.tabPage7.Controls.Add(this.txtRefundFloor7_28);
            this.tabPage7.Controls.Add(this.txtRefundFloor7_29);
            this.tabPage7.Controls.Add(this.txtRefundFloor7_30);
            this.tabPage7.Controls.Add(this.txtRefundFloor7_31);
            this.tabPage7.Controls.Add(this.txtRefundFloor7_32);
            this.tabPage7.Controls.Add(this.txtRefundFloor7_33);
            this.tabPage7.Controls.Add(this.txtRefundFloor7_34);
            this.tabPage7.Controls.Add(this.txtRefundFloor7_35);
            this.tabPage7.Controls.Add(this.txtRefundFloor7_36);
            this.tabPage7.Controls.Add(this.txtRefundFloor7_37);
            this.tabPage7.Controls.Add(this.txtRefundFloor7_38);
            this.tabPage7.Controls.Add(this.txtRefundFloor7_39);
            this.tabPage7.Controls.Add(this.txtRefundUflFloor7);
            this.tabPage7.Controls.Add(this.txtStndOrdrFloor7);
            this.tabPage7.Controls.Add(this.txtUflFloor7);
            this.tabPage7.AutoScroll = true;
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(1256, 655);
            this.tabPage7.TabIndex = 7;
            this.tabPage7.Text = "1201 Floor limits PL";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // btnAdd7
            // 
            this.btnAdd7.Location = new System.Drawing.Point(8, 8);
            this.btnAdd7.Name = "btnAdd7";
            this.btnAdd7.Size = new System.Drawing.Size(75, 23);
            this.btnAdd7.TabIndex = 0;
            this.btnAdd7.Text = "Add";
            this.btnAdd7.UseVisualStyleBackColor = true;
            this.btnAdd7.Click += new System.EventHandler(this.btnAdd7_Click);
            // 
            // btnCancelAdd7
            // 
            this.btnCancelAdd7.Location = new System.Drawing.Point(158, 8);
            this.btnCancelAdd7.Name = "btnCancelAdd7";
            this.btnCancelAdd7.Size = new System.Drawing.Size(75, 23);
            this.btnCancelAdd7.TabIndex = 1;
            this.btnCancelAdd7.Text = "Cancel";
            this.btnCancelAdd7.UseVisualStyleBackColor = true;
            this.btnCancelAdd7.Click += new System.EventHandler(this.btnCancelAdd7_Click);
            // 
            // btnForv7
            // 
            this.btnForv7.Location = new System.Drawing.Point(308, 8);
            this.btnForv7.Name = "btnForv7";
            this.btnForv7.Size = new System.Drawing.Size(75, 23);
            this.btnForv7.TabIndex = 2;
            this.btnForv7.Text = ">";
            this.btnForv7.UseVisualStyleBackColor = true;
            this.btnForv7.Click += new System.EventHandler(this.btnForv7_Click);
            // 
            // btnPrev7
            // 
            this.btnPrev7.Location = new System.Drawing.Point(458, 8);
            this.btnPrev7.Name = "btnPrev7";
            this.btnPrev7.Size = new System.Drawing.Size(75, 23);
            this.btnPrev7.TabIndex = 3;
            this.btnPrev7.Text = "<";
            this.btnPrev7.UseVisualStyleBackColor = true;
            this.btnPrev7.Click += new System.EventHandler(this.btnPrev7_Click);
            // 
            // btnSave7
            // 
            this.btnSave7.Location = new System.Drawing.Point(608, 8);
            this.btnSave7.Name = "btnSave7";
            this.btnSave7.Size = new System.Drawing.Size(75, 23);
            this.btnSave7.TabIndex = 4;
            this.btnSave7.Text = "Save";
            this.btnSave7.UseVisualStyleBackColor = true;
            this.btnSave7.Click += new System.EventHandler(this.btnSave7_Click);
            // 
            // btnShekelForv7
            // 
            this.btnShekelForv7.Location = new System.Drawing.Point(758, 8);
            this.btnShekelForv7.Name = "btnShekelForv7";
            this.btnShekelForv7.Size = new System.Drawing.Size(75, 23);
            this.btnShekelForv7.TabIndex = 5;
            this.btnShekelForv7.Text = ">";
            this.btnShekelForv7.UseVisualStyleBackColor = true;
            this.btnShekelForv7.Click += new System.EventHandler(this.btnShekelForv7_Click);
            // 
            // btnShekelPrev7
            // 
            this.btnShekelPrev7.Location = new System.Drawing.Point(908, 8);
            this.btnShekelPrev7.Name = "btnShekelPrev7";
            this.btnShekelPrev7.Size = new System.Drawing.Size(75, 23);
            this.btnShekelPrev7.TabIndex = 6;
            this.btnShekelPrev7.Text = "<";
            this.btnShekelPrev7.UseVisualStyleBackColor = true;
            this.btnShekelPrev7.Click += new System.EventHandler(this.btnShekelPrev7_Click);
            // 
            // comboBoxShekelFloor7
            // 
            this.comboBoxShekelFloor7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxShekelFloor7.Location = new System.Drawing.Point(1058, 8);
            this.comboBoxShekelFloor7.Name = "comboBoxShekelFloor7";
            this.comboBoxShekelFloor7.Size = new System.Drawing.Size(121, 21);
            this.comboBoxShekelFloor7.TabIndex = 7;
            this.comboBoxShekelFloor7.SelectedIndexChanged += new System.EventHandler(this.comboBoxShekelFloor7_SelectedIndexChanged);
            // 
            // comboBoxTecrotCartPL7
            // 
            this.comboBoxTecrotCartPL7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTecrotCartPL7.Location = new System.Drawing.Point(8, 38);
            this.comboBoxTecrotCartPL7.Name = "comboBoxTecrotCartPL7";
            this.comboBoxTecrotCartPL7.Size = new System.Drawing.Size(121, 21);
            this.comboBoxTecrotCartPL7.TabIndex = 8;
            this.comboBoxTecrotCartPL7.SelectedIndexChanged += new System.EventHandler(this.comboBoxTecrotCartPL7_SelectedIndexChanged);
            // 
            // lblMoreData7
            // 
            this.lblMoreData7.AutoSize = true;
            this.lblMoreData7.Location = new System.Drawing.Point(158, 38);
            this.lblMoreData7.Name = "lblMoreData7";
            this.lblMoreData7.Size = new System.Drawing.Size(0, 13);
            this.lblMoreData7.TabIndex = 9;
            this.lblMoreData7.Text = "";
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
            // lblReason7
            // 
            this.lblReason7.AutoSize = true;
            this.lblReason7.Location = new System.Drawing.Point(458, 38);
            this.lblReason7.Name = "lblReason7";
            this.lblReason7.Size = new System.Drawing.Size(0, 13);
            this.lblReason7.TabIndex = 11;
            this.lblReason7.Text = "";
            // 
            // txtBrand7
            // 
            this.txtBrand7.Location = new System.Drawing.Point(8, 68);
            this.txtBrand7.Name = "txtBrand7";
            this.txtBrand7.Size = new System.Drawing.Size(140, 20);
            this.txtBrand7.TabIndex = 12;
            // 
            // txtClOfflineFloor7
            // 
            this.txtClOfflineFloor7.Location = new System.Drawing.Point(158, 68);
            this.txtClOfflineFloor7.Name = "txtClOfflineFloor7";
            this.txtClOfflineFloor7.Size = new System.Drawing.Size(140, 20);
            this.txtClOfflineFloor7.TabIndex = 13;
            // 
            // txtCnpPercent7
            // 
            this.txtCnpPercent7.Location = new System.Drawing.Point(308, 68);
            this.txtCnpPercent7.Name = "txtCnpPercent7";
            this.txtCnpPercent7.Size = new System.Drawing.Size(140, 20);
            this.txtCnpPercent7.TabIndex = 14;
            // 
            // txtDebitImmOfflineFloor7
            // 
            this.txtDebitImmOfflineFloor7.Location = new System.Drawing.Point(458, 68);
            this.txtDebitImmOfflineFloor7.Name = "txtDebitImmOfflineFloor7";
            this.txtDebitImmOfflineFloor7.Size = new System.Drawing.Size(140, 20);
            this.txtDebitImmOfflineFloor7.TabIndex = 15;
            // 
            // txtFloor7_0
            // 
            this.txtFloor7_0.Location = new System.Drawing.Point(608, 68);
            this.txtFloor7_0.Name = "txtFloor7_0";
            this.txtFloor7_0.Size = new System.Drawing.Size(140, 20);
            this.txtFloor7_0.TabIndex = 16;
            // 
            // txtFloor7_1
            // 
            this.txtFloor7_1.Location = new System.Drawing.Point(758, 68);
            this.txtFloor7_1.Name = "txtFloor7_1";
            this.txtFloor7_1.Size = new System.Drawing.Size(140, 20);
            this.txtFloor7_1.TabIndex = 17;
            // 
            // txtFloor7_2
            // 
            this.txtFloor7_2.Location = new System.Drawing.Point(908, 68);
            this.txtFloor7_2.Name = "txtFloor7_2";
            this.txtFloor7_2.Size = new System.Drawing.Size(140, 20);
            this.txtFloor7_2.TabIndex = 18;
            // 
            // txtFloor7_3
            // 
            this.txtFloor7_3.Location = new System.Drawing.Point(1058, 68);
            this.txtFloor7_3.Name = "txtFloor7_3";
            this.txtFloor7_3.Size = new System.Drawing.Size(140, 20);
            this.txtFloor7_3.TabIndex = 19;
            // 
            // txtFloor7_4
            // 
            this.txtFloor7_4.Location = new System.Drawing.Point(8, 98);
            this.txtFloor7_4.Name = "txtFloor7_4";
            this.txtFloor7_4.Size = new System.Drawing.Size(140, 20);
            this.txtFloor7_4.TabIndex = 20;
            // 
            // txtFloor7_5
            // 
            this.txtFloor7_5.Location = new System.Drawing.Point(158, 98);
            this.txtFloor7_5.Name = "txtFloor7_5";
            this.txtFloor7_5.Size = new System.Drawing.Size(140, 20);
            this.txtFloor7_5.TabIndex = 21;
            // 
            // txtFloor7_6
            // 
            this.txtFloor7_6.Location = new System.Drawing.Point(308, 98);
            this.txtFloor7_6.Name = "txtFloor7_6";
            this.txtFloor7_6.Size = new System.Drawing.Size(140, 20);
            this.txtFloor7_6.TabIndex = 22;
            // 
            // txtFloor7_7
            // 
            this.txtFloor7_7.Location = new System.Drawing.Point(458, 98);
            this.txtFloor7_7.Name = "txtFloor7_7";
            this.txtFloor7_7.Size = new System.Drawing.Size(140, 20);
            this.txtFloor7_7.TabIndex = 23;
            // 
            // txtFloor7_8
            // 
            this.txtFloor7_8.Location = new System.Drawing.Point(608, 98);
            this.txtFloor7_8.Name = "txtFloor7_8";
            this.txtFloor7_8.Size = new System.Drawing.Size(140, 20);
            this.txtFloor7_8.TabIndex = 24;
            // 
            // txtFloor7_9
            // 
            this.txtFloor7_9.Location = new System.Drawing.Point(758, 98);
            this.txtFloor7_9.Name = "txtFloor7_9";
            this.txtFloor7_9.Size = new System.Drawing.Size(140, 20);
            this.txtFloor7_9.TabIndex = 25;
            // 
            // txtFloor7_10
            // 
            this.txtFloor7_10.Location = new System.Drawing.Point(908, 98);
            this.txtFloor7_10.Name = "txtFloor7_10";
            this.txtFloor7_10.Size = new System.Drawing.Size(140, 20);
            this.txtFloor7_10.TabIndex = 26;
            // 
            // txtFloor7_11
            // 
            this.txtFloor7_11.Location = new System.Drawing.Point(1058, 98);
            this.txtFloor7_11.Name = "txtFloor7_11";
            this.txtFloor7_11.Size = new System.Drawing.Size(140, 20);
            this.txtFloor7_11.TabIndex = 27;
            // 
            // txtFloor7_12
            // 
            this.txtFloor7_12.Location = new System.Drawing.Point(8, 128);
            this.txtFloor7_12.Name = "txtFloor7_12";
            this.txtFloor7_12.Size = new System.Drawing.Size(140, 20);
            this.txtFloor7_12.TabIndex = 28;
            // 
            // txtFloor7_13
            // 
            this.txtFloor7_13.Location = new System.Drawing.Point(158, 128);
            this.txtFloor7_13.Name = "txtFloor7_13";
            this.txtFloor7_13.Size = new System.Drawing.Size(140, 20);
            this.txtFloor7_13.TabIndex = 29;
            // 
            // txtFloor7_14
            // 
            this.txtFloor7_14.Location = new System.Drawing.Point(308, 128);
            this.txtFloor7_14.Name = "txtFloor7_14";
            this.txtFloor7_14.Size = new System.Drawing.Size(140, 20);
            this.txtFloor7_14.TabIndex = 30;
            // 
            // txtFloor7_15
            // 
            this.txtFloor7_15.Location = new System.Drawing.Point(458, 128);
            this.txtFloor7_15.Name = "txtFloor7_15";
            this.txtFloor7_15.Size = new System.Drawing.Size(140, 20);
            this.txtFloor7_15.TabIndex = 31;
            // 
            // txtFloor7_16
            // 
            this.txtFloor7_16.Location = new System.Drawing.Point(608, 128);
            this.txtFloor7_16.Name = "txtFloor7_16";
            this.txtFloor7_16.Size = new System.Drawing.Size(140, 20);
            this.txtFloor7_16.TabIndex = 32;
            // 
            // txtFloor7_17
            // 
            this.txtFloor7_17.Location = new System.Drawing.Point(758, 128);
            this.txtFloor7_17.Name = "txtFloor7_17";
            this.txtFloor7_17.Size = new System.Drawing.Size(140, 20);
            this.txtFloor7_17.TabIndex = 33;
            // 
            // txtFloor7_18
            // 
            this.txtFloor7_18.Location = new System.Drawing.Point(908, 128);
            this.txtFloor7_18.Name = "txtFloor7_18";
            this.txtFloor7_18.Size = new System.Drawing.Size(140, 20);
            this.txtFloor7_18.TabIndex = 34;
            // 
            // txtFloor7_19
            // 
            this.txtFloor7_19.Location = new System.Drawing.Point(1058, 128);
            this.txtFloor7_19.Name = "txtFloor7_19";
            this.txtFloor7_19.Size = new System.Drawing.Size(140, 20);
            this.txtFloor7_19.TabIndex = 35;
            // 
            // txtFloor7_20
            // 
            this.txtFloor7_20.Location = new System.Drawing.Point(8, 158);
            this.txtFloor7_20.Name = "txtFloor7_20";
            this.txtFloor7_20.Size = new System.Drawing.Size(140, 20);
            this.txtFloor7_20.TabIndex = 36;
            // 
            // txtFloor7_21
            // 
            this.txtFloor7_21.Location = new System.Drawing.Point(158, 158);
            this.txtFloor7_21.Name = "txtFloor7_21";
            this.txtFloor7_21.Size = new System.Drawing.Size(140, 20);
            this.txtFloor7_21.TabIndex = 37;
            // 
            // txtFloor7_22
            // 
            this.txtFloor7_22.Location = new System.Drawing.Point(308, 158);
            this.txtFloor7_22.Name = "txtFloor7_22";
            this.txtFloor7_22.Size = new System.Drawing.Size(140, 20);
            this.txtFloor7_22.TabIndex = 38;
            // 
            // txtFloor7_23
            // 
            this.txtFloor7_23.Location = new System.Drawing.Point(458, 158);
            this.txtFloor7_23.Name = "txtFloor7_23";
            this.txtFloor7_23.Size = new System.Drawing.Size(140, 20);
            this.txtFloor7_23.TabIndex = 39;
            // 
            // txtFloor7_24
            // 
            this.txtFloor7_24.Location = new System.Drawing.Point(608, 158);
            this.txtFloor7_24.Name = "txtFloor7_24";
            this.txtFloor7_24.Size = new System.Drawing.Size(140, 20);
            this.txtFloor7_24.TabIndex = 40;
            // 
            // txtFloor7_25
            // 
            this.txtFloor7_25.Location = new System.Drawing.Point(758, 158);
            this.txtFloor7_25.Name = "txtFloor7_25";
            this.txtFloor7_25.Size = new System.Drawing.Size(140, 20);
            this.txtFloor7_25.TabIndex = 41;
            // 
            // txtFloor7_26
            // 
            this.txtFloor7_26.Location = new System.Drawing.Point(908, 158);
            this.txtFloor7_26.Name = "txtFloor7_26";
            this.txtFloor7_26.Size = new System.Drawing.Size(140, 20);
            this.txtFloor7_26.TabIndex = 42;
            // 
            // txtFloor7_27
            // 
            this.txtFloor7_27.Location = new System.Drawing.Point(1058, 158);
            this.txtFloor7_27.Name = "txtFloor7_27";
            this.txtFloor7_27.Size = new System.Drawing.Size(140, 20);
            this.txtFloor7_27.TabIndex = 43;
            // 
            // txtFloor7_28
            // 
            this.txtFloor7_28.Location = new System.Drawing.Point(8, 188);
            this.txtFloor7_28.Name = "txtFloor7_28";
            this.txtFloor7_28.Size = new System.Drawing.Size(140, 20);
            this.txtFloor7_28.TabIndex = 44;
            // 
            // txtFloor7_29
            // 
            this.txtFloor7_29.Location = new System.Drawing.Point(158, 188);
            this.txtFloor7_29.Name = "txtFloor7_29";
            this.txtFloor7_29.Size = new System.Drawing.Size(140, 20);
            this.txtFloor7_29.TabIndex = 45;
            // 
            // txtFloor7_30
            // 
            this.txtFloor7_30.Location = new System.Drawing.Point(308, 188);
            this.txtFloor7_30.Name = "txtFloor7_30";
            this.txtFloor7_30.Size = new System.Drawing.Size(140, 20);
            this.txtFloor7_30.TabIndex = 46;
            // 
            // txtFloor7_31
            // 
            this.txtFloor7_31.Location = new System.Drawing.Point(458, 188);
            this.txtFloor7_31.Name = "txtFloor7_31";
            this.txtFloor7_31.Size = new System.Drawing.Size(140, 20);
            this.txtFloor7_31.TabIndex = 47;
            // 
            // txtFloor7_32
            // 
            this.txtFloor7_32.Location = new System.Drawing.Point(608, 188);
            this.txtFloor7_32.Name = "txtFloor7_32";
            this.txtFloor7_32.Size = new System.Drawing.Size(140, 20);
            this.txtFloor7_32.TabIndex = 48;
            // 
            // txtFloor7_33
            // 
            this.txtFloor7_33.Location = new System.Drawing.Point(758, 188);
            this.txtFloor7_33.Name = "txtFloor7_33";
            this.txtFloor7_33.Size = new System.Drawing.Size(140, 20);
            this.txtFloor7_33.TabIndex = 49;
            // 
            // txtFloor7_34
            // 
            this.txtFloor7_34.Location = new System.Drawing.Point(908, 188);
            this.txtFloor7_34.Name = "txtFloor7_34";
            this.txtFloor7_34.Size = new System.Drawing.Size(140, 20);
            this.txtFloor7_34.TabIndex = 50;
            // 
            // txtFloor7_35
            // 
            this.txtFloor7_35.Location = new System.Drawing.Point(1058, 188);
            this.txtFloor7_35.Name = "txtFloor7_35";
            this.txtFloor7_35.Size = new System.Drawing.Size(140, 20);
            this.txtFloor7_35.TabIndex = 51;
            // 
            // txtFloor7_36
            // 
            this.txtFloor7_36.Location = new System.Drawing.Point(8, 218);
            this.txtFloor7_36.Name = "txtFloor7_36";
            this.txtFloor7_36.Size = new System.Drawing.Size(140, 20);
            this.txtFloor7_36.TabIndex = 52;
            // 
            // txtFloor7_37
            // 
            this.txtFloor7_37.Location = new System.Drawing.Point(158, 218);
            this.txtFloor7_37.Name = "txtFloor7_37";
            this.txtFloor7_37.Size = new System.Drawing.Size(140, 20);
            this.txtFloor7_37.TabIndex = 53;
            // 
            // txtFloor7_38
            // 
            this.txtFloor7_38.Location = new System.Drawing.Point(308, 218);
            this.txtFloor7_38.Name = "txtFloor7_38";
            this.txtFloor7_38.Size = new System.Drawing.Size(140, 20);
            this.txtFloor7_38.TabIndex = 54;
            // 
            // txtFloor7_39
            // 
            this.txtFloor7_39.Location = new System.Drawing.Point(458, 218);
            this.txtFloor7_39.Name = "txtFloor7_39";
            this.txtFloor7_39.Size = new System.Drawing.Size(140, 20);
            this.txtFloor7_39.TabIndex = 55;
            // 
            // txtFloorPlDate7
            // 
            this.txtFloorPlDate7.Location = new System.Drawing.Point(608, 218);
            this.txtFloorPlDate7.Name = "txtFloorPlDate7";
            this.txtFloorPlDate7.Size = new System.Drawing.Size(140, 20);
            this.txtFloorPlDate7.TabIndex = 56;
            // 
            // txtManpik7
            // 
            this.txtManpik7.Location = new System.Drawing.Point(758, 218);
            this.txtManpik7.Name = "txtManpik7";
            this.txtManpik7.Size = new System.Drawing.Size(140, 20);
            this.txtManpik7.TabIndex = 57;
            // 
            // txtRefundFloor7_0
            // 
            this.txtRefundFloor7_0.Location = new System.Drawing.Point(908, 218);
            this.txtRefundFloor7_0.Name = "txtRefundFloor7_0";
            this.txtRefundFloor7_0.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor7_0.TabIndex = 58;
            // 
            // txtRefundFloor7_1
            // 
            this.txtRefundFloor7_1.Location = new System.Drawing.Point(1058, 218);
            this.txtRefundFloor7_1.Name = "txtRefundFloor7_1";
            this.txtRefundFloor7_1.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor7_1.TabIndex = 59;
            // 
            // txtRefundFloor7_2
            // 
            this.txtRefundFloor7_2.Location = new System.Drawing.Point(8, 248);
            this.txtRefundFloor7_2.Name = "txtRefundFloor7_2";
            this.txtRefundFloor7_2.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor7_2.TabIndex = 60;
            // 
            // txtRefundFloor7_3
            // 
            this.txtRefundFloor7_3.Location = new System.Drawing.Point(158, 248);
            this.txtRefundFloor7_3.Name = "txtRefundFloor7_3";
            this.txtRefundFloor7_3.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor7_3.TabIndex = 61;
            // 
            // txtRefundFloor7_4
            // 
            this.txtRefundFloor7_4.Location = new System.Drawing.Point(308, 248);
            this.txtRefundFloor7_4.Name = "txtRefundFloor7_4";
            this.txtRefundFloor7_4.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor7_4.TabIndex = 62;
            // 
            // txtRefundFloor7_5
            // 
            this.txtRefundFloor7_5.Location = new System.Drawing.Point(458, 248);
            this.txtRefundFloor7_5.Name = "txtRefundFloor7_5";
            this.txtRefundFloor7_5.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor7_5.TabIndex = 63;
            // 
            // txtRefundFloor7_6
            // 
            this.txtRefundFloor7_6.Location = new System.Drawing.Point(608, 248);
            this.txtRefundFloor7_6.Name = "txtRefundFloor7_6";
            this.txtRefundFloor7_6.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor7_6.TabIndex = 64;
            // 
            // txtRefundFloor7_7
            // 
            this.txtRefundFloor7_7.Location = new System.Drawing.Point(758, 248);
            this.txtRefundFloor7_7.Name = "txtRefundFloor7_7";
            this.txtRefundFloor7_7.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor7_7.TabIndex = 65;
            // 
            // txtRefundFloor7_8
            // 
            this.txtRefundFloor7_8.Location = new System.Drawing.Point(908, 248);
            this.txtRefundFloor7_8.Name = "txtRefundFloor7_8";
            this.txtRefundFloor7_8.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor7_8.TabIndex = 66;
            // 
            // txtRefundFloor7_9
            // 
            this.txtRefundFloor7_9.Location = new System.Drawing.Point(1058, 248);
            this.txtRefundFloor7_9.Name = "txtRefundFloor7_9";
            this.txtRefundFloor7_9.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor7_9.TabIndex = 67;
            // 
            // txtRefundFloor7_10
            // 
            this.txtRefundFloor7_10.Location = new System.Drawing.Point(8, 278);
            this.txtRefundFloor7_10.Name = "txtRefundFloor7_10";
            this.txtRefundFloor7_10.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor7_10.TabIndex = 68;
            // 
            // txtRefundFloor7_11
            // 
            this.txtRefundFloor7_11.Location = new System.Drawing.Point(158, 278);
            this.txtRefundFloor7_11.Name = "txtRefundFloor7_11";
            this.txtRefundFloor7_11.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor7_11.TabIndex = 69;
            // 
            // txtRefundFloor7_12
            // 
            this.txtRefundFloor7_12.Location = new System.Drawing.Point(308, 278);
            this.txtRefundFloor7_12.Name = "txtRefundFloor7_12";
            this.txtRefundFloor7_12.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor7_12.TabIndex = 70;
            // 
            // txtRefundFloor7_13
            // 
            this.txtRefundFloor7_13.Location = new System.Drawing.Point(458, 278);
            this.txtRefundFloor7_13.Name = "txtRefundFloor7_13";
            this.txtRefundFloor7_13.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor7_13.TabIndex = 71;
            // 
            // txtRefundFloor7_14
            // 
            this.txtRefundFloor7_14.Location = new System.Drawing.Point(608, 278);
            this.txtRefundFloor7_14.Name = "txtRefundFloor7_14";
            this.txtRefundFloor7_14.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor7_14.TabIndex = 72;
            // 
            // txtRefundFloor7_15
            // 
            this.txtRefundFloor7_15.Location = new System.Drawing.Point(758, 278);
            this.txtRefundFloor7_15.Name = "txtRefundFloor7_15";
            this.txtRefundFloor7_15.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor7_15.TabIndex = 73;
            // 
            // txtRefundFloor7_16
            // 
            this.txtRefundFloor7_16.Location = new System.Drawing.Point(908, 278);
            this.txtRefundFloor7_16.Name = "txtRefundFloor7_16";
            this.txtRefundFloor7_16.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor7_16.TabIndex = 74;
            // 
            // txtRefundFloor7_17
            // 
            this.txtRefundFloor7_17.Location = new System.Drawing.Point(1058, 278);
            this.txtRefundFloor7_17.Name = "txtRefundFloor7_17";
            this.txtRefundFloor7_17.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor7_17.TabIndex = 75;
            // 
            // txtRefundFloor7_18
            // 
            this.txtRefundFloor7_18.Location = new System.Drawing.Point(8, 308);
            this.txtRefundFloor7_18.Name = "txtRefundFloor7_18";
            this.txtRefundFloor7_18.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor7_18.TabIndex = 76;
            // 
            // txtRefundFloor7_19
            // 
            this.txtRefundFloor7_19.Location = new System.Drawing.Point(158, 308);
            this.txtRefundFloor7_19.Name = "txtRefundFloor7_19";
            this.txtRefundFloor7_19.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor7_19.TabIndex = 77;
            // 
            // txtRefundFloor7_20
            // 
            this.txtRefundFloor7_20.Location = new System.Drawing.Point(308, 308);
            this.txtRefundFloor7_20.Name = "txtRefundFloor7_20";
            this.txtRefundFloor7_20.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor7_20.TabIndex = 78;
            // 
            // txtRefundFloor7_21
            // 
            this.txtRefundFloor7_21.Location = new System.Drawing.Point(458, 308);
            this.txtRefundFloor7_21.Name = "txtRefundFloor7_21";
            this.txtRefundFloor7_21.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor7_21.TabIndex = 79;
            // 
            // txtRefundFloor7_22
            // 
            this.txtRefundFloor7_22.Location = new System.Drawing.Point(608, 308);
            this.txtRefundFloor7_22.Name = "txtRefundFloor7_22";
            this.txtRefundFloor7_22.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor7_22.TabIndex = 80;
            // 
            // txtRefundFloor7_23
            // 
            this.txtRefundFloor7_23.Location = new System.Drawing.Point(758, 308);
            this.txtRefundFloor7_23.Name = "txtRefundFloor7_23";
            this.txtRefundFloor7_23.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor7_23.TabIndex = 81;
            // 
            // txtRefundFloor7_24
            // 
            this.txtRefundFloor7_24.Location = new System.Drawing.Point(908, 308);
            this.txtRefundFloor7_24.Name = "txtRefundFloor7_24";
            this.txtRefundFloor7_24.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor7_24.TabIndex = 82;
            // 
            // txtRefundFloor7_25
            // 
            this.txtRefundFloor7_25.Location = new System.Drawing.Point(1058, 308);
            this.txtRefundFloor7_25.Name = "txtRefundFloor7_25";
            this.txtRefundFloor7_25.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor7_25.TabIndex = 83;
            // 
            // txtRefundFloor7_26
            // 
            this.txtRefundFloor7_26.Location = new System.Drawing.Point(8, 338);
            this.txtRefundFloor7_26.Name = "txtRefundFloor7_26";
            this.txtRefundFloor7_26.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor7_26.TabIndex = 84;
            // 
            // txtRefundFloor7_27
            // 
            this.txtRefundFloor7_27.Location = new System.Drawing.Point(158, 338);
            this.txtRefundFloor7_27.Name = "txtRefundFloor7_27";
            this.txtRefundFloor7_27.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor7_27.TabIndex = 85;
            // 
            // txtRefundFloor7_28
            // 
            this.txtRefundFloor7_28.Location = new System.Drawing.Point(308, 338);
            this.txtRefundFloor7_28.Name = "txtRefundFloor7_28";
            this.txtRefundFloor7_28.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor7_28.TabIndex = 86;
            // 
            // txtRefundFloor7_29
            // 
            this.txtRefundFloor7_29.Location = new System.Drawing.Point(458, 338);
            this.txtRefundFloor7_29.Name = "txtRefundFloor7_29";
            this.txtRefundFloor7_29.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor7_29.TabIndex = 87;
            // 
            // txtRefundFloor7_30
            // 
            this.txtRefundFloor7_30.Location = new System.Drawing.Point(608, 338);
            this.txtRefundFloor7_30.Name = "txtRefundFloor7_30";
            this.txtRefundFloor7_30.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor7_30.TabIndex = 88;
            // 
            // txtRefundFloor7_31
            // 
            this.txtRefundFloor7_31.Location = new System.Drawing.Point(758, 338);
            this.txtRefundFloor7_31.Name = "txtRefundFloor7_31";
            this.txtRefundFloor7_31.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor7_31.TabIndex = 89;
            // 
            // txtRefundFloor7_32
            // 
            this.txtRefundFloor7_32.Location = new System.Drawing.Point(908, 338);
            this.txtRefundFloor7_32.Name = "txtRefundFloor7_32";
            this.txtRefundFloor7_32.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor7_32.TabIndex = 90;
            // 
            // txtRefundFloor7_33
            // 
            this.txtRefundFloor7_33.Location = new System.Drawing.Point(1058, 338);
            this.txtRefundFloor7_33.Name = "txtRefundFloor7_33";
            this.txtRefundFloor7_33.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor7_33.TabIndex = 91;
            // 
            // txtRefundFloor7_34
            // 
            this.txtRefundFloor7_34.Location = new System.Drawing.Point(8, 368);
            this.txtRefundFloor7_34.Name = "txtRefundFloor7_34";
            this.txtRefundFloor7_34.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor7_34.TabIndex = 92;
            // 
            // txtRefundFloor7_35
            // 
            this.txtRefundFloor7_35.Location = new System.Drawing.Point(158, 368);
            this.txtRefundFloor7_35.Name = "txtRefundFloor7_35";
            this.txtRefundFloor7_35.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor7_35.TabIndex = 93;
            // 
            // txtRefundFloor7_36
            // 
            this.txtRefundFloor7_36.Location = new System.Drawing.Point(308, 368);
            this.txtRefundFloor7_36.Name = "txtRefundFloor7_36";
            this.txtRefundFloor7_36.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor7_36.TabIndex = 94;
            // 
            // txtRefundFloor7_37
            // 
            this.txtRefundFloor7_37.Location = new System.Drawing.Point(458, 368);
            this.txtRefundFloor7_37.Name = "txtRefundFloor7_37";
            this.txtRefundFloor7_37.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor7_37.TabIndex = 95;
            // 
            // txtRefundFloor7_38
            // 
            this.txtRefundFloor7_38.Location = new System.Drawing.Point(608, 368);
            this.txtRefundFloor7_38.Name = "txtRefundFloor7_38";
            this.txtRefundFloor7_38.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor7_38.TabIndex = 96;
            // 
            // txtRefundFloor7_39
            // 
            this.txtRefundFloor7_39.Location = new System.Drawing.Point(758, 368);
            this.txtRefundFloor7_39.Name = "txtRefundFloor7_39";
            this.txtRefundFloor7_39.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor7_39.TabIndex = 97;
            // 
            // txtRefundUflFloor7
            // 
            this.txtRefundUflFloor7.Location = new System.Drawing.Point(908, 368);
            this.txtRefundUflFloor7.Name = "txtRefundUflFloor7";
            this.txtRefundUflFloor7.Size = new System.Drawing.Size(140, 20);
            this.txtRefundUflFloor7.TabIndex = 98;
            // 
            // txtStndOrdrFloor7
            // 
            this.txtStndOrdrFloor7.Location = new System.Drawing.Point(1058, 368);
            this.txtStndOrdrFloor7.Name = "txtStndOrdrFloor7";
            this.txtStndOrdrFloor7.Size = new System.Drawing.Size(140, 20);
            this.txtStndOrdrFloor7.TabIndex = 99;
            // 
            // txtUflFloor7
            // 
            this.txtUflFloor7.Location = new System.Drawing.Point(8, 398);
            this.txtUflFloor7.Name = "txtUflFloor7";
            this.txtUflFloor7.Size = new System.Drawing.Size(140, 20);
            this.txtUflFloor7.TabIndex = 100;
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.btnAdd8);
            this.tabPage8.Controls.Add(this.btnCancelAdd8);
            this.tabPage8.Controls.Add(this.btnForv8);
            this.tabPage8.Controls.Add(this.btnPrev8);
            this.tabPage8.Controls.Add(this.btnSave8);
            this.tabPage8.Controls.Add(this.comboBoxTecrotShitaZero8);
            this.tabPage8.Controls.Add(this.lblMoreData8);
            this.tabPage8.Controls.Add(this.lblNoEntries8);
            this.tabPage8.Controls.Add(this.lblReason8);
            this.tabPage8.Controls.Add(this.txtBrand8);
            this.tabPage8.Controls.Add(this.txtClOfflineFloor8);
            this.tabPage8.Controls.Add(this.txtCnpFloor8);
            this.tabPage8.Controls.Add(this.txtDebitImmOfflineFloor8);
            this.tabPage8.Controls.Add(this.txtFloorNonPL0Date8);
            this.tabPage8.Controls.Add(this.txtManpik8);
            this.tabPage8.Controls.Add(this.txtRefundCnpFloor8);
            this.tabPage8.Controls.Add(this.txtRefundFloor8);
            this.tabPage8.Controls.Add(this.txtRefundUflFloor8);
            this.tabPage8.Controls.Add(this.txtShekelFloor8);
            this.tabPage8.Controls.Add(this.txtStndOrdrFloor8);
            this.tabPage8.Controls.Add(this.txtUflFloor8);
            this.tabPage8.AutoScroll = true;
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(1256, 655);
            this.tabPage8.TabIndex = 8;
            this.tabPage8.Text = "1202 Floor limits non-PL 0";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // btnAdd8
            // 
            this.btnAdd8.Location = new System.Drawing.Point(8, 8);
            this.btnAdd8.Name = "btnAdd8";
            this.btnAdd8.Size = new System.Drawing.Size(75, 23);
            this.btnAdd8.TabIndex = 0;
            this.btnAdd8.Text = "Add";
            this.btnAdd8.UseVisualStyleBackColor = true;
            this.btnAdd8.Click += new System.EventHandler(this.btnAdd8_Click);
            // 
            // btnCancelAdd8
            // 
            this.btnCancelAdd8.Location = new System.Drawing.Point(158, 8);
            this.btnCancelAdd8.Name = "btnCancelAdd8";
            this.btnCancelAdd8.Size = new System.Drawing.Size(75, 23);
            this.btnCancelAdd8.TabIndex = 1;
            this.btnCancelAdd8.Text = "Cancel";
            this.btnCancelAdd8.UseVisualStyleBackColor = true;
            this.btnCancelAdd8.Click += new System.EventHandler(this.btnCancelAdd8_Click);
            // 
            // btnForv8
            // 
            this.btnForv8.Location = new System.Drawing.Point(308, 8);
            this.btnForv8.Name = "btnForv8";
            this.btnForv8.Size = new System.Drawing.Size(75, 23);
            this.btnForv8.TabIndex = 2;
            this.btnForv8.Text = ">";
            this.btnForv8.UseVisualStyleBackColor = true;
            this.btnForv8.Click += new System.EventHandler(this.btnForv8_Click);
            // 
            // btnPrev8
            // 
            this.btnPrev8.Location = new System.Drawing.Point(458, 8);
            this.btnPrev8.Name = "btnPrev8";
            this.btnPrev8.Size = new System.Drawing.Size(75, 23);
            this.btnPrev8.TabIndex = 3;
            this.btnPrev8.Text = "<";
            this.btnPrev8.UseVisualStyleBackColor = true;
            this.btnPrev8.Click += new System.EventHandler(this.btnPrev8_Click);
            // 
            // btnSave8
            // 
            this.btnSave8.Location = new System.Drawing.Point(608, 8);
            this.btnSave8.Name = "btnSave8";
            this.btnSave8.Size = new System.Drawing.Size(75, 23);
            this.btnSave8.TabIndex = 4;
            this.btnSave8.Text = "Save";
            this.btnSave8.UseVisualStyleBackColor = true;
            this.btnSave8.Click += new System.EventHandler(this.btnSave8_Click);
            // 
            // comboBoxTecrotShitaZero8
            // 
            this.comboBoxTecrotShitaZero8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTecrotShitaZero8.Location = new System.Drawing.Point(758, 8);
            this.comboBoxTecrotShitaZero8.Name = "comboBoxTecrotShitaZero8";
            this.comboBoxTecrotShitaZero8.Size = new System.Drawing.Size(121, 21);
            this.comboBoxTecrotShitaZero8.TabIndex = 5;
            this.comboBoxTecrotShitaZero8.SelectedIndexChanged += new System.EventHandler(this.comboBoxTecrotShitaZero8_SelectedIndexChanged);
            // 
            // lblMoreData8
            // 
            this.lblMoreData8.AutoSize = true;
            this.lblMoreData8.Location = new System.Drawing.Point(908, 8);
            this.lblMoreData8.Name = "lblMoreData8";
            this.lblMoreData8.Size = new System.Drawing.Size(0, 13);
            this.lblMoreData8.TabIndex = 6;
            this.lblMoreData8.Text = "";
            // 
            // lblNoEntries8
            // 
            this.lblNoEntries8.AutoSize = true;
            this.lblNoEntries8.Location = new System.Drawing.Point(1058, 8);
            this.lblNoEntries8.Name = "lblNoEntries8";
            this.lblNoEntries8.Size = new System.Drawing.Size(0, 13);
            this.lblNoEntries8.TabIndex = 7;
            this.lblNoEntries8.Text = "";
            // 
            // lblReason8
            // 
            this.lblReason8.AutoSize = true;
            this.lblReason8.Location = new System.Drawing.Point(8, 38);
            this.lblReason8.Name = "lblReason8";
            this.lblReason8.Size = new System.Drawing.Size(0, 13);
            this.lblReason8.TabIndex = 8;
            this.lblReason8.Text = "";
            // 
            // txtBrand8
            // 
            this.txtBrand8.Location = new System.Drawing.Point(8, 68);
            this.txtBrand8.Name = "txtBrand8";
            this.txtBrand8.Size = new System.Drawing.Size(140, 20);
            this.txtBrand8.TabIndex = 9;
            // 
            // txtClOfflineFloor8
            // 
            this.txtClOfflineFloor8.Location = new System.Drawing.Point(158, 68);
            this.txtClOfflineFloor8.Name = "txtClOfflineFloor8";
            this.txtClOfflineFloor8.Size = new System.Drawing.Size(140, 20);
            this.txtClOfflineFloor8.TabIndex = 10;
            // 
            // txtCnpFloor8
            // 
            this.txtCnpFloor8.Location = new System.Drawing.Point(308, 68);
            this.txtCnpFloor8.Name = "txtCnpFloor8";
            this.txtCnpFloor8.Size = new System.Drawing.Size(140, 20);
            this.txtCnpFloor8.TabIndex = 11;
            // 
            // txtDebitImmOfflineFloor8
            // 
            this.txtDebitImmOfflineFloor8.Location = new System.Drawing.Point(458, 68);
            this.txtDebitImmOfflineFloor8.Name = "txtDebitImmOfflineFloor8";
            this.txtDebitImmOfflineFloor8.Size = new System.Drawing.Size(140, 20);
            this.txtDebitImmOfflineFloor8.TabIndex = 12;
            // 
            // txtFloorNonPL0Date8
            // 
            this.txtFloorNonPL0Date8.Location = new System.Drawing.Point(608, 68);
            this.txtFloorNonPL0Date8.Name = "txtFloorNonPL0Date8";
            this.txtFloorNonPL0Date8.Size = new System.Drawing.Size(140, 20);
            this.txtFloorNonPL0Date8.TabIndex = 13;
            // 
            // txtManpik8
            // 
            this.txtManpik8.Location = new System.Drawing.Point(758, 68);
            this.txtManpik8.Name = "txtManpik8";
            this.txtManpik8.Size = new System.Drawing.Size(140, 20);
            this.txtManpik8.TabIndex = 14;
            // 
            // txtRefundCnpFloor8
            // 
            this.txtRefundCnpFloor8.Location = new System.Drawing.Point(908, 68);
            this.txtRefundCnpFloor8.Name = "txtRefundCnpFloor8";
            this.txtRefundCnpFloor8.Size = new System.Drawing.Size(140, 20);
            this.txtRefundCnpFloor8.TabIndex = 15;
            // 
            // txtRefundFloor8
            // 
            this.txtRefundFloor8.Location = new System.Drawing.Point(1058, 68);
            this.txtRefundFloor8.Name = "txtRefundFloor8";
            this.txtRefundFloor8.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor8.TabIndex = 16;
            // 
            // txtRefundUflFloor8
            // 
            this.txtRefundUflFloor8.Location = new System.Drawing.Point(8, 98);
            this.txtRefundUflFloor8.Name = "txtRefundUflFloor8";
            this.txtRefundUflFloor8.Size = new System.Drawing.Size(140, 20);
            this.txtRefundUflFloor8.TabIndex = 17;
            // 
            // txtShekelFloor8
            // 
            this.txtShekelFloor8.Location = new System.Drawing.Point(158, 98);
            this.txtShekelFloor8.Name = "txtShekelFloor8";
            this.txtShekelFloor8.Size = new System.Drawing.Size(140, 20);
            this.txtShekelFloor8.TabIndex = 18;
            // 
            // txtStndOrdrFloor8
            // 
            this.txtStndOrdrFloor8.Location = new System.Drawing.Point(308, 98);
            this.txtStndOrdrFloor8.Name = "txtStndOrdrFloor8";
            this.txtStndOrdrFloor8.Size = new System.Drawing.Size(140, 20);
            this.txtStndOrdrFloor8.TabIndex = 19;
            // 
            // txtUflFloor8
            // 
            this.txtUflFloor8.Location = new System.Drawing.Point(458, 98);
            this.txtUflFloor8.Name = "txtUflFloor8";
            this.txtUflFloor8.Size = new System.Drawing.Size(140, 20);
            this.txtUflFloor8.TabIndex = 20;
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.btnAdd9);
            this.tabPage9.Controls.Add(this.btnCancelAdd9);
            this.tabPage9.Controls.Add(this.btnForv9);
            this.tabPage9.Controls.Add(this.btnPrev9);
            this.tabPage9.Controls.Add(this.btnSave9);
            this.tabPage9.Controls.Add(this.btnShekelForv9);
            this.tabPage9.Controls.Add(this.btnShekelPrev9);
            this.tabPage9.Controls.Add(this.comboBoxShekelFloor9);
            this.tabPage9.Controls.Add(this.comboBoxTecrotShitaOne9);
            this.tabPage9.Controls.Add(this.lblMoreData9);
            this.tabPage9.Controls.Add(this.lblNoEntries9);
            this.tabPage9.Controls.Add(this.lblReason9);
            this.tabPage9.Controls.Add(this.txtBrand9);
            this.tabPage9.Controls.Add(this.txtClOfflineFloor9);
            this.tabPage9.Controls.Add(this.txtCnpPercent9);
            this.tabPage9.Controls.Add(this.txtDebitImmOfflineFloor9);
            this.tabPage9.Controls.Add(this.txtFloor9_0);
            this.tabPage9.Controls.Add(this.txtFloor9_1);
            this.tabPage9.Controls.Add(this.txtFloor9_2);
            this.tabPage9.Controls.Add(this.txtFloor9_3);
            this.tabPage9.Controls.Add(this.txtFloor9_4);
            this.tabPage9.Controls.Add(this.txtFloor9_5);
            this.tabPage9.Controls.Add(this.txtFloor9_6);
            this.tabPage9.Controls.Add(this.txtFloor9_7);
            this.tabPage9.Controls.Add(this.txtFloor9_8);
            this.tabPage9.Controls.Add(this.txtFloor9_9);
            this.tabPage9.Controls.Add(this.txtFloorNonPL1Date9);
            this.tabPage9.Controls.Add(this.txtManpik9);
            this.tabPage9.Controls.Add(this.txtRefundFloor9_0);
            this.tabPage9.Controls.Add(this.txtRefundFloor9_1);
            this.tabPage9.Controls.Add(this.txtRefundFloor9_2);
            this.tabPage9.Controls.Add(this.txtRefundFloor9_3);
            this.tabPage9.Controls.Add(this.txtRefundFloor9_4);
            this.tabPage9.Controls.Add(this.txtRefundFloor9_5);
            this.tabPage9.Controls.Add(this.txtRefundFloor9_6);
            this.tabPage9.Controls.Add(this.txtRefundFloor9_7);
            this.tabPage9.Controls.Add(this.txtRefundFloor9_8);
            this.tabPage9.Controls.Add(this.txtRefundFloor9_9);
            this.tabPage9.Controls.Add(this.txtRefundUflFloor9);
            this.tabPage9.Controls.Add(this.txtStndOrdrFloor9);
            this.tabPage9.Controls.Add(this.txtUflFloor9);
            this.tabPage9.AutoScroll = true;
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Size = new System.Drawing.Size(1256, 655);
            this.tabPage9.TabIndex = 9;
            this.tabPage9.Text = "1203 Floor limits non-PL 1";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // btnAdd9
            // 
            this.btnAdd9.Location = new System.Drawing.Point(8, 8);
            this.btnAdd9.Name = "btnAdd9";
            this.btnAdd9.Size = new System.Drawing.Size(75, 23);
            this.btnAdd9.TabIndex = 0;
            this.btnAdd9.Text = "Add";
            this.btnAdd9.UseVisualStyleBackColor = true;
            this.btnAdd9.Click += new System.EventHandler(this.btnAdd9_Click);
            // 
            // btnCancelAdd9
            // 
            this.btnCancelAdd9.Location = new System.Drawing.Point(158, 8);
            this.btnCancelAdd9.Name = "btnCancelAdd9";
            this.btnCancelAdd9.Size = new System.Drawing.Size(75, 23);
            this.btnCancelAdd9.TabIndex = 1;
            this.btnCancelAdd9.Text = "Cancel";
            this.btnCancelAdd9.UseVisualStyleBackColor = true;
            this.btnCancelAdd9.Click += new System.EventHandler(this.btnCancelAdd9_Click);
            // 
            // btnForv9
            // 
            this.btnForv9.Location = new System.Drawing.Point(308, 8);
            this.btnForv9.Name = "btnForv9";
            this.btnForv9.Size = new System.Drawing.Size(75, 23);
            this.btnForv9.TabIndex = 2;
            this.btnForv9.Text = ">";
            this.btnForv9.UseVisualStyleBackColor = true;
            this.btnForv9.Click += new System.EventHandler(this.btnForv9_Click);
            // 
            // btnPrev9
            // 
            this.btnPrev9.Location = new System.Drawing.Point(458, 8);
            this.btnPrev9.Name = "btnPrev9";
            this.btnPrev9.Size = new System.Drawing.Size(75, 23);
            this.btnPrev9.TabIndex = 3;
            this.btnPrev9.Text = "<";
            this.btnPrev9.UseVisualStyleBackColor = true;
            this.btnPrev9.Click += new System.EventHandler(this.btnPrev9_Click);
            // 
            // btnSave9
            // 
            this.btnSave9.Location = new System.Drawing.Point(608, 8);
            this.btnSave9.Name = "btnSave9";
            this.btnSave9.Size = new System.Drawing.Size(75, 23);
            this.btnSave9.TabIndex = 4;
            this.btnSave9.Text = "Save";
            this.btnSave9.UseVisualStyleBackColor = true;
            this.btnSave9.Click += new System.EventHandler(this.btnSave9_Click);
            // 
            // btnShekelForv9
            // 
            this.btnShekelForv9.Location = new System.Drawing.Point(758, 8);
            this.btnShekelForv9.Name = "btnShekelForv9";
            this.btnShekelForv9.Size = new System.Drawing.Size(75, 23);
            this.btnShekelForv9.TabIndex = 5;
            this.btnShekelForv9.Text = ">";
            this.btnShekelForv9.UseVisualStyleBackColor = true;
            this.btnShekelForv9.Click += new System.EventHandler(this.btnShekelForv9_Click);
            // 
            // btnShekelPrev9
            // 
            this.btnShekelPrev9.Location = new System.Drawing.Point(908, 8);
            this.btnShekelPrev9.Name = "btnShekelPrev9";
            this.btnShekelPrev9.Size = new System.Drawing.Size(75, 23);
            this.btnShekelPrev9.TabIndex = 6;
            this.btnShekelPrev9.Text = "<";
            this.btnShekelPrev9.UseVisualStyleBackColor = true;
            this.btnShekelPrev9.Click += new System.EventHandler(this.btnShekelPrev9_Click);
            // 
            // comboBoxShekelFloor9
            // 
            this.comboBoxShekelFloor9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxShekelFloor9.Location = new System.Drawing.Point(1058, 8);
            this.comboBoxShekelFloor9.Name = "comboBoxShekelFloor9";
            this.comboBoxShekelFloor9.Size = new System.Drawing.Size(121, 21);
            this.comboBoxShekelFloor9.TabIndex = 7;
            this.comboBoxShekelFloor9.SelectedIndexChanged += new System.EventHandler(this.comboBoxShekelFloor9_SelectedIndexChanged);
            // 
            // comboBoxTecrotShitaOne9
            // 
            this.comboBoxTecrotShitaOne9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTecrotShitaOne9.Location = new System.Drawing.Point(8, 38);
            this.comboBoxTecrotShitaOne9.Name = "comboBoxTecrotShitaOne9";
            this.comboBoxTecrotShitaOne9.Size = new System.Drawing.Size(121, 21);
            this.comboBoxTecrotShitaOne9.TabIndex = 8;
            this.comboBoxTecrotShitaOne9.SelectedIndexChanged += new System.EventHandler(this.comboBoxTecrotShitaOne9_SelectedIndexChanged);
            // 
            // lblMoreData9
            // 
            this.lblMoreData9.AutoSize = true;
            this.lblMoreData9.Location = new System.Drawing.Point(158, 38);
            this.lblMoreData9.Name = "lblMoreData9";
            this.lblMoreData9.Size = new System.Drawing.Size(0, 13);
            this.lblMoreData9.TabIndex = 9;
            this.lblMoreData9.Text = "";
            // 
            // lblNoEntries9
            // 
            this.lblNoEntries9.AutoSize = true;
            this.lblNoEntries9.Location = new System.Drawing.Point(308, 38);
            this.lblNoEntries9.Name = "lblNoEntries9";
            this.lblNoEntries9.Size = new System.Drawing.Size(0, 13);
            this.lblNoEntries9.TabIndex = 10;
            this.lblNoEntries9.Text = "";
            // 
            // lblReason9
            // 
            this.lblReason9.AutoSize = true;
            this.lblReason9.Location = new System.Drawing.Point(458, 38);
            this.lblReason9.Name = "lblReason9";
            this.lblReason9.Size = new System.Drawing.Size(0, 13);
            this.lblReason9.TabIndex = 11;
            this.lblReason9.Text = "";
            // 
            // txtBrand9
            // 
            this.txtBrand9.Location = new System.Drawing.Point(8, 68);
            this.txtBrand9.Name = "txtBrand9";
            this.txtBrand9.Size = new System.Drawing.Size(140, 20);
            this.txtBrand9.TabIndex = 12;
            // 
            // txtClOfflineFloor9
            // 
            this.txtClOfflineFloor9.Location = new System.Drawing.Point(158, 68);
            this.txtClOfflineFloor9.Name = "txtClOfflineFloor9";
            this.txtClOfflineFloor9.Size = new System.Drawing.Size(140, 20);
            this.txtClOfflineFloor9.TabIndex = 13;
            // 
            // txtCnpPercent9
            // 
            this.txtCnpPercent9.Location = new System.Drawing.Point(308, 68);
            this.txtCnpPercent9.Name = "txtCnpPercent9";
            this.txtCnpPercent9.Size = new System.Drawing.Size(140, 20);
            this.txtCnpPercent9.TabIndex = 14;
            // 
            // txtDebitImmOfflineFloor9
            // 
            this.txtDebitImmOfflineFloor9.Location = new System.Drawing.Point(458, 68);
            this.txtDebitImmOfflineFloor9.Name = "txtDebitImmOfflineFloor9";
            this.txtDebitImmOfflineFloor9.Size = new System.Drawing.Size(140, 20);
            this.txtDebitImmOfflineFloor9.TabIndex = 15;
            // 
            // txtFloor9_0
            // 
            this.txtFloor9_0.Location = new System.Drawing.Point(608, 68);
            this.txtFloor9_0.Name = "txtFloor9_0";
            this.txtFloor9_0.Size = new System.Drawing.Size(140, 20);
            this.txtFloor9_0.TabIndex = 16;
            // 
            // txtFloor9_1
            // 
            this.txtFloor9_1.Location = new System.Drawing.Point(758, 68);
            this.txtFloor9_1.Name = "txtFloor9_1";
            this.txtFloor9_1.Size = new System.Drawing.Size(140, 20);
            this.txtFloor9_1.TabIndex = 17;
            // 
            // txtFloor9_2
            // 
            this.txtFloor9_2.Location = new System.Drawing.Point(908, 68);
            this.txtFloor9_2.Name = "txtFloor9_2";
            this.txtFloor9_2.Size = new System.Drawing.Size(140, 20);
            this.txtFloor9_2.TabIndex = 18;
            // 
            // txtFloor9_3
            // 
            this.txtFloor9_3.Location = new System.Drawing.Point(1058, 68);
            this.txtFloor9_3.Name = "txtFloor9_3";
            this.txtFloor9_3.Size = new System.Drawing.Size(140, 20);
            this.txtFloor9_3.TabIndex = 19;
            // 
            // txtFloor9_4
            // 
            this.txtFloor9_4.Location = new System.Drawing.Point(8, 98);
            this.txtFloor9_4.Name = "txtFloor9_4";
            this.txtFloor9_4.Size = new System.Drawing.Size(140, 20);
            this.txtFloor9_4.TabIndex = 20;
            // 
            // txtFloor9_5
            // 
            this.txtFloor9_5.Location = new System.Drawing.Point(158, 98);
            this.txtFloor9_5.Name = "txtFloor9_5";
            this.txtFloor9_5.Size = new System.Drawing.Size(140, 20);
            this.txtFloor9_5.TabIndex = 21;
            // 
            // txtFloor9_6
            // 
            this.txtFloor9_6.Location = new System.Drawing.Point(308, 98);
            this.txtFloor9_6.Name = "txtFloor9_6";
            this.txtFloor9_6.Size = new System.Drawing.Size(140, 20);
            this.txtFloor9_6.TabIndex = 22;
            // 
            // txtFloor9_7
            // 
            this.txtFloor9_7.Location = new System.Drawing.Point(458, 98);
            this.txtFloor9_7.Name = "txtFloor9_7";
            this.txtFloor9_7.Size = new System.Drawing.Size(140, 20);
            this.txtFloor9_7.TabIndex = 23;
            // 
            // txtFloor9_8
            // 
            this.txtFloor9_8.Location = new System.Drawing.Point(608, 98);
            this.txtFloor9_8.Name = "txtFloor9_8";
            this.txtFloor9_8.Size = new System.Drawing.Size(140, 20);
            this.txtFloor9_8.TabIndex = 24;
            // 
            // txtFloor9_9
            // 
            this.txtFloor9_9.Location = new System.Drawing.Point(758, 98);
            this.txtFloor9_9.Name = "txtFloor9_9";
            this.txtFloor9_9.Size = new System.Drawing.Size(140, 20);
            this.txtFloor9_9.TabIndex = 25;
            // 
            // txtFloorNonPL1Date9
            // 
            this.txtFloorNonPL1Date9.Location = new System.Drawing.Point(908, 98);
            this.txtFloorNonPL1Date9.Name = "txtFloorNonPL1Date9";
            this.txtFloorNonPL1Date9.Size = new System.Drawing.Size(140, 20);
            this.txtFloorNonPL1Date9.TabIndex = 26;
            // 
            // txtManpik9
            // 
            this.txtManpik9.Location = new System.Drawing.Point(1058, 98);
            this.txtManpik9.Name = "txtManpik9";
            this.txtManpik9.Size = new System.Drawing.Size(140, 20);
            this.txtManpik9.TabIndex = 27;
            // 
            // txtRefundFloor9_0
            // 
            this.txtRefundFloor9_0.Location = new System.Drawing.Point(8, 128);
            this.txtRefundFloor9_0.Name = "txtRefundFloor9_0";
            this.txtRefundFloor9_0.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor9_0.TabIndex = 28;
            // 
            // txtRefundFloor9_1
            // 
            this.txtRefundFloor9_1.Location = new System.Drawing.Point(158, 128);
            this.txtRefundFloor9_1.Name = "txtRefundFloor9_1";
            this.txtRefundFloor9_1.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor9_1.TabIndex = 29;
            // 
            // txtRefundFloor9_2
            // 
            this.txtRefundFloor9_2.Location = new System.Drawing.Point(308, 128);
            this.txtRefundFloor9_2.Name = "txtRefundFloor9_2";
            this.txtRefundFloor9_2.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor9_2.TabIndex = 30;
            // 
            // txtRefundFloor9_3
            // 
            this.txtRefundFloor9_3.Location = new System.Drawing.Point(458, 128);
            this.txtRefundFloor9_3.Name = "txtRefundFloor9_3";
            this.txtRefundFloor9_3.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor9_3.TabIndex = 31;
            // 
            // txtRefundFloor9_4
            // 
            this.txtRefundFloor9_4.Location = new System.Drawing.Point(608, 128);
            this.txtRefundFloor9_4.Name = "txtRefundFloor9_4";
            this.txtRefundFloor9_4.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor9_4.TabIndex = 32;
            // 
            // txtRefundFloor9_5
            // 
            this.txtRefundFloor9_5.Location = new System.Drawing.Point(758, 128);
            this.txtRefundFloor9_5.Name = "txtRefundFloor9_5";
            this.txtRefundFloor9_5.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor9_5.TabIndex = 33;
            // 
            // txtRefundFloor9_6
            // 
            this.txtRefundFloor9_6.Location = new System.Drawing.Point(908, 128);
            this.txtRefundFloor9_6.Name = "txtRefundFloor9_6";
            this.txtRefundFloor9_6.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor9_6.TabIndex = 34;
            // 
            // txtRefundFloor9_7
            // 
            this.txtRefundFloor9_7.Location = new System.Drawing.Point(1058, 128);
            this.txtRefundFloor9_7.Name = "txtRefundFloor9_7";
            this.txtRefundFloor9_7.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor9_7.TabIndex = 35;
            // 
            // txtRefundFloor9_8
            // 
            this.txtRefundFloor9_8.Location = new System.Drawing.Point(8, 158);
            this.txtRefundFloor9_8.Name = "txtRefundFloor9_8";
            this.txtRefundFloor9_8.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor9_8.TabIndex = 36;
            // 
            // txtRefundFloor9_9
            // 
            this.txtRefundFloor9_9.Location = new System.Drawing.Point(158, 158);
            this.txtRefundFloor9_9.Name = "txtRefundFloor9_9";
            this.txtRefundFloor9_9.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor9_9.TabIndex = 37;
            // 
            // txtRefundUflFloor9
            // 
            this.txtRefundUflFloor9.Location = new System.Drawing.Point(308, 158);
            this.txtRefundUflFloor9.Name = "txtRefundUflFloor9";
            this.txtRefundUflFloor9.Size = new System.Drawing.Size(140, 20);
            this.txtRefundUflFloor9.TabIndex = 38;
            // 
            // txtStndOrdrFloor9
            // 
            this.txtStndOrdrFloor9.Location = new System.Drawing.Point(458, 158);
            this.txtStndOrdrFloor9.Name = "txtStndOrdrFloor9";
            this.txtStndOrdrFloor9.Size = new System.Drawing.Size(140, 20);
            this.txtStndOrdrFloor9.TabIndex = 39;
            // 
            // txtUflFloor9
            // 
            this.txtUflFloor9.Location = new System.Drawing.Point(608, 158);
            this.txtUflFloor9.Name = "txtUflFloor9";
            this.txtUflFloor9.Size = new System.Drawing.Size(140, 20);
            this.txtUflFloor9.TabIndex = 40;
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.btnAdd10);
            this.tabPage10.Controls.Add(this.btnCancelAdd10);
            this.tabPage10.Controls.Add(this.btnForv10);
            this.tabPage10.Controls.Add(this.btnPrev10);
            this.tabPage10.Controls.Add(this.btnSave10);
            this.tabPage10.Controls.Add(this.comboBoxPage10);
            this.tabPage10.Controls.Add(this.lblMoreData10);
            this.tabPage10.Controls.Add(this.lblNoEntries10);
            this.tabPage10.Controls.Add(this.lblReason10);
            this.tabPage10.Controls.Add(this.txtBrand10);
            this.tabPage10.Controls.Add(this.txtCnpFloor10);
            this.tabPage10.Controls.Add(this.txtDebitImmOfflineFloor10);
            this.tabPage10.Controls.Add(this.txtDelekFloor10);
            this.tabPage10.Controls.Add(this.txtFloorTouristDate10);
            this.tabPage10.Controls.Add(this.txtRefundCnpFloor10);
            this.tabPage10.Controls.Add(this.txtRefundFloor10);
            this.tabPage10.Controls.Add(this.txtRefundUflFloor10);
            this.tabPage10.Controls.Add(this.txtShekelFloor10);
            this.tabPage10.Controls.Add(this.txtStndOrdrFloor10);
            this.tabPage10.Controls.Add(this.txtUflFloor10);
            this.tabPage10.AutoScroll = true;
            this.tabPage10.Location = new System.Drawing.Point(4, 22);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage10.Size = new System.Drawing.Size(1256, 655);
            this.tabPage10.TabIndex = 10;
            this.tabPage10.Text = "1204 Tourist card floor limits";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // btnAdd10
            // 
            this.btnAdd10.Location = new System.Drawing.Point(8, 8);
            this.btnAdd10.Name = "btnAdd10";
            this.btnAdd10.Size = new System.Drawing.Size(75, 23);
            this.btnAdd10.TabIndex = 0;
            this.btnAdd10.Text = "Add";
            this.btnAdd10.UseVisualStyleBackColor = true;
            this.btnAdd10.Click += new System.EventHandler(this.btnAdd10_Click);
            // 
            // btnCancelAdd10
            // 
            this.btnCancelAdd10.Location = new System.Drawing.Point(158, 8);
            this.btnCancelAdd10.Name = "btnCancelAdd10";
            this.btnCancelAdd10.Size = new System.Drawing.Size(75, 23);
            this.btnCancelAdd10.TabIndex = 1;
            this.btnCancelAdd10.Text = "Cancel";
            this.btnCancelAdd10.UseVisualStyleBackColor = true;
            this.btnCancelAdd10.Click += new System.EventHandler(this.btnCancelAdd10_Click);
            // 
            // btnForv10
            // 
            this.btnForv10.Location = new System.Drawing.Point(308, 8);
            this.btnForv10.Name = "btnForv10";
            this.btnForv10.Size = new System.Drawing.Size(75, 23);
            this.btnForv10.TabIndex = 2;
            this.btnForv10.Text = ">";
            this.btnForv10.UseVisualStyleBackColor = true;
            this.btnForv10.Click += new System.EventHandler(this.btnForv10_Click);
            // 
            // btnPrev10
            // 
            this.btnPrev10.Location = new System.Drawing.Point(458, 8);
            this.btnPrev10.Name = "btnPrev10";
            this.btnPrev10.Size = new System.Drawing.Size(75, 23);
            this.btnPrev10.TabIndex = 3;
            this.btnPrev10.Text = "<";
            this.btnPrev10.UseVisualStyleBackColor = true;
            this.btnPrev10.Click += new System.EventHandler(this.btnPrev10_Click);
            // 
            // btnSave10
            // 
            this.btnSave10.Location = new System.Drawing.Point(608, 8);
            this.btnSave10.Name = "btnSave10";
            this.btnSave10.Size = new System.Drawing.Size(75, 23);
            this.btnSave10.TabIndex = 4;
            this.btnSave10.Text = "Save";
            this.btnSave10.UseVisualStyleBackColor = true;
            this.btnSave10.Click += new System.EventHandler(this.btnSave10_Click);
            // 
            // comboBoxPage10
            // 
            this.comboBoxPage10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPage10.Location = new System.Drawing.Point(758, 8);
            this.comboBoxPage10.Name = "comboBoxPage10";
            this.comboBoxPage10.Size = new System.Drawing.Size(121, 21);
            this.comboBoxPage10.TabIndex = 5;
            this.comboBoxPage10.SelectedIndexChanged += new System.EventHandler(this.comboBoxPage10_SelectedIndexChanged);
            // 
            // lblMoreData10
            // 
            this.lblMoreData10.AutoSize = true;
            this.lblMoreData10.Location = new System.Drawing.Point(908, 8);
            this.lblMoreData10.Name = "lblMoreData10";
            this.lblMoreData10.Size = new System.Drawing.Size(0, 13);
            this.lblMoreData10.TabIndex = 6;
            this.lblMoreData10.Text = "";
            // 
            // lblNoEntries10
            // 
            this.lblNoEntries10.AutoSize = true;
            this.lblNoEntries10.Location = new System.Drawing.Point(1058, 8);
            this.lblNoEntries10.Name = "lblNoEntries10";
            this.lblNoEntries10.Size = new System.Drawing.Size(0, 13);
            this.lblNoEntries10.TabIndex = 7;
            this.lblNoEntries10.Text = "";
            // 
            // lblReason10
            // 
            this.lblReason10.AutoSize = true;
            this.lblReason10.Location = new System.Drawing.Point(8, 38);
            this.lblReason10.Name = "lblReason10";
            this.lblReason10.Size = new System.Drawing.Size(0, 13);
            this.lblReason10.TabIndex = 8;
            this.lblReason10.Text = "";
            // 
            // txtBrand10
            // 
            this.txtBrand10.Location = new System.Drawing.Point(8, 68);
            this.txtBrand10.Name = "txtBrand10";
            this.txtBrand10.Size = new System.Drawing.Size(140, 20);
            this.txtBrand10.TabIndex = 9;
            // 
            // txtCnpFloor10
            // 
            this.txtCnpFloor10.Location = new System.Drawing.Point(158, 68);
            this.txtCnpFloor10.Name = "txtCnpFloor10";
            this.txtCnpFloor10.Size = new System.Drawing.Size(140, 20);
            this.txtCnpFloor10.TabIndex = 10;
            // 
            // txtDebitImmOfflineFloor10
            // 
            this.txtDebitImmOfflineFloor10.Location = new System.Drawing.Point(308, 68);
            this.txtDebitImmOfflineFloor10.Name = "txtDebitImmOfflineFloor10";
            this.txtDebitImmOfflineFloor10.Size = new System.Drawing.Size(140, 20);
            this.txtDebitImmOfflineFloor10.TabIndex = 11;
            // 
            // txtDelekFloor10
            // 
            this.txtDelekFloor10.Location = new System.Drawing.Point(458, 68);
            this.txtDelekFloor10.Name = "txtDelekFloor10";
            this.txtDelekFloor10.Size = new System.Drawing.Size(140, 20);
            this.txtDelekFloor10.TabIndex = 12;
            // 
            // txtFloorTouristDate10
            // 
            this.txtFloorTouristDate10.Location = new System.Drawing.Point(608, 68);
            this.txtFloorTouristDate10.Name = "txtFloorTouristDate10";
            this.txtFloorTouristDate10.Size = new System.Drawing.Size(140, 20);
            this.txtFloorTouristDate10.TabIndex = 13;
            // 
            // txtRefundCnpFloor10
            // 
            this.txtRefundCnpFloor10.Location = new System.Drawing.Point(758, 68);
            this.txtRefundCnpFloor10.Name = "txtRefundCnpFloor10";
            this.txtRefundCnpFloor10.Size = new System.Drawing.Size(140, 20);
            this.txtRefundCnpFloor10.TabIndex = 14;
            // 
            // txtRefundFloor10
            // 
            this.txtRefundFloor10.Location = new System.Drawing.Point(908, 68);
            this.txtRefundFloor10.Name = "txtRefundFloor10";
            this.txtRefundFloor10.Size = new System.Drawing.Size(140, 20);
            this.txtRefundFloor10.TabIndex = 15;
            // 
            // txtRefundUflFloor10
            // 
            this.txtRefundUflFloor10.Location = new System.Drawing.Point(1058, 68);
            this.txtRefundUflFloor10.Name = "txtRefundUflFloor10";
            this.txtRefundUflFloor10.Size = new System.Drawing.Size(140, 20);
            this.txtRefundUflFloor10.TabIndex = 16;
            // 
            // txtShekelFloor10
            // 
            this.txtShekelFloor10.Location = new System.Drawing.Point(8, 98);
            this.txtShekelFloor10.Name = "txtShekelFloor10";
            this.txtShekelFloor10.Size = new System.Drawing.Size(140, 20);
            this.txtShekelFloor10.TabIndex = 17;
            // 
            // txtStndOrdrFloor10
            // 
            this.txtStndOrdrFloor10.Location = new System.Drawing.Point(158, 98);
            this.txtStndOrdrFloor10.Name = "txtStndOrdrFloor10";
            this.txtStndOrdrFloor10.Size = new System.Drawing.Size(140, 20);
            this.txtStndOrdrFloor10.TabIndex = 18;
            // 
            // txtUflFloor10
            // 
            this.txtUflFloor10.Location = new System.Drawing.Point(308, 98);
            this.txtUflFloor10.Name = "txtUflFloor10";
            this.txtUflFloor10.Size = new System.Drawing.Size(140, 20);
            this.txtUflFloor10.TabIndex = 19;
            // 
            // tabPage11
            // 
            this.tabPage11.Controls.Add(this.btnAdd11);
            this.tabPage11.Controls.Add(this.btnCancelAdd11);
            this.tabPage11.Controls.Add(this.btnForv11);
            this.tabPage11.Controls.Add(this.btnPrev11);
            this.tabPage11.Controls.Add(this.btnSave11);
            this.tabPage11.Controls.Add(this.comboBoxPage11);
            this.tabPage11.Controls.Add(this.lblMoreData11);
            this.tabPage11.Controls.Add(this.lblNoEntries11);
            this.tabPage11.Controls.Add(this.lblReason11);
            this.tabPage11.Controls.Add(this.txtCardType11);
            this.tabPage11.Controls.Add(this.txtMragilAuth11);
            this.tabPage11.Controls.Add(this.txtNumPaymentAuth11);
            this.tabPage11.Controls.Add(this.txtopenForTrans11);
            this.tabPage11.Controls.Add(this.txtTkefimIsra11);
            this.tabPage11.AutoScroll = true;
            this.tabPage11.Location = new System.Drawing.Point(4, 22);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage11.Size = new System.Drawing.Size(1256, 655);
            this.tabPage11.TabIndex = 11;
            this.tabPage11.Text = "1056 Payment terms";
            this.tabPage11.UseVisualStyleBackColor = true;
            // 
            // btnAdd11
            // 
            this.btnAdd11.Location = new System.Drawing.Point(8, 8);
            this.btnAdd11.Name = "btnAdd11";
            this.btnAdd11.Size = new System.Drawing.Size(75, 23);
            this.btnAdd11.TabIndex = 0;
            this.btnAdd11.Text = "Add";
            this.btnAdd11.UseVisualStyleBackColor = true;
            this.btnAdd11.Click += new System.EventHandler(this.btnAdd11_Click);
            // 
            // btnCancelAdd11
            // 
            this.btnCancelAdd11.Location = new System.Drawing.Point(158, 8);
            this.btnCancelAdd11.Name = "btnCancelAdd11";
            this.btnCancelAdd11.Size = new System.Drawing.Size(75, 23);
            this.btnCancelAdd11.TabIndex = 1;
            this.btnCancelAdd11.Text = "Cancel";
            this.btnCancelAdd11.UseVisualStyleBackColor = true;
            this.btnCancelAdd11.Click += new System.EventHandler(this.btnCancelAdd11_Click);
            // 
            // btnForv11
            // 
            this.btnForv11.Location = new System.Drawing.Point(308, 8);
            this.btnForv11.Name = "btnForv11";
            this.btnForv11.Size = new System.Drawing.Size(75, 23);
            this.btnForv11.TabIndex = 2;
            this.btnForv11.Text = ">";
            this.btnForv11.UseVisualStyleBackColor = true;
            this.btnForv11.Click += new System.EventHandler(this.btnForv11_Click);
            // 
            // btnPrev11
            // 
            this.btnPrev11.Location = new System.Drawing.Point(458, 8);
            this.btnPrev11.Name = "btnPrev11";
            this.btnPrev11.Size = new System.Drawing.Size(75, 23);
            this.btnPrev11.TabIndex = 3;
            this.btnPrev11.Text = "<";
            this.btnPrev11.UseVisualStyleBackColor = true;
            this.btnPrev11.Click += new System.EventHandler(this.btnPrev11_Click);
            // 
            // btnSave11
            // 
            this.btnSave11.Location = new System.Drawing.Point(608, 8);
            this.btnSave11.Name = "btnSave11";
            this.btnSave11.Size = new System.Drawing.Size(75, 23);
            this.btnSave11.TabIndex = 4;
            this.btnSave11.Text = "Save";
            this.btnSave11.UseVisualStyleBackColor = true;
            this.btnSave11.Click += new System.EventHandler(this.btnSave11_Click);
            // 
            // comboBoxPage11
            // 
            this.comboBoxPage11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPage11.Location = new System.Drawing.Point(758, 8);
            this.comboBoxPage11.Name = "comboBoxPage11";
            this.comboBoxPage11.Size = new System.Drawing.Size(121, 21);
            this.comboBoxPage11.TabIndex = 5;
            this.comboBoxPage11.SelectedIndexChanged += new System.EventHandler(this.comboBoxPage11_SelectedIndexChanged);
            // 
            // lblMoreData11
            // 
            this.lblMoreData11.AutoSize = true;
            this.lblMoreData11.Location = new System.Drawing.Point(908, 8);
            this.lblMoreData11.Name = "lblMoreData11";
            this.lblMoreData11.Size = new System.Drawing.Size(0, 13);
            this.lblMoreData11.TabIndex = 6;
            this.lblMoreData11.Text = "";
            // 
            // lblNoEntries11
            // 
            this.lblNoEntries11.AutoSize = true;
            this.lblNoEntries11.Location = new System.Drawing.Point(1058, 8);
            this.lblNoEntries11.Name = "lblNoEntries11";
            this.lblNoEntries11.Size = new System.Drawing.Size(0, 13);
            this.lblNoEntries11.TabIndex = 7;
            this.lblNoEntries11.Text = "";
            // 
            // lblReason11
            // 
            this.lblReason11.AutoSize = true;
            this.lblReason11.Location = new System.Drawing.Point(8, 38);
            this.lblReason11.Name = "lblReason11";
            this.lblReason11.Size = new System.Drawing.Size(0, 13);
            this.lblReason11.TabIndex = 8;
            this.lblReason11.Text = "";
            // 
            // txtCardType11
            // 
            this.txtCardType11.Location = new System.Drawing.Point(8, 68);
            this.txtCardType11.Name = "txtCardType11";
            this.txtCardType11.Size = new System.Drawing.Size(140, 20);
            this.txtCardType11.TabIndex = 9;
            // 
            // txtMragilAuth11
            // 
            this.txtMragilAuth11.Location = new System.Drawing.Point(158, 68);
            this.txtMragilAuth11.Name = "txtMragilAuth11";
            this.txtMragilAuth11.Size = new System.Drawing.Size(140, 20);
            this.txtMragilAuth11.TabIndex = 10;
            // 
            // txtNumPaymentAuth11
            // 
            this.txtNumPaymentAuth11.Location = new System.Drawing.Point(308, 68);
            this.txtNumPaymentAuth11.Name = "txtNumPaymentAuth11";
            this.txtNumPaymentAuth11.Size = new System.Drawing.Size(140, 20);
            this.txtNumPaymentAuth11.TabIndex = 11;
            // 
            // txtopenForTrans11
            // 
            this.txtopenForTrans11.Location = new System.Drawing.Point(458, 68);
            this.txtopenForTrans11.Name = "txtopenForTrans11";
            this.txtopenForTrans11.Size = new System.Drawing.Size(140, 20);
            this.txtopenForTrans11.TabIndex = 12;
            // 
            // txtTkefimIsra11
            // 
            this.txtTkefimIsra11.Location = new System.Drawing.Point(608, 68);
            this.txtTkefimIsra11.Name = "txtTkefimIsra11";
            this.txtTkefimIsra11.Size = new System.Drawing.Size(140, 20);
            this.txtTkefimIsra11.TabIndex = 13;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1264, 681);
            this.Controls.Add(this.tabControl1);
            this.Name = "Form1";
            this.Text = "Terminal data";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage0.ResumeLayout(false);
            this.tabPage0.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            this.tabPage10.ResumeLayout(false);
            this.tabPage10.PerformLayout();
            this.tabPage11.ResumeLayout(false);
            this.tabPage11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage0;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox MoreData;
        private System.Windows.Forms.TextBox MsgSeg;
        private System.Windows.Forms.TextBox reason;
        private System.Windows.Forms.TextBox txtBlackList;
        private System.Windows.Forms.TextBox txtDate;
        private System.Windows.Forms.TextBox txtStartWork;
        private System.Windows.Forms.TextBox txtTime;
        private System.Windows.Forms.TextBox txtUsdRate;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button btnAdd1;
        private System.Windows.Forms.Button btnCancelAdd1;
        private System.Windows.Forms.Button btnFor1;
        private System.Windows.Forms.Button btnPrev1;
        private System.Windows.Forms.Button btnSave1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label lblMoreData1;
        private System.Windows.Forms.Label lblMsgSeq1;
        private System.Windows.Forms.Label lblN_Entries1;
        private System.Windows.Forms.Label lblReason1;
        private System.Windows.Forms.TextBox txtAddOnParam1;
        private System.Windows.Forms.TextBox txtBrand1;
        private System.Windows.Forms.TextBox txtCashAuth1;
        private System.Windows.Forms.TextBox txtCashBackAuth1;
        private System.Windows.Forms.TextBox txtCodesAuth1;
        private System.Windows.Forms.TextBox txtCompRetailerNum1;
        private System.Windows.Forms.TextBox txtContactlessminReceiptSum1;
        private System.Windows.Forms.TextBox txtCreditAuth1;
        private System.Windows.Forms.TextBox txtCreditMaxNoPay1;
        private System.Windows.Forms.TextBox txtCreditMinNoPay1;
        private System.Windows.Forms.TextBox txtDebitImmAuth1;
        private System.Windows.Forms.TextBox txtDeferredAuth1;
        private System.Windows.Forms.TextBox txtDueDateAuth1;
        private System.Windows.Forms.TextBox txtFloorLimit;
        private System.Windows.Forms.TextBox txtFloorMethod1;
        private System.Windows.Forms.TextBox txtForeignCurr1;
        private System.Windows.Forms.TextBox txtFrequency1;
        private System.Windows.Forms.TextBox txtGiftCodes0;
        private System.Windows.Forms.TextBox txtGiftCodes1;
        private System.Windows.Forms.TextBox txtGiftCodes2;
        private System.Windows.Forms.TextBox txtGiftCodes3;
        private System.Windows.Forms.TextBox txtGiftCodes4;
        private System.Windows.Forms.TextBox txtIndxPayAuth1;
        private System.Windows.Forms.TextBox txtIpayCode0;
        private System.Windows.Forms.TextBox txtIpayCode1;
        private System.Windows.Forms.TextBox txtIpayCode2;
        private System.Windows.Forms.TextBox txtIpayCode3;
        private System.Windows.Forms.TextBox txtIpayCode4;
        private System.Windows.Forms.TextBox txtIpayCode5;
        private System.Windows.Forms.TextBox txtIpayCode6;
        private System.Windows.Forms.TextBox txtIpayCode7;
        private System.Windows.Forms.TextBox txtIpayCode8;
        private System.Windows.Forms.TextBox txtIpayCode9;
        private System.Windows.Forms.TextBox txtIpayCreaditTerms0;
        private System.Windows.Forms.TextBox txtIpayCreaditTerms1;
        private System.Windows.Forms.TextBox txtIpayCreaditTerms2;
        private System.Windows.Forms.TextBox txtIpayCreaditTerms3;
        private System.Windows.Forms.TextBox txtIpayCreaditTerms4;
        private System.Windows.Forms.TextBox txtIpayCreaditTerms5;
        private System.Windows.Forms.TextBox txtIpayCreaditTerms6;
        private System.Windows.Forms.TextBox txtIpayCreaditTerms7;
        private System.Windows.Forms.TextBox txtIpayCreaditTerms8;
        private System.Windows.Forms.TextBox txtIpayCreaditTerms9;
        private System.Windows.Forms.TextBox txtIpayMoadonCheck0;
        private System.Windows.Forms.TextBox txtIpayMoadonCheck1;
        private System.Windows.Forms.TextBox txtIpayMoadonCheck2;
        private System.Windows.Forms.TextBox txtIpayMoadonCheck3;
        private System.Windows.Forms.TextBox txtIpayMoadonCheck4;
        private System.Windows.Forms.TextBox txtIpayMoadonCheck5;
        private System.Windows.Forms.TextBox txtIpayMoadonCheck6;
        private System.Windows.Forms.TextBox txtIpayMoadonCheck7;
        private System.Windows.Forms.TextBox txtIpayMoadonCheck8;
        private System.Windows.Forms.TextBox txtIpayMoadonCheck9;
        private System.Windows.Forms.TextBox txtKeyedAuth1;
        private System.Windows.Forms.TextBox txtManpik1;
        private System.Windows.Forms.TextBox txtMaxNumPay1;
        private System.Windows.Forms.TextBox txtMinAmount1;
        private System.Windows.Forms.TextBox txtMinReceiptSum1;
        private System.Windows.Forms.TextBox txtMobileAuth1;
        private System.Windows.Forms.TextBox txtMustAvs1;
        private System.Windows.Forms.TextBox txtMustCvv1;
        private System.Windows.Forms.TextBox txtMustTz;
        private System.Windows.Forms.TextBox txtNoInqTransac;
        private System.Windows.Forms.TextBox txtNoPauseOverFloor1;
        private System.Windows.Forms.TextBox txtNoTranLog1;
        private System.Windows.Forms.TextBox txtOfferAuth1;
        private System.Windows.Forms.TextBox txtOnlineOnlyBrand1;
        private System.Windows.Forms.TextBox txtParmUpdDate1;
        private System.Windows.Forms.TextBox txtPaymentAuth1;
        private System.Windows.Forms.TextBox txtPhoneAuth1;
        private System.Windows.Forms.TextBox txtRagilAuth1;
        private System.Windows.Forms.TextBox txtReceipt1;
        private System.Windows.Forms.TextBox txtRecurrentAuth1;
        private System.Windows.Forms.TextBox txtRefundAuth1;
        private System.Windows.Forms.TextBox txtServiceCode587;
        private System.Windows.Forms.TextBox txtSmallAmountInq1;
        private System.Windows.Forms.TextBox txtSolek1;
        private System.Windows.Forms.TextBox txtSug2Auth1;
        private System.Windows.Forms.TextBox txtTelephonCompany1;
        private System.Windows.Forms.TextBox txtTipAuth1;
        private System.Windows.Forms.TextBox txtTopUpAuth1;
        private System.Windows.Forms.TextBox txtTopUpUnits1;
        private System.Windows.Forms.TextBox txtUFL1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button btnAdd2;
        private System.Windows.Forms.Button btnCancelAdd2;
        private System.Windows.Forms.Button btnFor2;
        private System.Windows.Forms.Button btnPrev2;
        private System.Windows.Forms.Button btnSave2;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Label lblMoreData2;
        private System.Windows.Forms.Label lblMsgSeg2;
        private System.Windows.Forms.Label lblNumEntries2;
        private System.Windows.Forms.Label lblReason2;
        private System.Windows.Forms.TextBox txtAddOnParam;
        private System.Windows.Forms.TextBox txtBrand2;
        private System.Windows.Forms.TextBox txtCashAuth2;
        private System.Windows.Forms.TextBox txtCashBackAuth2;
        private System.Windows.Forms.TextBox txtCompRetailerNum2;
        private System.Windows.Forms.TextBox txtContectlessMinReceiptSum2;
        private System.Windows.Forms.TextBox txtCreditAuth;
        private System.Windows.Forms.TextBox txtCreditMinNoPay;
        private System.Windows.Forms.TextBox txtDebitImmAuth;
        private System.Windows.Forms.TextBox txtFloorLimit2;
        private System.Windows.Forms.TextBox txtFloorMethod;
        private System.Windows.Forms.TextBox txtForeignCurr2;
        private System.Windows.Forms.TextBox txtFrequency2;
        private System.Windows.Forms.TextBox txtIndxPayAuth;
        private System.Windows.Forms.TextBox txtKeyedAuth2;
        private System.Windows.Forms.TextBox txtMaxNoPay;
        private System.Windows.Forms.TextBox txtMinAmount;
        private System.Windows.Forms.TextBox txtMinReceiptSum;
        private System.Windows.Forms.TextBox txtMobileAuth;
        private System.Windows.Forms.TextBox txtMustAvs2;
        private System.Windows.Forms.TextBox txtMustCvv2;
        private System.Windows.Forms.TextBox txtNoPauseOverFloor2;
        private System.Windows.Forms.TextBox txtNoTranLog;
        private System.Windows.Forms.TextBox txtNoTransacInq2;
        private System.Windows.Forms.TextBox txtNumPaymentAuth2;
        private System.Windows.Forms.TextBox txtParmTouristDate2;
        private System.Windows.Forms.TextBox txtPhoneAuth2;
        private System.Windows.Forms.TextBox txtReceipt2;
        private System.Windows.Forms.TextBox txtRefundAuth2;
        private System.Windows.Forms.TextBox txtSmallAmountInq2;
        private System.Windows.Forms.TextBox txtSolek2;
        private System.Windows.Forms.TextBox txtSpecialRefundAuth2;
        private System.Windows.Forms.TextBox txtStndOrdrAuth2;
        private System.Windows.Forms.TextBox txtTelephonCompany2;
        private System.Windows.Forms.TextBox txtTipAuth2;
        private System.Windows.Forms.TextBox txtTopUpAuth2;
        private System.Windows.Forms.TextBox txtTopUpUnit;
        private System.Windows.Forms.TextBox txtUFL2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button btnSave3;
        private System.Windows.Forms.Label lblMoreData3;
        private System.Windows.Forms.Label lblMsgSeq3;
        private System.Windows.Forms.Label lblReason3;
        private System.Windows.Forms.TextBox txtAshTermType3;
        private System.Windows.Forms.TextBox txtAttempts3;
        private System.Windows.Forms.TextBox txtCatLevelParam3;
        private System.Windows.Forms.TextBox txtDaysNoNeg3;
        private System.Windows.Forms.TextBox txtDaysNoTransac3;
        private System.Windows.Forms.TextBox txtDownloadUp3;
        private System.Windows.Forms.TextBox txtEncode3;
        private System.Windows.Forms.TextBox txtHour3;
        private System.Windows.Forms.TextBox txtMaxContactlessAmount_USD3;
        private System.Windows.Forms.TextBox txtMaxContactlessAmountNIS3;
        private System.Windows.Forms.TextBox txtMin3;
        private System.Windows.Forms.TextBox txtNeedTrace3;
        private System.Windows.Forms.TextBox txtNoOfcConnection3;
        private System.Windows.Forms.TextBox txtNumNegNotValid3;
        private System.Windows.Forms.TextBox txtNumOfNegRecords3;
        private System.Windows.Forms.TextBox txtParmTermDate3;
        private System.Windows.Forms.TextBox txtPpStatus;
        private System.Windows.Forms.TextBox txtRavSapakMutav3;
        private System.Windows.Forms.TextBox txtTelephon1_3;
        private System.Windows.Forms.TextBox txtTelephonNumber2_3;
        private System.Windows.Forms.TextBox txtTelephonZone1_3;
        private System.Windows.Forms.TextBox txtTelephonZone2_3;
        private System.Windows.Forms.TextBox txtTerminalName3;
        private System.Windows.Forms.TextBox txtUsageNumber3;
        private System.Windows.Forms.TextBox txtWait3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Button btnAdd4;
        private System.Windows.Forms.Button btnCancelAdd4;
        private System.Windows.Forms.Button btnForv4;
        private System.Windows.Forms.Button btnPrev4;
        private System.Windows.Forms.Button btnSaveMuadonIsracart4;
        private System.Windows.Forms.ComboBox comboBoxMuadonIsracart4;
        private System.Windows.Forms.Label lblMoreData4;
        private System.Windows.Forms.Label lblNoEntries4;
        private System.Windows.Forms.Label lblReason4;
        private System.Windows.Forms.TextBox txtClubGroupEnd4;
        private System.Windows.Forms.TextBox txtClubGroupStart4;
        private System.Windows.Forms.TextBox txtMoadonIsraDate4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Button btnAdd5;
        private System.Windows.Forms.Button btnCancelAdd5;
        private System.Windows.Forms.Button btnForv5;
        private System.Windows.Forms.Button btnPrev5;
        private System.Windows.Forms.Button btnSaveMoadonLeumicart5;
        private System.Windows.Forms.ComboBox comboBoxMoadonLeumicard5;
        private System.Windows.Forms.Label lblMoreData5;
        private System.Windows.Forms.Label lblNoEntries5;
        private System.Windows.Forms.Label lblReason5;
        private System.Windows.Forms.TextBox txtClubGroupFrom5;
        private System.Windows.Forms.TextBox txtClubGroupUntil5;
        private System.Windows.Forms.TextBox txtMoadonLeumiDate5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Button btnAdd6;
        private System.Windows.Forms.Button btnCancelAdd6;
        private System.Windows.Forms.Button btnForv6;
        private System.Windows.Forms.Button btnPrev6;
        private System.Windows.Forms.Button btnSaveMoadonCal6;
        private System.Windows.Forms.ComboBox comboBoxMoadonCal6;
        private System.Windows.Forms.Label lblMoreData6;
        private System.Windows.Forms.Label lblNoEntries6;
        private System.Windows.Forms.Label lblReason6;
        private System.Windows.Forms.TextBox txtClubGroupCalUntil6;
        private System.Windows.Forms.TextBox txtClubGroupFrom6;
        private System.Windows.Forms.TextBox txtMoadonCalDate6;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.Button btnAdd7;
        private System.Windows.Forms.Button btnCancelAdd7;
        private System.Windows.Forms.Button btnForv7;
        private System.Windows.Forms.Button btnPrev7;
        private System.Windows.Forms.Button btnSave7;
        private System.Windows.Forms.Button btnShekelForv7;
        private System.Windows.Forms.Button btnShekelPrev7;
        private System.Windows.Forms.ComboBox comboBoxShekelFloor7;
        private System.Windows.Forms.ComboBox comboBoxTecrotCartPL7;
        private System.Windows.Forms.Label lblMoreData7;
        private System.Windows.Forms.Label lblNoEntries7;
        private System.Windows.Forms.Label lblReason7;
        private System.Windows.Forms.TextBox txtBrand7;
        private System.Windows.Forms.TextBox txtClOfflineFloor7;
        private System.Windows.Forms.TextBox txtCnpPercent7;
        private System.Windows.Forms.TextBox txtDebitImmOfflineFloor7;
        private System.Windows.Forms.TextBox txtFloor7_0;
        private System.Windows.Forms.TextBox txtFloor7_1;
        private System.Windows.Forms.TextBox txtFloor7_2;
        private System.Windows.Forms.TextBox txtFloor7_3;
        private System.Windows.Forms.TextBox txtFloor7_4;
        private System.Windows.Forms.TextBox txtFloor7_5;
        private System.Windows.Forms.TextBox txtFloor7_6;
        private System.Windows.Forms.TextBox txtFloor7_7;
        private System.Windows.Forms.TextBox txtFloor7_8;
        private System.Windows.Forms.TextBox txtFloor7_9;
        private System.Windows.Forms.TextBox txtFloor7_10;
        private System.Windows.Forms.TextBox txtFloor7_11;
        private System.Windows.Forms.TextBox txtFloor7_12;
        private System.Windows.Forms.TextBox txtFloor7_13;
        private System.Windows.Forms.TextBox txtFloor7_14;
        private System.Windows.Forms.TextBox txtFloor7_15;
        private System.Windows.Forms.TextBox txtFloor7_16;
        private System.Windows.Forms.TextBox txtFloor7_17;
        private System.Windows.Forms.TextBox txtFloor7_18;
        private System.Windows.Forms.TextBox txtFloor7_19;
        private System.Windows.Forms.TextBox txtFloor7_20;
        private System.Windows.Forms.TextBox txtFloor7_21;
        private System.Windows.Forms.TextBox txtFloor7_22;
        private System.Windows.Forms.TextBox txtFloor7_23;
        private System.Windows.Forms.TextBox txtFloor7_24;
        private System.Windows.Forms.TextBox txtFloor7_25;
        private System.Windows.Forms.TextBox txtFloor7_26;
        private System.Windows.Forms.TextBox txtFloor7_27;
        private System.Windows.Forms.TextBox txtFloor7_28;
        private System.Windows.Forms.TextBox txtFloor7_29;
        private System.Windows.Forms.TextBox txtFloor7_30;
        private System.Windows.Forms.TextBox txtFloor7_31;
        private System.Windows.Forms.TextBox txtFloor7_32;
        private System.Windows.Forms.TextBox txtFloor7_33;
        private System.Windows.Forms.TextBox txtFloor7_34;
        private System.Windows.Forms.TextBox txtFloor7_35;
        private System.Windows.Forms.TextBox txtFloor7_36;
        private System.Windows.Forms.TextBox txtFloor7_37;
        private System.Windows.Forms.TextBox txtFloor7_38;
        private System.Windows.Forms.TextBox txtFloor7_39;
        private System.Windows.Forms.TextBox txtFloorPlDate7;
        private System.Windows.Forms.TextBox txtManpik7;
        private System.Windows.Forms.TextBox txtRefundFloor7_0;
        private System.Windows.Forms.TextBox txtRefundFloor7_1;
        private System.Windows.Forms.TextBox txtRefundFloor7_2;
        private System.Windows.Forms.TextBox txtRefundFloor7_3;
        private System.Windows.Forms.TextBox txtRefundFloor7_4;
        private System.Windows.Forms.TextBox txtRefundFloor7_5;
        private System.Windows.Forms.TextBox txtRefundFloor7_6;
        private System.Windows.Forms.TextBox txtRefundFloor7_7;
        private System.Windows.Forms.TextBox txtRefundFloor7_8;
        private System.Windows.Forms.TextBox txtRefundFloor7_9;
        private System.Windows.Forms.TextBox txtRefundFloor7_10;
        private System.Windows.Forms.TextBox txtRefundFloor7_11;
        private System.Windows.Forms.TextBox txtRefundFloor7_12;
        private System.Windows.Forms.TextBox txtRefundFloor7_13;
        private System.Windows.Forms.TextBox txtRefundFloor7_14;
        private System.Windows.Forms.TextBox txtRefundFloor7_15;
        private System.Windows.Forms.TextBox txtRefundFloor7_16;
        private System.Windows.Forms.TextBox txtRefundFloor7_17;
        private System.Windows.Forms.TextBox txtRefundFloor7_18;
        private System.Windows.Forms.TextBox txtRefundFloor7_19;
        private System.Windows.Forms.TextBox txtRefundFloor7_20;
        private System.Windows.Forms.TextBox txtRefundFloor7_21;
        private System.Windows.Forms.TextBox txtRefundFloor7_22;
        private System.Windows.Forms.TextBox txtRefundFloor7_23;
        private System.Windows.Forms.TextBox txtRefundFloor7_24;
        private System.Windows.Forms.TextBox txtRefundFloor7_25;
        private System.Windows.Forms.TextBox txtRefundFloor7_26;
        private System.Windows.Forms.TextBox txtRefundFloor7_27;
        private System.Windows.Forms.TextBox txtRefundFloor7_28;
        private System.Windows.Forms.TextBox txtRefundFloor7_29;
        private System.Windows.Forms.TextBox txtRefundFloor7_30;
        private System.Windows.Forms.TextBox txtRefundFloor7_31;
        private System.Windows.Forms.TextBox txtRefundFloor7_32;
        private System.Windows.Forms.TextBox txtRefundFloor7_33;
        private System.Windows.Forms.TextBox txtRefundFloor7_34;
        private System.Windows.Forms.TextBox txtRefundFloor7_35;
        private System.Windows.Forms.TextBox txtRefundFloor7_36;
        private System.Windows.Forms.TextBox txtRefundFloor7_37;
        private System.Windows.Forms.TextBox txtRefundFloor7_38;
        private System.Windows.Forms.TextBox txtRefundFloor7_39;
        private System.Windows.Forms.TextBox txtRefundUflFloor7;
        private System.Windows.Forms.TextBox txtStndOrdrFloor7;
        private System.Windows.Forms.TextBox txtUflFloor7;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.Button btnAdd8;
        private System.Windows.Forms.Button btnCancelAdd8;
        private System.Windows.Forms.Button btnForv8;
        private System.Windows.Forms.Button btnPrev8;
        private System.Windows.Forms.Button btnSave8;
        private System.Windows.Forms.ComboBox comboBoxTecrotShitaZero8;
        private System.Windows.Forms.Label lblMoreData8;
        private System.Windows.Forms.Label lblNoEntries8;
        private System.Windows.Forms.Label lblReason8;
        private System.Windows.Forms.TextBox txtBrand8;
        private System.Windows.Forms.TextBox txtClOfflineFloor8;
        private System.Windows.Forms.TextBox txtCnpFloor8;
        private System.Windows.Forms.TextBox txtDebitImmOfflineFloor8;
        private System.Windows.Forms.TextBox txtFloorNonPL0Date8;
        private System.Windows.Forms.TextBox txtManpik8;
        private System.Windows.Forms.TextBox txtRefundCnpFloor8;
        private System.Windows.Forms.TextBox txtRefundFloor8;
        private System.Windows.Forms.TextBox txtRefundUflFloor8;
        private System.Windows.Forms.TextBox txtShekelFloor8;
        private System.Windows.Forms.TextBox txtStndOrdrFloor8;
        private System.Windows.Forms.TextBox txtUflFloor8;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.Button btnAdd9;
        private System.Windows.Forms.Button btnCancelAdd9;
        private System.Windows.Forms.Button btnForv9;
        private System.Windows.Forms.Button btnPrev9;
        private System.Windows.Forms.Button btnSave9;
        private System.Windows.Forms.Button btnShekelForv9;
        private System.Windows.Forms.Button btnShekelPrev9;
        private System.Windows.Forms.ComboBox comboBoxShekelFloor9;
        private System.Windows.Forms.ComboBox comboBoxTecrotShitaOne9;
        private System.Windows.Forms.Label lblMoreData9;
        private System.Windows.Forms.Label lblNoEntries9;
        private System.Windows.Forms.Label lblReason9;
        private System.Windows.Forms.TextBox txtBrand9;
        private System.Windows.Forms.TextBox txtClOfflineFloor9;
        private System.Windows.Forms.TextBox txtCnpPercent9;
        private System.Windows.Forms.TextBox txtDebitImmOfflineFloor9;
        private System.Windows.Forms.TextBox txtFloor9_0;
        private System.Windows.Forms.TextBox txtFloor9_1;
        private System.Windows.Forms.TextBox txtFloor9_2;
        private System.Windows.Forms.TextBox txtFloor9_3;
        private System.Windows.Forms.TextBox txtFloor9_4;
        private System.Windows.Forms.TextBox txtFloor9_5;
        private System.Windows.Forms.TextBox txtFloor9_6;
        private System.Windows.Forms.TextBox txtFloor9_7;
        private System.Windows.Forms.TextBox txtFloor9_8;
        private System.Windows.Forms.TextBox txtFloor9_9;
        private System.Windows.Forms.TextBox txtFloorNonPL1Date9;
        private System.Windows.Forms.TextBox txtManpik9;
        private System.Windows.Forms.TextBox txtRefundFloor9_0;
        private System.Windows.Forms.TextBox txtRefundFloor9_1;
        private System.Windows.Forms.TextBox txtRefundFloor9_2;
        private System.Windows.Forms.TextBox txtRefundFloor9_3;
        private System.Windows.Forms.TextBox txtRefundFloor9_4;
        private System.Windows.Forms.TextBox txtRefundFloor9_5;
        private System.Windows.Forms.TextBox txtRefundFloor9_6;
        private System.Windows.Forms.TextBox txtRefundFloor9_7;
        private System.Windows.Forms.TextBox txtRefundFloor9_8;
        private System.Windows.Forms.TextBox txtRefundFloor9_9;
        private System.Windows.Forms.TextBox txtRefundUflFloor9;
        private System.Windows.Forms.TextBox txtStndOrdrFloor9;
        private System.Windows.Forms.TextBox txtUflFloor9;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.Button btnAdd10;
        private System.Windows.Forms.Button btnCancelAdd10;
        private System.Windows.Forms.Button btnForv10;
        private System.Windows.Forms.Button btnPrev10;
        private System.Windows.Forms.Button btnSave10;
        private System.Windows.Forms.ComboBox comboBoxPage10;
        private System.Windows.Forms.Label lblMoreData10;
        private System.Windows.Forms.Label lblNoEntries10;
        private System.Windows.Forms.Label lblReason10;
        private System.Windows.Forms.TextBox txtBrand10;
        private System.Windows.Forms.TextBox txtCnpFloor10;
        private System.Windows.Forms.TextBox txtDebitImmOfflineFloor10;
        private System.Windows.Forms.TextBox txtDelekFloor10;
        private System.Windows.Forms.TextBox txtFloorTouristDate10;
        private System.Windows.Forms.TextBox txtRefundCnpFloor10;
        private System.Windows.Forms.TextBox txtRefundFloor10;
        private System.Windows.Forms.TextBox txtRefundUflFloor10;
        private System.Windows.Forms.TextBox txtShekelFloor10;
        private System.Windows.Forms.TextBox txtStndOrdrFloor10;
        private System.Windows.Forms.TextBox txtUflFloor10;
        private System.Windows.Forms.TabPage tabPage11;
        private System.Windows.Forms.Button btnAdd11;
        private System.Windows.Forms.Button btnCancelAdd11;
        private System.Windows.Forms.Button btnForv11;
        private System.Windows.Forms.Button btnPrev11;
        private System.Windows.Forms.Button btnSave11;
        private System.Windows.Forms.ComboBox comboBoxPage11;
        private System.Windows.Forms.Label lblMoreData11;
        private System.Windows.Forms.Label lblNoEntries11;
        private System.Windows.Forms.Label lblReason11;
        private System.Windows.Forms.TextBox txtCardType11;
        private System.Windows.Forms.TextBox txtMragilAuth11;
        private System.Windows.Forms.TextBox txtNumPaymentAuth11;
        private System.Windows.Forms.TextBox txtopenForTrans11;
        private System.Windows.Forms.TextBox txtTkefimIsra11;
        private System.Windows.Forms.ErrorProvider errorProvider1;
    }
}
