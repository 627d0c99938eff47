/*
 * Holds the program's fixed values as compile-time constants, grouped into nested classes by kind:
 * numeric result codes for transaction-file handling and for checks, two-character tags, a file
 * location, and Hebrew or English texts for currencies, approval-request reasons, response codes,
 * screen messages and errors. There is no logic and no mutable state; every member is a const,
 * which C# treats as static, so callers read values through the type path, such as
 * clsConstant.TAG.ECI, without an instance. A const value is copied into each assembly that uses
 * it at build time, so changing a value here reaches other assemblies only when they are rebuilt.
 * Some groups pair up only by member name, such as ERROR_TRAN with DES_ERROR_TRAN, and nothing
 * here links a code to its text except that shared name.
 */
namespace ModelData
{
    /// <summary>
    /// מחלקה שכל הקבועים בתוכנה
    /// </summary>
    public class clsConstant
    {
        /// <summary>
        /// Does nothing, and the class has no instance members, so an instance gives access to no
        /// constant; every value is reached through the type name.
        /// </summary>
        public clsConstant() {
        }   

        #region ERROR_TRAN

        /// <summary>
        /// מחלקה פנימית המכילה קבועים של שגיאות בטרנזקציה
        /// </summary>
        public class ERROR_TRAN
        {
            /// <summary>
            /// Zero is success and END_FILE is the only positive code, marking the end of a file
            /// rather than a failure; every other code is negative. A caller that treats any
            /// non-zero result as an error would also stop at END_FILE, so a read loop has to test
            /// for it on its own.
            /// </summary>
            public const int END_FILE = 1;
            public const int OK = 0;
            /// <summary>
            /// The negative codes run from -1 to -16 with no gaps, and ERR_INCORRECT_UID stands
            /// apart at -411. Each of the nineteen names in this class has a same-named text in
            /// DES_ERROR_TRAN, so a new code here needs its matching text there as well.
            /// </summary>
            public const int ERR_EXCEPTION = -1;
            public const int ARGUMENT_EXCEPTION = -2;
            public const int ARGUMENT_NULL_EXCEPTION = -3;
            public const int DIRECTORT_NOT_FOUND_EXCEPTION = -4;
            public const int NOT_SUPPORTED_EXCEPTION = -5;
            public const int FILE_NOT_FOUND_EXCEPTION = -6;
            public const int OUT_OF_MEMORY_EXCEPTION = -7;
            public const int IO_EXCEPTION = -8;
            public const int UNAUTHRIZED_ACCESS_EXCEPTION = -9;
            public const int PATH_TOO_LONG_EXCEPTION = -10;
            public const int REQUIRED_PERMISSION_EXCEPTION = -11;
            public const int INVALID_FORMAT_FILE_NAME = -12;
            public const int CONVERT_TO_ISO = -13;
            public const int FILE_IS_EMPTY = -14;
            public const int XmlException = -15;
            public const int DECRYPT_ERROR = -16;
            public const int ERR_INCORRECT_UID = -411;
           
        }
        #endregion
       
        #region TAG
        /// <summary>
        /// מחלקה פנימית המכילה קבועים של טגים של מסרים בטרנזקציה
        /// </summary>
        public class TAG
        {
            /// <summary>
            /// Tag values have a letter followed by a digit and restart at A0 or A1 in each run of
            /// constants below. The same string therefore stands for different data depending on
            /// its run; for example "A2" is the value of ADD_DSP_BALANCE, COMMISSION, IPAY_AMOUNT,
            /// CAT_LEVEL, ORIGIN_TRAN_DATE and ADDR, among others. A value on its own does not show
            /// which constant produced it.
            /// </summary>
            public const string ADD_DSP_BALANCE = "A2";
            public const string DSP_BALANCE = "A3";
            public const string ADD_DSP_F111 = "A4";
            public const string Z_DATA = "A5";
            /// <summary>
            /// The CVV2 and ID entries come in matching sets of four: a MUST flag, a FLAG, the
            /// number itself and a RESPONSE, taking B0 to B3 and B4 to B7 in order.
            /// </summary>
            public const string MUST_CVV2 = "B0";
            public const string CVV2_NUMBER = "B1";
            public const string FLAG_CVV2 = "B2"; 
            public const string RESPONSE_CVV2 = "B3"; 
            public const string MUST_TZ = "B4"; 
            public const string FLAG_ID = "B5"; 
            public const string ID_NUMBER = "B6"; 
            public const string RESPONSE_ID = "B7"; 
            public const string AUTH_VALIDATION = "B8";
            /// <summary>
            /// SPECIAL_PROJECT_CODE and ECI are both "C0", and SPECIAL_PROJECT_INFO1 and CAVV_UCAF
            /// are both "C1", within this same stretch. Because equal const strings cannot both
            /// serve as labels in one C# switch, a switch that uses both constants of such a pair
            /// will not compile.
            /// </summary>
            public const string SPECIAL_PROJECT_CODE="C0";
            public const string SPECIAL_PROJECT_INFO1="C1"; 
            public const string CONVERSION_PROVIDER = "D1";
            public const string SOLEK_AUTH_NO = "D2"; 
            public const string ECI = "C0";
            public const string CAVV_UCAF = "C1";
            public const string XID = "C3";
            public const string CAVV_UCAF_RESULT = "C4"; 
            public const string OTP = "D0";
            public const string CAP_DPA = "E0";
            public const string CAP_DPA_RESULTS = "E1";
            public const string INFO_TRAN_CODE = "E3";
            /// <summary>
            /// CASHBACK_AMOUNT, TIP and COMMISSION start a new run at A0, so they share values with
            /// ADD_DSP_BALANCE, CREDIT_TERMS, DEFER_MONTHS and others; COMMISSION and
            /// ADD_DSP_BALANCE are both "A2".
            /// </summary>
            public const string CASHBACK_AMOUNT = "A0";
            public const string TIP = "A1";
            public const string COMMISSION = "A2";
            /// <summary>
            /// Credit and payment tags, including the standing-order set E0 to E5; E4 is not used
            /// in this run, so STND_ORDR_FREQ is "E5" rather than the next value in sequence.
            /// </summary>
            public const string CREDIT_TERMS = "A0";
            public const string FIRST_PAYMENT = "B0";
            public const string NOT_FIRST_PAYMENT = "B1";
            public const string NO_PAYMENTS = "B2";
            public const string CREDIT_NO_PAYMENTS = "C0";
            public const string INDX_PAYMENT = "D1";
            public const string STND_ORDR_NO = "E0";
            public const string STND_ORDR_TOTAL_NO = "E1";
            public const string STND_ORDR_TOTAL_SUM = "E2";
            public const string STND_ORDR_UNIQUE_REF = "E3";
            public const string STND_ORDR_FREQ = "E5";
            /// <summary>
            /// DEFER_MONTHS begins another run at A0; A1, A4 and A8 are not used and B1 and B2
            /// follow A9, so values here do not climb by one each time.
            /// </summary>
            public const string DEFER_MONTHS = "A0"; 
            public const string IPAY_AMOUNT = "A2";
            public const string IPAY_NUMBER = "A3" ;
            public const string OFFER_CODE = "A5" ;
            public const string DUE_DATE = "A6";
            public const string IPAY_CODE = "A7";
            public const string MOADON_CHECK = "A9"; 
            public const string IPAY_PERCENT = "B1";
            public const string PRODUCT_CODE = "B2"; 
            

            /// <summary>
            /// SELF_SERVICE_TRANS through MPOS_DEVICE_TYPE take A0 to A4, and the ORIGIN_ run that
            /// follows reuses A1 to A4, so these two runs overlap in four values.
            /// </summary>
            public const string SELF_SERVICE_TRANS = "A0";
            public const string PP_STATUS = "A1";
            public const string CAT_LEVEL = "A2";
            public const string ASH_TERM_TYPE = "A3";
            public const string MPOS_DEVICE_TYPE = "A4";
            /// <summary>
            /// Origin-transaction tags take A1 to A9 in a single step-by-one run, so the digit
            /// follows the order of the constants: ORIGIN_UID is A1 and ORIGIN_AUTH_SOLEK_NUM is
            /// A9.
            /// </summary>
            public const string ORIGIN_UID = "A1";
            public const string ORIGIN_TRAN_DATE = "A2";
            public const string ORIGIN_TRAN_TIME = "A3";
            public const string ORIGIN_AMOUNT = "A4";
            public const string ORIGIN_AUTHORIZED_AMOUNT = "A5"; 
            public const string ORIGIN_AUTH_NUM = "A6";
            public const string ORIGIN_AUTH_CODE = "A7"; 
            public const string ORIGIN_PINK_INCR_AUTH = "A8"; 
            public const string ORIGIN_AUTH_SOLEK_NUM = "A9";
            /// <summary>
            /// These tags run A1 to A5 and then continue at B1; B4 is not used, so
            /// POLICY_INSURANCE_DETAILS is "B5".
            /// </summary>
            public const string FLEET_PETROL = "A1";
            public const string PURCHASING = "A2";
            public const string TRANSPORT = "A3";
            public const string LODGING = "A4"; 
            public const string CAR_RENTAL = "A5";
            public const string ENTERTAINMENT = "B1";
            public const string NEW_BUSINESS_OPPORTUNITY = "B2";
            public const string SHIPPING_AND_OVERNIGHT_COURIER_SERVICES_DATA = "B3";
            public const string POLICY_INSURANCE_DETAILS = "B5";
            /// <summary>
            /// Another run restarting at A1; INFO_REQUEST has the same value as ORIGIN_UID,
            /// PP_STATUS and FLEET_PETROL.
            /// </summary>
            public const string INFO_REQUEST = "A1";
            public const string CARD_NAME = "A2";
            public const string MOADON_NUMBER = "A3";
            public const string CARD_TYPE = "A4";
            public const string CURRENCY_ALFA_CODE = "A5";
            /// <summary>
            /// The device-identification tags skip A4, so PINPAD_SERIAL_NUMBER is "A5" and not the
            /// next value after ASH_VERSION.
            /// </summary>
            public const string MANUF_ID = "A0";
            public const string MANUF_USE = "A1";
            public const string TERM_SERIAL_NUMBER = "A2";
            public const string ASH_VERSION = "A3";
            public const string PINPAD_SERIAL_NUMBER = "A5";
            public const string PINPAD_SOFTWARE_VERSION = "A6";
            /// <summary>
            /// MUST_AVS opens with A0 and the address parts follow in order, with the response last
            /// at A4, the same pattern as the CVV2 and ID sets above.
            /// </summary>
            public const string MUST_AVS = "A0";
            public const string ZIP = "A1";
            public const string ADDR = "A2";
            public const string CITY = "A3";
            public const string RESPONSE_AVS = "A4";
            /// <summary>
            /// The last run, A0 to A8, carries fuel and vehicle data; nothing follows AUTH_IN_SHVA,
            /// so a new tag can be added at A9 without clashing inside this run, though A9 already
            /// belongs to MOADON_CHECK and ORIGIN_AUTH_SOLEK_NUM.
            /// </summary>
            public const string TIDLUK = "A0"; 
            public const string GASOLINE_TYPE = "A1";
            public const string GASOLINE_LITER = "A2"; 
            public const string OIL_LITER = "A3"; 
            public const string OIL_AMOUNT = "A4"; 
            public const string SPEEDOMETER = "A5";
            public const string CAR_NUMBER = "A6";
            public const string SERVICE_AMOUNT = "A7";
            public const string AUTH_IN_SHVA = "A8";

        }
        #endregion

        #region FILE
        /// <summary>
        /// מחלקה פנימית המכילה קבועים של שמות קבצים
        /// </summary>
        public class FILE
        {
            /// <summary>
            /// A bare file name with no folder; joined after FOLDER_NAME it gives
            /// C:\AshEmv\SmartCard.txt.
            /// </summary>
            public const string SMART_CARD ="SmartCard.txt";
            /// <summary>
            /// An absolute path on drive C fixed at build time. It ends in an escaped backslash, so
            /// a file name can be appended by plain concatenation; removing the trailing backslash
            /// would join the folder and file names with no separator.
            /// </summary>
            public const string FOLDER_NAME = "C:\\AshEmv\\";
           
        }
        #endregion
        
        #region DES_CURRENCY
        /// <summary>
        /// מחלקה פנימית המכילה קבועים של שמות מטבע
        /// </summary>
        public class DES_CURRENCY
        {
            /// <summary>
            /// The two apostrophes inside the Hebrew value are part of the text, not an escape; C#
            /// needs no escaping for a single quote inside a double-quoted string.
            /// </summary>
            public const string ISRAEL_SHEKEL = "ש''ח";
            /// <summary>
            /// Kept apart from ISRAEL_SHEKEL: the two constants hold different texts, so where a
            /// shekel amount is shown depends on which of them the caller picks.
            /// </summary>
            public const string TOURIST_SHEKEL = "NIS";
            public const string INDEX_LINKED = "צמוד מדד";
            /// <summary>
            /// Going by the value, this text names linkage to the dollar in particular, not to
            /// foreign currency in general.
            /// </summary>
            public const string FOREIGN_CURRENCY_LINKED = "צמוד דולר";
            public const string USD = "USD";
        }
        #endregion

        #region DES_ASH_REASON
        /// <summary>
        /// מחלקה פנימית המכילה תיאורי סיבות לפנייה לאישור
        /// </summary>
        public class DES_ASH_REASON
        {
            /// <summary>
            /// Reason texts are numbered by the suffix of each name, and every suffix ends in a
            /// digit from 0 to 7: 0 to 7, 10 to 17 and so on up to 60 to 67. A lookup that builds a
            /// name from a number finds nothing for values ending in 8 or 9, such as 8, 19 or 48.
            /// </summary>
            public const string ASH_REASON_0 = "בקשה יזומה";
            public const string ASH_REASON_1 = "דרישת כרטיס חכם";
            public const string ASH_REASON_2 = "כרטיס חסום";
            public const string ASH_REASON_3 = "קוד שרות";
            /// <summary>
            /// This value has a trailing space, which is part of the string; trimming or comparing
            /// by exact text will treat it as different from the same words without that space.
            /// </summary>
            public const string ASH_REASON_4 = "dcode קוד ביצוע ";
            /// <summary>
            /// Several reasons hold the same text "RFU", so a displayed reason text cannot be
            /// traced back to a single reason number.
            /// </summary>
            public const string ASH_REASON_5= "RFU";  
            public const string ASH_REASON_6= "תקרה"; 
            public const string ASH_REASON_7= "אקראי";
            public const string ASH_REASON_10= "סוג עסקה";
            public const string ASH_REASON_11= "סוג אשראי";
            public const string ASH_REASON_12= "תאריך תוקף";
            public const string ASH_REASON_13= "RFU";  
            public const string ASH_REASON_14= "סכום עסקאות מצטבר";
            public const string ASH_REASON_15= "העברה מגנטית בכרטיס חכם";
            public const string ASH_REASON_16= "ביטול בקשה לאישור ללא עסקה";
            public const string ASH_REASON_17= "אימות מספר אישור שהוקלד";
            public const string ASH_REASON_20= "עסקה סלולרית";
            public const string ASH_REASON_21= "בקשה לאישור ללא עסקה";
            public const string ASH_REASON_22= "סוג כרטיס לא בווקטור";
            public const string ASH_REASON_23= "כרטיס נטען";
            /// <summary>
            /// Some reason texts are in English while most are in Hebrew, so screens that show them
            /// may mix writing directions.
            /// </summary>
            public const string ASH_REASON_24 = "stop activity";
            public const string ASH_REASON_25= "תשלום תורן בהוראת קבע מעל תקרה";
            public const string ASH_REASON_26= "אתחול הוראת קבע";
            public const string ASH_REASON_27 = "RFU";
            public const string ASH_REASON_30= "timeout";
            public const string ASH_REASON_31= "RFU";  
            public const string ASH_REASON_32= "דרישת מנפיק";
            /// <summary>
            /// The text refers to a magnetic stripe that is not 37 characters long;
            /// DES_ERROR_GLOBAL.ERR_SHORT_TRACK2 uses the same 37-character length, so a change to
            /// that length should be reflected in both.
            /// </summary>
            public const string ASH_REASON_33= "פס מגנטי לא באורך 37 תוים";
            public const string ASH_REASON_34= "סוג מטבע";
            public const string ASH_REASON_35= "ruf";
            public const string ASH_REASON_36= "כרטיס חסר בקובץ תקפים";
            public const string ASH_REASON_37= "קבלת מידע";
            /// <summary>
            /// The Latin word sits at the start and a trailing space at the end of this
            /// mixed-direction text; both are part of the value and change how it appears if
            /// edited.
            /// </summary>
            public const string ASH_REASON_40= "offline-עסקה חכמה שנדחתה ב ";
            public const string ASH_REASON_41= "זיכוי מיוחד";
            public const string ASH_REASON_42= "זיכוי עסקת מימון";
            public const string ASH_REASON_43= "זיכוי העברה מחשבון לחשבון";
            public const string ASH_REASON_44 = "RFU";
            public const string ASH_REASON_45 = "RFU";
            public const string ASH_REASON_46= "עדכון אובליגו"; 
            public const string ASH_REASON_47= "תנאי תשלום";
            public const string ASH_REASON_50= "אשראית דחתה את אימות האישור";
            public const string ASH_REASON_51 = "עסקה עם הטבה";
            public const string ASH_REASON_52 = "תקול במהלך העסקה pin-pad";
            public const string ASH_REASON_53 = "הכרטיס דחה את אישור המנפיק";
            public const string ASH_REASON_54 = "הכרטיס החכם הוצא לפני סוף העסקה";
            public const string ASH_REASON_55 = "נתק בתקשורת";
            public const string ASH_REASON_56= "קידומת לא מזוהה";
            public const string ASH_REASON_57= "דרישת contactless";
            /// <summary>
            /// The whole 60 to 67 block holds the same text, so the block reserves numbers without
            /// giving them separate descriptions.
            /// </summary>
            public const string ASH_REASON_60 = "RFU";  
            public const string ASH_REASON_61 = "RFU";  
            public const string ASH_REASON_62 = "RFU";  
            public const string ASH_REASON_63 = "RFU";  
            public const string ASH_REASON_64 = "RFU";  
            public const string ASH_REASON_65 = "RFU";  
            public const string ASH_REASON_66 = "RFU";  
            public const string ASH_REASON_67 = "RFU";  
        }
        #endregion

        #region CHECK_RESULT

        /// <summary>
        /// מחלקה פנימית המכילה קבועים של תוצאות בדיקה
        /// </summary>
        public class CHECK_RESULT
        {
            /// <summary>
            /// Check results: zero is success and most failures are small negative numbers, -1 to
            /// -4, but the order of declaration does not follow the values, with ERR_EXCEPTION
            /// between -2 and -3.
            /// </summary>
            public const int OK = 0;
            public const int DEFAULT_VALUE = -1;
            public const int SUB_FIELD_WITH_SAME_INDEX = -2;
            /// <summary>
            /// Unlike the other failures in this class, ERR_EXCEPTION is positive 100, so a test
            /// such as "result &lt; 0 means failure" misses it; compare with the constant itself.
            /// </summary>
            public const int ERR_EXCEPTION = 100;
            public const int NOT_ALL_SUB_FIELD_WITH_SAME_TYPE = -3;
            public const int ERR_FIELD_LENGTH = -4;

            //Correct_e Values
            public const int ASHTVR_OK = 1;
            /// <summary>
            /// The ASHTVR values form their own set from 0 to 3 and overlap the results above:
            /// ASHTVR_ERROR is 0, the same as OK, and ASHTVR_OK is 1. A value from this set must
            /// not be compared with OK, or an error reads as success.
            /// </summary>
            public const int ASHTVR_ERROR = 0;
            public const int ASHTVR_NOT_RELEVANT = 2;
            public const int ASHTVR_REGULAR = 3;

        }
        #endregion

        #region AUTH_VALUE

        /// <summary>
        /// מחלקה פנימית המכילה קבועים של ערכי הרשאה
        /// </summary>
        public class AUTH_VALUE
        {
            /// <summary>
            /// NO is 0 and YES is 1, so a flag stored as 0 or 1 maps straight onto these values.
            /// </summary>
            public const int YES = 1;
            public const int NO = 0;
            /// <summary>
            /// CLOSE is far outside the 0/1 pair, so code that treats any non-zero value as YES
            /// would also treat CLOSE as YES; test for it on its own.
            /// </summary>
            public const int CLOSE = 99;

        }
        #endregion

        #region DES_RESPONSE_CODE
        /// <summary>
        /// מחלקה פנימית המכילה הודעות שין לקבל במסך של response code
        /// </summary>
        public class DES_RESPONSE_CODE
        {
            /// <summary>
            /// Texts for response codes 00 to 17, then 26; there are no constants for 18 to 25. The
            /// number in each name is written with two digits, so code 5 matches CODE_05, not
            /// CODE_5.
            /// </summary>
            public const string CODE_00 ="מאושר, קוד אישור";
            public const string CODE_01 ="כרטיס חסום";
            public const string CODE_02 ="גנוב החרם כרטיס";
            public const string CODE_03 ="התקשר לחברת האשראי";
            public const string CODE_04 ="העסקה לא אושרה";
            public const string CODE_05 ="כרטיס מזוייף החרם";
            public const string CODE_06 ="דחה עסקה : cvv2/id שגוי";
            public const string CODE_07 ="דחה עסקה : cavv/ucaf שגוי";
            public const string CODE_08 ="דחה עסקה avs שגוי";
            /// <summary>
            /// The trailing space in this value is part of the text, as in several other messages
            /// in this file; keep it when comparing or rewriting the string.
            /// </summary>
            public const string CODE_09 ="דחה עסקה : הכרטיס אינו בתוקף ";
            public const string CODE_10 ="אישור חלקי";
            public const string CODE_11 ="דחה עסקה : חוסר בנקודות/כוכבים/מיילים/הטבה אחרת";
            public const string CODE_12 ="בכרטיס לא מורשה במסוף";
            public const string CODE_13 ="דחה בקשה. קוד יתרה שגוי";
            public const string CODE_14 ="דחייה. כרטיס לא משוייך לרשת";
            public const string CODE_15 ="דחייה - נתק בתקשורת";
            public const string CODE_16 ="דחייה - אין הרשאה לסוג מטבע";
            public const string CODE_17 ="דחייה - אין הרשאה לסוג אשראי בעסקה";
            /// <summary>
            /// The only code outside the 00 to 17 run; its text is close to CODE_06 but names only
            /// the ID.
            /// </summary>
            public const string CODE_26 ="דחה עסקה - id שגוי";
        }
        #endregion
        
        #region DES_ASH_MESSAGE
        /// <summary>
        /// מחלקה פנימית המכילה הודעות שין לקבל במסך של אשראית
        /// </summary>
        public class DES_ASH_MESSAGE
        {
            /// <summary>
            /// Screen texts for the card prompt and result flow. Most of these texts appear again,
            /// word for word, as ASH_MESSAGE_ constants at the end of DES_ERROR_GLOBAL; those are
            /// separate constants, so editing one copy leaves the other as it was.
            /// </summary>
            public const string INSERT_SWIPE_TAP = "העבר/הכנס/הצג כרטיס";
            public const string SWIPE_TAP = "העבר/הצג כרטיס";
            public const string SWIPE_INSERT ="העבר/הכנס כרטיס";
            public const string INSERT_CARD ="הכנס כרטיס לקורא חכם";
            public const string TAP_INSERT_CARD = "הכנס/הצג כרטיס";
            public const string TAP = "הצג כרטיס";
            /// <summary>
            /// Some names here keep their own spelling, such as REMOVE_CRAD and WRONGE_VARSION;
            /// callers use them as spelled, and the same spellings recur in the ASH_MESSAGE_
            /// copies.
            /// </summary>
            public const string REMOVE_CRAD = "נא הוצא כרטיס";
            public const string SWIPE_CARD_AGAIN="העבר שנית";
            public const string USE_MAGNETIC_READER="השתמש בקורא פס מגנטי";
            public const string OPTION_NOT_ALLOWED_FOR_MERCHANT="המסוף לא רשאי לבצע עיסקאות בכרטיס";
            public const string PLEASE_WAIT_DO_NOT_REMOVE_CARD="אנא המתן השאר כרטיס";
            public const string CARD_ERROR="כרטיס לא תקין";
            public const string UNRECOGNIZED_CARD="כרטיס לא נתמך";
            public const string ACTIVATE_SESSION_TO_SHVA="קיימות עסקאות ישנות .בצע שידור";
            public const string ACTIVATE_SESSION_TO_SHVA_NEG="קובץ חסומים לא מעודכן .בצע שידור";
            public const string INVALID_CREDIT_TERMS_FOR_CARD="כרטיס לא מורשה לסוג אשראי";
            public const string NO_AUTH_FOR_CURRENCY="אין הרשאה לסוג מטבע";
            public const string INVALID_CARD_NUMBER="מספר כרטיס שגוי";
            public const string CARD_NOT_ALLOWED_FOR_TERMINAL="הכרטיס לא מורשה במסוף";
            public const string CARD_NOT_ALLOWED_FOR_TRANSACTION="כרטיס לא מורשה לסוג העסקה";
            public const string OUT_OF_RANGE_CARD_NUMBER="הכרטיס מחוץ לתחום";
            public const string CLUB_CODE_OUT_OF_RANGE="קוד מועדון לא בתחום";
            /// <summary>
            /// The trailing space is part of the value, as in ENTER_LAST_4_DGTS_PRNTD_ON_CARD,
            /// TYPE_F1_FOR_AUTHORIZATION_REQUEST and the CVV2 and CAVV decline texts; exact string
            /// matches need it.
            /// </summary>
            public const string INVALID_ISSUER_CODE="מנפיק לא קיים ";
            public const string INVALID_BRAND_CODE="מותג לא קיים";
            public const string INVALID_VEHICLE_NUMBER="מספר רכב לא תקין";
            public const string ENTER_ADD_ON_PARAM="נא הקלד נתונים נוספים";
            public const string ENTER_LAST_3_DGTS_ON_CARD_BACK="הקש 3 ספרות אחרונות בגב הכרטיס";
            public const string ENTER_LAST_4_DGTS_PRNTD_ON_CARD="הקש 4 ספרות מודפסות בכרטיס ";
            public const string ENTER_ID_CHECK_DGTS = "נא הקש ת.ז. כולל ספרת בקורת";
            public const string INVALID_ID = "ת.ז. שגויה";
            public const string INVALID_ID_TRY_AGAIN = "ת.ז. שגויה נסה שנית";
            public const string FORCE_OR_GO_ONLINE="לאלץ או להתקשר";
            /// <summary>
            /// Latin fragments such as F1, cvv2 and cavv/ucaf are placed at fixed points inside
            /// Hebrew texts, and the shown order is what gets stored; reordering the words changes
            /// what a screen shows.
            /// </summary>
            public const string TYPE_F1_FOR_AUTHORIZATION_REQUEST="לבקשת אישור F1 הקש ";
            public const string CALL="התקשר לחברת אשראי";
            public const string AUTHORIZATION_CODE="מאושר ,הוצא כרטיס";
            public const string DECLINED="העסקה לא אושרה";
            public const string NO_COMMUNICATION="דחייה. נתק בתקשורת";
            /// <summary>
            /// The words of this text are stored in a different order from
            /// DES_RESPONSE_CODE.CODE_06 although both concern a CVV2 or ID failure; the two are
            /// separate constants with separate texts.
            /// </summary>
            public const string DECLINE_INVALID_CVV2_ID="או ת.ז. שגוי cvv2 דחה עסקה ";
            public const string DECLINE_INVALID_CARD_FOR_CHAIN="דחייה .כרטיס לא משוייך לרשת";
            public const string DECLINE_INVALID_CAVV_UCAF="שגוי cavv/ucaf דחה עסקה ";
            public const string DECLINE_INVALID_AVS="דחה עסקה כתובת שגויה";
            public const string CARD_STOLEN_PICKUP="כרטיס גנוב החרם";
            public const string CARD_BLOCKED="כרטיס חסום";
            public const string COUNTERFEIT_CARD_PICKUP="כרטיס מזויף החרם"; 
            public const string INVALID_BALANCE_CODE="דחה בקשה. קוד יתרה שגוי";
            /// <summary>
            /// The same text is held by ASH_MESSAGE_DECLINE_INSUFFICIENT_POINTS_OTHER_BENEFITS in
            /// DES_ERROR_GLOBAL, while DES_RESPONSE_CODE.CODE_11 words the same case differently.
            /// </summary>
            public const string DECLINE_INSUFFICIENT_POINTS_OTHER_BENEFITS="דחה עסקה חוסק בנק/כוכבים/מיילים/הטבה אחרת";
            public const string WAIT_FOR_AUTH="ממתין לאישור.השאר כרטיס";
            public const string APPROVED_REMOVE_CARD="העסקה אושרה. הוצא כרטיס"; 
            public const string TYPE_CREDIT_CARD_AUTH_NUMBER="נא הקלד מס' אישור קולי שהתקבל מחברת האשראי";
            public const string WRONGE_VARSION="מהדורת תוכנה שגויה";
            public const string INVALID_TRANSACTION_DATA="נתוני עסקה שגויים";
            public const string PLEASE_INITIATE_TERMINAL="מסוף לא ביצע הקמה";
            public const string CARD_NOT_SUPPORTED_SVC="כרטיס לא ניתמך, קוד שרות";
            public const string INVALID_ACQUIRER="סולק לא קיים";
            public const string INVALID_PARAMETER_SET="סט פרמטרים שגוי";
            public const string DECLINE_TOP_UP_CARD="דחייה ,כרטיס נטען";
            public const string INVALID_IPAY_TRANSACTION_DATA="נתוני עסקת הטבה שגויים";
            public const string NO_AUTH_FOR_TRANS="אין הרשאה לביצוע עסקה";
            public const string PLEASE_ENTER_COSTOMERS_ADDRESS="נא הקש כתובת הלקוח";
            public const string PLEASE_ENTER_COSTOMERS_ZIP_CODE="נא הקש מיקוד הלקוח";
            /// <summary>
            /// This constant has no ASH_MESSAGE_ copy in DES_ERROR_GLOBAL, unlike most texts in
            /// this class.
            /// </summary>
            public const string ASH_MESSAGE_INVALID_UID = "מזהה שגוי";
            public const string ERR_APPLICATIVE = "שגיאה אפליקטיבית";
            public const string CARD_EXPIRED = "כרטיס לא בתוקף";
        }
        #endregion

        #region DES_ERROR_GLOBAL
        /// <summary>
        /// מחלקה פנימית המכילה הודעות שגיאה
        /// </summary>
        public class DES_ERROR_GLOBAL
        {
            //קבצים שלא קיימים
            public const string NEG = "קובץ חסומים לא קיים";
            /// <summary>
            /// This group, starting with NEG above, holds "file does not exist" messages; the
            /// number in each name repeats the vector or parameter-file number written in its text,
            /// so the name shows which file is missing.
            /// </summary>
            public const string START = "קובץ איתחול לא קיים";
            public const string JENR = "קובץ JENR לא קיים";
            public const string DATA = "קובץ לא קיים - data";
            public const string VECTOR_1 = "קובץ לא קיים - וקטור 1";
            public const string VECTOR_4 = "קובץ לא קיים - וקטור 4";
            public const string VECTOR_6 = "קובץ לא קיים - וקטור 6";
            public const string VECTOR_11 = "קובץ לא קיים - וקטור 11";
            public const string VECTOR_12 = "קובץ לא קיים - וקטור 12";
            public const string VECTOR_15 = "קובץ לא קיים - וקטור 15";
            public const string VECTOR_18 = "קובץ לא קיים - וקטור 18";
            public const string VECTOR_31 = "3קובץ לא קיים - וקטור 1";
            public const string VECTOR_34 = "קובץ לא קיים - וקטור 34";
            public const string VECTOR_41 = "4קובץ לא קיים - וקטור 1";
            public const string VECTOR_44 = "קובץ לא קיים - וקטור 44";
            public const string VECTOR_64 = "קובץ לא קיים - וקטור 64";
            public const string VECTOR_80 = "קובץ לא קיים - וקטור 80";
            public const string VECTOR_81 = "קובץ לא קיים - וקטור 81";
            public const string VECTOR_82 = "קובץ לא קיים - וקטור 82";
            public const string VECTOR_83 = "קובץ לא קיים - וקטור 83";
            public const string VECTOR_90 = "קובץ לא קיים - וקטור 90";
            public const string VECTOR_91 = "9קובץ לא קיים - וקטור 1";
            public const string VECTOR_92 = "קובץ לא קיים - וקטור 92";
            public const string VECTOR_93 = "קובץ לא קיים - וקטור 93";
            /// <summary>
            /// Parameter-file messages with dotted numbers; the names drop the dots for the
            /// three-part numbers, so PARAM_361 stands for 3.6.1.
            /// </summary>
            public const string PARAM_3_1 = "קובץ לא קיים - פרמטרים 3.1";
            public const string PARAM_3_2 = "קובץ לא קיים - פרמטרים 3.2";
            public const string PARAM_3_3 = "קובץ לא קיים - פרמטרים 3.3";
            public const string PARAM_3_4 = "קובץ לא קיים - פרמטרים 3.4";
            /// <summary>
            /// The text of each of these messages names a card issuer that the file covers, so a
            /// change to the issuer list means editing these texts as well.
            /// </summary>
            public const string PARAM_361 = "קובץ לא קיים - תחומי מועדון לכרטיסים בהנפקת ישראכרט 3.6.1";
            public const string PARAM_363 = "קובץ לא קיים - תחומי מועדון לכרטיסים בהנפקת לאומי קארד 3.6.3";
            public const string PARAM_364 = "קובץ לא קיים - תחומי מועדון לכרטיסים בהנפקת כאל 3.6.4";
            public const string PARAM_61 = "קובץ לא קיים - כרטיסים תקפים בהנפקת ישראכרט 6.1";
            public const string PARAM_62 = "קובץ לא קיים - כרטיסים תקפים בהנפקת כאל 6.2";
            public const string PARAM_63 = "קובץ לא קיים - כרטיסים תקפים בהנפקת עתידי 6.3";
            /// <summary>
            /// Ceiling-file messages for files 4.1 to 4.4; each CEIL_ suffix is the file number
            /// without its dot.
            /// </summary>
            public const string CEIL_41 = "קובץ לא קיים - תקרות לכרטיסי pl 4.1";
            public const string CEIL_42 = "קובץ לא קיים - תקרות קבועות לשיטה 0 לכרטיסים שאינם pl 4.2";
            public const string CEIL_43 = "קובץ לא קיים - תקרות לשיטה 1 לכרטיסים ישראלים שאינם pl 4.3";
            public const string CEIL_44 = "קובץ לא קיים - תקרות לכרטיסי תייר 4.1";

            //ולידציות קבצים ממוחשב
            public const string MISSING_ENTRY_VECTOR_1 = "חסרה כניסה בוקטור 1";
            /// <summary>
            /// This group, starting with MISSING_ENTRY_VECTOR_1 above, reports a file that exists
            /// but lacks an entry needed for the current check, in contrast to the missing-file
            /// group before it.
            /// </summary>
            public const string MISSING_ENTRY_VECTOR_4 = "חסרה כניסה בוקטור 4";
            public const string MISSING_ENTRY_VECTOR_6 = "חסרה כניסה בוקטור 6";
            public const string MISSING_ENTRY_VECTOR_11 = "חסרה כניסה בוקטור 11";
            public const string MISSING_ENTRY_VECTOR_12 = "חסרה כניסה בוקטור 12";
            public const string MISSING_ENTRY_VECTOR_15 = "חסרה כניסה בוקטור 15";
            public const string MISSING_ENTRY_VECTOR_18 = "חסרה כניסה בוקטור 18";
            public const string MISSING_ENTRY_VECTOR_31 = "חסרה כניסה בוקטור 31";
            public const string MISSING_ENTRY_VECTOR_34 = "חסרה כניסה בוקטור 34";
            public const string MISSING_ENTRY_VECTOR_41 = "חסרה כניסה בוקטור 41";
            public const string MISSING_ENTRY_VECTOR_44 = "חסרה כניסה בוקטור 44";
            public const string MISSING_ENTRY_VECTOR_64 = "חסרה כניסה בוקטור 64";
            public const string MISSING_ENTRY_VECTOR_81 = "חסרה כניסה בוקטור 81";
            public const string MISSING_ENTRY_VECTOR_82 = "חסרה כניסה בוקטור 82";
            public const string MISSING_ENTRY_VECTOR_83 = "חסרה כניסה בוקטור 83";
            public const string MISSING_ENTRY_VECTOR_90 = "חסרה כניסה בוקטור 90";
            public const string MISSING_ENTRY_VECTOR_91 = "חסרה כניסה בוקטור 91";
            public const string MISSING_ENTRY_VECTOR_92 = "חסרה כניסה בוקטור 92";
            public const string MISSING_ENTRY_VECTOR_93 = "חסרה כניסה בוקטור 93";
            /// <summary>
            /// Both texts end by stating that the acquirer is closed, so these messages cover a
            /// missing entry and a closed acquirer together.
            /// </summary>
            public const string MISSING_ENTRY_PARAM_3_2 = "חסרה כניסה מתאימה בקובץ פרמטרים 3.2 - סולק סגור";
            public const string MISSING_ENTRY_PARAM_3_3 = "חסרה כניסה מתאימה בקובץ פרמטרים 3.3 - סולק סגור";
            public const string MISSING_ENTRY_PARAM_361 = "חסרה כניסה בקובץ תחומי מועדון 3.6.1";
            public const string MISSING_ENTRY_PARAM_363 = "חסרה כניסה בקובץ תחומי מועדון 3.6.3";
            public const string MISSING_ENTRY_PARAM_364 = "חסרה כניסה בקובץ תחומי מועדון 3.6.4";
            /// <summary>
            /// The ceiling texts put a Latin abbreviation inside Hebrew with the file number at the
            /// start, and 450 and 451 contain runs of extra spaces; these are part of the values.
            /// </summary>
            public const string MISSING_ENTRY_CEILING_41 = "4.1 - PL חסרה כניסה בקובץ תקרות לכרטיסי ";
            public const string MISSING_ENTRY_CEILING_42 = "4.2 -  PL חסרה כניסה בקובץ תקרות לכרטיסים ישראלים שאינם   - שיטה 0";
            public const string MISSING_ENTRY_CEILING_43 = "4.3 -  PL חסרה כניסה בקובץ תקרות לכרטיסים ישראלים שאינם  - שיטה 1";
            public const string MISSING_ENTRY_CEILING_44 = "חסרה כניסה בקובץ תקרות לכרטיסי תייר 4.4";
            /// <summary>
            /// This group reports files whose entries exist but hold wrong values.
            /// ERR_VALUE_VECTOR_6_OR_12 covers two vectors with one text, so the message alone does
            /// not say which of them failed.
            /// </summary>
            public const string ERR_VALUE_VECTOR_4 = "שגיאה בערכי וקטור 4";
            public const string ERR_VALUE_VECTOR_34 = "שגיאה בערכי וקטור 34";
            public const string ERR_VALUE_VECTOR_18 = "שגיאה בערכי וקטור 18";
            public const string ERR_VALUE_VECTOR_64 = "שגיאה בערכי וקטור 64";
            public const string ERR_VALUE_VECTOR_90 = "שגיאה בערכי וקטור 90";
            public const string ERR_VALUE_VECTOR_6_OR_12 = "שגיאה בערכי וקטור 6/12";
            public const string ERR_VALUE_AUTH_VECTOR = "נתונים לא תקינים בוקטור הרשאות מנפיק";
            public const string ERR_VALUE_PARAM_3_2 = "שגיאה בערכי קובץ 3.2";
            public const string ERR_VALUE_PARAM_3_4 = "שגיאה בערכי קובץ 3.4";

            /// <summary>
            /// Each value spells its own constant name, so these strings read as keys rather than
            /// display text. Renaming a constant leaves its value as it was, while editing a value
            /// breaks any text match against the old string.
            /// </summary>
            public const string ERR_WS_NameOrPasswordWrong = "ERR_WS_NameOrPasswordWrong";
            public const string ERR_WS_BuildAuthIsWrong = "ERR_WS_BuildAuthIsWrong";
            public const string ERR_WS_ConnectIsWrong = "ERR_WS_ConnectIsWrong";
            public const string ERR_WS_StartProtocolIsWrong = "ERR_WS_StartProtocolIsWrong";
            public const string ERR_WS_SocketExceptionError = "ERR_WS_SocketExceptionError";
            public const string ERR_WS_ExceptionError = "ERR_WS_ExceptionError";
            public const string ERR_WS_UniqueNumberWrong = "ERR_WS_UniqueNumberWrong";
            public const string ERR_WS_RecordNotFound = "ERR_WS_RecordNotFound";
            public const string ERR_WS_CancelTransactionStatus = "ERR_WS_CancelTransactionStatus";
            public const string ERR_WS_DBLoginError = "ERR_WS_DBLoginError";
            public const string ERR_WS_ParameterError = "ERR_WS_ParameterError";
            public const string ERR_WS_LocalCheckingExecuteError = "ERR_WS_LocalCheckingExecuteError";
            public const string ERR_WS_DepositedContainErrorRecord = "ERR_WS_DepositedContainErrorRecord";
            public const string ERR_WS_UsingPinPadIsRejected = "ERR_WS_UsingPinPadIsRejected";
            /// <summary>
            /// The three RedirectPage entries share their suffix with ExceptionError,
            /// ParameterError and related entries above, but each is a separate value, so code that
            /// matches the plain key does not match the RedirectPage one.
            /// </summary>
            public const string ERR_WS_ExceptionErrorRedirectPage = "ERR_WS_ExceptionErrorRedirectPage";
            public const string ERR_WS_PendingDealForRedirectPage = "ERR_WS_PendingDealForRedirectPage";
            public const string ERR_WS_DealStatusForRedirectPage = "ERR_WS_DealStatusForRedirectPage";
            public const string ERR_WS_ParameterErrorForRedirectPage = "ERR_WS_ParameterErrorForRedirectPage";
            /// <summary>
            /// The InServer and OutServer sets each hold the same three kinds, AppError,
            /// ConnectFailure and NameFailure, and differ only by prefix.
            /// </summary>
            public const string ERR_WS_InServerAppError = "ERR_WS_InServerAppError";
            public const string ERR_WS_InServerConnectFailure = "ERR_WS_InServerConnectFailure";
            public const string ERR_WS_InServerNameFailure = "ERR_WS_InServerNameFailure";
            public const string ERR_WS_OutServerAppError = "ERR_WS_OutServerAppError";
            public const string ERR_WS_OutServerConnectFailure = "ERR_WS_OutServerConnectFailure";
            public const string ERR_WS_OutServerNameFailure = "ERR_WS_OutServerNameFailure";
            public const string ERR_WS_RetailerNotBelong = "ERR_WS_RetailerNotBelong";
            public const string ERR_WS_DepositedTransaction = "ERR_WS_DepositedTransaction";


            //שגיאות הרשאת סולק
            public const string ERR_SOLEK_AUTH_TRAN_TYPE = "אין הרשאה לסוג עסקה - הרשאת סולק";
            /// <summary>
            /// Acquirer-permission failures, starting with ERR_SOLEK_AUTH_TRAN_TYPE above; most
            /// have a matching issuer-permission text under the ERR_MANPIK_AUTH_ prefix, though the
            /// pairing is by name only and some, such as TIP and OFFER, exist only here.
            /// </summary>
            public const string ERR_SOLEK_AUTH_CURRENCY = "אין הרשאה למטבע - הרשאת סולק";
            /// <summary>
            /// The parentheses in this text, and in ERR_MANPIK_AUTH_PHONE, sit at positions that
            /// look reversed in the source; they are part of the value and their display depends on
            /// how the screen lays out mixed-direction text.
            /// </summary>
            public const string ERR_SOLEK_AUTH_PHONE = "(אין הרשאת סולק לביצוע עסקה כאשר הכרטיס לא נוכח (טלפונית";
            public const string ERR_SOLEK_AUTH_CREDIT = "אין הרשאת לאשראי - הרשאת סולק";
            public const string ERR_SOLEK_AUTH_FOREIGN = "אין הרשאה להצמדה - הרשאת סולק";
            public const string ERR_SOLEK_AUTH_DUE_DATE = "אין הרשאת סולק לאשראי במועד קבוע";
            public const string ERR_SOLEK_AUTH_KEYED_AUTH = "אין הרשאה להקלדת מספר אישור מראש";
            /// <summary>
            /// The service code 587 is written into the text itself, so this message applies to
            /// that single code.
            /// </summary>
            public const string ERR_SOLEK_AUTH_SERVICE_CODE_587 = "אין הרשאה לבצע עסקאות לקוד שרות 587";
            public const string ERR_SOLEK_AUTH_DEFERRED = "אין הרשאת סולק לאשראי דחוי";
            public const string ERR_SOLEK_AUTH_IPAY = "אין הרשאת סולק להטבות";
            public const string ERR_SOLEK_AUTH_OFFER = "אין הרשאת סולק למבצעים";
            public const string ERR_SOLEK_AUTH_OFFER_CODE = "אין הרשאת סולק לקוד מבצע ספציפי";
            public const string ERR_SOLEK_AUTH_TOP_UP = "אין הרשאת סולק לעסקת טעינה";
            public const string ERR_SOLEK_AUTH_TOP_UP_UNITS = "אין הרשאת סולק לטעינה/פריקה בקוד אמצעי התשלום בשילוב קוד מטבע";
            public const string ERR_SOLEK_AUTH_TOP_UP_UNITS_SPECIAL = "אין הרשאת סולק לטעינה/פריקה בקוד אמצעי התשלום שנבחר";
            public const string ERR_SOLEK_AUTH_CURRENCY_CREDIT = "אין הרשאת סולק למטבע בסוג אשראי זה";
            public const string ERR_SOLEK_AUTH_TIP = "אין הרשאת סולק לטיפ";

            //שגיאות הרשאת מנפיק
            public const string ERR_MANPIK_AUTH_TRAN_TYPE = "אין הרשאה לעסקה - הרשאת מנפיק";
            public const string ERR_MANPIK_AUTH_CURRENCY = "אין הרשאה למטבע - הרשאת מנפיק";
            public const string ERR_MANPIK_AUTH_PHONE = "(אין הרשאת מנפיק לביצוע עסקה כאשר הכרטיס לא נוכח (טלפונית";
            public const string ERR_MANPIK_AUTH_CREDIT = "אין הרשאת לאשראי - הרשאת מנפיק";
            /// <summary>
            /// The J6 and J5 texts place the parameter name at different ends of the string; the
            /// text is fixed as written.
            /// </summary>
            public const string ERR_MANPIK_AUTH_PARAMETER_J6 = "אין הרשאה לביצוע אישור בקשה יזומה ע''י קמעונאי";
            public const string ERR_MANPIK_AUTH_PARAMETER_J5 = "J5 אין הרשאה מתאימה לביצוע בקשה לאישור ללא עסקה";
            public const string ERR_MANPIK_AUTH_DEFERRED = "אין הרשאת מנפיק לאשראי דחוי";
            public const string ERR_MANPIK_AUTH_IPAY = "אין הרשאת מנפיק להטבות "; 
            public const string ERR_MANPIK_AUTH_TOP_UP = "אין הרשאת מנפיק לעסקת טעינה";
            public const string ERR_MANPIK_AUTH_TOP_UP_UNITS = "אין הרשאת מנפיק לטעינה/פריקה בקוד אמצעי התשלום בשילוב קוד מטבע";
            public const string ERR_MANPIK_AUTH_TOP_UP_UNITS_SPECIAL = "אין הרשאת מנפיק לטעינה,פריקה בקוד אמצעי התשלום שנבחר";
            public const string ERR_MANPIK_AUTH_CURRENCY_CREDIT = "אין הרשאת מנפיק למטבע בסוג אשראי זה";
        
            //שגיאות בדיקה
            public const string ERR_TERMINAL_MAX_COLTACTLESS = "מעל סכום מרבי contactless אין הרשאה לבצע עסקת";
            /// <summary>
            /// Terminal-configuration checks, starting with the contactless-ceiling message above;
            /// each text states the condition that failed in terms of how the terminal is defined.
            /// </summary>
            public const string ERR_TERMINAL_CAT_LEVEL_SELF_SERVICE = "במסוף המוגדר כשרות עצמי ניתן לבצע רק עסקאות בשירות עצמי";
            public const string ERR_TERMINAL_IS_RAV_SAPAK_MUTAV = "מסוף מוגדר כרב-ספק /מוטב - חסר מספר ספק/מוטב";
            public const string ERR_TERMINAL_IS_ELECTRONIC_TRAFFIC_MUST_ECI = "eci במסוף המוגדר כמסוף סחר אלקטרוני חובה להעביר";
       
            /// <summary>
            /// Together with ERR_CREDIT_MIN_NO_PAY, the texts describe a count of payments that
            /// must lie between a minimum and a maximum field; for example with a minimum of 2 and
            /// a maximum of 12, a count of 1 fits the minimum text and 13 the maximum text.
            /// </summary>
            public const string ERR_CREDIT_MAX_NO_PAY = "מספר התשלומים גדול מערך שדה מספר תשלומים מקסימלי";
            public const string ERR_CREDIT_MIN_NO_PAY = "מספר התשלומים קטן מערך שדה מספר תשלומים מינימלי";
            /// <summary>
            /// The three exclamation marks are part of the value.
            /// </summary>
            public const string ERR_MIN_AMOUNT = "סכום העסקה קטן מערך שדה סכום מינמלי לתשלום !!!";
            public const string ERR_NO_PAY_NOT_ENTER = "לא הוזן שדה מספר תשלומים";
            public const string ERR_FIRST_PAYMENT_OR_NOT_FIRST_PAYMENT_MISSING = "חסר נתון סכום תשלום ראשון /קבוע";
            /// <summary>
            /// The text states the rule total = first payment + fixed payment × number of payments;
            /// for example 100 + 50 × 3 = 250, so a transaction total of 260 with those payments
            /// fits this message.
            /// </summary>
            public const string ERR_IN_CALCULATE_SUM = "סה''כ סכום העסקה שונה מסכום תשלום ראשון + סכום תשלום קבוע * מספר תשלומים";
            /// <summary>
            /// The 37-character track length in this text matches DES_ASH_REASON.ASH_REASON_33.
            /// </summary>
            public const string ERR_SHORT_TRACK2 = "ערוץ 2 קצר מ-37 תווים ,ישראכרט מקומי";
            public const string ERR_DCODE_SERVICE_CODE = "אין הרשאה להקלדת מספר אישור מסיבת dcode,service_code";
            public const string ERR_INCORRECT_UID = "שגוי uid שדה";
            public const string ERR_DCODE = "dcode דחיה מסיבת ";
            /// <summary>
            /// The text describes a fixed-date charge set more than one year after the transaction;
            /// for example a transaction made on one day with the charge date on the same day two
            /// years later fits this message.
            /// </summary>
            public const string ERR_DUE_DATE_LARGE_MORE_ONE_YEAR = "בעסקה עם חיוב בתאריך קבוע הוכנס תאריך מאוחר משנה מבצוע העיסקה";
         
            ////שגיאות כלליות
            public const string ERR_INPUT_DATA = "הוזנו נתונים לא תקינים";
            /// <summary>
            /// General errors, starting with ERR_INPUT_DATA above; these cover input format,
            /// required fields, building and parsing messages, and record handling, each as a fixed
            /// text.
            /// </summary>
            public const string ERR_EXPIRATION_DATE = "תאריך תוקף לא במבנה תקין";
            public const string ERR_RETAILER_NUMBER = "מספר מסוף לא תקין";
            public const string ERR_FOREIGN_FOR_CREDIT_CODE = "לא ניתן להצמיד אשראי השונה מאשראי קרדיט/תשלומים";
            public const string ERR_NECESSARY_FIELD_MISSING = "חסרים נתונים חיוניים";
            public const string ERR_IN_CLIENTINPUTPAN_PROPERTY = "שגיאה בהעברת מאפיין clientInputPan";
            public const string ERR_INVALID_CARD_NUMBER = "מספר כרטיס לא ולידי - במצב של הזנת ערוץ 2 בעסקה ללא כרטיס נוכח";
            public const string ERR_INVALID_DATA = "שגיאה כללי- נתונים לא ולידים";
            /// <summary>
            /// The text says the outgoing message could not be built and gives as possible causes a
            /// field that is too long or in the wrong format; ERR_IN_BUILD_STRING_TO_TRANSFER
            /// covers the later step of building the string to send.
            /// </summary>
            public const string ERR_IN_BUILD_ISO_MESER = "שגיאה בבנית מסר לטנדם ,יתכן ואחד מהשדות ארוך מידיי או לא בפורמט נכון";
            public const string ERR_IN_BUILD_STRING_TO_TRANSFER = "שגיאה בבנית מחרוזת לשליחה לטנדם";
            public const string ERR_VALUE_NOT_NUMERIC = "שדה לא נומרי";
            public const string ERR_DUPLICATE_RECORD = "רשומה כפולה";
            /// <summary>
            /// The general form of the response-mismatch message; the ERR_RESPONSE_NOT_SUIT_
            /// variants further down name the specific field that is missing or wrong.
            /// </summary>
            public const string ERR_RESPONSE_NOT_SUIT = "מסר תשובה אינו מתאים למסר הבקשה";
            public const string ERR_COMMUNICATION = "תקלת תיקשורת";
            /// <summary>
            /// The text describes an amount that grew after the checks had run, so this applies to
            /// an increase, not to any change.
            /// </summary>
            public const string ERR_AMOUNT_CHANGE_AFTER_ASH_START_FUNCTION = "הסכום הוגדל לאחר ביצוע בדיקות אשראית";
            public const string ERR_MISSING_SERVICE_CODE = "חסר קוד שרות בכרטיס";
            public const string CARD_NOT_VALID_TKEFIM_FILE = "כרטיס אינו תקף לפי קובץ כרטיסים תקפים";
            public const string ERR_INCORRECT_FIELD55 = "שגיאה בשדה 55";
            /// <summary>
            /// Holds the same text as ERR_EXCEPTION near the end of this class, so the two cannot
            /// be told apart on screen.
            /// </summary>
            public const string ERR_VALUE = "שגיאה כללית";
            /// <summary>
            /// The four PP_STATUS texts cover magnetic reading, PinPad use, EMV and two contactless
            /// cases; each names the general parameter file as the source of the rule.
            /// </summary>
            public const string ERR_MISSING_AUTH_MAGNET_IN_PP_STATUS = "אין הרשאה בקובץ פרמטרים כלליים להעברת כרטיס דרך קורא מגנטי";
            public const string ERR_MUST_TRANSFER_IN_PINPAD_PP_STATUS = "PinPad לפי קובץ פרמטרים כלליים יש להעביר ב";
            public const string ERR_FORBID_TRANSFER_IN_PINPAD_PP_STATUS = "EMV אין הרשאה בקובץ פרמטרים כלליים לביצוע עסקאות ";
            public const string ERR_FORBID_TRANSFER_IN_CTL_MAGNET_PP_STATUS = "CTL אין הרשאה בקובץ פרמטרים כלליים להעברת כרטיס מגנטי";
            public const string ERR_FORBID_TRANSFER_IN_CTL_EMV_PP_STATUS = "CTL EMV אין הרשאה בקובץ פרמטרים כלליים להעברת כרטיס";
            public const string ERR_TRAN_TYPE_AUTH_CREDIT = "אין הרשאה לסוג אשראי לפי סוג עסקה";
            public const string ERR_TOURIST_CARD_AUTH_CREDIT = "כרטיס תייר אינו מורשה לסוג אשראי זה";
            public const string ERR_CARD_EXIST_IN_VECTOR_80 = "אין הרשאה לביצוע סוג עסקה - כרטיס קיים בוקטור 80";
            public const string ERR_RECORD_NOT_EXIT_IN_TRAN_FILE = "לא ניתן לבצע עסקת ביטול - נתוני עסקת מקור לא נימצאים בקובץ תנועות הקיים במסוף";
            /// <summary>
            /// The text states that a standing-order initialization transaction requires parameter
            /// J5.
            /// </summary>
            public const string ERR_INITIALIZATION_TRAN_TYPE_11_MUST_HAVE_J5 = "J5 עסקת איתחול בהוראת קבע מחייבת פרמטר ";
            /// <summary>
            /// The text accepts either of two fields, the number of payments or the total amount;
            /// the message fits only when both are absent.
            /// </summary>
            public const string  ERR_MISSING_STND_ORDER_TOTAL_NO_OR_SUM = "עסקת הו''ק מחייבת אחד מהשדות :מספר תשלומים או סכום כולל";
            public const string DEBIT_CARD_ONLY_CREDIT_TERMS_3 = "בכרטיס חיוב מיידי ניתן לבצע אשראי חיוב מיידי בלבד";      
            public const string ERR_TANDEM = "התקבלה שגיאה מהטנדם";
            public const string INVALID_CARD_NUMBER = "מספר כרטיס שגוי";
            public const string MUST_ENTER_ADDRESS = "(חובה להקליד כתובת לקוח (מיקוד ,מספר בית ועיר";
            public const string MUST_ENTER_ZIP = "חובה להקליד מיקוד";
            /// <summary>
            /// The allowed range 1 to 12 is written into the text, so if the enforced limits
            /// change, this message has to change with them.
            /// </summary>
            public const string ERR_OFFER_CODE_OUT_OF_LIMIT = "קוד מצע מחוץ לתחום ,צ''ל  בתחום 1-12";
            public const string ERR_DURING_CREATION_TRAN_RECORD = "שגיאה במהלך בנית רשומת עסקה";
            public const string ERR_MISSING_IPAY_CODE_IN_TRAN_TYPE_55_30 = "בעסקת טעינה/פריקה/בירור יתרה חובה להזין שדה קוד אמצעי תשלום";
            /// <summary>
            /// The section number 7.9.3 is part of the text.
            /// </summary>
            public const string ERR_CANT_DELETE_TRAN_TYPE_02 = "אין אפשרות לבטל עסקת פריקה 7.9.3";
            /// <summary>
            /// The bracketed note in the text makes ceilings an exception: a forced charge is
            /// refused when an approval request is needed, except when the request is due to a
            /// ceiling.
            /// </summary>
            public const string  ERR_TRAN_TYPE_03_WITH_ASH_REASON = "(לא ניתן לבצע עסקת חיוב מאולצת כאשר נדרשת בקשה לאישור(למעט תקרות";
            public const string ERR_PRE_RECORD_WITH_RESPONSE_CODE_BLOCK = "'כרטיס נימצא בקובץ תנועות עם קוד תשובה 'החרם כרטיס";
            /// <summary>
            /// Card-type rules: each text lists the transaction types allowed for one kind of card,
            /// so adding a permitted type for that card means editing its text.
            /// </summary>
            public const string DEBIT_CARD_ALLOWED_FOR_TRANSACTION = "בכרטיס חיוב מיידי מותרת עסקת חיוב רגילה/זיכוי/ביטול";      
            public const string  DALKAN_CARD_ALLOWED_FOR_TRANSACTION = " (בכרטיס דלקן מותרת עסקת חיוב רגילה בלבד (עסקת ביטול אסורה";
            public const string  DALKAN_DELEK_CLUB_DELEK_CARD_ALLOWED_IN_DELEK_TERMINAL = "בכרטיסי דלק/דלקן/דלק מועדון ניתן לבצע עסקאות רק במסופי דלק";
                         
            public const string PREPAID_CARD_ALLOWED_FOR_TRANSACTION = "בכרטיס נטען מותרת עסקת חיוב רגילה/זיכוי/ביטול/פריקה/טעינה/בירור יתרה";
            /// <summary>
            /// Each field number in these names matches the field named in the text, for example
            /// FIELD25 with response_code_25; some texts cover a field that is missing and others
            /// one that is missing or empty.
            /// </summary>
            public const string ERR_RESPONSE_NOT_SUIT_MISSING_FIELD18 = "במסר התשובה חסר שדה mcc_18";
            public const string ERR_RESPONSE_NOT_SUIT_MISSING_FIELD25 = "במסר התשובה חסר שדה response_code_25";
            public const string ERR_RESPONSE_NOT_SUIT_MISSING_FIELD37 = "במסר התשובה חסר / ריק שדה rrn_37";
            public const string ERR_RESPONSE_NOT_SUIT_MISSING_FIELD42 = "במסר התשובה חסר שדה comp_retailer_num_42";
            public const string ERR_RESPONSE_NOT_SUIT_MISSING_FIELD43 = "במסר התשובה חסר שדה auth_code_43";
            public const string ERR_RESPONSE_NOT_SUIT_MISSING_FIELD39 = "במסר התשובה חסר שדה f39_response_39";
            public const string ERR_RESPONSE_NOT_SUIT_MISSING_FIELD38 = "במסר התשובה חסר/ריק שדה authorization_no_38";
            public const string ERR_RESPONSE_NOT_SUIT_MISSING_FIELD48 = "במסר התשובה חסר / ריק שדה additional_data_48.solek_auth_no";
            public const string ERR_RESPONSE_NOT_SUIT_MISSING_FIELD54 = "במסר התשובה חסר/ריק שדה additional_amounts54.cashback_amount";
            /// <summary>
            /// Unlike the MISSING_FIELD messages, this one reports that fields 25 and 43 disagree
            /// with each other, not that one is absent.
            /// </summary>
            public const string ERR_RESPONSE_NOT_SUIT_FIELD25 = "כשל טכני ישנה אי-התאמה בין שדה 25 לשדה 43";
            /// <summary>
            /// 599 and 600 apply only to a terminal defined for two-phase fuel; the first requires
            /// fields 90 and 119 in the response, the second flags invalid values in fields 25 and
            /// 127.
            /// </summary>
            public const string ERR_RESPONSE_NOT_SUIT_MISSING_FIELD90_119 = "במסוף המוגדר כתומך בדלק דו-שלבי יש חובה להחזיר שדות 90,119";
            public const string ERR_RESPONSE_NOT_SUIT_2_PHASE_REQUEST = "ערך שדות 25,127 לא תקינים במסר עדכון אובליגו במסוף המוגדר כדלק דו-שלבי";
            /// <summary>
            /// Standing-order limits: the sum of payments may not exceed the transaction amount,
            /// and the current payment number may not exceed the total number; for example payment
            /// 5 of a total of 4 fits ERR_STND_ORDR_NO_LARG_THEN_STND_ORDR_TOTAL_NO.
            /// </summary>
            public const string ERR_STND_ORDR_TOTAL_SUM_LARG_THEN_AMOUNT = "בעסקת הו''ק סכום התשלומים גבוה משדה סכום העסקה";
            public const string ERR_STND_ORDR_NO_LARG_THEN_STND_ORDR_TOTAL_NO = "בעסקת הו''ק מספר תשלום תורן גדול מסה''כ מספר התשלומים";
            /// <summary>
            /// Cash-back rules: the cash amount must be present and smaller than the transaction
            /// amount; for example a purchase of 100 with cash of 120 fits the second message.
            /// </summary>
            public const string MUST_HAVE_CASHBACK_AMOUNT_IN_TRAN_TYPE_06 = "בעסקת חיוב עם מזומן חובה להזין סכום במזומן";
            public const string CASHBACK_AMOUNT_LARG_THEN_TRANS_AMOUNT_TRAN_TYPE_06 = "בעסקת חיוב עם מזומן סכום המזומן צריך להיות קטן מסכום העסקה";
            /// <summary>
            /// These texts, with 619, 620 and 627, list what a current standing-order payment must
            /// carry from its initialization transaction: payment number, unique ID with a valid
            /// check digit, approval number, date and time, and approver.
            /// </summary>
            public const string MISSING_STND_ORDER_NO_IN_TRAN_TYPE_11 = "עסקת תורן בהוראת קבע מחייבת שדה מספר תשלום";
            public const string MISSING_ORIGINAL_UID_IN_TRAN_TYPE_11 = "עסקת תורן בהוראת קבע מחייבת מספר מזהה של עסקת איתחול ,שדה לא קיים/ספרת ביקורת לא תקינה";
            /// <summary>
            /// The text requires the number of units when the payment-method code is something
            /// other than currency.
            /// </summary>
            public const string MISSING_IPAY_NUMBER_TRAN_TYPE_55_02 = "חסר שדה מספר יחידות כאשר העסקה מתבצעת בקוד אמצעי תשלום השונה ממטבע";
            public const string MISSIMG_CAR_NUMBER = "עסקה עם כרטיס דלק במסוף דלק חובה להזין מספר רכב";
            /// <summary>
            /// Both texts point to fixed positions in track 2, position 30 for the meter reading
            /// and position 34 for the vehicle number, and 610 also sets a minimum of 6 digits.
            /// </summary>
            public const string MISSING_SPEEDOMETER = "ישנה חובת הקלדת קריאת מונה (פוזיציה 30 בערוץ 2) - כרטיס מאפיין דלק של לאומי קארד";
            public const string LEUMICARD_INVALID_CAR_NUMBER = "מספר רכב קצר מ- 6 ספרות /שונה ממספר הרכב המופיע ע''ג ערוץ 2 (פוזיציה 34 בערוץ 2) - כרטיס מאפיין דלק של לאומי קארד";
            public const string ERR_RETAILER_NUMBER_CHANGE = "מספר מסוף שונה ,יש לבצע שידור להמשך עבודה";
            /// <summary>
            /// Both texts name the same three conversion fields, 06, 09 and 51; the first reports
            /// them missing in the response, the second requires all three in the request.
            /// </summary>
            public const string ERR_RESPONSE_NOT_SUIT_MISSING_FIELD06_09_51 = "במסר התשובה חסר אחד מהשדות conversion_amount_06,conversion_rate_09,conversion_currency_51";
            public const string CONVERSION_TRANSACTION_MUST_HAVE_FIELDS_06_09_51 = "עסקה הכוללת המרה חייבת להכיל את כל השדות conversion_amount_06,conversion_rate_09,conversion_currency_51";
            public const string MISSING_FALLBACK_AUTH = "אין הרשאת fallbak";
            public const string INVALID_CAR_NUMBER = "מספר רכב לא תקין";
            /// <summary>
            /// The text requires a discount amount together with either the number of units or the
            /// discount percentage.
            /// </summary>
            public const string ERR_IMPROVEMENT_TRANSACTION = "בעסקה הכוללת הטבה חובה שיהיו השדות הבאים: סכום הנחה ו-מספר יחידות/% ההנחה";
            /// <summary>
            /// Limits the obligo update to terminals defined as two-phase fuel, the same terminal
            /// kind as the field 90/119 rule above.
            /// </summary>
            public const string J49_JUST_IN_ASH_TERM_TYPE_2 = "רק במסוף המוגדר כדלק דו שלבי ניתן להשתמש בעדכון אובליגו";
            public const string ERR_INDX_PAYMENT_DIFFRENT_FORM_CURRENCY_376 = "לא ניתן להצמיד לדולר/מדד במטבע השונה משקל";
            public const string MISSING_ORIGINAL_AUTH_NUM_IN_TRAN_TYPE_11 = "עסקת תורן בהוראת קבע מחייבת מספר אישור של עסקת איתחול";
            public const string MISSING_ORIGINAL_DATE_TIME_IN_TRAN_TYPE_11 = "עסקת תורן בהוראת קבע מחייבת שדות תאריך וזמן עסקת איתחול, שדות חסרים/לא תקינים";
            public const string CLUB_CODE_OUT_OF_RANGE = "קוד מועדון לא בתחום";
            /// <summary>
            /// The text fixes the separator at position 18 for the card kind it names.
            /// </summary>
            public const string LOCAL_ISR_CARD_SEPERATOR_NOT_IN_18_POS = "כרטיס ישראכרט מקומי הספרטור צ''ל בפוזיציה 18";
            public const string CONVERSION_TRANSACTION_RELATION_CURRENCY = "אין המרה על עסקאות שקל /דולר";
            public const string ERR_CANCLE_BY_USER = "פעולה הופסקה ע''י המשתמש";
            /// <summary>
            /// The two J2 texts differ by whether the required query is due to a ceiling only or to
            /// other causes as well.
            /// </summary>
            public const string ERR_MUST_EXIT_TO_TANDEM_J2 = "J2 ישנה חובת יציאה לשאילתא לא רק בגין תקרה, לעסקה עם פרמטר";
            public const string ERR_MUST_EXIT_TO_TANDEM_ONLY_CEILING_J2 = "J2 ישנה חובת יציאה לשאילתא בגין תקרה בלבד לעסקה עם פרמטר";
            public const string MISSING_ORIGINAL_AUTH_CODE_INT_TRAN_11 = "חסר שדה מאשר עסקת מקור";
            /// <summary>
            /// The text requires j49 on a reversal that the caller starts on its own.
            /// </summary>
            public const string FORCE_REVESAL = "בבקשת רווסל יזום יש להעביר j49";
            public const string MISMATCH_BETWEEN_PANENTRYMODE_AND_PAN = "חוסר התאמה בין שדה מקור נתוני הכרטיס לשדה מספר כרטיס ";
            public const string ERROR_IN_TRAN_TYPE_FIELD = "ערך לא חוקי בשדה סוג עסקה";
            public const string ERROR_IN_ECI_FIELD = "ערך לא חוקי בשדה eci ";
            /// <summary>
            /// Both texts describe an amount that is higher than its allowed bound: the actual
            /// amount over the approved amount, and the discount over the transaction amount.
            /// </summary>
            public const string AMOUNT_LARG_FROM_AUTH_AMOUNT = "סכום העסקה בפועל גבוה מהסכום המאושר";
            public const string IPAY_AMOUNT_LARG_THEN_TRANS_AMOUNT = "סכום ההנחה בהטבה גבוה מסכום העסקה";
            public const string ERR_DURING_ADD_RECORD_TO_TRAN_FILE = "שגיאה במהלך כתיבה לקובץ תנועות";
            public const string ERR_START_FILE_IS_NOT_CORRECT = "קובץ איתחול לא תקין";
            /// <summary>
            /// The text marks this as information only and says the program does not stop, unlike
            /// the write failure just above it.
            /// </summary>
            public const string ERR_DURING_READ_RECORD_FROM_TRAN_FILE = "לידיעה בלבד - שגיאה במהלך קריאה מקובץ תנועות ,התוכנית לא עוצרת";
            public const string ERR_NO_PERMIT_TO_ENTER_AUTH_NUMNER = "לא ניתן להכניס אישור שהתקבל ממענה קולי לעסקה זו";
            public const string ERR_PINPAD_DECLINE = "PinPad עסקה נדחתה ע''י מכשיר";
            public const string ERR_IN_PINPAD = "מכשיר לא מחזיר את ערוץ 2 של הכרטיס";
            public const string ERR_PIN_PAD_COM="לא תקינה com pinPad יציאת";

            /// <summary>
            /// PinPad result texts. ERR_PINPAD_UserTimeout and ERR_PINPAD_PINPadTimeout hold the
            /// same text, as do TransactionCancelled and PINPadMessageError, so the displayed text
            /// does not show which of each pair occurred.
            /// </summary>
            public const string ERR_PINPAD_TransactionError = "עסקה נכשלה";
            public const string ERR_PINPAD_TransactionCancelled = "פעולה הופסקה";
            public const string ERR_PINPAD_UserCancelled = "עסקה הופסקה ע''י המשתמש";
            public const string ERR_PINPAD_UserTimeout = "זמן המתנה ארוך מידי";
            public const string ERR_PINPAD_UserCardRemoved = "משתמש הוציא כרטיס לפני סיום ביצוע העסקה";
            /// <summary>
            /// Some PinPad entries hold an English key instead of Hebrew text, and the value drops
            /// the ERR_ prefix of the name, so it does not equal the constant's own name.
            /// </summary>
            public const string ERR_PINPAD_UserRetriesExceeded = "PINPAD_UserRetriesExceeded";
            public const string ERR_PINPAD_PINPadTimeout = "זמן המתנה ארוך מידי";
            public const string ERR_PINPAD_PINPadCommsError = "תקלת תקשורת עם מכשיר";
            public const string ERR_PINPAD_PINPadMessageError = "פעולה הופסקה";
            public const string ERR_PINPAD_PINPadNotInitialized = "PINPAD_PINPadNotInitialized";
            public const string ERR_PINPAD_PINPadCardReadError = "PINPAD_PINPadCardReadError";
            public const string ERR_PINPAD_ReaderTimeout = "PINPAD_ReaderTimeout";
            public const string ERR_PINPAD_ReaderCommsError = "PINPAD_ReaderCommsError";
            public const string ERR_PINPAD_ReaderMessageError = "PINPAD_ReaderMessageError";
            public const string ERR_PINPAD_HostMessageError = "PINPAD_HostMessageError";
            public const string ERR_PINPAD_HostConfigError = "PINPAD_HostConfigError";
            public const string ERR_PINPAD_HostKeyError = "PINPAD_HostKeyError";
            public const string ERR_PINPAD_HostConnectError = "PINPAD_HostConnectError";
            public const string ERR_PINPAD_HostTransmitError = "PINPAD_HostTransmitError";
            public const string ERR_PINPAD_HostReceiveError = "PINPAD_HostReceiveError";
            public const string ERR_PINPAD_HostTimeout = "PINPAD_HostTimeout";

            /// <summary>
            /// Two PIN verification results whose values drop both the ERR_ and PINPAD_ parts of
            /// their names.
            /// </summary>
            public const string ERR_PINPAD_PINVerificationNotSupportedByCard = "PINVerificationNotSupportedByCard";
            public const string ERR_PINPAD_PINVerificationFailed = "PINVerificationFailed";
            /// <summary>
            /// Despite sitting among error texts, this value reports approval by the device.
            /// </summary>
            public const string PINPAD_APPROVED = "PinPad עסקה אושרה ע''י מכשיר ";

            /// <summary>
            /// The file name config.xml is written into the text.
            /// </summary>
            public const string ERR_PINPAD_SetConfiguration = "שגיאה בקליטת קובץ config.xml";

            /// <summary>
            /// Covers the case where the device approves a transaction that the local decision did
            /// not.
            /// </summary>
            public const string PINPAD_APPROVED_AGAINST_ASH_DECISION = "מכשיר אישר עסקה בניגוד להחלטת אשראית";

            public const string ERR_PINPAD_CardNotEntered="כרטיס לא הוכנס";
           
            /// <summary>
            /// Same text as ERR_VALUE, so the two constants cannot be told apart once shown.
            /// </summary>
            public const string ERR_EXCEPTION = "שגיאה כללית";
            public const string DORIT_OPEN_QUESTION = "שאלה פתוחה אצל יעל";
            /// <summary>
            /// OK has the same text as DES_ERROR_TRAN.OK.
            /// </summary>
            public const string OK = "תקין";
            public const string DEFAULT = "בקשתך הושלמה";
            /// <summary>
            /// Going by its value, this text describes a status that is still valid before the
            /// checking process ends, not a failure.
            /// </summary>
            public const string GENERAL_ERROR = "סטאטוס תקין לפני סיום תהליך הבדיקה";
            /// <summary>
            /// The only English text in this stretch; it is a plain phrase, not a key that repeats
            /// the constant name.
            /// </summary>
            public const string ERR_250 = "web service error";


            #region AshMessages

            /// <summary>
            /// Copies of most DES_ASH_MESSAGE texts under an ASH_MESSAGE_ prefix, with equal values
            /// but as independent constants; a change in one class is not carried to the other.
            /// ASH_MESSAGE_INVALID_UID has no copy here.
            /// </summary>
            public const string ASH_MESSAGE_INSERT_SWIPE_TAP = "העבר/הכנס/הצג כרטיס";
            public const string ASH_MESSAGE_SWIPE_TAP = "העבר/הצג כרטיס";
            public const string ASH_MESSAGE_SWIPE_INSERT ="העבר/הכנס כרטיס";
            public const string ASH_MESSAGE_INSERT_CARD ="הכנס כרטיס לקורא חכם";
            public const string ASH_MESSAGE_TAP_INSERT_CARD = "הכנס/הצג כרטיס";
            public const string ASH_MESSAGE_TAP = "הצג כרטיס";
            public const string ASH_MESSAGE_REMOVE_CRAD = "נא הוצא כרטיס";
            public const string ASH_MESSAGE_SWIPE_CARD_AGAIN="העבר שנית";
            public const string ASH_MESSAGE_USE_MAGNETIC_READER="השתמש בקורא פס מגנטי";
            public const string ASH_MESSAGE_OPTION_NOT_ALLOWED_FOR_MERCHANT="המסוף לא רשאי לבצע עיסקאות בכרטיס";
            public const string ASH_MESSAGE_PLEASE_WAIT_DO_NOT_REMOVE_CARD="אנא המתן השאר כרטיס";
            public const string ASH_MESSAGE_CARD_ERROR="כרטיס לא תקין";
            public const string ASH_MESSAGE_UNRECOGNIZED_CARD="כרטיס לא נתמך";
            public const string ASH_MESSAGE_ACTIVATE_SESSION_TO_SHVA="קיימות עסקאות ישנות .בצע שידור";
            public const string ASH_MESSAGE_ACTIVATE_SESSION_TO_SHVA_NEG="קובץ חסומים לא מעודכן .בצע שידור";
            public const string ASH_MESSAGE_INVALID_CREDIT_TERMS_FOR_CARD="כרטיס לא מורשה לסוג אשראי";
            public const string ASH_MESSAGE_NO_AUTH_FOR_CURRENCY="אין הרשאה לסוג מטבע";
            public const string ASH_MESSAGE_INVALID_CARD_NUMBER="מספר כרטיס שגוי";
            public const string ASH_MESSAGE_CARD_NOT_ALLOWED_FOR_TERMINAL="הכרטיס לא מורשה במסוף";
            public const string ASH_MESSAGE_CARD_NOT_ALLOWED_FOR_TRANSACTION="כרטיס לא מורשה לסוג העסקה";
            public const string ASH_MESSAGE_OUT_OF_RANGE_CARD_NUMBER="הכרטיס מחוץ לתחום";
            /// <summary>
            /// ASH_MESSAGE_CLUB_CODE_OUT_OF_RANGE and CLUB_CODE_OUT_OF_RANGE earlier in this class
            /// hold the same text.
            /// </summary>
            public const string ASH_MESSAGE_CLUB_CODE_OUT_OF_RANGE="קוד מועדון לא בתחום";
            public const string ASH_MESSAGE_INVALID_ISSUER_CODE="מנפיק לא קיים ";
            public const string ASH_MESSAGE_INVALID_BRAND_CODE="מותג לא קיים";
            public const string ASH_MESSAGE_INVALID_VEHICLE_NUMBER="מספר רכב לא תקין";
            public const string ASH_MESSAGE_ENTER_ADD_ON_PARAM="נא הקלד נתונים נוספים";
            public const string ASH_MESSAGE_ENTER_LAST_3_DGTS_ON_CARD_BACK="הקש 3 ספרות אחרונות בגב הכרטיס";
            public const string ASH_MESSAGE_ENTER_LAST_4_DGTS_PRNTD_ON_CARD="הקש 4 ספרות מודפסות בכרטיס ";
            public const string ASH_MESSAGE_ENTER_ID_CHECK_DGTS = "נא הקש ת.ז. כולל ספרת בקורת";
            public const string ASH_MESSAGE_INVALID_ID = "ת.ז. שגויה";
            public const string ASH_MESSAGE_INVALID_ID_TRY_AGAIN = "ת.ז. שגויה נסה שנית";
            public const string ASH_MESSAGE_FORCE_OR_GO_ONLINE="לאלץ או להתקשר";
            public const string ASH_MESSAGE_TYPE_F1_FOR_AUTHORIZATION_REQUEST="לבקשת אישור F1 הקש ";
            public const string ASH_MESSAGE_CALL="התקשר לחברת אשראי";
            public const string ASH_MESSAGE_AUTHORIZATION_CODE="מאושר ,הוצא כרטיס";
            public const string ASH_MESSAGE_DECLINED="העסקה לא אושרה";
            public const string ASH_MESSAGE_NO_COMMUNICATION="דחייה. נתק בתקשורת";
            public const string ASH_MESSAGE_DECLINE_INVALID_CVV2_ID="או ת.ז. שגוי cvv2 דחה עסקה ";
            public const string ASH_MESSAGE_DECLINE_INVALID_CARD_FOR_CHAIN="דחייה .כרטיס לא משוייך לרשת";
            public const string ASH_MESSAGE_DECLINE_INVALID_CAVV_UCAF="שגוי cavv/ucaf דחה עסקה ";
            public const string ASH_MESSAGE_DECLINE_INVALID_AVS="דחה עסקה כתובת שגויה";
            public const string ASH_MESSAGE_CARD_STOLEN_PICKUP="כרטיס גנוב החרם";
            public const string ASH_MESSAGE_CARD_BLOCKED="כרטיס חסום";
            public const string ASH_MESSAGE_COUNTERFEIT_CARD_PICKUP="כרטיס מזויף החרם"; 
            public const string ASH_MESSAGE_INVALID_BALANCE_CODE="דחה בקשה. קוד יתרה שגוי";
            public const string ASH_MESSAGE_DECLINE_INSUFFICIENT_POINTS_OTHER_BENEFITS="דחה עסקה חוסק בנק/כוכבים/מיילים/הטבה אחרת";
            public const string ASH_MESSAGE_WAIT_FOR_AUTH="ממתין לאישור.השאר כרטיס";
            public const string ASH_MESSAGE_APPROVED_REMOVE_CARD="העסקה אושרה. הוצא כרטיס"; 
            public const string ASH_MESSAGE_TYPE_CREDIT_CARD_AUTH_NUMBER="נא הקלד מס' אישור קולי שהתקבל מחברת האשראי";
            public const string ASH_MESSAGE_WRONGE_VARSION="מהדורת תוכנה שגויה";
            public const string ASH_MESSAGE_INVALID_TRANSACTION_DATA="נתוני עסקה שגויים";
            public const string ASH_MESSAGE_PLEASE_INITIATE_TERMINAL="מסוף לא ביצע הקמה";
            public const string ASH_MESSAGE_CARD_NOT_SUPPORTED_SVC="כרטיס לא ניתמך, קוד שרות";
            public const string ASH_MESSAGE_INVALID_ACQUIRER="סולק לא קיים";
            public const string ASH_MESSAGE_INVALID_PARAMETER_SET="סט פרמטרים שגוי";
            public const string ASH_MESSAGE_DECLINE_TOP_UP_CARD="דחייה ,כרטיס נטען";
            public const string ASH_MESSAGE_INVALID_IPAY_TRANSACTION_DATA="נתוני עסקת הטבה שגויים";
            public const string ASH_MESSAGE_NO_AUTH_FOR_TRANS="אין הרשאה לביצוע עסקה";
            public const string ASH_MESSAGE_PLEASE_ENTER_COSTOMERS_ADDRESS="נא הקש כתובת הלקוח";
            public const string ASH_MESSAGE_PLEASE_ENTER_COSTOMERS_ZIP_CODE="נא הקש מיקוד הלקוח";
            public const string ASH_MESSAGE_ERR_APPLICATIVE = "שגיאה אפליקטיבית";
            public const string ASH_MESSAGE_CARD_EXPIRED = "כרטיס לא בתוקף";
            #endregion
        }

        #endregion

        #region DES_ERROR_TRAN

        /// <summary>
        /// מחלקה פנימית המכילה תיאורי שגיאות בטרנזקציה
        /// </summary>
        public class DES_ERROR_TRAN
        {
            /// <summary>
            /// Texts for the ERROR_TRAN codes, matched by identical member names, not by value; for
            /// example ERROR_TRAN.IO_EXCEPTION is -8 and its text here is IO_EXCEPTION. END_FILE,
            /// OK and the last five are in Hebrew, while the exception entries repeat their own
            /// names as English keys.
            /// </summary>
            public const string END_FILE = "סוף קובץ";
            public const string OK = "תקין";
            public const string ERR_EXCEPTION = "ERR_EXCEPTION";
            public const string ARGUMENT_EXCEPTION = "ARGUMENT_EXCEPTION";
            public const string ARGUMENT_NULL_EXCEPTION = "ARGUMENT_NULL_EXCEPTION";
            public const string DIRECTORT_NOT_FOUND_EXCEPTION = "DIRECTORT_NOT_FOUND_EXCEPTION";
            public const string NOT_SUPPORTED_EXCEPTION = "NOT_SUPPORTED_EXCEPTION";
            public const string FILE_NOT_FOUND_EXCEPTION = "FILE_NOT_FOUND_EXCEPTION";
            public const string OUT_OF_MEMORY_EXCEPTION = "OUT_OF_MEMORY_EXCEPTION";
            public const string IO_EXCEPTION = "IO_EXCEPTION";
            public const string UNAUTHRIZED_ACCESS_EXCEPTION = "UNAUTHRIZED_ACCESS_EXCEPTION";
            public const string PATH_TOO_LONG_EXCEPTION = "PATH_TOO_LONG_EXCEPTION";
            public const string REQUIRED_PERMISSION_EXCEPTION = "REQUIRED_PERMISSION_EXCEPTION";
            /// <summary>
            /// The trailing space is part of the value, as in CONVERT_TO_ISO on the next line.
            /// </summary>
            public const string INVALID_FORMAT_FILE_NAME = "שגיאה בשם קובץ ";
            public const string CONVERT_TO_ISO = "iso שגיאה בעברת נתונים למבנה ";
            public const string FILE_IS_EMPTY = "קובץ תנועות ריק";
            public const string XmlException = "XmlException";
            public const string DECRYPT_ERROR = "תקלה בפיענוח";
            /// <summary>
            /// The wording differs from DES_ERROR_GLOBAL.ERR_INCORRECT_UID, so the two texts for an
            /// incorrect UID are not interchangeable in string comparisons.
            /// </summary>
            public const string ERR_INCORRECT_UID = "uid שגיאה בשדה";
        }
        #endregion

}
}
