/*
 * Unpacks a zip archive into a folder, streaming each entry to disk. Entries whose resolved path
 * would fall outside the output folder are skipped. A write error on one file is logged and passed
 * over, and any other failure is logged as well. Whenever the archive exists, the callback is then
 * called with an empty string, 100 and the tool, whether or not extraction succeeded.
 */
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.IO;
using VELRINIX.OnlinePreview.Service.zip;
using BrataTix.Common.StaticObj;

namespace VELRINIX.OnlinePreview.Service.zip
{
    public class zipClass : IDecompress
    {
        /// <summary>
        /// 解压文件
        /// </summary>
        /// <param name="archivePathName">待解压的压缩文件，全路径格式</param>
        /// <param name="decompressionPathName">解压目录，为空时使用压缩文件同名目录</param>
        /// <param name="decompressionFileName">解压文件名</param>
        /// <param name="tool">工具类型</param>
        /// <param name="processCallBack">解压完成回调</param>
        public  void Extract(string archivePathName, string decompressionPathName, string decompressionFileName, BrataTix.Module.Experiment.Enum.ToolsEnum tool, Action<string, double, BrataTix.Module.Experiment.Enum.ToolsEnum> processCallBack)
        {
            try
            {
                // An empty or missing archive path returns without calling processCallBack.
                if (archivePathName == string.Empty)
                    return;
                if (!File.Exists(archivePathName))
                    return;
                if (decompressionPathName == string.Empty)
                    decompressionPathName = archivePathName.Replace(Path.GetFileName(archivePathName), Path.GetFileNameWithoutExtension(archivePathName));
                if (!decompressionPathName.EndsWith(@"\"))
                    decompressionPathName += @"\";
                if (!Directory.Exists(decompressionPathName))
                    Directory.CreateDirectory(decompressionPathName);
                // basePath ends with a backslash, so the prefix test below accepts only paths
                // inside this folder: C:\a\data2\x does not match C:\a\data\.
                string basePath = Path.GetFullPath(decompressionPathName);
                using (ZipInputStream inputStream = new ZipInputStream(File.OpenRead(archivePathName)))
                {
                    ZipEntry entry;
                    while ((entry = inputStream.GetNextEntry()) != null)
                    {
                        string targetPath = Path.GetFullPath(decompressionPathName + entry.Name);
                        // An entry such as ..\x.txt resolves to C:\a\x.txt, which lies outside
                        // basePath, so it is skipped.
                        if (!targetPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                            continue;
                        string directoryName = Path.GetDirectoryName(entry.Name);
                        string fileName = Path.GetFileName(entry.Name);
                        // Creates the entry's subfolders; CreateDirectory also makes any missing
                        // parent folders.
                        if (directoryName.Length > 0)
                            Directory.CreateDirectory(decompressionPathName + directoryName);
                        if (!directoryName.EndsWith(@"\"))
                            directoryName += @"\";
                        // Folder entries have an empty file name, so for them only the folder is
                        // created.
                        if (fileName != string.Empty)
                        {
                            // A failure writing one file is logged and extraction moves on to the
                            // next entry.
                            try
                            {
                                // File.Create overwrites any file already at the target path.
                                using (FileStream outPut = File.Create(targetPath))
                                {
                                    double lastPercentage = 0;
                                    int readSize = 2048;
                                    byte[] data = new byte[2048];
                                    while (true)
                                    {
                                        // Read returns the current entry's decompressed bytes and
                                        // 0 at the entry's end, which finishes this file.
                                        readSize = inputStream.Read(data, 0, data.Length);
                                        if (readSize <= 0)
                                            break;
                                        outPut.Write(data, 0, readSize);
                                        var percentage = outPut.Length * 100 / entry.Size;
                                        if (percentage == (int)percentage && percentage != lastPercentage)
                                        {
                                            lastPercentage = percentage;
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                StaticVariables.LogException("Extract()", ex.Message + "->" + ex.StackTrace);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                StaticVariables.LogException("Extract()", ex.Message + "->" + ex.StackTrace);
            }
            processCallBack("", 100, tool);
        }
    }
}
