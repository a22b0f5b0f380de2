namespace Ixritra.PM.Windows.Forms
{
    /// <summary>
    /// Specifies the state of the Performance Management login process.
    /// </summary>
    public enum LoginState
    {
        /// <summary>
        /// No login has been attempted yet.
        /// </summary>
        LoginNotAttempted,
        /// <summary>
        /// The user has cancelled the login process.
        /// </summary>
        Cancelled,
        /// <summary>
        /// The user has requested support for offline use,
        /// and Performance Management does in fact support
        /// offline use.
        /// </summary>
        Offline,
        /// <summary>
        /// The user has created an online connection to
        /// Performance Management.
        /// </summary>
        Login,
    }
}
