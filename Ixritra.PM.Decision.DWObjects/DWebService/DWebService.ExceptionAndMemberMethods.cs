/*
 * Forwards calls to a set of remote SOAP operations. Each operation comes as a blocking call, a
 * Begin/End pair and, for most operations, event-based Async overloads. Every form goes through
 * the base SoapHttpClientProtocol (Invoke, BeginInvoke/EndInvoke or InvokeAsync), passing the
 * operation name and an object array whose order must match the parameters of the attributed
 * synchronous method. Replies come back as an object array, and element 0 is cast to the return
 * type. For event-based calls, a per-operation SendOrPostCallback field is created on first use
 * and routes completion to a private handler, which raises the public Completed event.
 */
namespace Ixritra.PM.Decision.DWObjects.DWebService
{
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Data;

	public partial class DWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
		/// <summary>
		/// Starts FreeOldViews without blocking. The operation takes no arguments, so an empty
		/// array is sent. userState comes back unchanged in the completion args, so a caller can
		/// tell overlapping calls apart. It also keys CancelAsync, so it should differ between
		/// calls that are in flight together.
		/// </summary>
		public void FreeOldViewsAsync(object userState) {
			// The delegate is built on first use and kept in the field, so later calls reuse the
			// same instance instead of allocating one per request.
			if ((this.FreeOldViewsOperationCompleted == null)) {
				this.FreeOldViewsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFreeOldViewsOperationCompleted);
			}
			// InvokeAsync returns at once. When the reply arrives, the base class posts the
			// callback through the synchronization context captured at this call, so the handler
			// runs on the UI thread if the call was started from one.
			this.InvokeAsync("FreeOldViews", new object[0], this.FreeOldViewsOperationCompleted, userState);
		}
		
		/// <summary>
		/// Receives the base class's InvokeCompletedEventArgs typed as object and re-raises it as
		/// the typed FreeOldViewsCompleted event.
		/// </summary>
		private void OnFreeOldViewsOperationCompleted(object arg) {
			// If no handler is attached, the outcome, including any Error, is dropped here and
			// nothing reaches the caller.
			if ((this.FreeOldViewsCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// Results, Error, Cancelled and UserState are copied across unchanged. The typed
				// args class is what exposes the returned value to handlers.
				this.FreeOldViewsCompleted(this, new FreeOldViewsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <summary>
		/// The attribute's action, namespaces, literal use and wrapped style tell the base class
		/// how to build the envelope. Invoke finds this attribute by the method name string it is
		/// given, so renaming the method without changing that string breaks the call.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dwservice.example/WebServices/FreeMatchingViews", RequestNamespace="http://dwservice.example/WebServices/", ResponseNamespace="http://dwservice.example/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int FreeMatchingViews(string view, string userName) {
			// Blocks until the reply arrives. A SOAP fault surfaces as a SoapException thrown from
			// here. The array order (view, then userName) must follow the parameter order of this
			// method, because values are serialized by position.
			object[] results = this.Invoke("FreeMatchingViews", new object[] {
						view,
						userName});
			// Element 0 holds the operation's return value boxed as object, and the cast unboxes
			// it to int.
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Returns at once with an IAsyncResult. The callback runs when the reply arrives, and
		/// asyncState is available on that IAsyncResult. The same two values are sent in the same
		/// order as the blocking form.
		/// </summary>
		public System.IAsyncResult BeginFreeMatchingViews(string view, string userName, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("FreeMatchingViews", new object[] {
						view,
						userName}, callback, asyncState);
		}
		
		/// <summary>
		/// Must receive the IAsyncResult returned by BeginFreeMatchingViews.
		/// </summary>
		public int EndFreeMatchingViews(System.IAsyncResult asyncResult) {
			// EndInvoke waits for that call if it is still running and rethrows any failure it
			// met, so faults appear here rather than in Begin.
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Convenience overload that passes a null userState, so the completion args carry no
		/// caller token.
		/// </summary>
		public void FreeMatchingViewsAsync(string view, string userName) {
			this.FreeMatchingViewsAsync(view, userName, null);
		}
		
		public void FreeMatchingViewsAsync(string view, string userName, object userState) {
			// The delegate is created once per proxy and then shared by every
			// FreeMatchingViewsAsync call on this instance.
			if ((this.FreeMatchingViewsOperationCompleted == null)) {
				this.FreeMatchingViewsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFreeMatchingViewsOperationCompleted);
			}
			// The reply is delivered later through the callback, not returned here, so callers
			// read the int from FreeMatchingViewsCompleted.
			this.InvokeAsync("FreeMatchingViews", new object[] {
						view,
						userName}, this.FreeMatchingViewsOperationCompleted, userState);
		}
		
		/// <summary>
		/// Completion target for FreeMatchingViewsAsync, invoked with the base class's completion
		/// args boxed as object.
		/// </summary>
		private void OnFreeMatchingViewsOperationCompleted(object arg) {
			// Without a subscriber, the int result and any error are discarded.
			if ((this.FreeMatchingViewsCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// Wraps Results so handlers can read the returned int through the typed args.
				this.FreeMatchingViewsCompleted(this, new FreeMatchingViewsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <summary>
		/// Besides the body, this request carries the values of the members named LangHeaderValue
		/// and CompressionHeaderValue as SOAP headers, so set them on the proxy before calling if
		/// the service relies on them.
		/// </summary>
		[System.Web.Services.Protocols.SoapHeaderAttribute("LangHeaderValue")]
		[System.Web.Services.Protocols.SoapHeaderAttribute("CompressionHeaderValue")]
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dwservice.example/WebServices/GetDimensionControllerDataset", RequestNamespace="http://dwservice.example/WebServices/", ResponseNamespace="http://dwservice.example/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public System.Data.DataSet GetDimensionControllerDataset(string view, string userName, string password) {
			// Three values go out in signature order: view, userName, password.
			object[] results = this.Invoke("GetDimensionControllerDataset", new object[] {
						view,
						userName,
						password});
			// Throws InvalidCastException if element 0 is not a DataSet. A null element passes
			// through as a null DataSet.
			return ((System.Data.DataSet)(results[0]));
		}
		
		/// <summary>
		/// The Begin form sends the same headers as the blocking call, because both use the
		/// attributes on GetDimensionControllerDataset.
		/// </summary>
		public System.IAsyncResult BeginGetDimensionControllerDataset(string view, string userName, string password, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("GetDimensionControllerDataset", new object[] {
						view,
						userName,
						password}, callback, asyncState);
		}
		
		/// <summary>
		/// Pair with the IAsyncResult from BeginGetDimensionControllerDataset. The cast rules match
		/// the blocking form.
		/// </summary>
		public System.Data.DataSet EndGetDimensionControllerDataset(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((System.Data.DataSet)(results[0]));
		}
		
		/// <summary>
		/// Forwards with a null userState.
		/// </summary>
		public void GetDimensionControllerDatasetAsync(string view, string userName, string password) {
			this.GetDimensionControllerDatasetAsync(view, userName, password, null);
		}
		
		public void GetDimensionControllerDatasetAsync(string view, string userName, string password, object userState) {
			// Lazily creates the shared completion delegate for this operation, as the other Async
			// overloads do.
			if ((this.GetDimensionControllerDatasetOperationCompleted == null)) {
				this.GetDimensionControllerDatasetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDimensionControllerDatasetOperationCompleted);
			}
			// Headers named on the synchronous method apply here too, since InvokeAsync resolves
			// the same method metadata by name.
			this.InvokeAsync("GetDimensionControllerDataset", new object[] {
						view,
						userName,
						password}, this.GetDimensionControllerDatasetOperationCompleted, userState);
		}
		
		/// <summary>
		/// Runs on the context captured when GetDimensionControllerDatasetAsync was called.
		/// </summary>
		private void OnGetDimensionControllerDatasetOperationCompleted(object arg) {
			// Nothing happens if no handler is attached.
			if ((this.GetDimensionControllerDatasetCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// Typed args expose the DataSet from Results to handlers.
				this.GetDimensionControllerDatasetCompleted(this, new GetDimensionControllerDatasetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <summary>
		/// No header attributes are present here, so neither LangHeaderValue nor
		/// CompressionHeaderValue is sent. This operation takes a connectString, not a view name
		/// and password.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dwservice.example/WebServices/RemoveExceptionByID", RequestNamespace="http://dwservice.example/WebServices/", ResponseNamespace="http://dwservice.example/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int RemoveExceptionByID(string connectString, string userName, int id) {
			// Order is connectString, userName, id. The int id is boxed into the object array.
			object[] results = this.Invoke("RemoveExceptionByID", new object[] {
						connectString,
						userName,
						id});
			// The int reply sits in element 0 and is unboxed by the cast.
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Starts RemoveExceptionByID without blocking. Finish it with EndRemoveExceptionByID.
		/// </summary>
		public System.IAsyncResult BeginRemoveExceptionByID(string connectString, string userName, int id, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("RemoveExceptionByID", new object[] {
						connectString,
						userName,
						id}, callback, asyncState);
		}
		
		/// <summary>
		/// EndInvoke rethrows any fault from the call and returns the reply array.
		/// </summary>
		public int EndRemoveExceptionByID(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Forwards with a null userState.
		/// </summary>
		public void RemoveExceptionByIDAsync(string connectString, string userName, int id) {
			this.RemoveExceptionByIDAsync(connectString, userName, id, null);
		}
		
		/// <summary>
		/// Event-based form, whose result arrives through RemoveExceptionByIDCompleted.
		/// </summary>
		public void RemoveExceptionByIDAsync(string connectString, string userName, int id, object userState) {
			// Shares one lazily created delegate across all asynchronous calls of this operation
			// on this proxy.
			if ((this.RemoveExceptionByIDOperationCompleted == null)) {
				this.RemoveExceptionByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveExceptionByIDOperationCompleted);
			}
			this.InvokeAsync("RemoveExceptionByID", new object[] {
						connectString,
						userName,
						id}, this.RemoveExceptionByIDOperationCompleted, userState);
		}
		
		/// <summary>
		/// Receives completion for RemoveExceptionByIDAsync.
		/// </summary>
		private void OnRemoveExceptionByIDOperationCompleted(object arg) {
			if ((this.RemoveExceptionByIDCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// Typed args carry the int result alongside Error and Cancelled.
				this.RemoveExceptionByIDCompleted(this, new RemoveExceptionByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <summary>
		/// Same shape as RemoveExceptionByID, except the exception is identified by a string name
		/// instead of an int id.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dwservice.example/WebServices/RemoveExceptionByName", RequestNamespace="http://dwservice.example/WebServices/", ResponseNamespace="http://dwservice.example/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int RemoveExceptionByName(string connectString, string userName, string exceptionName) {
			// Sent in order: connectString, userName, exceptionName.
			object[] results = this.Invoke("RemoveExceptionByName", new object[] {
						connectString,
						userName,
						exceptionName});
			// Unboxes the int reply from element 0.
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Begin form. The reply is read with EndRemoveExceptionByName.
		/// </summary>
		public System.IAsyncResult BeginRemoveExceptionByName(string connectString, string userName, string exceptionName, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("RemoveExceptionByName", new object[] {
						connectString,
						userName,
						exceptionName}, callback, asyncState);
		}
		
		/// <summary>
		/// Needs the IAsyncResult from BeginRemoveExceptionByName.
		/// </summary>
		public int EndRemoveExceptionByName(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Forwards with a null userState.
		/// </summary>
		public void RemoveExceptionByNameAsync(string connectString, string userName, string exceptionName) {
			this.RemoveExceptionByNameAsync(connectString, userName, exceptionName, null);
		}
		
		public void RemoveExceptionByNameAsync(string connectString, string userName, string exceptionName, object userState) {
			// The delegate field is set once and then reused.
			if ((this.RemoveExceptionByNameOperationCompleted == null)) {
				this.RemoveExceptionByNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveExceptionByNameOperationCompleted);
			}
			this.InvokeAsync("RemoveExceptionByName", new object[] {
						connectString,
						userName,
						exceptionName}, this.RemoveExceptionByNameOperationCompleted, userState);
		}
		
		/// <summary>
		/// Completion handler for RemoveExceptionByNameAsync.
		/// </summary>
		private void OnRemoveExceptionByNameOperationCompleted(object arg) {
			if ((this.RemoveExceptionByNameCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// Typed args hold the int result for handlers.
				this.RemoveExceptionByNameCompleted(this, new RemoveExceptionByNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <summary>
		/// Only LangHeaderValue is attached as a header here. CompressionHeaderValue is not sent.
		/// </summary>
		[System.Web.Services.Protocols.SoapHeaderAttribute("LangHeaderValue")]
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dwservice.example/WebServices/EvaluateExceptionByID", RequestNamespace="http://dwservice.example/WebServices/", ResponseNamespace="http://dwservice.example/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public void EvaluateExceptionByID(string viewName, string userName, string password, int id) {
			// There is no return value, so Invoke's result array is ignored. Success is shown only
			// by the absence of an exception.
			this.Invoke("EvaluateExceptionByID", new object[] {
						viewName,
						userName,
						password,
						id});
		}
		
		/// <summary>
		/// Four values go out: viewName, userName, password, id.
		/// </summary>
		public System.IAsyncResult BeginEvaluateExceptionByID(string viewName, string userName, string password, int id, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("EvaluateExceptionByID", new object[] {
						viewName,
						userName,
						password,
						id}, callback, asyncState);
		}
		
		/// <summary>
		/// EndInvoke is still needed to finish the call and to surface any fault, even though no
		/// value comes back.
		/// </summary>
		public void EndEvaluateExceptionByID(System.IAsyncResult asyncResult) {
			this.EndInvoke(asyncResult);
		}
		
		/// <summary>
		/// Forwards with a null userState.
		/// </summary>
		public void EvaluateExceptionByIDAsync(string viewName, string userName, string password, int id) {
			this.EvaluateExceptionByIDAsync(viewName, userName, password, id, null);
		}
		
		public void EvaluateExceptionByIDAsync(string viewName, string userName, string password, int id, object userState) {
			// Creates the completion delegate on first use only.
			if ((this.EvaluateExceptionByIDOperationCompleted == null)) {
				this.EvaluateExceptionByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEvaluateExceptionByIDOperationCompleted);
			}
			this.InvokeAsync("EvaluateExceptionByID", new object[] {
						viewName,
						userName,
						password,
						id}, this.EvaluateExceptionByIDOperationCompleted, userState);
		}
		
		/// <summary>
		/// Completion handler for EvaluateExceptionByIDAsync.
		/// </summary>
		private void OnEvaluateExceptionByIDOperationCompleted(object arg) {
			if ((this.EvaluateExceptionByIDCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// Plain AsyncCompletedEventArgs is used because there is no result to carry, so
				// handlers can only check Error and Cancelled.
				this.EvaluateExceptionByIDCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <summary>
		/// Like EvaluateExceptionByID, but the exception is chosen by name. Only LangHeaderValue is
		/// sent as a header.
		/// </summary>
		[System.Web.Services.Protocols.SoapHeaderAttribute("LangHeaderValue")]
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dwservice.example/WebServices/EvaluateExceptionByName", RequestNamespace="http://dwservice.example/WebServices/", ResponseNamespace="http://dwservice.example/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public void EvaluateExceptionByName(string viewName, string userName, string password, string exceptionName) {
			// Returns nothing, so any failure shows only as an exception from Invoke.
			this.Invoke("EvaluateExceptionByName", new object[] {
						viewName,
						userName,
						password,
						exceptionName});
		}
		
		/// <summary>
		/// Begin form with the same four values in the same order.
		/// </summary>
		public System.IAsyncResult BeginEvaluateExceptionByName(string viewName, string userName, string password, string exceptionName, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("EvaluateExceptionByName", new object[] {
						viewName,
						userName,
						password,
						exceptionName}, callback, asyncState);
		}
		
		/// <summary>
		/// Call this to complete the operation and observe faults. It yields no value.
		/// </summary>
		public void EndEvaluateExceptionByName(System.IAsyncResult asyncResult) {
			this.EndInvoke(asyncResult);
		}
		
		/// <summary>
		/// Forwards with a null userState.
		/// </summary>
		public void EvaluateExceptionByNameAsync(string viewName, string userName, string password, string exceptionName) {
			this.EvaluateExceptionByNameAsync(viewName, userName, password, exceptionName, null);
		}
		
		public void EvaluateExceptionByNameAsync(string viewName, string userName, string password, string exceptionName, object userState) {
			// Reuses one delegate for all calls after the first.
			if ((this.EvaluateExceptionByNameOperationCompleted == null)) {
				this.EvaluateExceptionByNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEvaluateExceptionByNameOperationCompleted);
			}
			this.InvokeAsync("EvaluateExceptionByName", new object[] {
						viewName,
						userName,
						password,
						exceptionName}, this.EvaluateExceptionByNameOperationCompleted, userState);
		}
		
		/// <summary>
		/// Completion handler for EvaluateExceptionByNameAsync.
		/// </summary>
		private void OnEvaluateExceptionByNameOperationCompleted(object arg) {
			if ((this.EvaluateExceptionByNameCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// No result exists, so only Error, Cancelled and UserState reach handlers.
				this.EvaluateExceptionByNameCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <summary>
		/// Both LangHeaderValue and CompressionHeaderValue are sent with this request.
		/// </summary>
		[System.Web.Services.Protocols.SoapHeaderAttribute("LangHeaderValue")]
		[System.Web.Services.Protocols.SoapHeaderAttribute("CompressionHeaderValue")]
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dwservice.example/WebServices/GetExceptions", RequestNamespace="http://dwservice.example/WebServices/", ResponseNamespace="http://dwservice.example/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public System.Data.DataSet GetExceptions(string viewName, string userName, string password, int exceptionType, int exceptionFilter, int dataFilter) {
			// Six values in order: viewName, userName, password, exceptionType, exceptionFilter,
			// dataFilter. For example, GetExceptions("V", "u", "p", 1, 0, 2) sends 1, 0 and 2 as
			// the fourth to sixth elements. Swapping two integers in the array would send each
			// value under the other parameter's name without any error.
			object[] results = this.Invoke("GetExceptions", new object[] {
						viewName,
						userName,
						password,
						exceptionType,
						exceptionFilter,
						dataFilter});
			// Returns element 0 as a DataSet. A null element yields null, and any other type
			// throws InvalidCastException.
			return ((System.Data.DataSet)(results[0]));
		}
		
		/// <summary>
		/// Begin form carrying the same six values and headers.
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
		/// Pair with the IAsyncResult from BeginGetExceptions.
		/// </summary>
		public System.Data.DataSet EndGetExceptions(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((System.Data.DataSet)(results[0]));
		}
		
		/// <summary>
		/// Forwards with a null userState.
		/// </summary>
		public void GetExceptionsAsync(string viewName, string userName, string password, int exceptionType, int exceptionFilter, int dataFilter) {
			this.GetExceptionsAsync(viewName, userName, password, exceptionType, exceptionFilter, dataFilter, null);
		}
		
		public void GetExceptionsAsync(string viewName, string userName, string password, int exceptionType, int exceptionFilter, int dataFilter, object userState) {
			// The delegate is built once per proxy instance.
			if ((this.GetExceptionsOperationCompleted == null)) {
				this.GetExceptionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExceptionsOperationCompleted);
			}
			// The result is delivered through GetExceptionsCompleted, not returned.
			this.InvokeAsync("GetExceptions", new object[] {
						viewName,
						userName,
						password,
						exceptionType,
						exceptionFilter,
						dataFilter}, this.GetExceptionsOperationCompleted, userState);
		}
		
		/// <summary>
		/// Completion handler for GetExceptionsAsync.
		/// </summary>
		private void OnGetExceptionsOperationCompleted(object arg) {
			if ((this.GetExceptionsCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// Typed args expose the DataSet from Results.
				this.GetExceptionsCompleted(this, new GetExceptionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <summary>
		/// Sends both header members along with the new exception DataSet.
		/// </summary>
		[System.Web.Services.Protocols.SoapHeaderAttribute("LangHeaderValue")]
		[System.Web.Services.Protocols.SoapHeaderAttribute("CompressionHeaderValue")]
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dwservice.example/WebServices/AddException", RequestNamespace="http://dwservice.example/WebServices/", ResponseNamespace="http://dwservice.example/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public void AddException(string viewName, string userName, string password, System.Data.DataSet newException) {
			// The DataSet is serialized into the request as a parameter. No value comes back.
			this.Invoke("AddException", new object[] {
						viewName,
						userName,
						password,
						newException});
		}
		
		/// <summary>
		/// Begin form. Complete it with EndAddException to observe faults.
		/// </summary>
		public System.IAsyncResult BeginAddException(string viewName, string userName, string password, System.Data.DataSet newException, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("AddException", new object[] {
						viewName,
						userName,
						password,
						newException}, callback, asyncState);
		}
		
		/// <summary>
		/// Yields no value, but rethrows any failure from the call.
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
			// Delegate created on first use.
			if ((this.AddExceptionOperationCompleted == null)) {
				this.AddExceptionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddExceptionOperationCompleted);
			}
			this.InvokeAsync("AddException", new object[] {
						viewName,
						userName,
						password,
						newException}, this.AddExceptionOperationCompleted, userState);
		}
		
		/// <summary>
		/// Completion handler for AddExceptionAsync.
		/// </summary>
		private void OnAddExceptionOperationCompleted(object arg) {
			if ((this.AddExceptionCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// No result exists, so plain AsyncCompletedEventArgs is raised.
				this.AddExceptionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <summary>
		/// No headers are attached. The exception is addressed by int id through a connectString,
		/// and the ranges go as a DataSet.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dwservice.example/WebServices/SetExceptionRanges", RequestNamespace="http://dwservice.example/WebServices/", ResponseNamespace="http://dwservice.example/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public void SetExceptionRanges(string connectString, string userName, int id, System.Data.DataSet ranges) {
			// Order is connectString, userName, id, ranges. Nothing is returned.
			this.Invoke("SetExceptionRanges", new object[] {
						connectString,
						userName,
						id,
						ranges});
		}
		
		/// <summary>
		/// Begin form with the same four values.
		/// </summary>
		public System.IAsyncResult BeginSetExceptionRanges(string connectString, string userName, int id, System.Data.DataSet ranges, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("SetExceptionRanges", new object[] {
						connectString,
						userName,
						id,
						ranges}, callback, asyncState);
		}
		
		/// <summary>
		/// Finishes the call and rethrows any fault.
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
			// Shared completion delegate, built once.
			if ((this.SetExceptionRangesOperationCompleted == null)) {
				this.SetExceptionRangesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetExceptionRangesOperationCompleted);
			}
			this.InvokeAsync("SetExceptionRanges", new object[] {
						connectString,
						userName,
						id,
						ranges}, this.SetExceptionRangesOperationCompleted, userState);
		}
		
		/// <summary>
		/// Completion handler for SetExceptionRangesAsync.
		/// </summary>
		private void OnSetExceptionRangesOperationCompleted(object arg) {
			if ((this.SetExceptionRangesCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// Raises plain AsyncCompletedEventArgs, since there is no result.
				this.SetExceptionRangesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <summary>
		/// Only LangHeaderValue is sent as a header.
		/// </summary>
		[System.Web.Services.Protocols.SoapHeaderAttribute("LangHeaderValue")]
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dwservice.example/WebServices/FillInOffGridMemberUniqueNames", RequestNamespace="http://dwservice.example/WebServices/", ResponseNamespace="http://dwservice.example/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public string[] FillInOffGridMemberUniqueNames(string view, string userName, string password, string[] memberUniqueNames) {
			// The memberUniqueNames array is sent whole, as a single parameter.
			object[] results = this.Invoke("FillInOffGridMemberUniqueNames", new object[] {
						view,
						userName,
						password,
						memberUniqueNames});
			// The reply is a string array cast from element 0. A null element yields null.
			return ((string[])(results[0]));
		}
		
		/// <summary>
		/// Begin form with the same parameters.
		/// </summary>
		public System.IAsyncResult BeginFillInOffGridMemberUniqueNames(string view, string userName, string password, string[] memberUniqueNames, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("FillInOffGridMemberUniqueNames", new object[] {
						view,
						userName,
						password,
						memberUniqueNames}, callback, asyncState);
		}
		
		/// <summary>
		/// Casts element 0 of the reply to string[].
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
			// Delegate created on first use.
			if ((this.FillInOffGridMemberUniqueNamesOperationCompleted == null)) {
				this.FillInOffGridMemberUniqueNamesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFillInOffGridMemberUniqueNamesOperationCompleted);
			}
			this.InvokeAsync("FillInOffGridMemberUniqueNames", new object[] {
						view,
						userName,
						password,
						memberUniqueNames}, this.FillInOffGridMemberUniqueNamesOperationCompleted, userState);
		}
		
		/// <summary>
		/// Completion handler for FillInOffGridMemberUniqueNamesAsync.
		/// </summary>
		private void OnFillInOffGridMemberUniqueNamesOperationCompleted(object arg) {
			if ((this.FillInOffGridMemberUniqueNamesCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// Typed args expose the string array from Results.
				this.FillInOffGridMemberUniqueNamesCompleted(this, new FillInOffGridMemberUniqueNamesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <summary>
		/// Same inputs and header as FillInOffGridMemberUniqueNames, but a different operation
		/// name, so the service runs a different action.
		/// </summary>
		[System.Web.Services.Protocols.SoapHeaderAttribute("LangHeaderValue")]
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dwservice.example/WebServices/FillInOffGridMemberNames", RequestNamespace="http://dwservice.example/WebServices/", ResponseNamespace="http://dwservice.example/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public string[] FillInOffGridMemberNames(string view, string userName, string password, string[] memberUniqueNames) {
			// Sends the whole memberUniqueNames array as one parameter.
			object[] results = this.Invoke("FillInOffGridMemberNames", new object[] {
						view,
						userName,
						password,
						memberUniqueNames});
			// Casts element 0 to string[].
			return ((string[])(results[0]));
		}
		
		/// <summary>
		/// Begin form with the same parameters.
		/// </summary>
		public System.IAsyncResult BeginFillInOffGridMemberNames(string view, string userName, string password, string[] memberUniqueNames, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("FillInOffGridMemberNames", new object[] {
						view,
						userName,
						password,
						memberUniqueNames}, callback, asyncState);
		}
		
		/// <summary>
		/// Pair with the IAsyncResult from BeginFillInOffGridMemberNames.
		/// </summary>
		public string[] EndFillInOffGridMemberNames(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((string[])(results[0]));
		}
		
		/// <summary>
		/// Forwards with a null userState.
		/// </summary>
		public void FillInOffGridMemberNamesAsync(string view, string userName, string password, string[] memberUniqueNames) {
			this.FillInOffGridMemberNamesAsync(view, userName, password, memberUniqueNames, null);
		}
		
		public void FillInOffGridMemberNamesAsync(string view, string userName, string password, string[] memberUniqueNames, object userState) {
			// Delegate created on first use.
			if ((this.FillInOffGridMemberNamesOperationCompleted == null)) {
				this.FillInOffGridMemberNamesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFillInOffGridMemberNamesOperationCompleted);
			}
			this.InvokeAsync("FillInOffGridMemberNames", new object[] {
						view,
						userName,
						password,
						memberUniqueNames}, this.FillInOffGridMemberNamesOperationCompleted, userState);
		}
		
		/// <summary>
		/// Completion handler for FillInOffGridMemberNamesAsync.
		/// </summary>
		private void OnFillInOffGridMemberNamesOperationCompleted(object arg) {
			if ((this.FillInOffGridMemberNamesCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// Typed args expose the string array result.
				this.FillInOffGridMemberNamesCompleted(this, new FillInOffGridMemberNamesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <summary>
		/// Takes a connect string and a unique name, and returns an int. No headers are attached.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dwservice.example/WebServices/GetHandleFromUniqueName", RequestNamespace="http://dwservice.example/WebServices/", ResponseNamespace="http://dwservice.example/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int GetHandleFromUniqueName(string connect, string uniqueName) {
			// Order is connect, then uniqueName.
			object[] results = this.Invoke("GetHandleFromUniqueName", new object[] {
						connect,
						uniqueName});
			// Unboxes the int from element 0.
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Begin form. Read the int with EndGetHandleFromUniqueName.
		/// </summary>
		public System.IAsyncResult BeginGetHandleFromUniqueName(string connect, string uniqueName, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("GetHandleFromUniqueName", new object[] {
						connect,
						uniqueName}, callback, asyncState);
		}
		
		/// <summary>
		/// Needs the IAsyncResult from BeginGetHandleFromUniqueName.
		/// </summary>
		public int EndGetHandleFromUniqueName(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Forwards with a null userState.
		/// </summary>
		public void GetHandleFromUniqueNameAsync(string connect, string uniqueName) {
			this.GetHandleFromUniqueNameAsync(connect, uniqueName, null);
		}
		
		public void GetHandleFromUniqueNameAsync(string connect, string uniqueName, object userState) {
			// Delegate created once.
			if ((this.GetHandleFromUniqueNameOperationCompleted == null)) {
				this.GetHandleFromUniqueNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetHandleFromUniqueNameOperationCompleted);
			}
			this.InvokeAsync("GetHandleFromUniqueName", new object[] {
						connect,
						uniqueName}, this.GetHandleFromUniqueNameOperationCompleted, userState);
		}
		
		/// <summary>
		/// Completion handler for GetHandleFromUniqueNameAsync.
		/// </summary>
		private void OnGetHandleFromUniqueNameOperationCompleted(object arg) {
			if ((this.GetHandleFromUniqueNameCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// Typed args carry the int result.
				this.GetHandleFromUniqueNameCompleted(this, new GetHandleFromUniqueNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <summary>
		/// Takes an int handle and returns a string. No headers are attached.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dwservice.example/WebServices/GetUniqueNameFromHandle", RequestNamespace="http://dwservice.example/WebServices/", ResponseNamespace="http://dwservice.example/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public string GetUniqueNameFromHandle(string connect, int handle) {
			// The int handle is boxed into the request array after connect.
			object[] results = this.Invoke("GetUniqueNameFromHandle", new object[] {
						connect,
						handle});
			// The reply string comes from element 0. A null element yields null.
			return ((string)(results[0]));
		}
		
		/// <summary>
		/// Begin form with the same two values.
		/// </summary>
		public System.IAsyncResult BeginGetUniqueNameFromHandle(string connect, int handle, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("GetUniqueNameFromHandle", new object[] {
						connect,
						handle}, callback, asyncState);
		}
		
		/// <summary>
		/// Casts element 0 of the finished call to string.
		/// </summary>
		public string EndGetUniqueNameFromHandle(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((string)(results[0]));
		}
		
		/// <summary>
		/// Forwards with a null userState.
		/// </summary>
		public void GetUniqueNameFromHandleAsync(string connect, int handle) {
			this.GetUniqueNameFromHandleAsync(connect, handle, null);
		}
		
		public void GetUniqueNameFromHandleAsync(string connect, int handle, object userState) {
			// Delegate built on first use.
			if ((this.GetUniqueNameFromHandleOperationCompleted == null)) {
				this.GetUniqueNameFromHandleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUniqueNameFromHandleOperationCompleted);
			}
			this.InvokeAsync("GetUniqueNameFromHandle", new object[] {
						connect,
						handle}, this.GetUniqueNameFromHandleOperationCompleted, userState);
		}
		
		/// <summary>
		/// Completion handler for GetUniqueNameFromHandleAsync.
		/// </summary>
		private void OnGetUniqueNameFromHandleOperationCompleted(object arg) {
			if ((this.GetUniqueNameFromHandleCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// Typed args carry the string result.
				this.GetUniqueNameFromHandleCompleted(this, new GetUniqueNameFromHandleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <summary>
		/// Takes a name plus an int occurrence and returns an int. No headers are attached.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dwservice.example/WebServices/GetHandleFromName", RequestNamespace="http://dwservice.example/WebServices/", ResponseNamespace="http://dwservice.example/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int GetHandleFromName(string connect, string name, int occurrence) {
			// Order is connect, name, occurrence.
			object[] results = this.Invoke("GetHandleFromName", new object[] {
						connect,
						name,
						occurrence});
			// Unboxes the int reply.
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Begin form with the same three values.
		/// </summary>
		public System.IAsyncResult BeginGetHandleFromName(string connect, string name, int occurrence, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("GetHandleFromName", new object[] {
						connect,
						name,
						occurrence}, callback, asyncState);
		}
		
		/// <summary>
		/// Needs the IAsyncResult from BeginGetHandleFromName.
		/// </summary>
		public int EndGetHandleFromName(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Forwards with a null userState.
		/// </summary>
		public void GetHandleFromNameAsync(string connect, string name, int occurrence) {
			this.GetHandleFromNameAsync(connect, name, occurrence, null);
		}
		
		public void GetHandleFromNameAsync(string connect, string name, int occurrence, object userState) {
			// Delegate created once and reused.
			if ((this.GetHandleFromNameOperationCompleted == null)) {
				this.GetHandleFromNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetHandleFromNameOperationCompleted);
			}
			this.InvokeAsync("GetHandleFromName", new object[] {
						connect,
						name,
						occurrence}, this.GetHandleFromNameOperationCompleted, userState);
		}
		
		/// <summary>
		/// Completion handler for GetHandleFromNameAsync.
		/// </summary>
		private void OnGetHandleFromNameOperationCompleted(object arg) {
			if ((this.GetHandleFromNameCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// Typed args carry the int result.
				this.GetHandleFromNameCompleted(this, new GetHandleFromNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <summary>
		/// Takes a dimension unique name and returns a string. No headers are attached.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dwservice.example/WebServices/GetBaseMember", RequestNamespace="http://dwservice.example/WebServices/", ResponseNamespace="http://dwservice.example/WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public string GetBaseMember(string connect, string dimensionUniqueName) {
			// Order is connect, then dimensionUniqueName.
			object[] results = this.Invoke("GetBaseMember", new object[] {
						connect,
						dimensionUniqueName});
			// A null element 0 passes through as null.
			return ((string)(results[0]));
		}
		
		/// <summary>
		/// Begin form. Finish it with EndGetBaseMember.
		/// </summary>
		public System.IAsyncResult BeginGetBaseMember(string connect, string dimensionUniqueName, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("GetBaseMember", new object[] {
						connect,
						dimensionUniqueName}, callback, asyncState);
		}
		
		/// <summary>
		/// Rethrows any fault, then casts element 0 to string.
		/// </summary>
		public string EndGetBaseMember(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((string)(results[0]));
		}
	}
}
