using System;
using System.Data;
using System.Runtime.InteropServices;
using ADODB;

namespace Ixritra.PM.Decision.DWObjects
{
	/// <summary>
	/// DWView Interface.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IDWView 
	{
		/// <summary>
		/// Gets the AccessCount of the view.
		/// DEW will keep track of how many calls to GetVirtualGrid you have
		/// made before calling DoneWithEQLView. This is because the EQL Processor
		/// can not delete the underlying EQL view until processing on all the
		/// clients has stopped. This way, we keep the view internally until you
		/// call DoneWithEQLView the same number of times one more than you called
		/// GetVirtualGrid.
		/// </summary>
		int AccessCount {get;}
		/// <summary>
		/// Gets/Sets the Datasource name on which the view works.
		/// </summary>
		string Datasource {get; set;}
		/// <summary>
		/// Gets the LastErrorCode.
		/// </summary>
		int LastErrorCode {get;}
		/// <summary>
		/// Gets the LastErrorString.
		/// </summary>
		string LastErrorString { get; }
		/// <summary>
		/// Gets/Sets the LinkMode of the view (LINKNONE = 0,LINKALL = 1)
		/// </summary>
		int LinkMode { get; set; }
		/// <summary>
		/// Gets/Sets the unique name of the view.
		/// </summary>
		string Name { get; set; }
		/// <summary>
		/// Gets/Sets the OmitMissingFlag of the view.
		/// </summary>
		int OmitMissing { get; set; }
		/// <summary>
		/// Gets/Sets the RefreshState of the view (REFRESHDB = 12345,REFRESHCLIENT = 54321)
		/// </summary>
		int RefreshState { get; set; }
		/// <summary>
		/// Gets/Sets the SortDirection of the view.
		/// </summary>
		int SortDirection { get; set; }
		/// <summary>
		/// Gets/Sets the SortMode of the view.
		/// </summary>
		int SortMode { get; set; }
		/// <summary>
		/// Returns true,since all DW server(EQL) suports parent child Alternate Hierarchies.
		/// </summary>
		bool SupportsAlternateHierarchies { get; }
		/// <summary>
		/// Gets the type of the view (DEW/EQL/xmlDEW/xmlEQL)
		/// </summary>
		int ViewType { get; }
		/// <summary>
		/// Get the user name.
		/// </summary>
		string Username { get; }
		/// <summary>
		/// Gets/Sets the Writeback state (TRUE/FALSE).
		/// </summary>
		bool WritebackEnabled { get; set; }
		/// <summary>
		/// Gets/Sets the Projected Direction of the view.
		/// </summary>
		int ProjectedDirection { get; set; }
		/// <summary>
		/// Gets the ProjectedDimension Unique name of the view.
		/// </summary>
		string ProjectedDimension { get; }
		/// <summary>
		/// Gets the FocusDimension Unique name of the view.
		/// </summary>
		string FocusDimension { get; }
		/// <summary>
		/// Gets/Sets the GetDataEnabled flag of the view.
		/// </summary>
		bool GetDataEnabled { get; set; }
		/// <summary>
		/// Gets/Sets the GridStyle of the view.
		/// </summary>
		string GridStyle { get; set; }
		/// <summary>
		/// Gets/Sets the OverViewStyle of the view.
		/// </summary>
		string OverViewStyle { get; set; }
		/// <summary>
		/// Gets/Sets the DimControllerStyle of the view.
		/// </summary>
		string DimControllerStyle { get; set; }
		/// <summary>
		/// Gets/Sets the ChartStyle of the view.
		/// </summary>
		string ChartStyle { get; set; }
		/// <summary>
		/// Gets the Description of the view.
		/// </summary>
		string Description { get; }
		/// <summary>
		/// Gets the DatasourceType. Suported Types DECISIONVIEW, GENERICVIEW, ACCESSVIEW, ORACLEVIEW, SYBASEVIEW, INFORMIXVIEW.
		/// </summary>
		string DatasourceType { get; }
		/// <summary>
		/// Creates and Initalizes a new (unbound) view.
		/// </summary>
		void InitNewView(string URL, string UserName, string Password);
		/// <summary>
		/// Connects to DW server.
		/// </summary>
		int Connect(string connectString);
		/// <summary>
		/// Gets access to imbedded dimensioncontroller.
		/// </summary>
		DWVirtualGrid GetVirtualGrid(int nType, int nID, int nAttrMode, int nNameMode, int nStartRow, int nStartCol, int nEndRow, int nEndCol, bool bRefresh);
		/// <summary>
		/// Setting linkport data filters.
		/// </summary>
		int AddLinkFilter(int LogOp, int FilterOn, int RelOp, string Val);
		/// <summary>
		/// Clears the linkport data filters of the view.
		/// </summary>
		int ClearLinkFilter();
		/// <summary>
		/// Release of the memory of the connection for this view.
		/// </summary>
		int DoneWithEQLView();
		/// <summary>
		/// Drills in/out(depeding on action) of the given member of the view.
		/// </summary>
		int Drill(string Member, int action);
		/// <summary>
		/// For a linkport view return the view information given by the DEW.
		/// </summary>
		string GetLinkFilter(); // Gets the StreamedXML CDATA section so it will only have "info"
		/// <summary>
		/// Moves a dimension.
		/// </summary>
		int MoveDimension(string Dimension, int NewPos, int nestLevel, int DimGroup, bool NewDimGroup);
		/// <summary>
		/// Refresh the LinkGroups of the view.
		/// </summary>
		int RefreshLinkGroups(bool RefreshLinkData);
		/// <summary>
		/// Saves the view.
		/// </summary>
		int SaveView(string ViewInfo);
		/// <summary>
		/// Swaps two dimensions of the view.
		/// </summary>
		int SwapDimensions(string Dim1, string Dim2);
		/// <summary>
		/// Updates the exceptions of the view.
		/// </summary>
		int UpdateExceptions(int hint);
		/// <summary>
		/// Writes data to the DW server.
		/// </summary>
		int WritebackData(ref string[] Members, ref double[] Data, int nDataPts, bool Commit, bool Clear, int Flags);
		/// <summary>
		/// Sets the view to work with the specified datasource.
		/// </summary>
		int SetDatasource(string DatasourceName, string Username, string Password);
		/// <summary>
		/// Sets the sorting Member to use.
		/// </summary>
		int SetSortMember(string Member);
		/// <summary>
		/// Clears the sorting members.
		/// </summary>
		int ClearSortMembers();
		/// <summary>
		/// Enables a specific list.
		/// </summary>
		int EnableSpecificList(int Position);
		/// <summary>
		/// Enables a spesific list,by the given index.
		/// </summary>
		int ResetSpecificList(int Index, int nestLevel);
		/// <summary>
		/// Removes a spesific list by the given index.
		/// </summary>
		int RemoveFromSpecificList(int Index, int nestLevel);
		/// <summary>
		/// Gets the sorting member of the dimension.
		/// </summary>
		string GetSortMember(string Dimension);
		/// <summary>
		/// Checks if a spesific list is enabled.
		/// </summary>
		bool IsSpecificListEnabled(int Position);
		/// <summary>
		/// Resets the member order.
		/// </summary>
		bool ResetMemberOrder();
		/// <summary>
		/// Checks if the header is in the spesific list.
		/// </summary>
		bool IsHeaderInSpecificList(int Position, int headerIdx,int nestLevel);

		/// <summary>
		/// Calling this function causes DEW to get an exclusive lock on the view, so only the current DEW instance may edit it.
		/// </summary>
		int LockForEditing(string ComputerName);
		/// <summary>
		/// This goes along with LockForEditing - by calling this function you will indicate that you are releasing your lock on the view.  
		/// </summary>
		int UnlockForEditing(string ComputerName);
		/// <summary>
		/// Makes the named private view the current one and returns whether that succeeded. This is
		/// one of three parallel setters, each of which picks a view from a different kind of
		/// store: private, TR or local. Callers choose the setter that matches where the view
		/// lives, because the name is looked up only within that store. A false result means the
		/// view was not selected, so any state read from this object afterwards still belongs to
		/// the view that was current before the call.
		/// </summary>
		bool SetCurrentPrivateView(string ViewName);
		/// <summary>
		/// Same contract as SetCurrentPrivateView, but the name is resolved among TR views. The
		/// name is passed through exactly as given and is not expanded or translated. A false
		/// result leaves the current view unchanged.
		/// </summary>
		bool SetCurrentTRView(string ViewName);
		/// <summary>
		/// Same contract as SetCurrentPrivateView, but the name is resolved among local views.
		/// Having three separate methods means a view name does not need to be unique across the
		/// stores. The same name can therefore refer to a different view depending on which setter
		/// is called.
		/// </summary>
		bool SetCurrentLocalView(string ViewName);
		/// <summary>
		/// Adds the chart.
		/// </summary>
		int AddChart();
		/// <summary>
		/// Deletes the chart.
		/// </summary>
		bool DeleteChart(int ViewID);
		/// <summary>
		/// Gets a DataSet object from a dw view datasource based on query.
		/// </summary>/// <param name="query">Query</param>
		DataSet GetDataset(string query);
		/// <summary>
		/// Gets a Recordset object from a dw view datasource based on the query.
		/// Open the returned recordset with default cursor and lock type for read only operations.
		/// </summary>
		/// <param name="query">Query</param>
		Recordset GetRecordset(string query);
		/// <summary>
		/// Gets a Recordset object from a dw view datasource based on the query.
		/// Open the returned recordset with static cursor and optimistic lock type to allow updates.
		/// </summary>
		/// <param name="query">Query</param>
		Recordset GetUpdatableRecordset(string query);
		/// <summary>
		/// Writes back an updateable DW recordset object into the DW view data source .
		/// Use only with recordsets obtained by calling GetUpdatableRecordset method.
		/// </summary>
		/// <param name="query">Query</param>
		/// <param name="updatedRecordset">Updated recordset</param>
		bool UpdateRecordset(string query, Recordset updatedRecordset);
		/// <summary>
		/// Returns an value that indicates if the current dw view datasource is available.
		/// </summary>
		/// <param name="URL">DWServerURL</param>
		bool ServerConnectionAvailable(string URL);
		/// <summary>
		/// Retrieves authentication information(user and password used by the web server for dw server connection)
		/// </summary>
		/// <param name="URL">DWServerURL</param>
		/// <param name="authUser">authUser</param>
		/// <param name="authPassword">authPassword</param>
		/// <param name="dwUser">dwUser</param>
		/// <param name="dwPassword">dwPassword</param>
		/// <param name="authMode">authMode</param>
		bool GetAuthenticationInfo(string URL,out string authUser, out string authPassword, out string dwUser,out string dwPassword, out int authMode);
		/// <summary>
		/// Returns the dimension controller wrapper for this view. Listeners that implement
		/// IDimControllerWrapperEvents attach to that wrapper to hear about swaps, moves, in-use
		/// changes and member changes. The layout changes made through SwapDimensions and
		/// MoveDimension here are the same kind that those events report, so a handler should not
		/// assume an event came only from the controller dialog.
		/// </summary>
		DimControllerWrapper GetDimControllerWrapper();
		/// <summary>
		/// Builds an XML string for an engine request
		/// </summary>
		/// <param name="engineCode">Code of the engine to build the request for</param>
		/// <param name="cultureCode">Culture code to format date and time parameters</param>
		/// <param name="requestNames">Array of serquest parameters names. Possible value for the first element is "SaveAs"</param>
		/// <param name="requestValues">Array of serquest parameters values. When first element of requestNames is "SaveAs" the second element of requestValues shoud be a view stub being saved.</param>
		string GetEngineRequest(string engineCode, string cultureCode, string[] requestNames, string[] requestValues);
		/// <summary>
		/// Sends a request to dw server engines.
		/// </summary>
		/// <param name="request">Request for the dw server. Can be obtained by calling GetEngineRequest method.</param>
		/// <param name="EngineCode">Type of the server to send the request to. </param>
		/// <param name="DatasourceName">Name of the cube on dw server the request is to be executed on.</param>
		/// <param name="UserName">dw server user name</param>
		/// <param name="password">dw server password</param>
		string ExecuteEngineRequest(string request, string EngineCode, string DatasourceName,string UserName, string password);
	}
}
