/*
 * xUnit tests that drive Form1 against the local AuthServer. A static constructor starts the
 * server once for all tests and routes WebRequest traffic to it as a proxy. Each test then fills
 * the form's controls by name and presses the login button.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MileLio
{
    public class AuthorizerTests
    {
        static AuthorizerTests()
        {
            string accounts = Path.GetTempFileName();
            // The single account is anna/secret, and its third field becomes the status text that
            // KnownAccountShowsSubscriptionStatus expects.
            File.WriteAllText(accounts, "anna secret Subscription active until 2027-12-31\n");
            // Port 0 lets the OS choose a free port, which LocalEndpoint reports once Start has
            // run.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // A background thread keeps the endless Serve loop from holding the test process open.
            new Thread(() => AuthServer.Serve(listener, accounts)) { IsBackground = true }.Start();
            // Only requests sent through WebRequest with the default proxy reach the stub server.
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
        }

        private static Form1 SignIn(string login, string password, bool save)
        {
            Form1 form = new Form1();
            form.Show();
            form.Controls["textBoxLogin"].Text = login;
            form.Controls["textBoxPassword"].Text = password;
            ((CheckBox)form.Controls["checkBoxSave"]).Checked = save;
            ((Button)form.Controls["buttonLogin"]).PerformClick();
            return form;
        }

        [Fact]
        public void SecondCopyIsSeenAsRunning()
        {
            // A fresh GUID gives each run its own lock file. The first call keeps its stream open
            // with FileShare.None, so the second open in the same process throws IOException and
            // reports a running copy.
            string name = "CDAuthorizerTest" + Guid.NewGuid();
            Assert.False(RunOnlyOne.ChekRunProgramm(name));
            Assert.True(RunOnlyOne.ChekRunProgramm(name));
        }

        [Fact]
        public void KnownAccountShowsSubscriptionStatus()
        {
            Assert.Equal("Subscription active until 2027-12-31", SignIn("anna", "secret", false).Controls["labelStatus"].Text);
        }

        [Fact]
        public void WrongPasswordShowsFailure()
        {
            Assert.Equal("Authorization failed", SignIn("anna", "wrong", false).Controls["labelStatus"].Text);
        }

        [Fact]
        public void SavedLoginAndPasswordFillNextStart()
        {
            SignIn("anna", "secret", true);
            Form1 next = new Form1();
            next.Show();
            // Show has already raised Load, which read the file. Deleting it before the asserts
            // means a failing assert still leaves no saved credentials behind.
            File.Delete(Application.StartupPath + "\\authorizer.cfg");
            Assert.Equal("anna", next.Controls["textBoxLogin"].Text);
            Assert.Equal("secret", next.Controls["textBoxPassword"].Text);
            Assert.True(((CheckBox)next.Controls["checkBoxSave"]).Checked);
        }
    }
}
