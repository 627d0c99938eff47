/*
 * WPF value converters that turn coded transaction fields into display text by parsing each code
 * to an integer and looking it up in the AshEMVCodes lists. tranTypeConverter reads the
 * transaction type and MTI from a whole clsISO object and adds the MTI description in front when
 * the message is a cancellation; the other two take a single string code. Conversion runs one way
 * only, and every ConvertBack throws.
 */
using System;
using System.Windows.Data;
using System.Windows;
using TransStructures;
using EmvTran;
using ModelInsideData;
using Model;
using TransDAL;
using Utils;


namespace StatView
{
    public class tranTypeConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string retStr = "";
            string mti = "";
            string tranTypestr = "";
            CodeAndDescription mtiEntry;
            CodeAndDescription tranTypeEntry;
            // Only an exact clsISO instance is accepted; a subclass fails the GetType check and
            // yields an empty string.
            if ((value == null) || (value.GetType() != typeof(clsISO)))
            {
                return "";
            }
            
            int tranTp = -1;
            int iMTI = -1;




            tranTypestr = ((clsISO)value).tranType_03.value;
            mti = ((clsISO)value).mti_00.value;
            // An MTI that cannot be parsed does not stop conversion; only a transaction type that
            // cannot be parsed does.
            if (!int.TryParse(mti, out iMTI))
            {
                iMTI = -1;
            }

            if (!int.TryParse( tranTypestr, out tranTp))
            {
                return "";
            }

            // For a cancellation, the MTI description comes first, giving "<cancel text> ל-<type
            // text>"; if the type code is not found, only that prefix is returned.
            if (iMTI == (int)MTICodes.Canceled)
            {
                mtiEntry = AshEMVCodes.MTI.Find(objmti => objmti.Code == iMTI);
                if ((mtiEntry != null)&& (iMTI == (int)MTICodes.Canceled))
                {
                    retStr = mtiEntry.Description + @" ל-";
                }
            }

            tranTypeEntry = AshEMVCodes.TranTypes.Find(objtranTp => objtranTp.Code == tranTp);
            if (tranTypeEntry != null)
            {
                return retStr + tranTypeEntry.Description;
            }
            return retStr;
        }
          

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }


    public class creditTermsConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {

            CodeAndDescription retData;
            if (value == null)
            {
                return "";
            }

            int tranTp = -1;
            // The bound value must be a string; for any other non-null type the cast throws.
            if (!int.TryParse(((string)value),out tranTp))
            {
                return "";
            }

            // Unknown or unparsable codes give an empty string here, unlike CurrencyConverter.
            retData = AshEMVCodes.CreditTerms.Find(objtranTp => objtranTp.Code == tranTp);
            if (retData != null)
            {
                return retData.Description;
            }

            return "";
        }


        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

    }

    public class CurrencyConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {

            CodeAndDescription retData;
            if (value == null)
            {
                return "";
            }

            int tranTp = -1;
            if (!int.TryParse(((string)value), out tranTp))
            {
                // A code that cannot be parsed, or is not in the list, is returned unchanged, so
                // the raw code is shown instead of a blank.
                return value;
            }

            retData = AshEMVCodes.CurrencyList.Find(objtranTp => objtranTp.Code == tranTp);
            if (retData != null)
            {
                return retData.Description;
            }

            return value;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
