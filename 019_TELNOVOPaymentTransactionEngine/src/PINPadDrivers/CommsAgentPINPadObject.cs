namespace TELNOVO.PaymentTransactionEngine.PINPadDrivers
{
    /// <summary>
    /// A PIN pad reached through the comms agent, which relays the XPI protocol over TCP: the XPI
    /// driver connected to the agent's address instead of the configured port.
    /// </summary>
    internal class CommsAgentPINPadObject : VeriFoneXPI.VeriFoneXPIPINPad
    {
        public CommsAgentPINPadObject(PTxCoreConfig configObj, TagsObject tagsObj)
            : base(AgentConfig(configObj), tagsObj)
        {
        }

        private static PTxCoreConfig AgentConfig(PTxCoreConfig configObj)
        {
            configObj.PINPad.ConnectionType = PTxCore.DeviceConnectionType.TCPIP;
            configObj.PINPad.IPAddress = configObj.CommsAgent.IPAddress;
            configObj.PINPad.IPPort = configObj.CommsAgent.IPPort;
            return configObj;
        }
    }
}
