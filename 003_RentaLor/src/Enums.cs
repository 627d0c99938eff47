/*
 * Holds the enumerations whose integer values INTIN converts to and from text. INTIN's Mti,
 * TranType, CreditTerms and AshReasonCredit properties store each value as a decimal string and
 * cast it back on every read, so the numbers, not the member names, are what pass through that
 * class. Gasoline and IpayCode are declared here too, but INTIN's matching properties are plain
 * strings. The members of four of the six enums carry a System.ComponentModel Description
 * attribute, which reflection can read as display text; Gasoline and IpayCode carry none.
 */
using System.ComponentModel;

namespace RentaLor
{
    /// <summary>
    /// Contains enumeration for.
    /// </summary>
    public class Enums
    {
        /// <summary>
        /// gasoline enumeration.
        /// </summary>
        public enum Gasoline
        {
            /// <summary>
            /// Members without an explicit value count up from 0 in order, so Octane_91 is 0,
            /// Diesel is 3 and Unleaded_Octane_98 is 11.
            /// </summary>
            Octane_91,
            Octane_96,
            Unleaded_Octane_95,
            Diesel,
            Bakes,
            ArmyGasoline,
            ArmyDiesel,
            Oil,
            Other,
            Unleaded_Octane_91,
            Octane_98,
            Unleaded_Octane_98,
            /// <summary>
            /// The explicit 14 leaves 12 and 13 without a name, and the jump to 36 and 37 leaves 15
            /// to 35 without one as well.
            /// </summary>
            Unleaded_Diesel = 14,
            CarbohydrateGas = 36,
            UreaGas = 37
        }

        /// <summary>
        /// No explicit values, so Coins through Club are 0 to 3; INTIN.IpayCode is a string
        /// property and does not convert to or from this enum.
        /// </summary>
        public enum IpayCode
        {
            Coins,
            Stars,
            Ponits,
            Club
        }

        /// <summary>
        /// Each hex value equals the decimal number in the member's name: 0xB is 11, 0x1E is 30 and
        /// 0x63 is 99. INTIN.TranType stores the decimal form, so setting TRAN_TYPE_30 keeps the
        /// text "30".
        /// </summary>
        public enum TranType
        {
            [Description("Tran type 00")] TRAN_TYPE_00 = 0x0,
            [Description("Tran type 01")] TRAN_TYPE_01 = 0x1,
            [Description("Tran type 02")] TRAN_TYPE_02 = 0x2,
            [Description("Tran type 03")] TRAN_TYPE_03 = 0x3,
            [Description("Tran type 06")] TRAN_TYPE_06 = 0x6,
            [Description("Tran type 07")] TRAN_TYPE_07 = 0x7,
            [Description("Tran type 11")] TRAN_TYPE_11 = 0xB,
            [Description("Tran type 30")] TRAN_TYPE_30 = 0x1E,
            [Description("Tran type 53")] TRAN_TYPE_53 = 0x35,
            [Description("Tran type 55")] TRAN_TYPE_55 = 0x37,
            [Description("Tran type 99")] TRAN_TYPE_99 = 0x63
        }

        /// <summary>
        /// No member has the value 0, so default(CreditTerms) names no member. INTIN.CreditTerms
        /// reads back (CreditTerms)-1 when its stored text is not a number, and -1 names no member
        /// either.
        /// </summary>
        public enum CreditTerms
        {
            [Description("CreditTerms1")] CREDIT_TERMS_1 = 0x1,
            [Description("CreditTerms2")] CREDIT_TERMS_2 = 0x2,
            [Description("CreditTerms3")] CREDIT_TERMS_3 = 0x3,
            [Description("CreditTerms6")] CREDIT_TERMS_6 = 0x6,
            [Description("CreditTerms8")] CREDIT_TERMS_8 = 0x8
        }

        /// <summary>
        /// DEFAULT is -1, the same value that INTIN's CheckNumericAndGetValue returns for text it
        /// cannot parse. AshReasonCredit therefore reads back as DEFAULT when its field holds a
        /// non-number. The numbered values come in runs of eight: 0–7, then 10–17, and so on up to
        /// 60–67.
        /// </summary>
        public enum AshReason
        {
            [Description("DEFAULT")] DEFAULT = -1,
            [Description("ASH_REASON_0")] ASH_REASON_0 = 0,
            [Description("ASH_REASON_1")] ASH_REASON_1 = 1,
            [Description("ASH_REASON_2")] ASH_REASON_2 = 2,
            [Description("ASH_REASON_3")] ASH_REASON_3 = 3,
            [Description("ASH_REASON_4")] ASH_REASON_4 = 4,
            [Description("ASH_REASON_5")] ASH_REASON_5 = 5,
            [Description("ASH_REASON_6")] ASH_REASON_6 = 6,
            [Description("ASH_REASON_7")] ASH_REASON_7 = 7,
            [Description("ASH_REASON_10")] ASH_REASON_10 = 10,
            [Description("ASH_REASON_11")] ASH_REASON_11 = 11,
            [Description("ASH_REASON_12")] ASH_REASON_12 = 12,
            [Description("ASH_REASON_13")] ASH_REASON_13 = 13,
            [Description("ASH_REASON_14")] ASH_REASON_14 = 14,
            [Description("ASH_REASON_15")] ASH_REASON_15 = 15,
            [Description("ASH_REASON_16")] ASH_REASON_16 = 16,
            [Description("ASH_REASON_17")] ASH_REASON_17 = 17,
            [Description("ASH_REASON_20")] ASH_REASON_20 = 20,
            [Description("ASH_REASON_21")] ASH_REASON_21 = 21,
            [Description("ASH_REASON_22")] ASH_REASON_22 = 22,
            [Description("ASH_REASON_23")] ASH_REASON_23 = 23,
            [Description("ASH_REASON_24")] ASH_REASON_24 = 24,
            [Description("ASH_REASON_25")] ASH_REASON_25 = 25,
            [Description("ASH_REASON_26")] ASH_REASON_26 = 26,
            [Description("ASH_REASON_27")] ASH_REASON_27 = 27,
            [Description("ASH_REASON_30")] ASH_REASON_30 = 30,
            [Description("ASH_REASON_31")] ASH_REASON_31 = 31,
            [Description("ASH_REASON_32")] ASH_REASON_32 = 32,
            [Description("ASH_REASON_33")] ASH_REASON_33 = 33,
            [Description("ASH_REASON_34")] ASH_REASON_34 = 34,
            [Description("ASH_REASON_35")] ASH_REASON_35 = 35,
            [Description("ASH_REASON_36")] ASH_REASON_36 = 36,
            [Description("ASH_REASON_37")] ASH_REASON_37 = 37,
            [Description("ASH_REASON_40")] ASH_REASON_40 = 40,
            [Description("ASH_REASON_41")] ASH_REASON_41 = 41,
            [Description("ASH_REASON_42")] ASH_REASON_42 = 42,
            [Description("ASH_REASON_43")] ASH_REASON_43 = 43,
            [Description("ASH_REASON_44")] ASH_REASON_44 = 44,
            [Description("ASH_REASON_45")] ASH_REASON_45 = 45,
            [Description("ASH_REASON_46")] ASH_REASON_46 = 46,
            [Description("ASH_REASON_47")] ASH_REASON_47 = 47,
            [Description("ASH_REASON_50")] ASH_REASON_50 = 50,
            [Description("ASH_REASON_51")] ASH_REASON_51 = 51,
            [Description("ASH_REASON_52")] ASH_REASON_52 = 52,
            [Description("ASH_REASON_53")] ASH_REASON_53 = 53,
            [Description("ASH_REASON_54")] ASH_REASON_54 = 54,
            [Description("ASH_REASON_55")] ASH_REASON_55 = 55,
            [Description("ASH_REASON_56")] ASH_REASON_56 = 56,
            [Description("ASH_REASON_57")] ASH_REASON_57 = 57,
            [Description("ASH_REASON_60")] ASH_REASON_60 = 60,
            [Description("ASH_REASON_61")] ASH_REASON_61 = 61,
            [Description("ASH_REASON_62")] ASH_REASON_62 = 62,
            [Description("ASH_REASON_63")] ASH_REASON_63 = 63,
            [Description("ASH_REASON_64")] ASH_REASON_64 = 64,
            [Description("ASH_REASON_65")] ASH_REASON_65 = 65,
            [Description("ASH_REASON_66")] ASH_REASON_66 = 66,
            [Description("ASH_REASON_67")] ASH_REASON_67 = 67
        }

        /// <summary>
        /// Like TranType, each hex value equals the number in the member's name: 0x64 is 100, 0x190
        /// is 400 and 0x21C is 540. The INTIN.Mti setter stores that decimal text, so
        /// MTI_CREDIT_R_410 becomes "410".
        /// </summary>
        public enum Mti
        {
            [Description("Debit_S")] MTI_DEBIT_S_100 = 0x64,
            [Description("Debit_R")] MTI_DEBIT_R_110 = 0x6E,
            [Description("Credit_S")] MTI_CREDIT_S_400 = 0x190,
            [Description("Credit_R")] MTI_CREDIT_R_410 = 0x19A,
            [Description("Reversal_S")] MTI_REVERSAL_S_420 = 0x1A4,
            [Description("Reversal_R")] MTI_REVERSAL_R_430 = 0x1AE,
            [Description("Deal")] MTI_DEAL_500 = 0x1F4,
            [Description("Cancel")] MTI_CANCEL_WITH_SOURCE_DEAL_520 = 0x208,
            [Description("Informative")] MTI_INFORMATIVE_540 = 0x21C
        }

    }
}
