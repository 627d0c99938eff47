using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

namespace EmvInterface
{
    /// <summary>
    /// The client of the terminal web service's AshGenXML call: the request XML in, the answer
    /// XML out, over SOAP to the given address.
    /// </summary>
    [WebServiceBinding(Name = "EmvRequestSoap", Namespace = "http://shva.co.il/xmlwebservices/")]
    public class EmvRequestWeb : SoapHttpClientProtocol
    {
        public EmvRequestWeb(string sUrl)
        {
            Url = sUrl;
            Timeout = 600000;
        }

        [SoapDocumentMethod("http://shva.co.il/xmlwebservices/AshGenXML", RequestNamespace = "http://shva.co.il/xmlwebservices/", ResponseNamespace = "http://shva.co.il/xmlwebservices/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int AshGenXML(string MerchantNumber, string UserName, string Password, string xmlStr, out string xmlOutStr)
        {
            object[] results = Invoke("AshGenXML", new object[] { MerchantNumber, UserName, Password, xmlStr });
            xmlOutStr = (string)results[1];
            return (int)results[0];
        }
    }
}
