/*
 * Adds two web methods to the DWebService SOAP client that take no connect string, plus a check on
 * a service URL. Each web method packs its arguments into an object array for Invoke, in the order
 * the server operation expects, and casts the entries of the returned array back to their types.
 */
namespace Ixritra.PM.Decision.UIControls.DWebService {
    
    
    public partial class DWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The authenticated user goes in; the warehouse user and password embedded for that
        /// user come back as the two out values, in that order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/GetDWCredentials", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void GetDWCredentials(string authUser, out string dwUser, out string dwPassword) {
            object[] results = this.Invoke("GetDWCredentials", new object[] {
                        authUser});
            // The two out values arrive as results[0] and results[1]; DWServerWrapper passes its
            // own locals here because a lambda cannot capture its out parameters.
            dwUser = ((string)(results[0]));
            dwPassword = ((string)(results[1]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/GetEngineRequest", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetEngineRequest(string engineCode, string cultureCode, NameValue[] parameters) {
            object[] results = this.Invoke("GetEngineRequest", new object[] {
                        engineCode,
                        cultureCode,
                        parameters});
            return ((string)(results[0]));
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            // Null or empty gives false before the Uri constructor, which would throw on either.
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            // A non-empty string that is not a valid absolute URI still throws UriFormatException
            // here.
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
