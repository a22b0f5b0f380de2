// Stand-in for the vendor base library (Infragistics.Shared.Serialization), written from the tree control's calls only.
using System;
using System.Runtime.Serialization;

namespace Infragistics.Shared.Serialization
{
	/// <summary>
	/// Writes and reads named values of an ISerializable object.
	/// </summary>
	public sealed class Utils
	{
		private Utils() { }

		public static void SerializeProperty( SerializationInfo info, string name, object value )
		{
			if ( value == null )
				info.AddValue( name, null, typeof( object ) );
			else
				info.AddValue( name, value, value.GetType() );
		}

		/// <summary>
		/// The entry's value as the given type; defaultValue when the entry holds null or cannot be
		/// turned into that type.
		/// </summary>
		public static object DeserializeProperty( SerializationEntry entry, Type type, object defaultValue )
		{
			object value = entry.Value;

			if ( value == null )
				return defaultValue;

			if ( type.IsInstanceOfType( value ) )
				return value;

			try
			{
				if ( type.IsEnum )
				{
					if ( value is string )
						return Enum.Parse( type, (string)value );
					return Enum.ToObject( type, value );
				}

				return Convert.ChangeType( value, type, System.Globalization.CultureInfo.InvariantCulture );
			}
			catch ( Exception )
			{
				return defaultValue;
			}
		}
	}
}
