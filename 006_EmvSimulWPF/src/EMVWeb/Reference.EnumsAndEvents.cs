#pragma warning disable 1591

namespace EmvSimul_WPF.EMVWeb {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.36392")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alvitec.co.il/xmlwebservices/")]
    public enum CardEntryMethod {
        
        /// <remarks/>
        NotEntered,
        
        /// <remarks/>
        Manual,
        
        /// <remarks/>
        Msr,
        
        /// <remarks/>
        MsrContactless,
        
        /// <remarks/>
        EmvInserted,
        
        /// <remarks/>
        EmvContactless,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.36392")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alvitec.co.il/xmlwebservices/")]
    public enum Ashtsi {
        
        /// <remarks/>
        ASHTSI_1,
        
        /// <remarks/>
        ASHTSI_2,
        
        /// <remarks/>
        ASHTSI_3,
        
        /// <remarks/>
        ASHTSI_4,
        
        /// <remarks/>
        ASHTSI_5,
        
        /// <remarks/>
        ASHTSI_6,
        
        /// <remarks/>
        ASHTSI_7,
        
        /// <remarks/>
        ASHTSI_8,
        
        /// <remarks/>
        ASHTSI_9,
        
        /// <remarks/>
        ASHTSI_10,
        
        /// <remarks/>
        ASHTSI_11,
        
        /// <remarks/>
        ASHTSI_12,
        
        /// <remarks/>
        ASHTSI_13,
        
        /// <remarks/>
        ASHTSI_14,
        
        /// <remarks/>
        ASHTSI_15,
        
        /// <remarks/>
        ASHTSI_16,
        
        /// <remarks/>
        ASHTSI_17,
        
        /// <remarks/>
        ASHTSI_18,
        
        /// <remarks/>
        ASHTSI_19,
        
        /// <remarks/>
        ASHTSI_20,
        
        /// <remarks/>
        ASHTSI_21,
        
        /// <remarks/>
        ASHTSI_22,
        
        /// <remarks/>
        ASHTSI_23,
        
        /// <remarks/>
        ASHTSI_24,
        
        /// <remarks/>
        ASHTSI_25,
        
        /// <remarks/>
        ASHTSI_26,
        
        /// <remarks/>
        ASHTSI_27,
        
        /// <remarks/>
        ASHTSI_28,
        
        /// <remarks/>
        ASHTSI_29,
        
        /// <remarks/>
        ASHTSI_30,
        
        /// <remarks/>
        ASHTSI_31,
        
        /// <remarks/>
        ASHTSI_32,
        
        /// <remarks/>
        ASHTSI_33,
        
        /// <remarks/>
        ASHTSI_34,
        
        /// <remarks/>
        ASHTSI_35,
        
        /// <remarks/>
        ASHTSI_36,
        
        /// <remarks/>
        ASHTSI_37,
        
        /// <remarks/>
        ASHTSI_38,
        
        /// <remarks/>
        ASHTSI_39,
        
        /// <remarks/>
        ASHTSI_40,
        
        /// <remarks/>
        ASHTSI_41,
        
        /// <remarks/>
        ASHTSI_42,
        
        /// <remarks/>
        ASHTSI_43,
        
        /// <remarks/>
        ASHTSI_44,
        
        /// <remarks/>
        ASHTSI_45,
        
        /// <remarks/>
        ASHTSI_46,
        
        /// <remarks/>
        ASHTSI_47,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.36392")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alvitec.co.il/xmlwebservices/")]
    public enum DealType {
        
        /// <remarks/>
        EMV,
        
        /// <remarks/>
        MAGNET,
        
        /// <remarks/>
        CARD_TYPING,
        
        /// <remarks/>
        MOBILE,
        
        /// <remarks/>
        RFU,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.36392")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alvitec.co.il/xmlwebservices/")]
    public enum AshReason {
        
        /// <remarks/>
        DEFAULT,
        
        /// <remarks/>
        ASH_REASON_0,
        
        /// <remarks/>
        ASH_REASON_1,
        
        /// <remarks/>
        ASH_REASON_2,
        
        /// <remarks/>
        ASH_REASON_3,
        
        /// <remarks/>
        ASH_REASON_4,
        
        /// <remarks/>
        ASH_REASON_5,
        
        /// <remarks/>
        ASH_REASON_6,
        
        /// <remarks/>
        ASH_REASON_7,
        
        /// <remarks/>
        ASH_REASON_10,
        
        /// <remarks/>
        ASH_REASON_11,
        
        /// <remarks/>
        ASH_REASON_12,
        
        /// <remarks/>
        ASH_REASON_13,
        
        /// <remarks/>
        ASH_REASON_14,
        
        /// <remarks/>
        ASH_REASON_15,
        
        /// <remarks/>
        ASH_REASON_16,
        
        /// <remarks/>
        ASH_REASON_17,
        
        /// <remarks/>
        ASH_REASON_20,
        
        /// <remarks/>
        ASH_REASON_21,
        
        /// <remarks/>
        ASH_REASON_22,
        
        /// <remarks/>
        ASH_REASON_23,
        
        /// <remarks/>
        ASH_REASON_24,
        
        /// <remarks/>
        ASH_REASON_25,
        
        /// <remarks/>
        ASH_REASON_26,
        
        /// <remarks/>
        ASH_REASON_27,
        
        /// <remarks/>
        ASH_REASON_30,
        
        /// <remarks/>
        ASH_REASON_31,
        
        /// <remarks/>
        ASH_REASON_32,
        
        /// <remarks/>
        ASH_REASON_33,
        
        /// <remarks/>
        ASH_REASON_34,
        
        /// <remarks/>
        ASH_REASON_35,
        
        /// <remarks/>
        ASH_REASON_36,
        
        /// <remarks/>
        ASH_REASON_37,
        
        /// <remarks/>
        ASH_REASON_40,
        
        /// <remarks/>
        ASH_REASON_41,
        
        /// <remarks/>
        ASH_REASON_42,
        
        /// <remarks/>
        ASH_REASON_43,
        
        /// <remarks/>
        ASH_REASON_44,
        
        /// <remarks/>
        ASH_REASON_45,
        
        /// <remarks/>
        ASH_REASON_46,
        
        /// <remarks/>
        ASH_REASON_47,
        
        /// <remarks/>
        ASH_REASON_50,
        
        /// <remarks/>
        ASH_REASON_51,
        
        /// <remarks/>
        ASH_REASON_52,
        
        /// <remarks/>
        ASH_REASON_53,
        
        /// <remarks/>
        ASH_REASON_54,
        
        /// <remarks/>
        ASH_REASON_55,
        
        /// <remarks/>
        ASH_REASON_56,
        
        /// <remarks/>
        ASH_REASON_57,
        
        /// <remarks/>
        ASH_REASON_60,
        
        /// <remarks/>
        ASH_REASON_61,
        
        /// <remarks/>
        ASH_REASON_62,
        
        /// <remarks/>
        ASH_REASON_63,
        
        /// <remarks/>
        ASH_REASON_64,
        
        /// <remarks/>
        ASH_REASON_65,
        
        /// <remarks/>
        ASH_REASON_66,
        
        /// <remarks/>
        ASH_REASON_67,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.36392")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alvitec.co.il/xmlwebservices/")]
    public enum AshraitDecision {
        
        /// <remarks/>
        REJECT,
        
        /// <remarks/>
        OK,
        
        /// <remarks/>
        BLACK_LIST,
        
        /// <remarks/>
        FLOOR_LIMIT,
        
        /// <remarks/>
        FORCE_ONLINE,
        
        /// <remarks/>
        RANDOM_SELECTION,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.36392")]
    public delegate void DeviceInitCompletedEventHandler(object sender, DeviceInitCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.36392")]
    public delegate void DeviceDownloadCompletedEventHandler(object sender, DeviceDownloadCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.36392")]
    public delegate void ChangePasswordCompletedEventHandler(object sender, ChangePasswordCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.36392")]
    public delegate void AshAuthCompletedEventHandler(object sender, AshAuthCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.36392")]
    public delegate void AshFullCompletedEventHandler(object sender, AshFullCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.36392")]
    public delegate void AshStartCompletedEventHandler(object sender, AshStartCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.36392")]
    public delegate void AshEndCompletedEventHandler(object sender, AshEndCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.36392")]
    public delegate void AshGenXMLCompletedEventHandler(object sender, AshGenXMLCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.36392")]
    public delegate void AshGenCompletedEventHandler(object sender, AshGenCompletedEventArgs e);
}
