namespace EmvSimul_WPF.EMVWeb {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.36392")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://shva.co.il/xmlwebservices/")]
    public enum TxnStatus {
        OK,
        
        TransactionError,
        
        TransactionCancelled,
        
        UserCancelled,
        
        UserTimeout,
        
        UserCardRemoved,
        
        UserRetriesExceeded,
        
        PINPadTimeout,
        
        PINPadCommsError,
        
        PINPadMessageError,
        
        PINPadNotInitialized,
        
        PINPadCardReadError,
        
        HostMessageError,
        
        HostConfigError,
        
        HostKeyError,
        
        HostConnectError,
        
        HostTransmitError,
        
        HostReceiveError,
        
        HostTimeout,
        
        PINVerificationNotSupportedByCard,
        
        PINVerificationFailed,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.36392")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://shva.co.il/xmlwebservices/")]
    public enum TxnType {
        Purchase,

        Return,

        VoidPurchase,

        VoidReturn,

        PreAuth,

        VoidPreAuth,

        Completion,

        AuthOnly,

        ForcePostPurchase,

        TelephoneAuthorizedPurchase,

        MailOrderTelephoneOrderPurchase,

        RecurringPurchase,

        FloorLimitPurchase,

        Adjustment,

        CashAdvance,

        BalanceInquiry,

        CardVerifyAvsInquiry,

        VoucherClearPurchase,

        HostParameterDownload,

        KeyRequest,

        Settlement,

        PINVerify,

        PINSet,

        PINChange,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.36392")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://shva.co.il/xmlwebservices/")]
    public enum pinpadType {
        None,

        verifone,

        Caspit,

        Uicpp791,

        IngenicoCPX,

        IngenicoRBA,

        IngenicoUIA,

        ModularityMP3,

        MSC,

        VeriFoneCXPI,

        Wizarpos,

        Vega3000,

        Pax,

        Xac,

        VerifoneVx805,

        DangotUICpp791,

        JbXACpp8006,

        EditecPAXs300,
    }
}
