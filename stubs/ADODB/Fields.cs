// Stand-in for the ADODB COM interop library: the field collection of a recordset and its fields.
// A field reads and writes its value in the recordset's current row.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace ADODB
{
	public class Fields
	{
		private readonly RecordsetClass _recordset;
		private readonly List<Field> _fields = new List<Field>();

		internal Fields(RecordsetClass recordset)
		{
			_recordset = recordset;
		}

		public int Count
		{
			get { return _fields.Count; }
		}

		// Index is a position or a field name (names compare without case, as in ADO);
		// an unknown name gives null.
		public Field this[object Index]
		{
			get
			{
				if (Index is int)
				{
					return _fields[(int)Index];
				}
				foreach (Field field in _fields)
				{
					if (String.Equals(field.Name, Convert.ToString(Index), StringComparison.OrdinalIgnoreCase))
					{
						return field;
					}
				}
				return null;
			}
		}

		public void Append(string Name, DataTypeEnum Type, int DefinedSize, FieldAttributeEnum Attrib, object FieldValue)
		{
			if (_recordset.IsOpen)
			{
				throw new InvalidOperationException("Fields cannot be appended to an open recordset.");
			}
			if (this[Name] != null)
			{
				throw new ArgumentException("A field named " + Name + " is already in the collection.");
			}
			_fields.Add(new Field(_recordset, _fields.Count, Name, Type, DefinedSize, Attrib));
		}
	}

	public class Field
	{
		private readonly RecordsetClass _recordset;
		private readonly int _index;
		private readonly string _name;
		private readonly DataTypeEnum _type;
		private readonly int _definedSize;

		internal Field(RecordsetClass recordset, int index, string name, DataTypeEnum type, int definedSize, FieldAttributeEnum attributes)
		{
			_recordset = recordset;
			_index = index;
			_name = name;
			_type = type;
			_definedSize = definedSize;
		}

		public string Name
		{
			get { return _name; }
		}

		public object Value
		{
			get { return _recordset.GetValue(_index); }
			set { _recordset.SetValue(_index, value); }
		}

		internal int Index
		{
			get { return _index; }
		}

		// ADO converts a value to the field's type on assignment; null and DBNull stay DBNull.
		internal object ToFieldType(object value)
		{
			if (value == null || value is DBNull)
			{
				return DBNull.Value;
			}
			switch (_type)
			{
				case DataTypeEnum.adInteger:
					return Convert.ToInt32(value, CultureInfo.InvariantCulture);
				case DataTypeEnum.adDouble:
					return Convert.ToDouble(value, CultureInfo.InvariantCulture);
				case DataTypeEnum.adDecimal:
					return Convert.ToDecimal(value, CultureInfo.InvariantCulture);
				case DataTypeEnum.adBoolean:
					return Convert.ToBoolean(value, CultureInfo.InvariantCulture);
				case DataTypeEnum.adDate:
					return Convert.ToDateTime(value, CultureInfo.InvariantCulture);
				default:
					string text = Convert.ToString(value, CultureInfo.InvariantCulture);
					if (_definedSize > 0 && text.Length > _definedSize)
					{
						throw new ArgumentException("The value is longer than the field " + _name + " holds.");
					}
					return text;
			}
		}
	}
}
