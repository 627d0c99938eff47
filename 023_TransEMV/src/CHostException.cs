/*
 * Exception for host connection failures that carries a ConnectError code; GetErrorMsg turns the
 * code into a short bracketed label for display.
 */
using System;

namespace TransEMV
{
    public class CHostException : ApplicationException
    {
        public ConnectError m_ErrorCode;

        public CHostException(ConnectError Error, string Message)
            : base(Message)
        {
            m_ErrorCode = Error;
        }

        /// <summary>
        /// Only four codes have a label; every other code, such as ConnectFailed or ReceiveFailed,
        /// yields an empty string.
        /// </summary>
        public string GetErrorMsg()
        {
            switch (m_ErrorCode)
            {
                case ConnectError.SessionClosed:
                    return "(Session Closed)";
                case ConnectError.ReceiveTimeout:
                    return "(Receive Timeout)";
                case ConnectError.SendFailed:
                    return "(Send Failed)";
                case ConnectError.CertificateError:
                    return "(SSL)";
                default:
                    return "";
            }
        }
    }
}
