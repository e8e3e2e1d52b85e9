/*
 * Runs the mail page's connection test against a real SMTP server. Python's aiosmtpd is started on
 * a free loopback port and delivers into a mailbox folder in temp. The test waits until the port
 * accepts connections, sends one mail through ConnectionTest, and reads the mailbox's "new" folder
 * back. The second test calls the same helper with nothing listening.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using SYLAREL.Net;
using Xunit;

namespace Tests.Settings
{
    /// <summary>
    /// The mail page's connection test, as EmailSetting's button runs it: against the local mail
    /// server it sends the test mail; against a closed port it throws, which the page reports.
    /// </summary>
    public class MailTestTests
    {
        [Fact]
        public void TheTestMailReachesTheLocalMailServer()
        {
            int port = FreePort();
            string box = Path.Combine(Path.GetTempPath(), "priterex-mail-" + Guid.NewGuid().ToString("N"));
            // With UseShellExecute off, python3 is started directly, so Kill in finally stops the
            // server itself.
            Process server = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-m aiosmtpd -n -l 127.0.0.1:" + port + " -c aiosmtpd.handlers.Mailbox " + box) { UseShellExecute = false });
            try
            {
                // Polls up to 100 times at 100 ms, about ten seconds; if the server never listens,
                // the loop just ends and ConnectionTest fails.
                for (int i = 0; i < 100 && !Listens(port); i++) Thread.Sleep(100);
                Assert.True(ConnectionTest(port));
                string[] mails = Directory.GetFiles(Path.Combine(box, "new"));
                Assert.Single(mails);
                string mail = File.ReadAllText(mails[0]);
                Assert.Contains("To: admin@localhost", mail);
                Assert.Contains("Subject: ConnectionTest", mail);
            }
            finally
            {
                server.Kill();
                // The server is waited out before its mailbox folder is deleted; the delete is
                // guarded because the folder may never have been created.
                server.WaitForExit();
                if (Directory.Exists(box)) Directory.Delete(box, true);
            }
        }

        [Fact]
        public void TheTestFailsAgainstAClosedPort()
        {
            // FreePort released the port and nothing binds it, so the connect is refused; any
            // exception type passes.
            Assert.ThrowsAny<Exception>(() => ConnectionTest(FreePort()));
        }

        private static bool ConnectionTest(int port)
        {
            Mail mail = new Mail { SmtpServerAddress = "127.0.0.1", SmtpServerPort = port, SmtpServerUserName = "admin@localhost", SmtpServerPassword = "" };
            mail.ConnectServer();
            return mail.SendMail("123@test.com", "admin@localhost", "ConnectionTest", "Test Message");
        }

        private static int FreePort()
        {
            // Port 0 lets the OS choose an unused loopback port, which Stop frees again for the
            // server.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static bool Listens(int port)
        {
            try { using (new TcpClient("127.0.0.1", port)) return true; }
            catch (SocketException) { return false; }
        }
    }
}
