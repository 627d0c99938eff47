using System;
using DAL;


namespace EmvTran
{
    public class GeneralFunction
    {
        /// <summary>
        /// This function checks the correctness of a retailer's number.
        /// The maximum number of digits for a retailer's number is ten.
        /// </summary>
        /// <param name="sRetailer">retailer's number</param>
        /// <returns></returns>
        public static bool checkRetailerNumber(ref string sRetailer)
        {
            int iControlDigit;
            int iTmpRetailerLength;
            bool bResult;

            try
            {
                // A null input throws here and is caught, returning false.
                if (sRetailer.Trim().Equals(""))
                {
                    bResult = false;
                    return bResult;
                }
                iControlDigit = 0;
                // sRetailer is passed by ref, so the caller gets the trimmed and padded value even
                // when false is returned. An all-zero input becomes "0000000".
                sRetailer = sRetailer.TrimStart('0');
                iTmpRetailerLength = sRetailer.Length;
                if (iTmpRetailerLength < 7)
                {
                    sRetailer = sRetailer.PadLeft(7, '0');
                    iTmpRetailerLength = sRetailer.Length;
                }
                switch (iTmpRetailerLength)
                {
                    // A seven-digit number is accepted without a check and becomes ten digits: the
                    // number, "01", then the computed digit.
                    case 7:
                        // es mussen noch einmal zwei zusaetzliche Ziffern dranghaengt werden.
                        sRetailer = sRetailer + "01";
                        iControlDigit = calculateControlDigit(sRetailer);
                        sRetailer = sRetailer + System.Convert.ToString(iControlDigit);
                        bResult = true;
                        return bResult;

                    case 8:
                    case 9:
                        // Length 10 is checked as it is; a longer number is refused.
                        sRetailer = sRetailer.PadLeft(10, '0');
                        break;
                }
                if (iTmpRetailerLength > 10)
                {
                    bResult = false;
                    return bResult;
                }
                // jetzt wird die Pruefziffer berechnet.
                iControlDigit = calculateControlDigit(sRetailer);
                // Es wird die errechnete Pruefziffer mit der 9. im uebergebenen Array vergleichen
                if (!sRetailer.Substring(9, 1).Equals(System.Convert.ToString(iControlDigit)))
                {
                    bResult = false;
                    return bResult;
                }
            }
            catch (Exception)
            {
                bResult = false;
                return bResult;
            }
            return true;
        }
        /// <summary>
        /// This function calculates the control digit for the actual retailer number.
        /// </summary>
        /// <param name="sRetailer">retailer's number</param>
        /// <returns></returns>
        private static int calculateControlDigit(string sRetailer)
        {
            int       iControlDigit = 0;

            try
            {
                int i = 0;                      // adds up all retailer numbers
                int increment = 0;              // needed to calculate with the right digit
                int iStringDigit = 0;           // saves a actual digit as an int
                // Weights are 2 to 6 for the first five digits and 8 to 11 for the next four;
                // weight 7 is skipped. For example, "123456701" gives 2+6+12+20+30+48+63+0+11 =
                // 192, and 192 % 7 = 3.
                for (int a = 0; a < 9; a++)
                {
                    if (a < 5)
                    {
                        increment = a + 2;
                    }
                    else
                    {
                        increment = a + 3;
                    }
                    iStringDigit = System.Convert.ToInt32(sRetailer.Substring(a, 1));
                    i = i + (increment * iStringDigit);
                }
                // The result is always 0 to 6, so a tenth digit of 7, 8 or 9 can never match.
                iControlDigit = i % 7;
            }
            catch (Exception)
            {
                // A non-digit in the first nine characters is passed on to the caller as an error.
                throw;
            }

            return iControlDigit;
        }
    }
}
