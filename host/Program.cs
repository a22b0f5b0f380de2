/*
 * Drives DWView, DWVirtualGrid and DimControllerWrapper from text commands, so their behaviour can
 * be exercised outside the spreadsheet. Main reads lines and hands each to Run, which tokenizes
 * it, picks the target object, and then sets or reads a property or invokes a public method by
 * reflection, converting tokens with Arg. Every value that comes back goes through Print, which
 * keeps it for the $ token and, depending on its type, makes it the current grid, dimension
 * wrapper or recordset for later commands. Recordset edits go through EditRecordset, and while the
 * dimension controller is open a message loop runs until the closed handler attached in Listen
 * ends it.
 */
namespace Ixritra.Host
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Data;
	using System.Globalization;
	using System.Reflection;
	using System.Text.RegularExpressions;
	using System.Windows.Forms;
	using ADODB;
	using Ixritra.PM.Decision.DWObjects;

	/// <summary>
	/// The host's part: reads one command a line from standard input and calls one DWView, DWVirtualGrid
	/// or DimControllerWrapper member for it, as the spreadsheet add-in would, printing what comes back.
	/// </summary>
	/// <remarks>
	/// new                             DWView()
	/// new &lt;url&gt; &lt;user&gt; &lt;pw&gt;           DWView(url, user, pw, null)
	/// view.&lt;Member&gt; [args]            calls a DWView method, or reads a property
	/// view.&lt;Property&gt; = &lt;value&gt;       sets a property
	/// grid.&lt;Member&gt; ..., dims.&lt;Member&gt; ... the same on the last DWVirtualGrid / DimControllerWrapper that came back
	/// rs.set &lt;row&gt; &lt;field&gt; &lt;value&gt;, rs.add &lt;field&gt;=&lt;value&gt; ..., rs.delete &lt;row&gt;
	///                                 edit the last Recordset that came back and mark the row's RowState
	/// Arguments are separated by blanks ("..." keeps blanks); array items by '|'. $url is the service URL
	/// given on the command line, $ the last value that came back, $rs the last Recordset.
	/// While the dimension controller is open the message loop runs until the wrapper says it closed.
	/// </remarks>
	public class Program
	{
		/// <summary>
		/// Name of the recordset field that carries each row's DataRowState value, read and written
		/// as an int.
		/// </summary>
		private const string RowState = "RowState";
		/// <summary>
		/// Stays empty when no command-line argument is given, so $url then becomes an empty
		/// string.
		/// </summary>
		private static string s_url = String.Empty;
		private static DWView s_view;
		private static DWVirtualGrid s_grid;
		private static DimControllerWrapper s_dims;
		private static Recordset s_recordset;
		/// <summary>
		/// Last value Print showed, returned unconverted for a $ argument; void calls and property
		/// sets leave it unchanged.
		/// </summary>
		private static object s_last;
		/// <summary>
		/// Non-null only while the dimension controller loop runs, which tells the closed handler
		/// whether there is a loop to end.
		/// </summary>
		private static ApplicationContext s_dialogLoop;

		[STAThread]
		public static int Main(string[] args)
		{
			if (args.Length > 0)
			{
				s_url = args[0];
			}
			string line;
			// Reading stops at end of input; a failing command prints its error and the next line
			// is still read.
			while ((line = Console.ReadLine()) != null)
			{
				line = line.Trim();
				if (line.Length == 0 || line.StartsWith("#"))
				{
					continue;
				}
				Console.WriteLine("> " + line);
				try
				{
					Run(line);
				}
				catch (Exception e)
				{
					// Members called by reflection have their exceptions wrapped in
					// TargetInvocationException, so unwrapping shows the member's own message.
					while (e is TargetInvocationException && e.InnerException != null)
					{
						e = e.InnerException;
					}
					Console.WriteLine("error: " + e.Message);
				}
			}
			return 0;
		}

		private static void Run(string line)
		{
			List<string> tokens = new List<string>();
			// A quoted run becomes one token without its quotes, and anything else splits at
			// blanks: view.Open "My View" 3 gives view.Open, My View and 3. The trimmed line is
			// never empty here, so tokens[0] always exists.
			foreach (Match match in Regex.Matches(line, "\"([^\"]*)\"|(\\S+)"))
			{
				tokens.Add(match.Groups[1].Success ? match.Groups[1].Value : match.Groups[2].Value);
			}
			string command = tokens[0];
			if (command == "new")
			{
				// With any argument after new, the URL goes through Arg so that $url works, and
				// tokens 2 and 3 must then be present as user and password.
				s_view = tokens.Count > 1 ? new DWView((string)Arg(tokens[1], typeof(string)), tokens[2], tokens[3], null) : new DWView();
				Console.WriteLine("ok");
				return;
			}
			if (command.StartsWith("rs."))
			{
				EditRecordset(command.Substring(3), tokens);
				return;
			}
			int dot = command.IndexOf('.');
			// The prefix before the first dot picks the object; a missing dot, an unknown prefix
			// or an object not yet created all give null.
			object target = dot < 0 ? null : command.Substring(0, dot) == "view" ? (object)s_view
				: command.Substring(0, dot) == "grid" ? (object)s_grid : command.Substring(0, dot) == "dims" ? (object)s_dims : null;
			if (target == null)
			{
				throw new ArgumentException("No object for " + command + " (view, grid or dims; view needs new first).");
			}
			string member = command.Substring(dot + 1);
			PropertyInfo property = target.GetType().GetProperty(member);
			// A property is set only in the exact form member = value and read only with no
			// arguments; any other use of a property name falls through to the method search and
			// fails there.
			if (property != null && tokens.Count == 3 && tokens[1] == "=")
			{
				property.SetValue(target, Arg(tokens[2], property.PropertyType), null);
				Console.WriteLine("ok");
				return;
			}
			if (property != null && tokens.Count == 1)
			{
				Print(property.GetValue(target, null));
				return;
			}
			MethodInfo method = null;
			// When several overloads take the same number of arguments, the last one GetMethods
			// lists is used.
			foreach (MethodInfo candidate in target.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance))
			{
				// out parameters take no argument
				if (candidate.Name == member && Array.FindAll(candidate.GetParameters(), p => !p.IsOut).Length == tokens.Count - 1)
				{
					method = candidate;
				}
			}
			if (method == null)
			{
				throw new ArgumentException("No member " + member + " with " + (tokens.Count - 1) + " arguments.");
			}
			ParameterInfo[] parameters = method.GetParameters();
			object[] values = new object[parameters.Length];
			for (int index = 0, token = 1; index < parameters.Length; index++)
			{
				Type type = parameters[index].ParameterType;
				// A ref parameter's token is converted to the element type of its by-ref type.
				// Invoke writes by-ref results back into values, and the next loop prints them
				// from there.
				values[index] = parameters[index].IsOut ? null : Arg(tokens[token++], type.IsByRef ? type.GetElementType() : type);
			}
			object result = method.Invoke(target, values);
			for (int index = 0; index < parameters.Length; index++)
			{
				if (parameters[index].ParameterType.IsByRef)
				{
					Console.WriteLine(parameters[index].Name + " = " + Text(values[index]));
				}
			}
			if (method.ReturnType == typeof(void))
			{
				Console.WriteLine("ok");
			}
			else
			{
				Print(result);
			}
			// A result of -1, false or null is read as a failure and is followed by the view's
			// last error text.
			if ((result is int && (int)result == -1) || (result is bool && !(bool)result) || (result == null && method.ReturnType != typeof(void)))
			{
				PrintLastError();
			}
			if (member == "DoDisplayDimensionController")
			{
				// the add-in keeps running while the dimension controller is open: run the message loop until it closes
				Console.WriteLine("dialog open");
				s_dialogLoop = new ApplicationContext();
				// Blocks reading input until the OnDimControllerDialogClosed handler attached by
				// Listen calls ExitThread; events the dialog raises are printed in the meantime.
				Application.Run(s_dialogLoop);
				s_dialogLoop = null;
			}
		}

		private static object Arg(string token, Type type)
		{
			// $ and $rs return the stored object unconverted, whatever the parameter type; $url is
			// replaced by the URL and then converted like any other token.
			if (token == "$")
			{
				return s_last;
			}
			if (token == "$rs")
			{
				return s_recordset;
			}
			if (token == "$url")
			{
				token = s_url;
			}
			if (type == typeof(string) || type == typeof(object))
			{
				return token;
			}
			if (type == typeof(ArrayList))
			{
				// Unlike for arrays, an empty token here gives a list holding one empty string.
				return new ArrayList(token.Split('|'));
			}
			if (type.IsArray)
			{
				// Each item is converted on its own, so 1|2|3 for an int[] gives {1, 2, 3}, and an
				// empty token gives an empty array.
				string[] items = token.Length == 0 ? new string[0] : token.Split('|');
				Array array = Array.CreateInstance(type.GetElementType(), items.Length);
				for (int index = 0; index < items.Length; index++)
				{
					array.SetValue(Arg(items[index], type.GetElementType()), index);
				}
				return array;
			}
			// The invariant culture makes 1.5 read as one and a half whatever the machine's
			// locale.
			return Convert.ChangeType(token, type, CultureInfo.InvariantCulture);
		}

		private static void Print(object value)
		{
			// Storing every shown value here is what feeds the $ argument.
			s_last = value;
			if (value is DWVirtualGrid)
			{
				s_grid = (DWVirtualGrid)value;
				PrintGrid(s_grid);
			}
			else if (value is DimControllerWrapper)
			{
				s_dims = (DimControllerWrapper)value;
				// Listeners are attached as soon as the wrapper comes back, before any dialog is
				// opened through it.
				Listen(s_dims);
				Console.WriteLine("dimension controller wrapper");
			}
			else if (value is Recordset)
			{
				s_recordset = (Recordset)value;
				PrintRecordset(s_recordset);
			}
			else if (value is DataSet)
			{
				foreach (DataTable table in ((DataSet)value).Tables)
				{
					Console.WriteLine("table " + table.TableName + " (" + table.Rows.Count + " rows)");
					List<string> names = new List<string>();
					foreach (DataColumn column in table.Columns)
					{
						names.Add(column.ColumnName);
					}
					Console.WriteLine("  " + String.Join("\t", names.ToArray()));
					foreach (DataRow row in table.Rows)
					{
						Console.WriteLine("  " + String.Join("\t", Array.ConvertAll(row.ItemArray, Text)));
					}
				}
			}
			else
			{
				Console.WriteLine(Text(value));
			}
		}

		private static string Text(object value)
		{
			if (value == null)
			{
				return "null";
			}
			// Arrays are joined with '|', the same form Arg splits, so a printed array can be
			// typed back as an argument.
			if (value is Array && !(value is string))
			{
				List<string> items = new List<string>();
				foreach (object item in (Array)value)
				{
					items.Add(Text(item));
				}
				return String.Join("|", items.ToArray());
			}
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		// The grid as the add-in lays it on the sheet: the across headers by nest level, then each row's
		// down headers and its cells.
		private static void PrintGrid(DWVirtualGrid grid)
		{
			int rows;
			int columns;
			try
			{
				rows = grid.GridDataRowCount;
				columns = grid.GridDataColCount;
			}
			catch (Exception e)
			{
				// no axes to lay out
				Console.WriteLine("grid without data cells (" + e.Message.Split('\n')[0] + ")");
				return;
			}
			Console.WriteLine("grid " + rows + " x " + columns);
			// A nest level counts as present while selecting its header at column 0 returns 0; the
			// first nonzero result ends the rows of across headers.
			for (int nest = 0; grid.SetActiveCellByHeader(DWVirtualGrid.DW_ACROSS, nest, 0) == 0; nest++)
			{
				string line = "  across " + nest + ":";
				for (int column = 0; column < columns; column++)
				{
					grid.SetActiveCellByHeader(DWVirtualGrid.DW_ACROSS, nest, column);
					line += "\t" + grid.HeaderText;
				}
				Console.WriteLine(line);
			}
			for (int row = 0; row < rows; row++)
			{
				string line = "  ";
				// Down headers are found the same way, separately for each row, and written in
				// nest order before the cells.
				for (int nest = 0; grid.SetActiveCellByHeader(DWVirtualGrid.DW_DOWN, nest, row) == 0; nest++)
				{
					line += grid.HeaderText + " ";
				}
				line += ":";
				for (int column = 0; column < columns; column++)
				{
					grid.SetActiveCellRowCol(row, column);
					// Empty cells print as nothing, so a blank cell can be told apart from a zero.
					line += "\t" + (grid.CellEmpty ? "" : grid.CellValue.ToString(CultureInfo.InvariantCulture));
				}
				Console.WriteLine(line);
			}
		}

		private static void PrintRecordset(Recordset recordset)
		{
			List<string> names = new List<string>();
			for (int index = 0; index < recordset.Fields.Count; index++)
			{
				names.Add(recordset.Fields[index].Name);
			}
			Console.WriteLine("recordset: " + String.Join("\t", names.ToArray()));
			// EOF on entry means there is nothing to list, as with an empty recordset, so
			// MoveFirst is not called.
			if (recordset.EOF)
			{
				return;
			}
			recordset.MoveFirst();
			for (int row = 0; !recordset.EOF; row++, recordset.MoveNext())
			{
				List<string> values = new List<string>();
				for (int index = 0; index < recordset.Fields.Count; index++)
				{
					values.Add(Text(recordset.Fields[index].Value));
				}
				// Rows are numbered from 0; these are the numbers rs.set and rs.delete take.
				Console.WriteLine("  " + row + ": " + String.Join("\t", values.ToArray()));
			}
			// Rewinds so the recordset sits at its first row for whatever uses it next.
			recordset.MoveFirst();
		}

		// The add-in's side of an updatable recordset: it changes values and says in RowState what it did.
		private static void EditRecordset(string action, List<string> tokens)
		{
			if (s_recordset == null)
			{
				throw new InvalidOperationException("No recordset came back yet.");
			}
			if (action == "add")
			{
				// One slot per field token plus a last one for RowState: rs.add Name=x Qty=2 has
				// three tokens and gives Name, Qty and RowState, with RowState set to Added.
				object[] names = new object[tokens.Count];
				object[] values = new object[tokens.Count];
				for (int index = 1; index < tokens.Count; index++)
				{
					// A field token without '=' makes Substring throw, which ends the command with
					// an error.
					int equals = tokens[index].IndexOf('=');
					names[index - 1] = tokens[index].Substring(0, equals);
					values[index - 1] = tokens[index].Substring(equals + 1);
				}
				names[tokens.Count - 1] = RowState;
				values[tokens.Count - 1] = (int)DataRowState.Added;
				s_recordset.AddNew(names, values);
				// Passing Missing for both arguments makes Update commit the record that AddNew
				// just filled, with no further fields.
				s_recordset.Update(Missing.Value, Missing.Value);
			}
			else if (action == "set" || action == "delete")
			{
				int row = Int32.Parse(tokens[1], CultureInfo.InvariantCulture);
				s_recordset.MoveFirst();
				// Walks forward from the first row as many times as the row number, so row 0 is
				// the first record.
				for (int index = 0; index < row; index++)
				{
					s_recordset.MoveNext();
				}
				if (action == "delete")
				{
					// A delete only sets RowState to Deleted; the row stays in the recordset for
					// the other side to read.
					s_recordset.Fields[RowState].Value = (int)DataRowState.Deleted;
				}
				else
				{
					Field field = s_recordset.Fields[tokens[2]];
					if (field == null)
					{
						throw new ArgumentException("The recordset has no field " + tokens[2] + ".");
					}
					field.Value = tokens[3];
					// Only an Unchanged row becomes Modified, so an Added or Deleted row keeps its
					// mark after a value change.
					if ((int)s_recordset.Fields[RowState].Value == (int)DataRowState.Unchanged)
					{
						s_recordset.Fields[RowState].Value = (int)DataRowState.Modified;
					}
				}
			}
			else
			{
				throw new ArgumentException("rs.set, rs.add or rs.delete");
			}
			PrintRecordset(s_recordset);
		}

		private static void Listen(DimControllerWrapper wrapper)
		{
			wrapper.OnDimensionMoved += delegate(string viewName, string dimension, int position, int nestLevel, int dimGroup)
			{
				Console.WriteLine("event OnDimensionMoved " + viewName + " " + dimension + " " + position + " " + nestLevel + " " + dimGroup);
			};
			wrapper.OnDimensionsSwapped += delegate(string viewName, string dimension1, string dimension2)
			{
				Console.WriteLine("event OnDimensionsSwapped " + viewName + " " + dimension1 + " " + dimension2);
			};
			wrapper.OnDimensionInUseChanged += delegate(string viewName, string dimension, bool inUse)
			{
				Console.WriteLine("event OnDimensionInUseChanged " + viewName + " " + dimension + " " + inUse);
			};
			wrapper.OnOnGridMemberChanged += delegate(string viewName)
			{
				Console.WriteLine("event OnOnGridMemberChanged " + viewName);
			};
			wrapper.OnOffGridMemberChanged += delegate(string viewName, string dimensionUniqueName)
			{
				Console.WriteLine("event OnOffGridMemberChanged " + viewName + " " + dimensionUniqueName);
			};
			wrapper.OnDimControllerDialogClosed += delegate
			{
				Console.WriteLine("event OnDimControllerDialogClosed");
				// The closed event can arrive when no loop is running, in which case the field is
				// null.
				if (s_dialogLoop != null)
				{
					s_dialogLoop.ExitThread();
				}
			};
		}

		private static void PrintLastError()
		{
			// Only a view with a server wrapper has a last error to read; if reading it throws,
			// that exception's message is shown in its place.
			try
			{
				// without a server connection there is no error to read
				if (s_view != null && s_view.DWServerWrapper != null)
				{
					Console.WriteLine("LastErrorString: " + s_view.LastErrorString);
				}
			}
			catch (Exception e)
			{
				Console.WriteLine("LastErrorString: (" + e.Message + ")");
			}
		}
	}
}
