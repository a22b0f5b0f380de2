// Stand-in for the warehouse server: its engine service (FAEngineService.RunRequest), in the
// namespace and action of the client's proxy (Ixritra.PM.Decision.DWObjects/FAEngineService). It runs the requests that
// DWebService.GetEngineRequest built: it checks the request, its engine, datasource, user and
// password (which comes encrypted by the client's Encrypt), and answers with a status; no engine
// computes anything here.
using System;
using System.Data;
using System.Linq;
using System.ServiceModel;
using System.Xml;
using System.Xml.Serialization;
using Ixritra.PM.Security;

namespace DWServer
{
	[XmlType(Namespace = "Dorveren.PM.FAEngineService")]
	public class FAEnginesParameters
	{
		[XmlElement(IsNullable = true)]
		public string DatasourceName;

		public EngineTypes EngineType;

		[XmlElement(IsNullable = true)]
		public string Password;

		[XmlElement(IsNullable = true)]
		public string Request;

		[XmlElement(IsNullable = true)]
		public string RequestKey;

		[XmlElement(IsNullable = true)]
		public string UserName;
	}

	[XmlType(Namespace = "Dorveren.PM.FAEngineService")]
	public enum EngineTypes
	{
		Unknown,
		Consolidation,
		CopyData,
		Elimination,
		EraseData,
		OwnershipCalc,
		StartNewYear,
	}

	[XmlType(Namespace = "Dorveren.PM.FAEngineService")]
	public class FAEnginesResponse
	{
		public int StatusCode;

		[XmlElement(IsNullable = true)]
		public string StatusMessage;
	}

	[ServiceContract(Namespace = "Dorveren.PM.FAEngineService", Name = "IFAEngineService")]
	public class FAEngineService
	{
		private readonly ServerState _state;

		public FAEngineService(ServerState state)
		{
			_state = state;
		}

		public static EngineTypes EngineType(string code)
		{
			EngineTypes type;
			return Enum.TryParse(code, true, out type) ? type : EngineTypes.Unknown;
		}

		[OperationContract(Action = "Dorveren.PM.FAEngineService/IFAEngineService/RunRequest")]
		[return: XmlElement("RunRequestResult", IsNullable = true)]
		public FAEnginesResponse RunRequest([XmlElement(IsNullable = true)] FAEnginesParameters requestParameters)
		{
			FAEnginesResponse response = new FAEnginesResponse();
			lock (_state.Lock)
			{
				string engine = _state.EngineOfRequest(requestParameters == null ? null : requestParameters.Request);
				if (engine == null)
				{
					response.StatusCode = 1;
					response.StatusMessage = "The request was not built by this server.";
				}
				else if (EngineType(engine) != requestParameters.EngineType)
				{
					response.StatusCode = 2;
					response.StatusMessage = "The request is for the engine " + engine + ", not " + requestParameters.EngineType + ".";
				}
				else if (!_state.Datasources.Rows.Cast<DataRow>().Any(r => string.Equals((string)r["Name"], requestParameters.DatasourceName, StringComparison.OrdinalIgnoreCase)))
				{
					response.StatusCode = 3;
					response.StatusMessage = "The datasource '" + requestParameters.DatasourceName + "' does not exist.";
				}
				else if (!_state.CheckDWUser(requestParameters.UserName, Encrypt.VersionedDecrypt(requestParameters.Password)))
				{
					response.StatusCode = 4;
					response.StatusMessage = "Invalid user name or password for user '" + requestParameters.UserName + "'.";
				}
				else
				{
					XmlDocument request = new XmlDocument();
					request.LoadXml(requestParameters.Request);
					response.StatusCode = 0;
					response.StatusMessage = requestParameters.EngineType + " done on " + requestParameters.DatasourceName
						+ " with " + request.DocumentElement.ChildNodes.Count + " parameters (" + requestParameters.RequestKey + ").";
				}
			}
			return response;
		}
	}
}
