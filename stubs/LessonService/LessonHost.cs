// Stands in for the lesson web service (see LessonSoapService.cs) and for its lesson files and
// package download (the "PackagePath" and "PackageDownPath" settings): the SOAP service at
// http://127.0.0.1:PORT/EcpWebService.asmx and, under http://127.0.0.1:PORT/Lesson/, the files
// of LessonFiles/ and the zip of a lesson's files.
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Xml;
using BrataTix.Common.EcpServices;
using BrataTix.Common.Model;
using Newtonsoft.Json;

namespace LessonService
{
    public class LessonHost : IDisposable
    {
        public readonly LessonSoapService Service;
        private readonly ServiceHost host;
        private readonly HttpListener listener = new HttpListener();
        private readonly string baseUri;
        private readonly string filesPath;
        private readonly string packagePath = Path.Combine(Path.GetTempPath(), "LessonService");

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8734;
            using (new LessonHost(port, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LessonService.json")))
            {
                Console.WriteLine("Lesson service at http://127.0.0.1:" + port + "/EcpWebService.asmx (Ctrl+C stops it)");
                Thread.Sleep(Timeout.Infinite);
            }
        }

        public LessonHost(int port, string dataFile)
        {
            baseUri = "http://127.0.0.1:" + port + "/";
            filesPath = Path.Combine(Path.GetDirectoryName(dataFile), "LessonFiles");
            LessonData data = JsonConvert.DeserializeObject<LessonData>(File.ReadAllText(dataFile));
            foreach (LessonFile file in data.Files.Where(a => a.FileName != null))
                file.WebPath = baseUri + "Lesson/files/" + file.FileName;
            Service = new LessonSoapService(data);

            Directory.CreateDirectory(packagePath);
            listener.Prefixes.Add(baseUri + "Lesson/");
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch (HttpListenerException) { return; }
                    ThreadPool.QueueUserWorkItem(a => Answer(context));
                }
            }) { IsBackground = true }.Start();

            host = new ServiceHost(Service);
            BasicHttpBinding binding = new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue, ReaderQuotas = XmlDictionaryReaderQuotas.Max, HostNameComparisonMode = HostNameComparisonMode.Exact };
            host.AddServiceEndpoint(typeof(EcpWebServiceSoap), binding, baseUri + "EcpWebService.asmx");
            host.Open();
        }

        private void Answer(HttpListenerContext context)
        {
            string page = context.Request.Url.AbsolutePath;
            try
            {
                if (page.StartsWith("/Lesson/files/"))
                    Send(context, File.ReadAllBytes(Path.Combine(filesPath, Path.GetFileName(Uri.UnescapeDataString(page)))), "application/octet-stream");
                else if (page == "/Lesson/CompressionDown.ashx")
                    Send(context, Encoding.UTF8.GetBytes(Package(context.Request.QueryString["lessonid"])), "application/json");
                else if (page == "/Lesson/DownsCompressions.ashx")
                    Send(context, File.ReadAllBytes(Path.Combine(packagePath, Path.GetFileName(context.Request.QueryString["filepath"]))), "application/zip");
                else
                    context.Response.StatusCode = 404;
            }
            catch (Exception)
            {
                context.Response.StatusCode = 404;
            }
            context.Response.Close();
        }

        /// <summary>Zips the files of a lesson; answers where the zip lies and the name to save it under.</summary>
        private string Package(string lessonId)
        {
            Lesson lesson;
            LessonFile[] files;
            string name;
            lock (Service.Data)
            {
                lesson = Service.Data.Lessons.FirstOrDefault(a => a.ID == lessonId);
                if (lesson == null)
                    return JsonConvert.SerializeObject(new { message = "no such lesson" });
                files = lesson.Details.Select(d => Service.Data.Files.FirstOrDefault(a => a.ID == d.RefID)).Where(a => a != null).ToArray();
                name = Service.Data.Chapters.First(a => a.ID.ToString() == lesson.ChapterID).Name;
            }
            string zip = Guid.NewGuid().ToString("N") + ".zip";
            using (ZipArchive archive = ZipFile.Open(Path.Combine(packagePath, zip), ZipArchiveMode.Create))
            {
                foreach (LessonFile file in files)
                {
                    byte[] bytes = file.FileName != null ? File.ReadAllBytes(Path.Combine(filesPath, file.FileName)) : new WebClient().DownloadData(file.WebPath);
                    using (Stream entry = archive.CreateEntry(file.Name).Open())
                        entry.Write(bytes, 0, bytes.Length);
                }
            }
            return JsonConvert.SerializeObject(new { message = "ok", FilePath = zip, ExtFileName = name + ".zip" });
        }

        private static void Send(HttpListenerContext context, byte[] body, string type)
        {
            context.Response.ContentType = type;
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
        }

        public void Dispose()
        {
            listener.Close();
            host.Close();
        }
    }
}
