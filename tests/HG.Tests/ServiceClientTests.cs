/*
 * A fixture shared by the test class starts HGServer on a free loopback port. It makes that server
 * the process-wide default proxy, so every WebRequest without a proxy of its own reaches it,
 * whatever the host. Requests under the two HTTPS prefixes are recreated as plain HTTP and their
 * paths recorded. The tests register users by form post, call the program's ServiceClient and
 * compare the status codes it returns.
 */
extern alias stub;

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.Net.Sockets;
using Belnonor;
using Xunit;

namespace HG.Tests
{
    /// <summary>
    /// Starts the stand-in for the vendor's web service on a free loopback port and sends the
    /// program's host names to it through the proxy setting.
    /// </summary>
    public class StandInFixture : IDisposable
    {
        private readonly stub::HGService.HGServer _server;

        public StandInFixture()
        {
            Port = FreePort();
            // The server constructor reads HGService.settings from this folder, so the file must
            // be in the test output or construction fails.
            _server = new stub::HGService.HGServer(Port, AppDomain.CurrentDomain.BaseDirectory);
            _server.Start();
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + Port);
            // The password calls go over HTTPS: they are noted and passed on as plain HTTP.
            WebRequest.RegisterPrefix("https://service.example/", new PlainCreator());
            // WebRequest.Create uses PlainCreator for any URI beginning with these prefixes
            // instead of the built-in HTTPS handler.
            WebRequest.RegisterPrefix("https://www.service.example/", new PlainCreator());
        }

        public int Port { get; private set; }

        /// <summary>
        /// This is static because PlainCreator holds no fixture reference. Entries build up over
        /// all tests and are never cleared, so tests only check that a path is contained.
        /// </summary>
        public static readonly HashSet<string> SentOverHttps = new HashSet<string>();

        private class PlainCreator : IWebRequestCreate
        {
            public WebRequest Create(Uri uri)
            {
                SentOverHttps.Add(uri.AbsolutePath);
                // UriBuilder keeps the port of an https URI, 443, after the scheme changes, so
                // Port is set to 80. The request then leaves as plain HTTP through the default
                // proxy.
                return WebRequest.Create(new UriBuilder(uri) { Scheme = "http", Port = 80 }.Uri);
            }
        }

        public static int FreePort()
        {
            // Port 0 lets the system choose a free port; the probe is stopped so that port can be
            // bound again.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>
        /// Registers a user the way the registration form posts it.
        /// </summary>
        public void Register(string email, string password)
        {
            using (var client = new WebClient())
            {
                // No subscribe field is sent, so the server's TryParse leaves the subscription at
                // 0. A repeated address gets 201, a 2xx code, so UploadValues does not throw; each
                // test therefore uses its own address, as users persist for the fixture's life.
                client.UploadValues("http://www.service.example/bsadmin/HG/registeruserHG_12.php", new NameValueCollection
                {
                    { "fn", "Ana" }, { "ln", "Silva" }, { "email", email }, { "p", password }, { "languageID", "PT" }
                });
            }
        }

        public void Dispose()
        {
            _server.Dispose();
        }
    }

    /// <summary>
    /// The account jobs through the program's own ServiceClient and BsWebClient.
    /// </summary>
    public class ServiceClientTests : IClassFixture<StandInFixture>
    {
        private readonly StandInFixture _service;
        /// <summary>
        /// xUnit builds a new test-class instance for each test, so every test gets a fresh
        /// ServiceClient while sharing the one fixture.
        /// </summary>
        private readonly ServiceClient _client = new ServiceClient();

        public ServiceClientTests(StandInFixture service)
        {
            _service = service;
        }

        [Fact]
        public void LoginSucceedsOnlyWithTheRegisteredPassword()
        {
            _service.Register("login@example.com", "secret");

            Assert.Equal(200, _client.Login("login@example.com", "secret"));
            Assert.Equal(401, _client.Login("login@example.com", "wrong"));
            // An unknown address also gives 401, as the server checks for the user and the
            // password together.
            Assert.Equal(401, _client.Login("nobody@example.com", "secret"));
            Assert.Contains("/bsadmin/HG/verifyCredentials_12.php", StandInFixture.SentOverHttps);
        }

        [Fact]
        public void ChangePasswordNeedsTheOldPassword()
        {
            _service.Register("password@example.com", "old");

            // A wrong old password leaves the stored one unchanged, so the following change with
            // the right old password succeeds.
            Assert.Equal(401, _client.ChangePassword("password@example.com", "wrong", "new"));
            Assert.Equal(200, _client.ChangePassword("password@example.com", "old", "new"));
            Assert.Equal(200, _client.Login("password@example.com", "new"));
            Assert.Contains("/bsadmin/HG/changepassword_12.php", StandInFixture.SentOverHttps);
        }

        [Fact]
        public void UpdateProfileIsAcceptedForAKnownUser()
        {
            _service.Register("profile@example.com", "secret");

            Assert.Equal(200, _client.UpdateProfile("profile@example.com", "Maria", "Souza"));
            // An address that was never registered has no user on the server, which answers 404.
            Assert.Equal(404, _client.UpdateProfile("unknown@example.com", "Maria", "Souza"));
        }

        [Fact]
        public void TechSupportMessageIsAccepted()
        {
            Assert.Equal(200, _client.PostSuportetecnico("Ana Silva", "ana@example.com", "The left ear does not play."));
            // The address fails the server's e-mail check, so the message is refused with 400.
            Assert.Equal(400, _client.PostSuportetecnico("Ana Silva", "ana@", "The left ear does not play."));
        }

        [Fact]
        public void NoServiceIsReportedAsUnavailable()
        {
            var proxy = WebRequest.DefaultWebProxy;
            // Nothing listens on a freshly probed port, so the connection fails, and ServiceClient
            // must report that as 503.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + StandInFixture.FreePort());
            try
            {
                Assert.Equal(503, _client.Login("login@example.com", "secret"));
            }
            finally
            {
                // The proxy is process-wide, so it is restored even when the assert fails, or
                // later tests would lose the server.
                WebRequest.DefaultWebProxy = proxy;
            }
        }
    }
}
