/*
 * Client-side SOAP calls for sort mode, alternate hierarchy support, type, user name, the
 * writeback flag, link filters, drill, view release and virtual grid retrieval, all sent through
 * the SoapHttpClientProtocol base class. Each synchronous method passes the operation name and an
 * object array of its arguments, in declaration order, to Invoke, then unboxes element 0 of the
 * returned array as its result. Begin/End pairs follow the IAsyncResult pattern: Begin sends the
 * same name and array, and End must receive that IAsyncResult to get the value or the exception.
 * The ...Async methods follow the event pattern: each lazily creates one SendOrPostCallback per
 * operation, keeps it in a field shared by all calls on this instance, and passes it to
 * InvokeAsync. The matching On...Completed method then turns the InvokeCompletedEventArgs into
 * that operation's Completed event. Every operation takes the connect string as its first argument
 * and forwards it unchanged.
 */
namespace Ixritra.PM.Decision.UIControls.DWebService {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class DWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public System.IAsyncResult BeginSetSortMode(string connect, int sm, System.AsyncCallback callback, object asyncState) {
            // BeginInvoke resolves the SetSortMode operation's SOAP metadata by this name,
            // serializes connect and sm in that order, and starts the request without blocking.
            // The returned IAsyncResult must later be passed to EndSetSortMode, and callback runs
            // when the response arrives.
            return this.BeginInvoke("SetSortMode", new object[] {
                        connect,
                        sm}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndSetSortMode(System.IAsyncResult asyncResult) {
            // The operation returns no value, but EndInvoke is still required: it waits for
            // completion if needed and rethrows any SOAP fault or transport exception raised
            // during the request.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void SetSortModeAsync(string connect, int sm) {
            // Forwards with a null user state. Callers that start several overlapping SetSortMode
            // requests use the other overload to tell the completions apart.
            this.SetSortModeAsync(connect, sm, null);
        }
        
        /// <remarks/>
        public void SetSortModeAsync(string connect, int sm, object userState) {
            // The callback delegate is built on the first event-style call and kept in the field,
            // so later calls on this instance reuse the same delegate instead of allocating a new
            // one each time.
            if ((this.SetSortModeOperationCompleted == null)) {
                this.SetSortModeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetSortModeOperationCompleted);
            }
            // InvokeAsync captures the caller's synchronization context, so the completion
            // callback is posted back to it (for example a UI thread) rather than run directly on
            // a worker thread. The method returns before the request finishes.
            this.InvokeAsync("SetSortMode", new object[] {
                        connect,
                        sm}, this.SetSortModeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs as the completion callback for each SetSortModeAsync call. arg is the
        /// InvokeCompletedEventArgs that the base class built from the finished request.
        /// </summary>
        private void OnSetSortModeOperationCompleted(object arg) {
            // With no subscriber, the outcome, including any Error, is dropped silently. Subscribe
            // to SetSortModeCompleted before calling SetSortModeAsync if failures must be
            // observed.
            if ((this.SetSortModeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // SetSortMode has no return value, so the plain AsyncCompletedEventArgs carries
                // only the error, the cancellation flag and the caller's user state.
                this.SetSortModeCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/GetSupportsAlternateHierarchies", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetSupportsAlternateHierarchies(string connect) {
            // Invoke blocks until the response arrives. In wrapped literal style the request
            // element holds connect as its only child, and a SOAP fault surfaces here as a thrown
            // exception rather than as a return value.
            object[] results = this.Invoke("GetSupportsAlternateHierarchies", new object[] {
                        connect});
            // Element 0 of the result array holds the deserialized return value, which is unboxed
            // to bool and returned unchanged.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetSupportsAlternateHierarchies(string connect, System.AsyncCallback callback, object asyncState) {
            // Uses the same operation name and argument array as the synchronous call, so both
            // paths send an identical request.
            return this.BeginInvoke("GetSupportsAlternateHierarchies", new object[] {
                        connect}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndGetSupportsAlternateHierarchies(System.IAsyncResult asyncResult) {
            // Waits for the request started by BeginGetSupportsAlternateHierarchies to finish,
            // then reads the bool from element 0 as the synchronous call does. Pass the
            // IAsyncResult returned by that same Begin call.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void GetSupportsAlternateHierarchiesAsync(string connect) {
            // Shorthand that forwards null as the user state.
            this.GetSupportsAlternateHierarchiesAsync(connect, null);
        }
        
        /// <remarks/>
        public void GetSupportsAlternateHierarchiesAsync(string connect, object userState) {
            // The delegate is created once here and shared by all later
            // GetSupportsAlternateHierarchiesAsync calls on this instance.
            if ((this.GetSupportsAlternateHierarchiesOperationCompleted == null)) {
                this.GetSupportsAlternateHierarchiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSupportsAlternateHierarchiesOperationCompleted);
            }
            // userState is carried through unchanged and comes back as UserState on the completed
            // event.
            this.InvokeAsync("GetSupportsAlternateHierarchies", new object[] {
                        connect}, this.GetSupportsAlternateHierarchiesOperationCompleted, userState);
        }
        
        private void OnGetSupportsAlternateHierarchiesOperationCompleted(object arg) {
            // When nothing is subscribed, the result and any error from this call are discarded.
            if ((this.GetSupportsAlternateHierarchiesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Unlike the handlers for void operations, this one passes invokeArgs.Results into
                // the typed event args, which is how the returned bool reaches the subscriber.
                this.GetSupportsAlternateHierarchiesCompleted(this, new GetSupportsAlternateHierarchiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/GetType", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetType(string connect) {
            // Named GetType but taking a string, this method overloads object.GetType() rather
            // than replacing it. Calls with no argument still reach the runtime type lookup.
            object[] results = this.Invoke("GetType", new object[] {
                        connect});
            // The int is returned as received. Its meaning is defined by the remote service and is
            // not interpreted here.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetType(string connect, System.AsyncCallback callback, object asyncState) {
            // Starts the GetType request without blocking. The int is obtained later by passing
            // the returned IAsyncResult to EndGetType.
            return this.BeginInvoke("GetType", new object[] {
                        connect}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndGetType(System.IAsyncResult asyncResult) {
            // Rethrows any error from the request, then unboxes the int from element 0.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetTypeAsync(string connect) {
            // Forwards null as the user state.
            this.GetTypeAsync(connect, null);
        }
        
        /// <remarks/>
        public void GetTypeAsync(string connect, object userState) {
            // The shared completion delegate for GetType is created lazily on first use.
            if ((this.GetTypeOperationCompleted == null)) {
                this.GetTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTypeOperationCompleted);
            }
            // GetTypeAsync returns immediately, and the int result arrives only through
            // GetTypeCompleted.
            this.InvokeAsync("GetType", new object[] {
                        connect}, this.GetTypeOperationCompleted, userState);
        }
        
        private void OnGetTypeOperationCompleted(object arg) {
            // Without a GetTypeCompleted subscriber, the completed call produces no visible
            // effect.
            if ((this.GetTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The Results array is handed to the typed event args so a subscriber can read the
                // returned int along with Error and Cancelled.
                this.GetTypeCompleted(this, new GetTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/GetUserName", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetUserName(string connect) {
            // Sends connect and returns the remote string.
            object[] results = this.Invoke("GetUserName", new object[] {
                        connect});
            // The cast to string passes a null element 0 through as null, so callers should allow
            // for a null user name.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetUserName(string connect, System.AsyncCallback callback, object asyncState) {
            // Starts GetUserName asynchronously. Pair it with EndGetUserName on the same
            // IAsyncResult.
            return this.BeginInvoke("GetUserName", new object[] {
                        connect}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndGetUserName(System.IAsyncResult asyncResult) {
            // Completes the call started by BeginGetUserName, rethrowing its error if any, and
            // returns element 0 as a string, which may be null.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetUserNameAsync(string connect) {
            // Forwards null as the user state.
            this.GetUserNameAsync(connect, null);
        }
        
        /// <remarks/>
        public void GetUserNameAsync(string connect, object userState) {
            // Lazily creates the shared GetUserName completion delegate.
            if ((this.GetUserNameOperationCompleted == null)) {
                this.GetUserNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserNameOperationCompleted);
            }
            // The request runs in the background, and its string result is delivered through
            // GetUserNameCompleted.
            this.InvokeAsync("GetUserName", new object[] {
                        connect}, this.GetUserNameOperationCompleted, userState);
        }
        
        private void OnGetUserNameOperationCompleted(object arg) {
            // No subscriber means the name and any error are discarded.
            if ((this.GetUserNameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the results array so the typed args can expose the returned string.
                this.GetUserNameCompleted(this, new GetUserNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/GetWritebackEnabled", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetWritebackEnabled(string connect) {
            // Reads the remote writeback flag for the given connect string.
            object[] results = this.Invoke("GetWritebackEnabled", new object[] {
                        connect});
            // Unboxes the bool from element 0 of the response.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetWritebackEnabled(string connect, System.AsyncCallback callback, object asyncState) {
            // Starts the GetWritebackEnabled request. The flag is returned by
            // EndGetWritebackEnabled.
            return this.BeginInvoke("GetWritebackEnabled", new object[] {
                        connect}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndGetWritebackEnabled(System.IAsyncResult asyncResult) {
            // Rethrows any request error, then returns the unboxed bool.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void GetWritebackEnabledAsync(string connect) {
            // Forwards null as the user state.
            this.GetWritebackEnabledAsync(connect, null);
        }
        
        /// <remarks/>
        public void GetWritebackEnabledAsync(string connect, object userState) {
            // The GetWritebackEnabled completion delegate is created once and reused.
            if ((this.GetWritebackEnabledOperationCompleted == null)) {
                this.GetWritebackEnabledOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWritebackEnabledOperationCompleted);
            }
            // Returns immediately, and the flag is delivered through GetWritebackEnabledCompleted.
            this.InvokeAsync("GetWritebackEnabled", new object[] {
                        connect}, this.GetWritebackEnabledOperationCompleted, userState);
        }
        
        private void OnGetWritebackEnabledOperationCompleted(object arg) {
            if ((this.GetWritebackEnabledCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args receive Results so the subscriber can read the flag.
                this.GetWritebackEnabledCompleted(this, new GetWritebackEnabledCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/SetWritebackEnabled", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetWritebackEnabled(string connect, bool we) {
            // Invoke's result array is ignored because SetWritebackEnabled has no return value. we
            // is serialized as the second child element after connect, and faults still propagate
            // as exceptions.
            this.Invoke("SetWritebackEnabled", new object[] {
                        connect,
                        we});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetWritebackEnabled(string connect, bool we, System.AsyncCallback callback, object asyncState) {
            // Sends connect and we in the same order as the synchronous call.
            return this.BeginInvoke("SetWritebackEnabled", new object[] {
                        connect,
                        we}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndSetWritebackEnabled(System.IAsyncResult asyncResult) {
            // Must still be called to observe failure, since this is where any exception from the
            // request is rethrown.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void SetWritebackEnabledAsync(string connect, bool we) {
            // Forwards null as the user state.
            this.SetWritebackEnabledAsync(connect, we, null);
        }
        
        /// <remarks/>
        public void SetWritebackEnabledAsync(string connect, bool we, object userState) {
            // Lazily creates the shared SetWritebackEnabled completion delegate.
            if ((this.SetWritebackEnabledOperationCompleted == null)) {
                this.SetWritebackEnabledOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetWritebackEnabledOperationCompleted);
            }
            // The flag change is sent in the background, and its completion is reported through
            // SetWritebackEnabledCompleted.
            this.InvokeAsync("SetWritebackEnabled", new object[] {
                        connect,
                        we}, this.SetWritebackEnabledOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs for every completed SetWritebackEnabledAsync call.
        /// </summary>
        private void OnSetWritebackEnabledOperationCompleted(object arg) {
            if ((this.SetWritebackEnabledCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only the error, the cancellation flag and the user state are reported, because
                // the operation has no result.
                this.SetWritebackEnabledCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/AddLinkFilter", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddLinkFilter(string connect, int LogOp, int FilterOn, int RelOp, string Val) {
            // Arguments are sent in declaration order: connect, LogOp, FilterOn, RelOp, Val. That
            // order must match this method's parameters, because the serializer maps array
            // positions to parameters. None of the int codes or Val is checked before sending.
            object[] results = this.Invoke("AddLinkFilter", new object[] {
                        connect,
                        LogOp,
                        FilterOn,
                        RelOp,
                        Val});
            // The int reply is returned uninterpreted, and its meaning rests with the service.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAddLinkFilter(string connect, int LogOp, int FilterOn, int RelOp, string Val, System.AsyncCallback callback, object asyncState) {
            // Starts AddLinkFilter with the same five arguments in the same order.
            return this.BeginInvoke("AddLinkFilter", new object[] {
                        connect,
                        LogOp,
                        FilterOn,
                        RelOp,
                        Val}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndAddLinkFilter(System.IAsyncResult asyncResult) {
            // Rethrows any request error, then unboxes the int from element 0.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void AddLinkFilterAsync(string connect, int LogOp, int FilterOn, int RelOp, string Val) {
            // Forwards null as the user state. Adding several filters concurrently needs distinct
            // user states to match the completions.
            this.AddLinkFilterAsync(connect, LogOp, FilterOn, RelOp, Val, null);
        }
        
        /// <remarks/>
        public void AddLinkFilterAsync(string connect, int LogOp, int FilterOn, int RelOp, string Val, object userState) {
            // The AddLinkFilter completion delegate is created once and shared by later calls.
            if ((this.AddLinkFilterOperationCompleted == null)) {
                this.AddLinkFilterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddLinkFilterOperationCompleted);
            }
            // Arguments are in the same order as the synchronous call, and the int result arrives
            // through AddLinkFilterCompleted.
            this.InvokeAsync("AddLinkFilter", new object[] {
                        connect,
                        LogOp,
                        FilterOn,
                        RelOp,
                        Val}, this.AddLinkFilterOperationCompleted, userState);
        }
        
        private void OnAddLinkFilterOperationCompleted(object arg) {
            // Without a subscriber, the returned int and any error are discarded.
            if ((this.AddLinkFilterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes Results so the typed args can expose the int reply.
                this.AddLinkFilterCompleted(this, new AddLinkFilterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/ClearLinkFilter", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ClearLinkFilter(string connect) {
            // Takes only connect, unlike AddLinkFilter, so on the client side nothing beyond that
            // string identifies what is cleared.
            object[] results = this.Invoke("ClearLinkFilter", new object[] {
                        connect});
            // Returns the int reply unchanged.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginClearLinkFilter(string connect, System.AsyncCallback callback, object asyncState) {
            // Starts ClearLinkFilter. Finish it with EndClearLinkFilter.
            return this.BeginInvoke("ClearLinkFilter", new object[] {
                        connect}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndClearLinkFilter(System.IAsyncResult asyncResult) {
            // Rethrows any error, then unboxes the int from element 0.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void ClearLinkFilterAsync(string connect) {
            // Forwards null as the user state.
            this.ClearLinkFilterAsync(connect, null);
        }
        
        /// <remarks/>
        public void ClearLinkFilterAsync(string connect, object userState) {
            // Lazily creates the shared ClearLinkFilter completion delegate.
            if ((this.ClearLinkFilterOperationCompleted == null)) {
                this.ClearLinkFilterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnClearLinkFilterOperationCompleted);
            }
            // Runs in the background, and the int reply is delivered through
            // ClearLinkFilterCompleted.
            this.InvokeAsync("ClearLinkFilter", new object[] {
                        connect}, this.ClearLinkFilterOperationCompleted, userState);
        }
        
        private void OnClearLinkFilterOperationCompleted(object arg) {
            if ((this.ClearLinkFilterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results are passed on so the subscriber can read the int reply.
                this.ClearLinkFilterCompleted(this, new ClearLinkFilterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/DoneWithEQLView", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DoneWithEQLView(string connect) {
            // Sends only connect to DoneWithEQLView and returns its int reply.
            object[] results = this.Invoke("DoneWithEQLView", new object[] {
                        connect});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDoneWithEQLView(string connect, System.AsyncCallback callback, object asyncState) {
            // Starts DoneWithEQLView without blocking.
            return this.BeginInvoke("DoneWithEQLView", new object[] {
                        connect}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndDoneWithEQLView(System.IAsyncResult asyncResult) {
            // Rethrows any error from the request, then returns the unboxed int.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void DoneWithEQLViewAsync(string connect) {
            // Forwards null as the user state.
            this.DoneWithEQLViewAsync(connect, null);
        }
        
        /// <remarks/>
        public void DoneWithEQLViewAsync(string connect, object userState) {
            // The DoneWithEQLView completion delegate is created once per instance.
            if ((this.DoneWithEQLViewOperationCompleted == null)) {
                this.DoneWithEQLViewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDoneWithEQLViewOperationCompleted);
            }
            // Returns immediately, and the reply comes back through DoneWithEQLViewCompleted.
            this.InvokeAsync("DoneWithEQLView", new object[] {
                        connect}, this.DoneWithEQLViewOperationCompleted, userState);
        }
        
        private void OnDoneWithEQLViewOperationCompleted(object arg) {
            if ((this.DoneWithEQLViewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args receive Results so the int reply reaches the subscriber.
                this.DoneWithEQLViewCompleted(this, new DoneWithEQLViewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/Drill", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int Drill(string connect, string Member, int action) {
            // Member and action are forwarded as received. No range check is made on action and no
            // null check on Member before serialization.
            object[] results = this.Invoke("Drill", new object[] {
                        connect,
                        Member,
                        action});
            // Returns the int reply unchanged.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDrill(string connect, string Member, int action, System.AsyncCallback callback, object asyncState) {
            // Starts Drill with connect, Member and action in that order.
            return this.BeginInvoke("Drill", new object[] {
                        connect,
                        Member,
                        action}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndDrill(System.IAsyncResult asyncResult) {
            // Rethrows any request error, then unboxes the int from element 0.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void DrillAsync(string connect, string Member, int action) {
            // Forwards null as the user state.
            this.DrillAsync(connect, Member, action, null);
        }
        
        /// <remarks/>
        public void DrillAsync(string connect, string Member, int action, object userState) {
            // Lazily creates the shared Drill completion delegate.
            if ((this.DrillOperationCompleted == null)) {
                this.DrillOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDrillOperationCompleted);
            }
            // Argument order matches the synchronous Drill, and the result arrives through
            // DrillCompleted.
            this.InvokeAsync("Drill", new object[] {
                        connect,
                        Member,
                        action}, this.DrillOperationCompleted, userState);
        }
        
        private void OnDrillOperationCompleted(object arg) {
            if ((this.DrillCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes Results so the typed args can expose the int reply.
                this.DrillCompleted(this, new DrillCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/GetLinkFilter", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetLinkFilter(string connect) {
            // Requests the current link filter as a string for the given connect string.
            object[] results = this.Invoke("GetLinkFilter", new object[] {
                        connect});
            // A null element 0 passes through the cast as null.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetLinkFilter(string connect, System.AsyncCallback callback, object asyncState) {
            // Starts GetLinkFilter asynchronously.
            return this.BeginInvoke("GetLinkFilter", new object[] {
                        connect}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndGetLinkFilter(System.IAsyncResult asyncResult) {
            // Completes the Begin call, rethrowing its error if any, and returns the string from
            // element 0.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetLinkFilterAsync(string connect) {
            // Forwards null as the user state.
            this.GetLinkFilterAsync(connect, null);
        }
        
        /// <remarks/>
        public void GetLinkFilterAsync(string connect, object userState) {
            // The GetLinkFilter completion delegate is created once and reused.
            if ((this.GetLinkFilterOperationCompleted == null)) {
                this.GetLinkFilterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLinkFilterOperationCompleted);
            }
            // The string result is delivered through GetLinkFilterCompleted.
            this.InvokeAsync("GetLinkFilter", new object[] {
                        connect}, this.GetLinkFilterOperationCompleted, userState);
        }
        
        private void OnGetLinkFilterOperationCompleted(object arg) {
            if ((this.GetLinkFilterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args receive Results so the subscriber can read the filter string.
                this.GetLinkFilterCompleted(this, new GetLinkFilterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/GetVirtualGridXMLDOM", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetVirtualGridXMLDOM(string connect, int nType, int nID, int nAttrMode, int nNameMode, int nStartRow, int nStartCol, int nEndRow, int nEndCol, bool bRefresh) {
            // Ten arguments are sent in declaration order. The row and column bounds and the flags
            // are forwarded without any check here, so rules such as a start not exceeding its end
            // are left to the service.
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
            // With literal use, an XmlNode return type receives the response element's XML as a
            // node instead of mapping it to a typed object, and callers navigate it themselves.
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetVirtualGridXMLDOM(string connect, int nType, int nID, int nAttrMode, int nNameMode, int nStartRow, int nStartCol, int nEndRow, int nEndCol, bool bRefresh, System.AsyncCallback callback, object asyncState) {
            // Same name and ten arguments as the synchronous call, so both paths send the same
            // request.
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
            // Rethrows any request error, then returns element 0 as an XmlNode.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        /// <remarks/>
        public void GetVirtualGridXMLDOMAsync(string connect, int nType, int nID, int nAttrMode, int nNameMode, int nStartRow, int nStartCol, int nEndRow, int nEndCol, bool bRefresh) {
            // Forwards null as the user state.
            this.GetVirtualGridXMLDOMAsync(connect, nType, nID, nAttrMode, nNameMode, nStartRow, nStartCol, nEndRow, nEndCol, bRefresh, null);
        }
        
        /// <remarks/>
        public void GetVirtualGridXMLDOMAsync(string connect, int nType, int nID, int nAttrMode, int nNameMode, int nStartRow, int nStartCol, int nEndRow, int nEndCol, bool bRefresh, object userState) {
            // Lazily creates the shared GetVirtualGridXMLDOM completion delegate.
            if ((this.GetVirtualGridXMLDOMOperationCompleted == null)) {
                this.GetVirtualGridXMLDOMOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVirtualGridXMLDOMOperationCompleted);
            }
            // The grid node is delivered through GetVirtualGridXMLDOMCompleted rather than
            // returned.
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
            if ((this.GetVirtualGridXMLDOMCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes Results so the typed args can expose the returned XmlNode.
                this.GetVirtualGridXMLDOMCompleted(this, new GetVirtualGridXMLDOMCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/GetVirtualGridXML", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("CompressionHeaderValue")]
        public string GetVirtualGridXML(string connect, int nType, int nID, int nAttrMode, int nNameMode, int nStartRow, int nStartCol, int nEndRow, int nEndCol, bool bRefresh) {
            // The SoapHeader attribute on this method makes Invoke send the CompressionHeaderValue
            // member as a SOAP header with the request. Unlike the XmlNode variants that share
            // this parameter list, the grid comes back as a string.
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
            // Returns element 0 as a string, and a null element stays null.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetVirtualGridXML(string connect, int nType, int nID, int nAttrMode, int nNameMode, int nStartRow, int nStartCol, int nEndRow, int nEndCol, bool bRefresh, System.AsyncCallback callback, object asyncState) {
            // The Begin path also sends the CompressionHeaderValue header, because the header
            // binding belongs to the operation metadata looked up by this name.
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
            // Rethrows any error, then returns the string from element 0.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetVirtualGridXMLAsync(string connect, int nType, int nID, int nAttrMode, int nNameMode, int nStartRow, int nStartCol, int nEndRow, int nEndCol, bool bRefresh) {
            // Forwards null as the user state.
            this.GetVirtualGridXMLAsync(connect, nType, nID, nAttrMode, nNameMode, nStartRow, nStartCol, nEndRow, nEndCol, bRefresh, null);
        }
        
        /// <remarks/>
        public void GetVirtualGridXMLAsync(string connect, int nType, int nID, int nAttrMode, int nNameMode, int nStartRow, int nStartCol, int nEndRow, int nEndCol, bool bRefresh, object userState) {
            // The GetVirtualGridXML completion delegate is created once and shared.
            if ((this.GetVirtualGridXMLOperationCompleted == null)) {
                this.GetVirtualGridXMLOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVirtualGridXMLOperationCompleted);
            }
            // The header is attached here as well, and the string result arrives through
            // GetVirtualGridXMLCompleted.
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
            if ((this.GetVirtualGridXMLCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args receive Results so the subscriber can read the grid string.
                this.GetVirtualGridXMLCompleted(this, new GetVirtualGridXMLCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/GetVirtualGrid10", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetVirtualGrid10(string connect, int nType, int nID, int nAttrMode, int nNameMode, int nStartRow, int nStartCol, int nEndRow, int nEndCol, bool bRefresh) {
            // Sends the same ten arguments as GetVirtualGridXMLDOM, but to the GetVirtualGrid10
            // operation. It returns an XmlNode and sends no compression header.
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
            // Returns element 0 as an XmlNode holding the raw response XML.
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetVirtualGrid10(string connect, int nType, int nID, int nAttrMode, int nNameMode, int nStartRow, int nStartCol, int nEndRow, int nEndCol, bool bRefresh, System.AsyncCallback callback, object asyncState) {
            // Starts GetVirtualGrid10 with the same argument order as the synchronous call.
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
            // Rethrows any request error, then returns element 0 as an XmlNode.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        /// <remarks/>
        public void GetVirtualGrid10Async(string connect, int nType, int nID, int nAttrMode, int nNameMode, int nStartRow, int nStartCol, int nEndRow, int nEndCol, bool bRefresh) {
            // Forwards null as the user state to the overload that also takes userState.
            this.GetVirtualGrid10Async(connect, nType, nID, nAttrMode, nNameMode, nStartRow, nStartCol, nEndRow, nEndCol, bRefresh, null);
        }
    }
}
