/*
 * Shows the contents of a .rar or .zip archive from the web disk as a tree, with the archive's
 * icon, name, size and an entry count. InitCommand fills the header fields and creates an empty
 * tree and entry list. CacheCommand then copies the archive into the local download folder if it
 * is not there yet, lists its entries with the RAR or ZIP lister, and builds the tree through
 * LoadDataSource and SetFolder. SelectChangedCommand adds child nodes to a childless selected node
 * from the stored entry list. The work of every command is queued on the UI dispatcher, so the
 * commands' bodies run in the order the commands are executed.
 */
using System;
using System.Collections.Generic;

using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using BrataTix.Common.BaseClasses;
using BrataTix.Common.Model;
using System.Windows.Input;
using BrataTix.Module.WebDisk.Interface;
using BrataTix.Module.WebDisk.Utils;
using BrataTix.Module.WebDisk.Custom;
using BrataTix.Module.WebDisk.RAR;
using System.IO;
using BrataTix.Module.WebDisk.ZIP;
using BrataTix.Common.StaticObj;
using System.Net;
using System.ComponentModel;
using System.Windows.Controls;
using Microsoft.Practices.Prism.Commands;



namespace BrataTix.Module.WebDisk.ViewModel
{
    /// <summary>
    /// 预览压缩包ViewModel
    /// </summary>
    public class PreviewComPacketViewModel : ViewModelBase
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public PreviewComPacketViewModel()
        {
        }

        #endregion

        #region 变量

        /// <summary>
        /// Entries returned by the archive lister, as top-level items whose Children hold nested
        /// entries; CacheCommand sets this and SelectChangedCommand looks entries up in it by ID.
        /// </summary>
        private List<FileModel> m_lstFileModel;

        /// <summary>
        /// Tree bound to the view; LoadDataSource adds one root node, standing for the archive, per
        /// call.
        /// </summary>
        private ObservableCollection<PropertyNodeItem> m_ObsDataSource;

        private BitmapImage m_TopImage;

        private string m_FileName;

        private string m_FileSize;

        /// <summary>
        /// Summary text, written twice per CacheCommand run: first with the top-level count, then
        /// with the recursive total.
        /// </summary>
        private string m_RemarkText;

        /// <summary>
        /// Total of tree nodes added below the root, nested entries included, counted up by
        /// LoadDataSource and SetFolder.
        /// </summary>
        private int m_FileCount;

        #endregion

        #region 属性

        /// <summary>
        /// 压缩文件目录集合
        /// </summary>
        public List<FileModel> lstFileModel
        {
            get
            {
                return m_lstFileModel;
            }
            set
            {
                m_lstFileModel = value;
                RaisePropertyChangedEvent("lstFileModel");
            }
        }

        /// <summary>
        /// 压缩文件目录数据源
        /// </summary>
        public ObservableCollection<PropertyNodeItem> ObsDataSource
        {
            get
            {
                return m_ObsDataSource;
            }
            set
            {
                m_ObsDataSource = value;
                RaisePropertyChangedEvent("ObsDataSource");
            }
        }

        /// <summary>
        /// 压缩文件顶层图片
        /// </summary>
        public BitmapImage TopImage
        {
            get
            {
                return m_TopImage;
            }
            set
            {
                m_TopImage = value;
                RaisePropertyChangedEvent("TopImage");
            }
        }

        /// <summary>
        /// 压缩文件名称
        /// </summary>
        public string FileName
        {
            get
            {
                return m_FileName;
            }

            set
            {
                m_FileName = value;
                RaisePropertyChangedEvent("FileName");
            }
        }

        /// <summary>
        /// 压缩文件大小
        /// </summary>
        public string FileSize
        {
            get
            {
                return m_FileSize;
            }

            set
            {
                m_FileSize = value;
                RaisePropertyChangedEvent("FileSize");
            }
        }

        /// <summary>
        /// 压缩文件描述
        /// </summary>
        public string RemarkText
        {
            get
            {
                return m_RemarkText;
            }

            set
            {
                m_RemarkText = value;
                RaisePropertyChangedEvent("RemarkText");
            }
        }

        public int FileCount
        {
            get
            {
                return m_FileCount;
            }

            set
            {
                m_FileCount = value;
                RaisePropertyChangedEvent("FileCount");
            }
        }

        private Visibility m_BusyVisibility = System.Windows.Visibility.Collapsed;
        /// <summary>
        /// 繁忙指示器可见性
        /// </summary>
        public Visibility BusyVisibility
        {
            get
            {
                return this.m_BusyVisibility;
            }
            set
            {
                this.m_BusyVisibility = value;
                this.RaisePropertyChangedEvent("BusyVisibility");
            }
        }

        #endregion

        #region 服务器端返回的数据

        #endregion

        #region 命令

        /// <summary>
        /// 窗体控件初始化后处理事件
        /// </summary>
        public ICommand InitCommand
        {
            get
            {
                // Each read of this property builds a new DelegateCommand; its parameter is the
                // web-disk file whose archive is being previewed.
                return new DelegateCommand<HQ_WebDiskFile>(delegate(HQ_WebDiskFile webFile)
                    {
                        // BeginInvoke queues the work on the UI thread and returns at once, so the
                        // bound properties change on the thread that owns the view.
                        Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(delegate()
                        {
                            try
                            {
                                // Replaces any tree and entries from a previously previewed
                                // archive; LoadDataSource calls ObsDataSource.Add, so this must
                                // run before CacheCommand or that call meets a null collection.
                                ObsDataSource = new ObservableCollection<PropertyNodeItem>();
                                lstFileModel = new List<Interface.FileModel>();

                                TopImage = new BitmapImage();
                                TopImage = Utils.Utils.GetFileTypeImage24(webFile.FileType);

                                FileName = webFile.Name;

                                // The raw size is turned into display text by Utils.FileSize.
                                FileSize = Utils.Utils.FileSize(webFile.FileSize);
                            }
                            catch (Exception ex)
                            {
                                // Only the message is logged and the exception is swallowed,
                                // leaving whichever properties were already set.
                                StaticVariables.LogException("WebDisk->PreviewComPacketViewModel->InitCommand", ex.Message);
                            }
                        }));
                    });
            }
        }

        public ICommand SelectChangedCommand
        {
            get
            {
                // Parameter is the tree node the user selected.
                return new DelegateCommand<PropertyNodeItem>(delegate(PropertyNodeItem node)
                {
                    Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(delegate()
                    {
                        // Only nodes without children are filled here, so a node that already has
                        // children is not filled a second time.
                        if (node.Children == null || node.Children.Count == 0)
                        {
                            // The lookup covers only top-level entries of lstFileModel; a nested
                            // entry finds none and gets nothing added.
                            FileModel model = lstFileModel.Where(item => item.ID == node.ID).FirstOrDefault();

                            // Children are appended in list order, each with an icon chosen from
                            // the entry's Type.
                            if (model != null && model.Children.Count > 0)
                            {
                                foreach (FileModel file in model.Children)
                                {
                                    PropertyNodeItem child = new PropertyNodeItem();

                                    child.DisplayName = file.Name;
                                    child.Name = file.Name;
                                    child.ID = file.ID;

                                    child.BitmapImage = Utils.Utils.GetFileTypeImage24(file.Type);

                                    node.Children.Add(child);
                                }
                            }
                        }
                    }));
                });
            }
        }

        /// <summary>
        /// 缓存文件并处理成压缩目录
        /// </summary>
        public ICommand CacheCommand
        {
            get
            {
                return new DelegateCommand<HQ_WebDiskFile>(delegate(HQ_WebDiskFile webFile)
                {
                    Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(delegate()
                    {
                        // CacheFile returns false only after catching an exception; then nothing
                        // is listed and the tree stays as InitCommand left it.
                        if (CacheFile(webFile))
                        {
                            // Same name as passed to CacheFile, so this resolves to the same file
                            // that was just checked or downloaded.
                            string savePath = GetCacheFilePath(webFile.Name);
                            List<FileModel> list = new List<FileModel>();
                            RarDecompress rd = new RarDecompress();
                            zipClass zp = new zipClass();

                            // Matching is exact and case-sensitive, so ".RAR" or any other type
                            // falls to default and leaves the list empty, giving a root node with
                            // no children and a count of 0.
                            switch (webFile.FileType)
                            {
                                case ".rar":
                                    list = rd.List(savePath);
                                    break;
                                case ".zip":
                                    list = zp.List(savePath);
                                    break;
                                default:
                                    break;
                            }

                            // Counts only top-level entries; LoadDataSource replaces it with the
                            // recursive total. Example: two top-level entries, one a folder
                            // holding three files, show 2 here and then 5 if FileCount starts at
                            // 0.
                            RemarkText = "共包含" + list.Count.ToString() + "个文件";

                            // Kept so SelectChangedCommand can find an entry by ID later.
                            lstFileModel = list;

                            LoadDataSource(list, webFile);
                        }
                    }));
                });
            }
        }

        /// <summary>
        /// 加载数据源
        /// </summary>
        private void LoadDataSource(List<FileModel> lstFile, HQ_WebDiskFile webFile)
        {
            // The root stands for the archive itself, with the fixed ID "0" and the archive's icon
            // rather than an entry's.
            PropertyNodeItem nodeItem = new PropertyNodeItem();

            nodeItem.DisplayName = webFile.Name;
            nodeItem.Name = webFile.Name;
            nodeItem.BitmapImage = Utils.Utils.GetFileTypeImage24(webFile.FileType);
            nodeItem.ID = "0";

            foreach (FileModel file in lstFile)
            {
                PropertyNodeItem node = new PropertyNodeItem();

                node.DisplayName = file.Name;
                node.Name = file.Name;
                node.ID = file.ID;

                node.BitmapImage = Utils.Utils.GetFileTypeImage24(file.Type);

                // Copies the entry's whole subtree now, so nested entries are in the tree before
                // anything is selected.
                SetFolder(node, file.Children);

                nodeItem.Children.Add(node);

                // Counts this top-level entry; SetFolder has already counted each nested entry
                // below it.
                FileCount = FileCount + 1;
            }

            // Added only after its subtree is complete, so the view receives the whole tree in one
            // collection change.
            ObsDataSource.Add(nodeItem);

            RemarkText = "共包含" + FileCount.ToString() + "个文件";
        }

        /// <summary>
        /// 递归添加文件列表
        /// </summary>
        private void SetFolder(PropertyNodeItem node, List<FileModel> lstFile)
        {
            // A null child list means no children; an empty list simply runs the loop zero times.
            if (lstFile == null)
            {
                return;
            }

            foreach (FileModel file in lstFile)
            {
                PropertyNodeItem nodeItem = new PropertyNodeItem();

                nodeItem.DisplayName = file.Name;
                nodeItem.Name = file.Name;
                nodeItem.ID = file.ID;

                nodeItem.BitmapImage = Utils.Utils.GetFileTypeImage24(file.Type);

                node.Children.Add(nodeItem);

                // Incremented once for each nested node at any depth, so the total does not depend
                // on how deep the entries sit.
                FileCount++;

                // Recurses depth first, one call frame per folder level of the archive.
                if (file.Children != null)
                {
                    SetFolder(nodeItem, file.Children);
                }
            }
        }

        /// <summary>
        /// 缓存文件
        /// </summary>
        private bool CacheFile(HQ_WebDiskFile webDiskFile)
        {
            try
            {
                // GetCacheFilePath throws for names that resolve outside the download folder; the
                // catch below turns that into false.
                string cachePath = GetCacheFilePath(webDiskFile.Name);

                // An existing file at the cache path is reused without comparing it to the remote
                // copy, so a second preview of the same name skips the download.
                if (!File.Exists(cachePath))
                {
                    // A substring test on the lower-cased path, so "http:" or "https:" anywhere in
                    // it counts; any other path downloads nothing and falls through to true.
                    if (webDiskFile.FilePath.ToLower().Contains("http:") || webDiskFile.FilePath.ToLower().Contains("https:"))
                    {
                        using (WebClient client = new WebClient())
                        {
                            // DownloadFile blocks until the whole file is written to cachePath; a
                            // failed download throws and is caught below.
                            client.DownloadFile(webDiskFile.FilePath, cachePath);

                            client.DownloadFileCompleted += new AsyncCompletedEventHandler(client_DownloadFileCompleted);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                StaticVariables.LogException("WebDisk->PreviewComPacketViewModel->CacheFile", e.Message);
                return false;
            }

            // True means no exception occurred, whether the file was already cached, was
            // downloaded, or was skipped because the path was not HTTP(S).
            return true;
        }

        /// <summary>
        /// 下载压缩文件Completed事件
        /// </summary>
        private void client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
        }

        /// <summary>
        /// 获取文件下载路径
        /// </summary>
        private string GetFileDownloadPath()
        {
            // When the download folder key is empty, SetFileDownloadPath is called and the key is
            // read again, so the result is whatever that call stored.
            if (string.IsNullOrEmpty(StaticVariables.GetUriByKey("FileDownloadPath")))
            {
                Utils.Utils utils = new Utils.Utils();
                utils.SetFileDownloadPath();
            }

            return StaticVariables.GetUriByKey("FileDownloadPath");
        }

        /// <summary>
        /// 获取文件在下载目录中的缓存路径
        /// </summary>
        private string GetCacheFilePath(string fileName)
        {
            string downloadPath = GetFileDownloadPath();
            // The trailing separator makes the prefix test match whole folder names: with folder
            // C:\Data, the path C:\DataX\a.zip does not start with C:\Data\ and is rejected.
            string basePath = Path.GetFullPath(downloadPath + "\\");
            // GetFullPath resolves ".." segments, so the name "..\a.zip" under C:\Data becomes
            // C:\a.zip and fails the check below.
            string fullPath = Path.GetFullPath(downloadPath + "\\" + fileName);

            // Compared without regard to case, as Windows paths normally are, so C:\data\ and
            // C:\Data\ count as the same folder.
            if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidOperationException("File name resolves outside the download folder: " + fileName);
            }

            return fullPath;
        }


        #endregion
    }
}
