/*
 * Runs ConnectingLoginDialog modally against a LoopbackService. The test expects the tester from
 * that service to refuse the password "wrong" and accept "secret" for the user "good".
 */
using System.Net;
using System.Windows.Forms;
using Ixritra.PM.Windows.Forms;
using Xunit;

// Forms on two test threads at once hang Mono's WinForms, so the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ixritra.Tests
{
    public class LoginDialogTests
    {
        [Fact]
        public void StaysOpenOnRefusedCredentialsAndLogsInWithGoodOnes()
        {
            using (LoopbackService server = new LoopbackService())
            using (ConnectingLoginDialog dialog = new ConnectingLoginDialog(null, server.CreateTester(), CredentialCache.DefaultCredentials, "service"))
            {
                LoginState afterRefusal = LoginState.Login;
                bool openAfterRefusal = false;
                // Shown fires inside ShowDialog, so both clicks run in the dialog's loop. After
                // the refused click the dialog must stay open in LoginNotAttempted. After the good
                // click it must end with OK, in the Login state, holding the accepted credentials.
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
