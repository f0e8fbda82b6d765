// Stand-in for the platform's signed REST endpoints (the URLs of StaticObj/RestFulBaseUrl.cs) that
// BrataTix.Common.RestFulAPI.RestFulCallService calls with GET (query) or POST (form body).
// Usage: PlatformApi.exe [port, default 8732] [authid=authkey]...
// It serves every path under http://127.0.0.1:PORT/. A request must carry authid, timetamp and
// sign, signed with the key of its authid by the rule of BrataTix.Common.Providers.Signature.
// Reply: {"ret":0,"path":request path,"data":{the request's other parameters}} when the
// signature holds, {"ret":3,"msg":...} for an unknown authid or a wrong signature.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using BrataTix.Common.Providers;
using Newtonsoft.Json;

namespace BrataTix.Stubs.PlatformApi
{
    public class PlatformApi
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly IDictionary<string, string> keys;

        public PlatformApi(int port, IDictionary<string, string> keys)
        {
            this.keys = keys;
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                NameValueCollection parameters = context.Request.QueryString;
                if (context.Request.HttpMethod == "POST")
                {
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                        parameters = HttpUtility.ParseQueryString(reader.ReadToEnd());
                }
                byte[] reply = Encoding.UTF8.GetBytes(Answer(new Uri(context.Request.Url.GetLeftPart(UriPartial.Path)), parameters));
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.OutputStream.Write(reply, 0, reply.Length);
                context.Response.Close();
            }
        }

        private string Answer(Uri url, NameValueCollection parameters)
        {
            var entity = RestApiParams.Collect(parameters);
            string key;
            if (entity == null || entity.AuthID == null || !keys.TryGetValue(entity.AuthID, out key)
                || !Signature.CheckSignature(Signature.SigBaseCreate(url, parameters), entity.Sign, key))
            {
                return JsonConvert.SerializeObject(new { ret = 3, msg = "账号或密码不匹配" });
            }
            var data = (entity.CustomParams ?? new List<System.Collections.DictionaryEntry>()).ToDictionary(e => (string)e.Key, e => e.Value);
            return JsonConvert.SerializeObject(new { ret = 0, path = url.AbsolutePath, data });
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8732;
            var keys = args.Skip(1).Select(a => a.Split(new[] { '=' }, 2)).ToDictionary(p => p[0], p => p[1]);
            new PlatformApi(port, keys).Start();
            Console.WriteLine("PlatformApi stand-in at http://127.0.0.1:" + port + "/");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
