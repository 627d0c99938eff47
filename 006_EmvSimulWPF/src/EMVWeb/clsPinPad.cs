/*
 * Holds one pinpad transaction's state as a flat set of public read/write properties, which
 * XmlSerializer turns into XML elements and reads back in the namespace set on the class. Each
 * property simply passes through to its own private backing field. There is no validation,
 * conversion or link between fields, so whatever a caller assigns is what gets serialized. Until a
 * caller or the deserializer sets them, ints and enums are zero, bools are false, and strings and
 * the byte array are null. XML element names come from the property names, so renaming a property
 * changes the XML this type writes and accepts.
 */
namespace EmvSimul_WPF.EMVWeb {
    using System;
    
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.36392")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alvitec.co.il/xmlwebservices/")]
    public class clsPinPad {
        
        /// <summary>
        /// The fields named after EMV tags (9A, 9F21, 9F02, 5F2A, 9F03 and 9C further down) are
        /// stored as int, not as byte strings. Their values are therefore held only as numbers, and
        /// any leading zeros in the tag data cannot be represented.
        /// </summary>
        private int tag9AField;
        
        private int tag9F21Field;
        
        private int tag9F02Field;
        
        private int tag5F2AField;
        
        private int tag9F03Field;
        
        /// <summary>
        /// Set separately from originalAuthTxnAuthTypeField, although both use the TxnType enum.
        /// Assigning one never changes the other, so a caller that needs both must set both.
        /// </summary>
        private TxnType authTxnAuthTypeField;
        
        /// <summary>
        /// XmlSerializer writes enum values by member name. If a field like this holds a number
        /// that is not a defined member of its enum, serialization fails instead of writing the raw
        /// number.
        /// </summary>
        private PTxEngineStateCode statusCodeField;
        
        /// <summary>
        /// Declared as an int rather than a bool, so any integer a caller stores is carried through
        /// unchecked.
        /// </summary>
        private int endTransactionField;
        
        private TxnStatus txnStatusField;
        
        /// <summary>
        /// The numeric result has a string counterpart in sResultField. They are independent
        /// fields, and nothing here keeps them consistent.
        /// </summary>
        private int resultField;
        
        private string sResultField;
        
        /// <summary>
        /// Stays null until assigned. XmlSerializer leaves null strings out of the XML, so an unset
        /// description produces no element at all rather than an empty one.
        /// </summary>
        private string errDescriptionField;
        
        private string pinpadSoftwareVersionField;
        
        private Fallback fallbackField;
        
        private bool mobileField;
        
        private bool authForceManualEntryField;
        
        private CardEntryMethod cardEntryModeField;
        
        /// <summary>
        /// Holds the track 2 text exactly as given. No format or length check happens here.
        /// </summary>
        private string track2Field;
        
        /// <summary>
        /// The b-prefixed flags default to false. A false value is still written to the XML,
        /// because value types are never omitted the way null strings are.
        /// </summary>
        private bool bForceOnlineField;
        
        private bool bBlackListField;
        
        private bool bFloorLimitField;
        
        private bool bRandomSelectionField;
        
        private TxnType originalAuthTxnAuthTypeField;
        
        private HostResult hostResultField;
        
        private TxnOutcome txnOutcomeField;
        
        private bool bStopExamineField;
        
        /// <summary>
        /// statusField and ashStatusField share the ErrorGlobal type but are separate values.
        /// Updating one leaves the other at whatever it last held.
        /// </summary>
        private ErrorGlobal statusField;
        
        private ServerOffMsg serverOffDemandField;
        
        private ResorceTransferCard resourceTransferCardField;
        
        /// <summary>
        /// Kept as one string instead of parsed tags, so its content travels in the XML without any
        /// interpretation by this class.
        /// </summary>
        private string field55Field;
        
        private string f39ResponseField;
        
        private bool bAshReason22Field;
        
        private bool bIgnorePPField;
        
        private string sExceptionField;
        
        private string serialCommPortField;
        
        private string workingDirectoryField;
        
        private pinpadType typeField;
        
        private int tag9CField;
        
        private string pinpadSerialNumberField;
        
        private ErrorGlobal ashStatusField;
        
        private AshReason ashReasonField;
        
        /// <summary>
        /// The only binary member. Its property below is marked base64Binary, so the bytes travel
        /// as base64 text in the XML.
        /// </summary>
        private byte[] ashreasField;
        
        /// <summary>
        /// Both notCorrectTagsField and emptyTagsField hold free text. Their property names, like
        /// every other, also serve as the XML element names.
        /// </summary>
        private string notCorrectTagsField;

        private string emptyTagsField;

        /// <remarks/>
        public int tag9A {
            get {
                // Returns the stored value directly. No property computes anything, so reading a
                // property never has side effects.
                return this.tag9AField;
            }
            set {
                // Stores the value without a range check. Any int, including a negative one, is
                // accepted and serialized as it is.
                this.tag9AField = value;
            }
        }
        
        /// <remarks/>
        public int tag9F21 {
            get {
                return this.tag9F21Field;
            }
            set {
                this.tag9F21Field = value;
            }
        }
        
        /// <remarks/>
        public int tag9F02 {
            get {
                return this.tag9F02Field;
            }
            set {
                this.tag9F02Field = value;
            }
        }
        
        /// <remarks/>
        public int tag5F2A {
            get {
                return this.tag5F2AField;
            }
            set {
                this.tag5F2AField = value;
            }
        }
        
        /// <remarks/>
        public int tag9F03 {
            get {
                return this.tag9F03Field;
            }
            set {
                this.tag9F03Field = value;
            }
        }
        
        /// <remarks/>
        public TxnType authTxnAuthType {
            get {
                // The value comes back exactly as set, or as the enum's zero value if nothing ever
                // assigned it.
                return this.authTxnAuthTypeField;
            }
            set {
                this.authTxnAuthTypeField = value;
            }
        }
        
        /// <remarks/>
        public PTxEngineStateCode statusCode {
            get {
                return this.statusCodeField;
            }
            set {
                this.statusCodeField = value;
            }
        }
        
        /// <remarks/>
        public int endTransaction {
            get {
                return this.endTransactionField;
            }
            set {
                this.endTransactionField = value;
            }
        }
        
        /// <remarks/>
        public TxnStatus txnStatus {
            get {
                return this.txnStatusField;
            }
            set {
                this.txnStatusField = value;
            }
        }
        
        /// <remarks/>
        public int result {
            get {
                return this.resultField;
            }
            set {
                // Overwrites the previous result. sResult is left unchanged, so a caller updating
                // one must also update the other to keep the pair in step.
                this.resultField = value;
            }
        }
        
        /// <remarks/>
        public string sResult {
            get {
                return this.sResultField;
            }
            set {
                this.sResultField = value;
            }
        }
        
        /// <remarks/>
        public string errDescription {
            get {
                return this.errDescriptionField;
            }
            set {
                this.errDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public string pinpadSoftwareVersion {
            get {
                return this.pinpadSoftwareVersionField;
            }
            set {
                this.pinpadSoftwareVersionField = value;
            }
        }
        
        /// <remarks/>
        public Fallback fallback {
            get {
                return this.fallbackField;
            }
            set {
                this.fallbackField = value;
            }
        }
        
        /// <remarks/>
        public bool mobile {
            get {
                return this.mobileField;
            }
            set {
                this.mobileField = value;
            }
        }
        
        /// <remarks/>
        public bool authForceManualEntry {
            get {
                return this.authForceManualEntryField;
            }
            set {
                this.authForceManualEntryField = value;
            }
        }
        
        /// <remarks/>
        public CardEntryMethod cardEntryMode {
            get {
                return this.cardEntryModeField;
            }
            set {
                this.cardEntryModeField = value;
            }
        }
        
        /// <remarks/>
        public string track2 {
            get {
                return this.track2Field;
            }
            set {
                // Keeps the caller's string as given. An empty string is written as an empty
                // element, while null leaves the element out.
                this.track2Field = value;
            }
        }
        
        /// <remarks/>
        public bool bForceOnline {
            get {
                return this.bForceOnlineField;
            }
            set {
                // Forcing online is recorded here only. Nothing in this class acts on the flag.
                this.bForceOnlineField = value;
            }
        }
        
        /// <remarks/>
        public bool bBlackList {
            get {
                return this.bBlackListField;
            }
            set {
                this.bBlackListField = value;
            }
        }
        
        /// <remarks/>
        public bool bFloorLimit {
            get {
                return this.bFloorLimitField;
            }
            set {
                this.bFloorLimitField = value;
            }
        }
        
        /// <remarks/>
        public bool bRandomSelection {
            get {
                return this.bRandomSelectionField;
            }
            set {
                this.bRandomSelectionField = value;
            }
        }
        
        /// <remarks/>
        public TxnType originalAuthTxnAuthType {
            get {
                // Reads the second TxnType field. It can differ from authTxnAuthType, because the
                // two are never synchronized.
                return this.originalAuthTxnAuthTypeField;
            }
            set {
                this.originalAuthTxnAuthTypeField = value;
            }
        }
        
        /// <remarks/>
        public HostResult hostResult {
            get {
                return this.hostResultField;
            }
            set {
                this.hostResultField = value;
            }
        }
        
        /// <remarks/>
        public TxnOutcome txnOutcome {
            get {
                return this.txnOutcomeField;
            }
            set {
                this.txnOutcomeField = value;
            }
        }
        
        /// <remarks/>
        public bool bStopExamine {
            get {
                return this.bStopExamineField;
            }
            set {
                this.bStopExamineField = value;
            }
        }
        
        /// <remarks/>
        public ErrorGlobal status {
            get {
                return this.statusField;
            }
            set {
                // Sets the general status only. ashStatus has its own setter and stays as it was.
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        public ServerOffMsg serverOffDemand {
            get {
                return this.serverOffDemandField;
            }
            set {
                this.serverOffDemandField = value;
            }
        }
        
        /// <remarks/>
        public ResorceTransferCard resourceTransferCard {
            get {
                return this.resourceTransferCardField;
            }
            set {
                this.resourceTransferCardField = value;
            }
        }
        
        /// <remarks/>
        public string field55 {
            get {
                return this.field55Field;
            }
            set {
                // Stores the string reference as given. Strings are immutable, so later changes
                // made elsewhere cannot alter the stored text.
                this.field55Field = value;
            }
        }
        
        /// <remarks/>
        public string f39Response {
            get {
                return this.f39ResponseField;
            }
            set {
                this.f39ResponseField = value;
            }
        }
        
        /// <remarks/>
        public bool bAshReason22 {
            get {
                return this.bAshReason22Field;
            }
            set {
                this.bAshReason22Field = value;
            }
        }
        
        /// <remarks/>
        public bool bIgnorePP {
            get {
                return this.bIgnorePPField;
            }
            set {
                this.bIgnorePPField = value;
            }
        }
        
        /// <remarks/>
        public string sException {
            get {
                return this.sExceptionField;
            }
            set {
                // Exception text is stored like any other string. Assigning it does not change
                // status, result or errDescription.
                this.sExceptionField = value;
            }
        }
        
        /// <remarks/>
        public string serialCommPort {
            get {
                return this.serialCommPortField;
            }
            set {
                // Kept only as a string. Nothing here opens or checks the port.
                this.serialCommPortField = value;
            }
        }
        
        /// <remarks/>
        public string workingDirectory {
            get {
                return this.workingDirectoryField;
            }
            set {
                this.workingDirectoryField = value;
            }
        }
        
        /// <remarks/>
        public pinpadType type {
            get {
                return this.typeField;
            }
            set {
                // Assigning an undefined pinpadType number is allowed here, but it makes a later
                // XmlSerializer write fail.
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        public int tag9C {
            get {
                return this.tag9CField;
            }
            set {
                this.tag9CField = value;
            }
        }
        
        /// <remarks/>
        public string pinpadSerialNumber {
            get {
                return this.pinpadSerialNumberField;
            }
            set {
                this.pinpadSerialNumberField = value;
            }
        }
        
        /// <remarks/>
        public ErrorGlobal ashStatus {
            get {
                return this.ashStatusField;
            }
            set {
                this.ashStatusField = value;
            }
        }
        
        /// <remarks/>
        public AshReason ashReason {
            get {
                return this.ashReasonField;
            }
            set {
                this.ashReasonField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] ashreas {
            // Returns the stored array itself, not a copy. Changing the returned bytes therefore
            // changes what this object will serialize.
            get {
                return this.ashreasField;
            }
            set {
                // Keeps the caller's array reference, so later edits to that array still show
                // here. A null leaves the element out of the XML.
                this.ashreasField = value;
            }
        }
        
        /// <remarks/>
        public string notCorrectTags {
            // Read back as it was set, or as null if it was never assigned or the element was
            // absent from the XML being read.
            get {
                return this.notCorrectTagsField;
            }
            set {
                this.notCorrectTagsField = value;
            }
        }

        /// <remarks/>
        public string emptyTags {
            get {
                return this.emptyTagsField;
            }
            set {
                // The last member. Because the class has no explicit constructor, XmlSerializer
                // relies on the implicit parameterless one. Adding a constructor with parameters
                // would need a parameterless one as well to keep deserialization working.
                this.emptyTagsField = value;
            }
        }
    }
}
