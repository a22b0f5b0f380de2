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
        private readonly Label instructionsLabel = new Label();
        private readonly Label usernameLabel = new Label();
        private readonly TextBox usernameBox = new TextBox();
        private readonly Label passwordLabel = new Label();
        private readonly TextBox passwordBox = new TextBox();
        private readonly CheckBox savePasswordBox = new CheckBox();
        private readonly Label messageLabel = new Label();
        private readonly Button okButton = new Button();
        private readonly Button cancelButton = new Button();
        private readonly Button workOfflineButton = new Button();

        private ICredentialsTester _tester;
        private ICredentials _credentials;
        private string _service;
        private LoginState _loginState;
        private ICredentials _validCredentials;
        private IWebProxy _validProxy;

        public ConnectingLoginDialog(IWin32Window owner, ICredentialsTester tester, ICredentials credentials, string service)
        {
            _tester = tester;
            _credentials = credentials;
            _service = service;
            _tester.ParentWindow = owner;

            Text = "Log in";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(360, 200);

            instructionsLabel.Location = new Point(12, 12);
            instructionsLabel.Size = new Size(336, 32);
            usernameLabel.Text = "User name:";
            usernameLabel.Location = new Point(12, 52);
            usernameLabel.Size = new Size(90, 20);
            usernameBox.Location = new Point(108, 50);
            usernameBox.Size = new Size(240, 20);
            passwordLabel.Text = "Password:";
            passwordLabel.Location = new Point(12, 80);
            passwordLabel.Size = new Size(90, 20);
            passwordBox.Location = new Point(108, 78);
            passwordBox.Size = new Size(240, 20);
            passwordBox.UseSystemPasswordChar = true;
            savePasswordBox.Text = "Save password";
            savePasswordBox.Location = new Point(108, 104);
            savePasswordBox.Size = new Size(240, 20);
            messageLabel.Location = new Point(12, 130);
            messageLabel.Size = new Size(336, 30);
            messageLabel.ForeColor = Color.Firebrick;

            okButton.Text = "OK";
            okButton.Location = new Point(192, 166);
            okButton.Click += new EventHandler(okButton_Click);
            cancelButton.Text = "Cancel";
            cancelButton.Location = new Point(273, 166);
            cancelButton.DialogResult = DialogResult.Cancel;
            workOfflineButton.Text = "Work Offline";
            workOfflineButton.Location = new Point(12, 166);
            workOfflineButton.Size = new Size(90, 23);
            workOfflineButton.Click += new EventHandler(workOfflineButton_Click);

            Controls.AddRange(new Control[] { instructionsLabel, usernameLabel, usernameBox, passwordLabel, passwordBox,
                savePasswordBox, messageLabel, okButton, cancelButton, workOfflineButton });
            AcceptButton = okButton;
            CancelButton = cancelButton;
        }

        public bool ShowWorkOfflineButton
        {
            get { return workOfflineButton.Visible; }
            set { workOfflineButton.Visible = value; }
        }

        public string Instructions
        {
            get { return instructionsLabel.Text; }
            set { instructionsLabel.Text = value; }
        }

        public bool ShowSavePassword
        {
            get { return savePasswordBox.Visible; }
            set { savePasswordBox.Visible = value; }
        }

        public string Username
        {
            get { return usernameBox.Text; }
            set { usernameBox.Text = value; }
        }

        public string Password
        {
            get { return passwordBox.Text; }
            set { passwordBox.Text = value; }
        }

        public bool SavePassword
        {
            get { return savePasswordBox.Checked; }
            set { savePasswordBox.Checked = value; }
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
            int index = user.IndexOf('\\');
            if (index >= 0)
            {
                domain = user.Substring(0, index);
                user = user.Substring(index + 1);
            }
            CredentialsState state = TryLogin(new NetworkCredential(user, Password, domain));
            if (state == CredentialsState.Unknown)
            {
                messageLabel.Text = LoginCommunicationExceptionReason.CantConnect + " to the " + _service + ".";
            }
            else if (state != CredentialsState.ValidCredentials)
            {
                messageLabel.Text = LoginCommunicationExceptionReason.LoginFailed + ": the " + (state == CredentialsState.ProxyInvalid ? "proxy server" : _service)
                    + " refused the user name or password.";
            }
        }

        private void workOfflineButton_Click(object sender, EventArgs e)
        {
            _loginState = LoginState.Offline;
            Close();
        }

        private CredentialsState TryLogin(ICredentials credentials)
        {
            _tester.Credentials = credentials;
            CredentialsState state = _tester.TestCredentials();
            if (state == CredentialsState.ValidCredentials)
            {
                _loginState = LoginState.Login;
                _validCredentials = credentials;
                _validProxy = _tester.Proxy;
                DialogResult = DialogResult.OK;
            }
            return state;
        }
    }
}
