/*
 * Client-side calls to a set of remote SOAP operations, each offered in three shapes over the
 * SoapHttpClientProtocol base: a blocking call, a Begin/End pair for the IAsyncResult pattern, and
 * an event-based Async call that later raises a Completed event. Every shape passes the same
 * operation name and the same ordered argument array, so the base class sends the same wrapped,
 * literal request body whichever shape a caller picks. The event-based shape keeps one
 * SendOrPostCallback field per operation, created on first use, which routes the base class's
 * completion into a private handler that turns it into a typed event argument. Of the operations
 * here, GetVirtualGridXML alone also sends a SOAP header taken from a member of the proxy.
 */
namespace Ixritra.PM.Decision.DWObjects.DWebService {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    public partial class DWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/GetType", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetType(string connect) {
            // Invoke finds the SOAP metadata by the operation name, so this string must match the
            // name of the method that carries the SoapDocumentMethod attribute. Arguments are
            // written into the wrapped request element by position, so the array order must follow
            // the parameter list. A SOAP fault or transport error comes out of this line as an
            // exception, not as a return value.
            object[] results = this.Invoke("GetType", new object[] {
                        connect});
            // results[0] is the deserialized return value, already typed as int from the declared
            // return type, so the cast only unboxes it. This overload takes a string, so the
            // parameterless object.GetType() is not hidden and still returns the runtime Type.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetType(string connect, System.AsyncCallback callback, object asyncState) {
            // Sends the same request without blocking and returns at once. The IAsyncResult must
            // later go to EndGetType to collect the value or the error. asyncState is handed back
            // as IAsyncResult.AsyncState and is never sent to the server.
            return this.BeginInvoke("GetType", new object[] {
                        connect}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndGetType(System.IAsyncResult asyncResult) {
            // EndInvoke rethrows any failure of the request begun by BeginGetType, so errors from
            // the Begin call show up here rather than in the callback.
            object[] results = this.EndInvoke(asyncResult);
            // The value is read by position, as in the blocking call, so both paths give the same
            // int for the same response.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetTypeAsync(string connect) {
            // A null userState leaves the completion with nothing to tell it apart from other
            // pending GetType calls.
            this.GetTypeAsync(connect, null);
        }
        
        /// <remarks/>
        public void GetTypeAsync(string connect, object userState) {
            // The delegate is created on the first event-based call and reused for later ones.
            // Because it wraps a private method, every completion of this operation passes through
            // OnGetTypeOperationCompleted.
            if ((this.GetTypeOperationCompleted == null)) {
                this.GetTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTypeOperationCompleted);
            }
            // InvokeAsync returns at once; the base class posts the completion through the
            // synchronization context current on the calling thread, so in a forms app the
            // Completed event is raised on the UI thread that started the call. userState is also
            // the key that CancelAsync accepts.
            this.InvokeAsync("GetType", new object[] {
                        connect}, this.GetTypeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Takes object because that is the shape SendOrPostCallback requires; the argument is the
        /// completion data the base class passes back to the callback.
        /// </summary>
        private void OnGetTypeOperationCompleted(object arg) {
            // With no subscriber the outcome, including any error, is dropped without notice, so a
            // handler must be attached before GetTypeAsync is called.
            if ((this.GetTypeCompleted != null)) {
                // The cast relies on the argument being the InvokeCompletedEventArgs that
                // InvokeAsync hands to this callback.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The sender is this proxy, so one handler can serve several proxies and tell them
                // apart. Results, Error, Cancelled and UserState are all passed on.
                this.GetTypeCompleted(this, new GetTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/GetUserName", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetUserName(string connect) {
            // A single-argument request of the same shape as GetType, differing in operation name
            // and return type.
            object[] results = this.Invoke("GetUserName", new object[] {
                        connect});
            // A reference cast lets a null result through as null, unlike the int and bool
            // unboxing casts elsewhere in this class, so callers should allow for a null name.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetUserName(string connect, System.AsyncCallback callback, object asyncState) {
            // The IAsyncResult returned here is what EndGetUserName needs; the callback, if given,
            // runs once the response is in.
            return this.BeginInvoke("GetUserName", new object[] {
                        connect}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndGetUserName(System.IAsyncResult asyncResult) {
            // EndInvoke rethrows a failed request here, so a caller that skips this call never
            // sees the error.
            object[] results = this.EndInvoke(asyncResult);
            // Read by position like the blocking form; null passes through this cast without an
            // exception.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetUserNameAsync(string connect) {
            // Delegates to the overload below with a null userState, so completions cannot be told
            // apart by state.
            this.GetUserNameAsync(connect, null);
        }
        
        /// <remarks/>
        public void GetUserNameAsync(string connect, object userState) {
            // Each operation has its own callback field, so a GetUserName completion never raises
            // another operation's Completed event.
            if ((this.GetUserNameOperationCompleted == null)) {
                this.GetUserNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserNameOperationCompleted);
            }
            // Returns before the server answers; the name arrives through GetUserNameCompleted.
            this.InvokeAsync("GetUserName", new object[] {
                        connect}, this.GetUserNameOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the context captured when GetUserNameAsync was called, not on a network thread
        /// chosen by the caller.
        /// </summary>
        private void OnGetUserNameOperationCompleted(object arg) {
            // No subscriber means the name or the error is discarded.
            if ((this.GetUserNameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState go into the typed argument unchanged.
                this.GetUserNameCompleted(this, new GetUserNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/GetWritebackEnabled", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetWritebackEnabled(string connect) {
            // Reads a bool for the given connect value; SetWritebackEnabled below sends a bool
            // under the same leading connect argument.
            object[] results = this.Invoke("GetWritebackEnabled", new object[] {
                        connect});
            // Unboxing a null to bool throws NullReferenceException, so this needs the response to
            // carry the value.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetWritebackEnabled(string connect, System.AsyncCallback callback, object asyncState) {
            // Begins the same read without blocking; pair it with EndGetWritebackEnabled.
            return this.BeginInvoke("GetWritebackEnabled", new object[] {
                        connect}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndGetWritebackEnabled(System.IAsyncResult asyncResult) {
            // Any fault from the request started by BeginGetWritebackEnabled is thrown here.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void GetWritebackEnabledAsync(string connect) {
            // Null userState: fine when only one such call is pending at a time.
            this.GetWritebackEnabledAsync(connect, null);
        }
        
        /// <remarks/>
        public void GetWritebackEnabledAsync(string connect, object userState) {
            // Lazily creates the callback used by every later GetWritebackEnabledAsync call on
            // this proxy.
            if ((this.GetWritebackEnabledOperationCompleted == null)) {
                this.GetWritebackEnabledOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWritebackEnabledOperationCompleted);
            }
            // The bool result is delivered through GetWritebackEnabledCompleted, not returned.
            this.InvokeAsync("GetWritebackEnabled", new object[] {
                        connect}, this.GetWritebackEnabledOperationCompleted, userState);
        }
        
        private void OnGetWritebackEnabledOperationCompleted(object arg) {
            // Without a subscriber the flag and any error are lost.
            if ((this.GetWritebackEnabledCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed argument carries the base class's Results array, where the flag sits
                // at index 0 as in the blocking form.
                this.GetWritebackEnabledCompleted(this, new GetWritebackEnabledCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/SetWritebackEnabled", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetWritebackEnabled(string connect, bool we) {
            // The result array is not read: the void signature means success is shown only by the
            // absence of an exception. we is the second child element, so connect must stay first.
            this.Invoke("SetWritebackEnabled", new object[] {
                        connect,
                        we});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetWritebackEnabled(string connect, bool we, System.AsyncCallback callback, object asyncState) {
            // Returns an IAsyncResult even though no value comes back; EndSetWritebackEnabled is
            // still needed to see a failure.
            return this.BeginInvoke("SetWritebackEnabled", new object[] {
                        connect,
                        we}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndSetWritebackEnabled(System.IAsyncResult asyncResult) {
            // The result array is discarded; this call is there to finish the operation and
            // rethrow any error.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void SetWritebackEnabledAsync(string connect, bool we) {
            // Forwards with a null userState, like the other single-state overloads here.
            this.SetWritebackEnabledAsync(connect, we, null);
        }
        
        /// <remarks/>
        public void SetWritebackEnabledAsync(string connect, bool we, object userState) {
            // Separate callback field from GetWritebackEnabled, so a set and a read in flight at
            // once raise their own events.
            if ((this.SetWritebackEnabledOperationCompleted == null)) {
                this.SetWritebackEnabledOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetWritebackEnabledOperationCompleted);
            }
            // connect and we go out in the same order as the blocking form.
            this.InvokeAsync("SetWritebackEnabled", new object[] {
                        connect,
                        we}, this.SetWritebackEnabledOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the completion posted by the base class for SetWritebackEnabledAsync.
        /// </summary>
        private void OnSetWritebackEnabledOperationCompleted(object arg) {
            if ((this.SetWritebackEnabledCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Uses the plain AsyncCompletedEventArgs since there is no result; subscribers get
                // only Error, Cancelled and UserState, and the Results of invokeArgs are left
                // unused.
                this.SetWritebackEnabledCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/AddLinkFilter", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddLinkFilter(string connect, int LogOp, int FilterOn, int RelOp, string Val) {
            // Five arguments go out in this fixed order. The three ints and Val are sent as given,
            // with no range or null check on the client, so any such rule is enforced, if at all,
            // by the server.
            object[] results = this.Invoke("AddLinkFilter", new object[] {
                        connect,
                        LogOp,
                        FilterOn,
                        RelOp,
                        Val});
            // The int the server returns is unboxed from the first result slot.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAddLinkFilter(string connect, int LogOp, int FilterOn, int RelOp, string Val, System.AsyncCallback callback, object asyncState) {
            // Same five arguments, same order, followed by the callback and state that the base
            // class keeps locally.
            return this.BeginInvoke("AddLinkFilter", new object[] {
                        connect,
                        LogOp,
                        FilterOn,
                        RelOp,
                        Val}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndAddLinkFilter(System.IAsyncResult asyncResult) {
            // Faults from the AddLinkFilter request begun earlier are rethrown here.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void AddLinkFilterAsync(string connect, int LogOp, int FilterOn, int RelOp, string Val) {
            // Forwards all five arguments plus a null userState.
            this.AddLinkFilterAsync(connect, LogOp, FilterOn, RelOp, Val, null);
        }
        
        /// <remarks/>
        public void AddLinkFilterAsync(string connect, int LogOp, int FilterOn, int RelOp, string Val, object userState) {
            // Created once per proxy and shared by every AddLinkFilterAsync call.
            if ((this.AddLinkFilterOperationCompleted == null)) {
                this.AddLinkFilterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddLinkFilterOperationCompleted);
            }
            // The argument array must keep the order of the blocking form, or the server receives
            // the values under the wrong element names.
            this.InvokeAsync("AddLinkFilter", new object[] {
                        connect,
                        LogOp,
                        FilterOn,
                        RelOp,
                        Val}, this.AddLinkFilterOperationCompleted, userState);
        }
        
        private void OnAddLinkFilterOperationCompleted(object arg) {
            // No subscriber: the returned int and any error are dropped.
            if ((this.AddLinkFilterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed argument wraps the base class's results, error, cancel flag and state.
                this.AddLinkFilterCompleted(this, new AddLinkFilterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/ClearLinkFilter", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ClearLinkFilter(string connect) {
            // Takes only connect, matching the single-argument shape of GetLinkFilter below.
            object[] results = this.Invoke("ClearLinkFilter", new object[] {
                        connect});
            // The returned int is unboxed; a missing value would throw rather than yield zero.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginClearLinkFilter(string connect, System.AsyncCallback callback, object asyncState) {
            // Starts ClearLinkFilter without waiting for the server.
            return this.BeginInvoke("ClearLinkFilter", new object[] {
                        connect}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndClearLinkFilter(System.IAsyncResult asyncResult) {
            // Returns the int, or throws the fault from the request.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void ClearLinkFilterAsync(string connect) {
            // Null userState variant.
            this.ClearLinkFilterAsync(connect, null);
        }
        
        /// <remarks/>
        public void ClearLinkFilterAsync(string connect, object userState) {
            // Callback for ClearLinkFilter completions, created on first use.
            if ((this.ClearLinkFilterOperationCompleted == null)) {
                this.ClearLinkFilterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnClearLinkFilterOperationCompleted);
            }
            // The outcome is reported through ClearLinkFilterCompleted.
            this.InvokeAsync("ClearLinkFilter", new object[] {
                        connect}, this.ClearLinkFilterOperationCompleted, userState);
        }
        
        private void OnClearLinkFilterOperationCompleted(object arg) {
            // Skips work entirely when nothing is subscribed.
            if ((this.ClearLinkFilterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the completion data on unchanged in a typed wrapper.
                this.ClearLinkFilterCompleted(this, new ClearLinkFilterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/DoneWithEQLView", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DoneWithEQLView(string connect) {
            // Single connect argument; the int result is read as in the other int operations.
            object[] results = this.Invoke("DoneWithEQLView", new object[] {
                        connect});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDoneWithEQLView(string connect, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form; finish it with EndDoneWithEQLView.
            return this.BeginInvoke("DoneWithEQLView", new object[] {
                        connect}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndDoneWithEQLView(System.IAsyncResult asyncResult) {
            // Rethrows any failure of the request.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void DoneWithEQLViewAsync(string connect) {
            // Forwards with a null userState.
            this.DoneWithEQLViewAsync(connect, null);
        }
        
        /// <remarks/>
        public void DoneWithEQLViewAsync(string connect, object userState) {
            // Lazily built callback, reused across DoneWithEQLViewAsync calls.
            if ((this.DoneWithEQLViewOperationCompleted == null)) {
                this.DoneWithEQLViewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDoneWithEQLViewOperationCompleted);
            }
            // Returns before the server has answered.
            this.InvokeAsync("DoneWithEQLView", new object[] {
                        connect}, this.DoneWithEQLViewOperationCompleted, userState);
        }
        
        private void OnDoneWithEQLViewOperationCompleted(object arg) {
            // No handler means no notice of success or failure.
            if ((this.DoneWithEQLViewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps Results, Error, Cancelled and UserState for subscribers.
                this.DoneWithEQLViewCompleted(this, new DoneWithEQLViewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/Drill", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int Drill(string connect, string Member, int action) {
            // Member and action are passed through untouched; whatever the action codes mean is
            // decided by the server, not checked here.
            object[] results = this.Invoke("Drill", new object[] {
                        connect,
                        Member,
                        action});
            // The int reply is unboxed from results[0].
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDrill(string connect, string Member, int action, System.AsyncCallback callback, object asyncState) {
            // Same three arguments, in the same order, for the non-blocking form.
            return this.BeginInvoke("Drill", new object[] {
                        connect,
                        Member,
                        action}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndDrill(System.IAsyncResult asyncResult) {
            // EndInvoke surfaces any Drill failure here.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void DrillAsync(string connect, string Member, int action) {
            // Forwards connect, Member and action with a null userState.
            this.DrillAsync(connect, Member, action, null);
        }
        
        /// <remarks/>
        public void DrillAsync(string connect, string Member, int action, object userState) {
            // Callback field for Drill completions, created on first use.
            if ((this.DrillOperationCompleted == null)) {
                this.DrillOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDrillOperationCompleted);
            }
            // Keep this order in step with the blocking form; the request is built by position.
            this.InvokeAsync("Drill", new object[] {
                        connect,
                        Member,
                        action}, this.DrillOperationCompleted, userState);
        }
        
        private void OnDrillOperationCompleted(object arg) {
            // The result is dropped when DrillCompleted has no subscriber.
            if ((this.DrillCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Typed wrapper over the base class's completion data.
                this.DrillCompleted(this, new DrillCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/GetLinkFilter", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetLinkFilter(string connect) {
            // Returns a string; like GetUserName, it may come back as null, since the string cast
            // does not throw on null.
            object[] results = this.Invoke("GetLinkFilter", new object[] {
                        connect});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetLinkFilter(string connect, System.AsyncCallback callback, object asyncState) {
            // Begins the read; the string is collected by EndGetLinkFilter.
            return this.BeginInvoke("GetLinkFilter", new object[] {
                        connect}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndGetLinkFilter(System.IAsyncResult asyncResult) {
            // Rethrows any fault, otherwise returns the string, which may be null.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetLinkFilterAsync(string connect) {
            // Forwards with a null userState.
            this.GetLinkFilterAsync(connect, null);
        }
        
        /// <remarks/>
        public void GetLinkFilterAsync(string connect, object userState) {
            // Callback for GetLinkFilter, shared by later calls on this proxy.
            if ((this.GetLinkFilterOperationCompleted == null)) {
                this.GetLinkFilterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLinkFilterOperationCompleted);
            }
            // The string arrives through GetLinkFilterCompleted.
            this.InvokeAsync("GetLinkFilter", new object[] {
                        connect}, this.GetLinkFilterOperationCompleted, userState);
        }
        
        private void OnGetLinkFilterOperationCompleted(object arg) {
            // Nothing is raised when no handler is attached.
            if ((this.GetLinkFilterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the completion data into the typed argument.
                this.GetLinkFilterCompleted(this, new GetLinkFilterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/GetVirtualGridXMLDOM", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetVirtualGridXMLDOM(string connect, int nType, int nID, int nAttrMode, int nNameMode, int nStartRow, int nStartCol, int nEndRow, int nEndCol, bool bRefresh) {
            // Ten arguments in fixed order. The start and end row and column values are sent as
            // given, so nothing here checks that a start is at or before its end or that any value
            // is non-negative.
            object[] results = this.Invoke("GetVirtualGridXMLDOM", new object[] {
                        connect,
                        nType,
                        nID,
                        nAttrMode,
                        nNameMode,
                        nStartRow,
                        nStartCol,
                        nEndRow,
                        nEndCol,
                        bRefresh});
            // The response content comes back as an XmlNode rather than text, so callers can walk
            // it as a DOM without parsing a string.
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetVirtualGridXMLDOM(string connect, int nType, int nID, int nAttrMode, int nNameMode, int nStartRow, int nStartCol, int nEndRow, int nEndCol, bool bRefresh, System.AsyncCallback callback, object asyncState) {
            // The same ten arguments in the same order, then the callback and state.
            return this.BeginInvoke("GetVirtualGridXMLDOM", new object[] {
                        connect,
                        nType,
                        nID,
                        nAttrMode,
                        nNameMode,
                        nStartRow,
                        nStartCol,
                        nEndRow,
                        nEndCol,
                        bRefresh}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Xml.XmlNode EndGetVirtualGridXMLDOM(System.IAsyncResult asyncResult) {
            // Returns the node, or throws the fault from the request.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        /// <remarks/>
        public void GetVirtualGridXMLDOMAsync(string connect, int nType, int nID, int nAttrMode, int nNameMode, int nStartRow, int nStartCol, int nEndRow, int nEndCol, bool bRefresh) {
            // Forwards all ten arguments with a null userState.
            this.GetVirtualGridXMLDOMAsync(connect, nType, nID, nAttrMode, nNameMode, nStartRow, nStartCol, nEndRow, nEndCol, bRefresh, null);
        }
        
        /// <remarks/>
        public void GetVirtualGridXMLDOMAsync(string connect, int nType, int nID, int nAttrMode, int nNameMode, int nStartRow, int nStartCol, int nEndRow, int nEndCol, bool bRefresh, object userState) {
            // Callback created on the first GetVirtualGridXMLDOMAsync call.
            if ((this.GetVirtualGridXMLDOMOperationCompleted == null)) {
                this.GetVirtualGridXMLDOMOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVirtualGridXMLDOMOperationCompleted);
            }
            // Argument order must match the blocking form exactly, since ten similar ints are easy
            // to swap.
            this.InvokeAsync("GetVirtualGridXMLDOM", new object[] {
                        connect,
                        nType,
                        nID,
                        nAttrMode,
                        nNameMode,
                        nStartRow,
                        nStartCol,
                        nEndRow,
                        nEndCol,
                        bRefresh}, this.GetVirtualGridXMLDOMOperationCompleted, userState);
        }
        
        private void OnGetVirtualGridXMLDOMOperationCompleted(object arg) {
            // No subscriber means the node and any error are discarded.
            if ((this.GetVirtualGridXMLDOMCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The XmlNode travels inside the Results array of the typed argument.
                this.GetVirtualGridXMLDOMCompleted(this, new GetVirtualGridXMLDOMCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("CompressionHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/GetVirtualGridXML", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetVirtualGridXML(string connect, int nType, int nID, int nAttrMode, int nNameMode, int nStartRow, int nStartCol, int nEndRow, int nEndCol, bool bRefresh) {
            // The SoapHeader attribute makes the base class send this proxy's
            // CompressionHeaderValue member as a SOAP header with this operation. Because the
            // Begin and Async forms use the same operation name, they send that header too.
            object[] results = this.Invoke("GetVirtualGridXML", new object[] {
                        connect,
                        nType,
                        nID,
                        nAttrMode,
                        nNameMode,
                        nStartRow,
                        nStartCol,
                        nEndRow,
                        nEndCol,
                        bRefresh});
            // Same ten arguments as GetVirtualGridXMLDOM, but the grid comes back as one string,
            // which callers must parse themselves.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetVirtualGridXML(string connect, int nType, int nID, int nAttrMode, int nNameMode, int nStartRow, int nStartCol, int nEndRow, int nEndCol, bool bRefresh, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form; the header from CompressionHeaderValue is read when the request
            // is built.
            return this.BeginInvoke("GetVirtualGridXML", new object[] {
                        connect,
                        nType,
                        nID,
                        nAttrMode,
                        nNameMode,
                        nStartRow,
                        nStartCol,
                        nEndRow,
                        nEndCol,
                        bRefresh}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndGetVirtualGridXML(System.IAsyncResult asyncResult) {
            // Rethrows any failure, otherwise returns the string.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetVirtualGridXMLAsync(string connect, int nType, int nID, int nAttrMode, int nNameMode, int nStartRow, int nStartCol, int nEndRow, int nEndCol, bool bRefresh) {
            // Forwards with a null userState.
            this.GetVirtualGridXMLAsync(connect, nType, nID, nAttrMode, nNameMode, nStartRow, nStartCol, nEndRow, nEndCol, bRefresh, null);
        }
        
        /// <remarks/>
        public void GetVirtualGridXMLAsync(string connect, int nType, int nID, int nAttrMode, int nNameMode, int nStartRow, int nStartCol, int nEndRow, int nEndCol, bool bRefresh, object userState) {
            // Own callback field, kept apart from the DOM variant so their events do not cross.
            if ((this.GetVirtualGridXMLOperationCompleted == null)) {
                this.GetVirtualGridXMLOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVirtualGridXMLOperationCompleted);
            }
            // Order of the ten values must stay the same as the blocking form.
            this.InvokeAsync("GetVirtualGridXML", new object[] {
                        connect,
                        nType,
                        nID,
                        nAttrMode,
                        nNameMode,
                        nStartRow,
                        nStartCol,
                        nEndRow,
                        nEndCol,
                        bRefresh}, this.GetVirtualGridXMLOperationCompleted, userState);
        }
        
        private void OnGetVirtualGridXMLOperationCompleted(object arg) {
            // Without a handler the string and any error are dropped.
            if ((this.GetVirtualGridXMLCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the completion data, with the string at index 0 of Results.
                this.GetVirtualGridXMLCompleted(this, new GetVirtualGridXMLCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/GetVirtualGrid10", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetVirtualGrid10(string connect, int nType, int nID, int nAttrMode, int nNameMode, int nStartRow, int nStartCol, int nEndRow, int nEndCol, bool bRefresh) {
            // Same ten arguments as the other grid calls, returning an XmlNode like
            // GetVirtualGridXMLDOM but without the SOAP header that GetVirtualGridXML sends.
            object[] results = this.Invoke("GetVirtualGrid10", new object[] {
                        connect,
                        nType,
                        nID,
                        nAttrMode,
                        nNameMode,
                        nStartRow,
                        nStartCol,
                        nEndRow,
                        nEndCol,
                        bRefresh});
            // The node is taken by position from the results.
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetVirtualGrid10(string connect, int nType, int nID, int nAttrMode, int nNameMode, int nStartRow, int nStartCol, int nEndRow, int nEndCol, bool bRefresh, System.AsyncCallback callback, object asyncState) {
            // Begins the request; collect the node with EndGetVirtualGrid10.
            return this.BeginInvoke("GetVirtualGrid10", new object[] {
                        connect,
                        nType,
                        nID,
                        nAttrMode,
                        nNameMode,
                        nStartRow,
                        nStartCol,
                        nEndRow,
                        nEndCol,
                        bRefresh}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Xml.XmlNode EndGetVirtualGrid10(System.IAsyncResult asyncResult) {
            // Faults from the request are thrown here.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        /// <remarks/>
        public void GetVirtualGrid10Async(string connect, int nType, int nID, int nAttrMode, int nNameMode, int nStartRow, int nStartCol, int nEndRow, int nEndCol, bool bRefresh) {
            // Forwards all ten arguments with a null userState.
            this.GetVirtualGrid10Async(connect, nType, nID, nAttrMode, nNameMode, nStartRow, nStartCol, nEndRow, nEndCol, bRefresh, null);
        }
        
        /// <remarks/>
        public void GetVirtualGrid10Async(string connect, int nType, int nID, int nAttrMode, int nNameMode, int nStartRow, int nStartCol, int nEndRow, int nEndCol, bool bRefresh, object userState) {
            // Lazily created callback for GetVirtualGrid10 completions.
            if ((this.GetVirtualGrid10OperationCompleted == null)) {
                this.GetVirtualGrid10OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVirtualGrid10OperationCompleted);
            }
            // Keep this order in step with the blocking form.
            this.InvokeAsync("GetVirtualGrid10", new object[] {
                        connect,
                        nType,
                        nID,
                        nAttrMode,
                        nNameMode,
                        nStartRow,
                        nStartCol,
                        nEndRow,
                        nEndCol,
                        bRefresh}, this.GetVirtualGrid10OperationCompleted, userState);
        }
        
        private void OnGetVirtualGrid10OperationCompleted(object arg) {
            // Skips raising when nothing listens.
            if ((this.GetVirtualGrid10Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes results, error, cancel flag and state to the typed argument.
                this.GetVirtualGrid10Completed(this, new GetVirtualGrid10CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/MoveDimension", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int MoveDimension(string connect, string Dimension, int NewPos, int NestLevel, int DimGroup, bool NewDimGroup) {
            // Dimension, the three ints and the bool go out in this order; none are checked on the
            // client, so values such as a negative position reach the server as given.
            object[] results = this.Invoke("MoveDimension", new object[] {
                        connect,
                        Dimension,
                        NewPos,
                        NestLevel,
                        DimGroup,
                        NewDimGroup});
            // The int reply is unboxed from the first result slot.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginMoveDimension(string connect, string Dimension, int NewPos, int NestLevel, int DimGroup, bool NewDimGroup, System.AsyncCallback callback, object asyncState) {
            // The same six arguments for the non-blocking form.
            return this.BeginInvoke("MoveDimension", new object[] {
                        connect,
                        Dimension,
                        NewPos,
                        NestLevel,
                        DimGroup,
                        NewDimGroup}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndMoveDimension(System.IAsyncResult asyncResult) {
            // Rethrows any MoveDimension failure.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void MoveDimensionAsync(string connect, string Dimension, int NewPos, int NestLevel, int DimGroup, bool NewDimGroup) {
            // Forwards with a null userState.
            this.MoveDimensionAsync(connect, Dimension, NewPos, NestLevel, DimGroup, NewDimGroup, null);
        }
        
        /// <remarks/>
        public void MoveDimensionAsync(string connect, string Dimension, int NewPos, int NestLevel, int DimGroup, bool NewDimGroup, object userState) {
            // Callback created on first use and then reused.
            if ((this.MoveDimensionOperationCompleted == null)) {
                this.MoveDimensionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMoveDimensionOperationCompleted);
            }
            // Order must match the blocking form, because NewPos, NestLevel and DimGroup are all
            // ints and a swap would still serialize.
            this.InvokeAsync("MoveDimension", new object[] {
                        connect,
                        Dimension,
                        NewPos,
                        NestLevel,
                        DimGroup,
                        NewDimGroup}, this.MoveDimensionOperationCompleted, userState);
        }
        
        private void OnMoveDimensionOperationCompleted(object arg) {
            // No subscriber: the result and any error are lost.
            if ((this.MoveDimensionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Typed wrapper over the completion data.
                this.MoveDimensionCompleted(this, new MoveDimensionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/RefreshLinkGroups", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RefreshLinkGroups(string connect, bool RefreshLinkData) {
            // connect and the RefreshLinkData flag are sent in that order.
            object[] results = this.Invoke("RefreshLinkGroups", new object[] {
                        connect,
                        RefreshLinkData});
            // The int result is unboxed; a missing value throws.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRefreshLinkGroups(string connect, bool RefreshLinkData, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form with the same two arguments.
            return this.BeginInvoke("RefreshLinkGroups", new object[] {
                        connect,
                        RefreshLinkData}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndRefreshLinkGroups(System.IAsyncResult asyncResult) {
            // Returns the int, or rethrows the failure.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void RefreshLinkGroupsAsync(string connect, bool RefreshLinkData) {
            // Forwards with a null userState.
            this.RefreshLinkGroupsAsync(connect, RefreshLinkData, null);
        }
        
        /// <remarks/>
        public void RefreshLinkGroupsAsync(string connect, bool RefreshLinkData, object userState) {
            // Callback for RefreshLinkGroups, created once per proxy.
            if ((this.RefreshLinkGroupsOperationCompleted == null)) {
                this.RefreshLinkGroupsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRefreshLinkGroupsOperationCompleted);
            }
            // The outcome comes back through RefreshLinkGroupsCompleted.
            this.InvokeAsync("RefreshLinkGroups", new object[] {
                        connect,
                        RefreshLinkData}, this.RefreshLinkGroupsOperationCompleted, userState);
        }
        
        private void OnRefreshLinkGroupsOperationCompleted(object arg) {
            // Nothing is raised without a subscriber.
            if ((this.RefreshLinkGroupsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the completion data on in a typed argument.
                this.RefreshLinkGroupsCompleted(this, new RefreshLinkGroupsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/SaveView", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SaveView(string connect, string ViewInfo) {
            // ViewInfo is sent as a single string element; any structure inside it is not checked
            // here.
            object[] results = this.Invoke("SaveView", new object[] {
                        connect,
                        ViewInfo});
            // The int reply is unboxed from results[0].
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSaveView(string connect, string ViewInfo, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form; finish it with EndSaveView.
            return this.BeginInvoke("SaveView", new object[] {
                        connect,
                        ViewInfo}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndSaveView(System.IAsyncResult asyncResult) {
            // Rethrows any failure of the save request.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void SaveViewAsync(string connect, string ViewInfo) {
            // Forwards with a null userState.
            this.SaveViewAsync(connect, ViewInfo, null);
        }
        
        /// <remarks/>
        public void SaveViewAsync(string connect, string ViewInfo, object userState) {
            // Callback for SaveView, reused by later calls.
            if ((this.SaveViewOperationCompleted == null)) {
                this.SaveViewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveViewOperationCompleted);
            }
            // Returns before the server answers; the result arrives through SaveViewCompleted.
            this.InvokeAsync("SaveView", new object[] {
                        connect,
                        ViewInfo}, this.SaveViewOperationCompleted, userState);
        }
        
        private void OnSaveViewOperationCompleted(object arg) {
            // Without a subscriber, a failed save goes unnoticed.
            if ((this.SaveViewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps Results, Error, Cancelled and UserState for subscribers.
                this.SaveViewCompleted(this, new SaveViewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
