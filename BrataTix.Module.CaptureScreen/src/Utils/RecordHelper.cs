/*
 * Drives a recorder executable in the application's MediaActive folder. It records the desktop,
 * with or without an audio device, into a video file, joins recorded segments into one file, grabs
 * a thumbnail frame, and stops or clears running recorder processes. Start launches the recorder
 * hidden and keeps only its process ID in currentProcessId, so Stop must come after Start to reach
 * that process with a console Ctrl+C. MergeVideo writes a list file of segment paths, runs a
 * concat job, waits for the output to stop growing, and then removes the segments. On Windows
 * version 5.1, Start or MergeVideo switches the instance field ffmpegPath to the XP executable,
 * and the snapshot methods use whatever path the field holds at that time.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using BrataTix.Common.OperateLog;
using BrataTix.Common.StaticObj;
using BrataTix.Common.SystemHook;

namespace BrataTix.Module.CaptureScreen.Utils
{
    public class RecordHelper
    {
       #region 视频录制
        /// <summary>
        /// Path of the recorder executable; Start and MergeVideo replace it with the XP build on
        /// Windows 5.1, and the change stays for this instance.
        /// </summary>
        private string ffmpegPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"MediaActive\ZalreLinCaptureActive.exe");
        
        /// <summary>
        /// 当前进程ID
        /// </summary>
        private int currentProcessId;
        /// <summary>
        /// 可以结束的进程
        /// </summary>
        private Process currentProcess = null;
        /// <summary>
        /// Records the desktop plus the named DirectShow audio device to outFilePath and returns at
        /// once, leaving the recorder running.
        /// </summary>
        public void Start(string audioDevice, string outFilePath)
        {
            Version osVersion = Environment.OSVersion.Version;
            // Version 5.1 is Windows XP, which needs a separate executable.
            if (osVersion.Major == 5 && osVersion.Minor == 1)
            {
                ffmpegPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"MediaActive\ZalreLinActiveForXP.exe");
            }
            //音频录制
            if (File.Exists(outFilePath))
            {
                // A leftover file is removed so the recorder starts on a fresh output at that
                // path.
                File.Delete(outFilePath);
            }
            string dirPath = Path.GetDirectoryName(outFilePath);
            if (!Directory.Exists(dirPath))
            {
                Directory.CreateDirectory(dirPath);
            }
            // currentProcess is replaced on every call and disposed before returning, so only
            // currentProcessId outlives this call.
            currentProcess = new Process();
            ProcessStartInfo processStartInfo = new ProcessStartInfo(ffmpegPath);
            processStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            // With the VideoDefinition setting "1" the capture is encoded at 1500k at desktop
            // size; any other value gives 800k scaled to 720x480.
            if (StaticVariables.GetUriByKey("VideoDefinition") == "1")
            {
               // The device name goes inside double quotes after EscapeQuotes, so a name with
               // spaces or quotes stays one argument; the output path is quoted but not escaped.
               processStartInfo.Arguments = "-f gdigrab -framerate 15 -i desktop -f dshow -i audio=" + "\"" + EscapeQuotes(audioDevice) + "\"" + "  -vcodec libx264 -b 1500k -profile:v baseline -level 3.0 -crf 20 -pix_fmt yuv420p -tune:v zerolatency -acodec aac " + " \"" + outFilePath + "\"";
            }
            else
            {
               processStartInfo.Arguments = "-f gdigrab -framerate 15 -i desktop -f dshow -i audio=" + "\"" + EscapeQuotes(audioDevice) + "\"" + "  -vcodec  libx264 -b 800k -s 720x480 -profile:v baseline -level 3.0 -crf 20 -pix_fmt yuv420p -tune:v zerolatency -acodec aac " + " \"" + outFilePath + "\"";
            }
            currentProcess.StartInfo = processStartInfo;
            currentProcess.Start();
            // The ID must be read before Close, because after Close the Process object no longer
            // exposes it; closing releases only this handle, and the recorder keeps running.
            currentProcessId = currentProcess.Id;
            currentProcess.Close();
            currentProcess.Dispose();

        }
        /// <summary>
        /// Video-only variant with the same capture and quality switch but no audio input; it also
        /// grants the current user full control on the output folder before launching.
        /// </summary>
        public void Start(string outFilePath)
        {
            Version osVersion = Environment.OSVersion.Version;
            if (osVersion.Major == 5 && osVersion.Minor == 1)
            {
                ffmpegPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"MediaActive\ZalreLinActiveForXP.exe");
            }
            if (File.Exists(outFilePath))
            {
                File.Delete(outFilePath);
            }
            currentProcess = new Process();
            string dirPath = Path.GetDirectoryName(outFilePath);
            if (!Directory.Exists(dirPath))
            {
                Directory.CreateDirectory(dirPath);
            }
            AddSecurityControll2Folder(dirPath);
            ProcessStartInfo processStartInfo = new ProcessStartInfo(ffmpegPath);
            processStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            if (StaticVariables.GetUriByKey("VideoDefinition") == "1")
            {
                processStartInfo.Arguments = " -f gdigrab -framerate 15 -i desktop -vcodec libx264 -b 1500k -profile:v baseline -level 3.0 -crf 20 -pix_fmt yuv420p" + " \"" + outFilePath + "\"";
            }
            else
            {
                processStartInfo.Arguments = " -f gdigrab -framerate 15 -i desktop -vcodec libx264 -b 800k -s 720x480 -profile:v baseline  -level 3.0 -crf 20 -pix_fmt yuv420p" + " \"" + outFilePath + "\"";

            }
            currentProcess.StartInfo = processStartInfo;
            currentProcess.Start();
            currentProcessId = currentProcess.Id;
            currentProcess.Close();
            currentProcess.Dispose();

        }
        private void Output(object sendProcess, DataReceivedEventArgs output)
        {

        }

        /// <summary>
        /// Joins the files in list, in list order, into fileName and blocks until done; the paths
        /// go into a list file under MergeTxt that takes the base name of fileName.
        /// </summary>
        public void MergeVideo(List<string> list, string fileName)
        {
            Version osVersion = Environment.OSVersion.Version;
            if (osVersion.Major == 5 && osVersion.Minor == 1)
            {
                ffmpegPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"MediaActive\ZalreLinActiveForXP.exe");
            }
            StreamWriter logWriter = null;
            // Daily log whose name holds the unpadded month, day and year.
            string logFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"log", "BrataTixLog_" + DateTime.Now.Month + "_" + DateTime.Now.Day + "_" + DateTime.Now.Year + "_" + "CaptureModel.log");
            try
            {
                string logDir = Path.GetDirectoryName(logFilePath);
                if (!Directory.Exists(logDir))
                {
                    Directory.CreateDirectory(logDir);
                }
                logWriter = new StreamWriter(logFilePath, true);
            }
            catch
            {
                // If the log can't be opened, writes go to Stream.Null, so every later WriteLine
                // still works without null checks.
                logWriter = new StreamWriter(Stream.Null);
            }
            logWriter.WriteLine(DateTime.Now + ": 开始执行拼接视频的操作(……)");
            //生成拼接视频txt文件
            string txtPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"MergeTxt", Path.GetFileNameWithoutExtension(fileName) + ".txt");
            string txtDir = Path.GetDirectoryName(txtPath);
            if (!Directory.Exists(txtDir))
            {
                Directory.CreateDirectory(txtDir);
            }
            AddSecurityControll2Folder(txtDir);
            StringBuilder sb = new StringBuilder();
            // An existing list file of the same name is overwritten; sb holds the same lines only
            // for the log.
            StreamWriter sw = new StreamWriter(txtPath);
            foreach (var item in list)
            {
                // An apostrophe in the path closes the quote, is escaped and opens it again.
                sb.Append(" file '" + item.Replace("'", @"'\''") + "' ");
                sw.WriteLine(" file '" + item.Replace("'", @"'\''") + "' ");
            }
            logWriter.WriteLine(DateTime.Now + ": 拼接文件的内容为" + sb.ToString());
            sw.Flush();
            sw.Dispose();
            currentProcess = new Process();
            ProcessStartInfo processStartInfo = new ProcessStartInfo(ffmpegPath);
            processStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            // -safe 0 lets the list hold absolute paths, and -c copy joins streams without
            // re-encoding, so the segments must share codec settings.
            processStartInfo.Arguments = " -f concat -safe 0 -i " + "\"" + txtPath + "\"" + " -c copy " + " \"" + fileName + "\"";
            logWriter.WriteLine(DateTime.Now + ": 拼接命令是 -f concat -safe 0 -i " + "\"" + txtPath + "\"" + " -c copy " + " \"" + fileName + "\"");
            currentProcess.StartInfo = processStartInfo;
            currentProcess.Start();
            currentProcess.WaitForExit();
            currentProcessId = currentProcess.Id;
            currentProcess.Close();
            currentProcess.Dispose();

            // Waits until the size of fileName has stayed the same for 20 checks in a row, pumping
            // UI messages on each pass. For example, sizes 0, 500, 500 reset the count at 500 and
            // then count up to 20. A missing file also counts, so the loop ends after 20 passes if
            // no output appears.
            long lastLength = 0l;
            var unchangedChecks = 0;
            while (unchangedChecks < 20)
            {
                if (!File.Exists(fileName))
                {
                    System.Windows.Forms.Application.DoEvents();
                    unchangedChecks++;
                    continue;
                }
                FileInfo fileInfo = new FileInfo(fileName);
                long length = fileInfo.Length;
                if (lastLength != length)
                {
                    unchangedChecks = 0;
                    lastLength = length;
                }
                else
                {
                    unchangedChecks++;
                }
                System.Windows.Forms.Application.DoEvents();
            }
            // Kills every process whose name contains zalrelincaptureactive, whichever call
            // started it.
            var recorderProcesses = Process.GetProcesses().Where(p => { return p.ProcessName.ToLower().Contains("zalrelincaptureactive"); }).ToList();
            if (recorderProcesses != null && recorderProcesses.Count > 0)
            {
                foreach (Process item in recorderProcesses)
                {
                    item.Kill();
                }
            }
            // Spins for 2 seconds before touching the files.
            DateTime startTime = DateTime.Now;
            do
            {

            } while (!(startTime.AddMilliseconds(2000) < DateTime.Now));
            // The segments are deleted only once the merge has made a video.
            if (File.Exists(fileName) && new FileInfo(fileName).Length > 0)
            {
                foreach (string item in list)
                {
                    try
                    {
                        // Each delete error is swallowed, so one locked segment does not stop the
                        // later ones from being tried.
                        File.Delete(item);
                        File.Delete(txtPath);
                    }
                    catch
                    {

                    }
                }
            }
            logWriter.Close();
        }


        /// <summary>
        /// Asks the recorder started by Start to stop through a console Ctrl+C so it can finish
        /// writing the file; it relies on currentProcessId set by Start.
        /// </summary>
        public void Stop()
        {
            try
            {
                DateTime startTime = DateTime.Now;
                // By the Win32 console functions these names match, this attaches to the
                // recorder's console, makes this process ignore Ctrl+C, sends Ctrl+C to the
                // processes on that console, then detaches and restores Ctrl+C handling; the
                // one-second pauses give each step time to act.
                SystemKeyBoardHook.AttachConsole(currentProcessId);//获取控制台 
                SystemKeyBoardHook.SetConsoleCtrlHandler(IntPtr.Zero, true);//禁用当前控制台 
                Thread.Sleep(1000);
                SystemKeyBoardHook.GenerateConsoleCtrlEvent(0, 0);
                Thread.Sleep(1000);
                SystemKeyBoardHook.FreeConsole();
                SystemKeyBoardHook.SetConsoleCtrlHandler(IntPtr.Zero, false);
            }
            catch
            {
                // Fallback when the ID path throws: each process named exactly
                // zalrelincaptureactive gets the same Ctrl+C sequence and is then killed.
                try
                {
                    int recorderProcessId = 0;
                    var recorderProcesses = Process.GetProcesses().Where(p => { return p.ProcessName.ToLower().Equals("zalrelincaptureactive"); }).ToList();
                    foreach (Process item in recorderProcesses)
                    {
                        if (item.ProcessName.ToLower().Contains("zalrelincaptureactive"))
                        {
                            recorderProcessId = item.Id;
                        }
                        SystemKeyBoardHook.AttachConsole(recorderProcessId);//获取控制台 
                        SystemKeyBoardHook.SetConsoleCtrlHandler(IntPtr.Zero, true);//禁用当前控制台 
                        Thread.Sleep(1000);
                        SystemKeyBoardHook.GenerateConsoleCtrlEvent(0, 0);
                        Thread.Sleep(1000);
                        SystemKeyBoardHook.FreeConsole();
                        try
                        {
                            item.Kill();
                        }
                        catch
                        {
                            // The Ctrl+C may have ended it already.
                        }
                        item.Close();
                        item.Dispose();
                        SystemKeyBoardHook.SetConsoleCtrlHandler(IntPtr.Zero, false);
                    }
                }
                catch
                {

                }
            }
        }
        /// <summary>
        /// Ends every recorder process found by name, using the XP executable's name on Windows
        /// 5.1, first with Ctrl+C and then with Kill; all errors are swallowed.
        /// </summary>
        public void InitialCapture()
        {
            try
            {
                int recorderProcessId = 0;
                var recorderProcesses = Process.GetProcesses().Where(p => { return p.ProcessName.ToLower().Equals("zalrelincaptureactive"); }).ToList();
                Version osVersion = Environment.OSVersion.Version;
                if (osVersion.Major == 5 && osVersion.Minor == 1)
                {
                    recorderProcesses = Process.GetProcesses().Where(p => { return p.ProcessName.ToLower().Equals("zalrelinactiveforxp"); }).ToList();
                }
                foreach (Process item in recorderProcesses)
                {
                    if (item.ProcessName.ToLower().Contains("zalrelincaptureactive") || item.ProcessName.ToLower().Contains("zalrelinactiveforxp"))
                    {
                        recorderProcessId = item.Id;
                    }
                    SystemKeyBoardHook.AttachConsole(recorderProcessId);//获取控制台 
                    SystemKeyBoardHook.SetConsoleCtrlHandler(IntPtr.Zero, true);//禁用当前控制台 
                    Thread.Sleep(1000);
                    SystemKeyBoardHook.GenerateConsoleCtrlEvent(0, 0);
                    Thread.Sleep(1000);
                    SystemKeyBoardHook.FreeConsole();
                    try
                    {
                        item.Kill();
                    }
                    catch
                    {
                        // The Ctrl+C may have ended it already.
                    }
                    item.Close();
                    item.Dispose();
                    SystemKeyBoardHook.SetConsoleCtrlHandler(IntPtr.Zero, false);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes a 240x180 JPEG next to videoPath with the same base name, overwriting any
        /// existing one, and waits for the extractor to exit; -ss 00:00:00.06 before -i seeks into
        /// the video before decoding.
        /// </summary>
        public void GetVideoSnapshot(string videoPath)
        {
            string dirPath = Path.GetDirectoryName(videoPath);
            if (!Directory.Exists(dirPath))
            {
                Directory.CreateDirectory(dirPath);
            }
            Process currentCaptureProcess = new Process();
            string targetImgPath = Path.Combine(Path.GetDirectoryName(videoPath), Path.GetFileNameWithoutExtension(videoPath) + ".jpg");
            if (!Directory.Exists(Path.GetDirectoryName(targetImgPath)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(targetImgPath));
            }
            ProcessStartInfo processStartInfo = new ProcessStartInfo(ffmpegPath);
            processStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            string cmdStr = string.Format(@"-hide_banner -ss 00:00:00.06 -i ""{0}"" -r 1 -t 1 -y -f image2 -s ""{2}"" ""{1}"" -ss 2 -vframes 1 ", videoPath, targetImgPath,@"240x180");
            processStartInfo.Arguments = cmdStr;
            currentCaptureProcess.StartInfo = processStartInfo;
            currentCaptureProcess.Start();
            int currentProcessId = currentCaptureProcess.Id;
            currentCaptureProcess.WaitForExit();
            currentCaptureProcess.Close();
            currentCaptureProcess.Dispose();
            GC.Collect();
        }
        
        /// <summary>
        /// Same frame grab at 640x480, but returns whether the JPEG exists after the process exits;
        /// it does not create the folder, and errors reach the caller.
        /// </summary>
        public bool GetImage(string srcFile) 
        {
  
            bool result = false;
            string size = "640x480";

            string videoPath = srcFile;
            string targetImgPath = Path.Combine(Path.GetDirectoryName(srcFile), Path.GetFileNameWithoutExtension(srcFile) + ".jpg");

            string cmdStr = string.Format(@"-hide_banner -ss 00:00:00.06 -i ""{0}"" -r 1 -t 1 -y -f image2 -s {2} ""{1}"" -ss 2 -vframes 1", videoPath, targetImgPath, size);
            try
            {
                Process getCaptureProcess = new Process();
                ProcessStartInfo processStartInfo = new ProcessStartInfo(ffmpegPath);
                processStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                processStartInfo.Arguments = cmdStr;
                getCaptureProcess.StartInfo = processStartInfo;
                getCaptureProcess.Start();
                int currentProcessId = getCaptureProcess.Id;
                getCaptureProcess.WaitForExit();
                getCaptureProcess.Close();
                getCaptureProcess.Dispose();

                if (File.Exists(targetImgPath))
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }

        public void deleteClipVideo(List<string> list)
        {

        }

        /// <summary>
        /// Backslash-escapes double quotes for a quoted command-line argument, e.g. Mic "A" becomes
        /// Mic \"A\"; null is returned unchanged.
        /// </summary>
        private static string EscapeQuotes(string value)
        {
            return value == null ? value : value.Replace("\"", "\\\"");
        }

        /// <summary>
        /// 增加目录的管理权限
        /// </summary>
        /// <param name="dirPath"></param>
        private static void AddSecurityControll2Folder(string dirPath)
        {
            // Adds an allow rule with full control for the current user's SID, inherited by
            // subfolders and files, to the folder's existing access list; any failure is ignored
            // and the caller carries on.
            try
            {
                DirectoryInfo dir = new DirectoryInfo(dirPath);
                // 获取文件夹的当前访问控制安全性
                DirectorySecurity dirSecurity = dir.GetAccessControl(AccessControlSections.All);
                InheritanceFlags inherits = InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit;
                // Only the current user: the recordings and merge lists are not opened to other local users.
                FileSystemAccessRule userFileSystemAccessRule = new FileSystemAccessRule(WindowsIdentity.GetCurrent().User, FileSystemRights.FullControl, inherits, PropagationFlags.None, AccessControlType.Allow);
                bool isModified = false;
                dirSecurity.ModifyAccessRule(AccessControlModification.Add, userFileSystemAccessRule, out isModified);
                // The changed rules take effect only when written back to the folder here.
                dir.SetAccessControl(dirSecurity);
            }
            catch
            {
            }

        }
       
        #endregion
    }
}
