/*
 * Declares a contract for testing credentials and a proxy under a parent window, with the outcome
 * reported as a CredentialsState.
 */
namespace Ixritra.PM.Windows.Forms
{
    using System.Windows.Forms;
    using System.Net;

    /// <summary>
    /// Unknown is zero, the default value.
    /// </summary>
    public enum CredentialsState
    {
        Unknown,
        ValidCredentials,
        ServiceInvalid,
        ProxyInvalid,
    }

    public interface ICredentialsTester
    {
        IWin32Window ParentWindow { get; set; }
        ICredentials Credentials { get; set; }
        IWebProxy Proxy { get; set; }
        CredentialsState TestCredentials();
    }
}
