namespace TELNOVO.PaymentTransactionEngine.PINPadDrivers
{
    /// <summary>
    /// The PIN pad drivers PINPadObject can create.
    /// </summary>
    public enum PTxCorePINPadDriverType
    {
        None = 0,
        IngenicoCPX,
        IngenicoRBA,
        IngenicoUIA,
        ModularityMP3,
        UICPP791,
        VeriFoneCXPI,
        VeriFoneXPI
    }
}
