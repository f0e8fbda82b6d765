/*
 * Sends signed HTTP requests and returns the response body as a JSON string. Get and Post read the
 * AuthId/AuthKey credentials from StaticVariables, and GetPlatform reads the ICloud pair. Each
 * method puts authid, a Unix timestamp and the caller's args into a NameValueCollection, signs it
 * together with the URL using the key, then sends authid, timetamp, sign and the args in the query
 * string (GET) or a form body (POST). A reply whose "ret" is 3 is replaced by a fixed message, and
 * every exception inside the method becomes a fixed ret -52 JSON string, so callers get a string
 * rather than an exception.
 */
using System;
using System.Net;
using System.Text;
using System.IO;
using System.Collections.Generic;
using BrataTix.Common.Providers;
using BrataTix.Common.Signature;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using BrataTix.Common.StaticObj;

namespace BrataTix.Common.RestFulAPI
{
    public class RestFulCallService
    {
        /// <summary>
        /// GET请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public static string Get(string url, Dictionary<string, string> args)
        {
            try
            {
                var reqResult = "";
                var sb = new StringBuilder();
                var authid = StaticVariables.AuthId;
                var authkey = StaticVariables.AuthKey;
                // Missing credentials return before any network call: -1 for an empty id, -9 for
                // an empty key.
                if (string.IsNullOrEmpty(authid))
                {
                    return "{\"ret\":-1,\"msg\":\"authid参数为空\"}";
                }
                if (string.IsNullOrEmpty(authkey))
                {
                    return "{\"ret\":-9,\"msg\":\"签名错误\"}";
                }
                // Computed once so the signed timestamp and the sent timestamp are the same value.
                var timetamp = UnixTime.ToUnixTime(DateTime.Now);
                var pInfo = new Providers.Require.InputParameters();
                pInfo.Params = new System.Collections.Specialized.NameValueCollection();
                // The signed names and values must match those appended to the query below,
                // including the "timetamp" spelling, or the signature computed here will not
                // describe what is sent.
                pInfo.Params.Add("authid", authid);
                pInfo.Params.Add("timetamp", timetamp.ToString());
                foreach (var arg in args)
                {
                    pInfo.Params.Add(arg.Key, arg.Value);
                }
                // The signature covers the URL before the query is added and every parameter
                // except sign itself.
                var sig = Providers.Signature.ComputeSignature(Providers.Signature.SigBaseCreate(new Uri(url), pInfo.Params), authkey);

                // Only values are URL-encoded; the arg keys are appended as given, so they must
                // already be URL-safe. HttpUtility.UrlEncode turns a space into "+".
                sb.Append("?authid=" + System.Web.HttpUtility.UrlEncode(authid));
                sb.Append("&timetamp=" + System.Web.HttpUtility.UrlEncode(timetamp.ToString()));
                sb.Append("&sign=" + System.Web.HttpUtility.UrlEncode(sig));
                foreach (var arg in args)
                {
                    sb.Append("&" + arg.Key + "=" + System.Web.HttpUtility.UrlEncode(arg.Value));
                }

                // The query starts with "?", so the url passed in must not already carry a query
                // string.
                url = url + sb.ToString();


                var request = WebRequest.Create(url) as HttpWebRequest;
                // A non-success HTTP status makes GetResponse throw a WebException, which the
                // catch below turns into -52.
                using (var httpResponse = request.GetResponse() as HttpWebResponse)
                {
                    StreamReader stream = new StreamReader(httpResponse.GetResponseStream());
                    reqResult = stream.ReadToEnd();
                    // A body that is not a JSON object makes respObj null, and a missing "ret"
                    // makes the ToString call fail; both end in the -52 result.
                    var respObj = JsonConvert.DeserializeObject(reqResult) as JObject;
                    // Compares the token's text, so both a numeric 3 and the string "3" match.
                    if (respObj["ret"].ToString() == "3")
                    {
                        return "{\"ret\":3,\"msg\":\"账号或密码不匹配\"}";
                    }
                    return reqResult;
                }
            }
            catch (Exception ex)
            {

                // Network, status and parsing failures all produce this same reply, and the
                // exception detail is not returned.
                return "{\"ret\":-52,\"msg\":\"服务器连接异常请稍后重试\"}";
            }
        }
        /// <summary>
        /// GET请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public static string GetPlatform(string url, Dictionary<string, string> args)
        {
            try
            {
                var reqResult = "";
                var sb = new StringBuilder();
                // Apart from these ICloud credentials, GetPlatform repeats Get step for step, so a
                // change to either signing path needs the same change in the other.
                var authid = StaticVariables.ICloudAuthId;
                var authkey = StaticVariables.ICloudAuthKey;
                if (string.IsNullOrEmpty(authid))
                {
                    return "{\"ret\":-1,\"msg\":\"authid参数为空\"}";
                }
                if (string.IsNullOrEmpty(authkey))
                {
                    return "{\"ret\":-9,\"msg\":\"签名错误\"}";
                }
                var timetamp = UnixTime.ToUnixTime(DateTime.Now);
                var pInfo = new Providers.Require.InputParameters();
                pInfo.Params = new System.Collections.Specialized.NameValueCollection();
                pInfo.Params.Add("authid", authid);
                pInfo.Params.Add("timetamp", timetamp.ToString());
                foreach (var arg in args)
                {
                    pInfo.Params.Add(arg.Key, arg.Value);
                }
                var sig = Providers.Signature.ComputeSignature(Providers.Signature.SigBaseCreate(new Uri(url), pInfo.Params), authkey);

                sb.Append("?authid=" + System.Web.HttpUtility.UrlEncode(authid));
                sb.Append("&timetamp=" + System.Web.HttpUtility.UrlEncode(timetamp.ToString()));
                sb.Append("&sign=" + System.Web.HttpUtility.UrlEncode(sig));
                foreach (var arg in args)
                {
                    sb.Append("&" + arg.Key + "=" + System.Web.HttpUtility.UrlEncode(arg.Value));
                }

                url = url + sb.ToString();


                var request = WebRequest.Create(url) as HttpWebRequest;
                using (var httpResponse = request.GetResponse() as HttpWebResponse)
                {
                    StreamReader stream = new StreamReader(httpResponse.GetResponseStream());
                    reqResult = stream.ReadToEnd();
                    var respObj = JsonConvert.DeserializeObject(reqResult) as JObject;
                    if (respObj["ret"].ToString() == "3")
                    {
                        return "{\"ret\":3,\"msg\":\"账号或密码不匹配\"}";
                    }
                    return reqResult;
                }
            }
            catch (Exception ex)
            {

                return "{\"ret\":-52,\"msg\":\"服务器连接异常请稍后重试\"}";
            }
        }
        /// <summary>
        /// Post请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public static string Post(string url, Dictionary<string, string> args)
        {
            try
            {
                // The request object is created before the credential checks, but nothing is sent
                // unless GetRequestStream is reached.
                HttpWebRequest req = WebRequest.Create(new Uri(url)) as HttpWebRequest;
                req.Method = "POST";
                req.ContentType = "application/x-www-form-urlencoded";
                var sb = new StringBuilder();
                var authid = StaticVariables.AuthId;
                var authkey = StaticVariables.AuthKey;
                if (string.IsNullOrEmpty(authid))
                {
                    return "{\"ret\":-1,\"msg\":\"authid参数为空\"}";
                }
                if (string.IsNullOrEmpty(authkey))
                {
                    return "{\"ret\":-9,\"msg\":\"签名错误\"}";
                }
                var timetamp = UnixTime.ToUnixTime(DateTime.Now);
                var pInfo = new Providers.Require.InputParameters();
                pInfo.Params = new System.Collections.Specialized.NameValueCollection();
                pInfo.Params.Add("authid", authid);
                pInfo.Params.Add("timetamp", timetamp.ToString());
                foreach (var arg in args)
                {
                    pInfo.Params.Add(arg.Key, arg.Value);
                }
                var sig = Providers.Signature.ComputeSignature(Providers.Signature.SigBaseCreate(new Uri(url), pInfo.Params), authkey);

                // Same content as the GET query string, without the leading "?", sent as a form
                // body.
                sb.Append("authid=" + System.Web.HttpUtility.UrlEncode(authid));
                sb.Append("&timetamp=" + System.Web.HttpUtility.UrlEncode(timetamp.ToString()));
                sb.Append("&sign=" + System.Web.HttpUtility.UrlEncode(sig));
                foreach (var arg in args)
                {
                    sb.Append("&" + arg.Key + "=" + System.Web.HttpUtility.UrlEncode(arg.Value));
                }

                // ContentLength is the UTF-8 byte count rather than the character count, and it
                // has to be set before the request stream is opened.
                var data = Encoding.UTF8.GetBytes(sb.ToString());
                req.ContentLength = data.Length;
                using (Stream reqStream = req.GetRequestStream())
                {
                    reqStream.Write(data, 0, data.Length);
                }

                using (HttpWebResponse resp = req.GetResponse() as HttpWebResponse)
                {
                    StreamReader stream = new StreamReader(resp.GetResponseStream());
                    string ret = stream.ReadToEnd();
                    var respObj = JsonConvert.DeserializeObject(ret) as JObject;
                    // Same "ret" 3 substitution as the GET paths; other replies pass through
                    // unchanged.
                    if (respObj["ret"].ToString() == "3")
                    {
                        return "{\"ret\":3,\"msg\":\"账号或密码不匹配\"}";
                    }
                    return ret;
                }
            }
            catch (Exception ex)
            {

                return "{\"ret\":-52,\"msg\":\"服务器连接异常请稍后重试\"}";
            }
        }
    }
}
