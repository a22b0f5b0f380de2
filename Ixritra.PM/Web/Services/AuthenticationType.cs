/*
 * Lists authentication modes; Unknown comes first, so it is the default value.
 */
namespace Ixritra.PM.Web.Services
{
    public enum AuthenticationType
    {
        Unknown,
        Anonymous,
        Integrated,
        Basic,
        CAS
    }
}
