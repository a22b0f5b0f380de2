/*
 * Client-side proxy calls to a SOAP web service for views, charts, datasets and exceptions, each
 * exposed up to three ways: a blocking call through Invoke, a Begin/End pair through BeginInvoke
 * and EndInvoke, and an event-based call through InvokeAsync. In every form the arguments are
 * packed into an object array whose order must match the parameter list of the proxy method
 * carrying the SoapDocumentMethod metadata, and the reply comes back as an object array whose
 * first element is cast to the return type. The event-based form lazily creates one
 * SendOrPostCallback per operation, reuses it for later calls, and routes completion through a
 * private handler that wraps the raw results in a typed event-args object before raising the
 * operation's Completed event.
 */
using System;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.Data;

namespace Ixritra.PM.Decision.UIControls.DWebService
{
	public partial class DWebService : System.Web.Services.Protocols.SoapHttpClientProtocol
	{
		/// <summary>
		/// Starts the operation without blocking and returns the handle the caller must later pass
		/// to EndSetCurrentLocalView; the callback, if given, runs when the reply arrives, and
		/// asyncState is handed back on the returned IAsyncResult.
		/// </summary>
		public System.IAsyncResult BeginSetCurrentLocalView(string Connect, string ViewName, System.AsyncCallback callback, object asyncState)
		{
			return this.BeginInvoke("SetCurrentLocalView", new object[] {
					Connect,
					ViewName}, callback, asyncState);
		}

		/// <summary>
		/// Blocks until the call started by BeginSetCurrentLocalView finishes; a SOAP fault or
		/// transport error surfaces here as an exception rather than in the Begin call.
		/// </summary>
		public bool EndSetCurrentLocalView(System.IAsyncResult asyncResult)
		{
			object[] results = this.EndInvoke(asyncResult);
			// The response array holds the return value first; a null in that slot would fail on
			// unboxing to bool, so the server is expected to always return a value.
			return ((bool)(results[0]));
		}

		/// <summary>
		/// Passes a null user state, so this overload cannot tell concurrent calls apart in the
		/// Completed handler; use the three-argument overload when several calls may be in flight.
		/// </summary>
		public void SetCurrentLocalViewAsync(string Connect, string ViewName)
		{
			this.SetCurrentLocalViewAsync(Connect, ViewName, null);
		}

		/// <summary>
		/// Event-based form: returns at once, and the result is delivered later through
		/// SetCurrentLocalViewCompleted on the synchronization context that was current when this
		/// method was called, such as a UI thread.
		/// </summary>
		public void SetCurrentLocalViewAsync(string Connect, string ViewName, object userState)
		{
			// The delegate is created only on first use and then reused for every later call, so
			// repeated async calls do not allocate a new callback each time.
			if ((this.SetCurrentLocalViewOperationCompleted == null))
			{
				this.SetCurrentLocalViewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetCurrentLocalViewOperationCompleted);
			}
			// userState travels with the request and is handed back unchanged in the completion
			// arguments, which is how a caller matches a reply to the call that produced it.
			this.InvokeAsync("SetCurrentLocalView", new object[] {
					Connect,
					ViewName}, this.SetCurrentLocalViewOperationCompleted, userState);
		}

		/// <summary>
		/// Receives the InvokeCompletedEventArgs that InvokeAsync posts back, whether the call
		/// succeeded, failed or was cancelled.
		/// </summary>
		private void OnSetCurrentLocalViewOperationCompleted(object arg)
		{
			// With no subscriber the reply, including any error it carries, is silently dropped,
			// so handlers must be attached before starting the call to observe the outcome.
			if ((this.SetCurrentLocalViewCompleted != null))
			{
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// Results, Error, Cancelled and UserState are copied unchanged into the typed
				// arguments; the handler should check Error and Cancelled before reading the
				// result.
				this.SetCurrentLocalViewCompleted(this, new SetCurrentLocalViewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <summary>
		/// Document/literal with Wrapped style means the Connect argument is sent as a child
		/// element of a wrapper element named after the operation, in the request namespace given
		/// here; the SOAPAction string identifies the operation to the server.
		/// </summary>
		[SoapDocumentMethodAttribute("http://dorveren.com/WebServices/GetDatasourceType", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped, RequestNamespace = "http://dorveren.com/WebServices/", ResponseNamespace = "http://dorveren.com/WebServices/")]
		public string GetDatasourceType(string Connect)
		{
			// The string passed to Invoke is the name of this proxy method, which the framework
			// uses to find its SOAP metadata, so renaming the method without updating the string
			// breaks the call at run time.
			object[] results = this.Invoke("GetDatasourceType", new object[] {
					Connect});
			// A string reply needs no unboxing, so a null or missing return element yields null
			// rather than an exception.
			return ((string)(results[0]));
		}

		/// <summary>
		/// Same argument array as the blocking call, so both paths produce the same request
		/// message.
		/// </summary>
		public System.IAsyncResult BeginGetDatasourceType(string Connect, System.AsyncCallback callback, object asyncState)
		{
			return this.BeginInvoke("GetDatasourceType", new object[] {
					Connect}, callback, asyncState);
		}

		/// <summary>
		/// Must receive the IAsyncResult from BeginGetDatasourceType; the cast matches the string
		/// return type declared on the synchronous method.
		/// </summary>
		public string EndGetDatasourceType(System.IAsyncResult asyncResult)
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((string)(results[0]));
		}

		/// <summary>
		/// Convenience overload with no user state.
		/// </summary>
		public void GetDatasourceTypeAsync(string Connect)
		{
			this.GetDatasourceTypeAsync(Connect, null);
		}

		/// <summary>
		/// Follows the same lazy-callback pattern as the other Async methods; the completion result
		/// arrives through GetDatasourceTypeCompleted.
		/// </summary>
		public void GetDatasourceTypeAsync(string Connect, object userState)
		{
			if ((this.GetDatasourceTypeOperationCompleted == null))
			{
				this.GetDatasourceTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDatasourceTypeOperationCompleted);
			}
			// Only Connect is sent, wrapped in a one-element array.
			this.InvokeAsync("GetDatasourceType", new object[] {
					Connect}, this.GetDatasourceTypeOperationCompleted, userState);
		}

		/// <summary>
		/// Raised on the captured synchronization context; does nothing if
		/// GetDatasourceTypeCompleted has no subscribers.
		/// </summary>
		private void OnGetDatasourceTypeOperationCompleted(object arg)
		{
			if ((this.GetDatasourceTypeCompleted != null))
			{
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.GetDatasourceTypeCompleted(this, new GetDatasourceTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <summary>
		/// Declares the wire contract for AddChart: same namespace, literal encoding and wrapped
		/// parameters as the other operations here.
		/// </summary>
		[SoapDocumentMethod("http://dorveren.com/WebServices/AddChart", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped, RequestNamespace = "http://dorveren.com/WebServices/", ResponseNamespace = "http://dorveren.com/WebServices/")]
		public int AddChart(string Connect)
		{
			object[] results = this.Invoke("AddChart", new object[] {
					Connect});
			// The reply is unboxed to int, so the server's return element must deserialize as an
			// integer; a null first element would throw on unboxing.
			return ((int)(results[0]));
		}

		public System.IAsyncResult BeginAddChart(string Connect, System.AsyncCallback callback, object asyncState)
		{
			return this.BeginInvoke("AddChart", new object[] {
					Connect}, callback, asyncState);
		}

		/// <summary>
		/// Returns the same int the synchronous AddChart would have returned for the same request.
		/// </summary>
		public int EndAddChart(System.IAsyncResult asyncResult)
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}

		public void AddChartAsync(string Connect)
		{
			this.AddChartAsync(Connect, null);
		}

		public void AddChartAsync(string Connect, object userState)
		{
			if ((this.AddChartOperationCompleted == null))
			{
				this.AddChartOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddChartOperationCompleted);
			}
			this.InvokeAsync("AddChart", new object[] {
					Connect}, this.AddChartOperationCompleted, userState);
		}

		private void OnAddChartOperationCompleted(object arg)
		{
			if ((this.AddChartCompleted != null))
			{
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.AddChartCompleted(this, new AddChartCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <summary>
		/// DeleteChart sends two parameters; their element order in the request follows the order
		/// of this method's parameters.
		/// </summary>
		[SoapDocumentMethod("http://dorveren.com/WebServices/DeleteChart", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped, RequestNamespace = "http://dorveren.com/WebServices/", ResponseNamespace = "http://dorveren.com/WebServices/")]
		public bool DeleteChart(string Connect, int ViewID)
		{
			// Connect must come before ViewID here to line up with the parameter list above, since
			// the array is matched by position, not by name.
			object[] results = this.Invoke("DeleteChart", new object[] {
					Connect,
					ViewID});
			// The boolean reply is taken from the first result slot as in the other operations.
			return ((bool)(results[0]));
		}

		public System.IAsyncResult BeginDeleteChart(string Connect, int ViewID, System.AsyncCallback callback, object asyncState)
		{
			return this.BeginInvoke("DeleteChart", new object[] {
					Connect,
					ViewID}, callback, asyncState);
		}

		public bool EndDeleteChart(System.IAsyncResult asyncResult)
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((bool)(results[0]));
		}

		public void DeleteChartAsync(string Connect, int ViewID)
		{
			this.DeleteChartAsync(Connect, ViewID, null);
		}

		public void DeleteChartAsync(string Connect, int ViewID, object userState)
		{
			if ((this.DeleteChartOperationCompleted == null))
			{
				this.DeleteChartOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteChartOperationCompleted);
			}
			// The same two-element array as the blocking and Begin forms, kept in the same order
			// for the same reason.
			this.InvokeAsync("DeleteChart", new object[] {
					Connect,
					ViewID}, this.DeleteChartOperationCompleted, userState);
		}

		private void OnDeleteChartOperationCompleted(object arg)
		{
			if ((this.DeleteChartCompleted != null))
			{
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.DeleteChartCompleted(this, new DeleteChartCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <summary>
		/// AddOverview uses the parameter name connectString rather than Connect; in wrapped
		/// literal style that name becomes the request element name, so it must match what the
		/// service expects.
		/// </summary>
		[SoapDocumentMethod("http://dorveren.com/WebServices/AddOverview", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped, RequestNamespace = "http://dorveren.com/WebServices/", ResponseNamespace = "http://dorveren.com/WebServices/")]
		public int AddOverview(string connectString)
		{
			object[] results = this.Invoke("AddOverview", new object[] {
					connectString});
			// Returns the int reply from the first result slot.
			return ((int)(results[0]));
		}

		public System.IAsyncResult BeginAddOverview(string connectString, System.AsyncCallback callback, object asyncState)
		{
			return this.BeginInvoke("AddOverview", new object[] {
					connectString}, callback, asyncState);
		}

		public int EndAddOverview(System.IAsyncResult asyncResult)
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}

		public void AddOverviewAsync(string connectString)
		{
			this.AddOverviewAsync(connectString, null);
		}

		public void AddOverviewAsync(string connectString, object userState)
		{
			if ((this.AddOverviewOperationCompleted == null))
			{
				this.AddOverviewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddOverviewOperationCompleted);
			}
			this.InvokeAsync("AddOverview", new object[] {
					connectString}, this.AddOverviewOperationCompleted, userState);
		}

		private void OnAddOverviewOperationCompleted(object arg)
		{
			if ((this.AddOverviewCompleted != null))
			{
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.AddOverviewCompleted(this, new AddOverviewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <summary>
		/// Each SoapHeader attribute names a member of this proxy whose value is serialized as a
		/// SOAP header on the request; GetDataset sends both the language and the compression
		/// header, so those members should be set before calling.
		/// </summary>
		[SoapHeaderAttribute("LangHeaderValue")]
		[SoapHeaderAttribute("CompressionHeaderValue")]
		[SoapDocumentMethod("http://dorveren.com/WebServices/GetDataset", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped, RequestNamespace = "http://dorveren.com/WebServices/", ResponseNamespace = "http://dorveren.com/WebServices/")]
		public System.Data.DataSet GetDataset(string query, string view, string userName, string password)
		{
			// Credentials travel as ordinary body parameters next to the query and view name, in
			// this fixed order: query, view, userName, password.
			object[] results = this.Invoke("GetDataset", new object[] {
					query,
					view,
					userName,
					password});
			// The DataSet is rebuilt from the XML in the response by the serializer; the cast
			// fails if the service returns anything else.
			return ((System.Data.DataSet)(results[0]));
		}

		public System.IAsyncResult BeginGetDataset(string query, string view, string userName, string password, System.AsyncCallback callback, object asyncState)
		{
			return this.BeginInvoke("GetDataset", new object[] {
					query,
					view,
					userName,
					password}, callback, asyncState);
		}

		/// <summary>
		/// Yields the same deserialized DataSet as the blocking call once the reply has arrived.
		/// </summary>
		public System.Data.DataSet EndGetDataset(System.IAsyncResult asyncResult)
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((System.Data.DataSet)(results[0]));
		}

		public void GetDatasetAsync(string query, string view, string userName, string password)
		{
			this.GetDatasetAsync(query, view, userName, password, null);
		}

		/// <summary>
		/// Uses the four-parameter order shown for the blocking call; the DataSet arrives through
		/// GetDatasetCompleted.
		/// </summary>
		public void GetDatasetAsync(string query, string view, string userName, string password, object userState)
		{
			if ((this.GetDatasetOperationCompleted == null))
			{
				this.GetDatasetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDatasetOperationCompleted);
			}
			this.InvokeAsync("GetDataset", new object[] {
					query,
					view,
					userName,
					password}, this.GetDatasetOperationCompleted, userState);
		}

		private void OnGetDatasetOperationCompleted(object arg)
		{
			if ((this.GetDatasetCompleted != null))
			{
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.GetDatasetCompleted(this, new GetDatasetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <summary>
		/// UpdateRecordset sends only the language header, unlike GetDataset and UpdateDataset,
		/// which also send the compression header.
		/// </summary>
		[SoapHeaderAttribute("LangHeaderValue")]
		[SoapDocumentMethod("http://dorveren.com/WebServices/UpdateRecordset", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped, RequestNamespace = "http://dorveren.com/WebServices/", ResponseNamespace = "http://dorveren.com/WebServices/")]
		public int UpdateRecordset(string commandString, string view, string userName, string password)
		{
			// commandString takes the first slot where GetDataset puts its query; the remaining
			// three arguments keep the same view, userName, password order.
			object[] results = this.Invoke("UpdateRecordset", new object[] {
					commandString,
					view,
					userName,
					password});
			return ((int)(results[0]));
		}

		public System.IAsyncResult BeginUpdateRecordset(string commandString, string view, string userName, string password, System.AsyncCallback callback, object asyncState)
		{
			return this.BeginInvoke("UpdateRecordset", new object[] {
					commandString,
					view,
					userName,
					password}, callback, asyncState);
		}

		public int EndUpdateRecordset(System.IAsyncResult asyncResult)
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}

		public void UpdateRecordsetAsync(string commandString, string view, string userName, string password)
		{
			this.UpdateRecordsetAsync(commandString, view, userName, password, null);
		}

		public void UpdateRecordsetAsync(string commandString, string view, string userName, string password, object userState)
		{
			if ((this.UpdateRecordsetOperationCompleted == null))
			{
				this.UpdateRecordsetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateRecordsetOperationCompleted);
			}
			this.InvokeAsync("UpdateRecordset", new object[] {
					commandString,
					view,
					userName,
					password}, this.UpdateRecordsetOperationCompleted, userState);
		}

		private void OnUpdateRecordsetOperationCompleted(object arg)
		{
			if ((this.UpdateRecordsetCompleted != null))
			{
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.UpdateRecordsetCompleted(this, new UpdateRecordsetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <summary>
		/// Both headers are attached, so the outgoing DataSet is sent alongside the compression
		/// header value set on the proxy.
		/// </summary>
		[SoapHeaderAttribute("LangHeaderValue")]
		[SoapHeaderAttribute("CompressionHeaderValue")]
		[SoapDocumentMethod("http://dorveren.com/WebServices/UpdateDataset", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped, RequestNamespace = "http://dorveren.com/WebServices/", ResponseNamespace = "http://dorveren.com/WebServices/")]
		public int UpdateDataset(System.Data.DataSet dsChanges, string view, string userName, string password)
		{
			// The whole dsChanges DataSet is serialized into the request body as XML, so its size
			// directly affects the message size.
			object[] results = this.Invoke("UpdateDataset", new object[] {
					dsChanges,
					view,
					userName,
					password});
			return ((int)(results[0]));
		}

		public System.IAsyncResult BeginUpdateDataset(System.Data.DataSet dsChanges, string view, string userName, string password, System.AsyncCallback callback, object asyncState)
		{
			return this.BeginInvoke("UpdateDataset", new object[] {
					dsChanges,
					view,
					userName,
					password}, callback, asyncState);
		}

		public int EndUpdateDataset(System.IAsyncResult asyncResult)
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}

		public void UpdateDatasetAsync(System.Data.DataSet dsChanges, string view, string userName, string password)
		{
			this.UpdateDatasetAsync(dsChanges, view, userName, password, null);
		}

		public void UpdateDatasetAsync(System.Data.DataSet dsChanges, string view, string userName, string password, object userState)
		{
			if ((this.UpdateDatasetOperationCompleted == null))
			{
				this.UpdateDatasetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateDatasetOperationCompleted);
			}
			this.InvokeAsync("UpdateDataset", new object[] {
					dsChanges,
					view,
					userName,
					password}, this.UpdateDatasetOperationCompleted, userState);
		}

		private void OnUpdateDatasetOperationCompleted(object arg)
		{
			if ((this.UpdateDatasetCompleted != null))
			{
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.UpdateDatasetCompleted(this, new UpdateDatasetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <summary>
		/// Same headers and leading parameters as UpdateDataset, with whereClause appended as a
		/// fifth element.
		/// </summary>
		[SoapHeaderAttribute("LangHeaderValue")]
		[SoapHeaderAttribute("CompressionHeaderValue")]
		[SoapDocumentMethod("http://dorveren.com/WebServices/UpdateDatasetWithWhere", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped, RequestNamespace = "http://dorveren.com/WebServices/", ResponseNamespace = "http://dorveren.com/WebServices/")]
		public int UpdateDatasetWithWhere(System.Data.DataSet dsChanges, string view, string userName, string password, string whereClause)
		{
			// whereClause is last in the array, matching its position as the last parameter;
			// inserting it elsewhere would shift every argument by position.
			object[] results = this.Invoke("UpdateDatasetWithWhere", new object[] {
					dsChanges,
					view,
					userName,
					password,
					whereClause});
			return ((int)(results[0]));
		}

		public System.IAsyncResult BeginUpdateDatasetWithWhere(System.Data.DataSet dsChanges, string view, string userName, string password, string whereClause, System.AsyncCallback callback, object asyncState)
		{
			return this.BeginInvoke("UpdateDatasetWithWhere", new object[] {
					dsChanges,
					view,
					userName,
					password,
					whereClause}, callback, asyncState);
		}

		public int EndUpdateDatasetWithWhere(System.IAsyncResult asyncResult)
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}

		public void UpdateDatasetWithWhereAsync(System.Data.DataSet dsChanges, string view, string userName, string password, string whereClause)
		{
			this.UpdateDatasetWithWhereAsync(dsChanges, view, userName, password, whereClause, null);
		}

		/// <summary>
		/// Forwards all five arguments in the same order as the blocking form and reports through
		/// UpdateDatasetWithWhereCompleted.
		/// </summary>
		public void UpdateDatasetWithWhereAsync(System.Data.DataSet dsChanges, string view, string userName, string password, string whereClause, object userState)
		{
			if ((this.UpdateDatasetWithWhereOperationCompleted == null))
			{
				this.UpdateDatasetWithWhereOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateDatasetWithWhereOperationCompleted);
			}
			this.InvokeAsync("UpdateDatasetWithWhere", new object[] {
					dsChanges,
					view,
					userName,
					password,
					whereClause}, this.UpdateDatasetWithWhereOperationCompleted, userState);
		}

		private void OnUpdateDatasetWithWhereOperationCompleted(object arg)
		{
			if ((this.UpdateDatasetWithWhereCompleted != null))
			{
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.UpdateDatasetWithWhereCompleted(this, new UpdateDatasetWithWhereCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <summary>
		/// FreeOldViews takes no arguments, so its wrapped request element is empty.
		/// </summary>
		[SoapDocumentMethod("http://dorveren.com/WebServices/FreeOldViews", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped, RequestNamespace = "http://dorveren.com/WebServices/", ResponseNamespace = "http://dorveren.com/WebServices/")]
		public int FreeOldViews()
		{
			// An empty array, not null, is passed because the call has no parameters while Invoke
			// still expects an argument array.
			object[] results = this.Invoke("FreeOldViews", new object[0]);
			return ((int)(results[0]));
		}

		public System.IAsyncResult BeginFreeOldViews(System.AsyncCallback callback, object asyncState)
		{
			// Also sends an empty argument array; callback and asyncState behave as in the other
			// Begin methods.
			return this.BeginInvoke("FreeOldViews", new object[0], callback, asyncState);
		}

		public int EndFreeOldViews(System.IAsyncResult asyncResult)
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}

		public void FreeOldViewsAsync()
		{
			this.FreeOldViewsAsync(null);
		}

		public void FreeOldViewsAsync(object userState)
		{
			if ((this.FreeOldViewsOperationCompleted == null))
			{
				this.FreeOldViewsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFreeOldViewsOperationCompleted);
			}
			// No arguments are sent; only the user state distinguishes one call from another when
			// the completion event fires.
			this.InvokeAsync("FreeOldViews", new object[0], this.FreeOldViewsOperationCompleted, userState);
		}

		private void OnFreeOldViewsOperationCompleted(object arg)
		{
			if ((this.FreeOldViewsCompleted != null))
			{
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.FreeOldViewsCompleted(this, new FreeOldViewsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <summary>
		/// FreeMatchingViews sends a view name and a user name and returns an int from the first
		/// result slot.
		/// </summary>
		[SoapDocumentMethod("http://dorveren.com/WebServices/FreeMatchingViews", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped, RequestNamespace = "http://dorveren.com/WebServices/", ResponseNamespace = "http://dorveren.com/WebServices/")]
		public int FreeMatchingViews(string view, string userName)
		{
			object[] results = this.Invoke("FreeMatchingViews", new object[] {
					view,
					userName});
			return ((int)(results[0]));
		}

		public System.IAsyncResult BeginFreeMatchingViews(string view, string userName, System.AsyncCallback callback, object asyncState)
		{
			return this.BeginInvoke("FreeMatchingViews", new object[] {
					view,
					userName}, callback, asyncState);
		}

		public int EndFreeMatchingViews(System.IAsyncResult asyncResult)
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}

		public void FreeMatchingViewsAsync(string view, string userName)
		{
			this.FreeMatchingViewsAsync(view, userName, null);
		}

		public void FreeMatchingViewsAsync(string view, string userName, object userState)
		{
			if ((this.FreeMatchingViewsOperationCompleted == null))
			{
				this.FreeMatchingViewsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFreeMatchingViewsOperationCompleted);
			}
			this.InvokeAsync("FreeMatchingViews", new object[] {
					view,
					userName}, this.FreeMatchingViewsOperationCompleted, userState);
		}

		private void OnFreeMatchingViewsOperationCompleted(object arg)
		{
			if ((this.FreeMatchingViewsCompleted != null))
			{
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.FreeMatchingViewsCompleted(this, new FreeMatchingViewsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <summary>
		/// Both headers are attached; three body parameters follow in the order view, userName,
		/// password.
		/// </summary>
		[SoapHeaderAttribute("LangHeaderValue")]
		[SoapHeaderAttribute("CompressionHeaderValue")]
		[SoapDocumentMethod("http://dorveren.com/WebServices/GetDimensionControllerDataset", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped, RequestNamespace = "http://dorveren.com/WebServices/", ResponseNamespace = "http://dorveren.com/WebServices/")]
		public System.Data.DataSet GetDimensionControllerDataset(string view, string userName, string password)
		{
			object[] results = this.Invoke("GetDimensionControllerDataset", new object[] {
					view,
					userName,
					password});
			// As with GetDataset, the reply is deserialized into a DataSet and cast from the first
			// result slot.
			return ((System.Data.DataSet)(results[0]));
		}

		public System.IAsyncResult BeginGetDimensionControllerDataset(string view, string userName, string password, System.AsyncCallback callback, object asyncState)
		{
			return this.BeginInvoke("GetDimensionControllerDataset", new object[] {
					view,
					userName,
					password}, callback, asyncState);
		}

		public System.Data.DataSet EndGetDimensionControllerDataset(System.IAsyncResult asyncResult)
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((System.Data.DataSet)(results[0]));
		}

		public void GetDimensionControllerDatasetAsync(string view, string userName, string password)
		{
			this.GetDimensionControllerDatasetAsync(view, userName, password, null);
		}

		public void GetDimensionControllerDatasetAsync(string view, string userName, string password, object userState)
		{
			if ((this.GetDimensionControllerDatasetOperationCompleted == null))
			{
				this.GetDimensionControllerDatasetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDimensionControllerDatasetOperationCompleted);
			}
			this.InvokeAsync("GetDimensionControllerDataset", new object[] {
					view,
					userName,
					password}, this.GetDimensionControllerDatasetOperationCompleted, userState);
		}

		private void OnGetDimensionControllerDatasetOperationCompleted(object arg)
		{
			if ((this.GetDimensionControllerDatasetCompleted != null))
			{
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.GetDimensionControllerDatasetCompleted(this, new GetDimensionControllerDatasetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <summary>
		/// Takes an int id as its third parameter; the value is boxed into the argument array and
		/// serialized as an integer element.
		/// </summary>
		[SoapDocumentMethod("http://dorveren.com/WebServices/RemoveExceptionByID", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped, RequestNamespace = "http://dorveren.com/WebServices/", ResponseNamespace = "http://dorveren.com/WebServices/")]
		public int RemoveExceptionByID(string connectString, string userName, int id)
		{
			// Arguments are placed as connectString, userName, id to match the parameter order
			// above.
			object[] results = this.Invoke("RemoveExceptionByID", new object[] {
					connectString,
					userName,
					id});
			return ((int)(results[0]));
		}

		public System.IAsyncResult BeginRemoveExceptionByID(string connectString, string userName, int id, System.AsyncCallback callback, object asyncState)
		{
			return this.BeginInvoke("RemoveExceptionByID", new object[] {
					connectString,
					userName,
					id}, callback, asyncState);
		}

		public int EndRemoveExceptionByID(System.IAsyncResult asyncResult)
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}

		public void RemoveExceptionByIDAsync(string connectString, string userName, int id)
		{
			this.RemoveExceptionByIDAsync(connectString, userName, id, null);
		}

		public void RemoveExceptionByIDAsync(string connectString, string userName, int id, object userState)
		{
			if ((this.RemoveExceptionByIDOperationCompleted == null))
			{
				this.RemoveExceptionByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveExceptionByIDOperationCompleted);
			}
			this.InvokeAsync("RemoveExceptionByID", new object[] {
					connectString,
					userName,
					id}, this.RemoveExceptionByIDOperationCompleted, userState);
		}

		private void OnRemoveExceptionByIDOperationCompleted(object arg)
		{
			if ((this.RemoveExceptionByIDCompleted != null))
			{
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.RemoveExceptionByIDCompleted(this, new RemoveExceptionByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <summary>
		/// Same shape as RemoveExceptionByID except the third parameter is a string name instead of
		/// an int id.
		/// </summary>
		[SoapDocumentMethod("http://dorveren.com/WebServices/RemoveExceptionByName", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped, RequestNamespace = "http://dorveren.com/WebServices/", ResponseNamespace = "http://dorveren.com/WebServices/")]
		public int RemoveExceptionByName(string connectString, string userName, string exceptionName)
		{
			object[] results = this.Invoke("RemoveExceptionByName", new object[] {
					connectString,
					userName,
					exceptionName});
			return ((int)(results[0]));
		}

		public System.IAsyncResult BeginRemoveExceptionByName(string connectString, string userName, string exceptionName, System.AsyncCallback callback, object asyncState)
		{
			return this.BeginInvoke("RemoveExceptionByName", new object[] {
					connectString,
					userName,
					exceptionName}, callback, asyncState);
		}

		public int EndRemoveExceptionByName(System.IAsyncResult asyncResult)
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}

		public void RemoveExceptionByNameAsync(string connectString, string userName, string exceptionName)
		{
			this.RemoveExceptionByNameAsync(connectString, userName, exceptionName, null);
		}

		public void RemoveExceptionByNameAsync(string connectString, string userName, string exceptionName, object userState)
		{
			if ((this.RemoveExceptionByNameOperationCompleted == null))
			{
				this.RemoveExceptionByNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveExceptionByNameOperationCompleted);
			}
			this.InvokeAsync("RemoveExceptionByName", new object[] {
					connectString,
					userName,
					exceptionName}, this.RemoveExceptionByNameOperationCompleted, userState);
		}

		private void OnRemoveExceptionByNameOperationCompleted(object arg)
		{
			if ((this.RemoveExceptionByNameCompleted != null))
			{
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.RemoveExceptionByNameCompleted(this, new RemoveExceptionByNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <summary>
		/// Only the language header is attached; the method declares no return value, so nothing
		/// from the reply is read.
		/// </summary>
		[SoapHeaderAttribute("LangHeaderValue")]
		[SoapDocumentMethod("http://dorveren.com/WebServices/EvaluateExceptionByID", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped, RequestNamespace = "http://dorveren.com/WebServices/", ResponseNamespace = "http://dorveren.com/WebServices/")]
		public void EvaluateExceptionByID(string viewName, string userName, string password, int id)
		{
			// The result array from Invoke is discarded; a SOAP fault still surfaces as an
			// exception thrown from this call.
			this.Invoke("EvaluateExceptionByID", new object[] {
					viewName,
					userName,
					password,
					id});
		}
	}

}
