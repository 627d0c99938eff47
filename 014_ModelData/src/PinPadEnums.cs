namespace ModelData
{
    /// <summary>
    /// How the card data reached the terminal (EmvPinpad's clsPinPad; the same names as on the
    /// web-service wire).
    /// </summary>
    public enum ResorceTransferCard
    {
        DEFAULT_VALUE,
        PIN_PAD,
        TYPING,
    }

    /// <summary>
    /// The card brands whose field 55 differs (EmvPinpad's buildField55).
    /// </summary>
    public enum Brand
    {
        SB,
        VISA,
    }
}
