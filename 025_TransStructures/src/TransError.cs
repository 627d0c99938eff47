/*
 * Numeric error kinds, Hebrew message templates with their placeholder labels, and a lookup of
 * host reason codes. Templates embed labels such as <FN> or <MC> where a file name, message code
 * or count belongs. Each label is defined once here, so every template uses the same token for the
 * same value.
 */
namespace TransStructures
{
    public static class TransError
    {
        /// <summary>
        /// Each write code is its read counterpart plus 10: 1 and 11, 2 and 12.
        /// </summary>
        public const int READ_JENR = 1;
        public const int READ_DATA = 2;
        public const int WRITE_JENR = 11;
        public const int WRITE_DATA = 12;

        /// <summary>
        /// These are the placeholder tokens used inside the MSG_ templates. MSG_RECEIVE_ERROR uses
        /// &lt;ER&gt;, &lt;RC&gt; and &lt;FE&gt;, MSG_NEG_GEN_ERR uses &lt;NG&gt;, and several file
        /// messages use &lt;FN&gt;.
        /// </summary>
        public const string LABEL_FILE_NAME = "<FN>";
        public const string LABEL_MSG_CODE = "<MC>";
        public const string LABEL_MSG_ERROR_CODE = "<ER>";
        public const string LABEL_MSG_REASON = "<RC>";
        public const string LABEL_MSG_FIELD_IN_ERR = "<FE>";
        public const string LABEL_TNUM_RECS = "<TNR>";
        public const string LABEL_HNUM_RECS = "<HNR>";
        public const string LABEL_TCREDIT = "<TCS>";
        public const string LABEL_HCREDIT = "<HCS>";
        public const string LABEL_TDEBIT = "<TDS>";
        public const string LABEL_HDEBIT = "<HDS>";
        public const string LABEL_BLACKLISTGEN = "<NG>";

        public const string MSG_FILE_WRITING_ERR = "תקלה בעדכון קובץ '<FN>'";
        public const string MSG_FILE_NOT_FOUND_ERR = "קובץ <FN> לא נמצא";
        public const string MSG_FILE_DELETE_ERR = "ארעה שגיאה במחיקת קובץ '<FN>'";
        public const string MSG_FILE_READ_ERR = "שגיאה בקריאה מקובץ <FN>";
        public const string MSG_FILE_OPEN_ERR = "שגיאה בפתיחת קובץ <FN>";
        public const string MSG_START_DATA_ERR = "שגיאה בקובץ START";
        public const string MSG_START_RETAILERNUM_INVALID = "שגיאה בקובץ START, מס' מסוף לא תקין";
        public const string MSG_JENR_DATA_ERR = "שגיאה בקובץ JENR";
        public const string MSG_DATA_DATA_ERR = "שגיאה בקובץ DATA";
        public const string MSG_UNKNOWN_MSG = "מסר לא מזוהה, <MC>";
        public const string MSG_ENCRYPT_ERR = "תקלה בהצפנת קובץ נתונים";
        public const string MSG_SERIALIZE_ERR = "תקלה בקליטת מסר - <MC>";
        public const string MSG_DISCONNECT_TANDEM = "ניתוק מהמרכז";
        public const string MSG_RECEIVE_ERROR = "קוד שגיאה : '<ER>', קוד סיבה : '<RC>', שדה מספר : <FE>";
        /// <summary>
        /// This template is seven lines joined with CRLF: a heading, then one line for each of the
        /// six &lt;T..&gt; and &lt;H..&gt; labels.
        /// </summary>
        public const string MSG_SEND_TRANSACTIONS_ERR =
            "תקלה בקליטת העסקאות\r\n" +
            "מספר רשומות במסוף: <TNR>\r\n" +
            "מספר רשומות במרכז: <HNR>\r\n" +
            "סכום עסקאות חיוב במסוף: <TCS>\r\n" +
            "סכום עסקאות חיוב במרכז: <HCS>\r\n" +
            "סכום עסקאות זיכוי במסוף: <TDS>\r\n" +
            "סכום עסקאות זיכוי במרכז: <HDS>" ;

        public const string MSG_NEG_ERR = "ארעה שגיאה בקליטת חסומים";
        public const string MSG_NEG_GEN_ERR = "תקלה בקבלת קובץ חסומים, דור <NG>";
        public const string MSG_NEG_SIZE_INVALID = "גודל הקובץ '<FN>' לא תקין";
        public const string MSG_NEG_REAME_FILE_ERR = "שינוי השם לקובץ <FN> נכשלה";
        public const string MSG_PP_ERR = "תקלה בקבלת פרמטרים ל  PINPAD ";
        public const string MSG_LOCK_FILE_ISEXISTS = "קובץ '<FN>' קיים,\r\n יתכן ותוכנית שידור הופעלה יותר מפעם אחת";
        public const string MSG_TRANS_FILE_INVALID = "רשומת תנועה לא תקינה";
        public const string MSG_DIFF_RETAILER_EXISTS_TRANS = "נמצא קובץ תנועות, כאשר מספר מסוף שונה";
        public const string MSG_RENAME_TRAN_FILE = "תקלה בביטול קובץ תנועות לאחר שידור";

        public const string HDR_MSG_CONNECT_ERR = "תקלת תקשורת";
        public const string HDR_MSG_ERROR = "ארעה שגיאה !";

        /// <summary>
        /// These texts are already parenthesized, so they read as suffixes to other text.
        /// </summary>
        public const string MSG_CONNECT_SESSION_CLOSED = "(Session Closed)";
        public const string MSG_CONNECT_RECEIVE_TIMEOUT = "(Receive Timeout)";
        public const string MSG_CONNECT_SEND_FAILED = "(Send Failed)";
        public const string MSG_CONNECT_SSL_ERR = "(SSL)";

        public const string MSG_TANDEM_ERROR_0001 = "מסוף לא קיים";
        public const string MSG_TANDEM_ERROR_1023 = "לא נמצא דו\"ח תקשורת מתאים לבקשה";

        /// <summary>
        /// Only reason codes 1 and 1023 have text; every other code, including 0 and negative
        /// values, gives an empty string.
        /// </summary>
        public static string GetReasonCodeText(int rc)
        {
            switch (rc)
            {
                case 1:
                    return MSG_TANDEM_ERROR_0001;
                case 1023:
                    return MSG_TANDEM_ERROR_1023;

            }
            return "";
        }
    }
}
