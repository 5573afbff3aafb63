//------------------------------------------------------------------------------
// The web-service client for the ITS service (ITSWS.asmx), in the form of a generated proxy.
//------------------------------------------------------------------------------
namespace ELLEDOR.Billing.ITSService {
    
    [System.Web.Services.WebServiceBindingAttribute(Name="ITSWSSoap", Namespace="http://tempuri.org/")]
    public partial class ITSWS : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// This is a document/literal wrapped SOAP call: Invoke sends the arguments as child
        /// elements of the Authenticate request, in the order of the array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Authenticate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ITSReturn Authenticate(string uid, string pwd) {
            object[] results = this.Invoke("Authenticate", new object[] {
                        uid,
                        pwd});
            // A SOAP fault makes Invoke throw, so this cast is reached only when the service gave
            // a response.
            return ((ITSReturn)(results[0]));
        }
        
        /// <summary>
        /// Each call sends uid and pwd again in its request body; nothing in this class keeps a
        /// session between calls.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PutFile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ITSReturn PutFile(string uid, string pwd, string messageType, string encodedFile) {
            // encodedFile goes out as a plain string element, so the caller must encode any file
            // content before passing it in.
            object[] results = this.Invoke("PutFile", new object[] {
                        uid,
                        pwd,
                        messageType,
                        encodedFile});
            return ((ITSReturn)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ITSReturn GetFile(string uid, string pwd, string messageType) {
            object[] results = this.Invoke("GetFile", new object[] {
                        uid,
                        pwd,
                        messageType});
            return ((ITSReturn)(results[0]));
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ITSReturn {
        
        /// <summary>
        /// These are plain backing fields; the XML serializer reads and writes ErrorCode and
        /// Response by property name.
        /// </summary>
        private int errorCodeField;
        
        private string responseField;
        
        public int ErrorCode {
            get {
                return this.errorCodeField;
            }
            set {
                this.errorCodeField = value;
            }
        }
        
        public string Response {
            get {
                return this.responseField;
            }
            set {
                this.responseField = value;
            }
        }
    }
}
