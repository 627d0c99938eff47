namespace TransEMV
{
    /// <summary>
    /// Where a host connection failed, carried by CHostException.
    /// </summary>
    public enum ConnectError
    {
        ConnectFailed,
        SendFailed,
        ReceiveFailed,
        ReceiveTimeout,
        CertificateError,
        SessionClosed
    }
}
