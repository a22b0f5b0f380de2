// Stand-in for the warehouse server: the state it answers from. The data file holds the users and
// datasources of the server and the tables of one view; every web method reads and changes this
// state (under one lock), nothing is canned.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;

namespace DWServer
{
	/// <summary>
	/// A failed server call: its error code and message become the session's last error.
	/// </summary>
	public class DWError : Exception
	{
		public readonly int Code;

		public DWError(int code, string message) : base(message)
		{
			Code = code;
		}
	}

	/// <summary>
	/// Error codes the server reports (the client's WritebackErrorCodeType knows them).
	/// </summary>
	public static class ErrorCodes
	{
		public const int ViewUnloaded = -107;
		public const int BadParameter = -104;
		public const int ServerError = -103;
		public const int BadEqlServer = 109;
		public const int ErrorDuringWriteback = 137;
	}

	/// <summary>
	/// One connection: a user's connect string with the view it works on. A rename or a selected
	/// view moves it to the connect string that names its new view, as the client's next calls do.
	/// </summary>
	public class Session
	{
		public string ViewName;
		public string UserName;
		public bool Open;
		public int AccessCount;
		public int LastErrorCode;
		public string LastErrorString = string.Empty;
	}

	public class ServerState
	{
		/// <summary>Tables of the server, not of a view.</summary>
		private static readonly string[] s_serverTables = { "Users", "Datasources" };

		public readonly object Lock = new object();
		public readonly bool AllowAnonymous;
		public readonly DataTable Users;
		public readonly DataTable Datasources;
		public readonly Dictionary<string, View> Views = new Dictionary<string, View>(StringComparer.OrdinalIgnoreCase);
		private readonly Dictionary<string, Session> _sessions = new Dictionary<string, Session>();
		private readonly Dictionary<string, string> _engineRequests = new Dictionary<string, string>();

		public ServerState(string dataFile)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(dataFile);
			XmlElement root = doc.DocumentElement;
			AllowAnonymous = XmlConvert.ToBoolean(root.GetAttribute("allowAnonymous"));
			DataSet server = new DataSet("Server");
			DataSet view = new DataSet("NewDataSet");
			foreach (XmlElement tableElement in root.SelectNodes("table"))
			{
				DataTable table = LoadTable(tableElement);
				(s_serverTables.Contains(table.TableName) ? server : view).Tables.Add(table);
			}
			server.AcceptChanges();
			view.AcceptChanges();
			Users = server.Tables["Users"];
			Datasources = server.Tables["Datasources"];
			View v = new View(view);
			Views[v.Name] = v;
		}

		/// <summary>
		/// A table of the data file: columns="Name[:type][=default] ...", key="col ...", and one
		/// row element per row whose attributes are the values (a missing one is its default or
		/// DBNull).
		/// </summary>
		private static DataTable LoadTable(XmlElement tableElement)
		{
			DataTable table = new DataTable(tableElement.GetAttribute("name"));
			Dictionary<DataColumn, string> defaults = new Dictionary<DataColumn, string>();
			foreach (string spec in tableElement.GetAttribute("columns").Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
			{
				Match m = Regex.Match(spec, @"^(\w+)(?::(\w+))?(?:=(.*))?$");
				Type type = typeof(string);
				switch (m.Groups[2].Value)
				{
					case "int": type = typeof(int); break;
					case "bool": type = typeof(bool); break;
					case "double": type = typeof(double); break;
				}
				DataColumn column = table.Columns.Add(m.Groups[1].Value, type);
				if (m.Groups[3].Success)
				{
					defaults[column] = m.Groups[3].Value;
				}
			}
			string key = tableElement.GetAttribute("key");
			if (key.Length > 0)
			{
				table.PrimaryKey = key.Split(' ').Select(name => table.Columns[name]).ToArray();
			}
			foreach (XmlElement rowElement in tableElement.SelectNodes("row"))
			{
				DataRow row = table.NewRow();
				foreach (DataColumn column in table.Columns)
				{
					string text = rowElement.HasAttribute(column.ColumnName) ? rowElement.GetAttribute(column.ColumnName)
						: defaults.ContainsKey(column) ? defaults[column] : null;
					row[column] = text == null ? DBNull.Value : Parse(text, column.DataType);
				}
				table.Rows.Add(row);
			}
			return table;
		}

		public static object Parse(string text, Type type)
		{
			if (type == typeof(int)) return int.Parse(text, CultureInfo.InvariantCulture);
			if (type == typeof(bool)) return bool.Parse(text);
			if (type == typeof(double)) return double.Parse(text, CultureInfo.InvariantCulture);
			return text;
		}

		public bool CheckWebUser(string user, string password)
		{
			return Users.Rows.Cast<DataRow>().Any(r => string.Equals((string)r["Name"], user, StringComparison.OrdinalIgnoreCase)
				&& (string)r["Password"] == password);
		}

		/// <summary>Whether user name and password are a login of the DW server.</summary>
		public bool CheckDWUser(string user, string password)
		{
			return Users.Rows.Cast<DataRow>().Any(r => string.Equals((string)r["DWUser"], user, StringComparison.OrdinalIgnoreCase)
				&& (string)r["DWPassword"] == (password ?? string.Empty));
		}

		/// <summary>The DW credentials the server keeps for a web user.</summary>
		public DataRow FindWebUser(string authUser)
		{
			int slash = (authUser ?? string.Empty).LastIndexOf('\\');
			string name = slash >= 0 ? authUser.Substring(slash + 1) : authUser;
			return Users.Rows.Cast<DataRow>().FirstOrDefault(r => string.Equals((string)r["Name"], name, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// The view of a call that names view, user and password (GetDataset and its kin).
		/// </summary>
		public View GetView(string view, string userName, string password)
		{
			if (!CheckDWUser(userName, password))
			{
				throw new DWError(ErrorCodes.BadEqlServer, "Invalid user name or password for user '" + userName + "'.");
			}
			View v;
			if (view == null || !Views.TryGetValue(view, out v))
			{
				throw new DWError(ErrorCodes.BadEqlServer, "The view '" + view + "' does not exist.");
			}
			return v;
		}

		/// <summary>
		/// The session of a connect string "Provider=ESTB; Data Source=[View=[v]]; UName=[u]; PW=[p];".
		/// </summary>
		public Session GetSession(string connect)
		{
			connect = connect ?? string.Empty;
			string key = SessionKey(Part(connect, "View"), connect);
			Session session;
			if (!_sessions.TryGetValue(key, out session))
			{
				session = new Session();
				session.ViewName = Part(connect, "View");
				session.UserName = Part(connect, "UName");
				_sessions[key] = session;
			}
			return session;
		}

		/// <summary>The session of a connect string now works on another view, under the connect string naming it.</summary>
		public void MoveSession(Session session, string connect, string viewName)
		{
			_sessions.Remove(SessionKey(session.ViewName, connect ?? string.Empty));
			session.ViewName = viewName;
			_sessions[SessionKey(viewName, connect ?? string.Empty)] = session;
		}

		/// <summary>A session is a view (named in any case), a user and a password.</summary>
		private static string SessionKey(string view, string connect)
		{
			return view.ToUpperInvariant() + "\n" + Part(connect, "UName") + "\n" + Part(connect, "PW");
		}

		/// <summary>Opens the view of a connect string, checking its user and password.</summary>
		public void Connect(string connect)
		{
			Session session = GetSession(connect);
			if (!CheckDWUser(Part(connect, "UName"), Part(connect, "PW")))
			{
				throw new DWError(ErrorCodes.BadEqlServer, "Invalid user name or password for user '" + Part(connect, "UName") + "'.");
			}
			if (!Views.ContainsKey(session.ViewName))
			{
				throw new DWError(ErrorCodes.BadEqlServer, "The view '" + session.ViewName + "' does not exist.");
			}
			session.Open = true;
			session.AccessCount = 1;
		}

		/// <summary>The view a connected session works on.</summary>
		public View GetOpenView(Session session)
		{
			View view;
			if (!session.Open || !Views.TryGetValue(session.ViewName, out view))
			{
				throw new DWError(ErrorCodes.ViewUnloaded, "The view '" + session.ViewName + "' is not loaded; connect first.");
			}
			return view;
		}

		private static string Part(string connect, string name)
		{
			Match m = Regex.Match(connect, name + @"\s*=\s*\[*(.*?)\]*;", RegexOptions.IgnoreCase);
			return m.Success ? m.Groups[1].Value.Trim() : string.Empty;
		}

		/// <summary>Saves a copy of the view under another name, in the private store.</summary>
		public void SaveView(View view, string name)
		{
			if (string.IsNullOrEmpty(name) || string.Equals(name, view.Name, StringComparison.OrdinalIgnoreCase))
			{
				return;
			}
			View copy = view.Copy();
			copy.Props["Name"] = name;
			copy.Props["Store"] = "Private";
			Views[name] = copy;
		}

		public void RememberEngineRequest(string request, string engineCode)
		{
			_engineRequests[request] = engineCode;
		}

		public string EngineOfRequest(string request)
		{
			string engine;
			return request != null && _engineRequests.TryGetValue(request, out engine) ? engine : null;
		}
	}
}
