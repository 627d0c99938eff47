namespace EmvSimul_WPF.EMVWeb {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.36392")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alvitec.co.il/xmlwebservices/")]
    public class clsOutput {

        private OField statusField;

        private OField ashStatusField;

        private OField ashStatusDesField;

        private OField panField;

        private OField cardNameField;

        private OField expirationDateField;

        private OField manpikField;

        private OField brandField;

        private OField solekField;

        private OField amountField;

        private OField tranTypeField;

        private OField mtiField;

        private OField creditTermsField;

        private OField currencyField;

        private OField currencyNameField;

        private OField fileNoField;

        private OField termNoField;

        private OField termSeqField;

        private OField responseIdField;

        private OField responseCvv2Field;

        private OField cavvUcafResultField;

        private OField authManpikNoField;

        private OField authCodeManpikField;

        private OField authSolekNoField;

        private OField authCodeSolekField;

        private OField firstPaymentField;

        private OField notFirstPaymentField;

        private OField noPaymentsField;

        private OField uidField;

        private OField rrnField;

        private OField addDspBalanceField;

        private OField addDspF111Field;

        private OField authorizedAmountField;

        private OField addendum1Field;

        private OField addendum2Field;

        private OField addendum1SettlField;

        private OField addendum2SettlField;

        private OField addendum3SettlField;

        private OField addendum4SettlField;

        private OField addendum5SettlField;

        private OField aidField;

        private OField atcField;

        private OField appVersionField;

        private OField cashbackField;

        private OField cardTypeField;

        private OField cardSeqNumberField;

        private OField compRetailerNumField;

        private OField deferredField;

        private OField dueDateField;

        private OField dspBalanceField;

        private OField dateTimeField;

        private OField f39ResponseField;

        private OField indxPaymentField;

        private OField ipayAmountField;

        private OField ipayNumberField;

        private OField ipayPercentField;

        private OField mustTzField;

        private OField mustCvvField;

        private OField mustZipField;

        private OField mustAvsField;

        private OField phaseRequest2Field;

        private OField panEntryModeField;

        private OField parameterJField;

        private OField responseAvsField;

        private OField retailerField;

        private OField spTypeField;

        private OField track2Field;

        private OField tranRecordField;

        private OField terminalNameField;

        private OField telAuthAbilityField;

        private OField telNoComField;

        private OField tipField;

        private OField tvrField;

        private OField tsiField;

        private OField arcField;

        private OField verifiedByPinField;

        private OField xmlStrField;

        private OField zDataField;

        private OField field55Field;

        public OField status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }

        public OField ashStatus {
            get {
                return this.ashStatusField;
            }
            set {
                this.ashStatusField = value;
            }
        }

        public OField ashStatusDes {
            get {
                return this.ashStatusDesField;
            }
            set {
                this.ashStatusDesField = value;
            }
        }

        public OField pan {
            get {
                return this.panField;
            }
            set {
                this.panField = value;
            }
        }

        public OField cardName {
            get {
                return this.cardNameField;
            }
            set {
                this.cardNameField = value;
            }
        }

        public OField expirationDate {
            get {
                return this.expirationDateField;
            }
            set {
                this.expirationDateField = value;
            }
        }

        public OField manpik {
            get {
                return this.manpikField;
            }
            set {
                this.manpikField = value;
            }
        }

        public OField brand {
            get {
                return this.brandField;
            }
            set {
                this.brandField = value;
            }
        }

        public OField solek {
            get {
                return this.solekField;
            }
            set {
                this.solekField = value;
            }
        }

        public OField amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }

        public OField tranType {
            get {
                return this.tranTypeField;
            }
            set {
                this.tranTypeField = value;
            }
        }

        public OField mti {
            get {
                return this.mtiField;
            }
            set {
                this.mtiField = value;
            }
        }

        public OField creditTerms {
            get {
                return this.creditTermsField;
            }
            set {
                this.creditTermsField = value;
            }
        }

        public OField currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }

        public OField currencyName {
            get {
                return this.currencyNameField;
            }
            set {
                this.currencyNameField = value;
            }
        }

        public OField fileNo {
            get {
                return this.fileNoField;
            }
            set {
                this.fileNoField = value;
            }
        }

        public OField termNo {
            get {
                return this.termNoField;
            }
            set {
                this.termNoField = value;
            }
        }

        public OField termSeq {
            get {
                return this.termSeqField;
            }
            set {
                this.termSeqField = value;
            }
        }

        public OField responseId {
            get {
                return this.responseIdField;
            }
            set {
                this.responseIdField = value;
            }
        }

        public OField responseCvv2 {
            get {
                return this.responseCvv2Field;
            }
            set {
                this.responseCvv2Field = value;
            }
        }

        public OField cavvUcafResult {
            get {
                return this.cavvUcafResultField;
            }
            set {
                this.cavvUcafResultField = value;
            }
        }

        public OField authManpikNo {
            get {
                return this.authManpikNoField;
            }
            set {
                this.authManpikNoField = value;
            }
        }

        public OField authCodeManpik {
            get {
                return this.authCodeManpikField;
            }
            set {
                this.authCodeManpikField = value;
            }
        }

        public OField authSolekNo {
            get {
                return this.authSolekNoField;
            }
            set {
                this.authSolekNoField = value;
            }
        }

        public OField authCodeSolek {
            get {
                return this.authCodeSolekField;
            }
            set {
                this.authCodeSolekField = value;
            }
        }

        public OField firstPayment {
            get {
                return this.firstPaymentField;
            }
            set {
                this.firstPaymentField = value;
            }
        }

        public OField notFirstPayment {
            get {
                return this.notFirstPaymentField;
            }
            set {
                this.notFirstPaymentField = value;
            }
        }

        public OField noPayments {
            get {
                return this.noPaymentsField;
            }
            set {
                this.noPaymentsField = value;
            }
        }

        public OField uid {
            get {
                return this.uidField;
            }
            set {
                this.uidField = value;
            }
        }

        public OField rrn {
            get {
                return this.rrnField;
            }
            set {
                this.rrnField = value;
            }
        }

        public OField addDspBalance {
            get {
                return this.addDspBalanceField;
            }
            set {
                this.addDspBalanceField = value;
            }
        }

        public OField addDspF111 {
            get {
                return this.addDspF111Field;
            }
            set {
                this.addDspF111Field = value;
            }
        }

        public OField authorizedAmount {
            get {
                return this.authorizedAmountField;
            }
            set {
                this.authorizedAmountField = value;
            }
        }

        public OField addendum1 {
            get {
                return this.addendum1Field;
            }
            set {
                this.addendum1Field = value;
            }
        }

        public OField addendum2 {
            get {
                return this.addendum2Field;
            }
            set {
                this.addendum2Field = value;
            }
        }

        public OField addendum1Settl {
            get {
                return this.addendum1SettlField;
            }
            set {
                this.addendum1SettlField = value;
            }
        }

        public OField addendum2Settl {
            get {
                return this.addendum2SettlField;
            }
            set {
                this.addendum2SettlField = value;
            }
        }

        public OField addendum3Settl {
            get {
                return this.addendum3SettlField;
            }
            set {
                this.addendum3SettlField = value;
            }
        }

        public OField addendum4Settl {
            get {
                return this.addendum4SettlField;
            }
            set {
                this.addendum4SettlField = value;
            }
        }

        public OField addendum5Settl {
            get {
                return this.addendum5SettlField;
            }
            set {
                this.addendum5SettlField = value;
            }
        }

        public OField aid {
            get {
                return this.aidField;
            }
            set {
                this.aidField = value;
            }
        }

        public OField atc {
            get {
                return this.atcField;
            }
            set {
                this.atcField = value;
            }
        }

        public OField appVersion {
            get {
                return this.appVersionField;
            }
            set {
                this.appVersionField = value;
            }
        }

        public OField cashback {
            get {
                return this.cashbackField;
            }
            set {
                this.cashbackField = value;
            }
        }

        public OField cardType {
            get {
                return this.cardTypeField;
            }
            set {
                this.cardTypeField = value;
            }
        }

        public OField cardSeqNumber {
            get {
                return this.cardSeqNumberField;
            }
            set {
                this.cardSeqNumberField = value;
            }
        }

        public OField compRetailerNum {
            get {
                return this.compRetailerNumField;
            }
            set {
                this.compRetailerNumField = value;
            }
        }

        public OField deferred {
            get {
                return this.deferredField;
            }
            set {
                this.deferredField = value;
            }
        }

        public OField dueDate {
            get {
                return this.dueDateField;
            }
            set {
                this.dueDateField = value;
            }
        }

        public OField dspBalance {
            get {
                return this.dspBalanceField;
            }
            set {
                this.dspBalanceField = value;
            }
        }

        public OField dateTime {
            get {
                return this.dateTimeField;
            }
            set {
                this.dateTimeField = value;
            }
        }

        public OField f39Response {
            get {
                return this.f39ResponseField;
            }
            set {
                this.f39ResponseField = value;
            }
        }

        public OField indxPayment {
            get {
                return this.indxPaymentField;
            }
            set {
                this.indxPaymentField = value;
            }
        }

        public OField ipayAmount {
            get {
                return this.ipayAmountField;
            }
            set {
                this.ipayAmountField = value;
            }
        }

        public OField ipayNumber {
            get {
                return this.ipayNumberField;
            }
            set {
                this.ipayNumberField = value;
            }
        }

        public OField ipayPercent {
            get {
                return this.ipayPercentField;
            }
            set {
                this.ipayPercentField = value;
            }
        }

        public OField mustTz {
            get {
                return this.mustTzField;
            }
            set {
                this.mustTzField = value;
            }
        }

        public OField mustCvv {
            get {
                return this.mustCvvField;
            }
            set {
                this.mustCvvField = value;
            }
        }

        public OField mustZip {
            get {
                return this.mustZipField;
            }
            set {
                this.mustZipField = value;
            }
        }

        public OField mustAvs {
            get {
                return this.mustAvsField;
            }
            set {
                this.mustAvsField = value;
            }
        }

        public OField phaseRequest2 {
            get {
                return this.phaseRequest2Field;
            }
            set {
                this.phaseRequest2Field = value;
            }
        }

        public OField panEntryMode {
            get {
                return this.panEntryModeField;
            }
            set {
                this.panEntryModeField = value;
            }
        }

        public OField parameterJ {
            get {
                return this.parameterJField;
            }
            set {
                this.parameterJField = value;
            }
        }

        public OField responseAvs {
            get {
                return this.responseAvsField;
            }
            set {
                this.responseAvsField = value;
            }
        }

        public OField retailer {
            get {
                return this.retailerField;
            }
            set {
                this.retailerField = value;
            }
        }

        public OField spType {
            get {
                return this.spTypeField;
            }
            set {
                this.spTypeField = value;
            }
        }

        public OField track2 {
            get {
                return this.track2Field;
            }
            set {
                this.track2Field = value;
            }
        }

        public OField tranRecord {
            get {
                return this.tranRecordField;
            }
            set {
                this.tranRecordField = value;
            }
        }

        public OField terminalName {
            get {
                return this.terminalNameField;
            }
            set {
                this.terminalNameField = value;
            }
        }

        public OField telAuthAbility {
            get {
                return this.telAuthAbilityField;
            }
            set {
                this.telAuthAbilityField = value;
            }
        }

        public OField telNoCom {
            get {
                return this.telNoComField;
            }
            set {
                this.telNoComField = value;
            }
        }

        public OField tip {
            get {
                return this.tipField;
            }
            set {
                this.tipField = value;
            }
        }

        public OField tvr {
            get {
                return this.tvrField;
            }
            set {
                this.tvrField = value;
            }
        }

        public OField tsi {
            get {
                return this.tsiField;
            }
            set {
                this.tsiField = value;
            }
        }

        public OField arc {
            get {
                return this.arcField;
            }
            set {
                this.arcField = value;
            }
        }

        public OField verifiedByPin {
            get {
                return this.verifiedByPinField;
            }
            set {
                this.verifiedByPinField = value;
            }
        }

        public OField xmlStr {
            get {
                return this.xmlStrField;
            }
            set {
                this.xmlStrField = value;
            }
        }

        public OField zData {
            get {
                return this.zDataField;
            }
            set {
                this.zDataField = value;
            }
        }

        public OField field55 {
            get {
                return this.field55Field;
            }
            set {
                this.field55Field = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.36392")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(clsSystemTraceNo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(clsDspMessages))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(clsAvs))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(clsAdditionalData))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(clsSoftwareDetails))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(clsSpecialInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(clsRavSapakMutav))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(clsOriginalData))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(clsPosData))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(clsMessageSpecs))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(clsSpecialPaymentTerms))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(clsCreditTerms))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(clsAdditionalAmounts))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(clsSecurity))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(clsTestFields))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(clsPetrol))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(clsAuthCode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(clsPosEntryMode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(clsConversionRate))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(clsTransDateTime))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Field))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alvitec.co.il/xmlwebservices/")]
    public class General {
        private string subFieldNameField;

        private int resultField;

        private string exceptionField;

        private FieldNumber fieldIndexField;

        private FixSize fixSizeField;

        private int maxSizeField;

        private bool bIsExistField;

        private FieldType clsTypeField;

        private bool bAllFieldNotExistField;
        public string subFieldName {
            get {
                return this.subFieldNameField;
            }
            set {
                this.subFieldNameField = value;
            }
        }

        public int result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }

        public string exception {
            get {
                return this.exceptionField;
            }
            set {
                this.exceptionField = value;
            }
        }

        public FieldNumber fieldIndex {
            get {
                return this.fieldIndexField;
            }
            set {
                this.fieldIndexField = value;
            }
        }

        public FixSize fixSize {
            get {
                return this.fixSizeField;
            }
            set {
                this.fixSizeField = value;
            }
        }

        public int maxSize {
            get {
                return this.maxSizeField;
            }
            set {
                this.maxSizeField = value;
            }
        }

        public bool bIsExist {
            get {
                return this.bIsExistField;
            }
            set {
                this.bIsExistField = value;
            }
        }

        public FieldType clsType {
            get {
                return this.clsTypeField;
            }
            set {
                this.clsTypeField = value;
            }
        }

        public bool bAllFieldNotExist {
            get {
                return this.bAllFieldNotExistField;
            }
            set {
                this.bAllFieldNotExistField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.36392")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alvitec.co.il/xmlwebservices/")]
    public class clsAvs : General {

        private Field mustAvsField;

        private Field zipField;

        private Field addrField;

        private Field cityField;

        private Field responseAvsField;

        public Field mustAvs {
            get {
                return this.mustAvsField;
            }
            set {
                this.mustAvsField = value;
            }
        }

        public Field zip {
            get {
                return this.zipField;
            }
            set {
                this.zipField = value;
            }
        }

        public Field addr {
            get {
                return this.addrField;
            }
            set {
                this.addrField = value;
            }
        }

        public Field city {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }

        public Field responseAvs {
            get {
                return this.responseAvsField;
            }
            set {
                this.responseAvsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.36392")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alvitec.co.il/xmlwebservices/")]
    public class clsPetrol : General {

        private Field serviceAmountField;

        private Field carNumberField;

        private Field speedometerField;

        private Field oilAmountField;

        private Field oilLiterField;

        private Field gasolineLiterField;

        private Field gasolineTypeField;

        private Field tidlukField;

        private Field authInAlvitecField;

        public Field serviceAmount {
            get {
                return this.serviceAmountField;
            }
            set {
                this.serviceAmountField = value;
            }
        }

        public Field carNumber {
            get {
                return this.carNumberField;
            }
            set {
                this.carNumberField = value;
            }
        }

        public Field speedometer {
            get {
                return this.speedometerField;
            }
            set {
                this.speedometerField = value;
            }
        }

        public Field oilAmount {
            get {
                return this.oilAmountField;
            }
            set {
                this.oilAmountField = value;
            }
        }

        public Field oilLiter {
            get {
                return this.oilLiterField;
            }
            set {
                this.oilLiterField = value;
            }
        }

        public Field gasolineLiter {
            get {
                return this.gasolineLiterField;
            }
            set {
                this.gasolineLiterField = value;
            }
        }

        public Field gasolineType {
            get {
                return this.gasolineTypeField;
            }
            set {
                this.gasolineTypeField = value;
            }
        }

        public Field tidluk {
            get {
                return this.tidlukField;
            }
            set {
                this.tidlukField = value;
            }
        }

        public Field authInAlvitec {
            get {
                return this.authInAlvitecField;
            }
            set {
                this.authInAlvitecField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.36392")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alvitec.co.il/xmlwebservices/")]
    public class clsTestFields : General {

        private Field ashtsiField;

        private Field ashtvrField;

        public Field ashtsi {
            get {
                return this.ashtsiField;
            }
            set {
                this.ashtsiField = value;
            }
        }

        public Field ashtvr {
            get {
                return this.ashtvrField;
            }
            set {
                this.ashtvrField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.36392")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alvitec.co.il/xmlwebservices/")]
    public class clsSoftwareDetails : General {

        private Field pinpadSoftwareVersionField;

        private Field pinpadSerialNumberField;

        private Field ashVersionField;

        private Field termSerialNumberField;

        private Field manufUseField;

        private Field manufIdField;

        public Field pinpadSoftwareVersion {
            get {
                return this.pinpadSoftwareVersionField;
            }
            set {
                this.pinpadSoftwareVersionField = value;
            }
        }

        public Field pinpadSerialNumber {
            get {
                return this.pinpadSerialNumberField;
            }
            set {
                this.pinpadSerialNumberField = value;
            }
        }

        public Field ashVersion {
            get {
                return this.ashVersionField;
            }
            set {
                this.ashVersionField = value;
            }
        }

        public Field termSerialNumber {
            get {
                return this.termSerialNumberField;
            }
            set {
                this.termSerialNumberField = value;
            }
        }

        public Field manufUse {
            get {
                return this.manufUseField;
            }
            set {
                this.manufUseField = value;
            }
        }

        public Field manufId {
            get {
                return this.manufIdField;
            }
            set {
                this.manufIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.36392")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alvitec.co.il/xmlwebservices/")]
    public class clsSpecialInfo : General {

        private Field cardNameField;

        private Field infoRequestField;

        private Field moadonNumberField;

        private Field cardTypeField;

        private Field currencyAlfaCodeField;

        public Field cardName {
            get {
                return this.cardNameField;
            }
            set {
                this.cardNameField = value;
            }
        }

        public Field infoRequest {
            get {
                return this.infoRequestField;
            }
            set {
                this.infoRequestField = value;
            }
        }

        public Field moadonNumber {
            get {
                return this.moadonNumberField;
            }
            set {
                this.moadonNumberField = value;
            }
        }

        public Field cardType {
            get {
                return this.cardTypeField;
            }
            set {
                this.cardTypeField = value;
            }
        }

        public Field currencyAlfaCode {
            get {
                return this.currencyAlfaCodeField;
            }
            set {
                this.currencyAlfaCodeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.36392")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alvitec.co.il/xmlwebservices/")]
    public class clsRavSapakMutav : General {

        private Field sapakMutavField;

        private Field sapakMutavNoField;

        public Field sapakMutav {
            get {
                return this.sapakMutavField;
            }
            set {
                this.sapakMutavField = value;
            }
        }

        public Field sapakMutavNo {
            get {
                return this.sapakMutavNoField;
            }
            set {
                this.sapakMutavNoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.36392")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alvitec.co.il/xmlwebservices/")]
    public class clsOriginalData : General {

        private Field pinkIncrAuthField;

        private Field authCodeField;

        private Field authNumField;

        private Field authorizedAmountField;

        private Field amountField;

        private Field tranTimeField;

        private Field tranDateField;

        private Field uidField;

        private Field authSolekNumField;

        public Field pinkIncrAuth {
            get {
                return this.pinkIncrAuthField;
            }
            set {
                this.pinkIncrAuthField = value;
            }
        }

        public Field authCode {
            get {
                return this.authCodeField;
            }
            set {
                this.authCodeField = value;
            }
        }

        public Field authNum {
            get {
                return this.authNumField;
            }
            set {
                this.authNumField = value;
            }
        }

        public Field authorizedAmount {
            get {
                return this.authorizedAmountField;
            }
            set {
                this.authorizedAmountField = value;
            }
        }

        public Field amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }

        public Field tranTime {
            get {
                return this.tranTimeField;
            }
            set {
                this.tranTimeField = value;
            }
        }

        public Field tranDate {
            get {
                return this.tranDateField;
            }
            set {
                this.tranDateField = value;
            }
        }

        public Field uid {
            get {
                return this.uidField;
            }
            set {
                this.uidField = value;
            }
        }

        public Field authSolekNum {
            get {
                return this.authSolekNumField;
            }
            set {
                this.authSolekNumField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.36392")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alvitec.co.il/xmlwebservices/")]
    public class clsPosData : General {

        private Field selfServiceTransField;

        private Field ppStatusField;

        private Field catLevelField;

        private Field ashTermTypeField;

        private Field mposDeviceTypeField;

        public Field selfServiceTrans {
            get {
                return this.selfServiceTransField;
            }
            set {
                this.selfServiceTransField = value;
            }
        }

        public Field ppStatus {
            get {
                return this.ppStatusField;
            }
            set {
                this.ppStatusField = value;
            }
        }

        public Field catLevel {
            get {
                return this.catLevelField;
            }
            set {
                this.catLevelField = value;
            }
        }

        public Field ashTermType {
            get {
                return this.ashTermTypeField;
            }
            set {
                this.ashTermTypeField = value;
            }
        }

        public Field mposDeviceType {
            get {
                return this.mposDeviceTypeField;
            }
            set {
                this.mposDeviceTypeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.36392")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alvitec.co.il/xmlwebservices/")]
    public class clsMessageSpecs : General {

        private Field uidField;

        private Field manpikField;

        private Field solekField;

        private Field brandField;

        public Field uid {
            get {
                return this.uidField;
            }
            set {
                this.uidField = value;
            }
        }

        public Field manpik {
            get {
                return this.manpikField;
            }
            set {
                this.manpikField = value;
            }
        }

        public Field solek {
            get {
                return this.solekField;
            }
            set {
                this.solekField = value;
            }
        }

        public Field brand {
            get {
                return this.brandField;
            }
            set {
                this.brandField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.36392")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alvitec.co.il/xmlwebservices/")]
    public class clsSpecialPaymentTerms : General {

        private Field moadonCheckField;

        private Field productCodeField;

        private Field ipayPercentField;

        private Field ipayCodeField;

        private Field dueDateField;

        private Field offerCodeField;

        private Field ipayNumberField;

        private Field ipayAmountField;

        private Field deferMonthsField;

        public Field moadonCheck {
            get {
                return this.moadonCheckField;
            }
            set {
                this.moadonCheckField = value;
            }
        }

        public Field productCode {
            get {
                return this.productCodeField;
            }
            set {
                this.productCodeField = value;
            }
        }

        public Field ipayPercent {
            get {
                return this.ipayPercentField;
            }
            set {
                this.ipayPercentField = value;
            }
        }

        public Field ipayCode {
            get {
                return this.ipayCodeField;
            }
            set {
                this.ipayCodeField = value;
            }
        }

        public Field dueDate {
            get {
                return this.dueDateField;
            }
            set {
                this.dueDateField = value;
            }
        }

        public Field offerCode {
            get {
                return this.offerCodeField;
            }
            set {
                this.offerCodeField = value;
            }
        }

        public Field ipayNumber {
            get {
                return this.ipayNumberField;
            }
            set {
                this.ipayNumberField = value;
            }
        }

        public Field ipayAmount {
            get {
                return this.ipayAmountField;
            }
            set {
                this.ipayAmountField = value;
            }
        }

        public Field deferMonths {
            get {
                return this.deferMonthsField;
            }
            set {
                this.deferMonthsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.36392")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alvitec.co.il/xmlwebservices/")]
    public class clsCreditTerms : General {

        private Field indxPaymentField;

        private Field noPaymentsField;

        private Field creditNoPaymentsField;

        private Field notFirstPaymentField;

        private Field firstPaymentField;

        private Field creditTermsField;

        private Field stndOrdrFreqField;

        private Field stndOrdrUniqueRefField;

        private Field stndOrdrTotalSumField;

        private Field stndOrdrTotalNoField;

        private Field stndOrdrNoField;

        public Field indxPayment {
            get {
                return this.indxPaymentField;
            }
            set {
                this.indxPaymentField = value;
            }
        }

        public Field noPayments {
            get {
                return this.noPaymentsField;
            }
            set {
                this.noPaymentsField = value;
            }
        }

        public Field creditNoPayments {
            get {
                return this.creditNoPaymentsField;
            }
            set {
                this.creditNoPaymentsField = value;
            }
        }

        public Field notFirstPayment {
            get {
                return this.notFirstPaymentField;
            }
            set {
                this.notFirstPaymentField = value;
            }
        }

        public Field firstPayment {
            get {
                return this.firstPaymentField;
            }
            set {
                this.firstPaymentField = value;
            }
        }

        public Field CreditTerms {
            get {
                return this.creditTermsField;
            }
            set {
                this.creditTermsField = value;
            }
        }

        public Field stndOrdrFreq {
            get {
                return this.stndOrdrFreqField;
            }
            set {
                this.stndOrdrFreqField = value;
            }
        }

        public Field stndOrdrUniqueRef {
            get {
                return this.stndOrdrUniqueRefField;
            }
            set {
                this.stndOrdrUniqueRefField = value;
            }
        }

        public Field stndOrdrTotalSum {
            get {
                return this.stndOrdrTotalSumField;
            }
            set {
                this.stndOrdrTotalSumField = value;
            }
        }

        public Field stndOrdrTotalNo {
            get {
                return this.stndOrdrTotalNoField;
            }
            set {
                this.stndOrdrTotalNoField = value;
            }
        }

        public Field stndOrdrNo {
            get {
                return this.stndOrdrNoField;
            }
            set {
                this.stndOrdrNoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.36392")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alvitec.co.il/xmlwebservices/")]
    public class clsAdditionalAmounts : General {

        private Field commissionField;

        private Field tipField;

        private Field cashbackAmountField;

        public Field commission {
            get {
                return this.commissionField;
            }
            set {
                this.commissionField = value;
            }
        }

        public Field tip {
            get {
                return this.tipField;
            }
            set {
                this.tipField = value;
            }
        }

        public Field cashbackAmount {
            get {
                return this.cashbackAmountField;
            }
            set {
                this.cashbackAmountField = value;
            }
        }
    }
}
