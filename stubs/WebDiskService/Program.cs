// Stand-in for the web-disk server the program talks to (see WebDiskStore.cs). Usage:
//   mono WebDiskService.exe [port, default 8733] [data folder, default WebDiskData beside the exe]
using System;
using System.IO;
using System.Threading;

namespace WebDiskService
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8733;
            string folder = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WebDiskData");
            using (WebDiskHost.Start(port, folder))
            {
                Console.WriteLine("Web disk on http://127.0.0.1:{0}/WebDisk.asmx, data in {1}; Ctrl+C stops it.", port, Path.GetFullPath(folder));
                ManualResetEvent stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                stop.WaitOne();
            }
        }
    }
}
