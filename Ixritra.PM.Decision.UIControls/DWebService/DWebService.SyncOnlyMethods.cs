/*
 * Adds web methods to the DWebService SOAP client that each take the view's connect string first,
 * as DWServerWrapper builds it, and pass it on with their other arguments. Each calls Invoke with
 * the operation name and an object array in parameter order, then casts results[0] to the return
 * type; the setters drop the result. They cover the dimension controller and chart styles, the
 * description, specific-list and header queries, editing locks and the choice of the current view.
 */
namespace Ixritra.PM.Decision.UIControls.DWebService {
    
    
    public partial class DWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Read by the getter of DWServerWrapper.DimControllerStyle; SetDimControllerStyle below
        /// serves its setter, and both send the same connect string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/GetDimControllerStyle", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetDimControllerStyle(string connect) {
            // Invoke finds this proxy method by the name given here and takes the action and
            // namespaces from its SoapDocumentMethod attribute, so the string must match the
            // method's own name.
            object[] results = this.Invoke("GetDimControllerStyle", new object[] {
                        connect});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/SetDimControllerStyle", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetDimControllerStyle(string connect, string dcs) {
            // The returned array is ignored, so a setter reports failure only by a SoapException,
            // which the wrapper rethrows as the exception the fault carries, or by a WebException,
            // which becomes a CommunicationException.
            this.Invoke("SetDimControllerStyle", new object[] {
                        connect,
                        dcs});
        }
        
        /// <summary>
        /// Pairs with SetChartStyle below in the same get/set shape as the dimension controller
        /// style, behind the wrapper's ChartStyle property.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/GetChartStyle", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetChartStyle(string connect) {
            object[] results = this.Invoke("GetChartStyle", new object[] {
                        connect});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/SetChartStyle", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetChartStyle(string connect, string cs) {
            this.Invoke("SetChartStyle", new object[] {
                        connect,
                        cs});
        }
        
        /// <summary>
        /// The wrapper's Description property has only a getter and forwards to this call.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/GetDescription", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetDescription(string connect) {
            object[] results = this.Invoke("GetDescription", new object[] {
                        connect});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/IsSpecificListEnabled", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsSpecificListEnabled(string connect, int Position) {
            // The array order is the order the server operation reads its parameters: connect
            // first, then Position.
            object[] results = this.Invoke("IsSpecificListEnabled", new object[] {
                        connect,
                        Position});
            // The unboxing cast needs results[0] to be a boxed bool; any other type throws
            // InvalidCastException.
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/ResetMemberOrder", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ResetMemberOrder(string connect) {
            // The wrapper returns this bool to its caller unchecked, unlike the SetCurrent*View
            // results below, so false does not raise an exception there.
            object[] results = this.Invoke("ResetMemberOrder", new object[] {
                        connect});
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/IsHeaderInSpecificList", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsHeaderInSpecificList(string connect, int Position, int headerIndex, int NestLevel) {
            // Position, headerIndex and NestLevel follow the connect string in that order;
            // swapping two of these ints would still compile and serialize.
            object[] results = this.Invoke("IsHeaderInSpecificList", new object[] {
                        connect,
                        Position,
                        headerIndex,
                        NestLevel});
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The int status goes back to the wrapper's caller as is; the wrapper runs no CheckStatus
        /// on it, so a negative value does not throw there.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/LockForEditing", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int LockForEditing(string connect, string ComputerName) {
            object[] results = this.Invoke("LockForEditing", new object[] {
                        connect,
                        ComputerName});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Same shape as LockForEditing, and its result also reaches the caller unchecked.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/UnlockForEditing", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UnlockForEditing(string connect, string ComputerName) {
            object[] results = this.Invoke("UnlockForEditing", new object[] {
                        connect,
                        ComputerName});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// DWServerWrapper runs CheckResult on this bool: false makes it read the server's last
        /// error code and string and throw DWServerException, and only on true does it rebuild its
        /// connect string around ViewName. The call itself still sends the connect string of the
        /// previous view.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/SetCurrentPrivateView", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetCurrentPrivateView(string Connect, string ViewName) {
            object[] results = this.Invoke("SetCurrentPrivateView", new object[] {
                        Connect,
                        ViewName});
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Same contract as SetCurrentPrivateView: a false result throws in the wrapper and leaves
        /// its current view unchanged.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/SetCurrentTRView", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetCurrentTRView(string Connect, string ViewName) {
            object[] results = this.Invoke("SetCurrentTRView", new object[] {
                        Connect,
                        ViewName});
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Same again for a local view; the wrapper keeps the previous view and connect string when
        /// this returns false.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/SetCurrentLocalView", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetCurrentLocalView(string Connect, string ViewName) {
            object[] results = this.Invoke("SetCurrentLocalView", new object[] {
                        Connect,
                        ViewName});
            return ((bool)(results[0]));
        }
    }
}
