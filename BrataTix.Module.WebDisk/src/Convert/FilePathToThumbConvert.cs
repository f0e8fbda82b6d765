/*
 * Turns a bound file path or URL into a thumbnail bitmap, and provides helpers for extension
 * lookup and local file caching. A path without "http:" or "https:" is fetched as bytes through
 * the web disk SOAP service, by GetImageStream using a client built by OpenClient. A web URL is
 * downloaded directly, and either way the bytes are decoded into a BitmapImage. Extension checks
 * use the static ExtDataSource list, which is built on first use. The service endpoint, the server
 * prefix and the download folder all come from StaticVariables keys.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using BrataTix.Common.EcpWebDisk;
using BrataTix.Common.StaticObj;
using BrataTix.Module.WebDisk.Utils;

namespace BrataTix.Module.WebDisk.Convert
{
    public class FilePathToThumbConvert : IValueConverter
    {
        /// <summary>
        /// This list is shared by all instances and stays null until the first IsImage call fills
        /// it.
        /// </summary>
        public static List<Ext> ExtDataSource;

        /// <summary>
        /// Each entry pairs a category code with extensions joined by the ideographic comma "、".
        /// Lookups search the whole joined string with Contains, so the list is never split. Code 2
        /// is the image group that IsImage looks for.
        /// </summary>
        public static List<Ext> GetExtDataSouce()
        {
            string images = "jpg、jpeg、png、gif、bmp、tiff、psd、ai、cdr";
            string texts = "txt、chm";
            string archives = "rar、zip、iso、7z、cab、jar、tar、ace、uue、dmg";
            string audios = "mp3、wma、wav、ogg、acc、ape、mid、midi、m4a、aac、flac";
            string videos = "rm、rmvb、avi、asf、mp4、mkv、mov、mod、mpe、3gp、wmv、wmf、mpg、mpeg、dat、f4a";
            string words = "doc、docx";
            string excels = "xls、xlsx";
            string powerPoints = "ppt、pptx";
            string wpsFiles = "wps、dps、et";
            string flashFiles = "swf、flv、fla";
            string iosPackages = "ipa";
            string androidPackages = "apk";
            string executables = "exe、msi、bat";

            return new List<Ext>
            {
                new Ext { Code = 2, Names = images },
                new Ext { Code = 3, Names = texts },
                new Ext { Code = 4, Names = archives },
                new Ext { Code = 5, Names = audios },
                new Ext { Code = 6, Names = videos },
                new Ext { Code = 7, Names = words },
                new Ext { Code = 8, Names = excels },
                new Ext { Code = 9, Names = powerPoints },
                new Ext { Code = 10, Names = wpsFiles },
                new Ext { Code = 11, Names = flashFiles },
                new Ext { Code = 12, Names = iosPackages },
                new Ext { Code = 13, Names = androidPackages },
                new Ext { Code = 14, Names = executables }
            };
        }

        public static bool IsImage(object value)
        {
            bool isImage = false;
            if (value != null)
            {
                if (ExtDataSource == null)
                {
                    ExtDataSource = GetExtDataSouce();
                }
                // The extension is the text after the last dot, and it is matched
                // case-sensitively. For example, "photo.jpg" gives "jpg", but "photo.JPG" matches
                // no entry, and a name with no dot is tested whole.
                string extName = value.ToString().Split('.').Last();
                // Contains is a substring test on the joined string, so a fragment such as "pg"
                // also matches the image entry. When several entries match, the first one in list
                // order decides.
                List<Ext> matches = ExtDataSource.Where(ext => ext.Names.Contains(extName)).ToList();
                if (matches.Count > 0 && matches[0].Code == 2)
                {
                    isImage = true;
                }
            }
            return isImage;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value skips both branches, so this empty, uninitialised bitmap is returned.
            BitmapImage image = new BitmapImage();
            try
            {
                if (value != null)
                {
                    try
                    {
                        string path = value.ToString();
                        // Any path that does not name an http or https scheme is treated as a
                        // storage path served by the web disk service.
                        if (!path.Contains("http:") && !path.Contains("https:"))
                        {
                            using (MemoryStream stream = new MemoryStream(GetImageStream(path)))
                            {
                                image = new BitmapImage();
                                image.BeginInit();
                                // OnLoad makes EndInit read the whole stream into the bitmap, so
                                // the image stays intact when the MemoryStream is disposed at the
                                // end of the using block.
                                image.CacheOption = BitmapCacheOption.OnLoad;
                                image.StreamSource = stream;
                                image.EndInit();
                            }
                        }
                        else
                        {
                            using (WebClient client = new WebClient())
                            using (MemoryStream stream = new MemoryStream(client.DownloadData(new Uri(path))))
                            {
                                image = new BitmapImage();
                                image.BeginInit();
                                image.CacheOption = BitmapCacheOption.OnLoad;
                                image.StreamSource = stream;
                                image.EndInit();
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Any failure to fetch or decode falls back to the module's
                        // unknown-file-type icon, whether it is a service error, a network error
                        // or unreadable image data.
                        image = new BitmapImage(new Uri("pack://application:,,,/BrataTix.Module.WebDisk;component/Image/FileType/ext_unknow.png", UriKind.RelativeOrAbsolute));
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is rethrown as a plain Exception that carries only the message, so
                // callers lose the original type and stack.
                throw new Exception(ex.Message);
            }
            return image;
        }

        /// <summary>
        /// Strips the file server's prefix (FileViewPath), so the service receives only the
        /// remaining storage path.
        /// </summary>
        public byte[] GetImageStream(string filePath)
        {
            WebSerWebDiskSoapClient client = OpenClient();
            try
            {
                byte[] data = client.GetFDFSByte(filePath.Replace(StaticVariables.GetUriByKey("FileViewPath"), ""));
                // On success, the channel is closed normally once the full byte array has been
                // received.
                client.Close();
                return data;
            }
            catch
            {
                // A failed call leaves the channel faulted, where only Abort releases it.
                client.Abort();
                throw;
            }
        }

        private WebSerWebDiskSoapClient OpenClient()
        {
            BasicHttpBinding binding = new BasicHttpBinding();
            // BasicHttpBinding defaults to a 65,536-byte limit, and a larger image response would
            // fail the call, so each limit is raised to int.MaxValue.
            binding.MaxReceivedMessageSize = int.MaxValue;
            binding.MaxBufferPoolSize = int.MaxValue;
            binding.MaxBufferSize = int.MaxValue;
            return new WebSerWebDiskSoapClient(binding, new EndpointAddress(StaticVariables.GetUriByKey("EcpWebDiskURI")));
        }

        public string CacheFile(string filePath)
        {
            string localPath = string.Empty;
            try
            {
                string fileName = filePath.Split('/').Last();
                if (!File.Exists(GetFileDownloadPath() + "\\" + fileName))
                {
                    if (filePath.Contains("http://"))
                    {
                        using (WebClient client = new WebClient())
                        {
                            client.DownloadFile(filePath, GetFileDownloadPath() + "\\" + fileName);
                        }
                        localPath = GetFileDownloadPath() + "\\" + fileName;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    localPath = GetFileDownloadPath() + "\\" + fileName;
                }
            }
            catch (Exception)
            {
                return null;
            }
            return localPath;
        }

        /// <summary>
        /// Conversion is one-way, so the bound value is handed back unchanged.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

        public string GetFileDownloadPath()
        {
            return StaticVariables.GetUriByKey("FileDownloadPath");
        }
    }
}
