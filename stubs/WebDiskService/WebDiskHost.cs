// Stand-in for the web-disk server's HTTP side, beside its SOAP service (WebDiskStore), all on one
// port of 127.0.0.1:
//   /WebDisk.asmx                 the SOAP service (EcpWebDiskURI)
//   /fileUploadApi.ashx?userID=&settingName=&parentId=   the upload handler (FileUploadFilePath): a
//                                 multipart POST whose file becomes files/ID.ext; with settingName=WebDisk
//                                 it is listed under parentId. Answers {"StatusCode":"7","Files":"{...}"}.
//   /files/NAME                   the stored files (FileViewPath is http://127.0.0.1:PORT)
//   /preView.htm?accessToken=     the online preview (ViewOnlineAdd is http://127.0.0.1:PORT/): sends
//                                 the browser on to the file the token names.
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Web;
using BrataTix.Common.EcpWebDisk;

namespace WebDiskService
{
    public class WebDiskHost : IDisposable
    {
        /// <summary>The key the web disk encrypts its preview token with (WebDiskViewModel.OpenWebDiskFolder).</summary>
        private const string SignKey = "YOUR_SIGN_KEY";

        private readonly WebDiskStore store;
        private readonly ServiceHost host;
        private readonly HttpListener listener = new HttpListener();

        private WebDiskHost(int port, string folder)
        {
            store = new WebDiskStore(folder);
            string root = "http://127.0.0.1:" + port + "/";
            host = new ServiceHost(store);
            host.AddServiceEndpoint(typeof(WebSerWebDiskSoap), new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue, HostNameComparisonMode = HostNameComparisonMode.Exact }, root + "WebDisk.asmx");
            host.Open();
            foreach (string path in new[] { "fileUploadApi.ashx/", "files/", "preView.htm/" })
                listener.Prefixes.Add(root + path);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public static WebDiskHost Start(int port, string folder)
        {
            return new WebDiskHost(port, folder);
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(o => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            try
            {
                string path = context.Request.Url.AbsolutePath;
                if (path.StartsWith("/fileUploadApi.ashx") && context.Request.HttpMethod == "POST")
                    Upload(context.Request, response);
                else if (path.StartsWith("/files/"))
                    Download(path, response);
                else if (path.StartsWith("/preView.htm"))
                    Preview(context.Request.QueryString["accessToken"], response);
                else
                    response.StatusCode = 404;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                response.StatusCode = 500;
            }
            response.Close();
        }

        private void Upload(HttpListenerRequest request, HttpListenerResponse response)
        {
            byte[] body;
            using (MemoryStream stream = new MemoryStream())
            {
                request.InputStream.CopyTo(stream);
                body = stream.ToArray();
            }
            // One part, as WebClient.UploadFile sends it: headers, a blank line, the content, then
            // CRLF and the closing boundary.
            Encoding latin = Encoding.GetEncoding("iso-8859-1");
            string text = latin.GetString(body);
            string boundary = "--" + request.ContentType.Split(new[] { "boundary=" }, StringSplitOptions.None)[1].Trim('"');
            int start = text.IndexOf("\r\n\r\n") + 4;
            int end = text.IndexOf("\r\n" + boundary, start);
            string headers = Encoding.UTF8.GetString(body, 0, start);
            string fileName = Path.GetFileName(headers.Split(new[] { "filename=\"" }, StringSplitOptions.None)[1].Split('"')[0]);
            string id = Guid.NewGuid().ToString("N");
            string saveName = id + Path.GetExtension(fileName).ToLower();
            using (FileStream file = File.Create(store.LocalPath("/files/" + saveName)))
                file.Write(body, start, end - start);
            if (request.QueryString["settingName"] == "WebDisk")
                store.Add(request.QueryString["userID"], fileName, request.QueryString["parentId"], false, "/files/" + saveName, end - start, id);
            Write(response, "application/json", Encoding.UTF8.GetBytes("{\"StatusCode\":\"7\",\"Files\":\"{\\\"FileSavePath\\\":\\\"/files/\\\",\\\"FileSaveName\\\":\\\""
                + saveName + "\\\",\\\"FileSaveSize\\\":\\\"" + (end - start) + "\\\"}\"}"));
        }

        private void Download(string filePath, HttpListenerResponse response)
        {
            string path = store.LocalPath(filePath);
            if (path == null || !File.Exists(path))
            {
                response.StatusCode = 404;
                return;
            }
            Write(response, MimeMapping.GetMimeMapping(path), File.ReadAllBytes(path));
        }

        /// <summary>The token is AES of "URL*salt*time" (BrataTix.Common.aes.HQAes); the page sends the browser to URL.</summary>
        private void Preview(string token, HttpListenerResponse response)
        {
            byte[] cipher = new byte[token.Length / 2];
            for (int i = 0; i < cipher.Length; i++)
                cipher[i] = Convert.ToByte(token.Substring(i * 2, 2), 16);
            using (Aes aes = Aes.Create())
            using (MD5 md5 = MD5.Create())
            {
                aes.Key = md5.ComputeHash(Encoding.UTF8.GetBytes(SignKey));
                aes.IV = new byte[16];
                string plain = Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(cipher, 0, cipher.Length));
                response.Redirect(plain.Split('*')[0].Replace("%3a", ":").Replace("%2f", "/"));
            }
        }

        private static void Write(HttpListenerResponse response, string contentType, byte[] data)
        {
            response.ContentType = contentType;
            response.ContentLength64 = data.Length;
            response.OutputStream.Write(data, 0, data.Length);
        }

        public void Dispose()
        {
            listener.Close();
            host.Close();
        }
    }
}
