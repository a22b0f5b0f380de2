/*
 * Client-side calls to a remote SOAP service. Each operation (MoveDimension, RefreshLinkGroups,
 * SaveView, SwapDimensions, UpdateExceptions, WritebackData, SetDatasource, DWConnect, the
 * sort-member calls, and the projected and focus dimension calls) is packed into an object array
 * and handed to the SoapHttpClientProtocol base class. Most operations come in several forms that
 * all reach the same remote method: a blocking call through Invoke, a Begin/End pair through
 * BeginInvoke and EndInvoke, and an event-based Async form through InvokeAsync. The Async forms
 * share one SendOrPostCallback field per operation. That field is created on first use, and its
 * handler turns the base class's InvokeCompletedEventArgs into the operation's own Completed
 * event. The method-name string given to the base class must match the method carrying the
 * SoapDocumentMethod attribute, because the base class reads the action, namespaces and parameter
 * layout from that method by name.
 */
namespace Ixritra.PM.Decision.UIControls.DWebService {
    
    
    public partial class DWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Event-based start of the GetVirtualGrid10 call. It queues the request on the base class
        /// and returns at once; the outcome arrives later through GetVirtualGrid10Completed.
        /// userState comes back unchanged in the completion arguments, and it is the key that the
        /// base class's CancelAsync uses to cancel this particular call.
        /// </summary>
        public void GetVirtualGrid10Async(string connect, int nType, int nID, int nAttrMode, int nNameMode, int nStartRow, int nStartCol, int nEndRow, int nEndCol, bool bRefresh, object userState) {
            // The callback delegate is built the first time any GetVirtualGrid10Async call runs.
            // It is then kept in the field, so later calls reuse the same instance instead of
            // allocating a new delegate per request.
            if ((this.GetVirtualGrid10OperationCompleted == null)) {
                this.GetVirtualGrid10OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVirtualGrid10OperationCompleted);
            }
            // Positions in this array are matched to the operation's declared parameters in order.
            // With wrapped literal style, each value becomes a child element named after its
            // parameter, so swapping nStartRow and nStartCol here would send a row value in the
            // column element and the reverse.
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

        /// <summary>
        /// Runs on the SynchronizationContext captured when the call was queued, so in a UI
        /// application the event fires on the thread that started the call rather than on a network
        /// thread.
        /// </summary>
        private void OnGetVirtualGrid10OperationCompleted(object arg) {
            // When nothing subscribes, the outcome is dropped, including any Error. This check
            // also stops the handler from calling a null delegate.
            if ((this.GetVirtualGrid10Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied into the typed argument
                // object, so subscribers read a typed result instead of the raw object array the
                // base class produced.
                this.GetVirtualGrid10Completed(this, new GetVirtualGrid10CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Blocking call. It builds one request element named MoveDimension with children connect,
        /// Dimension, NewPos, NestLevel, DimGroup and NewDimGroup in that order, sends it, and
        /// waits. The attribute's namespaces and its Literal and Wrapped settings govern the XML
        /// for the Begin and Async forms as well, since they pass the same method name to the base
        /// class.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/MoveDimension", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int MoveDimension(string connect, string Dimension, int NewPos, int NestLevel, int DimGroup, bool NewDimGroup) {
            // Invoke blocks the calling thread until the reply arrives or the request times out. A
            // SOAP fault from the server surfaces as a SoapException and a transport failure as a
            // WebException; neither is caught here.
            object[] results = this.Invoke("MoveDimension", new object[] {
                        connect,
                        Dimension,
                        NewPos,
                        NestLevel,
                        DimGroup,
                        NewDimGroup});
            // The return value comes first in the results array, followed by any out or ref
            // values. This operation has none, so the array holds one element, the int returned by
            // the server.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Starts the same request without blocking. The returned IAsyncResult must later go to
        /// EndMoveDimension, which is where the result and any exception come back. callback runs
        /// when the reply is in, and asyncState is exposed as AsyncState on the result.
        /// </summary>
        public System.IAsyncResult BeginMoveDimension(string connect, string Dimension, int NewPos, int NestLevel, int DimGroup, bool NewDimGroup, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("MoveDimension", new object[] {
                        connect,
                        Dimension,
                        NewPos,
                        NestLevel,
                        DimGroup,
                        NewDimGroup}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke waits if the call is still running, then rethrows any fault or transport error
        /// from it. Problems with a BeginMoveDimension request therefore surface here, not at the
        /// Begin call.
        /// </summary>
        public int EndMoveDimension(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Same as passing a null userState, so the completion arguments report a null UserState
        /// and this call cannot be told apart from other null-state calls by that value.
        /// </summary>
        public void MoveDimensionAsync(string connect, string Dimension, int NewPos, int NestLevel, int DimGroup, bool NewDimGroup) {
            this.MoveDimensionAsync(connect, Dimension, NewPos, NestLevel, DimGroup, NewDimGroup, null);
        }
        
        public void MoveDimensionAsync(string connect, string Dimension, int NewPos, int NestLevel, int DimGroup, bool NewDimGroup, object userState) {
            // One delegate per operation is kept for the lifetime of this proxy. The handler it
            // wraps is the only place in this file where MoveDimensionCompleted is raised.
            if ((this.MoveDimensionOperationCompleted == null)) {
                this.MoveDimensionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMoveDimensionOperationCompleted);
            }
            // InvokeAsync returns immediately. Server faults and transport errors do not throw
            // from here; they arrive later as Error in the completion arguments.
            this.InvokeAsync("MoveDimension", new object[] {
                        connect,
                        Dimension,
                        NewPos,
                        NestLevel,
                        DimGroup,
                        NewDimGroup}, this.MoveDimensionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the base class's completion data into MoveDimensionCompletedEventArgs. Reading
        /// the int out of Results is left to that argument type.
        /// </summary>
        private void OnMoveDimensionOperationCompleted(object arg) {
            if ((this.MoveDimensionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MoveDimensionCompleted(this, new MoveDimensionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking call that sends connect and the RefreshLinkData flag. The int in the reply is
        /// passed back unchanged, and the proxy gives it no meaning of its own.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/RefreshLinkGroups", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RefreshLinkGroups(string connect, bool RefreshLinkData) {
            // Example: RefreshLinkGroups(c, true) produces a request element with two children,
            // connect and RefreshLinkData, and the bool is written as the XML Schema boolean text
            // true.
            object[] results = this.Invoke("RefreshLinkGroups", new object[] {
                        connect,
                        RefreshLinkData});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin form. Pair each call with one EndRefreshLinkGroups on the returned IAsyncResult to
        /// collect the int and see any error.
        /// </summary>
        public System.IAsyncResult BeginRefreshLinkGroups(string connect, bool RefreshLinkData, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RefreshLinkGroups", new object[] {
                        connect,
                        RefreshLinkData}, callback, asyncState);
        }
        
        /// <summary>
        /// Unpacks the reply the same way as the blocking form: the first results entry is the
        /// server's int.
        /// </summary>
        public int EndRefreshLinkGroups(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void RefreshLinkGroupsAsync(string connect, bool RefreshLinkData) {
            this.RefreshLinkGroupsAsync(connect, RefreshLinkData, null);
        }
        
        /// <summary>
        /// Several calls may be queued before earlier ones finish, and all of them raise the same
        /// event. Give each call a distinct userState when their completions must be told apart.
        /// </summary>
        public void RefreshLinkGroupsAsync(string connect, bool RefreshLinkData, object userState) {
            if ((this.RefreshLinkGroupsOperationCompleted == null)) {
                this.RefreshLinkGroupsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRefreshLinkGroupsOperationCompleted);
            }
            this.InvokeAsync("RefreshLinkGroups", new object[] {
                        connect,
                        RefreshLinkData}, this.RefreshLinkGroupsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises RefreshLinkGroupsCompleted on the captured context. Subscribers need to check
        /// Error and Cancelled before relying on the result.
        /// </summary>
        private void OnRefreshLinkGroupsOperationCompleted(object arg) {
            if ((this.RefreshLinkGroupsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RefreshLinkGroupsCompleted(this, new RefreshLinkGroupsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the ViewInfo string as it is. Nothing in this proxy parses or checks its format.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/SaveView", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SaveView(string connect, string ViewInfo) {
            object[] results = this.Invoke("SaveView", new object[] {
                        connect,
                        ViewInfo});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin form of SaveView. The string goes into the array at this call, so reassigning the
        /// caller's variable afterwards does not change the request.
        /// </summary>
        public System.IAsyncResult BeginSaveView(string connect, string ViewInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SaveView", new object[] {
                        connect,
                        ViewInfo}, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult that BeginSaveView returned. The int from the reply comes
        /// back here, and any fault raised during the call is rethrown here.
        /// </summary>
        public int EndSaveView(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void SaveViewAsync(string connect, string ViewInfo) {
            this.SaveViewAsync(connect, ViewInfo, null);
        }
        
        /// <summary>
        /// Queues SaveView and returns. SaveViewCompleted later carries the int, an error or a
        /// cancellation, along with this userState.
        /// </summary>
        public void SaveViewAsync(string connect, string ViewInfo, object userState) {
            if ((this.SaveViewOperationCompleted == null)) {
                this.SaveViewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveViewOperationCompleted);
            }
            this.InvokeAsync("SaveView", new object[] {
                        connect,
                        ViewInfo}, this.SaveViewOperationCompleted, userState);
        }
        
        /// <summary>
        /// Without a subscriber to SaveViewCompleted, the outcome of every queued SaveViewAsync
        /// call is dropped, errors included.
        /// </summary>
        private void OnSaveViewOperationCompleted(object arg) {
            if ((this.SaveViewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveViewCompleted(this, new SaveViewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Example: SwapDimensions(c, "A", "B") sends children connect, Dim1 with text A, and Dim2
        /// with text B, in that order. Passing the names in the other order puts each one in the
        /// other element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/SwapDimensions", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SwapDimensions(string connect, string Dim1, string Dim2) {
            object[] results = this.Invoke("SwapDimensions", new object[] {
                        connect,
                        Dim1,
                        Dim2});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginSwapDimensions(string connect, string Dim1, string Dim2, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SwapDimensions", new object[] {
                        connect,
                        Dim1,
                        Dim2}, callback, asyncState);
        }
        
        /// <summary>
        /// Unwraps the int the same way as the blocking SwapDimensions, and rethrows any fault
        /// raised during the request.
        /// </summary>
        public int EndSwapDimensions(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void SwapDimensionsAsync(string connect, string Dim1, string Dim2) {
            this.SwapDimensionsAsync(connect, Dim1, Dim2, null);
        }
        
        /// <summary>
        /// Both dimension names are fixed in the parameter array when the call is queued; the
        /// result is reported through SwapDimensionsCompleted.
        /// </summary>
        public void SwapDimensionsAsync(string connect, string Dim1, string Dim2, object userState) {
            if ((this.SwapDimensionsOperationCompleted == null)) {
                this.SwapDimensionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSwapDimensionsOperationCompleted);
            }
            this.InvokeAsync("SwapDimensions", new object[] {
                        connect,
                        Dim1,
                        Dim2}, this.SwapDimensionsOperationCompleted, userState);
        }
        
        /// <summary>
        /// The argument passed in is the InvokeCompletedEventArgs from the base class, so the cast
        /// holds for every call queued by SwapDimensionsAsync.
        /// </summary>
        private void OnSwapDimensionsOperationCompleted(object arg) {
            if ((this.SwapDimensionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SwapDimensionsCompleted(this, new SwapDimensionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends connect and an integer hint. The proxy passes hint on unchecked, so no range is
        /// enforced on the client side.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/UpdateExceptions", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateExceptions(string connect, int hint) {
            object[] results = this.Invoke("UpdateExceptions", new object[] {
                        connect,
                        hint});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin form. The IAsyncResult it returns is the only handle for getting the int back
        /// through EndUpdateExceptions.
        /// </summary>
        public System.IAsyncResult BeginUpdateExceptions(string connect, int hint, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateExceptions", new object[] {
                        connect,
                        hint}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the UpdateExceptions call to finish if needed, rethrows its failure if any,
        /// and otherwise returns the first results entry as an int.
        /// </summary>
        public int EndUpdateExceptions(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void UpdateExceptionsAsync(string connect, int hint) {
            this.UpdateExceptionsAsync(connect, hint, null);
        }
        
        /// <summary>
        /// Queues UpdateExceptions. The shorter overload above only adds a null userState before
        /// reaching here.
        /// </summary>
        public void UpdateExceptionsAsync(string connect, int hint, object userState) {
            if ((this.UpdateExceptionsOperationCompleted == null)) {
                this.UpdateExceptionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateExceptionsOperationCompleted);
            }
            this.InvokeAsync("UpdateExceptions", new object[] {
                        connect,
                        hint}, this.UpdateExceptionsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises UpdateExceptionsCompleted with the typed arguments; with no subscriber, the
        /// outcome is lost.
        /// </summary>
        private void OnUpdateExceptionsOperationCompleted(object arg) {
            if ((this.UpdateExceptionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateExceptionsCompleted(this, new UpdateExceptionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The SoapHeader attribute makes the base class write the value of the
        /// CompressionHeaderValue member into the SOAP header of this request. Of the operations in
        /// this file, only WritebackData does this. The Begin and Async forms carry the header too,
        /// because they resolve to this method's metadata by name.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("CompressionHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/WritebackData", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int WritebackData(string connect, string[] Members, double[] Data, int nDataPts, bool Commit, bool Clear, int Flags) {
            // Members and Data travel as XML arrays, and nDataPts travels as a separate int.
            // Nothing here compares nDataPts with either array's length, so the caller must keep
            // them consistent.
            object[] results = this.Invoke("WritebackData", new object[] {
                        connect,
                        Members,
                        Data,
                        nDataPts,
                        Commit,
                        Clear,
                        Flags});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin form of the write-back. It sends the same seven values and the same compression
        /// header as the blocking call.
        /// </summary>
        public System.IAsyncResult BeginWritebackData(string connect, string[] Members, double[] Data, int nDataPts, bool Commit, bool Clear, int Flags, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("WritebackData", new object[] {
                        connect,
                        Members,
                        Data,
                        nDataPts,
                        Commit,
                        Clear,
                        Flags}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the int from the write-back reply. A fault raised while the data was being sent
        /// or processed is rethrown from here.
        /// </summary>
        public int EndWritebackData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void WritebackDataAsync(string connect, string[] Members, double[] Data, int nDataPts, bool Commit, bool Clear, int Flags) {
            this.WritebackDataAsync(connect, Members, Data, nDataPts, Commit, Clear, Flags, null);
        }
        
        /// <summary>
        /// Queues the write-back and returns. Commit, Clear and Flags are boxed into the array next
        /// to the two arrays, and the outcome arrives through WritebackDataCompleted.
        /// </summary>
        public void WritebackDataAsync(string connect, string[] Members, double[] Data, int nDataPts, bool Commit, bool Clear, int Flags, object userState) {
            if ((this.WritebackDataOperationCompleted == null)) {
                this.WritebackDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWritebackDataOperationCompleted);
            }
            this.InvokeAsync("WritebackData", new object[] {
                        connect,
                        Members,
                        Data,
                        nDataPts,
                        Commit,
                        Clear,
                        Flags}, this.WritebackDataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Builds WritebackDataCompletedEventArgs from the base class's results, error,
        /// cancellation flag and user state.
        /// </summary>
        private void OnWritebackDataOperationCompleted(object arg) {
            if ((this.WritebackDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WritebackDataCompleted(this, new WritebackDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends DatasourceName, Username and Password as ordinary string parameters in the request
        /// body. This method has no SoapHeader attribute, so none of them go into a header, and the
        /// proxy does not alter them.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/SetDatasource", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetDatasource(string connect, string DatasourceName, string Username, string Password) {
            object[] results = this.Invoke("SetDatasource", new object[] {
                        connect,
                        DatasourceName,
                        Username,
                        Password});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin form of SetDatasource. The four strings are placed in the array at this call, and
        /// EndSetDatasource collects the int.
        /// </summary>
        public System.IAsyncResult BeginSetDatasource(string connect, string DatasourceName, string Username, string Password, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetDatasource", new object[] {
                        connect,
                        DatasourceName,
                        Username,
                        Password}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any failure of the SetDatasource request, or returns the server's int.
        /// </summary>
        public int EndSetDatasource(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void SetDatasourceAsync(string connect, string DatasourceName, string Username, string Password) {
            this.SetDatasourceAsync(connect, DatasourceName, Username, Password, null);
        }
        
        /// <summary>
        /// Queues SetDatasource. The userState set here is what identifies this call in
        /// SetDatasourceCompleted.
        /// </summary>
        public void SetDatasourceAsync(string connect, string DatasourceName, string Username, string Password, object userState) {
            if ((this.SetDatasourceOperationCompleted == null)) {
                this.SetDatasourceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetDatasourceOperationCompleted);
            }
            this.InvokeAsync("SetDatasource", new object[] {
                        connect,
                        DatasourceName,
                        Username,
                        Password}, this.SetDatasourceOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the outcome of the SetDatasource call on to subscribers as
        /// SetDatasourceCompletedEventArgs.
        /// </summary>
        private void OnSetDatasourceOperationCompleted(object arg) {
            if ((this.SetDatasourceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetDatasourceCompleted(this, new SetDatasourceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes only the connect string and returns the server's int. Like the other blocking
        /// methods here, it holds the calling thread for the whole round trip; on a UI thread,
        /// DWConnectAsync keeps the interface responsive.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/DWConnect", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DWConnect(string connect) {
            object[] results = this.Invoke("DWConnect", new object[] {
                        connect});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin form with a one-element parameter array holding just connect.
        /// </summary>
        public System.IAsyncResult BeginDWConnect(string connect, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DWConnect", new object[] {
                        connect}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the DWConnect int, or rethrows the error that ended the call.
        /// </summary>
        public int EndDWConnect(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void DWConnectAsync(string connect) {
            this.DWConnectAsync(connect, null);
        }
        
        /// <summary>
        /// Queues DWConnect. The result and any error come back only through DWConnectCompleted.
        /// </summary>
        public void DWConnectAsync(string connect, object userState) {
            if ((this.DWConnectOperationCompleted == null)) {
                this.DWConnectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDWConnectOperationCompleted);
            }
            this.InvokeAsync("DWConnect", new object[] {
                        connect}, this.DWConnectOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises DWConnectCompleted with the typed result on the captured context.
        /// </summary>
        private void OnDWConnectOperationCompleted(object arg) {
            if ((this.DWConnectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DWConnectCompleted(this, new DWConnectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends one Member name per call, so several members take several separate round trips.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/SetSortMember", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetSortMember(string connect, string Member) {
            object[] results = this.Invoke("SetSortMember", new object[] {
                        connect,
                        Member});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin form of SetSortMember. The returned handle goes to EndSetSortMember.
        /// </summary>
        public System.IAsyncResult BeginSetSortMember(string connect, string Member, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetSortMember", new object[] {
                        connect,
                        Member}, callback, asyncState);
        }
        
        public int EndSetSortMember(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void SetSortMemberAsync(string connect, string Member) {
            this.SetSortMemberAsync(connect, Member, null);
        }
        
        /// <summary>
        /// Queues SetSortMember. The shared callback is created on the first call only.
        /// </summary>
        public void SetSortMemberAsync(string connect, string Member, object userState) {
            if ((this.SetSortMemberOperationCompleted == null)) {
                this.SetSortMemberOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetSortMemberOperationCompleted);
            }
            this.InvokeAsync("SetSortMember", new object[] {
                        connect,
                        Member}, this.SetSortMemberOperationCompleted, userState);
        }
        
        private void OnSetSortMemberOperationCompleted(object arg) {
            if ((this.SetSortMemberCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetSortMemberCompleted(this, new SetSortMemberCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes only connect. These methods keep no sort state on the client, so nothing here has
        /// to be reset to match the server.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/ClearSortMembers", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ClearSortMembers(string connect) {
            object[] results = this.Invoke("ClearSortMembers", new object[] {
                        connect});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginClearSortMembers(string connect, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ClearSortMembers", new object[] {
                        connect}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the ClearSortMembers int, or rethrows its failure.
        /// </summary>
        public int EndClearSortMembers(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void ClearSortMembersAsync(string connect) {
            this.ClearSortMembersAsync(connect, null);
        }
        
        /// <summary>
        /// Queues ClearSortMembers. The result is raised through ClearSortMembersCompleted.
        /// </summary>
        public void ClearSortMembersAsync(string connect, object userState) {
            if ((this.ClearSortMembersOperationCompleted == null)) {
                this.ClearSortMembersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnClearSortMembersOperationCompleted);
            }
            this.InvokeAsync("ClearSortMembers", new object[] {
                        connect}, this.ClearSortMembersOperationCompleted, userState);
        }
        
        private void OnClearSortMembersOperationCompleted(object arg) {
            if ((this.ClearSortMembersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ClearSortMembersCompleted(this, new ClearSortMembersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Reads an int for the projected direction from the server. The proxy does not interpret
        /// the value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/GetProjectedDirection", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetProjectedDirection(string connect) {
            object[] results = this.Invoke("GetProjectedDirection", new object[] {
                        connect});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginGetProjectedDirection(string connect, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetProjectedDirection", new object[] {
                        connect}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the int read by BeginGetProjectedDirection, or rethrows its error.
        /// </summary>
        public int EndGetProjectedDirection(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void GetProjectedDirectionAsync(string connect) {
            this.GetProjectedDirectionAsync(connect, null);
        }
        
        /// <summary>
        /// Queues the read. The value arrives through GetProjectedDirectionCompleted.
        /// </summary>
        public void GetProjectedDirectionAsync(string connect, object userState) {
            if ((this.GetProjectedDirectionOperationCompleted == null)) {
                this.GetProjectedDirectionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProjectedDirectionOperationCompleted);
            }
            this.InvokeAsync("GetProjectedDirection", new object[] {
                        connect}, this.GetProjectedDirectionOperationCompleted, userState);
        }
        
        private void OnGetProjectedDirectionOperationCompleted(object arg) {
            if ((this.GetProjectedDirectionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetProjectedDirectionCompleted(this, new GetProjectedDirectionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns nothing, so Invoke's result array is discarded. A server fault still throws a
        /// SoapException even though there is no value to read.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/SetProjectedDirection", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetProjectedDirection(string connect, int pd) {
            this.Invoke("SetProjectedDirection", new object[] {
                        connect,
                        pd});
        }
        
        public System.IAsyncResult BeginSetProjectedDirection(string connect, int pd, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetProjectedDirection", new object[] {
                        connect,
                        pd}, callback, asyncState);
        }
        
        /// <summary>
        /// Still required even though no value comes back: it waits for completion and rethrows any
        /// error from the call.
        /// </summary>
        public void EndSetProjectedDirection(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void SetProjectedDirectionAsync(string connect, int pd) {
            this.SetProjectedDirectionAsync(connect, pd, null);
        }
        
        /// <summary>
        /// Queues SetProjectedDirection with connect and pd. Completion carries only error,
        /// cancellation and user state.
        /// </summary>
        public void SetProjectedDirectionAsync(string connect, int pd, object userState) {
            if ((this.SetProjectedDirectionOperationCompleted == null)) {
                this.SetProjectedDirectionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetProjectedDirectionOperationCompleted);
            }
            this.InvokeAsync("SetProjectedDirection", new object[] {
                        connect,
                        pd}, this.SetProjectedDirectionOperationCompleted, userState);
        }
        
        private void OnSetProjectedDirectionOperationCompleted(object arg) {
            if ((this.SetProjectedDirectionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // This void operation uses no typed argument class, so subscribers get a plain
                // AsyncCompletedEventArgs with Error, Cancelled and UserState, and no result.
                this.SetProjectedDirectionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Unlike the int operations, this one returns a string read from the reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/GetProjectedDimension", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetProjectedDimension(string connect) {
            object[] results = this.Invoke("GetProjectedDimension", new object[] {
                        connect});
            // The first results entry is cast to string here, not to int.
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginGetProjectedDimension(string connect, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetProjectedDimension", new object[] {
                        connect}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the projected dimension string from the finished call, or rethrows its error.
        /// </summary>
        public string EndGetProjectedDimension(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void GetProjectedDimensionAsync(string connect) {
            this.GetProjectedDimensionAsync(connect, null);
        }
        
        /// <summary>
        /// Queues GetProjectedDimension. The string arrives through GetProjectedDimensionCompleted.
        /// </summary>
        public void GetProjectedDimensionAsync(string connect, object userState) {
            if ((this.GetProjectedDimensionOperationCompleted == null)) {
                this.GetProjectedDimensionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProjectedDimensionOperationCompleted);
            }
            this.InvokeAsync("GetProjectedDimension", new object[] {
                        connect}, this.GetProjectedDimensionOperationCompleted, userState);
        }
        
        private void OnGetProjectedDimensionOperationCompleted(object arg) {
            if ((this.GetProjectedDimensionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetProjectedDimensionCompleted(this, new GetProjectedDimensionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Reads the focus dimension as a string. Its request and reply layout follows the
        /// GetProjectedDimension pattern, with only the action and element name different.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/GetFocusDimension", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetFocusDimension(string connect) {
            object[] results = this.Invoke("GetFocusDimension", new object[] {
                        connect});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginGetFocusDimension(string connect, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFocusDimension", new object[] {
                        connect}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the focus dimension string, or rethrows the failure of the call started by
        /// BeginGetFocusDimension.
        /// </summary>
        public string EndGetFocusDimension(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void GetFocusDimensionAsync(string connect) {
            this.GetFocusDimensionAsync(connect, null);
        }
        
        /// <summary>
        /// Queues GetFocusDimension. The shared callback field is created on the first use only.
        /// </summary>
        public void GetFocusDimensionAsync(string connect, object userState) {
            if ((this.GetFocusDimensionOperationCompleted == null)) {
                this.GetFocusDimensionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFocusDimensionOperationCompleted);
            }
            this.InvokeAsync("GetFocusDimension", new object[] {
                        connect}, this.GetFocusDimensionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Last completion handler in this file. It raises GetFocusDimensionCompleted with the
        /// typed string result, or drops the outcome when nothing is subscribed.
        /// </summary>
        private void OnGetFocusDimensionOperationCompleted(object arg) {
            if ((this.GetFocusDimensionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFocusDimensionCompleted(this, new GetFocusDimensionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
