namespace ModelData
{
    /// <summary>
    /// The floor limits that a ceiling-table look-up found for a card.
    /// </summary>
    public class clsCeilDetails
    {
        public int uflFloor { get; set; }
        public int refundUflFloor { get; set; }
        public int shekelFloor { get; set; }
        public int refundFloor { get; set; }
        public int clOfflineFloor { get; set; }
        public int debitImmOfflineFloor { get; set; }
        public int stndOrdrFloor { get; set; }
        public int cnpFloor { get; set; }
        public int refundCnpFloor { get; set; }
    }

    /// <summary>
    /// Details shared by the checks of one transaction; the ceiling look-ups only hold it.
    /// </summary>
    public class clsShareDetails
    {
    }
}
