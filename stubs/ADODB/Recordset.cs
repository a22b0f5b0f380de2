// Stand-in for the ADODB COM interop library: a disconnected (client cursor) recordset that holds
// its fields and rows in memory. Only the members that DWView and its host call are here.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace ADODB
{
	public interface Recordset
	{
		CursorLocationEnum CursorLocation { get; set; }
		Fields Fields { get; }
		bool EOF { get; }
		void Open(object Source, object ActiveConnection, CursorTypeEnum CursorType, LockTypeEnum LockType, int Options);
		void AddNew(object FieldList, object Values);
		void Update(object Fields, object Values);
		void MoveFirst();
		void MoveNext();
	}

	public class RecordsetClass : Recordset
	{
		private CursorLocationEnum _cursorLocation = CursorLocationEnum.adUseServer;
		private readonly Fields _fields;
		private readonly List<object[]> _rows = new List<object[]>();
		private int _position;
		private bool _open;

		public RecordsetClass()
		{
			_fields = new Fields(this);
		}

		public CursorLocationEnum CursorLocation
		{
			get { return _cursorLocation; }
			set { _cursorLocation = value; }
		}

		public Fields Fields
		{
			get { return _fields; }
		}

		public bool EOF
		{
			get { return _position >= _rows.Count; }
		}

		// Only a recordset without a source (fields appended beforehand, rows added afterwards) is served.
		public void Open(object Source, object ActiveConnection, CursorTypeEnum CursorType, LockTypeEnum LockType, int Options)
		{
			if (_open)
			{
				throw new InvalidOperationException("Operation is not allowed when the object is open.");
			}
			if (Source != null && Source != Missing.Value && Source.ToString().Length > 0)
			{
				throw new NotSupportedException("Only a recordset without a source can be opened.");
			}
			// Open ignores ActiveConnection, CursorType, LockType and Options, and CursorLocation
			// has no effect on how this stub keeps its rows. ADO uses them to open the recordset,
			// and from Source, which this stub refuses.
			_open = true;
			_position = 0;
		}

		/// <summary>
		/// This stub stores the new row at once, even with no field list. ADO holds a record added
		/// without values in edit mode until Update is called or the cursor moves.
		/// </summary>
		public void AddNew(object FieldList, object Values)
		{
			CheckOpen();
			_rows.Add(new object[_fields.Count]);
			for (int index = 0; index < _fields.Count; index++)
			{
				_rows[_rows.Count - 1][index] = DBNull.Value;
			}
			_position = _rows.Count - 1;
			SetValues(FieldList, Values);
		}

		public void Update(object Fields, object Values)
		{
			CheckOpen();
			SetValues(Fields, Values);
		}

		public void MoveFirst()
		{
			CheckOpen();
			if (_rows.Count == 0)
			{
				throw new InvalidOperationException("Either BOF or EOF is True, or the current record has been deleted.");
			}
			_position = 0;
		}

		public void MoveNext()
		{
			CheckOpen();
			if (EOF)
			{
				throw new InvalidOperationException("Either BOF or EOF is True, or the current record has been deleted.");
			}
			_position++;
		}

		internal bool IsOpen
		{
			get { return _open; }
		}

		internal object GetValue(int fieldIndex)
		{
			return CurrentRow()[fieldIndex];
		}

		internal void SetValue(int fieldIndex, object value)
		{
			CurrentRow()[fieldIndex] = _fields[fieldIndex].ToFieldType(value);
		}

		private object[] CurrentRow()
		{
			CheckOpen();
			if (EOF)
			{
				throw new InvalidOperationException("Either BOF or EOF is True, or the current record has been deleted.");
			}
			return _rows[_position];
		}

		// A field list and a value list are either one name and one value or two arrays of the same length.
		private void SetValues(object fieldList, object values)
		{
			if (fieldList == null || fieldList == Missing.Value)
			{
				return;
			}
			object[] names = fieldList as object[] ?? new object[] { fieldList };
			object[] items = values as object[] ?? new object[] { values };
			if (names.Length != items.Length)
			{
				throw new ArgumentException("The field list and the value list differ in length.");
			}
			for (int index = 0; index < names.Length; index++)
			{
				Field field = _fields[names[index]];
				if (field == null)
				{
					throw new ArgumentException("Item cannot be found in the collection: " + names[index]);
				}
				SetValue(field.Index, items[index]);
			}
		}

		private void CheckOpen()
		{
			if (!_open)
			{
				throw new InvalidOperationException("Operation is not allowed when the object is closed.");
			}
		}
	}
}
