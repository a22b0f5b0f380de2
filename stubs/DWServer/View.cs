// Stand-in for the warehouse server: one view and what the web methods do with it. The view is a
// DataSet of the tables the client reads (Dimensions, Members, OffGridMembers, OnGridSelections,
// styles, ...) plus its cell values; the layout, the grid and every query answer are computed from
// those tables. It is not an OLAP engine: values are only the stored ones, nothing is consolidated.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;

namespace DWServer
{
	public class View
	{
		/// <summary>The value the client sends to clear a cell.</summary>
		private const double c_nullValueForWriteback = 2.2250738585072014E-308;

		public DataSet Data;

		public View(DataSet data)
		{
			Data = data;
		}

		public View Copy()
		{
			return new View(Data.Copy());
		}

		public DataRow Props
		{
			get { return Data.Tables["View"].Rows[0]; }
		}

		public string Name
		{
			get { return (string)Props["Name"]; }
		}

		private DataTable T(string name)
		{
			return Data.Tables[name];
		}

		private static IEnumerable<DataRow> Rows(DataTable table)
		{
			return table.Rows.Cast<DataRow>();
		}

		private static bool Same(object value, object other)
		{
			return string.Equals(System.Convert.ToString(value, CultureInfo.InvariantCulture), System.Convert.ToString(other, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase);
		}

		#region Members

		private DataRow Member(string uniqueName)
		{
			return Rows(T("Members")).FirstOrDefault(r => Same(r["UniqueName"], uniqueName));
		}

		private DataRow Member(string uniqueName, string hierarchy)
		{
			return Rows(T("Members")).FirstOrDefault(r => Same(r["UniqueName"], uniqueName) && Same(r["Hierarchy"], hierarchy))
				?? Member(uniqueName);
		}

		private string DimensionOf(string member)
		{
			DataRow row = Member(member);
			if (row == null)
			{
				throw new DWError(ErrorCodes.BadParameter, "Unknown member [[ " + member + " ]].");
			}
			return (string)row["Dimension"];
		}

		private List<DataRow> Children(string member, string hierarchy)
		{
			return Rows(T("Members")).Where(r => Same(r["Parent"], member) && Same(r["Hierarchy"], hierarchy)).ToList();
		}

		private List<DataRow> Descendants(string member, string hierarchy)
		{
			List<DataRow> result = new List<DataRow>();
			foreach (DataRow child in Children(member, hierarchy))
			{
				result.Add(child);
				result.AddRange(Descendants((string)child["UniqueName"], hierarchy));
			}
			return result;
		}

		/// <summary>
		/// The Members rows of "[[ x ]].function": x is a member, a hierarchy or a dimension (then
		/// the set is taken in each of its hierarchies).
		/// </summary>
		private List<DataRow> MemberSet(string x, string function)
		{
			List<DataRow> result = new List<DataRow>();
			List<DataRow> bases = Rows(T("Members")).Where(r => Same(r["UniqueName"], x)).ToList();
			if (bases.Count == 0)
			{
				List<string> hierarchies = Rows(T("Hierarchies")).Where(h => Same(h["UniqueName"], x) || Same(h["Dimension"], x))
					.Select(h => (string)h["UniqueName"]).ToList();
				if (hierarchies.Count == 0)
				{
					throw new DWError(ErrorCodes.BadParameter, "Unknown member, hierarchy or dimension [[ " + x + " ]].");
				}
				foreach (string hierarchy in hierarchies)
				{
					List<DataRow> all = Rows(T("Members")).Where(r => Same(r["Hierarchy"], hierarchy)).ToList();
					switch (function.ToLowerInvariant())
					{
						case "leafs":
						case "leafsinclusive":
							result.AddRange(all.Where(r => !(bool)r["HasDescendants"]));
							break;
						case "children":
						case "childreninclusive":
						case "childrenwithadoption":
							result.AddRange(all.Where(r => (int)r["Generation"] == 0));
							break;
						case "none":
							break;
						default:
							result.AddRange(all);
							break;
					}
				}
				return result;
			}
			foreach (DataRow b in bases)
			{
				string name = (string)b["UniqueName"];
				string hierarchy = (string)b["Hierarchy"];
				switch (function.ToLowerInvariant())
				{
					case "self":
						result.Add(b);
						break;
					case "children":
					case "childrenwithadoption":
						result.AddRange(Children(name, hierarchy));
						break;
					case "childreninclusive":
						result.Add(b);
						result.AddRange(Children(name, hierarchy));
						break;
					case "descendants":
						result.AddRange(Descendants(name, hierarchy));
						break;
					case "descendantsinclusive":
						result.Add(b);
						result.AddRange(Descendants(name, hierarchy));
						break;
					case "leafs":
						result.AddRange(Descendants(name, hierarchy).Where(r => !(bool)r["HasDescendants"]));
						break;
					case "leafsinclusive":
						result.Add(b);
						result.AddRange(Descendants(name, hierarchy).Where(r => !(bool)r["HasDescendants"]));
						break;
					case "atgeneration":
						result.AddRange(Rows(T("Members")).Where(r => Same(r["Hierarchy"], hierarchy) && (int)r["Generation"] == (int)b["Generation"]));
						break;
					case "none":
						break;
					default:
						throw new DWError(ErrorCodes.BadParameter, "Unknown member set function '" + function + "'.");
				}
			}
			return result;
		}

		#endregion

		#region Layout

		public DataRow Dimension(string uniqueName)
		{
			DataRow row = Rows(T("Dimensions")).FirstOrDefault(r => Same(r["UniqueName"], uniqueName));
			if (row == null)
			{
				throw new DWError(ErrorCodes.BadParameter, "The dimension [[ " + uniqueName + " ]] is not in use in the view.");
			}
			return row;
		}

		/// <summary>The dimension groups of a position (1 down, 2 across), each outer dimension first.</summary>
		private List<List<DataRow>> Groups(int position)
		{
			return Rows(T("Dimensions")).Where(r => (int)r["Position"] == position)
				.GroupBy(r => (int)r["DimGroupIndex"]).OrderBy(g => g.Key)
				.Select(g => g.OrderByDescending(r => (int)r["PositionIndex"]).ToList()).ToList();
		}

		private List<DataRow> OffGridDimensions()
		{
			return Rows(T("Dimensions")).Where(r => (int)r["Position"] == 0).ToList();
		}

		private DataRow OffGridMember(string dimension)
		{
			return Rows(T("OffGridMembers")).FirstOrDefault(r => Same(r["Dimension"], dimension));
		}

		/// <summary>The members a dimension shows on the grid: its on-grid selections, expanded.</summary>
		private List<string> OnGridMembers(DataRow dimension)
		{
			string dim = (string)dimension["UniqueName"];
			List<string> result = new List<string>();
			foreach (DataRow sel in Rows(T("OnGridSelections")).Where(r => Same(r["Dimension"], dim)))
			{
				string name = (string)sel["Name"];
				string hierarchy = sel["Hierarchy"] as string ?? (string)dimension["Hierarchy"];
				List<string> members = new List<string>();
				if ((bool)sel["IsKeyword"])
				{
					DataRow keyword = Rows(T("Keywords")).FirstOrDefault(k => Same(k["Name"], name));
					if (keyword != null)
					{
						members.AddRange(((string)keyword["Members"]).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
					}
				}
				else
				{
					int levels = (int)sel["NumberOfLevels"];
					int skip = (int)sel["SkipLevels"];
					bool includeBase = (bool)sel["IncludeBase"];
					List<DataRow> below;
					if (skip == -1)
					{
						below = Descendants(name, hierarchy).Where(r => !(bool)r["HasDescendants"]).ToList();
					}
					else if (skip == -2)
					{
						DataRow b = Member(name, hierarchy);
						below = Rows(T("Members")).Where(r => b != null && Same(r["Hierarchy"], hierarchy) && (int)r["Generation"] == (int)b["Generation"] && r != b).ToList();
					}
					else if (levels == -1)
					{
						below = Descendants(name, hierarchy);
					}
					else
					{
						DataRow b = Member(name, hierarchy);
						int top = b == null ? 0 : (int)b["Generation"];
						below = Descendants(name, hierarchy).Where(r => (int)r["Generation"] - top <= levels).ToList();
					}
					if (includeBase || levels == 0)
					{
						members.Add(name);
					}
					members.AddRange(below.Select(r => (string)r["UniqueName"]));
				}
				foreach (string m in members)
				{
					if (!result.Contains(m) && !Rows(T("SpecificListExclusions")).Any(e => Same(e["Dimension"], dim) && Same(e["UniqueName"], m)))
					{
						result.Add(m);
					}
				}
			}
			if (result.Count == 0)
			{
				result.Add((string)OffGridMember(dim)["UniqueName"]);
			}
			return result;
		}

		/// <summary>Replaces a dimension's on-grid selections by the given members, each by itself.</summary>
		private void SetOnGridMembers(DataRow dimension, IEnumerable<string> members)
		{
			string dim = (string)dimension["UniqueName"];
			foreach (DataRow sel in Rows(T("OnGridSelections")).Where(r => Same(r["Dimension"], dim)).ToList())
			{
				T("OnGridSelections").Rows.Remove(sel);
			}
			foreach (string m in members)
			{
				T("OnGridSelections").Rows.Add(dim, m, dimension["Hierarchy"], 0, true, 0, false);
			}
		}

		/// <summary>The tuples of a dimension group: the cross product of its dimensions' members.</summary>
		private List<string[]> Tuples(List<DataRow> group)
		{
			List<string[]> tuples = new List<string[]> { new string[0] };
			foreach (DataRow dim in group)
			{
				List<string> members = OnGridMembers(dim);
				tuples = tuples.SelectMany(t => members.Select(m => t.Concat(new[] { m }).ToArray())).ToList();
			}
			return tuples;
		}

		private void RemoveFromGrid(DataRow dim)
		{
			int position = (int)dim["Position"];
			if (position == 0)
			{
				return;
			}
			int group = (int)dim["DimGroupIndex"];
			int index = (int)dim["PositionIndex"];
			dim["Position"] = 0;
			List<DataRow> same = Rows(T("Dimensions")).Where(r => (int)r["Position"] == position).ToList();
			foreach (DataRow r in same.Where(r => (int)r["DimGroupIndex"] == group && (int)r["PositionIndex"] > index))
			{
				r["PositionIndex"] = (int)r["PositionIndex"] - 1;
			}
			if (!same.Any(r => (int)r["DimGroupIndex"] == group))
			{
				foreach (DataRow r in same.Where(r => (int)r["DimGroupIndex"] > group))
				{
					r["DimGroupIndex"] = (int)r["DimGroupIndex"] - 1;
				}
			}
			dim["PositionIndex"] = 0;
			dim["DimGroupIndex"] = 0;
		}

		private void CheckAxisKept(DataRow dim, int newPosition)
		{
			int position = (int)dim["Position"];
			if (position != 0 && position != newPosition && Rows(T("Dimensions")).Count(r => (int)r["Position"] == position) == 1)
			{
				throw new DWError(ErrorCodes.BadParameter, "The dimension [[ " + dim["UniqueName"] + " ]] is the only one on its axis.");
			}
		}

		/// <summary>
		/// Moves a dimension off the grid (0), down (1) or across (2): into group dimGroup at nest
		/// level nestLevel (0 is the innermost, -1 the outermost), or into a new group at dimGroup.
		/// </summary>
		public void MoveDimension(string dimension, int newPos, int nestLevel, int dimGroup, bool newDimGroup)
		{
			DataRow dim = Dimension(dimension);
			if (newPos < 0 || newPos > 2)
			{
				throw new DWError(ErrorCodes.BadParameter, "Invalid position " + newPos + ".");
			}
			CheckAxisKept(dim, newPos);
			RemoveFromGrid(dim);
			if (newPos == 0)
			{
				return;
			}
			List<DataRow> same = Rows(T("Dimensions")).Where(r => (int)r["Position"] == newPos && r != dim).ToList();
			int groupCount = same.Select(r => (int)r["DimGroupIndex"]).Distinct().Count();
			int group = Math.Max(dimGroup, 0);
			if (newDimGroup || groupCount == 0)
			{
				group = Math.Min(group, groupCount);
				foreach (DataRow r in same.Where(r => (int)r["DimGroupIndex"] >= group))
				{
					r["DimGroupIndex"] = (int)r["DimGroupIndex"] + 1;
				}
				nestLevel = 0;
			}
			else
			{
				group = Math.Min(group, groupCount - 1);
				List<DataRow> members = same.Where(r => (int)r["DimGroupIndex"] == group).ToList();
				if (nestLevel < 0 || nestLevel > members.Count)
				{
					nestLevel = members.Count;
				}
				foreach (DataRow r in members.Where(r => (int)r["PositionIndex"] >= nestLevel))
				{
					r["PositionIndex"] = (int)r["PositionIndex"] + 1;
				}
			}
			dim["Position"] = newPos;
			dim["DimGroupIndex"] = group;
			dim["PositionIndex"] = nestLevel;
		}

		/// <summary>Two dimensions trade places (position, group and nest level).</summary>
		public void SwapDimensions(string dim1, string dim2)
		{
			DataRow a = Dimension(dim1);
			DataRow b = Dimension(dim2);
			foreach (string column in new[] { "Position", "PositionIndex", "DimGroupIndex" })
			{
				object value = a[column];
				a[column] = b[column];
				b[column] = value;
			}
		}

		/// <summary>Moves a dimension between the used (Dimensions) and unused dimensions.</summary>
		private void SetUsed(string dimension, bool inUse)
		{
			DataTable from = T(inUse ? "UnusedDimensions" : "Dimensions");
			DataTable to = T(inUse ? "Dimensions" : "UnusedDimensions");
			DataRow row = Rows(from).FirstOrDefault(r => Same(r["UniqueName"], dimension));
			if (row == null)
			{
				throw new DWError(ErrorCodes.BadParameter, "Could not find the dimension [[ " + dimension + " ]].");
			}
			if (!inUse)
			{
				CheckAxisKept(row, 0);
				RemoveFromGrid(row);
			}
			to.Rows.Add(row.ItemArray);
			from.Rows.Remove(row);
			if (inUse && OffGridMember(dimension) == null)
			{
				DataRow first = Rows(T("Members")).First(r => Same(r["Hierarchy"], row["Hierarchy"]) && (int)r["Generation"] == 0);
				T("OffGridMembers").Rows.Add(dimension, first["UniqueName"], first["Text"], first["Parent"], first["Generation"], first["Hierarchy"], string.Empty);
			}
		}

		/// <summary>
		/// Drills on a member: 8 expands (or collapses) its children under it in its dimension's
		/// on-grid list, 9 replaces the list by its children (by its parent's level for a leaf),
		/// 3 (toggle) does what the dimension's drill mode says.
		/// </summary>
		public void Drill(string member, int action)
		{
			DataRow dim = Dimension(DimensionOf(member));
			if (!(bool)dim["DrillingEnabled"])
			{
				throw new DWError(ErrorCodes.BadParameter, "Drilling is not enabled for the dimension [[ " + dim["UniqueName"] + " ]].");
			}
			if (action == 3)
			{
				action = (int)dim["DrillMode"];
			}
			string hierarchy = (string)dim["Hierarchy"];
			List<string> list = OnGridMembers(dim);
			List<string> children = Children(member, hierarchy).Select(r => (string)r["UniqueName"]).ToList();
			if (action == 8)
			{
				if (children.Count == 0)
				{
					return;
				}
				if (list.Any(children.Contains))
				{
					List<string> below = Descendants(member, hierarchy).Select(r => (string)r["UniqueName"]).ToList();
					list.RemoveAll(below.Contains);
				}
				else
				{
					list.InsertRange(list.IndexOf(member) + 1, children);
				}
			}
			else if (action == 9)
			{
				if (children.Count > 0)
				{
					list = children;
				}
				else
				{
					string parent = (string)Member(member, hierarchy)["Parent"];
					if (parent.Length == 0)
					{
						return;
					}
					string grandParent = (string)Member(parent, hierarchy)["Parent"];
					list = Rows(T("Members")).Where(r => Same(r["Hierarchy"], hierarchy) && Same(r["Parent"], grandParent))
						.Select(r => (string)r["UniqueName"]).ToList();
				}
			}
			else
			{
				throw new DWError(ErrorCodes.BadParameter, "Invalid drill action " + action + ".");
			}
			SetOnGridMembers(dim, list);
		}

		#endregion

		#region Values

		private Dictionary<string, string> CellKey(IEnumerable<KeyValuePair<string, string>> given)
		{
			Dictionary<string, string> key = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			foreach (KeyValuePair<string, string> pair in given)
			{
				key[pair.Key] = pair.Value;
			}
			foreach (DataRow dim in Rows(T("Dimensions")))
			{
				string name = (string)dim["UniqueName"];
				if (!key.ContainsKey(name))
				{
					key[name] = (string)OffGridMember(name)["UniqueName"];
				}
			}
			return key;
		}

		private DataRow FindValue(Dictionary<string, string> key)
		{
			return Rows(T("CellValues")).FirstOrDefault(r => key.All(k => Same(r[k.Key], k.Value)));
		}

		/// <summary>
		/// Writes values: Members holds, for each point, one member per dimension (an empty one
		/// means the dimension's off-grid member). Every member must be writable.
		/// </summary>
		public void Writeback(string[] members, double[] data, int points)
		{
			if (points <= 0)
			{
				return;
			}
			if (!(bool)Props["WritebackEnabled"])
			{
				throw new DWError(ErrorCodes.ErrorDuringWriteback, "Writeback is not enabled for the view '" + Name + "'.");
			}
			members = members ?? new string[0];
			data = data ?? new double[0];
			if (data.Length < points || members.Length % points != 0)
			{
				throw new DWError(ErrorCodes.BadParameter, "The members and data do not hold " + points + " points.");
			}
			int perPoint = members.Length / points;
			List<Dictionary<string, string>> keys = new List<Dictionary<string, string>>();
			for (int i = 0; i < points; i++)
			{
				List<KeyValuePair<string, string>> given = new List<KeyValuePair<string, string>>();
				for (int j = 0; j < perPoint; j++)
				{
					string name = members[i * perPoint + j];
					if (!string.IsNullOrEmpty(name))
					{
						given.Add(new KeyValuePair<string, string>(DimensionOf(name), name));
					}
				}
				Dictionary<string, string> key = CellKey(given);
				string notWritable = NotWritable(key);
				if (notWritable != null)
				{
					throw new DWError(ErrorCodes.ErrorDuringWriteback, "The member [[ " + notWritable + " ]] is not writable.");
				}
				keys.Add(key);
			}
			for (int i = 0; i < points; i++)
			{
				DataRow row = FindValue(keys[i]);
				if (data[i] == c_nullValueForWriteback)
				{
					if (row != null)
					{
						T("CellValues").Rows.Remove(row);
					}
					continue;
				}
				if (row == null)
				{
					row = T("CellValues").NewRow();
					foreach (KeyValuePair<string, string> k in keys[i])
					{
						row[k.Key] = k.Value;
					}
					T("CellValues").Rows.Add(row);
				}
				row["Value"] = data[i];
			}
		}

		/// <summary>The first member of a cell's key that cannot be written, or null.</summary>
		private string NotWritable(Dictionary<string, string> key)
		{
			return key.Values.FirstOrDefault(name =>
			{
				DataRow member = Member(name);
				return !(bool)member["DataSrcDefinedWritable"] || !(bool)member["DecisionDefinedWritable"];
			});
		}

		#endregion

		#region Virtual grid

		/// <summary>
		/// The virtual grid XML that the client's DataManager reads: axis groups, dimension infos,
		/// the tuples of both axes, the off-grid members and the cells that hold a value.
		/// </summary>
		public string GridXml(int type, int id, int nameMode)
		{
			if (type == 4 && id != 0 && !Rows(T("Charts")).Any(r => (int)r["Id"] == id))
			{
				return ErrorXml("The chart " + id + " does not exist in the view '" + Name + "'.");
			}
			if (type == 13 && !Rows(T("Gauges")).Any(r => (int)r["Id"] == id || id == 0))
			{
				return ErrorXml("The gauge " + id + " does not exist in the view '" + Name + "'.");
			}
			// A gauge is one cell: each axis has one group of no dimensions, the empty inner tuple.
			bool gauge = type == 13;
			List<List<DataRow>> across = gauge ? new List<List<DataRow>> { new List<DataRow>() } : Groups(2);
			List<List<DataRow>> down = gauge ? new List<List<DataRow>> { new List<DataRow>() } : Groups(1);
			List<DataRow> slicer = gauge ? Rows(T("Dimensions")).ToList() : OffGridDimensions();

			// (group, tuple) of each column and row; a cell's key is its row's, its column's and the
			// off-grid members.
			List<KeyValuePair<int, string[]>> columns = across.SelectMany((g, i) => Tuples(g).Select(t => new KeyValuePair<int, string[]>(i, t))).ToList();
			List<KeyValuePair<int, string[]>> rows = down.SelectMany((g, i) => Tuples(g).Select(t => new KeyValuePair<int, string[]>(i, t))).ToList();
			Func<KeyValuePair<int, string[]>, KeyValuePair<int, string[]>, Dictionary<string, string>> cellKey = (row, column) =>
			{
				List<KeyValuePair<string, string>> given = new List<KeyValuePair<string, string>>();
				if (rows.Count > 0) given.AddRange(down[row.Key].Select((d, i) => new KeyValuePair<string, string>((string)d["UniqueName"], row.Value[i])));
				if (columns.Count > 0) given.AddRange(across[column.Key].Select((d, i) => new KeyValuePair<string, string>((string)d["UniqueName"], column.Value[i])));
				return CellKey(given);
			};
			Func<KeyValuePair<int, string[]>, KeyValuePair<int, string[]>, DataRow> value = (row, column) => FindValue(cellKey(row, column));
			KeyValuePair<int, string[]> none = new KeyValuePair<int, string[]>(0, new string[0]);
			int omit = (int)Props["OmitMissing"];
			if (omit == 1)
			{
				rows = rows.Where(r => columns.DefaultIfEmpty(none).Any(c => value(r, c) != null)).ToList();
			}
			else if (omit == 2)
			{
				columns = columns.Where(c => rows.DefaultIfEmpty(none).Any(r => value(r, c) != null)).ToList();
			}

			StringWriter text = new StringWriter(CultureInfo.InvariantCulture);
			XmlWriter xml = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true });
			xml.WriteStartElement("VirtualGrid");
			xml.WriteStartElement("CSView");
			WriteAxisGroup(xml, "Axis0", across, columns);
			WriteAxisGroup(xml, "Axis1", down, rows);
			xml.WriteFullEndElement();
			WriteAxisInfo(xml, "Axis0", across);
			WriteAxisInfo(xml, "Axis1", down);
			WriteAxisInfo(xml, "SlicerAxis", new List<List<DataRow>> { slicer });
			// The client adds the gauge's row and column itself.
			WriteAxis(xml, "Axis0", across, gauge ? new List<KeyValuePair<int, string[]>>() : columns, nameMode);
			WriteAxis(xml, "Axis1", down, gauge ? new List<KeyValuePair<int, string[]>>() : rows, nameMode);
			xml.WriteStartElement("Axis");
			xml.WriteAttributeString("name", "SlicerAxis");
			foreach (DataRow dim in slicer)
			{
				DataRow member = Member((string)OffGridMember((string)dim["UniqueName"])["UniqueName"]);
				xml.WriteStartElement("Member");
				xml.WriteAttributeString("Dimension", (string)dim["UniqueName"]);
				WriteMemProp(xml, 0, (string)member["UniqueName"]);
				WriteMemProp(xml, 1, MemberText(member, nameMode));
				xml.WriteFullEndElement();
			}
			xml.WriteFullEndElement();
			xml.WriteStartElement("CellData");
			int width = Math.Max(columns.Count, 1);
			for (int r = 0; r < Math.Max(rows.Count, 1); r++)
			{
				for (int c = 0; c < width; c++)
				{
					Dictionary<string, string> key = cellKey(rows.Count > 0 ? rows[r] : none, columns.Count > 0 ? columns[c] : none);
					DataRow found = FindValue(key);
					if (found == null)
					{
						continue;
					}
					// The cell is writable as WritebackData would take a value for it.
					string writable = "we:" + ((bool)Props["WritebackEnabled"] && NotWritable(key) == null ? "t" : "f");
					double v = (double)found["Value"];
					xml.WriteStartElement("Cell");
					xml.WriteAttributeString("CellOrdinal", XmlConvert.ToString(r * width + c));
					xml.WriteStartElement("CellProp");
					xml.WriteAttributeString("Ordinal", "0");
					xml.WriteString(XmlConvert.ToString(v));
					xml.WriteEndElement();
					xml.WriteStartElement("CellProp");
					xml.WriteAttributeString("Ordinal", "1");
					xml.WriteString(v.ToString((string)T("gridStyles").Rows[0]["NumberFormat"], CultureInfo.InvariantCulture));
					xml.WriteEndElement();
					xml.WriteStartElement("CellProp");
					xml.WriteAttributeString("Ordinal", "2");
					xml.WriteString(found["Style"] is string style ? writable + ":" + style : writable);
					xml.WriteEndElement();
					xml.WriteEndElement();
				}
			}
			xml.WriteFullEndElement();
			xml.WriteEndElement();
			xml.Flush();
			return text.ToString();
		}

		public static string ErrorXml(string message)
		{
			StringWriter text = new StringWriter(CultureInfo.InvariantCulture);
			XmlWriter xml = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true });
			xml.WriteStartElement("error");
			xml.WriteAttributeString("errorMessage", message);
			xml.WriteEndElement();
			xml.Flush();
			return text.ToString();
		}

		private static string MemberText(DataRow member, int nameMode)
		{
			return (string)member[nameMode == 2 ? "Description" : "Text"];
		}

		private static void WriteMemProp(XmlWriter xml, int ordinal, string value)
		{
			xml.WriteStartElement("MemProp");
			xml.WriteAttributeString("Ordinal", XmlConvert.ToString(ordinal));
			xml.WriteString(value);
			xml.WriteEndElement();
		}

		private static void WriteAxisGroup(XmlWriter xml, string name, List<List<DataRow>> groups, List<KeyValuePair<int, string[]>> tuples)
		{
			if (groups.Count == 0)
			{
				return;
			}
			xml.WriteStartElement("AxisGroup");
			xml.WriteAttributeString("name", name);
			for (int i = 0; i < groups.Count; i++)
			{
				xml.WriteElementString("DG", XmlConvert.ToString(tuples.Count(t => t.Key == i)));
			}
			xml.WriteFullEndElement();
		}

		private void WriteAxisInfo(XmlWriter xml, string name, List<List<DataRow>> groups)
		{
			xml.WriteStartElement("AxisInfo");
			xml.WriteAttributeString("name", name);
			for (int i = 0; i < groups.Count; i++)
			{
				foreach (DataRow dim in groups[i])
				{
					DataRow hierarchy = Rows(T("Hierarchies")).First(h => Same(h["UniqueName"], dim["Hierarchy"]));
					xml.WriteStartElement("DimensionInfo");
					xml.WriteAttributeString("name", (string)dim["UniqueName"]);
					xml.WriteAttributeString("DrillMode", XmlConvert.ToString((int)dim["DrillMode"]));
					xml.WriteAttributeString("RotationEnabled", XmlConvert.ToString((bool)dim["RotationEnabled"]));
					xml.WriteAttributeString("Hierarchy", (string)dim["Hierarchy"]);
					xml.WriteAttributeString("HierarchyText", (string)hierarchy["Text"]);
					xml.WriteAttributeString("Category", XmlConvert.ToString((int)dim["Category"]));
					xml.WriteAttributeString("DimGroup", XmlConvert.ToString(i));
					xml.WriteAttributeString("DimensionText", (string)dim["Text"]);
					xml.WriteAttributeString("RowHeaderWidth", XmlConvert.ToString((double)dim["RowHeaderWidth"]));
					xml.WriteAttributeString("RowHeaderWrapText", XmlConvert.ToString((bool)dim["RowHeaderWrapText"]));
					xml.WriteFullEndElement();
				}
			}
			xml.WriteFullEndElement();
		}

		private void WriteAxis(XmlWriter xml, string name, List<List<DataRow>> groups, List<KeyValuePair<int, string[]>> tuples, int nameMode)
		{
			xml.WriteStartElement("Axis");
			xml.WriteAttributeString("name", name);
			string[] previous = null;
			foreach (KeyValuePair<int, string[]> tuple in tuples)
			{
				List<DataRow> group = groups[tuple.Key];
				xml.WriteStartElement("AxisTuple");
				for (int i = 0; i < group.Count; i++)
				{
					DataRow member = Member(tuple.Value[i], (string)group[i]["Hierarchy"]);
					// Outer members repeated from the tuple before are marked the same as previous.
					bool same = previous != null && previous.Length == tuple.Value.Length && i < group.Count - 1
						&& Enumerable.Range(0, i + 1).All(k => previous[k] == tuple.Value[k]);
					xml.WriteStartElement("Member");
					xml.WriteAttributeString("Dimension", (string)group[i]["UniqueName"]);
					WriteMemProp(xml, 0, (string)member["UniqueName"]);
					WriteMemProp(xml, 1, MemberText(member, nameMode));
					WriteMemProp(xml, 3, XmlConvert.ToString((int)member["Generation"]));
					WriteMemProp(xml, 5, XmlConvert.ToString(same));
					WriteMemProp(xml, 6, XmlConvert.ToString((int)member["Level"]));
					WriteMemProp(xml, 9, (string)member["Parent"]);
					xml.WriteFullEndElement();
				}
				xml.WriteFullEndElement();
				previous = tuple.Value;
			}
			xml.WriteFullEndElement();
		}

		#endregion

		#region Queries

		/// <summary>
		/// Answers "SELECT cols FROM table [, [[ x ]].function] [, chart=N] [, gauge=N] [, scale=N]
		/// [WHERE col = [[ v ]] | col = v | col @[[ regex ]] | col @@[[ regex ]] [AND ...]]".
		/// </summary>
		public DataSet Query(string query)
		{
			Match m = Regex.Match(query ?? string.Empty, @"^\s*select\s+(?<cols>.+?)\s+from\s+(?<table>\w+)(?<rest>.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
			if (!m.Success)
			{
				throw new DWError(ErrorCodes.BadParameter, "Cannot read the query: " + query);
			}
			DataTable source = Source(m.Groups["table"].Value);
			string rest = m.Groups["rest"].Value;
			string where = string.Empty;
			// WHERE, AND and commas count outside [[ ]] only.
			const string outside = @"(?![^\[]*\]\])";
			Match w = Regex.Match(rest, @"\bwhere\b" + outside, RegexOptions.IgnoreCase);
			if (w.Success)
			{
				where = rest.Substring(w.Index + w.Length);
				rest = rest.Substring(0, w.Index);
			}
			IEnumerable<DataRow> rows = Rows(source);
			foreach (string item in Regex.Split(rest, "," + outside).Select(s => s.Trim()).Where(s => s.Length > 0))
			{
				Match set = Regex.Match(item, @"^\[\[\s*(.*?)\s*\]\]\.(\w+)$");
				Match id = Regex.Match(item, @"^(chart|gauge|scale)\s*=\s*(-?\d+)$", RegexOptions.IgnoreCase);
				if (set.Success)
				{
					List<DataRow> members = MemberSet(set.Groups[1].Value, set.Groups[2].Value);
					rows = source.TableName == "Members" ? rows.Where(members.Contains)
						: rows.Where(r => members.Any(x => Same(x["UniqueName"], (string)r["UniqueName"])));
				}
				else if (id.Success)
				{
					string column = char.ToUpperInvariant(id.Groups[1].Value[0]) + id.Groups[1].Value.Substring(1).ToLowerInvariant();
					int number = int.Parse(id.Groups[2].Value, CultureInfo.InvariantCulture);
					DataTable owners = column == "Chart" ? T("Charts") : column == "Gauge" ? T("Gauges") : null;
					if (number == 0 && owners != null && owners.Rows.Count > 0)
					{
						number = Rows(owners).Min(r => (int)r["Id"]);
					}
					rows = rows.Where(r => (int)r[column] == number);
				}
				else
				{
					throw new DWError(ErrorCodes.BadParameter, "Cannot read '" + item + "' in the query: " + query);
				}
			}
			foreach (string condition in Regex.Split(where, @"\s+and\s+" + outside, RegexOptions.IgnoreCase).Select(s => s.Trim()).Where(s => s.Length > 0))
			{
				Match c = Regex.Match(condition, @"^(?<col>\w+)\s*(?<op>@@|@|=)\s*(?<val>.*)$", RegexOptions.Singleline);
				if (!c.Success || !source.Columns.Contains(c.Groups["col"].Value))
				{
					throw new DWError(ErrorCodes.BadParameter, "Cannot read the condition '" + condition + "' in the query: " + query);
				}
				string column = c.Groups["col"].Value;
				string value = c.Groups["val"].Value.Trim();
				Match quoted = Regex.Match(value, @"^\[\[\s*(.*?)\s*\]\]$", RegexOptions.Singleline);
				if (quoted.Success)
				{
					value = quoted.Groups[1].Value;
				}
				if (c.Groups["op"].Value == "=")
				{
					rows = rows.Where(r => Same(r[column], value));
				}
				else
				{
					Regex regex = new Regex(value, c.Groups["op"].Value == "@" ? RegexOptions.IgnoreCase : RegexOptions.None);
					rows = rows.Where(r => regex.IsMatch(System.Convert.ToString(r[column], CultureInfo.InvariantCulture)));
				}
			}
			List<DataRow> found = rows.ToList();

			string cols = m.Groups["cols"].Value.Trim();
			List<string> names = cols == "*" ? source.Columns.Cast<DataColumn>().Select(col => col.ColumnName).ToList()
				: cols.Split(',').Select(s => s.Trim()).ToList();
			DataTable result = new DataTable(source.TableName);
			foreach (string name in names)
			{
				DataColumn column = source.Columns[name] ?? (source.Columns.Contains("UniqueName") ? T("Members").Columns[name] : null);
				if (column == null)
				{
					throw new DWError(ErrorCodes.BadParameter, "The table " + source.TableName + " has no column " + name + ".");
				}
				result.Columns.Add(column.ColumnName, column.DataType);
			}
			foreach (DataRow row in found)
			{
				DataRow member = null;
				result.Rows.Add(result.Columns.Cast<DataColumn>().Select(col =>
				{
					if (source.Columns.Contains(col.ColumnName))
					{
						return row[col.ColumnName];
					}
					member = member ?? Member((string)row["UniqueName"]);
					return member == null ? DBNull.Value : member[col.ColumnName];
				}).ToArray());
			}
			if (source.PrimaryKey.Length > 0 && source.PrimaryKey.All(k => result.Columns.Contains(k.ColumnName)))
			{
				result.PrimaryKey = source.PrimaryKey.Select(k => result.Columns[k.ColumnName]).ToArray();
			}
			DataSet answer = new DataSet("NewDataSet");
			answer.Tables.Add(result);
			answer.AcceptChanges();
			return answer;
		}

		/// <summary>A table of the view; DimensionGroups is computed from the layout.</summary>
		private DataTable Source(string name)
		{
			if (string.Equals(name, "DimensionGroups", StringComparison.OrdinalIgnoreCase))
			{
				DataTable groups = new DataTable("DimensionGroups");
				groups.Columns.Add("Dimension", typeof(string));
				groups.Columns.Add("Index", typeof(int));
				groups.Columns.Add("Position", typeof(int));
				groups.Columns.Add("Active", typeof(bool));
				foreach (DataRow dim in Rows(T("Dimensions")).Where(r => (int)r["Position"] != 0))
				{
					groups.Rows.Add(dim["UniqueName"], dim["DimGroupIndex"], dim["Position"], true);
				}
				groups.PrimaryKey = new[] { groups.Columns["Dimension"] };
				return groups;
			}
			DataTable table = Data.Tables.Cast<DataTable>().FirstOrDefault(t => string.Equals(t.TableName, name, StringComparison.OrdinalIgnoreCase));
			if (table == null)
			{
				throw new DWError(ErrorCodes.BadParameter, "The view '" + Name + "' has no table " + name + ".");
			}
			return table;
		}

		/// <summary>The dataset of the dimension controller: its style, the dimensions and their styles.</summary>
		public DataSet DimensionControllerDataset()
		{
			DataSet answer = new DataSet("NewDataSet");
			foreach (string name in new[] { "DimensionControllerStyles", "Dimensions", "UnusedDimensions", "OffGridMembers", "DimensionStyles" })
			{
				answer.Tables.Add(T(name).Copy());
			}
			answer.AcceptChanges();
			return answer;
		}

		/// <summary>
		/// Applies the added, modified and deleted rows of a DataSet. Deleting a dimension from
		/// Dimensions or UnusedDimensions moves it to the other, a row added to DimensionGroups
		/// opens a new dimension group, a changed off-grid member takes that member's details.
		/// </summary>
		public void Update(DataSet changes)
		{
			if (changes == null)
			{
				return;
			}
			// A change that fails leaves the view as it was.
			DataSet before = Data.Copy();
			try
			{
				ApplyChanges(changes);
			}
			catch (DWError)
			{
				Data = before;
				throw;
			}
			Data.AcceptChanges();
		}

		private void ApplyChanges(DataSet changes)
		{
			foreach (DataTable changed in changes.Tables)
			{
				foreach (DataRow row in changed.Rows.Cast<DataRow>().ToList())
				{
					if (row.RowState == DataRowState.Unchanged)
					{
						continue;
					}
					string name = changed.TableName;
					if (Same(name, "DimensionGroups") && row.RowState == DataRowState.Added)
					{
						MoveDimension((string)row["Dimension"], (int)row["Position"], 0, (int)row["Index"], true);
					}
					else if ((Same(name, "Dimensions") || Same(name, "UnusedDimensions")) && row.RowState == DataRowState.Deleted)
					{
						SetUsed((string)row["UniqueName", DataRowVersion.Original], Same(name, "UnusedDimensions"));
					}
					else
					{
						ApplyRow(Source(name), row);
					}
				}
			}
			foreach (DataRow off in Rows(T("OffGridMembers")))
			{
				if (((string)off["UniqueName"]).Length == 0 && ((string)off["Keyword"]).Length > 0)
				{
					DataRow keyword = Rows(T("Keywords")).FirstOrDefault(k => Same(k["Name"], off["Keyword"]));
					off["UniqueName"] = keyword == null ? string.Empty : ((string)keyword["Members"]).Split(';')[0];
				}
				DataRow member = Member((string)off["UniqueName"], off["Hierarchy"] as string);
				if (member == null)
				{
					throw new DWError(ErrorCodes.BadParameter, "Unknown off-grid member [[ " + off["UniqueName"] + " ]].");
				}
				off["Text"] = member["Text"];
				off["Parent"] = member["Parent"];
				off["Generation"] = member["Generation"];
				off["Hierarchy"] = member["Hierarchy"];
			}
		}

		private void ApplyRow(DataTable target, DataRow row)
		{
			if (row.RowState == DataRowState.Added)
			{
				DataRow added = target.NewRow();
				foreach (DataColumn column in row.Table.Columns)
				{
					if (target.Columns.Contains(column.ColumnName))
					{
						added[column.ColumnName] = row[column];
					}
				}
				target.Rows.Add(added);
				return;
			}
			// The row is found by the target's key when the change carries it, else by all the
			// original values it carries.
			IEnumerable<DataColumn> match = target.PrimaryKey.Length > 0 && target.PrimaryKey.All(k => row.Table.Columns.Contains(k.ColumnName))
				? target.PrimaryKey.Select(k => row.Table.Columns[k.ColumnName])
				: row.Table.Columns.Cast<DataColumn>().Where(c => target.Columns.Contains(c.ColumnName));
			DataRow existing = Rows(target).FirstOrDefault(t => match.All(c => Equals(t[c.ColumnName], row[c, DataRowVersion.Original])));
			if (existing == null)
			{
				throw new DWError(ErrorCodes.BadParameter, "The row to change was not found in " + target.TableName + ".");
			}
			if (row.RowState == DataRowState.Deleted)
			{
				target.Rows.Remove(existing);
				return;
			}
			foreach (DataColumn column in row.Table.Columns)
			{
				if (target.Columns.Contains(column.ColumnName))
				{
					existing[column.ColumnName] = row[column];
				}
			}
		}

		#endregion

		#region Charts

		public int AddChart()
		{
			int id = Rows(T("Charts")).Select(r => (int)r["Id"]).DefaultIfEmpty(0).Max() + 1;
			int first = Rows(T("Charts")).Select(r => (int)r["Id"]).DefaultIfEmpty(0).Min();
			foreach (string name in new[] { "chartStyles", "ChartAxis", "ChartZones", "ChartSeries" })
			{
				foreach (DataRow row in Rows(T(name)).Where(r => (int)r["Chart"] == first).ToList())
				{
					DataRow copy = T(name).Rows.Add(row.ItemArray);
					copy["Chart"] = id;
				}
			}
			T("Charts").Rows.Add(id, "Chart " + id);
			return id;
		}

		public bool DeleteChart(int id)
		{
			DataRow chart = Rows(T("Charts")).FirstOrDefault(r => (int)r["Id"] == id);
			if (chart == null)
			{
				return false;
			}
			foreach (string name in new[] { "chartStyles", "ChartAxis", "ChartZones", "ChartSeries" })
			{
				foreach (DataRow row in Rows(T(name)).Where(r => (int)r["Chart"] == id).ToList())
				{
					T(name).Rows.Remove(row);
				}
			}
			T("Charts").Rows.Remove(chart);
			return true;
		}

		#endregion

		#region Sorting, specific lists, link filters

		public void SetSortMember(string member)
		{
			string dim = DimensionOf(member);
			DataRow row = Rows(T("SortMembers")).FirstOrDefault(r => Same(r["Dimension"], dim));
			if (row == null)
			{
				T("SortMembers").Rows.Add(dim, member);
			}
			else
			{
				row["Member"] = member;
			}
		}

		public string GetSortMember(string dimension)
		{
			DataRow row = Rows(T("SortMembers")).FirstOrDefault(r => Same(r["Dimension"], dimension));
			return row == null ? string.Empty : (string)row["Member"];
		}

		public void ClearSortMembers()
		{
			T("SortMembers").Rows.Clear();
		}

		/// <summary>The dimension at a nest level of the header at index on the specific-list axis.</summary>
		private KeyValuePair<DataRow, string> Header(int position, int index, int nestLevel)
		{
			List<List<DataRow>> groups = Groups(position);
			int at = 0;
			foreach (List<DataRow> group in groups)
			{
				List<string[]> tuples = Tuples(group);
				if (index < at + tuples.Count)
				{
					int i = group.FindIndex(d => (int)d["PositionIndex"] == nestLevel);
					if (i < 0)
					{
						break;
					}
					return new KeyValuePair<DataRow, string>(group[i], tuples[index - at][i]);
				}
				at += tuples.Count;
			}
			throw new DWError(ErrorCodes.BadParameter, "There is no header " + index + " at nest level " + nestLevel + ".");
		}

		private int SpecificListPosition()
		{
			int position = (int)Props["SpecificListPosition"];
			if (position == 0)
			{
				throw new DWError(ErrorCodes.BadParameter, "No specific list is enabled.");
			}
			return position;
		}

		public void EnableSpecificList(int position)
		{
			Props["SpecificListPosition"] = position;
		}

		public bool IsSpecificListEnabled(int position)
		{
			return (int)Props["SpecificListPosition"] == position;
		}

		/// <summary>Takes the member of a header out of its dimension's list on the grid.</summary>
		public void RemoveFromSpecificList(int index, int nestLevel)
		{
			KeyValuePair<DataRow, string> header = Header(SpecificListPosition(), index, nestLevel);
			T("SpecificListExclusions").Rows.Add(header.Key["UniqueName"], header.Value);
		}

		/// <summary>Brings back the members taken out of the list of a header's dimension.</summary>
		public void ResetSpecificList(int index, int nestLevel)
		{
			string dim = (string)Header(SpecificListPosition(), index, nestLevel).Key["UniqueName"];
			foreach (DataRow row in Rows(T("SpecificListExclusions")).Where(r => Same(r["Dimension"], dim)).ToList())
			{
				T("SpecificListExclusions").Rows.Remove(row);
			}
		}

		public bool IsHeaderInSpecificList(int position, int headerIndex, int nestLevel)
		{
			if (!IsSpecificListEnabled(position))
			{
				return false;
			}
			try
			{
				Header(position, headerIndex, nestLevel);
				return true;
			}
			catch (DWError)
			{
				return false;
			}
		}

		public bool ResetMemberOrder()
		{
			bool changed = T("SpecificListExclusions").Rows.Count > 0;
			T("SpecificListExclusions").Rows.Clear();
			return changed;
		}

		public void AddLinkFilter(int logOp, int filterOn, int relOp, string val)
		{
			T("LinkFilters").Rows.Add(logOp, filterOn, relOp, val ?? string.Empty);
		}

		public void ClearLinkFilter()
		{
			T("LinkFilters").Rows.Clear();
		}

		public string GetLinkFilter()
		{
			StringWriter text = new StringWriter(CultureInfo.InvariantCulture);
			XmlWriter xml = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true });
			xml.WriteStartElement("LinkFilter");
			foreach (DataRow row in Rows(T("LinkFilters")))
			{
				xml.WriteStartElement("Filter");
				foreach (DataColumn column in T("LinkFilters").Columns)
				{
					xml.WriteAttributeString(column.ColumnName, System.Convert.ToString(row[column], CultureInfo.InvariantCulture));
				}
				xml.WriteEndElement();
			}
			xml.WriteEndElement();
			xml.Flush();
			return text.ToString();
		}

		#endregion

		/// <summary>The first dimension of the projected (0 down, 1 across) or the other axis.</summary>
		public string AxisDimension(bool projected)
		{
			int direction = (int)Props["ProjectedDirection"];
			int position = (direction == 1) == projected ? 2 : 1;
			List<List<DataRow>> groups = Groups(position);
			return groups.Count == 0 ? string.Empty : (string)groups[0][0]["UniqueName"];
		}
	}
}
