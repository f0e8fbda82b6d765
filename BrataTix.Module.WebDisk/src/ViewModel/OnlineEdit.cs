using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using BrataTix.Common.EcpWebDisk;
using BrataTix.Common.Events;
using BrataTix.Common.Model;
using BrataTix.Common.StaticObj;
using BrataTix.CustomControls.Controls.Public;
using Microsoft.Practices.Prism.Events;

namespace BrataTix.Module.WebDisk.ViewModel
{
    /// <summary>
    /// 在线编辑: the item menu publishes the file with OnlineEditWebdiskFileEvent. It is downloaded,
    /// opened with its program, and once that program has exited a changed file takes the old one's
    /// place and is published with OnlineRefreshFileEvent, on which WebDiskViewModel refreshes.
    /// </summary>
    public class OnlineEdit
    {
        private IEventAggregator eventAggregator;

        public OnlineEdit(IEventAggregator eventAggregator)
        {
            this.eventAggregator = eventAggregator;
            eventAggregator.GetEvent<OnlineEditWebdiskFileEvent>().Subscribe(OnlineEditFile);
        }

        private void OnlineEditFile(object obj)
        {
            // Published on the UI thread; the download and the wait for the program run on their
            // own thread.
            Thread thread = new Thread(new ParameterizedThreadStart(DownLoadAndEdit));
            thread.Start(obj);
        }

        /// <summary>
        /// 下载并编辑文件
        /// </summary>
        private void DownLoadAndEdit(object obj)
        {
            OnlineEditModel model = (OnlineEditModel)obj;
            try
            {
                // The web disk's own CacheFile saves the file under its name in the download folder,
                // fetching an online-editable type again every time.
                WebDiskViewModel disk = WebDiskViewModel.DiskInstance;
                HQ_WebDiskFile file = new HQ_WebDiskFile() { Name = model.fileName, FilePath = model.downLoadPath, FileType = Path.GetExtension(model.fileName).ToLower() };
                if (!disk.CacheFile(file))
                {
                    throw new Exception("文件下载失败: " + model.fileName);
                }
                Edit(model, disk.GetFileDownloadPath() + "\\" + model.fileName);
            }
            catch (System.Exception ex)
            {
                StaticVariables.LogException("WebDisk->OnlineEdit", ex.Message);
                Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                {
                    MessageAlert alert = new MessageAlert(0, "操作提示", "在线编辑失败，请稍后再试！");
                    alert.ShowDialog();
                }));
            }
        }

        /// <summary>
        /// Opens the downloaded file with its program and waits for that program to exit. A changed
        /// file is uploaded into folder ParentID, the old file removed and the new one published;
        /// an unchanged file is not uploaded.
        /// </summary>
        public void Edit(OnlineEditModel model, string localPath)
        {
            byte[] original = File.ReadAllBytes(localPath);
            using (Process process = Process.Start(localPath))
            {
                process.WaitForExit();
            }
            if (File.ReadAllBytes(localPath).SequenceEqual(original))
            {
                return;
            }
            // Uploaded as UploadFile does, into the file's own folder.
            WebClient client = new WebClient();
            client.QueryString["userID"] = StaticVariables.User.WebID;
            client.QueryString["passWd"] = StaticVariables.EncodePassword;
            client.QueryString["settingName"] = "WebDisk";
            client.QueryString["parentId"] = model.ParentID;
            client.UploadFile(new Uri(StaticVariables.GetUriByKey("FileUploadFilePath"), UriKind.RelativeOrAbsolute), "POST", localPath);
            // The Ecp client at EcpWebDiskURI, as the thumbnails and the screen capture use it.
            using (WebSerWebDiskSoapClient serviceClient = new WebSerWebDiskSoapClient(new BasicHttpBinding() { MaxReceivedMessageSize = int.MaxValue }, new EndpointAddress(StaticVariables.GetUriByKey("EcpWebDiskURI"))))
            {
                serviceClient.RemoveFile(model.ID);
                Pager pager = new Pager() { CurrectIndex = 1, PageSize = 999, PageNumer = 0, InputDataNumber = "00" };
                int count;
                // The file just uploaded is the newest in its folder.
                DataRow row = serviceClient.GetAllFile(ref pager, out count, model.ParentID, StaticVariables.User.WebID, "0", "").Rows.Cast<DataRow>()
                    .OrderBy(a => DateTime.Parse(a["DateTime"].ToString())).Last();
                string filePath = row["FilePath"].ToString();
                HQ_WebDiskFile file = new HQ_WebDiskFile();
                file.ID = row["ID"].ToString();
                file.Name = row["Name"].ToString();
                file.ParentID = row["ParentID"].ToString();
                file.DateTime = DateTime.Parse(row["DateTime"].ToString());
                file.FilePath = filePath.ToLower().Contains("http:") || filePath.ToLower().Contains("https:") ? filePath : StaticVariables.GetUriByKey("FileViewPath") + filePath;
                file.FileSize = int.Parse(row["FileSize"].ToString());
                file.FileType = row["FileType"].ToString().ToLower();
                eventAggregator.GetEvent<OnlineRefreshFileEvent>().Publish(file);
            }
        }
    }
}
