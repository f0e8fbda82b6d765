/*
 * Tests two remote-call paths over loopback. OrganizationClient's SOAP account calls go to an
 * OrganizationService host built from a JSON user file. RestFulCallService's signed GET and POST
 * go to a PlatformApi host that knows one auth id and its key. ServerCalls supplies a free port
 * and reads the ret code from a JSON reply. Each test saves the static System_Config value it
 * changes and restores it in finally, because those settings are shared by all tests.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using BrataTix.Common.Model;
using BrataTix.Common.OrganizationModel;
using BrataTix.Common.RestFulAPI;
using BrataTix.Common.StaticObj;
using BrataTix.Stubs.OrganizationService;
using BrataTix.Stubs.PlatformApi;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;
using static BrataTix.Tests.ServerCalls;

namespace BrataTix.Tests
{
    internal static class ServerCalls
    {
        internal static int FreePort()
        {
            // Port 0 lets the system pick an unused port. Stopping the listener frees it again for
            // the host, though something else could take it in between.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        internal static int Ret(string json)
        {
            // This throws if the text is not a JSON object or if ret is missing or not a number.
            return (int)JObject.Parse(json)["ret"];
        }
    }

    /// <summary>The account SOAP calls, through the organization stand-in on a free loopback port.</summary>
    public class OrganizationClientTests
    {
        [Fact]
        public void RegisterLogInChangePasswordAndGetApps()
        {
            string users = Path.GetTempFileName();
            // The file holds one user, web id 7, with a single app; the user registered below has
            // no apps.
            File.WriteAllText(users, "[{\"WebID\":\"7\",\"UserCode\":\"t7\",\"PassWord\":\"p\",\"Apps\":[{\"AppID\":\"a1\",\"Name\":\"数学\",\"IsExe\":true}]}]");
            int port = FreePort();
            string address = System_Config.OrganizationService;
            using (new OrganizationService(users).Open(port))
            {
                try
                {
                    System_Config.OrganizationService = "http://127.0.0.1:" + port + "/OrganizationService.asmx";
                    var client = new OrganizationClient();
                    // An empty string means success; registering the same user name a second time
                    // returns a non-empty error text.
                    Assert.Equal("", client.RegisterUser("anna", "pw1", "Anna B", "123", "a@b.c", 1));
                    Assert.NotEqual("", client.RegisterUser("anna", "x", "Other", "", "", 0));

                    var login = JObject.Parse(client.GetLoginResult(null, "anna", "pw1"));
                    Assert.Equal(0, (int)login["ret"]);
                    Assert.Equal("Anna B", (string)login["RealName"]);
                    // A wrong password gives ret 3.
                    Assert.Equal(3, Ret(client.GetLoginResult(null, "anna", "pw2")));

                    // EditPassWord needs the old password, UpdatePassWord does not.
                    Assert.NotEqual("", client.EditPassWord("anna", "wrong", "pw2"));
                    Assert.Equal("", client.EditPassWord("anna", "pw1", "pw2"));
                    Assert.Equal(0, Ret(client.GetLoginResult(null, "anna", "pw2")));
                    // UpdatePassWord succeeds with an empty old password, after which only pw3
                    // logs in.
                    Assert.Equal("", client.UpdatePassWord("anna", "", "pw3"));
                    Assert.Equal(3, Ret(client.GetLoginResult(null, "anna", "pw2")));
                    Assert.Equal(0, Ret(client.GetLoginResult(null, "anna", "pw3")));

                    var apps = JsonConvert.DeserializeObject<List<App>>(client.GetAppJsonResult("7"));
                    Assert.Equal("数学", apps.Single().Name);
                    // The new user's web id has no apps, so the result is an empty JSON array.
                    Assert.Equal("[]", client.GetAppJsonResult((string)login["WebID"]));
                }
                finally
                {
                    System_Config.OrganizationService = address;
                    File.Delete(users);
                }
            }
        }
    }

    /// <summary>Signed REST calls, through the platform stand-in on a free loopback port.</summary>
    public class RestFulCallServiceTests
    {
        /// <summary>
        /// The values hold a space, a slash, a plus sign and non-ASCII text, so encoding and
        /// signing must agree on both ends.
        /// </summary>
        private static readonly Dictionary<string, string> Args = new Dictionary<string, string> { { "user", "anna b" }, { "grade", "数学 3/4+" } };

        [Fact]
        public void SignedGetAndPostAreAcceptedAndAWrongKeyGetsRet3()
        {
            int port = FreePort();
            // The host accepts only this auth id and key; the auth id comes from the program
            // config, as SettingsTests checks.
            var server = new PlatformApi(port, new Dictionary<string, string> { { "test-auth-id", "key+1" } });
            server.Start();
            string key = System_Config.AuthKey;
            try
            {
                System_Config.AuthKey = "key+1";
                string url = "http://127.0.0.1:" + port + "/windows/users/user.json";
                var get = JObject.Parse(RestFulCallService.Get(url, Args));
                Assert.Equal(0, (int)get["ret"]);
                // The host echoes the parameters under data, so each value must survive the round
                // trip unchanged.
                Assert.Equal("数学 3/4+", (string)get["data"]["grade"]);
                var post = JObject.Parse(RestFulCallService.Post(url, Args));
                Assert.Equal(0, (int)post["ret"]);
                Assert.Equal("anna b", (string)post["data"]["user"]);

                // Signing with a different key makes the host answer ret 3.
                System_Config.AuthKey = "other";
                Assert.Equal(3, Ret(RestFulCallService.Get(url, Args)));
                Assert.Equal(3, Ret(RestFulCallService.Post(url, Args)));
            }
            finally
            {
                System_Config.AuthKey = key;
                server.Stop();
            }
        }

        [Fact]
        public void MissingCredentialsOrServerGiveTheFixedErrors()
        {
            string url = "http://127.0.0.1:" + FreePort() + "/windows/users/user.json";
            string key = System_Config.AuthKey;
            try
            {
                // Nothing listens at url, so a call that went out would give -52.
                System_Config.AuthKey = "";
                // An empty key gives -9 before any request is sent, as the comment above explains.
                Assert.Equal(-9, Ret(RestFulCallService.Get(url, Args)));
                Assert.Equal(-9, Ret(RestFulCallService.Post(url, Args)));
                // No ICloudAuthId is configured.
                Assert.Equal(-1, Ret(RestFulCallService.GetPlatform(url, Args)));

                System_Config.AuthKey = "key";
                // With a key set, the request is sent, and the failed connection comes back as
                // -52.
                Assert.Equal(-52, Ret(RestFulCallService.Get(url, Args)));
                Assert.Equal(-52, Ret(RestFulCallService.Post(url, Args)));
            }
            finally
            {
                System_Config.AuthKey = key;
            }
        }
    }
}
