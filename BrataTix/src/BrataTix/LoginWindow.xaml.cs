/*
 * Runs the login dialog. The constructor fills the user box from the saved login records and shows
 * the last user. If that user chose auto login, a login starts after the first render. Login
 * checks the entered code and password and asks the organization service. It turns the JSON reply
 * into an HQ_User, then stores the user in StaticVariables, saves the login record and publishes
 * LoginSuccessEvent. Finally it sets DialogResult to true, which closes the dialog so App shows
 * the shell. Any failure writes a message to txtMessage and leaves the dialog open.
 */
using BrataTix.Common.BLL;
using BrataTix.Common.EcpServices;
using BrataTix.Common.Events;
using BrataTix.Common.Model;
using BrataTix.Common.OrganizationModel;
using BrataTix.Common.StaticObj;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Windows;
using System.Windows.Controls;

namespace BrataTix
{
    /// <summary>
    /// Login by user code and password against the organization service, with the remembered
    /// logins of the local database (remember password, auto login, last user).
    /// </summary>
    public partial class LoginWindow : Window
    {
        public LoginWindow()
        {
            InitializeComponent();
            cbUserCode.ItemsSource = BLL_HQ_User.GetLoginRecord();
            HQ_User last = BLL_HQ_User.GetLastLoginInfo();
            // A null UserName means there is no stored last login, so the boxes stay empty and no
            // auto login is scheduled.
            if (last.UserName != null)
            {
                ShowUser(last);
                // The login waits for ContentRendered because WPF lets DialogResult be set only
                // once ShowDialog is running; setting it in the constructor would throw.
                if (last.IsAutoLogin == "1")
                    ContentRendered += (sender, e) => Login();
            }
        }

        private void ShowUser(HQ_User user)
        {
            cbUserCode.Text = user.UserName;
            // The flags are the strings "1" and "0". A stored password is shown only when remember
            // was chosen.
            pwdPassWord.Password = user.IsRemmber == "1" ? user.PassWord : string.Empty;
            chkRemember.IsChecked = user.IsRemmber == "1";
            chkAutoLogin.IsChecked = user.IsAutoLogin == "1";
        }

        private void cbUserCode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            HQ_User user = cbUserCode.SelectedItem as HQ_User;
            if (user != null)
                ShowUser(user);
        }

        private void btnLogin_Click(object sender, RoutedEventArgs e)
        {
            Login();
        }

        private void Login()
        {
            string userCode = cbUserCode.Text.Trim();
            string password = pwdPassWord.Password;
            // The user code is trimmed but the password is not, so a password of spaces passes
            // this check.
            if (userCode == string.Empty || password == string.Empty)
            {
                txtMessage.Text = "请输入用户名和密码";
                return;
            }
            HQ_User user;
            string error;
            try
            {
                // A network or service failure throws here and is logged and shown. ReadLoginReply
                // itself catches only JSON errors.
                user = ReadLoginReply(new OrganizationClient().GetLoginResult(new HQSoapHeader(), userCode, password), out error);
            }
            catch (Exception ex)
            {
                StaticVariables.LogException("Login", ex.Message);
                txtMessage.Text = "无法连接服务器: " + ex.Message;
                return;
            }
            if (user == null)
            {
                txtMessage.Text = error;
                return;
            }
            // The reply supplies only WebID and RealName. The rest comes from the form, and
            // RealName falls back to the user code.
            user.UserName = userCode;
            user.RealName = string.IsNullOrEmpty(user.RealName) ? userCode : user.RealName;
            user.PassWord = password;
            user.IsRemmber = chkRemember.IsChecked == true ? "1" : "0";
            user.IsAutoLogin = chkAutoLogin.IsChecked == true ? "1" : "0";
            StaticVariables.User = user;
            // A password that is not to be remembered is not stored.
            BLL_HQ_User.InsertUserInfo(new HQ_User
            {
                WebID = user.WebID,
                UserName = user.UserName,
                RealName = user.RealName,
                PassWord = user.IsRemmber == "1" ? password : string.Empty,
                IsRemmber = user.IsRemmber,
                IsAutoLogin = user.IsAutoLogin
            });
            ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<LoginSuccessEvent>().Publish(user);
            DialogResult = true;
        }

        /// <summary>
        /// The organization service answers a login with JSON: {"ret":0,"WebID":"..","RealName":".."}
        /// for a user it knows, {"ret":..,"msg":".."} for a refusal, whose "msg" (or else the reply
        /// itself) is shown.
        /// </summary>
        private static HQ_User ReadLoginReply(string reply, out string error)
        {
            // The raw reply is the default message; an empty or null reply gives 登录失败 instead. For
            // example, a reply of plain text fails to parse and is shown as it is.
            error = string.IsNullOrEmpty(reply) ? "登录失败" : reply;
            JObject result;
            try
            {
                result = JObject.Parse(reply ?? string.Empty);
            }
            catch (JsonException)
            {
                return null;
            }
            // A numeric ret of 0 reads as "0". A missing ret, or a ret of 0 with no WebID, counts
            // as a refusal. For example, {"ret":1,"msg":"x"} shows x, and {"ret":1} shows the
            // whole reply.
            if ((string)result["ret"] != "0" || string.IsNullOrEmpty((string)result["WebID"]))
            {
                error = (string)result["msg"] ?? error;
                return null;
            }
            return new HQ_User { WebID = (string)result["WebID"], RealName = (string)result["RealName"] };
        }
    }
}
