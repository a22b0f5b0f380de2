/*
 * Client-side proxy methods for a SOAP service, covering exception evaluation, listing and
 * creation, exception ranges, member name and handle lookups, a credentials check and a member
 * DataSet query. Most operations come in four shapes that all send the same named request. One is
 * a blocking method over Invoke. Another is a Begin/End pair over BeginInvoke and EndInvoke for
 * IAsyncResult callers. The last is an event-based XxxAsync pair over InvokeAsync, whose
 * completion is posted to a private OnXxxOperationCompleted method that raises the public
 * Completed event. Every shape passes the operation name as a string, and the base class maps it
 * to the attributed method of that name, so the attributes on the blocking method shape the
 * request for all of them.
 */
namespace Ixritra.PM.Decision.UIControls.DWebService {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using System.Data;
    
    
    public partial class DWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Starts EvaluateExceptionByID without blocking and returns the IAsyncResult that must
        /// later go to EndEvaluateExceptionByID. The callback runs when the call ends, and
        /// asyncState is handed back through IAsyncResult.AsyncState.
        /// </summary>
        public System.IAsyncResult BeginEvaluateExceptionByID(string viewName, string userName, string password, int id, System.AsyncCallback callback, object asyncState) {
            // The base class matches this array to the operation's parameters by position, so the
            // order viewName, userName, password, id must stay the same as in the declared
            // operation.
            return this.BeginInvoke("EvaluateExceptionByID", new object[] {
                        viewName,
                        userName,
                        password,
                        id}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the call started by BeginEvaluateExceptionByID ends. EndInvoke rethrows any
        /// SOAP fault or transport error here, so a failure only surfaces once this is called. The
        /// results array is ignored because the operation returns nothing.
        /// </summary>
        public void EndEvaluateExceptionByID(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Passes a null userState, so a Completed handler cannot tell this call apart from other
        /// calls started the same way.
        /// </summary>
        public void EvaluateExceptionByIDAsync(string viewName, string userName, string password, int id) {
            this.EvaluateExceptionByIDAsync(viewName, userName, password, id, null);
        }
        
        public void EvaluateExceptionByIDAsync(string viewName, string userName, string password, int id, object userState) {
            // The SendOrPostCallback is built on the first event-based call and kept in this field
            // for every later call, so each call reuses one delegate instead of allocating a new
            // one.
            if ((this.EvaluateExceptionByIDOperationCompleted == null)) {
                this.EvaluateExceptionByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEvaluateExceptionByIDOperationCompleted);
            }
            // InvokeAsync captures the caller's synchronization context, so the completion method,
            // and with it the Completed event, runs in that context; on a UI thread that is the UI
            // thread. userState returns unchanged as the event's UserState.
            this.InvokeAsync("EvaluateExceptionByID", new object[] {
                        viewName,
                        userName,
                        password,
                        id}, this.EvaluateExceptionByIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs through the posted callback and receives the base class's InvokeCompletedEventArgs.
        /// When EvaluateExceptionByIDCompleted has no handler, the outcome, including any error, is dropped without being thrown.
        /// </summary>
        private void OnEvaluateExceptionByIDOperationCompleted(object arg) {
            if ((this.EvaluateExceptionByIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only Error, Cancelled and UserState are copied into a plain
                // AsyncCompletedEventArgs, because this operation has no return value and
                // e.Results is never read.
                this.EvaluateExceptionByIDCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// LangHeaderValue names a member of this class whose value is sent as a SOAP header with
        /// the request. The literal, wrapped style puts the four parameters as child elements of
        /// one request element in the given namespace, and the first attribute argument is the
        /// SOAPAction sent with the call.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("LangHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/EvaluateExceptionByName", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EvaluateExceptionByName(string viewName, string userName, string password, string exceptionName) {
            // Blocks until the reply arrives; a SOAP fault from the service is thrown from Invoke,
            // and the returned array is ignored since the operation is void.
            this.Invoke("EvaluateExceptionByName", new object[] {
                        viewName,
                        userName,
                        password,
                        exceptionName});
        }
        
        /// <summary>
        /// Uses the same parameter order as EvaluateExceptionByName; if one array changes, the
        /// other must too, or values land in the wrong elements.
        /// </summary>
        public System.IAsyncResult BeginEvaluateExceptionByName(string viewName, string userName, string password, string exceptionName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("EvaluateExceptionByName", new object[] {
                        viewName,
                        userName,
                        password,
                        exceptionName}, callback, asyncState);
        }
        
        /// <summary>
        /// Any error from the call is rethrown here, not from BeginEvaluateExceptionByName, so
        /// callers must always end the call to learn whether it failed.
        /// </summary>
        public void EndEvaluateExceptionByName(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Same as the full overload with a null userState.
        /// </summary>
        public void EvaluateExceptionByNameAsync(string viewName, string userName, string password, string exceptionName) {
            this.EvaluateExceptionByNameAsync(viewName, userName, password, exceptionName, null);
        }
        
        public void EvaluateExceptionByNameAsync(string viewName, string userName, string password, string exceptionName, object userState) {
            // Created once and reused for every later EvaluateExceptionByNameAsync call on this
            // instance.
            if ((this.EvaluateExceptionByNameOperationCompleted == null)) {
                this.EvaluateExceptionByNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEvaluateExceptionByNameOperationCompleted);
            }
            // Returns at once; the result reaches EvaluateExceptionByNameCompleted through the
            // cached callback.
            this.InvokeAsync("EvaluateExceptionByName", new object[] {
                        viewName,
                        userName,
                        password,
                        exceptionName}, this.EvaluateExceptionByNameOperationCompleted, userState);
        }
        
        /// <summary>
        /// When EvaluateExceptionByNameCompleted has no handler, the completion, including any error, is dropped.
        /// </summary>
        private void OnEvaluateExceptionByNameOperationCompleted(object arg) {
            if ((this.EvaluateExceptionByNameCompleted != null)) {
                // The base class always posts an InvokeCompletedEventArgs to this callback, so
                // this cast holds for calls started by EvaluateExceptionByNameAsync.
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The reply carries no value, so the plain AsyncCompletedEventArgs is enough;
                // handlers should check Error before assuming success.
                this.EvaluateExceptionByNameCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Sends both the CompressionHeaderValue and LangHeaderValue headers, unlike the evaluation
        /// calls, which carry only the language header.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("LangHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("CompressionHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/GetExceptions", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetExceptions(string viewName, string userName, string password, int exceptionType, int exceptionFilter, int dataFilter) {
            // exceptionType, exceptionFilter and dataFilter are passed through as plain ints with
            // no check here; any range rules come from the service.
            object[] results = this.Invoke("GetExceptions", new object[] {
                        viewName,
                        userName,
                        password,
                        exceptionType,
                        exceptionFilter,
                        dataFilter});
            // Element 0 of the results array is the return value; it is deserialized as a DataSet,
            // and a null reply passes through the cast as null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Same six values in the same order as GetExceptions, followed by the callback and the
        /// state returned through AsyncState.
        /// </summary>
        public System.IAsyncResult BeginGetExceptions(string viewName, string userName, string password, int exceptionType, int exceptionFilter, int dataFilter, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetExceptions", new object[] {
                        viewName,
                        userName,
                        password,
                        exceptionType,
                        exceptionFilter,
                        dataFilter}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any failure of the call before the result is read.
        /// </summary>
        public System.Data.DataSet EndGetExceptions(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Same cast as the blocking method, so both paths return the DataSet in the same form.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState to the full overload.
        /// </summary>
        public void GetExceptionsAsync(string viewName, string userName, string password, int exceptionType, int exceptionFilter, int dataFilter) {
            this.GetExceptionsAsync(viewName, userName, password, exceptionType, exceptionFilter, dataFilter, null);
        }
        
        public void GetExceptionsAsync(string viewName, string userName, string password, int exceptionType, int exceptionFilter, int dataFilter, object userState) {
            // The delegate is built on the first call and reused afterwards.
            if ((this.GetExceptionsOperationCompleted == null)) {
                this.GetExceptionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExceptionsOperationCompleted);
            }
            // Returns at once; the DataSet reaches GetExceptionsCompleted through
            // OnGetExceptionsOperationCompleted.
            this.InvokeAsync("GetExceptions", new object[] {
                        viewName,
                        userName,
                        password,
                        exceptionType,
                        exceptionFilter,
                        dataFilter}, this.GetExceptionsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Unlike the void operations, this one hands e.Results on, so the completed arguments can
        /// carry the DataSet. When GetExceptionsCompleted has no handler, nothing is raised.
        /// </summary>
        private void OnGetExceptionsOperationCompleted(object arg) {
            if ((this.GetExceptionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetExceptionsCompletedEventArgs gets the raw results array along with Error,
                // Cancelled and UserState, so the handler can reach the returned DataSet through
                // it.
                this.GetExceptionsCompleted(this, new GetExceptionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Both headers are attached here too; newException is serialized into the request body as
        /// a DataSet, and the reply carries no value.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("CompressionHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("LangHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/AddException", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddException(string viewName, string userName, string password, System.Data.DataSet newException) {
            // Blocks until the service answers; a failed add comes back as an exception from
            // Invoke.
            this.Invoke("AddException", new object[] {
                        viewName,
                        userName,
                        password,
                        newException});
        }
        
        /// <summary>
        /// The DataSet goes into the array as is; it is serialized when the request is written, so
        /// changes made to it before then may still be sent.
        /// </summary>
        public System.IAsyncResult BeginAddException(string viewName, string userName, string password, System.Data.DataSet newException, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddException", new object[] {
                        viewName,
                        userName,
                        password,
                        newException}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke is where an AddException failure appears on this path, so skipping this call
        /// hides errors.
        /// </summary>
        public void EndAddException(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void AddExceptionAsync(string viewName, string userName, string password, System.Data.DataSet newException) {
            this.AddExceptionAsync(viewName, userName, password, newException, null);
        }
        
        public void AddExceptionAsync(string viewName, string userName, string password, System.Data.DataSet newException, object userState) {
            // Created once and reused, like the other operations' completion delegates.
            if ((this.AddExceptionOperationCompleted == null)) {
                this.AddExceptionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddExceptionOperationCompleted);
            }
            // Returns at once; the result reaches AddExceptionCompleted through
            // OnAddExceptionOperationCompleted.
            this.InvokeAsync("AddException", new object[] {
                        viewName,
                        userName,
                        password,
                        newException}, this.AddExceptionOperationCompleted, userState);
        }
        
        /// <summary>
        /// When AddExceptionCompleted has no handler, a failed add goes unreported.
        /// </summary>
        private void OnAddExceptionOperationCompleted(object arg) {
            if ((this.AddExceptionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only the error, cancel flag and user state are passed on, since the add returns
                // nothing.
                this.AddExceptionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// No SoapHeader attributes are declared, so neither the language nor the compression
        /// header is sent with this request. Unlike the other exception operations, it takes a
        /// connectString and an id and no password.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/SetExceptionRanges", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetExceptionRanges(string connectString, string userName, int id, System.Data.DataSet ranges) {
            // The id and the ranges DataSet are sent in that order after the two strings; the
            // reply is ignored because the operation is void.
            this.Invoke("SetExceptionRanges", new object[] {
                        connectString,
                        userName,
                        id,
                        ranges});
        }
        
        /// <summary>
        /// Keep this argument order the same as SetExceptionRanges; the array is mapped onto its
        /// parameters by position.
        /// </summary>
        public System.IAsyncResult BeginSetExceptionRanges(string connectString, string userName, int id, System.Data.DataSet ranges, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetExceptionRanges", new object[] {
                        connectString,
                        userName,
                        id,
                        ranges}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any fault of the call started by BeginSetExceptionRanges.
        /// </summary>
        public void EndSetExceptionRanges(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void SetExceptionRangesAsync(string connectString, string userName, int id, System.Data.DataSet ranges) {
            this.SetExceptionRangesAsync(connectString, userName, id, ranges, null);
        }
        
        public void SetExceptionRangesAsync(string connectString, string userName, int id, System.Data.DataSet ranges, object userState) {
            // The delegate is built once and reused for every later call.
            if ((this.SetExceptionRangesOperationCompleted == null)) {
                this.SetExceptionRangesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetExceptionRangesOperationCompleted);
            }
            // Returns at once; the outcome is reported through SetExceptionRangesCompleted.
            this.InvokeAsync("SetExceptionRanges", new object[] {
                        connectString,
                        userName,
                        id,
                        ranges}, this.SetExceptionRangesOperationCompleted, userState);
        }
        
        /// <summary>
        /// When SetExceptionRangesCompleted has no handler, the completion, including any error, is dropped.
        /// </summary>
        private void OnSetExceptionRangesOperationCompleted(object arg) {
            if ((this.SetExceptionRangesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Uses the plain AsyncCompletedEventArgs because the operation returns nothing.
                this.SetExceptionRangesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Only the language header is attached. The memberUniqueNames array is serialized as an
        /// XML array in the request, and the reply is read back as a string array.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("LangHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/FillInOffGridMemberUniqueNames", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] FillInOffGridMemberUniqueNames(string view, string userName, string password, string[] memberUniqueNames) {
            // Blocks for the reply; the input array is written to the request and is not changed
            // by this method.
            object[] results = this.Invoke("FillInOffGridMemberUniqueNames", new object[] {
                        view,
                        userName,
                        password,
                        memberUniqueNames});
            // The cast neither copies nor checks the array, and a null reply comes back as null.
            return ((string[])(results[0]));
        }
        
        /// <summary>
        /// Same four arguments as the blocking form, in the same order.
        /// </summary>
        public System.IAsyncResult BeginFillInOffGridMemberUniqueNames(string view, string userName, string password, string[] memberUniqueNames, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("FillInOffGridMemberUniqueNames", new object[] {
                        view,
                        userName,
                        password,
                        memberUniqueNames}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any failure, then returns element 0 cast to a string array, as the blocking
        /// form does.
        /// </summary>
        public string[] EndFillInOffGridMemberUniqueNames(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void FillInOffGridMemberUniqueNamesAsync(string view, string userName, string password, string[] memberUniqueNames) {
            this.FillInOffGridMemberUniqueNamesAsync(view, userName, password, memberUniqueNames, null);
        }
        
        public void FillInOffGridMemberUniqueNamesAsync(string view, string userName, string password, string[] memberUniqueNames, object userState) {
            // Created on the first event-based call and reused afterwards.
            if ((this.FillInOffGridMemberUniqueNamesOperationCompleted == null)) {
                this.FillInOffGridMemberUniqueNamesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFillInOffGridMemberUniqueNamesOperationCompleted);
            }
            // Returns at once; the string array arrives through
            // FillInOffGridMemberUniqueNamesCompleted.
            this.InvokeAsync("FillInOffGridMemberUniqueNames", new object[] {
                        view,
                        userName,
                        password,
                        memberUniqueNames}, this.FillInOffGridMemberUniqueNamesOperationCompleted, userState);
        }
        
        /// <summary>
        /// When FillInOffGridMemberUniqueNamesCompleted has no handler, nothing is raised.
        /// </summary>
        private void OnFillInOffGridMemberUniqueNamesOperationCompleted(object arg) {
            if ((this.FillInOffGridMemberUniqueNamesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw results array goes to the typed event arguments so the handler can reach
                // the returned strings.
                this.FillInOffGridMemberUniqueNamesCompleted(this, new FillInOffGridMemberUniqueNamesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Takes the same kind of input as FillInOffGridMemberUniqueNames, a view, credentials and
        /// an array of member unique names, but sends a different operation name and SOAPAction, so
        /// the service answers it separately.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("LangHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/FillInOffGridMemberNames", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] FillInOffGridMemberNames(string view, string userName, string password, string[] memberUniqueNames) {
            // Only the language header goes with this request; compression is not declared.
            object[] results = this.Invoke("FillInOffGridMemberNames", new object[] {
                        view,
                        userName,
                        password,
                        memberUniqueNames});
            // Element 0 holds the returned array; it is cast without copying, and null passes
            // through.
            return ((string[])(results[0]));
        }
        
        public System.IAsyncResult BeginFillInOffGridMemberNames(string view, string userName, string password, string[] memberUniqueNames, System.AsyncCallback callback, object asyncState) {
            // Argument order must match FillInOffGridMemberNames, since the base class maps the
            // array by position.
            return this.BeginInvoke("FillInOffGridMemberNames", new object[] {
                        view,
                        userName,
                        password,
                        memberUniqueNames}, callback, asyncState);
        }
        
        public string[] EndFillInOffGridMemberNames(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Same cast as the blocking form after EndInvoke has rethrown any error.
            return ((string[])(results[0]));
        }
        
        public void FillInOffGridMemberNamesAsync(string view, string userName, string password, string[] memberUniqueNames) {
            // Forwards with a null userState.
            this.FillInOffGridMemberNamesAsync(view, userName, password, memberUniqueNames, null);
        }
        
        public void FillInOffGridMemberNamesAsync(string view, string userName, string password, string[] memberUniqueNames, object userState) {
            if ((this.FillInOffGridMemberNamesOperationCompleted == null)) {
                // The delegate is built once and reused.
                this.FillInOffGridMemberNamesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFillInOffGridMemberNamesOperationCompleted);
            }
            this.InvokeAsync("FillInOffGridMemberNames", new object[] {
                        view,
                        userName,
                        password,
                        memberUniqueNames}, this.FillInOffGridMemberNamesOperationCompleted, userState);
        }
        
        /// <summary>
        /// When FillInOffGridMemberNamesCompleted has no handler, nothing is raised.
        /// </summary>
        private void OnFillInOffGridMemberNamesOperationCompleted(object arg) {
            if ((this.FillInOffGridMemberNamesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands e.Results on so the typed arguments can expose the returned names.
                this.FillInOffGridMemberNamesCompleted(this, new FillInOffGridMemberNamesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Declares no SOAP headers, so this lookup is sent without the language or compression
        /// header; it takes a connect string and a unique name, and no view or credentials.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/GetHandleFromUniqueName", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetHandleFromUniqueName(string connect, string uniqueName) {
            object[] results = this.Invoke("GetHandleFromUniqueName", new object[] {
                        connect,
                        uniqueName});
            // Unboxes element 0 to int; a null element there would throw NullReferenceException
            // rather than yield zero.
            return ((int)(results[0]));
        }

        public System.IAsyncResult BeginGetHandleFromUniqueName(string connect, string uniqueName, System.AsyncCallback callback, object asyncState) {
            // Only the two strings are sent, followed by the callback and the state returned
            // through AsyncState.
            return this.BeginInvoke("GetHandleFromUniqueName", new object[] {
                        connect,
                        uniqueName}, callback, asyncState);
        }

        public int EndGetHandleFromUniqueName(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Same unboxing as the blocking form, done only after EndInvoke has rethrown any
            // error.
            return ((int)(results[0]));
        }

        public void GetHandleFromUniqueNameAsync(string connect, string uniqueName) {
            // Forwards with a null userState.
            this.GetHandleFromUniqueNameAsync(connect, uniqueName, null);
        }

        public void GetHandleFromUniqueNameAsync(string connect, string uniqueName, object userState) {
            if ((this.GetHandleFromUniqueNameOperationCompleted == null)) {
                // Created once and reused for later calls.
                this.GetHandleFromUniqueNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetHandleFromUniqueNameOperationCompleted);
            }
            this.InvokeAsync("GetHandleFromUniqueName", new object[] {
                        connect,
                        uniqueName}, this.GetHandleFromUniqueNameOperationCompleted, userState);
        }

        /// <summary>
        /// When GetHandleFromUniqueNameCompleted has no handler, nothing is raised.
        /// </summary>
        private void OnGetHandleFromUniqueNameOperationCompleted(object arg) {
            if ((this.GetHandleFromUniqueNameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The int result is carried inside e.Results and exposed through the typed event
                // arguments.
                this.GetHandleFromUniqueNameCompleted(this, new GetHandleFromUniqueNameCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Same shape as GetHandleFromUniqueName turned around: an int goes out with the connect
        /// string and a string comes back, again with no SOAP headers.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/GetUniqueNameFromHandle", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetUniqueNameFromHandle(string connect, int handle) {
            object[] results = this.Invoke("GetUniqueNameFromHandle", new object[] {
                        connect,
                        handle});
            // The string cast accepts a null reply and returns null.
            return ((string)(results[0]));
        }

        public System.IAsyncResult BeginGetUniqueNameFromHandle(string connect, int handle, System.AsyncCallback callback, object asyncState) {
            // The int handle is boxed into the argument array alongside the connect string.
            return this.BeginInvoke("GetUniqueNameFromHandle", new object[] {
                        connect,
                        handle}, callback, asyncState);
        }

        public string EndGetUniqueNameFromHandle(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Any failure is rethrown by EndInvoke before the cast runs.
            return ((string)(results[0]));
        }

        public void GetUniqueNameFromHandleAsync(string connect, int handle) {
            // Forwards with a null userState.
            this.GetUniqueNameFromHandleAsync(connect, handle, null);
        }

        public void GetUniqueNameFromHandleAsync(string connect, int handle, object userState) {
            if ((this.GetUniqueNameFromHandleOperationCompleted == null)) {
                // The delegate is built once and reused.
                this.GetUniqueNameFromHandleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUniqueNameFromHandleOperationCompleted);
            }
            this.InvokeAsync("GetUniqueNameFromHandle", new object[] {
                        connect,
                        handle}, this.GetUniqueNameFromHandleOperationCompleted, userState);
        }

        /// <summary>
        /// When GetUniqueNameFromHandleCompleted has no handler, nothing is raised.
        /// </summary>
        private void OnGetUniqueNameFromHandleOperationCompleted(object arg) {
            if ((this.GetUniqueNameFromHandleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The string result travels in e.Results to the typed event arguments.
                this.GetUniqueNameFromHandleCompleted(this, new GetUniqueNameFromHandleCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// The extra occurrence argument goes out as an int after the name; no SOAP headers are
        /// declared for this operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/GetHandleFromName", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetHandleFromName(string connect, string name, int occurrence) {
            object[] results = this.Invoke("GetHandleFromName", new object[] {
                        connect,
                        name,
                        occurrence});
            // Element 0 is unboxed to int, so a null there would throw rather than yield zero.
            return ((int)(results[0]));
        }

        public System.IAsyncResult BeginGetHandleFromName(string connect, string name, int occurrence, System.AsyncCallback callback, object asyncState) {
            // The three values must stay in the order connect, name, occurrence to match the
            // declared operation.
            return this.BeginInvoke("GetHandleFromName", new object[] {
                        connect,
                        name,
                        occurrence}, callback, asyncState);
        }

        public int EndGetHandleFromName(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Same unboxing as the blocking form, after EndInvoke has rethrown any error.
            return ((int)(results[0]));
        }

        public void GetHandleFromNameAsync(string connect, string name, int occurrence) {
            // Forwards with a null userState.
            this.GetHandleFromNameAsync(connect, name, occurrence, null);
        }

        public void GetHandleFromNameAsync(string connect, string name, int occurrence, object userState) {
            if ((this.GetHandleFromNameOperationCompleted == null)) {
                // Created on first use and reused afterwards.
                this.GetHandleFromNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetHandleFromNameOperationCompleted);
            }
            this.InvokeAsync("GetHandleFromName", new object[] {
                        connect,
                        name,
                        occurrence}, this.GetHandleFromNameOperationCompleted, userState);
        }

        /// <summary>
        /// When GetHandleFromNameCompleted has no handler, nothing is raised.
        /// </summary>
        private void OnGetHandleFromNameOperationCompleted(object arg) {
            if ((this.GetHandleFromNameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The int result goes on to the handler inside the typed event arguments.
                this.GetHandleFromNameCompleted(this, new GetHandleFromNameCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Sends the connect string and a dimension unique name with no SOAP headers and reads back
        /// one string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/GetBaseMember", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetBaseMember(string connect, string dimensionUniqueName) {
            object[] results = this.Invoke("GetBaseMember", new object[] {
                        connect,
                        dimensionUniqueName});
            // A null reply comes back as null; no check is made here.
            return ((string)(results[0]));
        }

        public System.IAsyncResult BeginGetBaseMember(string connect, string dimensionUniqueName, System.AsyncCallback callback, object asyncState) {
            // Same two arguments, in the same order, as GetBaseMember.
            return this.BeginInvoke("GetBaseMember", new object[] {
                        connect,
                        dimensionUniqueName}, callback, asyncState);
        }

        public string EndGetBaseMember(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Returns element 0 as a string once EndInvoke has rethrown any error.
            return ((string)(results[0]));
        }

        public void GetBaseMemberAsync(string connect, string dimensionUniqueName) {
            // Forwards with a null userState.
            this.GetBaseMemberAsync(connect, dimensionUniqueName, null);
        }

        public void GetBaseMemberAsync(string connect, string dimensionUniqueName, object userState) {
            if ((this.GetBaseMemberOperationCompleted == null)) {
                // The delegate is built once and reused.
                this.GetBaseMemberOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBaseMemberOperationCompleted);
            }
            this.InvokeAsync("GetBaseMember", new object[] {
                        connect,
                        dimensionUniqueName}, this.GetBaseMemberOperationCompleted, userState);
        }

        /// <summary>
        /// When GetBaseMemberCompleted has no handler, nothing is raised.
        /// </summary>
        private void OnGetBaseMemberOperationCompleted(object arg) {
            if ((this.GetBaseMemberCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The string result reaches the handler through the typed event arguments.
                this.GetBaseMemberCompleted(this, new GetBaseMemberCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/TestCredentials", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string TestCredentials() {
            // The empty array makes the request body carry no parameters; the reply's element 0 is
            // returned as a string, null included.
            object[] results = this.Invoke("TestCredentials", new object[0]);
            return ((string)(results[0]));
        }

        public System.IAsyncResult BeginTestCredentials(System.AsyncCallback callback, object asyncState) {
            // Passes the same empty argument array as the blocking form.
            return this.BeginInvoke("TestCredentials", new object[0], callback, asyncState);
        }

        public string EndTestCredentials(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // EndInvoke rethrows any failure of the call, so a call that fails ends in an
            // exception rather than a returned string.
            return ((string)(results[0]));
        }

        public void TestCredentialsAsync() {
            // Forwards with a null userState.
            this.TestCredentialsAsync(null);
        }

        public void TestCredentialsAsync(object userState) {
            if ((this.TestCredentialsOperationCompleted == null)) {
                // Created once and reused for later calls.
                this.TestCredentialsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTestCredentialsOperationCompleted);
            }
            // Returns at once; the result string arrives through TestCredentialsCompleted.
            this.InvokeAsync("TestCredentials", new object[0], this.TestCredentialsOperationCompleted, userState);
        }

        /// <summary>
        /// When TestCredentialsCompleted has no handler, nothing is raised.
        /// </summary>
        private void OnTestCredentialsOperationCompleted(object arg) {
            if ((this.TestCredentialsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The returned string is carried in e.Results to the typed event arguments.
                this.TestCredentialsCompleted(this, new TestCredentialsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Both the language and compression headers are attached. Unlike the other operations, the
        /// array of unique names comes first and the view and credentials come last, so callers
        /// must pass them in that order.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("LangHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("CompressionHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorveren.com/WebServices/GetMembersDataset", RequestNamespace="http://dorveren.com/WebServices/", ResponseNamespace="http://dorveren.com/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMembersDataset(string[] uniqueNames, string columns, string view, string userName, string password) {
            // The columns string is sent as one value and is not split or checked here.
            object[] results = this.Invoke("GetMembersDataset", new object[] {
                        uniqueNames,
                        columns,
                        view,
                        userName,
                        password});
            // Element 0 is cast to DataSet, and a null reply passes through as null.
            return ((System.Data.DataSet)(results[0]));
        }

        public System.IAsyncResult BeginGetMembersDataset(string[] uniqueNames, string columns, string view, string userName, string password, System.AsyncCallback callback, object asyncState) {
            // Order must match GetMembersDataset exactly, with uniqueNames first, because the
            // array is mapped by position.
            return this.BeginInvoke("GetMembersDataset", new object[] {
                        uniqueNames,
                        columns,
                        view,
                        userName,
                        password}, callback, asyncState);
        }

        public System.Data.DataSet EndGetMembersDataset(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Rethrows any failure, then returns the DataSet as the blocking form does.
            return ((System.Data.DataSet)(results[0]));
        }

        public void GetMembersDatasetAsync(string[] uniqueNames, string columns, string view, string userName, string password) {
            // Forwards with a null userState.
            this.GetMembersDatasetAsync(uniqueNames, columns, view, userName, password, null);
        }

        public void GetMembersDatasetAsync(string[] uniqueNames, string columns, string view, string userName, string password, object userState) {
            if ((this.GetMembersDatasetOperationCompleted == null)) {
                // The delegate is built once and reused for every later call.
                this.GetMembersDatasetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMembersDatasetOperationCompleted);
            }
            // Returns at once; the DataSet arrives through GetMembersDatasetCompleted.
            this.InvokeAsync("GetMembersDataset", new object[] {
                        uniqueNames,
                        columns,
                        view,
                        userName,
                        password}, this.GetMembersDatasetOperationCompleted, userState);
        }

        /// <summary>
        /// When GetMembersDatasetCompleted has no handler, nothing is raised. Otherwise e.Results is passed on so the completed
        /// arguments can carry the DataSet.
        /// </summary>
        private void OnGetMembersDatasetOperationCompleted(object arg) {
            if ((this.GetMembersDatasetCompleted != null)) {
                // The base class posts an InvokeCompletedEventArgs to this callback, so the cast
                // holds for calls started by GetMembersDatasetAsync.
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMembersDatasetCompleted(this, new GetMembersDatasetCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
    }
}
