/*
 * Wraps a single string field, exposed through a plain read-write property.
 */
namespace EmvSimul_WPF
{
    public class ComboBoxItemString
    {
        string valueString;

        public string ValueString
        {
            get { return valueString; }
            set { valueString = value; }
        }
    }
}
