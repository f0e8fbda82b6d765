using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Media.Imaging;
using BrataTix.Common.StaticObj;
using BrataTix.Module.WebDisk.Convert;

namespace BrataTix.Module.WebDisk.Utils
{
    /// <summary>
    /// The web disk's file kinds and helpers. Each ext_ list joins bare extensions with '、' and is
    /// matched by substring; ext_onlineEditFileType holds them with their dot, as FileType does.
    /// </summary>
    public class Utils
    {
        public static string ext_vedio = "rm、rmvb、avi、asf、mp4、mkv、mov、mpg、mpeg、3gp、wmv、flv、swf";
        public static string ext_image = "jpg、jpeg、png、gif、bmp、ico、psd";
        public static string ext_audio = "mp3、wma、wav、ogg、aac、ape、mid、midi、m4a、flac";
        public static string ext_word = "doc、docx";
        public static string ext_text = "txt";
        public static string ext_pdf = "pdf";
        public static string ext_xls = "xls、xlsx";
        public static string ext_ppt = "ppt、pptx";
        public static string ext_wps = "wps、dps";
        public static string ext_rar = "rar、zip、7z";
        public static string ext_exe = "exe、apk、ipa、msi";
        public static string ext_onlineEditFileType = ".doc、.docx、.xls、.xlsx、.ppt、.pptx、.txt";

        public static List<Ext> ExtDataSource;

        /// <summary>Icon names by Ext code; the icons are Image/FileType/ext_NAME.png.</summary>
        private static readonly string[] IconNames = { "unknow", "unknow", "image", "txt", "rar", "music", "video", "word", "excel", "ppt", "wps", "flash", "ipa", "apk", "exe" };

        public static List<Ext> GetExtDataSouce()
        {
            return FilePathToThumbConvert.GetExtDataSouce();
        }

        /// <summary>The icon of a file type such as ".docx"; "" (a folder) gives the folder icon.</summary>
        public static BitmapImage GetFileTypeImage24(object fileType)
        {
            if (ExtDataSource == null)
            {
                ExtDataSource = GetExtDataSouce();
            }
            string ext = fileType == null ? "" : fileType.ToString().Split('.').Last().ToLower();
            string name = "folder";
            if (ext != "")
            {
                Ext match = ExtDataSource.FirstOrDefault(a => a.Names.Split('、').Contains(ext));
                name = match == null ? "unknow" : IconNames[match.Code];
            }
            return new BitmapImage(new Uri("pack://application:,,,/BrataTix.Module.WebDisk;component/Image/FileType/ext_" + name + ".png", UriKind.RelativeOrAbsolute));
        }

        public static object GetFileTypeImage64(object fileType)
        {
            return GetFileTypeImage24(fileType);
        }

        public static string FileSize(int size)
        {
            return FileSizeConvert.FileSize(size);
        }

        public static List<T> ConvertIListToList<T>(IList list)
        {
            return list == null ? null : list.Cast<T>().ToList();
        }

        public byte[] GetImageStream(string filePath)
        {
            return new FilePathToThumbConvert().GetImageStream(filePath);
        }

        /// <summary>Sets FileDownloadPath to a folder under the user's documents and creates it.</summary>
        public void SetFileDownloadPath()
        {
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "BrataTix", "WebDisk");
            Directory.CreateDirectory(path);
            StaticVariables.ChangeConfiguration("FileDownloadPath", path);
        }
    }
}
