namespace Ixritra.PM.Decision.DWObjects
{
	using System;
	using System.Data;
	using System.Collections;
	using System.Collections.Generic;
	using System.Text.RegularExpressions;
	using System.Net;
	using System.Windows.Forms;
	using System.Web.Services;
	using System.Web.Services.Protocols;
	using DWebService = Ixritra.PM.Decision.UIControls.DWebService;
	using Ixritra.PM.Decision.DWObjects.FAEngineService;
	using Ixritra.PM.Security;
	using Ixritra.PM.Diagnostics;
	using Ixritra.PM.Windows.Forms;
	using Ixritra.PM.Decision.UIControls;
	using System.Reflection;
	using ADODB;
	using System.Globalization;
	using Microsoft.Win32;
		
	/// <summary>
	/// Summary description for DWView.
	/// </summary>
	public class DWView : IDWView
	{
		private const String FAEngineServiceUrl = "CPMServices/FAEngineService.svc";
		private const String RowState = "RowState";
		private const String RowIndex = "RowIndex";
		private const String LoginRegKey = @"Software\VB and VBA Program Settings\FenrirenXL\Connection";
		private const String LoginName = "LoginName";
		private const String LoginPW = "LoginPW";
		private const String LoginSavePW = "LoginSavePW";
		private DWServerWrapper _dwServerWrapper = null;
		private String _viewName;		
		private DWebService.DWebService _dWebService;  // the DW Service object. A newly created object is passed in.
		private static DWebService.DWebService s_dWebService;
		private LoginState _loginState;
		private enum authModes { UnKnown=-1, Basic, Integrated, Anonymous};
		private static authModes _authMode;
		private static authModes _proxyAuthMode ;
		private String _internalErrorString = String.Empty;

		Hashtable _queryToRecordset = new Hashtable();

		static DWView()
		{
			s_dWebService = null;
			_authMode = authModes.UnKnown;
			_proxyAuthMode = authModes.UnKnown;
			Ixritra.PM.Security.CertificatePolicy.DetectAndSetServerTls(true);
		}

		public DWView()
		{
			TraceFormat.SetupTracing(false, false, false, "ExcelServices");
		}

		public DWView(string url, string userName, string password, ICredentials serviceCredential)
		{
			// Clear any previous error string
			_internalErrorString = String.Empty;
			_dWebService = new DWebService.DWebService();
			_dWebService.Url = url;
			_dWebService.PreAuthenticate = true;
			_dWebService.UnsafeAuthenticatedConnectionSharing = true;
			
			if(serviceCredential == null)
			{
				serviceCredential = CredentialCache.DefaultCredentials;				
			}
			ICredentials proxyCredential = null;
			if(_authMode == authModes.Basic)
			{
				serviceCredential = new NetworkCredential(userName,password);
			}
			if(_proxyAuthMode == authModes.Basic)
			{
				proxyCredential = new NetworkCredential(userName,password);
			}
			else if(_proxyAuthMode == authModes.Integrated)
			{
				proxyCredential = CredentialCache.DefaultCredentials; 
			}

			IxritraWebServiceCredentialsTester tester = new IxritraWebServiceCredentialsTester(_dWebService,
				new IxritraWebServiceCredentialsTester.TestCredentialsCallback(_dWebService.TestCredentials),
				"DWObjects.DWView");
			tester.InvalidWhenAnonymous = false;
			tester.Credentials = serviceCredential;
			
			if( proxyCredential != null)
			{
				tester.Proxy = WebRequest.DefaultWebProxy;
				tester.Proxy.Credentials = proxyCredential;
			}     
			CredentialsState credState = tester.TestCredentials();
			if(credState == CredentialsState.ProxyInvalid  && tester.Proxy == null)
			{
				tester.Proxy = WebRequest.DefaultWebProxy;
				proxyCredential = CredentialCache.DefaultCredentials;
				tester.Proxy.Credentials = proxyCredential;
				credState = tester.TestCredentials();
			}
			if(credState == CredentialsState.ProxyInvalid)
			{
				if(serviceCredential != CredentialCache.DefaultCredentials)
				{
					proxyCredential = serviceCredential;
				}
				else
				{
					proxyCredential = new NetworkCredential(userName,password);
				}
				tester.Proxy.Credentials = proxyCredential;
				credState = tester.TestCredentials();
			}
			if(credState == CredentialsState.ProxyInvalid)
			{
				throw new InvalidOperationException("Cannot authenticate through the proxy server with the supplied credentials.");
			}
			if(credState == CredentialsState.ServiceInvalid)
			{
				serviceCredential = new NetworkCredential(userName,password);
				tester.Credentials = serviceCredential;
				credState = tester.TestCredentials();
			}

			if (credState == CredentialsState.ServiceInvalid)
			{
				throw new InvalidOperationException("Unable to connect to the Decision Web Service with the supplied credentials.");
			}

			if(_authMode == authModes.UnKnown)
			{
				if((((NetworkCredential)serviceCredential).UserName!=string.Empty)&&(((NetworkCredential)serviceCredential).Password!=string.Empty))
				{
					_authMode = authModes.Basic;
				}
				else
				{
					_authMode = authModes.Integrated;
				}
			}
			if(_proxyAuthMode == authModes.UnKnown && proxyCredential != null)
			{
				if((((NetworkCredential)proxyCredential).UserName!=string.Empty)&&(((NetworkCredential)proxyCredential).Password!=string.Empty))
				{
					_proxyAuthMode = authModes.Basic;
				}
				else
				{
					_proxyAuthMode = authModes.Integrated;
				}
			}
			_dwServerWrapper = new DWServerWrapper(url, (NetworkCredential)tester.Credentials);
			_dwServerWrapper.DWebService.Proxy = tester.Proxy ;
			if(_dwServerWrapper.DWebService.Proxy != null)
			{
				_dwServerWrapper.DWebService.Proxy.Credentials = tester.Proxy.Credentials;
			}

			_dwServerWrapper.DWebService.PreAuthenticate= _dWebService.PreAuthenticate;
			_dwServerWrapper.DWebService.UnsafeAuthenticatedConnectionSharing=_dWebService.UnsafeAuthenticatedConnectionSharing;
		}

		public DWServerWrapper	DWServerWrapper
		{
			get
			{
				return _dwServerWrapper;
			}
		}

		public int AccessCount
		{
			get 
			{
				return _dwServerWrapper.AccessCount;
			}
		}

		public string Datasource
		{
			get 
			{
				return _dwServerWrapper.Datasource;
			}

			set
			{
				_dwServerWrapper.Datasource = value;
			}
		}

		public int LastErrorCode
		{
			get 
			{
				return _dwServerWrapper.LastErrorCode;
			}
		}

		// DWView will check to see if we have an internal error already.  The reason for this is
		// that if someone has an ESTB error, and then calls a function that results in an ESVB error,
		// the underlying DWView's LastErrorString will still have the ESTB error.  
		// For example, suppose someone attempts UpdateData and receives a DWTIME (-19) error.  They won't get that 
		// error message from DWView's.  If the person then calls GetData, we want them to get the GetData error, not
		// the UpdateData error, so we set our internal error appropriately.
		public string LastErrorString
		{
			get 
			{
				if (_internalErrorString != String.Empty)
					return _internalErrorString;
				else
					return _dwServerWrapper.LastErrorString;
			}
		}

        public int LinkMode
        {
            get { return _dwServerWrapper.LinkMode; }
            set { _dwServerWrapper.LinkMode = value; }
        }

		public string Name
		{
			get 
			{
                return _dwServerWrapper.Name;
			}
			set
			{
				_dwServerWrapper.Name = value;
			}
		}

		public int OmitMissing
		{
			get
			{
				return _dwServerWrapper.OmitMissing;
			}
			set
			{
				_dwServerWrapper.OmitMissing = value;
			}
		}

		public int RefreshState
		{
			get 
			{
				return _dwServerWrapper.RefreshState;
			}
			set
			{
				_dwServerWrapper.RefreshState = value;
			}
		}

		public int SortDirection
		{
			get 
			{
				return _dwServerWrapper.SortDirection;
			}
			set
			{
				_dwServerWrapper.SortDirection = value;
			}
		}

		public int SortMode
		{
			get 
			{
				return _dwServerWrapper.SortMode;
			}
			set
			{
				_dwServerWrapper.SortMode = value;
			}
		}

		public bool SupportsAlternateHierarchies
		{
			get 
			{
				return _dwServerWrapper.SupportsAlternateHierarchies;
			}
		}

		public int ViewType
		{
			get 
			{
				return _dwServerWrapper.Type;
			}
		}
		
		public string Username
		{
			get 
			{
				return _dwServerWrapper.UserName;
			}
		}

		public bool WritebackEnabled
		{
			get 
			{
				return _dwServerWrapper.WritebackEnabled;
			}
			set 
			{
				_dwServerWrapper.WritebackEnabled = value;
			}
		}

		public int ProjectedDirection
		{
			get 
			{
				return _dwServerWrapper.ProjectedDirection;
			}
			set
			{
				_dwServerWrapper.ProjectedDirection = value;
			}
		}
        public string ProjectedDimension
        {
            get { return _dwServerWrapper.ProjectedDimension; }
        }

        public string FocusDimension
        {
            get { return _dwServerWrapper.FocusDimension; }
        }

		public bool GetDataEnabled
		{
			get 
			{
				return _dwServerWrapper.GetDataEnabled;
			}
			set
			{
				_dwServerWrapper.GetDataEnabled = value;
			}
		}

		public string GridStyle
		{
			get 
			{
				return _dwServerWrapper.GetGridStyle;
			}
			set
			{
				_dwServerWrapper.GetGridStyle = value;
			}
		}

		public string OverViewStyle
		{
			get 
			{
				return _dwServerWrapper.OverViewStyle;
			}
			set
			{
				_dwServerWrapper.OverViewStyle = value;
			}
		}

		public string DimControllerStyle
		{
			get 
			{
				return _dwServerWrapper.DimControllerStyle;
			}
			set
			{
				_dwServerWrapper.DimControllerStyle = value;
			}
		}

		public string ChartStyle
		{
			get 
			{
				return _dwServerWrapper.ChartStyle;
			}
			set
			{
				_dwServerWrapper.ChartStyle = value;
			}
		}

		public string Description
		{
			get
			{
				return _dwServerWrapper.Description;
			}
		}

		public string DatasourceType
		{
			get
			{
				return _dwServerWrapper.DatasourceType;
			}
		}

		public void InitNewView(string URL, string userName, string password)
		{
			// Clear any previous error string
			_internalErrorString = String.Empty;

			// create a new server object if necessary
			try 
			{
				if(_dwServerWrapper == null)
				{
					NetworkCredential credential = (NetworkCredential) s_dWebService.Credentials;
					_dwServerWrapper = new DWServerWrapper(URL, credential);	
					_dwServerWrapper.DWebService.Proxy = s_dWebService.Proxy;
				}
			}
			catch(Exception exc)
			{
				TraceFormat.Exception("An error occurred in InitNewView. A null dwService?",exc);
			}
		}

		/// <summary>
		/// Connect
		/// </summary>
		/// <param name="connectString"></param>
		/// <returns>0 for success; -1 for error.</returns>
		public int Connect(String connectString) 
		{
			// Clear any previous error string
			_internalErrorString = String.Empty;
			
			//Format: Provider=ESTB; Data Source=[TestData]; UName=[auditor]; PW=[Testing];
			// UPDATE: We'll accept Data Source=[View=[IncView]] also
			string userName = String.Empty;
			string password = String.Empty;
	
			Match m = Regex.Match(connectString, @"View\s*=\s*\[*(.*?)\]*;",RegexOptions.IgnoreCase);
			if (m.Success)
			{
				try {_viewName = m.Groups[1].Captures[0].ToString().Trim();}
				catch{ return -1;}
			}

			m = Regex.Match(connectString, @"UName\s*=\s*\[*(.*?)\]*;",RegexOptions.IgnoreCase);
			if (m.Success)
			{
				try {userName = m.Groups[1].Captures[0].ToString().Trim();}
				catch{ return -1;}
			}

			m = Regex.Match(connectString, @"PW\s*=\s*\[*(.*?)\]*;",RegexOptions.IgnoreCase);
			if (m.Success)
			{
				try {password = m.Groups[1].Captures[0].ToString().Trim();}
				catch{ return -1;}
			}
	
			try
			{
				_dwServerWrapper.Connect(_viewName, userName, password);
			}
			catch(Exception exc)
			{
				_internalErrorString = exc.Message;
				return -1;
			}
			return 0;
		}

		public DWVirtualGrid GetVirtualGrid(int nType, int nID, int nAttrMode, int nNameMode, 
					int nStartRow, int nStartCol, int nEndRow, int nEndCol, bool bRefresh) 
		{
			// Clear any previous error string
			_internalErrorString = String.Empty;

			try
			{
				return new DWVirtualGrid(nType, nID, nAttrMode, _dwServerWrapper);
			}
			catch (Exception exception)
			{
				_internalErrorString = exception.Message;
				string message = this.LastErrorString;
				return null;
			}
		}

		public int AddLinkFilter(int LogOp, int FilterOn, int RelOp, string Val)
		{
			return _dwServerWrapper.AddLinkFilter(LogOp, FilterOn, RelOp, Val);
		}

		public int ClearLinkFilter()
		{
			return _dwServerWrapper.ClearLinkFilter();
		}

		public int DoneWithEQLView()
		{
            _dwServerWrapper.DoneWithEQLView();
			return 0;
		}

		public int Drill(string Member, int action)
		{
			_dwServerWrapper.Drill(Member, action);
			return 0;
		}
	
		public string GetLinkFilter() 
		{
			return _dwServerWrapper.GetLinkFilter();
		}

		public int MoveDimension(string Dimension, int NewPos, int nestLevel, int DimGroup, bool NewDimGroup)
		{
			_dwServerWrapper.MoveDimension(Dimension, NewPos, nestLevel, DimGroup, NewDimGroup);
			return 0;
		}

		public int RefreshLinkGroups(bool RefreshLinkData)
		{
			return _dwServerWrapper.RefreshLinkGroups(RefreshLinkData);
		}

		public int SaveView(string ViewInfo)
		{
			_dwServerWrapper.SaveView(ViewInfo);
			return 0;
		}

		public int SwapDimensions(string Dim1, string Dim2)
		{
			_dwServerWrapper.SwapDimensions(Dim1, Dim2);
			return 0;
		}

		public int UpdateExceptions(int hint)
		{
			return _dwServerWrapper.UpdateExceptions(hint);
		}

		public int WritebackData(ref string[] Members, ref double[] Data, 
			int nDataPts, bool Commit, bool Clear, int Flags)
		{
			// Clear any previous error string
			_internalErrorString = String.Empty;

			try
			{
				_dwServerWrapper.WritebackData(Members, Data, nDataPts, Commit, Clear, Flags);
				return 0;
			}
			catch (Exception e)
			{
				_internalErrorString = e.Message;
				if (e.Message == null)
				{
					_internalErrorString = this.LastErrorString;
				}
				return -1;
			}
		}

		public int SetDatasource(string DatasourceName, string Username, string Password)
		{
			return _dwServerWrapper.SetDatasource(DatasourceName, Username, Password);
		}

		public int SetSortMember(string Member)
		{
			_dwServerWrapper.SetSortMember(Member);
			return 0;
		}

		public int ClearSortMembers()
		{
			_dwServerWrapper.ClearSortMembers();
			return 0;
		}

		public int EnableSpecificList(int Position)
		{
			_dwServerWrapper.EnableSpecificList(Position);
			return 0;
		}

		public int ResetSpecificList(int Index, int nestLevel)
		{
			_dwServerWrapper.ResetSpecificList(Index, nestLevel);
			return 0;
		}

		public int RemoveFromSpecificList(int Index, int nestLevel)
		{
			_dwServerWrapper.RemoveFromSpecificList(Index, nestLevel);
			return 0;
		}

		public string GetSortMember(string Dimension)
		{
			return _dwServerWrapper.GetSortMember(Dimension);
		}

		public bool IsSpecificListEnabled(int Position)
		{
			return _dwServerWrapper.IsSpecificListEnabled(Position);
		}

		public bool ResetMemberOrder()
		{
			return _dwServerWrapper.ResetMemberOrder();
		}

		public bool IsHeaderInSpecificList(int Position, int headerIdx, int nestLevel)
		{
			return _dwServerWrapper.IsHeaderInSpecificList(Position, headerIdx, nestLevel);
		}

		public int LockForEditing(string ComputerName)
		{
            return _dwServerWrapper.LockForEditing(ComputerName);
		}

		public int UnlockForEditing(string ComputerName)
		{
            return _dwServerWrapper.UnlockForEditing(ComputerName);
		}

		public bool SetCurrentPrivateView(string ViewName)
		{
			_dwServerWrapper.SetCurrentPrivateView(ViewName);
			return true;
		}

		public bool SetCurrentTRView(string ViewName)
		{
			_dwServerWrapper.SetCurrentTRView(ViewName);
			return true;
		}

		public bool SetCurrentLocalView(string ViewName)
		{
			_dwServerWrapper.SetCurrentLocalView(ViewName);
			return true;
		}

		public int AddChart()
		{
			return _dwServerWrapper.AddChart();
		}
		
		public bool DeleteChart(int ViewID)
		{
			_dwServerWrapper.DeleteChart(ViewID);
			return true;
		}

		public System.Data.DataSet GetDataset(string query)
		{
			return _dwServerWrapper.GetDataset(query);
		}

		public Recordset GetRecordset(string query)
		{
			DataSet ds = GetDataset(query);
			if (ds != null && ds.Tables.Count > 0)
			{
				return this.ConvertDataTableToRecordset(ds.Tables[0]);
			}
			return null;
		}

		public Recordset GetUpdatableRecordset(string query)
		{
			DataSet ds = GetDataset(query);
			if (ds != null && ds.Tables.Count > 0)
			{
				_queryToRecordset[query] = ds;
				return this.ConvertDataTableToRecordset(ds.Tables[0]);
			}
			return null;
		}

		private Recordset ConvertDataTableToRecordset(System.Data.DataTable table)
		{
			Recordset recordset = this.CreateRecordsetFromTable(table);
			recordset.CursorLocation = CursorLocationEnum.adUseClient;
			recordset.Open(string.Empty, Missing.Value, CursorTypeEnum.adOpenUnspecified, LockTypeEnum.adLockUnspecified, 0);
			if (table.Rows.Count == 0)
			{
				return recordset;
			}

			object[] fieldNames = new object[table.Columns.Count + 2];
			int index = 0;
			while (index < table.Columns.Count)
			{
				fieldNames[index] = table.Columns[index].ColumnName;
				index++;
			}
			fieldNames[index] = "RowState";
			fieldNames[index + 1] = "RowIndex";

			object[] values = new object[table.Columns.Count + 2];
			for (int rowsIndex = 0; rowsIndex < table.Rows.Count; rowsIndex++)
			{
				System.Data.DataRow tableRow = table.Rows[rowsIndex];
				index = 0;
				while (index < table.Columns.Count)
				{
					values[index] = tableRow[index];
					index++;
				}
				values[index] = (int) System.Data.DataRowState.Unchanged;
				values[index + 1] = rowsIndex;

				recordset.AddNew(fieldNames, values);
				recordset.Update(Missing.Value, Missing.Value);
			}
			recordset.MoveFirst();
			return recordset;
		}

		private Recordset CreateRecordsetFromTable(System.Data.DataTable table)
		{
			Recordset recordset = new RecordsetClass();
			foreach (System.Data.DataColumn column in table.Columns)
			{
				DataTypeEnum format = GetADOTypeFromType(column.DataType);
				int length = column.MaxLength;
				recordset.Fields.Append(column.ColumnName, format, length, FieldAttributeEnum.adFldIsNullable, null);
			}
			recordset.Fields.Append(RowState, DataTypeEnum.adInteger, -1, FieldAttributeEnum.adFldUnspecified, null);
			recordset.Fields.Append(RowIndex, DataTypeEnum.adInteger, -1, FieldAttributeEnum.adFldUnspecified, null);
			return recordset;
		}

		private static DataTypeEnum GetADOTypeFromType(System.Type type)
		{
			string t = type.ToString();

			//Will return adVarChar
			if (t == typeof(string).ToString())
				return DataTypeEnum.adVarChar;

			//Will return adDecimal
			if (t == typeof(decimal).ToString())
				return DataTypeEnum.adDecimal;

			//Will return adDouble
			if (t == typeof(double).ToString())
				return DataTypeEnum.adDouble;

			//Will return adInteger 
			if (t == typeof(int).ToString()
				|| t == typeof(short).ToString()
				|| t == typeof(int).ToString()
				|| t == typeof(long).ToString()) 
				return DataTypeEnum.adInteger;

			//Will return adBoolean 
			if (t == typeof(bool).ToString())
				return DataTypeEnum.adBoolean;
    
			if (t == typeof(System.DateTime).ToString())
				return DataTypeEnum.adDate;

			TraceFormat.Info("ADODB Type not accounted for - " + t + " - converting to string.", "DWView");
			return DataTypeEnum.adVarChar;
		}

		public bool  UpdateRecordset(string query, Recordset updatedRecordset)
		{
			if (!_queryToRecordset.Contains(query))
			{
				TraceFormat.Warning("Did not have stored dataset for query '" + query + "'. Can't update recordset.");
				return false;
			}
			if (updatedRecordset.Fields[RowState] == null)
			{
				throw new ArgumentException("The recordset to be updated must contain the " + RowState + " field.");
			}
			if (updatedRecordset.Fields[RowIndex] == null)
			{
				throw new ArgumentException("The recordset to be updated must contain the " + RowIndex + " field.");
			}
			// Update the original dataset with the changes made to the updated recordset
			DataSet originalDs = (DataSet) _queryToRecordset[query];
			DataTable originalTable = originalDs.Tables[0];
			if (!updatedRecordset.EOF)
				updatedRecordset.MoveFirst();
			while (!updatedRecordset.EOF)
			{
				if ((int)updatedRecordset.Fields[RowState].Value != (int) System.Data.DataRowState.Unchanged)
				{
                    System.Data.DataRowState rowState = (System.Data.DataRowState)updatedRecordset.Fields[RowState].Value;
					switch (rowState)
					{
						case System.Data.DataRowState.Added:
							List<DataColumn> primaryKeyColumns = new List<DataColumn>(originalTable.PrimaryKey);
							DataRow newRow = originalTable.NewRow();
							for (int index = 0; index < updatedRecordset.Fields.Count - 2; index++)
							{
								Field updatedField = updatedRecordset.Fields[index];
								if (!primaryKeyColumns.Contains(originalTable.Columns[updatedField.Name]) || String.IsNullOrEmpty(newRow[updatedField.Name].ToString()))
								{
									newRow[updatedField.Name] = updatedField.Value;
								}
							}
							originalTable.Rows.Add(newRow);
							break;
						case System.Data.DataRowState.Deleted:
                            int deleteRow = (int)updatedRecordset.Fields[RowIndex].Value;
							originalTable.Rows[deleteRow].Delete();
							break;
						case System.Data.DataRowState.Modified:
							int modifyRow = (int)updatedRecordset.Fields[RowIndex].Value;
							for (int index = 0; index < updatedRecordset.Fields.Count - 2; index++)
							{
								Field updatedField = updatedRecordset.Fields[index];
                                if (String.Equals(updatedField.Value.ToString(), originalTable.Rows[modifyRow][updatedField.Name].ToString()) == false)
								{
									originalTable.Rows[modifyRow][updatedField.Name] = updatedField.Value;
								}
							}
							break;
					}
				}
				updatedRecordset.MoveNext();
			}
			DataSet deltas = originalDs.GetChanges();
			if (deltas != null)
			{
				_dwServerWrapper.UpdateDataset(deltas);
			}
			_queryToRecordset.Remove(query);
			return true;
		}


		public bool ServerConnectionAvailable(string URL)
		{
			// Make sure we can connect to the server

			// create a new Server Object
			DWebService.DWebService dwService = new DWebService.DWebService();
			dwService.Url = URL;
			// Do the read only call that Microsoft recommends 
			try 
			{
				dwService.TestCredentials();
			}
			// if we cannot connect yet, we  get the following error message
			// I don't know why I have to do this. If this is behind an IIS 5.0
			// server, you get access denied (401 error code). But if it is 
			// behind a scambuild or some other bogus web server, you get 
			// out the server object from DWServerActiveX:CreateWebProxy
			catch( WebException webEx ) 
			{
				if( webEx.Status == WebExceptionStatus.ProtocolError) 
				{
					return true;
				}
				else return false;
			}
			catch( Exception ) 
			{
				return false;
			}
			return true;
		}

		public bool GetAuthenticationInfo(string URL, out string authUser, out string authPassword, 
			out string dwUser, out string dwPassword, out int authMode)
		{
			// Assume they will not set a username in DW
			// If the user is using NTLM authentication, this won't matter because DW will ignore it.
			// try to connect using the settings in IIS and the DWebServices directory.
			authUser = String.Empty;
			authPassword = String.Empty;
			dwUser = String.Empty;
			dwPassword = String.Empty;
			authMode = (int)authModes.UnKnown;

			if (_loginState == LoginState.LoginNotAttempted)
			{
				// first, test if the server is in anonymous mode
				try
				{
					DWebService.DWebService service = new DWebService.DWebService();
					service.Url = URL;
					string serverMessage = service.TestCredentials();
					if(serverMessage == String.Empty)
						authMode = (int)authModes.Anonymous;
				}
				catch(Exception)
				{
				}

				// if there is no anonymous access, or we are using windows authentication, then we need these login credentials
				
				//try to connect to the service. If the credentials are incorrect, prompt for credentials
				_loginState = DoLogin(URL);
			}

			// if we have gottent a valid set of credentials return the user name and password.
			if (_loginState == LoginState.Login)
			{
				NetworkCredential creds = (NetworkCredential) s_dWebService.Credentials;
				// try to construct the full user name with domain
				if (!String.IsNullOrEmpty(creds.Domain))
				{
					authUser = creds.Domain + @"\" + creds.UserName;
				}
				else
				{
					authUser = creds.UserName;
				}
				authPassword = creds.Password;
				// if we did not have a password, and it succeeded, this means that it accepted the cached user credentials.
				if (String.IsNullOrEmpty(authUser))
				{
					authUser = s_dWebService.TestCredentials();					
				}

				// set the auth mode if it came back Unknown
				if(authMode == (int)authModes.UnKnown)
				{
                    if (!String.IsNullOrEmpty(authPassword))
					{
						authMode = (int)authModes.Basic;
					}
					else
					{
						authMode = (int)authModes.Integrated;
					}
				}

				// create a new Server Object
				_dwServerWrapper = new DWServerWrapper(URL, creds);
				_dwServerWrapper.DWebService.Proxy = s_dWebService.Proxy;

				// if we are in anonymous authentication mode we need to check
				// for the Credentials embedded in DW
				if(authMode == (int)authModes.Anonymous)
				{
					dwUser = authUser;
					dwPassword = authPassword;
				}
				else
				{
					string dwEmbeddedPassword  = String.Empty;
					_dwServerWrapper.GetDWCredentials(authUser, out dwUser, out dwEmbeddedPassword);
					if(!String.IsNullOrEmpty(dwEmbeddedPassword))
					{
						dwPassword = dwEmbeddedPassword;
					}
				}
				return true;
			}
			else
			{
				return false;
			}
		}


		private static void AddCookieToContainer(CookieContainer cookieContainer, string URL, string userName, string password)
		{
			// URL must be in format http://<servername>/{<optional path>/}DWebService/DWebService.asmx
			string authorizationKey = "password=" + password + "&username=" + userName;
			// parse the host name out of the URL
			string hostName = URL.Substring(URL.IndexOf("//") + 2);
			hostName = hostName.Substring(0, hostName.IndexOf('/'));
			if (hostName.Contains(":"))
			{
				hostName = hostName.Substring(0, hostName.IndexOf(':'));
			}
			// setup the DW authentication container
			Cookie cookie = new Cookie("DecisionWebAuth", authorizationKey);
			// set the cookie domain, and add it to the container.
			cookie.Domain = hostName;
			cookieContainer.Add(cookie);
		}

		public DimControllerWrapper GetDimControllerWrapper()
		{			
			return new DimControllerWrapper(_dwServerWrapper, _viewName);
		}

		private LoginState DoLogin(string URL)
		{
			// create a new Server Object
			s_dWebService = new DWebService.DWebService();
			s_dWebService.Url = URL;
			s_dWebService.PreAuthenticate = true;
			s_dWebService.UnsafeAuthenticatedConnectionSharing = true;

			// First we try to use cached credentials
			ICredentials serviceCredential = CredentialCache.DefaultCredentials;
			IxritraWebServiceCredentialsTester tester = new IxritraWebServiceCredentialsTester(s_dWebService,
				new IxritraWebServiceCredentialsTester.TestCredentialsCallback(s_dWebService.TestCredentials),
				"ESVB");
			tester.InvalidWhenAnonymous = true;		// if this is Anonymous, then we do not know anything

			// Load the previous Data Source Credentials that will serve as default values for the login dialog.
			string loginUser;
			string loginPW;
			bool savePassword;

			GetLoginDialogInformation(out loginUser, out loginPW, out savePassword);
       
			// we find the end of the protocol - http:// or https:// - and keep the protocol and host name for the dialog.
			int index = URL.IndexOf(@"//");
			// then we scan until we find the next '/' (to skip over the hostname)
			index = URL.IndexOf(@"/", index + 2);
			string server = URL.Substring(0, index);

			ConnectingLoginDialog loginDialog = new ConnectingLoginDialog(null, tester, 
				serviceCredential, "service");
			loginDialog.StartPosition = FormStartPosition.CenterScreen;
			loginDialog.ShowWorkOfflineButton = false;
			loginDialog.Instructions = server;
			loginDialog.ShowSavePassword = true;
			loginDialog.Username = loginUser;
			loginDialog.SavePassword = savePassword;
			if (savePassword)
				loginDialog.Password = loginPW;

			try 
			{
				loginDialog.ShowDialog();
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message);
			}
			if( loginDialog.LoginState == LoginState.Login) 
			{
				// we logged in!! we want to keep track of the network login and set the module
				// global variable
				NetworkCredential dwRetCredentials = (NetworkCredential)loginDialog.ValidCredentials;
				s_dWebService.Credentials = dwRetCredentials;
				s_dWebService.Proxy = loginDialog.ValidProxy;

				//Save the credentials we just used to login to the data source.
				SaveLoginDialogInformation(loginDialog.Username,
									loginDialog.Password,
									loginDialog.SavePassword);
			}
			return loginDialog.LoginState;
		}

		private static void GetLoginDialogInformation(out string user, out string password, out bool savePassword )
		{
			user = String.Empty;
			password = String.Empty;
			savePassword = false;

            // Get the FenrirenXL settings
		    try
			{
				RegistryKey loginKey = Registry.CurrentUser.OpenSubKey(LoginRegKey);
				if (loginKey == null)
				{
#if TRACE
					TraceFormat.Warning("Unable to open registry key " + LoginRegKey);
#endif
					return;
				}
				user = Ixritra.PM.Security.Encrypt.VersionedDecrypt(loginKey.GetValue(LoginName,"").ToString());
				password = Ixritra.PM.Security.Encrypt.VersionedDecrypt(loginKey.GetValue(LoginPW, "").ToString());
				String savePW = loginKey.GetValue(LoginSavePW, "false").ToString();
				savePassword = (savePW.ToLower() == "true") ? true : false;
			}
			catch (Exception e)
			{
#if TRACE
				TraceFormat.Exception("An exception occurred reading registry information from " + LoginRegKey, e);
#endif
			}
			return;
		}

		/// <summary>
		/// Store the Data source login to the Windows XL settings registry key.
		/// </summary>
		/// <param name="user"></param>
		/// <param name="password"></param>
		/// <param name="savePassword"></param>
		private static void SaveLoginDialogInformation(string user, string password, bool savePassword )
		{
			try
			{
				RegistryKey loginKey = Registry.CurrentUser.OpenSubKey(LoginRegKey, true);
				if (loginKey == null)
				{
					return;
				}
				string wUser = Ixritra.PM.Security.Encrypt.VersionedEncrypt(user);
				loginKey.SetValue(LoginName, wUser);
				if (savePassword) 
				{
					string encryptedPassword = Ixritra.PM.Security.Encrypt.VersionedEncrypt(password);
					loginKey.SetValue(LoginPW, encryptedPassword);
					loginKey.SetValue(LoginSavePW, "true");
				}
				else 
				{
					loginKey.SetValue(LoginPW, "");
					loginKey.SetValue(LoginSavePW, "false");
				}
			}
			catch (Exception e)
			{
#if TRACE
				TraceFormat.Exception("An exception occurred writing registry information to " + LoginRegKey, e);
#endif
			}
		}
		
		public string GetEngineRequest(string engineCode, string cultureCode, 
			string[] names, string[] values)
		{			
			try
			{
				int culture = Int32.Parse(cultureCode);
				cultureCode = CultureInfo.GetCultureInfo(culture).Name;
			}
			catch
			{
				// it wasn't a number, so just pass it on
			}
			Ixritra.PM.Decision.UIControls.DWebService.NameValue[] nameValues = GetRequestParameters(names, values);

			return _dwServerWrapper.GetEngineRequest(engineCode, cultureCode, nameValues);
		}

		public string ExecuteEngineRequest(string request, string EngineCode, 
			string DatasourceName, string UserName, string password)
		{
			if (_dwServerWrapper.DWebService == null 
				|| String.IsNullOrEmpty(_dwServerWrapper.DWebService.Url))
			{
				throw new ApplicationException("Cannot execute an Engine request before connecting to DWebService.");
			}
			FAEngineService.FAEngineService service = new FAEngineService.FAEngineService();
			service.Url = this.GetFAEngineServiceUrl(_dwServerWrapper.DWebService.Url);
			service.Credentials = _dwServerWrapper.DWebService.Credentials;
			if (_dwServerWrapper.DWebService.Proxy != null)
			{
				service.Proxy = _dwServerWrapper.DWebService.Proxy;
				service.Proxy.Credentials = _dwServerWrapper.DWebService.Proxy.Credentials;
			}
			service.PreAuthenticate = _dwServerWrapper.DWebService.PreAuthenticate;
			service.UnsafeAuthenticatedConnectionSharing = _dwServerWrapper.DWebService.UnsafeAuthenticatedConnectionSharing;

			FAEnginesParameters param = new FAEnginesParameters();
			param.Request = request;
			NetworkCredential userCredentials = (NetworkCredential)_dwServerWrapper.DWebService.Credentials;
			param.RequestKey = "ESVB;" + _viewName + ";" + userCredentials.UserName;
			param.EngineType = EngineTypeFromString(EngineCode);
			param.UserName = UserName;
			param.Password = Ixritra.PM.Security.Encrypt.VersionedEncrypt(password);
			param.DatasourceName = DatasourceName;
			FAEnginesResponse response = service.RunRequest(param);
			return response.StatusCode + ": " + response.StatusMessage;
		}


		private Ixritra.PM.Decision.UIControls.DWebService.NameValue[] GetRequestParameters(string[] names, string[] values)
		{
			if (names.Length != values.Length)
			{
				throw new ArgumentException("length of names must equal length of values.");
			}
			Ixritra.PM.Decision.UIControls.DWebService.NameValue[] nameValues = new Ixritra.PM.Decision.UIControls.DWebService.NameValue[names.Length];
			for (int index = 0; index < names.Length; index++)
			{
				Ixritra.PM.Decision.UIControls.DWebService.NameValue nameValue = new Ixritra.PM.Decision.UIControls.DWebService.NameValue();
				nameValue.Name = names[index];
				nameValue.Value = values[index];
				nameValues[index] = nameValue;
			}
			return nameValues;
		}

		private string GetFAEngineServiceUrl(string dwebUrl)
		{
			int index = dwebUrl.IndexOf("//");
			index = dwebUrl.IndexOf('/', index + 3);
			if (index < 0)
			{
				throw new ApplicationException("DWebService does not have valid url. Must contain '//<server>/', " + dwebUrl);
			}
			string faUrl = dwebUrl.Substring(0, index + 1);
			faUrl += FAEngineServiceUrl;
			return faUrl;
		}

		private EngineTypes EngineTypeFromString(string type)
		{
			switch (type.ToLower())
			{
				case "consolidation":
					return EngineTypes.Consolidation;
				case "copydata":
					return EngineTypes.CopyData;
				case "elimination":
					return EngineTypes.Elimination;
				case "erasedata":
					return EngineTypes.EraseData;
				case "ownershipcalc":
					return EngineTypes.OwnershipCalc;
				case "startnewyear":
					return EngineTypes.StartNewYear;
				default:
					return EngineTypes.Unknown;
			}
		}
	}
}
