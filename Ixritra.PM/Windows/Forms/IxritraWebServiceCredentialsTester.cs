namespace Ixritra.PM.Windows.Forms
{
    using System;
    using System.Net;
    using System.Web.Services.Protocols;
    using System.Windows.Forms;
    using Ixritra.PM.Diagnostics;

    /// <summary>
    /// Tests credentials against an Ixritra web service: sets the credentials and the proxy on the
    /// service, calls one of its methods through the callback and reads the outcome.
    /// </summary>
    public class IxritraWebServiceCredentialsTester : ICredentialsTester
    {
        /// <summary>
        /// A web method that needs the credentials and answers the name of the user they log in.
        /// </summary>
        public delegate string TestCredentialsCallback();

        private SoapHttpClientProtocol _service;
        private TestCredentialsCallback _callback;
        private string _traceCategory;

        public IxritraWebServiceCredentialsTester(SoapHttpClientProtocol service, TestCredentialsCallback callback, string traceCategory)
        {
            _service = service;
            _callback = callback;
            _traceCategory = traceCategory;
        }

        /// <summary>
        /// When true, a service that answers without knowing the user (an empty user name, as an
        /// anonymous server does) counts as refusing the credentials.
        /// </summary>
        public bool InvalidWhenAnonymous { get; set; }

        public IWin32Window ParentWindow { get; set; }
        public ICredentials Credentials { get; set; }
        public IWebProxy Proxy { get; set; }

        public CredentialsState TestCredentials()
        {
            _service.Credentials = Credentials;
            _service.Proxy = Proxy;
            try
            {
                string user = _callback();
                TraceFormat.Info("The service " + _service.Url + " accepted the credentials of [" + user + "]", _traceCategory);
                if (InvalidWhenAnonymous && String.IsNullOrEmpty(user))
                {
                    return CredentialsState.ServiceInvalid;
                }
                return CredentialsState.ValidCredentials;
            }
            catch (Exception ex)
            {
                TraceFormat.Info("Testing the credentials on " + _service.Url + " failed: " + ex.Message, _traceCategory);
                HttpWebResponse response = (ex is WebException) ? ((WebException)ex).Response as HttpWebResponse : null;
                if (response != null && response.StatusCode == HttpStatusCode.Unauthorized)
                {
                    return CredentialsState.ServiceInvalid;
                }
                if (response != null && response.StatusCode == HttpStatusCode.ProxyAuthenticationRequired)
                {
                    return CredentialsState.ProxyInvalid;
                }
                // no connection, or an answer that says nothing about the credentials
                return CredentialsState.Unknown;
            }
        }
    }
}
