namespace EmvSimul_WPF.EMVWeb {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.36392")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alvitec.co.il/xmlwebservices/")]
    public partial class clsInput {
        private string sTimeRequestField;
        
        private string zDataField;
        
        private string field55Field;
        
        private bool bAnalysisXmlStrField;
        
        private string xmlStrField;
        
        private string shortDataField;
        
        private string expirationDateField;
        
        private string mtiField;
        
        private string tranTypeField;
        
        private string amountField;
        
        private string conversionAmountField;
        
        private string conversionRateField;
        
        private string termNoField;
        
        private string panEntryModeField;
        
        private string rrnField;
        
        private string authorizationNoField;
        
        private string authorizationCodeManpikField;
        
        private string cvv2Field;
        
        private string idField;
        
        private string specialProjectInfo1Field;
        
        private string specialProjectCodeField;
        
        private string currencyField;
        
        private string conversionCurrencyField;
        
        private string eciField;
        
        private string cavvUcafField;
        
        private string xidField;
        
        private string otpField;
        
        private string capDpaField;
        
        private string cashbackAmountField;
        
        private string tipField;
        
        private string commissionField;
        
        private string creditTermsField;
        
        private string firstPaymentField;
        
        private string notFirstPaymentField;
        
        private string noPaymentsField;
        
        private string indexPaymentField;
        
        private string stndOrdrNoField;
        
        private string stndOrdrTotalNoField;
        
        private string stndOrdrTotalSumField;
        
        private string stndOrdrUniqueRefField;
        
        private string stndOrdrFreqField;
        
        private string deferMonthsField;
        
        private string ipayAmountField;
        
        private string ipayNumberField;
        
        private string offerCodeField;
        
        private string dueDateField;
        
        private string ipayCodeField;
        
        private string ipayPercentField;
        
        private string productCodeField;
        
        private string uidField;
        
        private string selfServiceTransField;
        
        private string originalUidField;
        
        private string originalTranDateField;
        
        private string originalTranTimeField;
        
        private string originalAmountField;
        
        private string originalAuthorizedAmountField;
        
        private string originalAuthNumField;
        
        private string originalAuthorizationCodeSolekField;
        
        private string originalAuthorizationCodeManpikField;
        
        private string originalPinkIncrAuthField;
        
        private string originalAuthSolekNumField;
        
        private string addendum1SettlField;
        
        private string addendum1Field;
        
        private string sapakMutavNoField;
        
        private string addendum2Field;
        
        private string addendum2SettlField;
        
        private string addressField;
        
        private string cityField;
        
        private string zipField;
        
        private string addendum3SettlField;
        
        private string addendum4SettlField;
        
        private string addendum5SettlField;
        
        private string gasolineTypeField;
        
        private string gasolineLiterField;
        
        private string oilLiterField;
        
        private string oilAmountField;
        
        private string speedometerField;
        
        private string carNumberField;
        
        private string serviceAmountField;
        
        private string clubNumberField;
        
        private ErrorGlobal statusField;
        
        private string sExceptionField;
        
        private string ashReasonCreditField;
        
        private string parameterJField;
        
        private string giftCodeField;
        
        private string cellularField;
        
        private string clientInputPanField;
        
        private string specialPanEntryDescField;
        
        /// <remarks/>
        public string sTimeRequest {
            get {
                return this.sTimeRequestField;
            }
            set {
                this.sTimeRequestField = value;
            }
        }
        
        /// <remarks/>
        public string zData {
            get {
                return this.zDataField;
            }
            set {
                this.zDataField = value;
            }
        }
        
        /// <remarks/>
        public string field55 {
            get {
                return this.field55Field;
            }
            set {
                this.field55Field = value;
            }
        }
        
        /// <remarks/>
        public bool bAnalysisXmlStr {
            get {
                return this.bAnalysisXmlStrField;
            }
            set {
                this.bAnalysisXmlStrField = value;
            }
        }
        
        /// <remarks/>
        public string xmlStr {
            get {
                return this.xmlStrField;
            }
            set {
                this.xmlStrField = value;
            }
        }
        
        /// <remarks/>
        public string shortData {
            get {
                return this.shortDataField;
            }
            set {
                this.shortDataField = value;
            }
        }
        
        /// <remarks/>
        public string expirationDate {
            get {
                return this.expirationDateField;
            }
            set {
                this.expirationDateField = value;
            }
        }
        
        /// <remarks/>
        public string mti {
            get {
                return this.mtiField;
            }
            set {
                this.mtiField = value;
            }
        }
        
        /// <remarks/>
        public string tranType {
            get {
                return this.tranTypeField;
            }
            set {
                this.tranTypeField = value;
            }
        }
        
        /// <remarks/>
        public string amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
        
        /// <remarks/>
        public string conversionAmount {
            get {
                return this.conversionAmountField;
            }
            set {
                this.conversionAmountField = value;
            }
        }
        
        /// <remarks/>
        public string conversionRate {
            get {
                return this.conversionRateField;
            }
            set {
                this.conversionRateField = value;
            }
        }
        
        /// <remarks/>
        public string termNo {
            get {
                return this.termNoField;
            }
            set {
                this.termNoField = value;
            }
        }
        
        /// <remarks/>
        public string panEntryMode {
            get {
                return this.panEntryModeField;
            }
            set {
                this.panEntryModeField = value;
            }
        }
        
        /// <remarks/>
        public string rrn {
            get {
                return this.rrnField;
            }
            set {
                this.rrnField = value;
            }
        }
        
        /// <remarks/>
        public string authorizationNo {
            get {
                return this.authorizationNoField;
            }
            set {
                this.authorizationNoField = value;
            }
        }
        
        /// <remarks/>
        public string authorizationCodeManpik {
            get {
                return this.authorizationCodeManpikField;
            }
            set {
                this.authorizationCodeManpikField = value;
            }
        }
        
        /// <remarks/>
        public string cvv2 {
            get {
                return this.cvv2Field;
            }
            set {
                this.cvv2Field = value;
            }
        }
        
        /// <remarks/>
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string specialProjectInfo1 {
            get {
                return this.specialProjectInfo1Field;
            }
            set {
                this.specialProjectInfo1Field = value;
            }
        }
        
        /// <remarks/>
        public string specialProjectCode {
            get {
                return this.specialProjectCodeField;
            }
            set {
                this.specialProjectCodeField = value;
            }
        }
        
        /// <remarks/>
        public string currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }
        
        /// <remarks/>
        public string conversionCurrency {
            get {
                return this.conversionCurrencyField;
            }
            set {
                this.conversionCurrencyField = value;
            }
        }
        
        /// <remarks/>
        public string eci {
            get {
                return this.eciField;
            }
            set {
                this.eciField = value;
            }
        }
        
        /// <remarks/>
        public string cavvUcaf {
            get {
                return this.cavvUcafField;
            }
            set {
                this.cavvUcafField = value;
            }
        }
        
        /// <remarks/>
        public string xid {
            get {
                return this.xidField;
            }
            set {
                this.xidField = value;
            }
        }
        
        /// <remarks/>
        public string otp {
            get {
                return this.otpField;
            }
            set {
                this.otpField = value;
            }
        }
        
        /// <remarks/>
        public string capDpa {
            get {
                return this.capDpaField;
            }
            set {
                this.capDpaField = value;
            }
        }
        
        /// <remarks/>
        public string cashbackAmount {
            get {
                return this.cashbackAmountField;
            }
            set {
                this.cashbackAmountField = value;
            }
        }
        
        /// <remarks/>
        public string tip {
            get {
                return this.tipField;
            }
            set {
                this.tipField = value;
            }
        }
        
        /// <remarks/>
        public string commission {
            get {
                return this.commissionField;
            }
            set {
                this.commissionField = value;
            }
        }
        
        /// <remarks/>
        public string creditTerms {
            get {
                return this.creditTermsField;
            }
            set {
                this.creditTermsField = value;
            }
        }
        
        /// <remarks/>
        public string firstPayment {
            get {
                return this.firstPaymentField;
            }
            set {
                this.firstPaymentField = value;
            }
        }
        
        /// <remarks/>
        public string notFirstPayment {
            get {
                return this.notFirstPaymentField;
            }
            set {
                this.notFirstPaymentField = value;
            }
        }
        
        /// <remarks/>
        public string noPayments {
            get {
                return this.noPaymentsField;
            }
            set {
                this.noPaymentsField = value;
            }
        }
        
        /// <remarks/>
        public string indexPayment {
            get {
                return this.indexPaymentField;
            }
            set {
                this.indexPaymentField = value;
            }
        }
        
        /// <remarks/>
        public string stndOrdrNo {
            get {
                return this.stndOrdrNoField;
            }
            set {
                this.stndOrdrNoField = value;
            }
        }
        
        /// <remarks/>
        public string stndOrdrTotalNo {
            get {
                return this.stndOrdrTotalNoField;
            }
            set {
                this.stndOrdrTotalNoField = value;
            }
        }
        
        /// <remarks/>
        public string stndOrdrTotalSum {
            get {
                return this.stndOrdrTotalSumField;
            }
            set {
                this.stndOrdrTotalSumField = value;
            }
        }
        
        /// <remarks/>
        public string stndOrdrUniqueRef {
            get {
                return this.stndOrdrUniqueRefField;
            }
            set {
                this.stndOrdrUniqueRefField = value;
            }
        }
        
        /// <remarks/>
        public string stndOrdrFreq {
            get {
                return this.stndOrdrFreqField;
            }
            set {
                this.stndOrdrFreqField = value;
            }
        }
        
        /// <remarks/>
        public string deferMonths {
            get {
                return this.deferMonthsField;
            }
            set {
                this.deferMonthsField = value;
            }
        }
        
        /// <remarks/>
        public string ipayAmount {
            get {
                return this.ipayAmountField;
            }
            set {
                this.ipayAmountField = value;
            }
        }
        
        /// <remarks/>
        public string ipayNumber {
            get {
                return this.ipayNumberField;
            }
            set {
                this.ipayNumberField = value;
            }
        }
        
        /// <remarks/>
        public string offerCode {
            get {
                return this.offerCodeField;
            }
            set {
                this.offerCodeField = value;
            }
        }
        
        /// <remarks/>
        public string dueDate {
            get {
                return this.dueDateField;
            }
            set {
                this.dueDateField = value;
            }
        }
        
        /// <remarks/>
        public string ipayCode {
            get {
                return this.ipayCodeField;
            }
            set {
                this.ipayCodeField = value;
            }
        }
        
        /// <remarks/>
        public string ipayPercent {
            get {
                return this.ipayPercentField;
            }
            set {
                this.ipayPercentField = value;
            }
        }
        
        /// <remarks/>
        public string productCode {
            get {
                return this.productCodeField;
            }
            set {
                this.productCodeField = value;
            }
        }
        
        /// <remarks/>
        public string uid {
            get {
                return this.uidField;
            }
            set {
                this.uidField = value;
            }
        }
        
        /// <remarks/>
        public string selfServiceTrans {
            get {
                return this.selfServiceTransField;
            }
            set {
                this.selfServiceTransField = value;
            }
        }
        
        /// <remarks/>
        public string originalUid {
            get {
                return this.originalUidField;
            }
            set {
                this.originalUidField = value;
            }
        }
        
        /// <remarks/>
        public string originalTranDate {
            get {
                return this.originalTranDateField;
            }
            set {
                this.originalTranDateField = value;
            }
        }
        
        /// <remarks/>
        public string originalTranTime {
            get {
                return this.originalTranTimeField;
            }
            set {
                this.originalTranTimeField = value;
            }
        }
        
        /// <remarks/>
        public string originalAmount {
            get {
                return this.originalAmountField;
            }
            set {
                this.originalAmountField = value;
            }
        }
        
        /// <remarks/>
        public string originalAuthorizedAmount {
            get {
                return this.originalAuthorizedAmountField;
            }
            set {
                this.originalAuthorizedAmountField = value;
            }
        }
        
        /// <remarks/>
        public string originalAuthNum {
            get {
                return this.originalAuthNumField;
            }
            set {
                this.originalAuthNumField = value;
            }
        }
        
        /// <remarks/>
        public string originalAuthorizationCodeSolek {
            get {
                return this.originalAuthorizationCodeSolekField;
            }
            set {
                this.originalAuthorizationCodeSolekField = value;
            }
        }
        
        /// <remarks/>
        public string originalAuthorizationCodeManpik {
            get {
                return this.originalAuthorizationCodeManpikField;
            }
            set {
                this.originalAuthorizationCodeManpikField = value;
            }
        }
        
        /// <remarks/>
        public string originalPinkIncrAuth {
            get {
                return this.originalPinkIncrAuthField;
            }
            set {
                this.originalPinkIncrAuthField = value;
            }
        }
        
        /// <remarks/>
        public string originalAuthSolekNum {
            get {
                return this.originalAuthSolekNumField;
            }
            set {
                this.originalAuthSolekNumField = value;
            }
        }
        
        /// <remarks/>
        public string addendum1Settl {
            get {
                return this.addendum1SettlField;
            }
            set {
                this.addendum1SettlField = value;
            }
        }
        
        /// <remarks/>
        public string addendum1 {
            get {
                return this.addendum1Field;
            }
            set {
                this.addendum1Field = value;
            }
        }
        
        /// <remarks/>
        public string sapakMutavNo {
            get {
                return this.sapakMutavNoField;
            }
            set {
                this.sapakMutavNoField = value;
            }
        }
        
        /// <remarks/>
        public string addendum2 {
            get {
                return this.addendum2Field;
            }
            set {
                this.addendum2Field = value;
            }
        }
        
        /// <remarks/>
        public string addendum2Settl {
            get {
                return this.addendum2SettlField;
            }
            set {
                this.addendum2SettlField = value;
            }
        }
        
        /// <remarks/>
        public string address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        /// <remarks/>
        public string city {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        /// <remarks/>
        public string zip {
            get {
                return this.zipField;
            }
            set {
                this.zipField = value;
            }
        }
        
        /// <remarks/>
        public string addendum3Settl {
            get {
                return this.addendum3SettlField;
            }
            set {
                this.addendum3SettlField = value;
            }
        }
        
        /// <remarks/>
        public string addendum4Settl {
            get {
                return this.addendum4SettlField;
            }
            set {
                this.addendum4SettlField = value;
            }
        }
        
        /// <remarks/>
        public string addendum5Settl {
            get {
                return this.addendum5SettlField;
            }
            set {
                this.addendum5SettlField = value;
            }
        }
        
        /// <remarks/>
        public string gasolineType {
            get {
                return this.gasolineTypeField;
            }
            set {
                this.gasolineTypeField = value;
            }
        }
        
        /// <remarks/>
        public string gasolineLiter {
            get {
                return this.gasolineLiterField;
            }
            set {
                this.gasolineLiterField = value;
            }
        }
        
        /// <remarks/>
        public string oilLiter {
            get {
                return this.oilLiterField;
            }
            set {
                this.oilLiterField = value;
            }
        }
        
        /// <remarks/>
        public string oilAmount {
            get {
                return this.oilAmountField;
            }
            set {
                this.oilAmountField = value;
            }
        }
        
        /// <remarks/>
        public string speedometer {
            get {
                return this.speedometerField;
            }
            set {
                this.speedometerField = value;
            }
        }
        
        /// <remarks/>
        public string carNumber {
            get {
                return this.carNumberField;
            }
            set {
                this.carNumberField = value;
            }
        }
        
        /// <remarks/>
        public string serviceAmount {
            get {
                return this.serviceAmountField;
            }
            set {
                this.serviceAmountField = value;
            }
        }
        
        /// <remarks/>
        public string clubNumber {
            get {
                return this.clubNumberField;
            }
            set {
                this.clubNumberField = value;
            }
        }
        
        /// <remarks/>
        public ErrorGlobal status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        public string sException {
            get {
                return this.sExceptionField;
            }
            set {
                this.sExceptionField = value;
            }
        }
        
        /// <remarks/>
        public string ashReasonCredit {
            get {
                return this.ashReasonCreditField;
            }
            set {
                this.ashReasonCreditField = value;
            }
        }
        
        /// <remarks/>
        public string parameterJ {
            get {
                return this.parameterJField;
            }
            set {
                this.parameterJField = value;
            }
        }
        
        /// <remarks/>
        public string giftCode {
            get {
                return this.giftCodeField;
            }
            set {
                this.giftCodeField = value;
            }
        }
        
        /// <remarks/>
        public string cellular {
            get {
                return this.cellularField;
            }
            set {
                this.cellularField = value;
            }
        }
        
        /// <remarks/>
        public string clientInputPan {
            get {
                return this.clientInputPanField;
            }
            set {
                this.clientInputPanField = value;
            }
        }
        
        /// <remarks/>
        public string specialPanEntryDesc {
            get {
                return this.specialPanEntryDescField;
            }
            set {
                this.specialPanEntryDescField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.36392")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alvitec.co.il/xmlwebservices/")]
    public partial class RField {
        private ReceiptCategory categoryField;
        
        private int indexField;
        
        private int lenValueField;
        
        private int lenDesField;
        
        private string desTagField;

        private string valueTagField;

        /// <remarks/>
        public ReceiptCategory category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        /// <remarks/>
        public int index {
            get {
                return this.indexField;
            }
            set {
                this.indexField = value;
            }
        }
        
        /// <remarks/>
        public int lenValue {
            get {
                return this.lenValueField;
            }
            set {
                this.lenValueField = value;
            }
        }
        
        /// <remarks/>
        public int lenDes {
            get {
                return this.lenDesField;
            }
            set {
                this.lenDesField = value;
            }
        }
        
        /// <remarks/>
        public string desTag {
            get {
                return this.desTagField;
            }
            set {
                this.desTagField = value;
            }
        }
        
        /// <remarks/>
        public string valueTag {
            get {
                return this.valueTagField;
            }
            set {
                this.valueTagField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.36392")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alvitec.co.il/xmlwebservices/")]
    public partial class clsReceipt {
        
        private RField terminalNameField;
        
        private RField terminalNumberField;
        
        private RField appVersionField;
        
        private RField compRetailerNumField;
        
        private RField transDateTimeField;
        
        private RField cardNameField;
        
        private RField cardNumberField;
        
        private RField clientCardNumberField;
        
        private RField voucherNumberField;
        
        private RField uidField;
        
        private RField rrnField;
        
        private RField atcField;
        
        private RField cardSeqNumberField;
        
        private RField tsiField;
        
        private RField arcField;
        
        private RField tvrField;
        
        private RField tranTypeField;
        
        private RField authNoField;
        
        private RField authCodeManpikField;
        
        private RField panEntryModeField;
        
        private RField aidField;
        
        private RField creditTermsField;
        
        private RField transAmountField;
        
        private RField currencyField;
        
        private RField conversionAmountField;
        
        private RField conversionCurrencyField;
        
        private RField conversionRateField;
        
        private RField conversionProviderField;
        
        private RField noPaymentsField;
        
        private RField firstPaymentField;
        
        private RField notFirstPaymentField;
        
        private RField deferMonthsField;
        
        private RField dueDateField;
        
        private RField tipField;
        
        private RField ipayAmountField;
        
        private RField ipayNumberField;
        
        private RField netAmountField;
        
        private RField cashbackAmountField;
        
        private RField dspBalanceField;
        
        private RField dspF111Field;
        
        private RField lumpSumField;
        
        private RField clientSignatureField;
        
        private RField clientPhoneField;
        
        private RField constMsgField;
        
        /// <remarks/>
        public RField terminalName {
            get {
                return this.terminalNameField;
            }
            set {
                this.terminalNameField = value;
            }
        }
        
        /// <remarks/>
        public RField terminalNumber {
            get {
                return this.terminalNumberField;
            }
            set {
                this.terminalNumberField = value;
            }
        }
        
        /// <remarks/>
        public RField appVersion {
            get {
                return this.appVersionField;
            }
            set {
                this.appVersionField = value;
            }
        }
        
        /// <remarks/>
        public RField compRetailerNum {
            get {
                return this.compRetailerNumField;
            }
            set {
                this.compRetailerNumField = value;
            }
        }
        
        /// <remarks/>
        public RField transDateTime {
            get {
                return this.transDateTimeField;
            }
            set {
                this.transDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public RField cardName {
            get {
                return this.cardNameField;
            }
            set {
                this.cardNameField = value;
            }
        }
        
        /// <remarks/>
        public RField cardNumber {
            get {
                return this.cardNumberField;
            }
            set {
                this.cardNumberField = value;
            }
        }
        
        /// <remarks/>
        public RField clientCardNumber {
            get {
                return this.clientCardNumberField;
            }
            set {
                this.clientCardNumberField = value;
            }
        }
        
        /// <remarks/>
        public RField voucherNumber {
            get {
                return this.voucherNumberField;
            }
            set {
                this.voucherNumberField = value;
            }
        }
        
        /// <remarks/>
        public RField uid {
            get {
                return this.uidField;
            }
            set {
                this.uidField = value;
            }
        }
        
        /// <remarks/>
        public RField rrn {
            get {
                return this.rrnField;
            }
            set {
                this.rrnField = value;
            }
        }
        
        /// <remarks/>
        public RField atc {
            get {
                return this.atcField;
            }
            set {
                this.atcField = value;
            }
        }
        
        /// <remarks/>
        public RField cardSeqNumber {
            get {
                return this.cardSeqNumberField;
            }
            set {
                this.cardSeqNumberField = value;
            }
        }
        
        /// <remarks/>
        public RField tsi {
            get {
                return this.tsiField;
            }
            set {
                this.tsiField = value;
            }
        }
        
        /// <remarks/>
        public RField arc {
            get {
                return this.arcField;
            }
            set {
                this.arcField = value;
            }
        }
        
        /// <remarks/>
        public RField tvr {
            get {
                return this.tvrField;
            }
            set {
                this.tvrField = value;
            }
        }
        
        /// <remarks/>
        public RField tranType {
            get {
                return this.tranTypeField;
            }
            set {
                this.tranTypeField = value;
            }
        }
        
        /// <remarks/>
        public RField authNo {
            get {
                return this.authNoField;
            }
            set {
                this.authNoField = value;
            }
        }
        
        /// <remarks/>
        public RField authCodeManpik {
            get {
                return this.authCodeManpikField;
            }
            set {
                this.authCodeManpikField = value;
            }
        }
        
        /// <remarks/>
        public RField panEntryMode {
            get {
                return this.panEntryModeField;
            }
            set {
                this.panEntryModeField = value;
            }
        }
        
        /// <remarks/>
        public RField aid {
            get {
                return this.aidField;
            }
            set {
                this.aidField = value;
            }
        }
        
        /// <remarks/>
        public RField creditTerms {
            get {
                return this.creditTermsField;
            }
            set {
                this.creditTermsField = value;
            }
        }
        
        /// <remarks/>
        public RField transAmount {
            get {
                return this.transAmountField;
            }
            set {
                this.transAmountField = value;
            }
        }
        
        /// <remarks/>
        public RField currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }
        
        /// <remarks/>
        public RField conversionAmount {
            get {
                return this.conversionAmountField;
            }
            set {
                this.conversionAmountField = value;
            }
        }
        
        /// <remarks/>
        public RField conversionCurrency {
            get {
                return this.conversionCurrencyField;
            }
            set {
                this.conversionCurrencyField = value;
            }
        }
        
        /// <remarks/>
        public RField conversionRate {
            get {
                return this.conversionRateField;
            }
            set {
                this.conversionRateField = value;
            }
        }
        
        /// <remarks/>
        public RField conversionProvider {
            get {
                return this.conversionProviderField;
            }
            set {
                this.conversionProviderField = value;
            }
        }
        
        /// <remarks/>
        public RField noPayments {
            get {
                return this.noPaymentsField;
            }
            set {
                this.noPaymentsField = value;
            }
        }
        
        /// <remarks/>
        public RField firstPayment {
            get {
                return this.firstPaymentField;
            }
            set {
                this.firstPaymentField = value;
            }
        }
        
        /// <remarks/>
        public RField notFirstPayment {
            get {
                return this.notFirstPaymentField;
            }
            set {
                this.notFirstPaymentField = value;
            }
        }
        
        /// <remarks/>
        public RField deferMonths {
            get {
                return this.deferMonthsField;
            }
            set {
                this.deferMonthsField = value;
            }
        }
        
        /// <remarks/>
        public RField dueDate {
            get {
                return this.dueDateField;
            }
            set {
                this.dueDateField = value;
            }
        }
        
        /// <remarks/>
        public RField tip {
            get {
                return this.tipField;
            }
            set {
                this.tipField = value;
            }
        }
        
        /// <remarks/>
        public RField ipayAmount {
            get {
                return this.ipayAmountField;
            }
            set {
                this.ipayAmountField = value;
            }
        }
        
        /// <remarks/>
        public RField ipayNumber {
            get {
                return this.ipayNumberField;
            }
            set {
                this.ipayNumberField = value;
            }
        }
        
        /// <remarks/>
        public RField netAmount {
            get {
                return this.netAmountField;
            }
            set {
                this.netAmountField = value;
            }
        }
        
        /// <remarks/>
        public RField cashbackAmount {
            get {
                return this.cashbackAmountField;
            }
            set {
                this.cashbackAmountField = value;
            }
        }
        
        /// <remarks/>
        public RField dspBalance {
            get {
                return this.dspBalanceField;
            }
            set {
                this.dspBalanceField = value;
            }
        }
        
        /// <remarks/>
        public RField dspF111 {
            get {
                return this.dspF111Field;
            }
            set {
                this.dspF111Field = value;
            }
        }
        
        /// <remarks/>
        public RField lumpSum {
            get {
                return this.lumpSumField;
            }
            set {
                this.lumpSumField = value;
            }
        }
        
        /// <remarks/>
        public RField clientSignature {
            get {
                return this.clientSignatureField;
            }
            set {
                this.clientSignatureField = value;
            }
        }
        
        /// <remarks/>
        public RField clientPhone {
            get {
                return this.clientPhoneField;
            }
            set {
                this.clientPhoneField = value;
            }
        }
        
        /// <remarks/>
        public RField constMsg {
            get {
                return this.constMsgField;
            }
            set {
                this.constMsgField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.36392")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alvitec.co.il/xmlwebservices/")]
    public partial class OField {
        
        private string nameTagField;
        
        private string valueTagField;
        
        /// <remarks/>
        public string nameTag {
            get {
                return this.nameTagField;
            }
            set {
                this.nameTagField = value;
            }
        }
        
        /// <remarks/>
        public string valueTag {
            get {
                return this.valueTagField;
            }
            set {
                this.valueTagField = value;
            }
        }
    }
}
