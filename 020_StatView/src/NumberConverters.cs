using System;
using System.Windows.Data;

namespace StatView
{
    /// <summary>
    /// Shows a count of transactions; anything that is not an int, as an acquirer missing from a
    /// row, shows empty.
    /// </summary>
    public class intConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is int)
                return ((int)value).ToString();
            return "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Shows a sum as the totals above the grid do, with two decimals.
    /// </summary>
    public class decimalConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is decimal)
                return ((decimal)value).ToString("N2");
            return "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
