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
        VeriFoneXPI,
        // EmvPinpad's driver names; a Caspit pad has no engine driver
        Verifone = VeriFoneXPI, Uicpp791 = UICPP791, ModulaPP = ModularityMP3, Caspit = None
    }
}
