/*
 * Binds one list entry to a form list: ValueEnumString is the shown text, and each other property
 * carries a value of one enum type, so one class serves every list kind.
 */
namespace EmvSimul_WPF
{
    /// <summary>
    /// One entry of a request-form list: its text (ValueEnumString, shown) and its value (the
    /// list's SelectedValuePath names the property).
    /// </summary>
    public class EnumClass
    {
        public string ValueEnumString { get; set; }
        /// <summary>
        /// An entry fills only the property its list reads; the rest keep their enum's zero value,
        /// which is the default for an unset enum property.
        /// </summary>
        public ViewModelEnum.TranType ValueTranTypeEnum { get; set; }
        public ViewModelEnum.PanEntryMode ValuePanEntryModeEnum { get; set; }
        public ViewModelEnum.CreditTerms ValueCreditTermsEnum { get; set; }
        public ViewModelEnum.PayCode ValuePayCodeEnum { get; set; }
        public ViewModelEnum.GasolineType ValueGasolineTypeEnum { get; set; }
        public ViewModelEnum.IndexPayment ValueIndexPaymentEnum { get; set; }
        public ViewModelEnum.ParameterJ ValueParameterJEnum { get; set; }
        public ViewModelEnum.AshReasonCredit ValueAshReasonCreditEnum { get; set; }
        public ViewModelEnum.AuthorizationCodeSolek ValueAuthorizationCodeSolekEnum { get; set; }
        public ViewModelEnum.AuthorizationCodeManpik ValueAuthorizationCodeManpikEnum { get; set; }
        public ViewModelEnum.Mti ValueMtiEnum { get; set; }
        /// <summary>
        /// Besides request fields, entries also carry connection choices: serial port and pinpad
        /// type.
        /// </summary>
        public ViewModelEnum.SerialCommPort ValueSerialCommPortEnum { get; set; }
        public ViewModelEnum.PinpadType ValuePinpadTypeEnum { get; set; }
        public ViewModelEnum.Addendum1SettlType ValueAddendum1SettlTypeEnum { get; set; }
    }
}
