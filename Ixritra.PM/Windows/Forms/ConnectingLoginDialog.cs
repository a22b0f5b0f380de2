/*
 * Runs a login against a service in a modal window. When shown, it first tests the credentials
 * handed to the constructor through the ICredentialsTester, and the user only gets to type a name
 * and password if they fail. Both paths meet in TryLogin, which hands the credentials to the
 * tester. On acceptance it records the login state, the credentials and the tester's proxy, and
 * sets DialogResult to OK. Work Offline sets the Offline state before closing, and OnFormClosing
 * turns every other close that did not log in into Cancelled, so LoginState tells the caller how
 * the dialog ended.
 */
namespace Ixritra.PM.Windows.Forms
{
    using System;
    using System.Drawing;
    using System.Net;
    using System.Windows.Forms;

    /// <summary>
    /// Logs in to a service. When shown it first tries the credentials it was given (the cached
    /// ones); if the service refuses them it asks for a user name and password, and on OK tests
    /// them through the tester, staying open with a message until they are accepted or the user
    /// cancels; an accepted login closes it with DialogResult.OK. A user name may carry its domain as DOMAIN\user.
    /// </summary>
    public class ConnectingLoginDialog : Form
    {
        private readonly Label _instructionsLabel = new Label();
        private readonly Label _usernameLabel = new Label();
        private readonly TextBox _usernameBox = new TextBox();
        private readonly Label _passwordLabel = new Label();
        private readonly TextBox _passwordBox = new TextBox();
        private readonly CheckBox _savePasswordBox = new CheckBox();
        private readonly Label _messageLabel = new Label();
        private readonly Button _okButton = new Button();
        private readonly Button _cancelButton = new Button();
        private readonly Button _workOfflineButton = new Button();

        /// <summary>
        /// The tester is the shared test state: TryLogin writes its Credentials before each test
        /// and reads its Proxy after a successful one.
        /// </summary>
        private ICredentialsTester _tester;
        /// <summary>
        /// These credentials are tried once, in OnShown; credentials typed by the user never
        /// replace this field.
        /// </summary>
        private ICredentials _credentials;
        private string _service;
        private LoginState _loginState;
        /// <summary>
        /// Set together with _validProxy only by a successful TryLogin, and never cleared by a
        /// later failed attempt.
        /// </summary>
        private ICredentials _validCredentials;
        private IWebProxy _validProxy;

        public ConnectingLoginDialog(IWin32Window owner, ICredentialsTester tester, ICredentials credentials, string service)
        {
            _tester = tester;
            _credentials = credentials;
            _service = service;
            // The tester is given the owner window, not this dialog, as its parent.
            _tester.ParentWindow = owner;

            Text = "Log in";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(360, 200);

            _instructionsLabel.Location = new Point(12, 12);
            _instructionsLabel.Size = new Size(336, 32);
            _usernameLabel.Text = "User name:";
            _usernameLabel.Location = new Point(12, 52);
            _usernameLabel.Size = new Size(90, 20);
            _usernameBox.Location = new Point(108, 50);
            _usernameBox.Size = new Size(240, 20);
            _passwordLabel.Text = "Password:";
            _passwordLabel.Location = new Point(12, 80);
            _passwordLabel.Size = new Size(90, 20);
            _passwordBox.Location = new Point(108, 78);
            _passwordBox.Size = new Size(240, 20);
            _passwordBox.UseSystemPasswordChar = true;
            _savePasswordBox.Text = "Save password";
            _savePasswordBox.Location = new Point(108, 104);
            _savePasswordBox.Size = new Size(240, 20);
            _messageLabel.Location = new Point(12, 130);
            _messageLabel.Size = new Size(336, 30);
            _messageLabel.ForeColor = Color.Firebrick;

            _okButton.Text = "OK";
            _okButton.Location = new Point(192, 166);
            _okButton.Click += new EventHandler(okButton_Click);
            _cancelButton.Text = "Cancel";
            _cancelButton.Location = new Point(273, 166);
            // Cancel closes the dialog through its DialogResult, but OK has none, so a refused
            // login leaves the dialog open and only the OK result set in TryLogin closes it.
            _cancelButton.DialogResult = DialogResult.Cancel;
            _workOfflineButton.Text = "Work Offline";
            _workOfflineButton.Location = new Point(12, 166);
            _workOfflineButton.Size = new Size(90, 23);
            _workOfflineButton.Click += new EventHandler(workOfflineButton_Click);

            Controls.AddRange(new Control[] { _instructionsLabel, _usernameLabel, _usernameBox, _passwordLabel, _passwordBox,
                _savePasswordBox, _messageLabel, _okButton, _cancelButton, _workOfflineButton });
            // Enter clicks OK and so runs the same credential test, while Escape acts as Cancel.
            AcceptButton = _okButton;
            CancelButton = _cancelButton;
        }

        public bool ShowWorkOfflineButton
        {
            get { return _workOfflineButton.Visible; }
            set { _workOfflineButton.Visible = value; }
        }

        public string Instructions
        {
            get { return _instructionsLabel.Text; }
            set { _instructionsLabel.Text = value; }
        }

        public bool ShowSavePassword
        {
            get { return _savePasswordBox.Visible; }
            set { _savePasswordBox.Visible = value; }
        }

        public string Username
        {
            get { return _usernameBox.Text; }
            set { _usernameBox.Text = value; }
        }

        public string Password
        {
            get { return _passwordBox.Text; }
            set { _passwordBox.Text = value; }
        }

        public bool SavePassword
        {
            get { return _savePasswordBox.Checked; }
            set { _savePasswordBox.Checked = value; }
        }

        public LoginState LoginState
        {
            get { return _loginState; }
        }

        /// <summary>
        /// The credentials the service accepted, once <see cref="LoginState"/> is Login.
        /// </summary>
        public ICredentials ValidCredentials
        {
            get { return _validCredentials; }
        }

        /// <summary>
        /// The proxy the accepted credentials went through, once <see cref="LoginState"/> is Login.
        /// </summary>
        public IWebProxy ValidProxy
        {
            get { return _validProxy; }
        }

        /// <summary>
        /// When the cached credentials pass, TryLogin has already set DialogResult to OK and
        /// base.OnShown is skipped, so Shown handlers do not run for a dialog the user never used.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            // first try the cached credentials, so the user is only asked when they are refused
            if (TryLogin(_credentials) != CredentialsState.ValidCredentials)
            {
                base.OnShown(e);
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Any close that came from neither a login nor Work Offline, such as Cancel, Escape or
            // the title bar button, is reported as Cancelled.
            if (_loginState != LoginState.Login && _loginState != LoginState.Offline)
            {
                _loginState = LoginState.Cancelled;
            }
            base.OnFormClosing(e);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            string user = Username;
            string domain = String.Empty;
            // Splits at the first backslash: CORP\ann gives domain CORP and user ann, a name
            // without a backslash keeps an empty domain, and a leading backslash gives an empty
            // domain too.
            int index = user.IndexOf('\\');
            if (index >= 0)
            {
                domain = user.Substring(0, index);
                user = user.Substring(index + 1);
            }
            CredentialsState state = TryLogin(new NetworkCredential(user, Password, domain));
            // Unknown means the test learned nothing about the credentials, so the message speaks
            // of the connection rather than of the user name.
            if (state == CredentialsState.Unknown)
            {
                _messageLabel.Text = LoginCommunicationExceptionReason.CantConnect + " to the " + _service + ".";
            }
            else if (state != CredentialsState.ValidCredentials)
            {
                // ProxyInvalid blames the proxy server; any other refusal names the service string
                // passed to the constructor.
                _messageLabel.Text = LoginCommunicationExceptionReason.LoginFailed + ": the " + (state == CredentialsState.ProxyInvalid ? "proxy server" : _service)
                    + " refused the user name or password.";
            }
        }

        private void workOfflineButton_Click(object sender, EventArgs e)
        {
            // The state must be set before Close, so that OnFormClosing sees Offline and does not
            // overwrite it with Cancelled.
            _loginState = LoginState.Offline;
            Close();
        }

        private CredentialsState TryLogin(ICredentials credentials)
        {
            // TestCredentials works with the tester's Credentials property, so that property is
            // assigned first.
            _tester.Credentials = credentials;
            CredentialsState state = _tester.TestCredentials();
            if (state == CredentialsState.ValidCredentials)
            {
                _loginState = LoginState.Login;
                _validCredentials = credentials;
                // The proxy is read from the tester as it stands after the successful test.
                _validProxy = _tester.Proxy;
                DialogResult = DialogResult.OK;
            }
            // On failure nothing is changed, so earlier accepted values and the open dialog stay
            // as they were; callers choose their message from the returned state.
            return state;
        }
    }
}
