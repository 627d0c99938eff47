/*
 * Enum of host driver choices; values follow declaration order, so inserting a member shifts every
 * later value.
 */
namespace TELNOVO.PaymentTransactionEngine.HostDrivers
{
    /// <summary>
    /// The host drivers HostObject can load.
    /// </summary>
    public enum PTxCoreHostDriverType
    {
        /// <summary>
        /// NoHost is an alias of None, both zero.
        /// </summary>
        None = 0, NoHost = None,
        ChasePayNet,
        Credorax,
        ElavonEncompass,
        ElavonISO8583,
        GPIEastISO,
        GPIEastText,
        GPIGlobalTransport,
        GlobalPaymentsNorth,
        HeartlandPortico,
        NBSePos,
        ULTLV
    }
}
