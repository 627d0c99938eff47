namespace EmvInterface
{
    /// <summary>
    /// One column of a row that SqlClass.InsertRow inserts: its name and value.
    /// </summary>
    public class clsTableField
    {
        public string sName { get; set; }
        public string sValue { get; set; }
    }
}
