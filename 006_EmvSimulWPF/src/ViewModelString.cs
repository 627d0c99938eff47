namespace EmvSimul_WPF
{
    /// <summary>
    /// The window's string view model; the form binds no string lists yet.
    /// </summary>
    public class ViewModelString
    {
    }
}
