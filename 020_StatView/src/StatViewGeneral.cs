/*
 * Holds static values, such as currency, debit and credit flags, PAN, amount range bounds and UID,
 * that all code in the application shares; a write anywhere changes what every reader sees.
 */
namespace StatView
{
    public class StatViewGeneral
    {
        public static string CurrencyCode = "";
        public static int SelSolek = 0;
        public static bool bDebit = false;
        public static bool bCredit = false;
        public static string Pan = "";
        public static bool bFindByRangeMin = false;
        public static bool bFindByRangeMax = false;
        public static decimal SchumRangeMin = 0;
        public static decimal SchumRangeMax = 0;
        public static string UID = "";
    }
}
