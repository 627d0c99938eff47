namespace EmvSimul_WPF.EMVWeb {
    
    /// <summary>
    /// The service's ISO field: its tag name, type, value and kind (the proxy's copy of EmvTran.Field).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.36392")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alvitec.co.il/xmlwebservices/")]
    public class Field : General {
        
        private string tagNameField;
        
        private FieldType typeField;
        
        private string valueField;
        
        private FieldKind kindField;
        
        public string tagName {
            get {
                return this.tagNameField;
            }
            set {
                this.tagNameField = value;
            }
        }
        
        public FieldType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        public FieldKind kind {
            get {
                return this.kindField;
            }
            set {
                this.kindField = value;
            }
        }
    }
}
