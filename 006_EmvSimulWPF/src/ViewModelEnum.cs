/*
 * Holds the fixed choices of the request form as nested enums, one per list. Most members carry
 * explicit numbers that match their names. The serial ports and pinpad types do not, so their
 * values come from declaration order.
 */
namespace EmvSimul_WPF
{
    /// <summary>
    /// The values of the request form's lists. Each member's number is the one its name carries,
    /// which GetValueComboBox writes into the request (Enum.Format "d"); the blank entries named
    /// ...99 are -1, which the request leaves out.
    /// </summary>
    public class ViewModelEnum
    {
        /// <summary>
        /// The values skip numbers, and only the listed codes are named. For example, casting 4
        /// gives a TranType with no named member.
        /// </summary>
        public enum TranType { TranType01 = 1, TranType02 = 2, TranType03 = 3, TranType06 = 6, TranType07 = 7, TranType11 = 11, TranType30 = 30, TranType53 = 53, TranType55 = 55 }

        public enum PanEntryMode { PanEntryMode00 = 0, PanEntryMode04 = 4, PanEntryMode06 = 6, PanEntryMode07 = 7, PanEntryMode10 = 10, PanEntryMode40 = 40, PanEntryMode50 = 50, PanEntryMode51 = 51, PanEntryMode52 = 52 }

        public enum CreditTerms { CreditTerms1 = 1, CreditTerms2 = 2, CreditTerms3 = 3, CreditTerms6 = 6, CreditTerms8 = 8 }

        /// <summary>
        /// PayCode99 is the only negative member. PayCode00 is a real code of 0, separate from the
        /// blank entry.
        /// </summary>
        public enum PayCode { PayCode99 = -1, PayCode00 = 0, PayCode01 = 1, PayCode02 = 2, PayCode03 = 3 }

        public enum PayType { }

        public enum GasolineType { GasolineType99 = -1, GasolineType01 = 1, GasolineType02 = 2, GasolineType03 = 3, GasolineType04 = 4, GasolineType05 = 5, GasolineType06 = 6, GasolineType07 = 7, GasolineType08 = 8, GasolineType09 = 9, GasolineType10 = 10, GasolineType11 = 11, GasolineType12 = 12, GasolineType14 = 14, GasolineType36 = 36, GasolineType37 = 37 }

        public enum IndexPayment { IndexPayment0 = 0, IndexPayment1 = 1, IndexPayment2 = 2 }

        public enum ParameterJ { ParameterJ0 = 0, ParameterJ1 = 1, ParameterJ2 = 2, ParameterJ3 = 3, ParameterJ4 = 4, ParameterJ5 = 5, ParameterJ6 = 6, ParameterJ9 = 9, ParameterJ49 = 49 }

        public enum AshReasonCredit { AshReasonCredit99 = -1, AshReasonCredit41 = 41, AshReasonCredit42 = 42, AshReasonCredit43 = 43 }

        public enum AuthorizationCodeSolek { AuthorizationCodeSolek0 = 0, AuthorizationCodeSolek1 = 1, AuthorizationCodeSolek2 = 2, AuthorizationCodeSolek3 = 3, AuthorizationCodeSolek4 = 4, AuthorizationCodeSolek5 = 5, AuthorizationCodeSolek6 = 6, AuthorizationCodeSolek7 = 7 }

        public enum AuthorizationCodeManpik { AuthorizationCodeManpik0 = 0, AuthorizationCodeManpik1 = 1, AuthorizationCodeManpik2 = 2, AuthorizationCodeManpik3 = 3, AuthorizationCodeManpik4 = 4, AuthorizationCodeManpik5 = 5, AuthorizationCodeManpik6 = 6, AuthorizationCodeManpik7 = 7, AuthorizationCodeManpik8 = 8 }

        /// <summary>
        /// Formatting with "d" drops the leading zero, so Mti0100 formats as "100", not "0100", and
        /// Mti0420 as "420".
        /// </summary>
        public enum Mti { Mti0100 = 100, Mti0400 = 400, Mti0420 = 420 }

        /// <summary>
        /// Only Com1 is given a value, and each later member is one more. So Com20 is 20, and every
        /// port's number matches the digits in its name.
        /// </summary>
        public enum SerialCommPort { Com1 = 1, Com2, Com3, Com4, Com5, Com6, Com7, Com8, Com9, Com10, Com11, Com12, Com13, Com14, Com15, Com16, Com17, Com18, Com19, Com20 }

        /// <summary>
        /// No values are given, so VerifoneVx805 is 0 and Default is 5. These numbers follow
        /// position rather than any digits in the names, and reordering the members changes them.
        /// </summary>
        public enum PinpadType { VerifoneVx805, Caspit, UICpp791, XACpp8006, PAXs300, Default }

        public enum Addendum1SettlType { Addendum1SettlType0 = 0, Addendum1SettlType1 = 1, Addendum1SettlType2 = 2, Addendum1SettlType3 = 3, Addendum1SettlType4 = 4, Addendum1SettlType5 = 5, Addendum1SettlType6 = 6, Addendum1SettlType7 = 7, Addendum1SettlType8 = 8, Addendum1SettlType9 = 9 }
    }
}
