using System;
using System.Data;
using System.Net;
using System.Web.Services.Protocols;

using Ixritra.PM.Web.Services;
using DWebServiceProxy = Ixritra.PM.Decision.UIControls.DWebService.DWebService;
using NameValue = Ixritra.PM.Decision.UIControls.DWebService.NameValue;

namespace Ixritra.PM.Decision.UIControls
{
	/// <summary>
	/// Wraps the DW server's web service for one view. Connect keeps the view, the user and the
	/// password; the dataset calls send those three, every other call sends the connect string
	/// built from them. A rename (Name) or a selected view (SetCurrent*View) becomes the view of
	/// the later calls. Each view setting is a property and each view operation a method that
	/// forwards to its web method.
	/// </summary>
	/// <remarks>
	/// A call the server refuses (a negative status, a false result or no dataset) raises a
	/// <see cref="DWServerException"/> with the server's last error code and string. A SOAP fault
	/// raises the exception it carries, and a failed request a <see cref="CommunicationException"/>.
	/// </remarks>
	public class DWServerWrapper
	{
		private DWebServiceProxy _dWebService;
		private string _viewName = String.Empty;
		private string _userName = String.Empty;
		private string _password = String.Empty;
		private string _connectString = String.Empty;

		public DWServerWrapper(string url, NetworkCredential credential)
		{
			_dWebService = new DWebServiceProxy();
			_dWebService.Url = url;
			_dWebService.Credentials = credential;
		}

		#region Properties

		public DWebServiceProxy DWebService
		{
			get { return _dWebService; }
		}

		public int AccessCount
		{
			get { return Call(() => _dWebService.GetAccessCount(_connectString)); }
		}

		public string Datasource
		{
			get { return Call(() => _dWebService.GetDatasourceProp(_connectString)); }
			set { Call(() => _dWebService.SetDatasourceProp(_connectString, value)); }
		}

		public int LastErrorCode
		{
			get { return Call(() => _dWebService.GetLastErrorCode(_connectString)); }
		}

		public string LastErrorString
		{
			get { return Call(() => _dWebService.GetLastErrorString(_connectString)); }
		}

		public int LinkMode
		{
			get { return Call(() => _dWebService.GetLinkMode(_connectString)); }
			set { Call(() => _dWebService.SetLinkMode(_connectString, value)); }
		}

		public string Name
		{
			get { return Call(() => _dWebService.GetName(_connectString)); }
			set
			{
				Call(() => _dWebService.SetName(_connectString, value));
				UseView(value);
			}
		}

		public int OmitMissing
		{
			get { return Call(() => _dWebService.GetOmitMissing(_connectString)); }
			set { Call(() => _dWebService.SetOmitMissing(_connectString, value)); }
		}

		public int RefreshState
		{
			get { return Call(() => _dWebService.GetRefreshState(_connectString)); }
			set { Call(() => _dWebService.SetRefreshState(_connectString, value)); }
		}

		public int SortDirection
		{
			get { return Call(() => _dWebService.GetSortDirection(_connectString)); }
			set { Call(() => _dWebService.SetSortDirection(_connectString, value)); }
		}

		public int SortMode
		{
			get { return Call(() => _dWebService.GetSortMode(_connectString)); }
			set { Call(() => _dWebService.SetSortMode(_connectString, value)); }
		}

		public bool SupportsAlternateHierarchies
		{
			get { return Call(() => _dWebService.GetSupportsAlternateHierarchies(_connectString)); }
		}

		public int Type
		{
			get { return Call(() => _dWebService.GetType(_connectString)); }
		}

		public string UserName
		{
			get { return Call(() => _dWebService.GetUserName(_connectString)); }
		}

		public bool WritebackEnabled
		{
			get { return Call(() => _dWebService.GetWritebackEnabled(_connectString)); }
			set { Call(() => _dWebService.SetWritebackEnabled(_connectString, value)); }
		}

		public int ProjectedDirection
		{
			get { return Call(() => _dWebService.GetProjectedDirection(_connectString)); }
			set { Call(() => _dWebService.SetProjectedDirection(_connectString, value)); }
		}

		public string ProjectedDimension
		{
			get { return Call(() => _dWebService.GetProjectedDimension(_connectString)); }
		}

		public string FocusDimension
		{
			get { return Call(() => _dWebService.GetFocusDimension(_connectString)); }
		}

		public bool GetDataEnabled
		{
			get { return Call(() => _dWebService.GetGetDataEnabled(_connectString)); }
			set { Call(() => _dWebService.SetGetDataEnabled(_connectString, value)); }
		}

		/// <summary>
		/// The grid style of the view (DWView.GridStyle).
		/// </summary>
		public string GetGridStyle
		{
			get { return Call(() => _dWebService.GetGridStyle(_connectString)); }
			set { Call(() => _dWebService.SetGridStyle(_connectString, value)); }
		}

		public string OverViewStyle
		{
			get { return Call(() => _dWebService.GetOverViewStyle(_connectString)); }
			set { Call(() => _dWebService.SetOverViewStyle(_connectString, value)); }
		}

		public string DimControllerStyle
		{
			get { return Call(() => _dWebService.GetDimControllerStyle(_connectString)); }
			set { Call(() => _dWebService.SetDimControllerStyle(_connectString, value)); }
		}

		public string ChartStyle
		{
			get { return Call(() => _dWebService.GetChartStyle(_connectString)); }
			set { Call(() => _dWebService.SetChartStyle(_connectString, value)); }
		}

		public string Description
		{
			get { return Call(() => _dWebService.GetDescription(_connectString)); }
		}

		public string DatasourceType
		{
			get { return Call(() => _dWebService.GetDatasourceType(_connectString)); }
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Opens the view on the server for the user and keeps the three for the later calls.
		/// </summary>
		public void Connect(string view, string userName, string password)
		{
			_userName = userName;
			_password = password;
			UseView(view);
			CheckStatus(Call(() => _dWebService.DWConnect(_connectString)));
		}

		public int AddLinkFilter(int LogOp, int FilterOn, int RelOp, string Val)
		{
			return Call(() => _dWebService.AddLinkFilter(_connectString, LogOp, FilterOn, RelOp, Val));
		}

		public int ClearLinkFilter()
		{
			return Call(() => _dWebService.ClearLinkFilter(_connectString));
		}

		public void DoneWithEQLView()
		{
			CheckStatus(Call(() => _dWebService.DoneWithEQLView(_connectString)));
		}

		public void Drill(string Member, int action)
		{
			CheckStatus(Call(() => _dWebService.Drill(_connectString, Member, action)));
		}

		public string GetLinkFilter()
		{
			return Call(() => _dWebService.GetLinkFilter(_connectString));
		}

		public void MoveDimension(string Dimension, int NewPos, int NestLevel, int DimGroup, bool NewDimGroup)
		{
			CheckStatus(Call(() => _dWebService.MoveDimension(_connectString, Dimension, NewPos, NestLevel, DimGroup, NewDimGroup)));
		}

		public int RefreshLinkGroups(bool RefreshLinkData)
		{
			return Call(() => _dWebService.RefreshLinkGroups(_connectString, RefreshLinkData));
		}

		public void SaveView(string ViewInfo)
		{
			CheckStatus(Call(() => _dWebService.SaveView(_connectString, ViewInfo)));
		}

		public void SwapDimensions(string Dim1, string Dim2)
		{
			CheckStatus(Call(() => _dWebService.SwapDimensions(_connectString, Dim1, Dim2)));
		}

		public int UpdateExceptions(int hint)
		{
			return Call(() => _dWebService.UpdateExceptions(_connectString, hint));
		}

		public void WritebackData(string[] Members, double[] Data, int nDataPts, bool Commit, bool Clear, int Flags)
		{
			CheckStatus(Call(() => _dWebService.WritebackData(_connectString, Members, Data, nDataPts, Commit, Clear, Flags)));
		}

		public int SetDatasource(string DatasourceName, string Username, string Password)
		{
			return Call(() => _dWebService.SetDatasource(_connectString, DatasourceName, Username, Password));
		}

		public void SetSortMember(string Member)
		{
			CheckStatus(Call(() => _dWebService.SetSortMember(_connectString, Member)));
		}

		public void ClearSortMembers()
		{
			CheckStatus(Call(() => _dWebService.ClearSortMembers(_connectString)));
		}

		public void EnableSpecificList(int Position)
		{
			Call(() => _dWebService.EnableSpecificList(_connectString, Position));
		}

		public void ResetSpecificList(int Index, int NestLevel)
		{
			Call(() => _dWebService.ResetSpecificList(_connectString, Index, NestLevel));
		}

		public void RemoveFromSpecificList(int Index, int NestLevel)
		{
			CheckStatus(Call(() => _dWebService.RemoveFromSpecificList(_connectString, Index, NestLevel)));
		}

		public string GetSortMember(string Dimension)
		{
			return Call(() => _dWebService.GetSortMember(_connectString, Dimension));
		}

		public bool IsSpecificListEnabled(int Position)
		{
			return Call(() => _dWebService.IsSpecificListEnabled(_connectString, Position));
		}

		public bool ResetMemberOrder()
		{
			return Call(() => _dWebService.ResetMemberOrder(_connectString));
		}

		public bool IsHeaderInSpecificList(int Position, int headerIndex, int NestLevel)
		{
			return Call(() => _dWebService.IsHeaderInSpecificList(_connectString, Position, headerIndex, NestLevel));
		}

		public int LockForEditing(string ComputerName)
		{
			return Call(() => _dWebService.LockForEditing(_connectString, ComputerName));
		}

		public int UnlockForEditing(string ComputerName)
		{
			return Call(() => _dWebService.UnlockForEditing(_connectString, ComputerName));
		}

		public void SetCurrentPrivateView(string ViewName)
		{
			CheckResult(Call(() => _dWebService.SetCurrentPrivateView(_connectString, ViewName)));
			UseView(ViewName);
		}

		public void SetCurrentTRView(string ViewName)
		{
			CheckResult(Call(() => _dWebService.SetCurrentTRView(_connectString, ViewName)));
			UseView(ViewName);
		}

		public void SetCurrentLocalView(string ViewName)
		{
			CheckResult(Call(() => _dWebService.SetCurrentLocalView(_connectString, ViewName)));
			UseView(ViewName);
		}

		public int AddChart()
		{
			return Call(() => _dWebService.AddChart(_connectString));
		}

		public void DeleteChart(int ViewID)
		{
			CheckResult(Call(() => _dWebService.DeleteChart(_connectString, ViewID)));
		}

		/// <summary>
		/// Runs a query against the view's tables (FROM table, WHERE col = [[ x ]], ...).
		/// </summary>
		public DataSet GetDataset(string query)
		{
			DataSet dataset = Call(() => _dWebService.GetDataset(query, _viewName, _userName, _password));
			if (dataset == null)
			{
				throw ServerError();
			}
			return dataset;
		}

		/// <summary>
		/// Sends the changed rows of a dataset read by GetDataset back to the view; a null
		/// dataset (GetChanges() found no change) sends nothing.
		/// </summary>
		public void UpdateDataset(DataSet dataset)
		{
			if (dataset == null)
			{
				return;
			}
			CheckStatus(Call(() => _dWebService.UpdateDataset(dataset, _viewName, _userName, _password)));
		}

		public DataSet GetDimensionControllerDataset()
		{
			DataSet dataset = Call(() => _dWebService.GetDimensionControllerDataset(_viewName, _userName, _password));
			if (dataset == null)
			{
				throw ServerError();
			}
			return dataset;
		}

		public string GetVirtualGridXML(int nType, int nID, int nAttrMode, int nNameMode, int nStartRow, int nStartCol, int nEndRow, int nEndCol, bool bRefresh)
		{
			return Call(() => _dWebService.GetVirtualGridXML(_connectString, nType, nID, nAttrMode, nNameMode, nStartRow, nStartCol, nEndRow, nEndCol, bRefresh));
		}

		public void GetDWCredentials(string authUser, out string dwUser, out string dwPassword)
		{
			string user = null;
			string password = null;
			Call(() => _dWebService.GetDWCredentials(authUser, out user, out password));
			dwUser = user;
			dwPassword = password;
		}

		public string GetEngineRequest(string engineCode, string cultureCode, NameValue[] parameters)
		{
			return Call(() => _dWebService.GetEngineRequest(engineCode, cultureCode, parameters));
		}

		#endregion Methods

		#region Helpers

		/// <summary>
		/// Runs one web method, turning a SOAP fault into the exception it carries and a failed
		/// request into a CommunicationException.
		/// </summary>
		private T Call<T>(Func<T> webMethod)
		{
			try
			{
				return webMethod();
			}
			catch (SoapException soapException)
			{
				throw ExceptionSerialization.DeserializeSoapException(soapException);
			}
			catch (WebException webException)
			{
				throw new CommunicationException(webException.Message, webException);
			}
		}

		private void Call(Action webMethod)
		{
			Call(() => { webMethod(); return 0; });
		}

		/// <summary>
		/// A negative status is the server refusing the call.
		/// </summary>
		private void CheckStatus(int status)
		{
			if (status < 0)
			{
				throw ServerError();
			}
		}

		private void CheckResult(bool result)
		{
			if (!result)
			{
				throw ServerError();
			}
		}

		/// <summary>
		/// The server's last error on this connection as a DWServerException.
		/// </summary>
		private DWServerException ServerError()
		{
			int errorCode = Call(() => _dWebService.GetLastErrorCode(_connectString));
			string errorString = Call(() => _dWebService.GetLastErrorString(_connectString));
			return new DWServerException(errorCode, errorString);
		}

		/// <summary>
		/// Makes the view the one that the later calls go to: by its name for the dataset calls,
		/// by a connect string naming it for the others.
		/// </summary>
		private void UseView(string view)
		{
			_viewName = view;
			_connectString = "Provider=ESTB; Data Source=[View=[" + view + "]]; UName=[" + _userName + "]; PW=[" + _password + "];";
		}

		#endregion Helpers
	}
}
