/*
 * String constants for an exception XML vocabulary: one namespace URN plus the element names
 * Exception, Name, Message and Object.
 */
namespace Ixritra.PM.Web.Services
{
    public struct WebServiceExceptionXmlElement
    {
        public const string Namespace = "urn:schemas-ixritra-com:performance-management:exceptions";

        public const string Exception = "Exception";
        public const string Name = "Name";
        public const string Message = "Message";
        public const string Object = "Object";
    }
}
