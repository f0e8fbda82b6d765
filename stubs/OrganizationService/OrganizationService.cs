// Stand-in for the organization account SOAP service (OrganizationService.asmx) that
// BrataTix.Common.OrganizationModel.OrganizationClient calls through the contract
// BrataTix.Common.OrganizationServer.OrganizationServiceSoap (SOAP 1.1, BasicHttpBinding).
// Usage: OrganizationService.exe [port, default 8731] [users file]
// It serves http://127.0.0.1:PORT/OrganizationService.asmx. Users live in memory; when a users
// file is named they are read from it at start and written back after each change. The file is a
// JSON array of users: {"WebID","UserCode","PassWord","TruthName","Gender","Email","Telephone",
// "Apps":[ BrataTix.Common.Model.App ... ]}; a user's app list is the "Apps" of that file.
// Replies:
//   OrganizationRegister, EditPassWord, UpdatePassWord: "" when done, else the reason it failed.
//   OrganizationLogin: {"ret":0,"WebID":...,"UserName":user code,"RealName":...} or {"ret":3,"msg":...}.
//   GetAppOrder(userID = WebID): JSON array of that user's apps (fields of Model.App), "[]" if none.
// The SOAP header (HQSoapHeader) and the organization key are not read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using BrataTix.Common.Model;
using BrataTix.Common.OrganizationServer;
using Newtonsoft.Json;

namespace BrataTix.Stubs.OrganizationService
{
    public class OrganizationUser
    {
        public string WebID { get; set; }
        public string UserCode { get; set; }
        public string PassWord { get; set; }
        public string TruthName { get; set; }
        public string Gender { get; set; }
        public string Email { get; set; }
        public string Telephone { get; set; }
        public List<App> Apps { get; set; }
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class OrganizationService : OrganizationServiceSoap
    {
        private readonly string usersFile;
        private readonly List<OrganizationUser> users = new List<OrganizationUser>();

        public OrganizationService(string usersFile)
        {
            this.usersFile = usersFile;
            if (usersFile != null && File.Exists(usersFile))
                users = JsonConvert.DeserializeObject<List<OrganizationUser>>(File.ReadAllText(usersFile));
        }

        /// <summary>Hosts this service at http://127.0.0.1:PORT/OrganizationService.asmx.</summary>
        public ServiceHost Open(int port)
        {
            var host = new ServiceHost(this, new Uri("http://127.0.0.1:" + port + "/OrganizationService.asmx"));
            host.AddServiceEndpoint(typeof(OrganizationServiceSoap), new BasicHttpBinding(), "");
            // Under Mono, opening a host leaves a completed TransactionScope as the opening thread's
            // ambient transaction, which breaks later database work on that thread; so it opens on
            // a thread of its own.
            Task.Factory.StartNew(host.Open, TaskCreationOptions.LongRunning).Wait();
            return host;
        }

        private OrganizationUser Find(string userCode)
        {
            return users.FirstOrDefault(u => u.UserCode == userCode);
        }

        private void Save()
        {
            if (usersFile != null)
                File.WriteAllText(usersFile, JsonConvert.SerializeObject(users, Formatting.Indented));
        }

        public OrganizationRegisterResponse OrganizationRegister(OrganizationRegisterRequest request)
        {
            var result = new OrganizationRegisterResponse { OrganizationRegisterResult = "" };
            if (string.IsNullOrEmpty(request.userCode) || string.IsNullOrEmpty(request.passWord))
                result.OrganizationRegisterResult = "用户编号和密码不能为空";
            else if (Find(request.userCode) != null)
                result.OrganizationRegisterResult = "用户编号已存在";
            else
            {
                users.Add(new OrganizationUser
                {
                    WebID = Guid.NewGuid().ToString("N"), UserCode = request.userCode, PassWord = request.passWord,
                    TruthName = request.truthName, Gender = request.gender, Email = request.email,
                    Telephone = request.telephone, Apps = new List<App>()
                });
                Save();
            }
            return result;
        }

        public OrganizationLoginResponse OrganizationLogin(OrganizationLoginRequest request)
        {
            var user = Find(request.userCode);
            object reply = user == null || user.PassWord != request.passWord
                ? (object)new { ret = 3, msg = "账号或密码不匹配" }
                : new { ret = 0, user.WebID, UserName = user.UserCode, RealName = user.TruthName };
            return new OrganizationLoginResponse { OrganizationLoginResult = JsonConvert.SerializeObject(reply) };
        }

        public EditPassWordResponse EditPassWord(EditPassWordRequest request)
        {
            var user = Find(request.userCode);
            return new EditPassWordResponse
            {
                EditPassWordResult = user == null || user.PassWord != request.oldPassWord
                    ? "原密码错误" : SetPassWord(user, request.newPassWord)
            };
        }

        public UpdatePassWordResponse UpdatePassWord(UpdatePassWordRequest request)
        {
            var user = Find(request.userCode);
            return new UpdatePassWordResponse
            {
                UpdatePassWordResult = user == null ? "用户不存在" : SetPassWord(user, request.newPassWord)
            };
        }

        private string SetPassWord(OrganizationUser user, string newPassWord)
        {
            if (string.IsNullOrEmpty(newPassWord))
                return "新密码不能为空";
            user.PassWord = newPassWord;
            Save();
            return "";
        }

        public GetAppOrderResponse GetAppOrder(GetAppOrderRequest request)
        {
            var user = users.FirstOrDefault(u => u.WebID == request.userID);
            return new GetAppOrderResponse
            {
                GetAppOrderResult = JsonConvert.SerializeObject(user == null || user.Apps == null ? new List<App>() : user.Apps)
            };
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8731;
            var service = new OrganizationService(args.Length > 1 ? args[1] : null);
            using (var host = service.Open(port))
            {
                Console.WriteLine("OrganizationService stand-in at " + host.BaseAddresses[0]);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
