using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Ixritra.PM.Decision.UIControls.DWebService
{
    public partial class DWebService : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        /// <summary>
        /// The first argument is sent as the SOAPAction header, and the two namespaces set the XML
        /// namespace of the request and response wrapper elements. All three must match what the
        /// service publishes, or the server will not route or read the call. With Literal use and
        /// Wrapped style, the arguments travel as child elements of one element named after the
        /// operation, so renaming a parameter below renames the element sent.
        /// </summary>
        [SoapDocumentMethodAttribute("http://dorveren.com/WebServices/GetAccessCount", RequestNamespace = "http://dorveren.com/WebServices/", ResponseNamespace = "http://dorveren.com/WebServices/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int GetAccessCount(string connect)
        {
            // Invoke finds this method by the name string and reads the attribute above from it,
            // so the string must stay equal to the C# method name. The array must hold the
            // arguments in declared parameter order. The call blocks until the response arrives or
            // Timeout elapses, and a SOAP fault comes back as a SoapException thrown here.
            object[] results = this.Invoke("GetAccessCount", new object[] {
                        connect});
            // Slot 0 holds the return value. The serializer has already read it as an int, because
            // it maps the response from this method's declared return type.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Sends the same request without blocking and returns at once. The result, or any fault,
        /// is seen only by passing the returned IAsyncResult to EndGetAccessCount.
        /// </summary>
        public System.IAsyncResult BeginGetAccessCount(string connect, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetAccessCount", new object[] {
                        connect}, callback, asyncState);
        }
        
        /// <summary>
        /// Takes the IAsyncResult from BeginGetAccessCount. It blocks while the call is still
        /// running and rethrows any exception the request produced.
        /// </summary>
        public int EndGetAccessCount(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// With a null userState, this call cannot be told apart from another pending one by its
        /// state object, either in CancelAsync or in the completed event.
        /// </summary>
        public void GetAccessCountAsync(string connect)
        {
            this.GetAccessCountAsync(connect, null);
        }

        /// <summary>
        /// The callback delegate is built on first use and kept in the field, so later calls share
        /// one instance. InvokeAsync captures the current synchronization context. The completion
        /// is therefore posted back to the thread that started the call when that thread has one,
        /// such as a UI thread, and handlers may touch controls there.
        /// </summary>
        public void GetAccessCountAsync(string connect, object userState)
        {
            // Only the first call of this method creates the delegate. Later calls reuse it.
            if ((this.GetAccessCountOperationCompleted == null))
            {
                this.GetAccessCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAccessCountOperationCompleted);
            }
            // The operation name string must match the method carrying the SOAP attribute, as in
            // the synchronous call.
            this.InvokeAsync("GetAccessCount", new object[] {
                        connect}, this.GetAccessCountOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the context captured by InvokeAsync. With no handler attached to
        /// GetAccessCountCompleted, the outcome of the call, including any error, is dropped
        /// without notice.
        /// </summary>
        private void OnGetAccessCountOperationCompleted(object arg)
        {
            if ((this.GetAccessCountCompleted != null))
            {
                // The base class always hands over an InvokeCompletedEventArgs here. Results,
                // Error and Cancelled are passed on together so a handler can check Error before
                // it reads the value.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAccessCountCompleted(this, new GetAccessCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The same SOAPAction and namespace rules as GetAccessCount apply; here the response
        /// carries a string.
        /// </summary>
        [SoapDocumentMethodAttribute("http://dorveren.com/WebServices/GetDatasourceProp", RequestNamespace = "http://dorveren.com/WebServices/", ResponseNamespace = "http://dorveren.com/WebServices/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetDatasourceProp(string connect)
        {
            object[] results = this.Invoke("GetDatasourceProp", new object[] {
                        connect});
            // The cast keeps a null result as null rather than failing, so callers must allow for
            // a null string.
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginGetDatasourceProp(string connect, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetDatasourceProp", new object[] {
                        connect}, callback, asyncState);
        }
        
        public string EndGetDatasourceProp(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void GetDatasourcePropAsync(string connect)
        {
            this.GetDatasourcePropAsync(connect, null);
        }

        public void GetDatasourcePropAsync(string connect, object userState)
        {
            // Lazy creation, so every GetDatasourceProp call after the first shares one delegate.
            if ((this.GetDatasourcePropOperationCompleted == null))
            {
                this.GetDatasourcePropOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDatasourcePropOperationCompleted);
            }
            this.InvokeAsync("GetDatasourceProp", new object[] {
                        connect}, this.GetDatasourcePropOperationCompleted, userState);
        }
        
        private void OnGetDatasourcePropOperationCompleted(object arg)
        {
            if ((this.GetDatasourcePropCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDatasourcePropCompleted(this, new GetDatasourcePropCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns nothing, so only the request and any fault matter. A fault still throws
        /// SoapException from Invoke.
        /// </summary>
        [SoapDocumentMethodAttribute("http://dorveren.com/WebServices/SetDatasourceProp", RequestNamespace = "http://dorveren.com/WebServices/", ResponseNamespace = "http://dorveren.com/WebServices/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void SetDatasourceProp(string connect, string ds)
        {
            // Values are serialized by position under the parameter names, so connect must come
            // before ds. Swapping them in the array would send each value under the other
            // element's name.
            object[] results = this.Invoke("SetDatasourceProp", new object[] {
                        connect,
                        ds});
        }
        
        public System.IAsyncResult BeginSetDatasourceProp(string connect, string ds, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("SetDatasourceProp", new object[] {
                        connect,
                        ds}, callback, asyncState);
        }
        
        /// <summary>
        /// Still has to be called after BeginSetDatasourceProp even though no value comes back,
        /// since it is the only place a fault from that call surfaces.
        /// </summary>
        public void EndSetDatasourceProp(System.IAsyncResult asyncResult)
        {
            this.EndInvoke(asyncResult);
        }
        
        public void SetDatasourcePropAsync(string connect, string ds)
        {
            this.SetDatasourcePropAsync(connect, ds, null);
        }

        public void SetDatasourcePropAsync(string connect, string ds, object userState)
        {
            // The same lazy setup; the callback field is shared by all SetDatasourceProp calls on
            // this proxy.
            if ((this.SetDatasourcePropOperationCompleted == null))
            {
                this.SetDatasourcePropOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetDatasourcePropOperationCompleted);
            }
            this.InvokeAsync("SetDatasourceProp", new object[] {
                        connect,
                        ds}, this.SetDatasourcePropOperationCompleted, userState);
        }
        
        private void OnSetDatasourcePropOperationCompleted(object arg)
        {
            if ((this.SetDatasourcePropCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A void operation has no result, so the plain AsyncCompletedEventArgs is raised
                // with only Error, Cancelled and UserState.
                this.SetDatasourcePropCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This is its own round trip to the service. The code it returns comes from the server,
        /// not from any exception raised on this client.
        /// </summary>
        [SoapDocumentMethodAttribute("http://dorveren.com/WebServices/GetLastErrorCode", RequestNamespace = "http://dorveren.com/WebServices/", ResponseNamespace = "http://dorveren.com/WebServices/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int GetLastErrorCode(string connect)
        {
            // The answer is not tied to any earlier call on this proxy object; the request carries
            // only connect.
            object[] results = this.Invoke("GetLastErrorCode", new object[] {
                        connect});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginGetLastErrorCode(string connect, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetLastErrorCode", new object[] {
                        connect}, callback, asyncState);
        }
        
        public int EndGetLastErrorCode(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void GetLastErrorCodeAsync(string connect)
        {
            this.GetLastErrorCodeAsync(connect, null);
        }

        public void GetLastErrorCodeAsync(string connect, object userState)
        {
            if ((this.GetLastErrorCodeOperationCompleted == null))
            {
                this.GetLastErrorCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLastErrorCodeOperationCompleted);
            }
            this.InvokeAsync("GetLastErrorCode", new object[] {
                        connect}, this.GetLastErrorCodeOperationCompleted, userState);
        }
        
        private void OnGetLastErrorCodeOperationCompleted(object arg)
        {
            if ((this.GetLastErrorCodeCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLastErrorCodeCompleted(this, new GetLastErrorCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This is a separate request from GetLastErrorCode. Reading the code and then the text
        /// takes two round trips, and each reflects the server's state at its own moment.
        /// </summary>
        [SoapDocumentMethodAttribute("http://dorveren.com/WebServices/GetLastErrorString", RequestNamespace = "http://dorveren.com/WebServices/", ResponseNamespace = "http://dorveren.com/WebServices/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetLastErrorString(string connect)
        {
            object[] results = this.Invoke("GetLastErrorString", new object[] {
                        connect});
            // A null string passes through the cast unchanged, so callers must handle a null
            // message.
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginGetLastErrorString(string connect, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetLastErrorString", new object[] {
                        connect}, callback, asyncState);
        }
        
        public string EndGetLastErrorString(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void GetLastErrorStringAsync(string connect)
        {
            this.GetLastErrorStringAsync(connect, null);
        }

        public void GetLastErrorStringAsync(string connect, object userState)
        {
            // The delegate is created once per proxy and reused for every GetLastErrorString
            // request.
            if ((this.GetLastErrorStringOperationCompleted == null))
            {
                this.GetLastErrorStringOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLastErrorStringOperationCompleted);
            }
            this.InvokeAsync("GetLastErrorString", new object[] {
                        connect}, this.GetLastErrorStringOperationCompleted, userState);
        }
        
        private void OnGetLastErrorStringOperationCompleted(object arg)
        {
            if ((this.GetLastErrorStringCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLastErrorStringCompleted(this, new GetLastErrorStringCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorveren.com/WebServices/GetLinkMode", RequestNamespace = "http://dorveren.com/WebServices/", ResponseNamespace = "http://dorveren.com/WebServices/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int GetLinkMode(string connect)
        {
            object[] results = this.Invoke("GetLinkMode", new object[] {
                        connect});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginGetLinkMode(string connect, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetLinkMode", new object[] {
                        connect}, callback, asyncState);
        }
        
        public int EndGetLinkMode(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void GetLinkModeAsync(string connect)
        {
            this.GetLinkModeAsync(connect, null);
        }

        public void GetLinkModeAsync(string connect, object userState)
        {
            // The delegate is created once per proxy and reused for every GetLinkMode request.
            if ((this.GetLinkModeOperationCompleted == null))
            {
                this.GetLinkModeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLinkModeOperationCompleted);
            }
            this.InvokeAsync("GetLinkMode", new object[] {
                        connect}, this.GetLinkModeOperationCompleted, userState);
        }
        
        private void OnGetLinkModeOperationCompleted(object arg)
        {
            if ((this.GetLinkModeCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLinkModeCompleted(this, new GetLinkModeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The int is sent as given. No range check is made on this side, so any limits on lm are
        /// left to the server.
        /// </summary>
        [SoapDocumentMethodAttribute("http://dorveren.com/WebServices/SetLinkMode", RequestNamespace = "http://dorveren.com/WebServices/", ResponseNamespace = "http://dorveren.com/WebServices/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void SetLinkMode(string connect, int lm)
        {
            // The order connect, lm must match the parameter order, because values are matched to
            // element names by position.
            object[] results = this.Invoke("SetLinkMode", new object[] {
                        connect,
                        lm});
        }
        
        public System.IAsyncResult BeginSetLinkMode(string connect, int lm, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("SetLinkMode", new object[] {
                        connect,
                        lm}, callback, asyncState);
        }
        
        public void EndSetLinkMode(System.IAsyncResult asyncResult)
        {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Passes a null userState, as the other single-argument Async overloads do.
        /// </summary>
        public void SetLinkModeAsync(string connect, int lm)
        {
            this.SetLinkModeAsync(connect, lm, null);
        }

        /// <summary>
        /// Same lazy, shared callback as the other Async methods. The completion event rises on the
        /// caller's synchronization context.
        /// </summary>
        public void SetLinkModeAsync(string connect, int lm, object userState)
        {
            if ((this.SetLinkModeOperationCompleted == null))
            {
                this.SetLinkModeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetLinkModeOperationCompleted);
            }
            this.InvokeAsync("SetLinkMode", new object[] {
                        connect,
                        lm}, this.SetLinkModeOperationCompleted, userState);
        }
        
        private void OnSetLinkModeOperationCompleted(object arg)
        {
            if ((this.SetLinkModeCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A set operation gives no value back, so the event carries only error,
                // cancellation and state.
                this.SetLinkModeCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorveren.com/WebServices/GetName", RequestNamespace = "http://dorveren.com/WebServices/", ResponseNamespace = "http://dorveren.com/WebServices/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetName(string connect)
        {
            // The result is the string the server returns; it may be null after the cast.
            object[] results = this.Invoke("GetName", new object[] {
                        connect});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginGetName(string connect, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetName", new object[] {
                        connect}, callback, asyncState);
        }
        
        public string EndGetName(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void GetNameAsync(string connect)
        {
            this.GetNameAsync(connect, null);
        }

        public void GetNameAsync(string connect, object userState)
        {
            // The delegate is created once per proxy and reused for every GetName request.
            if ((this.GetNameOperationCompleted == null))
            {
                this.GetNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNameOperationCompleted);
            }
            this.InvokeAsync("GetName", new object[] {
                        connect}, this.GetNameOperationCompleted, userState);
        }
        
        private void OnGetNameOperationCompleted(object arg)
        {
            if ((this.GetNameCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNameCompleted(this, new GetNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The name travels in an element named n, taken from the parameter name, so renaming the
        /// parameter changes the request.
        /// </summary>
        [SoapDocumentMethodAttribute("http://dorveren.com/WebServices/SetName", RequestNamespace = "http://dorveren.com/WebServices/", ResponseNamespace = "http://dorveren.com/WebServices/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void SetName(string connect, string n)
        {
            // The order connect, n must stay aligned with the parameter list.
            object[] results = this.Invoke("SetName", new object[] {
                        connect,
                        n});
        }
        
        public System.IAsyncResult BeginSetName(string connect, string n, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("SetName", new object[] {
                        connect,
                        n}, callback, asyncState);
        }
        
        /// <summary>
        /// The only place a fault from BeginSetName surfaces, even though nothing is returned.
        /// </summary>
        public void EndSetName(System.IAsyncResult asyncResult)
        {
            this.EndInvoke(asyncResult);
        }
        
        public void SetNameAsync(string connect, string n)
        {
            this.SetNameAsync(connect, n, null);
        }

        public void SetNameAsync(string connect, string n, object userState)
        {
            // The delegate is created once per proxy and reused for every SetName request.
            if ((this.SetNameOperationCompleted == null))
            {
                this.SetNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetNameOperationCompleted);
            }
            this.InvokeAsync("SetName", new object[] {
                        connect,
                        n}, this.SetNameOperationCompleted, userState);
        }
        
        private void OnSetNameOperationCompleted(object arg)
        {
            if ((this.SetNameCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetNameCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The int arrives already typed by the serializer, and is returned without any client-side
        /// interpretation.
        /// </summary>
        [SoapDocumentMethodAttribute("http://dorveren.com/WebServices/GetOmitMissing", RequestNamespace = "http://dorveren.com/WebServices/", ResponseNamespace = "http://dorveren.com/WebServices/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int GetOmitMissing(string connect)
        {
            object[] results = this.Invoke("GetOmitMissing", new object[] {
                        connect});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginGetOmitMissing(string connect, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetOmitMissing", new object[] {
                        connect}, callback, asyncState);
        }
        
        public int EndGetOmitMissing(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void GetOmitMissingAsync(string connect)
        {
            this.GetOmitMissingAsync(connect, null);
        }

        public void GetOmitMissingAsync(string connect, object userState)
        {
            // The delegate is created once per proxy and reused for every GetOmitMissing request.
            if ((this.GetOmitMissingOperationCompleted == null))
            {
                this.GetOmitMissingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetOmitMissingOperationCompleted);
            }
            this.InvokeAsync("GetOmitMissing", new object[] {
                        connect}, this.GetOmitMissingOperationCompleted, userState);
        }
        
        private void OnGetOmitMissingOperationCompleted(object arg)
        {
            if ((this.GetOmitMissingCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOmitMissingCompleted(this, new GetOmitMissingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Any int om is sent unchanged. No range is checked here.
        /// </summary>
        [SoapDocumentMethodAttribute("http://dorveren.com/WebServices/SetOmitMissing", RequestNamespace = "http://dorveren.com/WebServices/", ResponseNamespace = "http://dorveren.com/WebServices/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void SetOmitMissing(string connect, int om)
        {
            // The argument order must follow the parameter order connect, om.
            object[] results = this.Invoke("SetOmitMissing", new object[] {
                        connect,
                        om});
        }
        
        public System.IAsyncResult BeginSetOmitMissing(string connect, int om, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("SetOmitMissing", new object[] {
                        connect,
                        om}, callback, asyncState);
        }
        
        public void EndSetOmitMissing(System.IAsyncResult asyncResult)
        {
            this.EndInvoke(asyncResult);
        }
        
        public void SetOmitMissingAsync(string connect, int om)
        {
            this.SetOmitMissingAsync(connect, om, null);
        }

        public void SetOmitMissingAsync(string connect, int om, object userState)
        {
            // The delegate is created once per proxy and reused for every SetOmitMissing request.
            if ((this.SetOmitMissingOperationCompleted == null))
            {
                this.SetOmitMissingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetOmitMissingOperationCompleted);
            }
            this.InvokeAsync("SetOmitMissing", new object[] {
                        connect,
                        om}, this.SetOmitMissingOperationCompleted, userState);
        }
        
        private void OnSetOmitMissingOperationCompleted(object arg)
        {
            if ((this.SetOmitMissingCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetOmitMissingCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Each call is a fresh request. A value read here can be outdated by the time it is used
        /// if another client changes it.
        /// </summary>
        [SoapDocumentMethodAttribute("http://dorveren.com/WebServices/GetRefreshState", RequestNamespace = "http://dorveren.com/WebServices/", ResponseNamespace = "http://dorveren.com/WebServices/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int GetRefreshState(string connect)
        {
            object[] results = this.Invoke("GetRefreshState", new object[] {
                        connect});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginGetRefreshState(string connect, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetRefreshState", new object[] {
                        connect}, callback, asyncState);
        }
        
        public int EndGetRefreshState(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void GetRefreshStateAsync(string connect)
        {
            this.GetRefreshStateAsync(connect, null);
        }

        public void GetRefreshStateAsync(string connect, object userState)
        {
            // The delegate is created once per proxy and reused for every GetRefreshState request.
            if ((this.GetRefreshStateOperationCompleted == null))
            {
                this.GetRefreshStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRefreshStateOperationCompleted);
            }
            this.InvokeAsync("GetRefreshState", new object[] {
                        connect}, this.GetRefreshStateOperationCompleted, userState);
        }
        
        private void OnGetRefreshStateOperationCompleted(object arg)
        {
            if ((this.GetRefreshStateCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRefreshStateCompleted(this, new GetRefreshStateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// rs is sent as given, with no check on this side.
        /// </summary>
        [SoapDocumentMethodAttribute("http://dorveren.com/WebServices/SetRefreshState", RequestNamespace = "http://dorveren.com/WebServices/", ResponseNamespace = "http://dorveren.com/WebServices/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void SetRefreshState(string connect, int rs)
        {
            // The argument order must follow the parameter order connect, rs.
            object[] results = this.Invoke("SetRefreshState", new object[] {
                        connect,
                        rs});
        }
        
        public System.IAsyncResult BeginSetRefreshState(string connect, int rs, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("SetRefreshState", new object[] {
                        connect,
                        rs}, callback, asyncState);
        }
        
        public void EndSetRefreshState(System.IAsyncResult asyncResult)
        {
            this.EndInvoke(asyncResult);
        }
        
        public void SetRefreshStateAsync(string connect, int rs)
        {
            this.SetRefreshStateAsync(connect, rs, null);
        }

        public void SetRefreshStateAsync(string connect, int rs, object userState)
        {
            // The delegate is created once per proxy and reused for every SetRefreshState request.
            if ((this.SetRefreshStateOperationCompleted == null))
            {
                this.SetRefreshStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetRefreshStateOperationCompleted);
            }
            this.InvokeAsync("SetRefreshState", new object[] {
                        connect,
                        rs}, this.SetRefreshStateOperationCompleted, userState);
        }
        
        private void OnSetRefreshStateOperationCompleted(object arg)
        {
            if ((this.SetRefreshStateCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetRefreshStateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns the server's int as is. Callers decide what each value means.
        /// </summary>
        [SoapDocumentMethodAttribute("http://dorveren.com/WebServices/GetSortDirection", RequestNamespace = "http://dorveren.com/WebServices/", ResponseNamespace = "http://dorveren.com/WebServices/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int GetSortDirection(string connect)
        {
            object[] results = this.Invoke("GetSortDirection", new object[] {
                        connect});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginGetSortDirection(string connect, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetSortDirection", new object[] {
                        connect}, callback, asyncState);
        }
        
        public int EndGetSortDirection(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void GetSortDirectionAsync(string connect)
        {
            this.GetSortDirectionAsync(connect, null);
        }

        public void GetSortDirectionAsync(string connect, object userState)
        {
            // The delegate is created once per proxy and reused for every GetSortDirection
            // request.
            if ((this.GetSortDirectionOperationCompleted == null))
            {
                this.GetSortDirectionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSortDirectionOperationCompleted);
            }
            this.InvokeAsync("GetSortDirection", new object[] {
                        connect}, this.GetSortDirectionOperationCompleted, userState);
        }
        
        private void OnGetSortDirectionOperationCompleted(object arg)
        {
            if ((this.GetSortDirectionCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSortDirectionCompleted(this, new GetSortDirectionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// sd is forwarded without any range check.
        /// </summary>
        [SoapDocumentMethodAttribute("http://dorveren.com/WebServices/SetSortDirection", RequestNamespace = "http://dorveren.com/WebServices/", ResponseNamespace = "http://dorveren.com/WebServices/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void SetSortDirection(string connect, int sd)
        {
            // The argument order must follow the parameter order connect, sd.
            object[] results = this.Invoke("SetSortDirection", new object[] {
                        connect,
                        sd});
        }
        
        public System.IAsyncResult BeginSetSortDirection(string connect, int sd, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("SetSortDirection", new object[] {
                        connect,
                        sd}, callback, asyncState);
        }
        
        public void EndSetSortDirection(System.IAsyncResult asyncResult)
        {
            this.EndInvoke(asyncResult);
        }
        
        public void SetSortDirectionAsync(string connect, int sd)
        {
            this.SetSortDirectionAsync(connect, sd, null);
        }

        public void SetSortDirectionAsync(string connect, int sd, object userState)
        {
            // The delegate is created once per proxy and reused for every SetSortDirection
            // request.
            if ((this.SetSortDirectionOperationCompleted == null))
            {
                this.SetSortDirectionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetSortDirectionOperationCompleted);
            }
            this.InvokeAsync("SetSortDirection", new object[] {
                        connect,
                        sd}, this.SetSortDirectionOperationCompleted, userState);
        }
        
        private void OnSetSortDirectionOperationCompleted(object arg)
        {
            if ((this.SetSortDirectionCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetSortDirectionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns the server's int as is, with the same wrapper and namespace rules as the other
        /// getters.
        /// </summary>
        [SoapDocumentMethodAttribute("http://dorveren.com/WebServices/GetSortMode", RequestNamespace = "http://dorveren.com/WebServices/", ResponseNamespace = "http://dorveren.com/WebServices/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int GetSortMode(string connect)
        {
            object[] results = this.Invoke("GetSortMode", new object[] {
                        connect});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginGetSortMode(string connect, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetSortMode", new object[] {
                        connect}, callback, asyncState);
        }
        
        public int EndGetSortMode(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void GetSortModeAsync(string connect)
        {
            this.GetSortModeAsync(connect, null);
        }

        public void GetSortModeAsync(string connect, object userState)
        {
            // The delegate is created once per proxy and reused for every GetSortMode request.
            if ((this.GetSortModeOperationCompleted == null))
            {
                this.GetSortModeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSortModeOperationCompleted);
            }
            this.InvokeAsync("GetSortMode", new object[] {
                        connect}, this.GetSortModeOperationCompleted, userState);
        }
        
        private void OnGetSortModeOperationCompleted(object arg)
        {
            if ((this.GetSortModeCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSortModeCompleted(this, new GetSortModeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// sm is sent unchanged, and any limits are enforced only by the server.
        /// </summary>
        [SoapDocumentMethodAttribute("http://dorveren.com/WebServices/SetSortMode", RequestNamespace = "http://dorveren.com/WebServices/", ResponseNamespace = "http://dorveren.com/WebServices/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void SetSortMode(string connect, int sm)
        {
            // A synchronous call: it blocks until the reply or Timeout, and a fault throws
            // SoapException here. The argument order must follow the parameters connect, sm.
            object[] results = this.Invoke("SetSortMode", new object[] {
                        connect,
                        sm});
        }
    }
}
