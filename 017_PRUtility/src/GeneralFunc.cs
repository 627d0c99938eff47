/*
 * Validates or completes a retailer number string. The public check normalises the digits in place
 * through its ref argument. It then relies on the private routine, which derives a check digit
 * from the first nine characters.
 */
using System;

namespace PRUtility
{
    public class GeneralFunc
    {
        /// <summary>
        /// Weights the first nine digits by 2 to 6 for positions 0 to 4 and by 8 to 11 for
        /// positions 5 to 8, sums the products and keeps the remainder mod 7, so a result is 0 to
        /// 6. Example: "123456701" gives 2+6+12+20+30+48+63+0+11 = 192, and 192 % 7 = 3. A
        /// non-digit or a string shorter than nine characters throws inside the loop and yields 0.
        /// </summary>
        private static int calculateControlDigit(String sRetailer)
        {
            int iRetVal = 0;
            try
            {
                int iSum = 0;
                int iDigit = 0;
                int iMulti = 0;
                for (int i = 0; i < 9; i++)
                {
                    if (i < 5)
                        iDigit = i + 2;
                    else
                        iDigit = i + 3;

                    iMulti = Convert.ToInt32(sRetailer.Substring(i, 1));
                    iSum += iDigit * iMulti;
                }
                iRetVal = iSum % 7;

            }
            catch (Exception)
            {
                return 0;
            }
            return iRetVal;
        }
        /// <summary>
        /// Leading zeros are stripped and the number is padded back to seven digits if shorter. The
        /// ref string is rewritten even when false is returned. A null argument throws inside the
        /// try and gives false.
        /// </summary>
        public static bool checkRetailerNumber(ref String sRetailer)
        {
            try
            {
                if (sRetailer.Trim().Equals(""))
                    return false;
                int iControlDigit = 0;
                sRetailer = sRetailer.TrimStart(new Char[] { '0' });
                int storeLen = sRetailer.Length;
                if (storeLen < 7)
                {
                    sRetailer = sRetailer.PadLeft(7, '0');
                    storeLen = sRetailer.Length;
                }

                switch (storeLen)
                {
                    // Seven digits are completed rather than checked: "01" and then the computed
                    // digit are appended, so "1234567" becomes "1234567013" and the call returns
                    // true.
                    case 7:
                        sRetailer += "01";
                        iControlDigit = calculateControlDigit(sRetailer);
                        sRetailer += iControlDigit;
                        return true;
                    // 8 or 9 significant digits are taken as already containing the control digit
                    // and are zero-padded to 10 before checking. Longer input is refused.
                    case 8:
                    case 9:
                        sRetailer = sRetailer.PadLeft(10, '0');
                        break;
                }
                if (storeLen > 10)
                    return false;

                // Ten-character input, whether padded above or given as is, passes only when its
                // tenth character equals the digit derived from its first nine.
                iControlDigit = calculateControlDigit(sRetailer);
                if (!sRetailer.Substring(9, 1).Equals(Convert.ToString(iControlDigit)))
                    return false;

            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }


    }
}
