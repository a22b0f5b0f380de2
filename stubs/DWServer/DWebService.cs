// Stand-in for the warehouse server: the DWebService web methods that the client calls
// (through DWServerWrapper, DWView and DimControllerWrapper), in the namespace, element names and
// <Method>Result names of the client's proxy (Ixritra.PM.Decision.UIControls/DWebService). Calls that
// take a connect string work on that connection's view; a call that fails sets the connection's last error (GetLastErrorCode and
// GetLastErrorString) and answers with -1 (methods that return a status), false (methods that
// return whether they did it) or a SOAP fault (the others). GetDataset, UpdateDataset and GetDimensionControllerDataset name view, user
// and password instead and answer a failure with a SOAP fault.
using System;
using System.Data;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.AspNetCore.Http;

namespace DWServer
{
	/// <summary>A request parameter of GetEngineRequest.</summary>
	[XmlType(Namespace = "http://dorveren.com/WebServices/")]
	public class NameValue
	{
		public string Name;
		public string Value;
	}

	[ServiceContract(Namespace = "http://dorveren.com/WebServices/")]
	public class DWebService
	{
		private readonly ServerState _state;
		private readonly IHttpContextAccessor _http;

		public DWebService(ServerState state, IHttpContextAccessor http)
		{
			_state = state;
			_http = http;
		}

		#region Helpers

		/// <summary>A SOAP fault of the server, with the message as its detail.</summary>
		private static FaultException Fault(string message)
		{
			return new FaultException<string>(message, new FaultReason(message), new FaultCode("Server"));
		}

		/// <summary>Runs a call that answers with a status: 0, or -1 with the error kept as the last error.</summary>
		private int Status(string connect, Action<View> body)
		{
			lock (_state.Lock)
			{
				Session session = _state.GetSession(connect);
				try
				{
					body(_state.GetOpenView(session));
					session.LastErrorCode = 0;
					session.LastErrorString = string.Empty;
					return 0;
				}
				catch (DWError e)
				{
					session.LastErrorCode = e.Code;
					session.LastErrorString = e.Message;
					return -1;
				}
			}
		}

		/// <summary>Runs a call that answers with a value; a failure is a SOAP fault.</summary>
		private T Value<T>(string connect, Func<Session, View, T> body)
		{
			lock (_state.Lock)
			{
				Session session = _state.GetSession(connect);
				try
				{
					T result = body(session, _state.GetOpenView(session));
					session.LastErrorCode = 0;
					session.LastErrorString = string.Empty;
					return result;
				}
				catch (DWError e)
				{
					session.LastErrorCode = e.Code;
					session.LastErrorString = e.Message;
					throw Fault(e.Message);
				}
			}
		}

		private void Set(string connect, Action<View> body)
		{
			Value(connect, (s, v) => { body(v); return 0; });
		}

		/// <summary>Runs a call that names view, user and password; a failure is a SOAP fault.</summary>
		private T ViewCall<T>(string view, string userName, string password, Func<View, T> body)
		{
			lock (_state.Lock)
			{
				try
				{
					return body(_state.GetView(view, userName, password));
				}
				catch (DWError e)
				{
					throw Fault(e.Message);
				}
			}
		}

		#endregion

		#region Connection and errors

		[OperationContract]
		[return: XmlElement("DWConnectResult")]
		public int DWConnect(string connect)
		{
			lock (_state.Lock)
			{
				Session session = _state.GetSession(connect);
				try
				{
					_state.Connect(connect);
					session.LastErrorCode = 0;
					session.LastErrorString = string.Empty;
					return 0;
				}
				catch (DWError e)
				{
					session.LastErrorCode = e.Code;
					session.LastErrorString = e.Message;
					return -1;
				}
			}
		}

		[OperationContract]
		[return: XmlElement("GetLastErrorCodeResult")]
		public int GetLastErrorCode(string connect)
		{
			lock (_state.Lock)
			{
				return _state.GetSession(connect).LastErrorCode;
			}
		}

		[OperationContract]
		[return: XmlElement("GetLastErrorStringResult")]
		public string GetLastErrorString(string connect)
		{
			lock (_state.Lock)
			{
				return _state.GetSession(connect).LastErrorString;
			}
		}

		/// <summary>Each grid read counts; DoneWithEQLView counts down and unloads the view at 0.</summary>
		[OperationContract]
		[return: XmlElement("GetAccessCountResult")]
		public int GetAccessCount(string connect)
		{
			return Value(connect, (s, v) => s.AccessCount);
		}

		[OperationContract]
		[return: XmlElement("DoneWithEQLViewResult")]
		public int DoneWithEQLView(string connect)
		{
			lock (_state.Lock)
			{
				Session session = _state.GetSession(connect);
				return Status(connect, v =>
				{
					if (--session.AccessCount <= 0)
					{
						session.Open = false;
					}
				});
			}
		}

		/// <summary>The user name of the call; empty for an anonymous call.</summary>
		[OperationContract]
		[return: XmlElement("TestCredentialsResult")]
		public string TestCredentials()
		{
			return (string)_http.HttpContext.Items["user"] ?? string.Empty;
		}

		/// <summary>The DW user and password the server keeps for a web user.</summary>
		[OperationContract]
		public void GetDWCredentials(string authUser, out string dwUser, out string dwPassword)
		{
			lock (_state.Lock)
			{
				DataRow user = _state.FindWebUser(authUser);
				dwUser = user == null ? authUser : (string)user["DWUser"];
				dwPassword = user == null ? string.Empty : (string)user["DWPassword"];
			}
		}

		[OperationContract]
		[return: XmlElement("SetDatasourceResult")]
		public int SetDatasource(string connect, string DatasourceName, string Username, string Password)
		{
			return Status(connect, v =>
			{
				if (!_state.CheckDWUser(Username, Password))
				{
					throw new DWError(ErrorCodes.BadEqlServer, "Invalid user name or password for user '" + Username + "'.");
				}
				SetDatasourceOf(v, DatasourceName);
			});
		}

		private void SetDatasourceOf(View v, string name)
		{
			DataRow datasource = _state.Datasources.Rows.Cast<DataRow>().FirstOrDefault(r => string.Equals((string)r["Name"], name, StringComparison.OrdinalIgnoreCase));
			if (datasource == null)
			{
				throw new DWError(ErrorCodes.BadEqlServer, "The datasource '" + name + "' does not exist.");
			}
			v.Props["Datasource"] = datasource["Name"];
			v.Props["DatasourceType"] = datasource["Type"];
		}

		#endregion

		#region View properties

		[OperationContract]
		[return: XmlElement("GetDatasourcePropResult")]
		public string GetDatasourceProp(string connect) { return Value(connect, (s, v) => (string)v.Props["Datasource"]); }

		[OperationContract]
		public void SetDatasourceProp(string connect, string ds) { Set(connect, v => SetDatasourceOf(v, ds)); }

		[OperationContract]
		[return: XmlElement("GetDatasourceTypeResult")]
		public string GetDatasourceType(string Connect) { return Value(Connect, (s, v) => (string)v.Props["DatasourceType"]); }

		[OperationContract]
		[return: XmlElement("GetLinkModeResult")]
		public int GetLinkMode(string connect) { return Value(connect, (s, v) => (int)v.Props["LinkMode"]); }

		[OperationContract]
		public void SetLinkMode(string connect, int lm) { Set(connect, v => v.Props["LinkMode"] = lm); }

		[OperationContract]
		[return: XmlElement("GetNameResult")]
		public string GetName(string connect) { return Value(connect, (s, v) => v.Name); }

		/// <summary>Renames the view; the connection follows it under the connect string naming it.</summary>
		[OperationContract]
		public void SetName(string connect, string n)
		{
			Value(connect, (s, v) =>
			{
				if (string.IsNullOrEmpty(n) || (_state.Views.ContainsKey(n) && _state.Views[n] != v))
				{
					throw new DWError(ErrorCodes.BadParameter, "Cannot rename the view to '" + n + "'.");
				}
				_state.Views.Remove(v.Name);
				v.Props["Name"] = n;
				_state.Views[n] = v;
				_state.MoveSession(s, connect, n);
				return 0;
			});
		}

		[OperationContract]
		[return: XmlElement("GetOmitMissingResult")]
		public int GetOmitMissing(string connect) { return Value(connect, (s, v) => (int)v.Props["OmitMissing"]); }

		[OperationContract]
		public void SetOmitMissing(string connect, int om) { Set(connect, v => v.Props["OmitMissing"] = om); }

		[OperationContract]
		[return: XmlElement("GetRefreshStateResult")]
		public int GetRefreshState(string connect) { return Value(connect, (s, v) => (int)v.Props["RefreshState"]); }

		[OperationContract]
		public void SetRefreshState(string connect, int rs) { Set(connect, v => v.Props["RefreshState"] = rs); }

		[OperationContract]
		[return: XmlElement("GetSortDirectionResult")]
		public int GetSortDirection(string connect) { return Value(connect, (s, v) => (int)v.Props["SortDirection"]); }

		[OperationContract]
		public void SetSortDirection(string connect, int sd) { Set(connect, v => v.Props["SortDirection"] = sd); }

		[OperationContract]
		[return: XmlElement("GetSortModeResult")]
		public int GetSortMode(string connect) { return Value(connect, (s, v) => (int)v.Props["SortMode"]); }

		[OperationContract]
		public void SetSortMode(string connect, int sm) { Set(connect, v => v.Props["SortMode"] = sm); }

		[OperationContract]
		[return: XmlElement("GetSupportsAlternateHierarchiesResult")]
		public bool GetSupportsAlternateHierarchies(string connect) { return Value(connect, (s, v) => (bool)v.Props["SupportsAlternateHierarchies"]); }

		[OperationContract]
		[return: XmlElement("GetTypeResult")]
		public int GetType(string connect) { return Value(connect, (s, v) => (int)v.Props["Type"]); }

		[OperationContract]
		[return: XmlElement("GetUserNameResult")]
		public string GetUserName(string connect) { return Value(connect, (s, v) => s.UserName); }

		[OperationContract]
		[return: XmlElement("GetWritebackEnabledResult")]
		public bool GetWritebackEnabled(string connect) { return Value(connect, (s, v) => (bool)v.Props["WritebackEnabled"]); }

		[OperationContract]
		public void SetWritebackEnabled(string connect, bool we) { Set(connect, v => v.Props["WritebackEnabled"] = we); }

		[OperationContract]
		[return: XmlElement("GetProjectedDirectionResult")]
		public int GetProjectedDirection(string connect) { return Value(connect, (s, v) => (int)v.Props["ProjectedDirection"]); }

		[OperationContract]
		public void SetProjectedDirection(string connect, int pd) { Set(connect, v => v.Props["ProjectedDirection"] = pd); }

		[OperationContract]
		[return: XmlElement("GetProjectedDimensionResult")]
		public string GetProjectedDimension(string connect) { return Value(connect, (s, v) => v.AxisDimension(true)); }

		[OperationContract]
		[return: XmlElement("GetFocusDimensionResult")]
		public string GetFocusDimension(string connect) { return Value(connect, (s, v) => v.AxisDimension(false)); }

		[OperationContract]
		[return: XmlElement("GetGetDataEnabledResult")]
		public bool GetGetDataEnabled(string connect) { return Value(connect, (s, v) => (bool)v.Props["GetDataEnabled"]); }

		[OperationContract]
		public void SetGetDataEnabled(string connect, bool de) { Set(connect, v => v.Props["GetDataEnabled"] = de); }

		[OperationContract]
		[return: XmlElement("GetGridStyleResult")]
		public string GetGridStyle(string connect) { return Value(connect, (s, v) => (string)v.Props["GridStyle"]); }

		[OperationContract]
		public void SetGridStyle(string connect, string gs) { Set(connect, v => v.Props["GridStyle"] = gs ?? string.Empty); }

		[OperationContract]
		[return: XmlElement("GetOverViewStyleResult")]
		public string GetOverViewStyle(string connect) { return Value(connect, (s, v) => (string)v.Props["OverViewStyle"]); }

		[OperationContract]
		public void SetOverViewStyle(string connect, string os) { Set(connect, v => v.Props["OverViewStyle"] = os ?? string.Empty); }

		[OperationContract]
		[return: XmlElement("GetDimControllerStyleResult")]
		public string GetDimControllerStyle(string connect) { return Value(connect, (s, v) => (string)v.Props["DimControllerStyle"]); }

		[OperationContract]
		public void SetDimControllerStyle(string connect, string dcs) { Set(connect, v => v.Props["DimControllerStyle"] = dcs ?? string.Empty); }

		[OperationContract]
		[return: XmlElement("GetChartStyleResult")]
		public string GetChartStyle(string connect) { return Value(connect, (s, v) => (string)v.Props["ChartStyle"]); }

		[OperationContract]
		public void SetChartStyle(string connect, string cs) { Set(connect, v => v.Props["ChartStyle"] = cs ?? string.Empty); }

		[OperationContract]
		[return: XmlElement("GetDescriptionResult")]
		public string GetDescription(string connect) { return Value(connect, (s, v) => (string)v.Props["Description"]); }

		#endregion

		#region Grid and layout

		[OperationContract]
		[return: XmlElement("GetVirtualGridXMLResult")]
		public string GetVirtualGridXML(string connect, int nType, int nID, int nAttrMode, int nNameMode, int nStartRow, int nStartCol, int nEndRow, int nEndCol, bool bRefresh)
		{
			lock (_state.Lock)
			{
				Session session = _state.GetSession(connect);
				try
				{
					string xml = _state.GetOpenView(session).GridXml(nType, nID, nNameMode);
					session.AccessCount++;
					return xml;
				}
				catch (DWError e)
				{
					session.LastErrorCode = e.Code;
					session.LastErrorString = e.Message;
					return View.ErrorXml(e.Message);
				}
			}
		}

		[OperationContract]
		[return: XmlElement("MoveDimensionResult")]
		public int MoveDimension(string connect, string Dimension, int NewPos, int NestLevel, int DimGroup, bool NewDimGroup)
		{
			return Status(connect, v => v.MoveDimension(Dimension, NewPos, NestLevel, DimGroup, NewDimGroup));
		}

		[OperationContract]
		[return: XmlElement("SwapDimensionsResult")]
		public int SwapDimensions(string connect, string Dim1, string Dim2)
		{
			return Status(connect, v => v.SwapDimensions(Dim1, Dim2));
		}

		[OperationContract]
		[return: XmlElement("DrillResult")]
		public int Drill(string connect, string Member, int action)
		{
			return Status(connect, v => v.Drill(Member, action));
		}

		[OperationContract]
		[return: XmlElement("WritebackDataResult")]
		public int WritebackData(string connect, string[] Members, double[] Data, int nDataPts, bool Commit, bool Clear, int Flags)
		{
			return Status(connect, v => v.Writeback(Members, Data, nDataPts));
		}

		/// <summary>Saves the view; a name other than its own saves a copy as a private view.</summary>
		[OperationContract]
		[return: XmlElement("SaveViewResult")]
		public int SaveView(string connect, string ViewInfo)
		{
			return Status(connect, v => _state.SaveView(v, ViewInfo));
		}

		/// <summary>The view keeps no exceptions: there is nothing to update.</summary>
		[OperationContract]
		[return: XmlElement("UpdateExceptionsResult")]
		public int UpdateExceptions(string connect, int hint)
		{
			return Status(connect, v => { });
		}

		[OperationContract]
		[return: XmlElement("LockForEditingResult")]
		public int LockForEditing(string connect, string ComputerName)
		{
			return Status(connect, v =>
			{
				string owner = (string)v.Props["LockedBy"];
				if (owner.Length > 0 && !string.Equals(owner, ComputerName, StringComparison.OrdinalIgnoreCase))
				{
					throw new DWError(ErrorCodes.ServerError, "The view '" + v.Name + "' is locked for editing by " + owner + ".");
				}
				v.Props["LockedBy"] = ComputerName;
			});
		}

		[OperationContract]
		[return: XmlElement("UnlockForEditingResult")]
		public int UnlockForEditing(string connect, string ComputerName)
		{
			return Status(connect, v =>
			{
				if (!string.Equals((string)v.Props["LockedBy"], ComputerName, StringComparison.OrdinalIgnoreCase))
				{
					throw new DWError(ErrorCodes.ServerError, "The view '" + v.Name + "' is not locked by " + ComputerName + ".");
				}
				v.Props["LockedBy"] = string.Empty;
			});
		}

		[OperationContract]
		[return: XmlElement("SetCurrentPrivateViewResult")]
		public bool SetCurrentPrivateView(string Connect, string ViewName) { return SetCurrentView(Connect, ViewName, "Private"); }

		[OperationContract]
		[return: XmlElement("SetCurrentTRViewResult")]
		public bool SetCurrentTRView(string Connect, string ViewName) { return SetCurrentView(Connect, ViewName, "TR"); }

		[OperationContract]
		[return: XmlElement("SetCurrentLocalViewResult")]
		public bool SetCurrentLocalView(string Connect, string ViewName) { return SetCurrentView(Connect, ViewName, "Local"); }

		/// <summary>The connection works on the named view of the store from now on.</summary>
		private bool SetCurrentView(string connect, string viewName, string store)
		{
			lock (_state.Lock)
			{
				Session session = _state.GetSession(connect);
				View view;
				if (Status(connect, v => { }) != 0)
				{
					return false;
				}
				if (viewName == null || !_state.Views.TryGetValue(viewName, out view) || (string)view.Props["Store"] != store)
				{
					session.LastErrorCode = ErrorCodes.BadEqlServer;
					session.LastErrorString = "There is no " + store + " view '" + viewName + "'.";
					return false;
				}
				_state.MoveSession(session, connect, view.Name);
				return true;
			}
		}

		[OperationContract]
		[return: XmlElement("AddChartResult")]
		public int AddChart(string Connect) { return Value(Connect, (s, v) => v.AddChart()); }

		[OperationContract]
		[return: XmlElement("DeleteChartResult")]
		public bool DeleteChart(string Connect, int ViewID)
		{
			return Status(Connect, v =>
			{
				if (!v.DeleteChart(ViewID))
				{
					throw new DWError(ErrorCodes.BadParameter, "The chart " + ViewID + " does not exist in the view '" + v.Name + "'.");
				}
			}) == 0;
		}

		#endregion

		#region Sorting, specific lists, link filters

		[OperationContract]
		[return: XmlElement("SetSortMemberResult")]
		public int SetSortMember(string connect, string Member) { return Status(connect, v => v.SetSortMember(Member)); }

		[OperationContract]
		[return: XmlElement("ClearSortMembersResult")]
		public int ClearSortMembers(string connect) { return Status(connect, v => v.ClearSortMembers()); }

		[OperationContract]
		[return: XmlElement("GetSortMemberResult")]
		public string GetSortMember(string connect, string Dimension) { return Value(connect, (s, v) => v.GetSortMember(Dimension)); }

		[OperationContract]
		public void EnableSpecificList(string connect, int Position) { Set(connect, v => v.EnableSpecificList(Position)); }

		[OperationContract]
		public void ResetSpecificList(string connect, int Index, int NestLevel) { Set(connect, v => v.ResetSpecificList(Index, NestLevel)); }

		[OperationContract]
		[return: XmlElement("RemoveFromSpecificListResult")]
		public int RemoveFromSpecificList(string connect, int Index, int NestLevel) { return Status(connect, v => v.RemoveFromSpecificList(Index, NestLevel)); }

		[OperationContract]
		[return: XmlElement("IsSpecificListEnabledResult")]
		public bool IsSpecificListEnabled(string connect, int Position) { return Value(connect, (s, v) => v.IsSpecificListEnabled(Position)); }

		[OperationContract]
		[return: XmlElement("ResetMemberOrderResult")]
		public bool ResetMemberOrder(string connect) { return Value(connect, (s, v) => v.ResetMemberOrder()); }

		[OperationContract]
		[return: XmlElement("IsHeaderInSpecificListResult")]
		public bool IsHeaderInSpecificList(string connect, int Position, int headerIndex, int NestLevel) { return Value(connect, (s, v) => v.IsHeaderInSpecificList(Position, headerIndex, NestLevel)); }

		[OperationContract]
		[return: XmlElement("AddLinkFilterResult")]
		public int AddLinkFilter(string connect, int LogOp, int FilterOn, int RelOp, string Val) { return Status(connect, v => v.AddLinkFilter(LogOp, FilterOn, RelOp, Val)); }

		[OperationContract]
		[return: XmlElement("ClearLinkFilterResult")]
		public int ClearLinkFilter(string connect) { return Status(connect, v => v.ClearLinkFilter()); }

		[OperationContract]
		[return: XmlElement("GetLinkFilterResult")]
		public string GetLinkFilter(string connect) { return Value(connect, (s, v) => v.GetLinkFilter()); }

		/// <summary>The view has no link groups of its own: it checks that the view is loaded.</summary>
		[OperationContract]
		[return: XmlElement("RefreshLinkGroupsResult")]
		public int RefreshLinkGroups(string connect, bool RefreshLinkData) { return Status(connect, v => { }); }

		#endregion

		#region Datasets

		[OperationContract]
		[return: XmlElement("GetDatasetResult")]
		public DataSet GetDataset(string query, string view, string userName, string password)
		{
			return ViewCall(view, userName, password, v => v.Query(query));
		}

		[OperationContract]
		[return: XmlElement("UpdateDatasetResult")]
		public int UpdateDataset([XmlElement("dsChanges")] DataSet dsChanges, string view, string userName, string password)
		{
			return ViewCall(view, userName, password, v => { v.Update(dsChanges); return 0; });
		}

		[OperationContract]
		[return: XmlElement("GetDimensionControllerDatasetResult")]
		public DataSet GetDimensionControllerDataset(string view, string userName, string password)
		{
			return ViewCall(view, userName, password, v => v.DimensionControllerDataset());
		}

		#endregion

		/// <summary>
		/// Builds the XML request of an engine (consolidation, copydata, ...) from its parameters;
		/// FAEngineService.RunRequest runs the requests built here.
		/// </summary>
		[OperationContract]
		[return: XmlElement("GetEngineRequestResult")]
		public string GetEngineRequest(string engineCode, string cultureCode, NameValue[] parameters)
		{
			if (FAEngineService.EngineType(engineCode) == EngineTypes.Unknown)
			{
				throw Fault("Unknown engine '" + engineCode + "'.");
			}
			StringBuilder text = new StringBuilder();
			using (XmlWriter xml = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
			{
				xml.WriteStartElement("EngineRequest");
				xml.WriteAttributeString("Engine", engineCode);
				xml.WriteAttributeString("Culture", cultureCode ?? string.Empty);
				foreach (NameValue pair in parameters ?? new NameValue[0])
				{
					xml.WriteStartElement("Parameter");
					xml.WriteAttributeString("Name", pair.Name ?? string.Empty);
					xml.WriteAttributeString("Value", pair.Value ?? string.Empty);
					xml.WriteEndElement();
				}
				xml.WriteEndElement();
			}
			lock (_state.Lock)
			{
				_state.RememberEngineRequest(text.ToString(), engineCode);
			}
			return text.ToString();
		}
	}
}
