/*
 * Tests of the Login dialog against users added with UserTests.AddUser. They type into the named
 * text boxes and click the login button, and they save, use and delete a credentials file for
 * AutoLogin. MessageBoxes.Closed closes the message boxes raised along the way, and their texts
 * are compared.
 */
using System.IO;
using System.Windows.Forms;
using ManagedTWinData;
using MCommonUI;
using Xunit;

public class LoginTests
{
    static void Type(Login login, string user, string password)
    {
        login.Controls["textBoxUsername"].Text = user;
        login.Controls["textBoxPassword"].Text = password;
        ((Button)login.Controls["buttonLogin"]).PerformClick();
    }

    [Fact]
    public void TheLoginButtonChecksNamePasswordAndAccessLevel()
    {
        TestDb.Create();
        UserTests.AddUser("ann", "secret", Login.AccessStdUser);
        UserTests.AddUser("rita", "reader", Login.AccessReadOnly);
        Login login = new Login { RequiredAccessLevel = Login.AccessStdUser };
        var messages = new System.Collections.Generic.List<string>();
        // The attempts run after Shown through BeginInvoke because ShowDialog blocks until the
        // dialog closes, and the last, correct login closes it with OK.
        login.Shown += (sender, e) => login.BeginInvoke((MethodInvoker)(() =>
        {
            messages.AddRange(MessageBoxes.Closed(() => Type(login, "ann", "wrong")));
            // A right password for a user whose access level is below RequiredAccessLevel is
            // refused with the privileges message, not the password one.
            messages.AddRange(MessageBoxes.Closed(() => Type(login, "rita", "reader")));
            Type(login, "ann", "secret");
        }));

        Assert.Equal(DialogResult.OK, login.ShowDialog());
        Assert.Equal(new[] { "Invalid user name or password.", "You do not have sufficient privileges to use this program." }, messages.ToArray());
        Assert.Equal("Ann Lee", login.CurrentUser.ToString());
        login.Dispose();
        MTWinDBBO.Destroy();
    }

    [Fact]
    public void RemembersALoginUntilItNoLongerMatches()
    {
        TestDb.Create();
        MUserBE ann = UserTests.AddUser("ann", "secret", Login.AccessAdmin);
        Login.SaveCredentials(ann, "tests.cred");
        Assert.True(new Login().AutoLogin("tests.cred"));

        // After the password changes in the database, the saved credentials no longer match, so
        // AutoLogin fails and shows the invalid-login message once.
        ann.Password = "changed";
        new MUserBO().UpdateUser(ann);
        Assert.Equal(new[] { "Invalid user name or password." }, MessageBoxes.Closed(() => Assert.False(new Login().AutoLogin("tests.cred"))).ToArray());
        // A second try also fails, but without any message box.
        Assert.Empty(MessageBoxes.Closed(() => Assert.False(new Login().AutoLogin("tests.cred"))));

        Login.SaveCredentials(ann, "tests.cred");
        // DeleteCredentials removes freshly saved credentials, so AutoLogin fails even though they
        // would still match.
        Login.DeleteCredentials("tests.cred");
        Assert.False(new Login().AutoLogin("tests.cred"));
        MTWinDBBO.Destroy();
    }
}
