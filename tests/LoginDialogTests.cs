using System.Net;
using System.Windows.Forms;
using Ixritra.PM.Windows.Forms;
using Xunit;

namespace Ixritra.Tests
{
    public class LoginDialogTests
    {
        [Fact]
        public void StaysOpenOnRefusedCredentialsAndLogsInWithGoodOnes()
        {
            using (LoopbackService server = new LoopbackService())
            {
                IxritraWebServiceCredentialsTester tester = server.CreateTester();
                tester.InvalidWhenAnonymous = true;
                ConnectingLoginDialog dialog = new ConnectingLoginDialog(null, tester, CredentialCache.DefaultCredentials, "service");
                LoginState afterRefusal = LoginState.Login;
                bool openAfterRefusal = false;
                dialog.Shown += delegate
                {
                    dialog.Username = "good";
                    dialog.Password = "wrong";
                    ((IButtonControl)dialog.AcceptButton).PerformClick();
                    afterRefusal = dialog.LoginState;
                    openAfterRefusal = dialog.DialogResult == DialogResult.None;
                    dialog.Password = "secret";
                    ((IButtonControl)dialog.AcceptButton).PerformClick();
                    dialog.Close();
                };
                dialog.ShowDialog();

                Assert.Equal(LoginState.LoginNotAttempted, afterRefusal);
                Assert.True(openAfterRefusal);
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.Equal(LoginState.Login, dialog.LoginState);
                Assert.Equal("good", ((NetworkCredential)dialog.ValidCredentials).UserName);
            }
        }
    }
}
