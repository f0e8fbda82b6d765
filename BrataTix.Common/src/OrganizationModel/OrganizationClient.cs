/*
 * Wraps the organization SOAP service. Each method opens a new OrganizationServiceSoapClient,
 * points it at the address that StaticVariables.GetUriByKey returns for "OrganizationService",
 * makes one call with a fresh HQSoapHeader, and returns the service's string reply unchanged. The
 * using block disposes the client whether the call returns or throws, and service exceptions reach
 * the caller, since nothing catches them. No state is kept between calls.
 */
using BrataTix.Common.StaticObj;
using BrataTix.Common.OrganizationServer;
using System.ServiceModel;

namespace BrataTix.Common.OrganizationModel
{
    public class OrganizationClient
    {
        /// <summary>
        /// 注册用户
        /// </summary>
        /// <param name="userCode">编号，唯一性</param>
        /// <param name="pwd">密码</param>
        /// <param name="truthName">真实姓名</param>
        /// <param name="telphone">电话</param>
        /// <param name="emailAddress">邮件地址</param>
        /// <param name="gender">性别</param>
        /// <returns>数据为空表示成功，其它为注册失败的错误原因</returns>
        public string RegisterUser(string userCode,string pwd,string truthName,string telphone,string emailAddress,int gender)
        {
            string result = "";
            using (OrganizationServiceSoapClient client = new OrganizationServiceSoapClient())
            {
                // Replaces the endpoint from configuration on every call, so changing the
                // "OrganizationService" value redirects all methods here at once.
                client.Endpoint.Address = new EndpointAddress (StaticVariables.GetUriByKey("OrganizationService"));
                HQSoapHeader headerValue = new HQSoapHeader();
                // Registration alone also sends the value stored under the "OrganizationKey" key.
                string OrganizationKey = StaticVariables.GetUriByKey("OrganizationKey");
                // Arguments go in the service's order, not this method's: truthName precedes
                // userCode, gender becomes a string by concatenation (1 gives "1"), and twelve
                // empty strings fill the remaining fields.
                result = client.OrganizationRegister(headerValue,OrganizationKey, truthName, userCode, pwd,gender+"",emailAddress, telphone,
                    "", "", "", "", "", "", "", "", "", "", "", "");
            }
            return result;
        }
      
        /// <summary>
        /// 获取应用中心内容（JSON格式）
        /// </summary>
        /// <param name="userId">用户ID</param>
        public string GetAppJsonResult(string userId)
        {
            string result = "";
            using (OrganizationServiceSoapClient client = new OrganizationServiceSoapClient())
            {
                client.Endpoint.Address = new EndpointAddress(StaticVariables.GetUriByKey("OrganizationService"));
                HQSoapHeader headerValue = new HQSoapHeader ();
                // Only this method sets UserID on the header, and the same userId is also sent as
                // the call's argument.
                headerValue.UserID=userId;
                result = client.GetAppOrder (headerValue ,userId);
            }
            return result;
        }

        /// <summary>
        /// 修改密码，需要旧密码验证
        /// </summary>
        /// <param name="usercode">用户编码或电话号码</param>
        /// <param name="oldPwd">旧密码</param>
        /// <param name="newPwd">新密码</param>
        public string EditPassWord(string usercode,string oldPwd,string newPwd)
        {
            string result = "";
            using (OrganizationServiceSoapClient client = new OrganizationServiceSoapClient())
            {
                client.Endpoint.Address = new EndpointAddress(StaticVariables.GetUriByKey("OrganizationService"));
                HQSoapHeader headerValue = new HQSoapHeader();
                // The service expects usercode last, after both passwords, although this method
                // takes it first.
                result = client.EditPassWord(headerValue, oldPwd, newPwd, usercode);
            }
            return result;
        }

        /// <summary>
        /// 修改密码，不需要旧密码验证
        /// </summary>
        /// <param name="usercode">用户编码或电话号码</param>
        /// <param name="oldPwd">旧密码</param>
        /// <param name="newPwd">新密码</param>
        public string UpdatePassWord(string usercode, string oldPwd, string newPwd)
        {
            string result = "";
            using (OrganizationServiceSoapClient client = new OrganizationServiceSoapClient())
            {
                client.Endpoint.Address = new EndpointAddress(StaticVariables.GetUriByKey("OrganizationService"));
                HQSoapHeader headerValue = new HQSoapHeader();
                // Same argument order as EditPassWord: old password, new password, then usercode.
                result = client.UpdatePassWord(headerValue, oldPwd, newPwd, usercode);
            }
            return result;
        }

        /// <summary>
        /// 登录
        /// </summary>
        /// <param name="usercode">用户编码</param>
        /// <param name="password">密码</param>
        public string GetLoginResult(EcpServices.HQSoapHeader ecpHeader, string usercode, string password)
        {
            string result = "";
            using (OrganizationServiceSoapClient client = new OrganizationServiceSoapClient())
            {
                client.Endpoint.Address = new EndpointAddress(StaticVariables.GetUriByKey("OrganizationService"));
                HQSoapHeader headerValue = new HQSoapHeader();
                // Credentials go in the order usercode, password, and the reply string is returned
                // for the caller to interpret.
                result = client.OrganizationLogin(headerValue, usercode, password);
            }
            return result;
        }
    }
}
