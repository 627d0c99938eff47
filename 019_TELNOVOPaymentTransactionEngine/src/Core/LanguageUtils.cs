using System.Globalization;
using System.Threading;

namespace TELNOVO.PaymentTransactionEngine
{
    /// <summary>
    /// Amounts in minor units shown in the merchant's currency.
    /// </summary>
    public static class LanguageUtils
    {
        /// <summary>
        /// Sets the current thread's currency symbol to the ISO 4217 currency's, so amounts format
        /// in that currency.
        /// </summary>
        public static void SetThreadCurrency(PTxCore.CurrencyCode currencyCode)
        {
            var culture = (CultureInfo)CultureInfo.CurrentCulture.Clone();
            culture.NumberFormat.CurrencySymbol = GetCurrencySymbol(currencyCode);
            Thread.CurrentThread.CurrentCulture = culture;
        }

        /// <summary>
        /// 1234 in ILS gives "₪12.34"; a currency the enum does not name gives its number.
        /// </summary>
        public static string GetAmountString(int amount, PTxCore.CurrencyCode currencyCode)
        {
            return GetCurrencySymbol(currencyCode) + (amount / 100m).ToString("0.00", CultureInfo.InvariantCulture);
        }

        private static string GetCurrencySymbol(PTxCore.CurrencyCode currencyCode)
        {
            switch (currencyCode)
            {
                case PTxCore.CurrencyCode.ILS: return "\u20AA";
                case PTxCore.CurrencyCode.USD:
                case PTxCore.CurrencyCode.CAD: return "$";
                case PTxCore.CurrencyCode.EUR: return "\u20AC";
                case PTxCore.CurrencyCode.GBP: return "\u00A3";
            }
            return ((int)currencyCode).ToString(CultureInfo.InvariantCulture) + " ";
        }
    }
}
