using System;
using System.IO;

namespace BrataTix.Log
{
    /// <summary>
    /// Appends time-stamped lines to one file a day under the program folder's Log directory.
    /// </summary>
    public static class Logger
    {
        private static readonly object writeLock = new object();
        private static string logFolder;

        public static bool IsInitLogger
        {
            get { return logFolder != null; }
        }

        public static void InitLogger()
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
            Directory.CreateDirectory(folder);
            logFolder = folder;
        }

        public static void Write(string message)
        {
            try
            {
                if (!IsInitLogger)
                    InitLogger();
                lock (writeLock)
                {
                    File.AppendAllText(Path.Combine(logFolder, DateTime.Now.ToString("yyyy-MM-dd") + ".log"),
                        DateTime.Now.ToString("HH:mm:ss.fff") + " " + message + Environment.NewLine);
                }
            }
            catch (IOException)
            {
                // A log line that cannot be written is dropped rather than breaking the caller.
            }
        }

        public static void LogMessage(string message)
        {
            Write(message);
        }
    }
}
