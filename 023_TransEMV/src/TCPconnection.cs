/*
 * Runs a request and reply exchange with a host over TCP, optionally inside TLS with a client
 * certificate. Connect must come first: it starts an asynchronous connect, polls until connected,
 * the connect timeout passes or the user closes the display, and then builds m_SendStream,
 * authenticating it through GetCertificate when SSL is on. SendRequest writes a message on that
 * stream and reads the reply in two stages, a fixed-length header and then a body whose length the
 * header gives. Disconnect can first send a closing message with code 101 or 102, and DoDisconnect
 * makes repeated calls do nothing.
 */
using System;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Windows.Forms;
using System.Net.Security;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;

using TransStructures;
using Utils;

namespace TransEMV
{
    public class TCPConnection : TcpClient
    {
        LogInfo LogObj;
        string m_IPAddress = "";
        /// <summary>
        /// Static, so the configuration is read once per process and every connection shares its
        /// timeouts and receive encoding.
        /// </summary>
        static ConfigApp Cnf = new ConfigApp();
        int m_Port;
        int m_ConnectTimeOut;
        /// <summary>
        /// Set by Disconnect once it has closed everything, which turns later Disconnect calls into
        /// no-ops; Connect clears it again.
        /// </summary>
        bool DoDisconnect;
        DisplayProc m_DisplayForm;
        Stream m_SendStream;
        bool m_isSSL;
        /// <summary>
        /// True only after AuthenticateAsClient succeeds, so Disconnect never tries to send its
        /// closing message over an SSL stream that was not authenticated.
        /// </summary>
        bool m_bCertOK;
        /// <summary>
        /// Set by the ReadComplete callback and polled by SendRequest, which clears it before each
        /// BeginRead.
        /// </summary>
        bool m_readComplete;
        string m_Thumb = "";
        /// <summary>
        /// Becomes true once a request other than a closing message has been written; nothing in
        /// this class resets it.
        /// </summary>
        bool bSendOK;

        public TCPConnection(LogInfo logFile, string IPAddress, int PortNum, bool isSSL, string sThumb, DisplayProc displayForm)
        {
            m_IPAddress = IPAddress;
            m_Port = PortNum;
            m_isSSL = isSSL;
            m_Thumb = sThumb;

            m_ConnectTimeOut = Cnf.ConnectTimeOut;

            LogObj = logFile;
            m_DisplayForm = displayForm;
        }

        public bool isSendOK { get { return bSendOK; } }

        public void Connect()
        {
            try
            {
                DoDisconnect = false;
                if (!Connected)
                {
                    Utils.Utils.FileWriteToLog(LogObj, "Connecting ...", false);
                    // The deadline is endTime plus the connect timeout, so with the default 10000
                    // the loop polls every 10 ms for up to 10 seconds while ConnectComplete
                    // finishes the connect on another thread.
                    DateTime endTime = DateTime.Now;
                    BeginConnect(m_IPAddress, m_Port, ConnectComplete, null);

                    while (!Connected && endTime.AddMilliseconds(m_ConnectTimeOut) > DateTime.Now && !m_DisplayForm.isClosedByUser())
                    {
                        System.Threading.Thread.Sleep(10);
                    }
                    // Also reached when the user closed the display before the connection came up.
                    if (!Connected)
                    {
                        throw new CHostException(ConnectError.ConnectFailed, "NOT Connected : " + m_IPAddress + " " + m_Port);
                    }
                }

                // An already connected client skips straight here, so the stream is rebuilt on
                // each Connect call.
                if (m_isSSL)
                {
                    // GetCertificate performs the TLS handshake, so Connect returns only after
                    // authentication or throws a CertificateError.
                    m_SendStream = new SslStream(GetStream(), false, new RemoteCertificateValidationCallback(ValidateServerCertificate), null);
                    GetCertificate();
                }
                else
                {
                    m_SendStream = GetStream();
                }
            }
            catch (CHostException e1)
            {
                throw e1;
            }
            catch (Exception e)
            {
                throw new CHostException(ConnectError.ConnectFailed, "Not Connected " + m_IPAddress + " " + m_Port + ", With Exception :" + e.Message);
            }
        }

        private void ConnectComplete(IAsyncResult res)
        {
            try
            {
                // EndConnect is called only while no disconnect has happened and the socket
                // reports connected; exceptions here are swallowed because Connect decides success
                // by polling Connected.
                if (!DoDisconnect)
                {
                    if (Connected)
                    {
                        Utils.Utils.FileWriteToLog(LogObj, "Connected " + m_IPAddress + " " + m_Port + " " + Cnf.ReceiveTimeOut, false);
                        EndConnect(res);
                    }
                }
            }
            catch { }
        }

        private void ReadComplete(IAsyncResult res)
        {
            m_readComplete = true;
        }

        /// <summary>
        /// A closing message goes out only when asked and the link can still carry it: code 101
        /// when isEnd is true, 102 otherwise, followed by a half-second pause before the socket and
        /// stream are closed. If anything throws, DoDisconnect stays false, so a later call tries
        /// again.
        /// </summary>
        public void Disconnect(bool bSendDisconnectMsg = false, bool isEnd = true, TransEMVMsg baseMsg = null)
        {
            if (DoDisconnect)
                return;

            try
            {
                if (Connected)
                {
                    if (bSendDisconnectMsg)
                    {
                        if (!m_isSSL || m_bCertOK)
                        {
                            TransEMVMsg Request = new TransEMVMsg((isEnd ? 101 : 102), 0);
                            // SendRequest returns straight after writing a 101 or 102, so this
                            // does not wait for a reply.
                            SendRequest(Request);
                            System.Threading.Thread.Sleep(500);
                        }
                    }
                }
                Close();
                if (m_SendStream != null)
                    m_SendStream.Close();
                Utils.Utils.FileWriteToLog(LogObj, "Disconnect", false);
                DoDisconnect = true;
            }
            catch
            {
                Utils.Utils.FileWriteToLog(LogObj, "Disconnect error", true);
            }
        }

        public TransEMVMsg SendRequest(TransEMVMsg RequestMsg)
        {
            // A lost connection is treated as a normal stop, returning null, when the user closed
            // the display; otherwise it is a ConnectFailed error.
            if (!Connected)
            {
                if (m_DisplayForm.isClosedByUser())
                    return null;
                throw new CHostException(ConnectError.ConnectFailed, "Not Connected " + m_IPAddress + " " + m_Port);
            }
            if (RequestMsg == null)
                return null;

            string RequestStr = RequestMsg.ToString();
            Utils.Utils.FileWriteToLog(LogObj, "<SEND>" + RequestStr, false);
            string lgS = RequestMsg.ToLogString();
            if (lgS != "")
                Utils.Utils.FileWriteToLog(LogObj, lgS, true);
            // The message text goes out as UTF-8, followed by the raw BufData bytes when there are
            // any, and one Flush covers both.
            byte[] sendBuffer = System.Text.Encoding.UTF8.GetBytes(RequestStr);

            // Stream IO and disposal errors become SendFailed exceptions, while any other
            // exception is only logged and gives a null reply.
            try
            {
                m_SendStream.Write(sendBuffer, 0, sendBuffer.Length);
                if(RequestMsg.BufData != null)
                {
                    RequestStr = MsgUtils.BufferToLog(RequestMsg, true);
                    if (RequestStr != "")
                        Utils.Utils.FileWriteToLog(LogObj, "<SEND>" + RequestStr, false);
                    m_SendStream.Write(RequestMsg.BufData, 0, RequestMsg.BufData.Length);
                }
                m_SendStream.Flush();
            }
            catch (System.IO.IOException ioE)
            {
                throw new CHostException(ConnectError.SendFailed, "Send Failed - " + ioE.Message);
            }
            catch (ObjectDisposedException stE)
            {
                throw new CHostException(ConnectError.SendFailed, "Send Failed - " + stE.Message);
            }
            catch (Exception e)
            {
                Utils.Utils.FileWriteToLog(LogObj, "Send Failed - " + e.Message, true);
                return null;
            }
            if (RequestMsg.Header.MessageCode == 101 || RequestMsg.Header.MessageCode == 102)
                return null;

            bSendOK = true;
            m_SendStream.ReadTimeout = Cnf.ReceiveTimeOut;

            // Reading starts with a buffer the size of a header. numberOfBytes is the total to
            // reach and bytesReadTotal the bytes gathered so far, and each read fills the buffer
            // from that offset.
            int headerLength = TransHdr.GetLength();
            int numberOfBytes = headerLength;
            bool isHeader = true;
            byte[] messageBuffer = new byte[numberOfBytes];
            string str = "";
            TransHdr RspHeader = null;
            TransEMVMsg Rsp = null;
            int startIndexBody = 0;
            bool isError = false;
            bool readHeaderOK = false;
            int bytesReadTotal = 0;
            int bytesRead = -1;

            try
            {
                // endTime is taken once, so the receive timeout bounds the whole reply across all
                // reads rather than each read; with 30000, header and body together must arrive
                // within about 30 seconds.
                DateTime endTime = DateTime.Now;
                do
                {
                    readHeaderOK = false;
                    try
                    {
                        bytesRead = -1;
                        m_readComplete = false;
                        var asyncReadResults = m_SendStream.BeginRead(messageBuffer, bytesReadTotal, numberOfBytes - bytesReadTotal, ReadComplete, null);
                        // The read completes on another thread. This loop waits for the
                        // ReadComplete flag, the deadline or the user closing the display; if the
                        // flag never comes, no bytes are counted for this pass.
                        while (!m_readComplete && endTime.AddMilliseconds(Cnf.ReceiveTimeOut) > DateTime.Now && !m_DisplayForm.isClosedByUser())
                        {
                            System.Threading.Thread.Sleep(1);
                        }

                        if (m_readComplete)
                        {
                            if (m_SendStream != null && m_SendStream.CanRead)
                            {
                                bytesRead = (int)m_SendStream.EndRead(asyncReadResults);
                            }
                            if (bytesRead != -1)
                                bytesReadTotal = bytesReadTotal + bytesRead;
                        }
                    }
                    catch (System.IO.IOException roleEx)
                    {
                        SocketException socketEx = roleEx.InnerException as SocketException;
                        // Only a socket timeout is tolerated, so the loop keeps waiting until its
                        // own deadline; any other IO failure ends the exchange as ReceiveFailed.
                        if (socketEx == null || socketEx.ErrorCode != 10060) // A connection attempt failed because the connected party did not properly respond after a period of time, or established connection failed because connected host has failed to respond 
                        {
                            throw new CHostException(ConnectError.ReceiveFailed, "Error on read data :" + roleEx.Message);
                        }
                    }
                    catch (ObjectDisposedException odEx)
                    {
                        throw new CHostException(ConnectError.ReceiveFailed, "Error on read data :" + odEx.Message);
                    }
                    catch (Exception e)
                    {
                        Utils.Utils.FileWriteToLog(LogObj, "Error on read data :" + e.Message, true);
                        return null;
                    }

                    if (bytesReadTotal == numberOfBytes)
                    {
                        if (isHeader)
                        {
                            str = Encoding.GetEncoding(Cnf.ReceiveEncoding).GetString(messageBuffer, 0, bytesReadTotal);
                            Utils.Utils.FileWriteToLog(LogObj, "<GET>" + str, false);
                            // A header that does not match the expected format makes the link
                            // close with a 102 message; with isHeader still true, the loop then
                            // breaks and the method returns null.
                            if (TransHdr.IsMatch(str))
                            {
                                RspHeader = new TransHdr(str);
                                // A non-zero error code is remembered, but the body is still read
                                // so the reason can be logged and the reply returned.
                                if (RspHeader.Error != "000000")    // error code
                                    isError = true;
                                // The buffer grows to header plus body, keeping the header bytes
                                // at the front, and the body starts at startIndexBody; for
                                // example, a 50-byte header announcing 120 body bytes gives a
                                // 170-byte buffer with the body at offsets 50 to 169.
                                numberOfBytes += RspHeader.BodyLength;
                                isHeader = false;

                                startIndexBody = bytesReadTotal;
                                byte[] numbytes = new byte[numberOfBytes];
                                Array.Copy(messageBuffer, numbytes, messageBuffer.Length);
                                messageBuffer = new byte[numberOfBytes];
                                Array.Copy(numbytes, messageBuffer, numbytes.Length);

                                readHeaderOK = true;
                            }
                            else
                            {
                                Utils.Utils.FileWriteToLog(LogObj, "Received Header is NOT VALID", true);
                                Disconnect(true, false, RequestMsg);
                            }
                        }
                        // Checked again in the same pass, so a header announcing a zero-length
                        // body completes the reply at once.
                        if (!isHeader && bytesReadTotal == numberOfBytes)    // message body
                        {
                            str = Encoding.GetEncoding(Cnf.ReceiveEncoding).GetString(messageBuffer, startIndexBody, RspHeader.BodyLength);
                            try
                            {
                                // If the body cannot be parsed, Rsp stays null and only the raw
                                // text is logged; the checks below still run.
                                Rsp = new TransEMVMsg(RspHeader, str, messageBuffer, startIndexBody);
                                Utils.Utils.FileWriteToLog(LogObj, "<GET>" + Rsp.ReceiveMessageToLogString(str), false);
                            }
                            catch (Exception)
                            {
                                Utils.Utils.FileWriteToLog(LogObj, "<GET>" + str, false);
                            }

                            // A 102 from the host is accepted whatever its reply id; any other
                            // reply must answer this request's MessageID, or the link is closed
                            // with a 102 and null is returned.
                            if (RspHeader.ReplyID != RequestMsg.Header.MessageID && RspHeader.MessageCode != 102)
                            {
                                Utils.Utils.FileWriteToLog(LogObj, "Wrong reply message id, Request ID:" + RequestMsg.Header.MessageID + ", Response ID:" + RspHeader.ReplyID, true);
                                Disconnect(true, false, RequestMsg);
                                return null;
                            }

                            // The host ended the session, so the socket is closed without sending
                            // a closing message back.
                            if (RspHeader.MessageCode == 102 || RspHeader.MessageCode == 101)
                                Disconnect(false, false, null);

                            // On a header error the link is closed, yet the parsed reply is still
                            // returned so the caller can see it.
                            if (isError)
                            {
                                string reason = "";
                                if (Rsp != null)
                                    reason = ", Reason Code: " + Rsp.HeaderBody.Reason;
                                Utils.Utils.FileWriteToLog(LogObj, "Receive Error: " + RspHeader.Error + reason, true);
                                Disconnect(true, false, RequestMsg);
                            }
                            return Rsp;
                        }
                    }
                    // The loop also stops once the expected bytes are in or the deadline has
                    // passed; readHeaderOK keeps the pass that just read a header from breaking,
                    // so the body gets one more read attempt.
                    if (bytesReadTotal >= numberOfBytes || (!(endTime.AddMilliseconds(Cnf.ReceiveTimeOut) > DateTime.Now) && !readHeaderOK))
                        break; // timeout
                }
                while (!m_DisplayForm.isClosedByUser());
               
                if (m_DisplayForm.isClosedByUser())
                {
                    Disconnect();
                    return null;
                }

                // Anything short of the announced length after the loop is a ReceiveTimeout.
                if (bytesReadTotal < numberOfBytes)
                {
                    throw new CHostException(ConnectError.ReceiveTimeout, "Receive TimeOut");
                }
            }
            catch (CHostException e1)
            {
                throw e1;
            }
            catch (Exception eall)
            {
                Utils.Utils.FileWriteToLog(LogObj, "Send/Receive failed - ERROR: " + eall.Message, true);
            }
            return null;
        }

        /// <summary>
        /// Looks up the client certificate by thumbprint, ignoring case, first in the current
        /// user's personal store and then in the local machine's, taking the first match. It then
        /// performs the TLS client handshake with m_IPAddress as the target host, allowing TLS 1.2
        /// or 1.1 and skipping revocation checks. Every failure, including the not-found case
        /// thrown inside the try, is caught and rethrown as a CertificateError whose message adds
        /// any inner exception text.
        /// </summary>
        private void GetCertificate()
        {
            try
            {
                X509CertificateCollection certsCollection = null;
                X509Certificate2 cert = null;

                X509Store x509Store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                x509Store.Open(OpenFlags.OpenExistingOnly);
                for (int i = 0; i < x509Store.Certificates.Count; i++)
                {
                    if (x509Store.Certificates[i].Thumbprint.ToString().ToUpper().Equals(m_Thumb.ToUpper()))
                    {
                        cert = x509Store.Certificates[i];
                        break;
                    }
                }
                x509Store.Close();

                if (cert == null)
                {
                    x509Store = new X509Store(StoreName.My, StoreLocation.LocalMachine);
                    x509Store.Open(OpenFlags.OpenExistingOnly);
                    for (int i = 0; i < x509Store.Certificates.Count; i++)
                    {
                        if (x509Store.Certificates[i].Thumbprint.ToString().ToUpper().Equals(m_Thumb.ToUpper()))
                        {
                            cert = x509Store.Certificates[i];
                            break;
                        }
                    }
                    x509Store.Close();
                }

                if (cert != null)
                {
                    Utils.Utils.FileWriteToLog(LogObj, "Certificate Found", false);
                    certsCollection = new X509CertificateCollection();
                    certsCollection.Add(cert);

                    ((SslStream)m_SendStream).AuthenticateAsClient(m_IPAddress, certsCollection, SslProtocols.Tls12 | SslProtocols.Tls11, false);
                    Utils.Utils.FileWriteToLog(LogObj, "Certificate Authentication successful", false);
                    m_bCertOK = true;
                }
                else
                {
                    throw new CHostException(ConnectError.CertificateError, "Certificate not found,  ThumbPrint: " + m_Thumb + " Length = " + m_Thumb.Length);
                }
            }
            catch (Exception e)
            {
                string str = "";
                if(e.InnerException != null && !string.IsNullOrEmpty(e.InnerException.Message))
                    str = " *inner exception:" + e.InnerException.Message + "*";

                throw new CHostException(ConnectError.CertificateError, "Certificate Authentication Failed, " + e.Message + str);
            }
        }

        /// <summary>
        /// Accepts the server only when the TLS layer reports no policy errors, so a name mismatch
        /// against m_IPAddress or an untrusted chain fails the handshake.
        /// </summary>
        private static bool ValidateServerCertificate(
              object sender,
              X509Certificate certificate,
              X509Chain chain,
              SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }
    }
}
