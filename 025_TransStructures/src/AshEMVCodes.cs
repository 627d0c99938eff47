/*
 * Static lookup tables that pair integer codes with Hebrew display texts, plus the
 * CodeAndDescription pair type and a linear search over such lists. A caller passes one of the
 * AshEMVCodes lists and a code to CodeAndDescription.FinByCode to get its text. The lists are
 * mutable static fields shared by the whole process.
 */
using System.Collections.Generic;


namespace TransStructures
{
    public class CodeAndDescription
    {
        public int Code { get; set; }
        public string Description { get; set; }

        public CodeAndDescription()
        {

        }

        public CodeAndDescription(int code, string desc)
        {
            Code = code;
            Description = desc;
        }

        /// <summary>
        /// Returns the first matching description in list order, or an empty string when no entry
        /// has the code; a null list throws.
        /// </summary>
        public static string FinByCode(List<CodeAndDescription> list, int code)
        {
            foreach (CodeAndDescription cd in list)
                if (cd.Code == code)
                    return cd.Description;

            return "";
        }
    }
    public static class AshEMVCodes
    {
        /// <summary>
        /// These texts are indexed only by list position and carry no codes.
        /// </summary>
        public static List<string> FinishTransacDesc = new List<string>
        {
            "תקשורת הסתיימה בהצלחה",
            "התחברות",
            "פרמטרים",
            "שידור עסקאות",
            "חסומים",
            "פרמטרים ל - PP",
            "עדכון תוכנה",
            "רב ספק"
        };

        public static List<CodeAndDescription> TranTypes = new List<CodeAndDescription>
        {
            new CodeAndDescription(0,"עסקה אינפורמטיבית"),
            new CodeAndDescription(1, "עסקת חיוב רגילה"),
            new CodeAndDescription(2, "עסקת פריקה"),
            new CodeAndDescription(3, "עסקת חיוב מאולצת"),
            new CodeAndDescription(6, "cashback"),
            new CodeAndDescription(7, "מזומן"),
            new CodeAndDescription(11, "הוראת קבע"),
            new CodeAndDescription(30, "יתרת בירור"),
            new CodeAndDescription(53, "עסקת זיכוי"),
            new CodeAndDescription(55, "עסקת טעינה")
        };

        public static List<CodeAndDescription> CreditTerms = new List<CodeAndDescription>
        {
            new CodeAndDescription(1, "רגיל"),
            new CodeAndDescription(2, "ישראקרדיט, ויזה עדיף, ויזה +30"),
            new CodeAndDescription(3, "חיוב מיידי"),
            new CodeAndDescription(6, "קרדיט בתשלומים קבועים"),
            new CodeAndDescription(8, "עסקת תשלומים")
        };

        /// <summary>
        /// C# has no octal literals, so 0520 is the decimal code 520.
        /// </summary>
        public static List<CodeAndDescription> MTI = new List<CodeAndDescription>
        {
            new CodeAndDescription(0520,"עסקת ביטול"),
            new CodeAndDescription(540,"מידע"),
        };

        /// <summary>
        /// The codes are the ISO 4217 numeric currency codes for the shekel, the dollar and the
        /// euro.
        /// </summary>
        public static List<CodeAndDescription> CurrencyList = new List<CodeAndDescription>
        {
            new CodeAndDescription(376,"שקל"),
            new CodeAndDescription(840, "דולר"),
            new CodeAndDescription(978,"אירו"),
        };



    }
}
