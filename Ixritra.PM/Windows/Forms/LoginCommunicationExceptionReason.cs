/*
 * Reason strings that separate a failed login, a failed connection and an unknown cause.
 */
namespace Ixritra.PM.Windows.Forms
{
    public struct LoginCommunicationExceptionReason
    {
        public const string LoginFailed = "Login failed";
        public const string CantConnect = "Can't connect";
        public const string Unknown = "Unknown";
    }
}
