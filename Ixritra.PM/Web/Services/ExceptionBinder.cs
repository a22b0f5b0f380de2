using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Ixritra.PM.Diagnostics;

namespace Ixritra.PM.Web.Services
{
    /// <summary>
    /// Only types registered through Add can be bound during deserialization. Any other type name
    /// throws SerializationException.
    /// </summary>
    public class ExceptionBinder : SerializationBinder
	{
        #region private static Dictionary<string, Type> _knownTypes = new Dictionary<string, Type>();
        /// <summary>
        /// Dictionary of the known custom exceptions that dot net will allow to be serialized.
        /// </summary>
        private static Dictionary<string, Type> _knownTypes = new Dictionary<string, Type>();
        #endregion
        #region public static void Add(Type type)
        /// <summary>
        /// Each pension manager exception must add its type to this binding
        /// in order for serialization to function.
        /// </summary>
        /// <param name="type"></param>
        public static void Add(Type type)
        {
            // Entries are keyed by FullName alone. Adding the same name again replaces the entry
            // without throwing, and a null type throws before the dictionary is touched.
            _knownTypes[type.FullName] = type;
        }
        #endregion
        #region public override Type BindToType(string assemblyName, string typeName)
        /// <summary>
        /// App Domain calls this method to determine what assembly to deserialize a custome type into.
        /// </summary>
        /// <param name="assemblyName"></param>
        /// <param name="typeName"></param>
        /// <returns></returns>
        public override Type BindToType(string assemblyName, string typeName)
        {
            TraceFormat.Verbose("Attempting to bind for assembly=" + assemblyName + " and type=" + typeName, "ExSerialize");

            // assemblyName is ignored, and the match is an exact, case-sensitive comparison on the
            // full type name.
            if (_knownTypes.ContainsKey(typeName))
            {
                System.Type returnType = _knownTypes[typeName];
                TraceFormat.Verbose("Returning existing bound type [" + returnType.AssemblyQualifiedName + "].", "ExSerialize");
                return returnType;
            }

            TraceFormat.Verbose("No registered type found for bound type.", "ExSerialize");
            throw new SerializationException("The type '" + typeName + "' is not registered for deserialization.");
        }

        #endregion
    }

}
