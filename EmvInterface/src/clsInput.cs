namespace EmvInterface
{
    /// <summary>
    /// A request as the caller hands it in: the request XML.
    /// </summary>
    public class clsInput
    {
        public string xmlStr { get; set; }
    }
}
