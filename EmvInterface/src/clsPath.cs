namespace EmvInterface
{
    /// <summary>
    /// The folders a request works in: the terminal's working folder and the transaction file.
    /// </summary>
    public class clsPath
    {
        public string workingDirectory { get; set; }
        public string tran { get; set; }

        public clsPath()
        {
            workingDirectory = "";
            tran = "";
        }
    }
}
