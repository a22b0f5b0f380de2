/*
 * Wraps a set of remote operations that a SOAP web service exposes for specific lists, removed and
 * restored headers, sort members, a data-enabled flag and grid and overview styles. Each operation
 * can be called in three ways, and all three go through the inherited SoapHttpClientProtocol
 * machinery with the same method name and argument array. The first way is a blocking call. The
 * second is a Begin/End pair in the IAsyncResult pattern. The third is an event-based call whose
 * result comes back through a private callback that raises a Completed event. Each event-based
 * operation lazily caches one SendOrPostCallback delegate per proxy instance. Every operation
 * sends the connect string as its first argument.
 */
namespace Ixritra.PM.Decision.UIControls.DWebService {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class DWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Marks the call as document/literal with wrapped parameters: the request body is a single
        /// EnableSpecificList element in the request namespace, holding connect and Position as
        /// child elements in declaration order. The first argument becomes the SOAPAction header
        /// value. The base class finds this attribute by looking up the method name string passed
        /// to Invoke, so renaming this C# method without changing that string breaks the call at
        /// runtime.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/EnableSpecificList", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EnableSpecificList(string connect, int Position) {
            // Invoke serializes the array positionally against this method's parameters, so the
            // array order must match the signature. It blocks until the HTTP response arrives and
            // raises a SoapException for a SOAP fault. Because the operation returns nothing, the
            // result array is ignored.
            this.Invoke("EnableSpecificList", new object[] {
                        connect,
                        Position});
        }
        
        /// <summary>
        /// Starts the same request without blocking and returns an IAsyncResult at once. The
        /// callback runs on whatever thread completes the request, not on the caller's
        /// synchronization context, so UI code must marshal back itself.
        /// </summary>
        public System.IAsyncResult BeginEnableSpecificList(string connect, int Position, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("EnableSpecificList", new object[] {
                        connect,
                        Position}, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult returned by BeginEnableSpecificList on this same proxy. It
        /// blocks until the call finishes and rethrows any transport error or SOAP fault raised
        /// while the call ran.
        /// </summary>
        public void EndEnableSpecificList(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState. A null state still lets the call run,
        /// but CancelAsync cannot pick it out.
        /// </summary>
        public void EnableSpecificListAsync(string connect, int Position) {
            this.EnableSpecificListAsync(connect, Position, null);
        }
        
        public void EnableSpecificListAsync(string connect, int Position, object userState) {
            // The completion delegate is built on first use and then reused for every later call
            // on this instance, so repeated calls do not allocate a new delegate each time.
            if ((this.EnableSpecificListOperationCompleted == null)) {
                this.EnableSpecificListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnableSpecificListOperationCompleted);
            }
            // InvokeAsync returns immediately. When the response arrives, the base class posts
            // OnEnableSpecificListOperationCompleted through the synchronization context captured
            // at this call, so in a UI app the handler runs on the thread that started the call. A
            // userState object already in use by a pending call on this proxy is rejected.
            this.InvokeAsync("EnableSpecificList", new object[] {
                        connect,
                        Position}, this.EnableSpecificListOperationCompleted, userState);
        }
        
        private void OnEnableSpecificListOperationCompleted(object arg) {
            // With no subscriber to EnableSpecificListCompleted, the outcome is dropped silently,
            // including any Error, so a failed event-based call goes unnoticed unless a handler is
            // attached first.
            if ((this.EnableSpecificListCompleted != null)) {
                // The base class always hands its completion callback an InvokeCompletedEventArgs,
                // which carries Results, Error, Cancelled and the caller's userState.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The operation has no return value, so the plain AsyncCompletedEventArgs is
                // enough; only Error, Cancelled and UserState are forwarded and Results is not.
                this.EnableSpecificListCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same document/literal wrapped shape as EnableSpecificList, but the wrapper element holds
        /// three children: connect, Index and NestLevel, each int written as an xsd:int.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/ResetSpecificList", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ResetSpecificList(string connect, int Index, int NestLevel) {
            // The three arguments are boxed into the array in signature order. Swapping Index and
            // NestLevel here would send each value under the other's element name without any
            // compile-time error.
            this.Invoke("ResetSpecificList", new object[] {
                        connect,
                        Index,
                        NestLevel});
        }
        
        public System.IAsyncResult BeginResetSpecificList(string connect, int Index, int NestLevel, System.AsyncCallback callback, object asyncState) {
            // The Begin form packs the same three values. Callback and asyncState pass through
            // untouched and come back on the IAsyncResult.
            return this.BeginInvoke("ResetSpecificList", new object[] {
                        connect,
                        Index,
                        NestLevel}, callback, asyncState);
        }
        
        /// <summary>
        /// Pairs with BeginResetSpecificList; calling it with an IAsyncResult from a different
        /// operation or proxy fails inside EndInvoke.
        /// </summary>
        public void EndResetSpecificList(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void ResetSpecificListAsync(string connect, int Index, int NestLevel) {
            this.ResetSpecificListAsync(connect, Index, NestLevel, null);
        }
        
        public void ResetSpecificListAsync(string connect, int Index, int NestLevel, object userState) {
            // Cached separately from the other operations' callbacks, so each operation has its
            // own delegate routing to its own Completed event.
            if ((this.ResetSpecificListOperationCompleted == null)) {
                this.ResetSpecificListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnResetSpecificListOperationCompleted);
            }
            this.InvokeAsync("ResetSpecificList", new object[] {
                        connect,
                        Index,
                        NestLevel}, this.ResetSpecificListOperationCompleted, userState);
        }
        
        private void OnResetSpecificListOperationCompleted(object arg) {
            if ((this.ResetSpecificListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the outcome without results because ResetSpecificList is void.
                this.ResetSpecificListCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Unlike the two calls above, the response wrapper carries a return element, which the
        /// serializer reads as an int.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/RemoveFromSpecificList", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RemoveFromSpecificList(string connect, int Index, int NestLevel) {
            // Invoke returns the deserialized response values with the method's return value at
            // index 0.
            object[] results = this.Invoke("RemoveFromSpecificList", new object[] {
                        connect,
                        Index,
                        NestLevel});
            // Unboxes the return value. For a response carrying 7, results is {7} and the method
            // returns 7. A value of any other boxed type would raise InvalidCastException here,
            // and a null would raise NullReferenceException.
            return ((int)(results[0]));
        }

        public System.IAsyncResult BeginRemoveFromSpecificList(string connect, int Index, int NestLevel, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveFromSpecificList", new object[] {
                        connect,
                        Index,
                        NestLevel}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke yields the same result array as the synchronous Invoke, so the same index 0
        /// unboxing applies after the asynchronous round trip.
        /// </summary>
        public int EndRemoveFromSpecificList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void RemoveFromSpecificListAsync(string connect, int Index, int NestLevel) {
            this.RemoveFromSpecificListAsync(connect, Index, NestLevel, null);
        }
        
        /// <summary>
        /// Same event-based pattern as before. The integer result reaches the handler only through
        /// the event arguments, because this method itself returns void.
        /// </summary>
        public void RemoveFromSpecificListAsync(string connect, int Index, int NestLevel, object userState) {
            if ((this.RemoveFromSpecificListOperationCompleted == null)) {
                this.RemoveFromSpecificListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveFromSpecificListOperationCompleted);
            }
            this.InvokeAsync("RemoveFromSpecificList", new object[] {
                        connect,
                        Index,
                        NestLevel}, this.RemoveFromSpecificListOperationCompleted, userState);
        }
        
        private void OnRemoveFromSpecificListOperationCompleted(object arg) {
            if ((this.RemoveFromSpecificListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the whole Results array to RemoveFromSpecificListCompletedEventArgs so a
                // handler can read the returned int. This is why it uses a typed args class rather
                // than AsyncCompletedEventArgs.
                this.RemoveFromSpecificListCompleted(this, new RemoveFromSpecificListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The position parameter is a System.Int16, so it travels as an xsd:short. Callers holding
        /// an int must cast it, and values outside -32768 to 32767 cannot be sent. headerIndex
        /// stays a full int.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/RemoveHeader", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RemoveHeader(string connect, System.Int16 position, int headerIndex) {
            object[] results = this.Invoke("RemoveHeader", new object[] {
                        connect,
                        position,
                        headerIndex});
            // Same unboxing of the int return value as RemoveFromSpecificList.
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginRemoveHeader(string connect, System.Int16 position, int headerIndex, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveHeader", new object[] {
                        connect,
                        position,
                        headerIndex}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the int result once the Begin call started by BeginRemoveHeader has finished.
        /// </summary>
        public int EndRemoveHeader(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void RemoveHeaderAsync(string connect, System.Int16 position, int headerIndex) {
            this.RemoveHeaderAsync(connect, position, headerIndex, null);
        }
        
        /// <summary>
        /// The Int16 position is boxed as a short in the array, which the serializer needs in order
        /// to match the parameter's declared type.
        /// </summary>
        public void RemoveHeaderAsync(string connect, System.Int16 position, int headerIndex, object userState) {
            if ((this.RemoveHeaderOperationCompleted == null)) {
                this.RemoveHeaderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveHeaderOperationCompleted);
            }
            this.InvokeAsync("RemoveHeader", new object[] {
                        connect,
                        position,
                        headerIndex}, this.RemoveHeaderOperationCompleted, userState);
        }
        
        private void OnRemoveHeaderOperationCompleted(object arg) {
            if ((this.RemoveHeaderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is forwarded so the handler can read the int the service returned.
                this.RemoveHeaderCompleted(this, new RemoveHeaderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Returns a jagged string array. The two return attributes control its XML shape: each
        /// outer element is named ArrayOfString and each inner element takes the default string
        /// item name. For example, {{"a","b"},{"c"}} appears as two ArrayOfString elements holding
        /// two and one string items.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/GetRemovedHeaderDimensions", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(NestingLevel=1)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("ArrayOfString")]
        public string[][] GetRemovedHeaderDimensions(string connect) {
            // Only the connect string is sent; the wrapper element has a single child.
            object[] results = this.Invoke("GetRemovedHeaderDimensions", new object[] {
                        connect});
            // Casts the deserialized jagged array. Inner arrays may differ in length because each
            // ArrayOfString element is read independently.
            return ((string[][])(results[0]));
        }
        
        public System.IAsyncResult BeginGetRemovedHeaderDimensions(string connect, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRemovedHeaderDimensions", new object[] {
                        connect}, callback, asyncState);
        }
        
        /// <summary>
        /// The asynchronous End form returns the same jagged array shape as the synchronous call.
        /// </summary>
        public string[][] EndGetRemovedHeaderDimensions(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[][])(results[0]));
        }
        
        public void GetRemovedHeaderDimensionsAsync(string connect) {
            this.GetRemovedHeaderDimensionsAsync(connect, null);
        }
        
        /// <summary>
        /// Only connect and the caller's userState are needed to start the event-based form of this
        /// one-argument call.
        /// </summary>
        public void GetRemovedHeaderDimensionsAsync(string connect, object userState) {
            if ((this.GetRemovedHeaderDimensionsOperationCompleted == null)) {
                this.GetRemovedHeaderDimensionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRemovedHeaderDimensionsOperationCompleted);
            }
            this.InvokeAsync("GetRemovedHeaderDimensions", new object[] {
                        connect}, this.GetRemovedHeaderDimensionsOperationCompleted, userState);
        }
        
        private void OnGetRemovedHeaderDimensionsOperationCompleted(object arg) {
            if ((this.GetRemovedHeaderDimensionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetRemovedHeaderDimensionsCompletedEventArgs receives the raw Results array,
                // where the jagged array sits at index 0.
                this.GetRemovedHeaderDimensionsCompleted(this, new GetRemovedHeaderDimensionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Uses the same ArrayOfString nesting as GetRemovedHeaderDimensions for its result, but
        /// sends a second argument, the Int16 dimensionCombinationIndex, limited to the short
        /// range.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/GetRemovedHeaders", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(NestingLevel=1)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("ArrayOfString")]
        public string[][] GetRemovedHeaders(string connect, System.Int16 dimensionCombinationIndex) {
            // Arguments are boxed in signature order: connect, then the short index.
            object[] results = this.Invoke("GetRemovedHeaders", new object[] {
                        connect,
                        dimensionCombinationIndex});
            // The cast succeeds only if the serializer produced a string[][], which the return
            // attributes above ensure for a well-formed response.
            return ((string[][])(results[0]));
        }
        
        public System.IAsyncResult BeginGetRemovedHeaders(string connect, System.Int16 dimensionCombinationIndex, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRemovedHeaders", new object[] {
                        connect,
                        dimensionCombinationIndex}, callback, asyncState);
        }
        
        public string[][] EndGetRemovedHeaders(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[][])(results[0]));
        }
        
        public void GetRemovedHeadersAsync(string connect, System.Int16 dimensionCombinationIndex) {
            this.GetRemovedHeadersAsync(connect, dimensionCombinationIndex, null);
        }
        
        public void GetRemovedHeadersAsync(string connect, System.Int16 dimensionCombinationIndex, object userState) {
            if ((this.GetRemovedHeadersOperationCompleted == null)) {
                this.GetRemovedHeadersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRemovedHeadersOperationCompleted);
            }
            // Starts the event-based call. The short index is boxed here just as in the
            // synchronous form.
            this.InvokeAsync("GetRemovedHeaders", new object[] {
                        connect,
                        dimensionCombinationIndex}, this.GetRemovedHeadersOperationCompleted, userState);
        }
        
        private void OnGetRemovedHeadersOperationCompleted(object arg) {
            if ((this.GetRemovedHeadersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The handler reads the jagged result from the typed args built from Results.
                this.GetRemovedHeadersCompleted(this, new GetRemovedHeadersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Both indexes are Int16 values, and the result is declared long, so the response carries
        /// an xsd:long.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/RestoreHeaders", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long RestoreHeaders(string connect, System.Int16 dimensionCombinationIndex, System.Int16 memberTupleIndex) {
            object[] results = this.Invoke("RestoreHeaders", new object[] {
                        connect,
                        dimensionCombinationIndex,
                        memberTupleIndex});
            // Unboxing must target long exactly; a boxed int in results[0] would raise
            // InvalidCastException even though the value would fit.
            return ((long)(results[0]));
        }

        public System.IAsyncResult BeginRestoreHeaders(string connect, System.Int16 dimensionCombinationIndex, System.Int16 memberTupleIndex, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RestoreHeaders", new object[] {
                        connect,
                        dimensionCombinationIndex,
                        memberTupleIndex}, callback, asyncState);
        }
        
        /// <summary>
        /// The End form unboxes to long in the same way as the synchronous RestoreHeaders.
        /// </summary>
        public long EndRestoreHeaders(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((long)(results[0]));
        }
        
        public void RestoreHeadersAsync(string connect, System.Int16 dimensionCombinationIndex, System.Int16 memberTupleIndex) {
            this.RestoreHeadersAsync(connect, dimensionCombinationIndex, memberTupleIndex, null);
        }
        
        public void RestoreHeadersAsync(string connect, System.Int16 dimensionCombinationIndex, System.Int16 memberTupleIndex, object userState) {
            if ((this.RestoreHeadersOperationCompleted == null)) {
                this.RestoreHeadersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRestoreHeadersOperationCompleted);
            }
            // Sends both short indexes in signature order: dimensionCombinationIndex first, then
            // memberTupleIndex.
            this.InvokeAsync("RestoreHeaders", new object[] {
                        connect,
                        dimensionCombinationIndex,
                        memberTupleIndex}, this.RestoreHeadersOperationCompleted, userState);
        }
        
        private void OnRestoreHeadersOperationCompleted(object arg) {
            if ((this.RestoreHeadersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // RestoreHeadersCompletedEventArgs wraps Results so the handler can reach the long
                // value.
                this.RestoreHeadersCompleted(this, new RestoreHeadersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends connect and a Dimension string and reads back a single string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/GetSortMember", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetSortMember(string connect, string Dimension) {
            object[] results = this.Invoke("GetSortMember", new object[] {
                        connect,
                        Dimension});
            // A reference cast: if results[0] is null it returns null without an exception, unlike
            // the value-type unboxing in the int, long and bool calls.
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginGetSortMember(string connect, string Dimension, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSortMember", new object[] {
                        connect,
                        Dimension}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a BeginGetSortMember call with the same null-tolerant string cast.
        /// </summary>
        public string EndGetSortMember(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void GetSortMemberAsync(string connect, string Dimension) {
            this.GetSortMemberAsync(connect, Dimension, null);
        }
        
        public void GetSortMemberAsync(string connect, string Dimension, object userState) {
            if ((this.GetSortMemberOperationCompleted == null)) {
                this.GetSortMemberOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSortMemberOperationCompleted);
            }
            // Dimension is sent as a string element. A null string is serialized by the base
            // class's XML serializer rather than rejected here.
            this.InvokeAsync("GetSortMember", new object[] {
                        connect,
                        Dimension}, this.GetSortMemberOperationCompleted, userState);
        }

        private void OnGetSortMemberOperationCompleted(object arg) {
            if ((this.GetSortMemberCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSortMemberCompleted(this, new GetSortMemberCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Reads a boolean; the response element is parsed as an xsd:boolean.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/GetGetDataEnabled", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetGetDataEnabled(string connect) {
            object[] results = this.Invoke("GetGetDataEnabled", new object[] {
                        connect});
            // Unboxes to bool. A null or a non-bool value in results[0] fails here, so callers get
            // an exception rather than a default false.
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginGetGetDataEnabled(string connect, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetGetDataEnabled", new object[] {
                        connect}, callback, asyncState);
        }
        
        /// <summary>
        /// The End form unboxes the bool in the same way as the synchronous call.
        /// </summary>
        public bool EndGetGetDataEnabled(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void GetGetDataEnabledAsync(string connect) {
            this.GetGetDataEnabledAsync(connect, null);
        }
        
        public void GetGetDataEnabledAsync(string connect, object userState) {
            if ((this.GetGetDataEnabledOperationCompleted == null)) {
                this.GetGetDataEnabledOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGetDataEnabledOperationCompleted);
            }
            this.InvokeAsync("GetGetDataEnabled", new object[] {
                        connect}, this.GetGetDataEnabledOperationCompleted, userState);
        }
        
        private void OnGetGetDataEnabledOperationCompleted(object arg) {
            if ((this.GetGetDataEnabledCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The bool result reaches the handler through GetGetDataEnabledCompletedEventArgs.
                this.GetGetDataEnabledCompleted(this, new GetGetDataEnabledCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Counterpart to GetGetDataEnabled: sends the de flag as an xsd:boolean and returns
        /// nothing.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/SetGetDataEnabled", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetGetDataEnabled(string connect, bool de) {
            // The flag is boxed as a bool, so the serializer writes it as "true" or "false".
            this.Invoke("SetGetDataEnabled", new object[] {
                        connect,
                        de});
        }
        
        public System.IAsyncResult BeginSetGetDataEnabled(string connect, bool de, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetGetDataEnabled", new object[] {
                        connect,
                        de}, callback, asyncState);
        }
        
        public void EndSetGetDataEnabled(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void SetGetDataEnabledAsync(string connect, bool de) {
            this.SetGetDataEnabledAsync(connect, de, null);
        }
        
        /// <summary>
        /// Same lazy callback caching as the other operations. Its completion event carries no
        /// result, only success, error or cancellation.
        /// </summary>
        public void SetGetDataEnabledAsync(string connect, bool de, object userState) {
            if ((this.SetGetDataEnabledOperationCompleted == null)) {
                this.SetGetDataEnabledOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetGetDataEnabledOperationCompleted);
            }
            this.InvokeAsync("SetGetDataEnabled", new object[] {
                        connect,
                        de}, this.SetGetDataEnabledOperationCompleted, userState);
        }
        
        private void OnSetGetDataEnabledOperationCompleted(object arg) {
            if ((this.SetGetDataEnabledCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Void operation, so only Error, Cancelled and UserState are forwarded.
                this.SetGetDataEnabledCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Reads back a style string, sending only connect.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/GetGridStyle", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetGridStyle(string connect) {
            object[] results = this.Invoke("GetGridStyle", new object[] {
                        connect});
            // The reference cast lets a null result pass through unchanged.
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginGetGridStyle(string connect, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetGridStyle", new object[] {
                        connect}, callback, asyncState);
        }
        
        public string EndGetGridStyle(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void GetGridStyleAsync(string connect) {
            this.GetGridStyleAsync(connect, null);
        }
        
        /// <summary>
        /// The event-based form delivers the style string through GetGridStyleCompletedEventArgs
        /// instead of a return value.
        /// </summary>
        public void GetGridStyleAsync(string connect, object userState) {
            if ((this.GetGridStyleOperationCompleted == null)) {
                this.GetGridStyleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGridStyleOperationCompleted);
            }
            this.InvokeAsync("GetGridStyle", new object[] {
                        connect}, this.GetGridStyleOperationCompleted, userState);
        }
        
        private void OnGetGridStyleOperationCompleted(object arg) {
            if ((this.GetGridStyleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGridStyleCompleted(this, new GetGridStyleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the gs string under the SetGridStyle action and element name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/SetGridStyle", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetGridStyle(string connect, string gs) {
            // Void call, so the result array from Invoke is discarded; only an exception signals
            // failure.
            this.Invoke("SetGridStyle", new object[] {
                        connect,
                        gs});
        }
        
        public System.IAsyncResult BeginSetGridStyle(string connect, string gs, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetGridStyle", new object[] {
                        connect,
                        gs}, callback, asyncState);
        }
        
        public void EndSetGridStyle(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void SetGridStyleAsync(string connect, string gs) {
            this.SetGridStyleAsync(connect, gs, null);
        }
        
        public void SetGridStyleAsync(string connect, string gs, object userState) {
            if ((this.SetGridStyleOperationCompleted == null)) {
                this.SetGridStyleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetGridStyleOperationCompleted);
            }
            // Starts the asynchronous send of gs; completion is reported through
            // SetGridStyleCompleted.
            this.InvokeAsync("SetGridStyle", new object[] {
                        connect,
                        gs}, this.SetGridStyleOperationCompleted, userState);
        }
        
        private void OnSetGridStyleOperationCompleted(object arg) {
            if ((this.SetGridStyleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetGridStyleCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Has the same wire shape as SetGridStyle (connect plus gs) but a different action and
        /// wrapper element name, which is all the service has to tell the two calls apart.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/RefreshGridStyle", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RefreshGridStyle(string connect, string gs) {
            // Blocks until the service acknowledges the call and throws on a SOAP fault.
            this.Invoke("RefreshGridStyle", new object[] {
                        connect,
                        gs});
        }
        
        public System.IAsyncResult BeginRefreshGridStyle(string connect, string gs, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RefreshGridStyle", new object[] {
                        connect,
                        gs}, callback, asyncState);
        }
        
        public void EndRefreshGridStyle(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void RefreshGridStyleAsync(string connect, string gs) {
            this.RefreshGridStyleAsync(connect, gs, null);
        }
        
        /// <summary>
        /// Same event-based pattern. Completion goes to RefreshGridStyleCompleted, separate from
        /// SetGridStyleCompleted even though the arguments match.
        /// </summary>
        public void RefreshGridStyleAsync(string connect, string gs, object userState) {
            if ((this.RefreshGridStyleOperationCompleted == null)) {
                this.RefreshGridStyleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRefreshGridStyleOperationCompleted);
            }
            this.InvokeAsync("RefreshGridStyle", new object[] {
                        connect,
                        gs}, this.RefreshGridStyleOperationCompleted, userState);
        }
        
        private void OnRefreshGridStyleOperationCompleted(object arg) {
            if ((this.RefreshGridStyleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Void operation, so no Results reach the handler.
                this.RefreshGridStyleCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Reads a second, separate style string from the service, parallel to GetGridStyle.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/GetOverViewStyle", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetOverViewStyle(string connect) {
            object[] results = this.Invoke("GetOverViewStyle", new object[] {
                        connect});
            // As with the other string results, a null result becomes a null return.
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginGetOverViewStyle(string connect, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetOverViewStyle", new object[] {
                        connect}, callback, asyncState);
        }
        
        public string EndGetOverViewStyle(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void GetOverViewStyleAsync(string connect) {
            this.GetOverViewStyleAsync(connect, null);
        }
        
        public void GetOverViewStyleAsync(string connect, object userState) {
            if ((this.GetOverViewStyleOperationCompleted == null)) {
                this.GetOverViewStyleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetOverViewStyleOperationCompleted);
            }
            this.InvokeAsync("GetOverViewStyle", new object[] {
                        connect}, this.GetOverViewStyleOperationCompleted, userState);
        }
        
        private void OnGetOverViewStyleOperationCompleted(object arg) {
            if ((this.GetOverViewStyleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetOverViewStyleCompletedEventArgs carries the Results array so the handler can
                // read the string.
                this.GetOverViewStyleCompleted(this, new GetOverViewStyleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Writes the os string back, pairing with GetOverViewStyle just as SetGridStyle pairs with
        /// GetGridStyle.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/SetOverViewStyle", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetOverViewStyle(string connect, string os) {
            this.Invoke("SetOverViewStyle", new object[] {
                        connect,
                        os});
        }
        
        public System.IAsyncResult BeginSetOverViewStyle(string connect, string os, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetOverViewStyle", new object[] {
                        connect,
                        os}, callback, asyncState);
        }
        
        public void EndSetOverViewStyle(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void SetOverViewStyleAsync(string connect, string os) {
            this.SetOverViewStyleAsync(connect, os, null);
        }
        
        /// <summary>
        /// Completion of this call is raised through SetOverViewStyleCompleted on the captured
        /// synchronization context.
        /// </summary>
        public void SetOverViewStyleAsync(string connect, string os, object userState) {
            if ((this.SetOverViewStyleOperationCompleted == null)) {
                this.SetOverViewStyleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetOverViewStyleOperationCompleted);
            }
            // The argument order connect, os must match the signature because the base class
            // serializes the array positionally.
            this.InvokeAsync("SetOverViewStyle", new object[] {
                        connect,
                        os}, this.SetOverViewStyleOperationCompleted, userState);
        }
        
        private void OnSetOverViewStyleOperationCompleted(object arg) {
            // As with the other void calls, nothing is reported when no handler is attached, so a
            // failure goes unnoticed.
            if ((this.SetOverViewStyleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetOverViewStyleCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
