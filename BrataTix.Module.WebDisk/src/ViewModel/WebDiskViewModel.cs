/*
 * Shows a user's remote files and folders in a WPF screen. It filters and searches them, and
 * creates, renames, moves and deletes them through a SOAP client chosen by the running AppVersion.
 * Uploads and downloads run with WebClient on worker threads. The view binds to ListHQ_WebDiskFile
 * for what is shown; ListOriginalHQ_WebDiskFile keeps the root tree, FilePath keeps the breadcrumb
 * whose last entry is the folder or category on screen, and GlobalDataSource is a flat,
 * type-tagged index of every file built on demand. Opening the window seeds FilePath with the root
 * crumb and starts UserChangeAsycCommand, which loads the quota and root list in the background;
 * most later actions read FilePath.Last(), so that crumb must exist first. Bound collections
 * changed off the UI thread are changed through the Dispatcher.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Practices.Prism.Commands;
using System.ComponentModel;
using System.Collections.ObjectModel;
using BrataTix.Common.Model;
using System.Windows;
using System.Windows.Input;
using BrataTix.CustomControls.Controls.Public;
using Microsoft.Win32;
using System.IO;
using System.Net;
using System.Threading;
using BrataTix.Module.WebDisk.Views;
using System.Management;
using System.Windows.Threading;
using ICSharpCode.SharpZipLib.Zip;
using System.Windows.Controls;
using System.Diagnostics;
using Microsoft.Practices.Prism;

using BrataTix.Common.BaseClasses;
using BrataTix.Common.Events;
using BrataTix.Common.StaticObj;
using BrataTix.Common.Enum;
using System.ServiceModel;
using System.Data;
using BrataTix.Common.EcpWebDisk;
using BrataTix.Common.aes;
using BrataTix.Common.LoadModule;
using BrataTix.Module.WebDisk.Utils;

namespace BrataTix.Module.WebDisk.ViewModel
{
    /// <summary>
    /// Every server call in this class goes through the same switch on
    /// StaticVariables.GetCurrentVersion(). It picks one of four SOAP clients; BRANEBEX and MIRELOR
    /// make no call, and any unlisted value falls back to serviceClient.
    /// </summary>
    public class WebDiskViewModel : ViewModelBase
    {
        /// <summary>
        /// Static handle that PreviewCallBack publishes through. This class reads it but never
        /// assigns it, so it has to hold an instance before a document preview completes, or the
        /// callback throws.
        /// </summary>
        public static WebDiskViewModel DiskInstance;

        public Views.WebDiskWindow CurrentWindow;

        /// <summary>
        /// Handed to the shell by OpenWebDiskWindowCommand as the window content. Its Tag is
        /// written there, so it must be assigned before that command runs.
        /// </summary>
        public UCWebDisk CurrentUC;

        /// <summary>
        /// Shared by every instance. UserChangeAsycCommand overwrites it with the root listing;
        /// GetObjectByID loads it itself only while it is still null, then searches it.
        /// </summary>
        public static ObservableCollection<HQ_WebDiskFile> StaticDataSource;

        /// <summary>
        /// Its Name carries the search text that Search reads. InitCommand gives it a fresh empty
        /// object, so Search never sees null after construction.
        /// </summary>
        public HQ_WebDiskFile ObjectEntity;

        public bool isWebDiskOpenBoard { get; set; }

        /// <summary>
        /// Written by OpenWebDiskFolder just before the preview module is loaded, and read by
        /// PreviewCallBack. The callback therefore uses the URL of the most recent preview request.
        /// </summary>
        private string DocPreviewPath { get; set; }

        /// <summary>
        /// All four clients are built for every instance. The constructor points only the current
        /// edition's client at the configured address, and the edition switches use only that
        /// client.
        /// </summary>
        WebSerWebDiskSoapClient serviceClient = new WebSerWebDiskSoapClient();
        BrataTix.Common.RallarenWebDisk.WebSerWebDiskSoapClient GXserviceClient = new BrataTix.Common.RallarenWebDisk.WebSerWebDiskSoapClient();
        BrataTix.Common.EcpWebDisk.WebSerWebDiskSoapClient DzserviceClient = new BrataTix.Common.EcpWebDisk.WebSerWebDiskSoapClient();
        BrataTix.Common.BradarelWebDisk.WebSerWebDiskSoapClient LceduserviceClient = new BrataTix.Common.BradarelWebDisk.WebSerWebDiskSoapClient();
        ObservableCollection<HQ_WebDiskFile> m_ListHQ_WebDiskFile;

        /// <summary>
        /// The list the view shows. Most view changes assign a new collection instead of editing
        /// this one, so a single PropertyChanged replaces the whole list. Delete and MoveMethod
        /// remove items from it directly.
        /// </summary>
        public ObservableCollection<HQ_WebDiskFile> ListHQ_WebDiskFile
        {
            get { return m_ListHQ_WebDiskFile; }
            set { m_ListHQ_WebDiskFile = value; RaisePropertyChangedEvent("ListHQ_WebDiskFile"); }
        }
        /// <summary>
        /// Holds the root level as UserChangeAsycCommand loaded it, with loaded folders' Children
        /// beneath. PathClick, Search and the "1" filter show it again. Delete, move, create and
        /// upload edit it in place.
        /// </summary>
        List<HQ_WebDiskFile> m_ListOriginalHQ_WebDiskFile;
        /// <summary>
        /// 保存没有经过过滤的数据源
        /// </summary>
        public List<HQ_WebDiskFile> ListOriginalHQ_WebDiskFile
        {
            get { return m_ListOriginalHQ_WebDiskFile; }
            set { m_ListOriginalHQ_WebDiskFile = value; RaisePropertyChangedEvent("ListOriginalHQ_WebDiskFile"); }
        }
        //全局的数据源，保存所有的文件
        private List<HQ_WebDiskFile> m_GlobalDataSouce = new List<HQ_WebDiskFile>();
        /// <summary>
        /// Holds files only, no folders, each tagged with a GlobalType code.
        /// LoadOrGetGloablDataSource fills it when it is empty, and GetAllFiles reuses its objects
        /// when a listed ID is already here.
        /// </summary>
        public List<HQ_WebDiskFile> GlobalDataSource
        {
            get { return m_GlobalDataSouce; }
            set { m_GlobalDataSouce = value; }
        }
        private Visibility m_IsShowClassification;
        /// <summary>
        /// 是否显示系统默认文件夹菜单（文档，图像，视频。。。）
        /// </summary>
        public Visibility IsShowClassification
        {
            get { return m_IsShowClassification; }
            set { m_IsShowClassification = value; RaisePropertyChangedEvent("IsShowClassification"); }
        }

        private bool m_IsDeleteLocalFile;
        /// <summary>
        /// 是否删除本地的数据
        /// </summary>
        public bool IsDeleteLocalFile
        {
            get { return m_IsDeleteLocalFile; }
            set { m_IsDeleteLocalFile = value; RaisePropertyChangedEvent("IsDeleteLocalFile"); }
        }

        private string m_WorkMessageInfo = "";

        public string WorkMessageInfo
        {
            get { return m_WorkMessageInfo; }
            set { m_WorkMessageInfo = value; RaisePropertyChangedEvent("WorkMessageInfo"); }
        }


        private Visibility m_WorkMessageInfoVisibility=Visibility.Collapsed;

        public Visibility WorkMessageInfoVisibility
        {
            get { return m_WorkMessageInfoVisibility; }
            set { m_WorkMessageInfoVisibility = value; RaisePropertyChangedEvent("WorkMessageInfoVisibility"); }
        }
        //当前文件的呈现模式 0：列表 1：缩略图
        private int m_FileDisplayMode;

        /// <summary>
        /// 0 shows the list and hides the thumbnails; 1 does the reverse. Any other value is stored
        /// and raised but leaves both visibilities as they were.
        /// </summary>
        public int FileDisplayMode
        {
            get { return m_FileDisplayMode; }
            set 
            {
                switch (value)
                {
                    case 0:                       
                        ListVisibility = Visibility.Visible;
                        ThumbVisibility = Visibility.Collapsed;
                        break;
                    case 1:
                        ListVisibility = Visibility.Collapsed;
                        ThumbVisibility = Visibility.Visible;
                        break;
                }
                m_FileDisplayMode = value;
                RaisePropertyChangedEvent("FileDisplayMode"); 
            }
        }


        private Visibility m_ListVisibility;

        public Visibility ListVisibility
        {
            get { return m_ListVisibility; }
            set { m_ListVisibility = value; RaisePropertyChangedEvent("ListVisibility"); }
        }

        public Visibility m_ThumbVisibility ;

        public Visibility ThumbVisibility
        {
            get { return m_ThumbVisibility; }
            set { m_ThumbVisibility = value; RaisePropertyChangedEvent("ThumbVisibility"); }
        }

        private string m_IsOpenOfficDocmentView;

        public string IsOpenOfficDocmentView
        {
            get { return m_IsOpenOfficDocmentView; }
            set { m_IsOpenOfficDocmentView = value; RaisePropertyChangedEvent("IsOpenOfficDocmentView"); }
        }


        /// <summary>
        /// Target folder shared by every move thread that MoveFileToFloderCommand starts. Each
        /// MoveMethod reads it when the thread runs, not when the thread was started.
        /// </summary>
        private string m_MoveFolderID;

        public string MoveFolderID
        {
            get { return m_MoveFolderID; }
            set { m_MoveFolderID = value; RaisePropertyChangedEvent("MoveFolderID"); }
        }

        /// <summary>
        /// Starts as an empty object, so code that reads it before any selection gets that object
        /// rather than null. Right-click, rename, move, download, upload and preview all overwrite
        /// it.
        /// </summary>
        private HQ_WebDiskFile m_CurrentSelectFile = new HQ_WebDiskFile();

        public HQ_WebDiskFile CurrentSelectFile
        {
            get { return m_CurrentSelectFile; }
            set { m_CurrentSelectFile = value; RaisePropertyChangedEvent("CurrentSelectFile"); }
        }

        private bool m_IsShowRightKeyMenu;
        /// <summary>
        /// 是否显示右键菜单
        /// </summary>
        public bool IsShowRightKeyMenu
        {
            get { return m_IsShowRightKeyMenu; }
            set { m_IsShowRightKeyMenu = value; RaisePropertyChangedEvent("IsShowRightKeyMenu"); }
        }
        private bool m_IsShowMoreFileType;
        /// <summary>
        /// 是否显示更多的列表
        /// </summary>
        public bool IsShowMoreFileType
        {
            get { return m_IsShowMoreFileType; }
            set { m_IsShowMoreFileType = value; RaisePropertyChangedEvent("IsShowMoreFileType"); }
        }

        private bool m_IsShowUserWebDiskInfo;
        /// <summary>
        /// 是否显示用户网盘信息
        /// </summary>
        public bool IsShowUserWebDiskInfo
        {
            get { return m_IsShowUserWebDiskInfo; }
            set { m_IsShowUserWebDiskInfo = value; RaisePropertyChangedEvent("IsShowUserWebDiskInfo"); }
        }
        private Visibility m_DocumentViewerVisibility = Visibility.Collapsed;

        public Visibility DocumentViewerVisibility
        {
            get { return m_DocumentViewerVisibility; }
            set { m_DocumentViewerVisibility = value; RaisePropertyChangedEvent("DocumentViewerVisibility"); }
        }


        private HQ_WebDiskFile m_CurrentHQ_WebDiskFile;

        public HQ_WebDiskFile CurrentHQ_WebDiskFile
        {
            get { return m_CurrentHQ_WebDiskFile; }
            set { m_CurrentHQ_WebDiskFile = value; RaisePropertyChangedEvent("CurrentHQ_WebDiskFile"); }
        }
        /// <summary>
        /// 存放增加网盘文件的附加列表
        /// </summary>
        private List<HQ_WebDiskFile> m_ListExtendHQ_WebDiskFile;
        /// <summary>
        /// 存放增加网盘文件的附加列表
        /// </summary>
        public List<HQ_WebDiskFile> ListExtendHQ_WebDiskFile
        {
            get { return m_ListExtendHQ_WebDiskFile; }
            set { m_ListExtendHQ_WebDiskFile = value; RaisePropertyChangedEvent("ListExtendHQ_WebDiskFile"); }
        }

        private ObservableCollection<HQ_WebDiskFile> m_FilePath;

        /// <summary>
        /// Breadcrumb of the view; its first entry is the root crumb with ID "0". Assigning a new
        /// collection also clears IsSelectAll and every shown item's IsSelect, while Add, Clear and
        /// RemoveAt on the existing collection do not.
        /// </summary>
        public ObservableCollection<HQ_WebDiskFile> FilePath
        {
            get { return m_FilePath; }
            set { m_FilePath = value; IsSelectAll = false; InitFileSelectState(); RaisePropertyChangedEvent("FilePath"); }
        }


        HQ_User m_CurrentUser;
        /// <summary>
        /// Raises PropertyChanged only when a different object is assigned. Its WebID keys the
        /// listing, folder and quota calls, and RealName fills the user name shown with the quota.
        /// </summary>
        public HQ_User CurrentUser
        {
            get { return m_CurrentUser; }
            set
            {
                if (m_CurrentUser != value)
                {
                    m_CurrentUser = value;
                    RaisePropertyChangedEvent("CurrentUser");
                }
            }
        }

        /// <summary>
        /// Starts as an empty object. The GXVersion, DAZVersion and LICVersion branches copy fields
        /// into this instance, while CompleteVersion and the default branch replace it with the
        /// object the service returns.
        /// </summary>
        private WebDiskUser m_CurrentHQ_WebDiskUser=new WebDiskUser();

        public WebDiskUser CurrentHQ_WebDiskUser
        {
            get { return m_CurrentHQ_WebDiskUser; }
            set { m_CurrentHQ_WebDiskUser = value; RaisePropertyChangedEvent("CurrentHQ_WebDiskUser"); }
        }

        int m_WebDiskUserProcess;
        /// <summary>
        /// Used space as a whole percentage, computed as UsedSize * 100 / WebDiskSize. For example,
        /// 250 used of 1000 gives 25.
        /// </summary>
        public int WebDiskUserProcess
        {
            get { return m_WebDiskUserProcess; }
            set { m_WebDiskUserProcess = value; RaisePropertyChangedEvent("WebDiskUserProcess"); }
        }

        bool m_IsSelectAll;
        /// <summary>
        /// 是否全选
        /// </summary>
        public bool IsSelectAll
        {
            get { return m_IsSelectAll; }
            set { m_IsSelectAll = value; RaisePropertyChangedEvent("IsSelectAll"); }
        }

        /// <summary>
        /// Clears IsSelect only on the items of the current view. Tree items that are not shown,
        /// and index entries outside the view, keep their flags. A null list is skipped.
        /// </summary>
        public void InitFileSelectState()
        {
            if (ListHQ_WebDiskFile != null)
                foreach (HQ_WebDiskFile item in ListHQ_WebDiskFile)
                {
                    item.IsSelect = false;
                }
        }
        /// <summary>
        /// 忙碌提示的显示状态
        /// </summary>
        private Visibility m_IsBusyVisibility;

        /// <summary>
        /// Background jobs set this Visible when they start and Hidden from RunWorkerCompleted, so
        /// the overlay covers the time a worker runs.
        /// </summary>
        public Visibility IsBusyVisibility
        {
            get { return m_IsBusyVisibility; }
            set { m_IsBusyVisibility = value; RaisePropertyChangedEvent("IsBusyVisibility"); }
        }
        /// <summary>
        /// 文件传输集合
        /// </summary>
        private ObservableCollection<FileTransfer> m_FileTransferDataSource = new ObservableCollection<FileTransfer>();

        /// <summary>
        /// Holds one entry per upload or download, kept after completion until DeleteDownLoadFile
        /// removes it. The progress handlers count entries with State 2 against the total to build
        /// TransferMessageInfo.
        /// </summary>
        public ObservableCollection<FileTransfer> FileTransferDataSource
        {
            get { return m_FileTransferDataSource; }
            set { m_FileTransferDataSource = value; RaisePropertyChangedEvent("FileTransferDataSource"); }
        }

        private Visibility m_TransferListVisibility = Visibility.Collapsed;

        public Visibility TransferListVisibility
        {
            get { return m_TransferListVisibility; }
            set { m_TransferListVisibility = value; RaisePropertyChangedEvent("TransferListVisibility"); }
        }

        private string m_TransferMessageInfo;

        public string TransferMessageInfo
        {
            get { return m_TransferMessageInfo; }
            set { m_TransferMessageInfo = value; RaisePropertyChangedEvent("TransferMessageInfo"); }
        }

        /// <summary>
        /// 线程集合
        /// </summary>
        public Dictionary<FileTransfer, Thread> dictionaryThread = new Dictionary<FileTransfer, Thread>();

        /// <summary>
        /// {0} is the number of finished transfers and {1} the total. fileTransSuccessFormat
        /// replaces this format once both are equal, for example 3 of 3.
        /// </summary>
        public string fileTransferFormat = "正在传输 [{0} / {1}]个文件...";
        public string fileTransSuccessFormat = "{0}个文件传输成功!";
        //当前删除的数据
        public List<HQ_WebDiskFile> CurrentDeleteSource { set; get; }
        /// <summary>
        /// Serialises the delete threads' updates of CurrentDeleteSource and of the status
        /// visibility, so only the thread that empties the batch hides the status.
        /// </summary>
        private readonly object deleteLock = new object();

        /// <summary>
        /// Points the current edition's client at the EcpWebDiskURI setting. It then runs
        /// InitCommand to wire the commands and reset state, takes the logged-in user from
        /// StaticVariables, and subscribes to the refresh event.
        /// </summary>
        public WebDiskViewModel()
        {
            string EcpWebDiskURI = StaticVariables.GetUriByKey("EcpWebDiskURI");
            AppVersion av = StaticVariables.GetCurrentVersion();
            switch (av)
            {
                case AppVersion.CompleteVersion:
                    serviceClient.Endpoint.Address = new EndpointAddress(EcpWebDiskURI);
                    break;
                case AppVersion.GXVersion:
                    GXserviceClient.Endpoint.Address = new EndpointAddress(EcpWebDiskURI);
                    break;
                case AppVersion.DAZVersion:
                    DzserviceClient.Endpoint.Address = new EndpointAddress(EcpWebDiskURI);
                    break;
                case AppVersion.LICVersion:
                    LceduserviceClient.Endpoint.Address = new EndpointAddress(EcpWebDiskURI);
                    break;
                case AppVersion.BRANEBEX:

                    break;
                case AppVersion.MIRELOR:
                    break;
                default:
                    serviceClient.Endpoint.Address = new EndpointAddress(EcpWebDiskURI);
                    break;
            }
            // 这两个版本不加载此模块
            if (av == AppVersion.BRANEBEX || av == AppVersion.MIRELOR)
                return;

            // Reached only by editions other than BRANEBEX and MIRELOR. Those two return above,
            // leaving every command null and no event subscribed.
            InitCommand.Execute(null);
            CurrentUser = StaticVariables.User;

            EventSubscribe();
        }

        /// <summary>
        /// OnlineEditRefreshFile runs each time OnlineRefreshFileEvent is published, with the
        /// edited file as payload. With Prism's default thread option it runs on the publishing
        /// thread, and its ReFlash goes to the UI thread through the Dispatcher.
        /// </summary>
        private void EventSubscribe()
        {
            eventAggregator.GetEvent<OnlineRefreshFileEvent>().Subscribe(OnlineEditRefreshFile);
        }

        /// <summary>
        /// Each read of this property builds a new DelegateCommand; the constructor executes it
        /// once. It wires the settable commands, then resets the lists, breadcrumb and busy state,
        /// so running it again discards the current view.
        /// </summary>
        public ICommand InitCommand
        {
            get
            {
                return new DelegateCommand(() =>
                {
                    Init();
                    ObjectEntity = new HQ_WebDiskFile();
                    IsBusyVisibility = Visibility.Hidden;
                    ListHQ_WebDiskFile = new ObservableCollection<HQ_WebDiskFile>();
                    ListOriginalHQ_WebDiskFile = new List<HQ_WebDiskFile>();
                    // Leaves the breadcrumb empty. OpenWebDiskWindowCommand adds the root crumb,
                    // and FilePath.Last() throws on an empty breadcrumb until then.
                    FilePath = new ObservableCollection<HQ_WebDiskFile>();
                    CurrentHQ_WebDiskFile = new HQ_WebDiskFile();
                    ListExtendHQ_WebDiskFile = new List<HQ_WebDiskFile>();
                    IsDragUnSelect = false;
                });
            }
        }

        /// <summary>
        /// Loads the quota and the root listing on a BackgroundWorker. The command parameter is
        /// ignored; CurrentUser is read instead. A failing step is logged and ends the work, and
        /// the overlay is hidden when the worker completes either way.
        /// </summary>
        public Microsoft.Practices.Prism.Commands.DelegateCommand<object> UserChangeAsycCommand
        {
            get
            {
                return new DelegateCommand<object>((a) =>
                {
                    BackgroundWorker bk = new BackgroundWorker();
                    bk.DoWork += (o, e) =>
                    {
                        try
                        {
                            AppVersion av = StaticVariables.GetCurrentVersion();
                            switch (av)
                            {
                                case AppVersion.CompleteVersion:
                                    // CreateWebFolder is called on every load, after the user data
                                    // is fetched and before the root listing is read.
                                    CurrentHQ_WebDiskUser = serviceClient.GetWebDiskUser(CurrentUser.WebID);                                    
                                    CurrentHQ_WebDiskUser.UserName = CurrentUser.RealName;
                                    serviceClient.CreateWebFolder(CurrentUser.WebID);
                                    // A zero WebDiskSize skips the division and leaves
                                    // WebDiskUserProcess at its previous value. Each edition
                                    // branch below makes the same test.
                                    if (CurrentHQ_WebDiskUser.WebDiskSize != 0)
                                    {
                                        WebDiskUserProcess = (int)(CurrentHQ_WebDiskUser.UsedSize * 100 / CurrentHQ_WebDiskUser.WebDiskSize);
                                    }
                                    break;
                                case AppVersion.GXVersion:
                                    // The result is copied field by field into the existing
                                    // CurrentHQ_WebDiskUser, so views bound to that object keep
                                    // the same instance. UserName comes from CurrentUser.RealName,
                                    // not from the service.
                                    var info = GXserviceClient.GetWebDiskUser(CurrentUser.WebID);
                                    CurrentHQ_WebDiskUser.UserName = CurrentUser.RealName;
                                    CurrentHQ_WebDiskUser.DateTime = info.DateTime;
                                    CurrentHQ_WebDiskUser.GradeID = info.GradeID;
                                    CurrentHQ_WebDiskUser.ID = info.ID;
                                    CurrentHQ_WebDiskUser.RecyclePwd = info.RecyclePwd;
                                    CurrentHQ_WebDiskUser.Setting = info.Setting;
                                    CurrentHQ_WebDiskUser.UsedSize = info.UsedSize;
                                    CurrentHQ_WebDiskUser.UserID = info.UserID;
                                    CurrentHQ_WebDiskUser.WebDiskSize = info.WebDiskSize;

                                    GXserviceClient.CreateWebFolder(CurrentUser.WebID);
                                    if (CurrentHQ_WebDiskUser.WebDiskSize != 0)
                                    {
                                        WebDiskUserProcess = (int)(CurrentHQ_WebDiskUser.UsedSize * 100 / CurrentHQ_WebDiskUser.WebDiskSize);
                                    }
                                    break;
                                case AppVersion.DAZVersion:
                                    // Unlike the GXVersion branch, DateTime is not copied here or
                                    // in the LICVersion branch, so it keeps its earlier value.
                                    var dzInfo = DzserviceClient.GetWebDiskUser(CurrentUser.WebID);
                                    CurrentHQ_WebDiskUser.UserName = CurrentUser.RealName;
                                    CurrentHQ_WebDiskUser.GradeID = dzInfo.GradeID;
                                    CurrentHQ_WebDiskUser.ID = dzInfo.ID;
                                    CurrentHQ_WebDiskUser.RecyclePwd = dzInfo.RecyclePwd;
                                    CurrentHQ_WebDiskUser.Setting = dzInfo.Setting;
                                    CurrentHQ_WebDiskUser.UsedSize = dzInfo.UsedSize;
                                    CurrentHQ_WebDiskUser.UserID = dzInfo.UserID;
                                    CurrentHQ_WebDiskUser.WebDiskSize = dzInfo.WebDiskSize;

                                    DzserviceClient.CreateWebFolder(CurrentUser.WebID);
                                    if (CurrentHQ_WebDiskUser.WebDiskSize != 0)
                                    {
                                        WebDiskUserProcess = (int)(CurrentHQ_WebDiskUser.UsedSize * 100 / CurrentHQ_WebDiskUser.WebDiskSize);
                                    }
                                    break;
                                case AppVersion.LICVersion:
                                    var lcInfo = LceduserviceClient.GetWebDiskUser(CurrentUser.WebID);
                                    CurrentHQ_WebDiskUser.UserName = CurrentUser.RealName;
                                    CurrentHQ_WebDiskUser.GradeID = lcInfo.GradeID;
                                    CurrentHQ_WebDiskUser.ID = lcInfo.ID;
                                    CurrentHQ_WebDiskUser.RecyclePwd = lcInfo.RecyclePwd;
                                    CurrentHQ_WebDiskUser.Setting = lcInfo.Setting;
                                    CurrentHQ_WebDiskUser.UsedSize = lcInfo.UsedSize;
                                    CurrentHQ_WebDiskUser.UserID = lcInfo.UserID;
                                    CurrentHQ_WebDiskUser.WebDiskSize = lcInfo.WebDiskSize;

                                    LceduserviceClient.CreateWebFolder(CurrentUser.WebID);
                                    if (CurrentHQ_WebDiskUser.WebDiskSize != 0)
                                    {
                                        WebDiskUserProcess = (int)(CurrentHQ_WebDiskUser.UsedSize * 100 / CurrentHQ_WebDiskUser.WebDiskSize);
                                    }
                                    break;
                                case AppVersion.BRANEBEX:

                                    break;
                                case AppVersion.MIRELOR:
                                    break;
                                default:
                                    CurrentHQ_WebDiskUser = serviceClient.GetWebDiskUser(CurrentUser.WebID);                                    
                                    CurrentHQ_WebDiskUser.UserName = CurrentUser.RealName;
                                    serviceClient.CreateWebFolder(CurrentUser.WebID);
                                    if (CurrentHQ_WebDiskUser.WebDiskSize != 0)
                                    {
                                        WebDiskUserProcess = (int)(CurrentHQ_WebDiskUser.UsedSize * 100 / CurrentHQ_WebDiskUser.WebDiskSize);
                                    }
                                    break;
                            }

                            if (StaticDataSource == null)
                            {
                                StaticDataSource = new ObservableCollection<HQ_WebDiskFile>();
                            }
                            // The root list is loaded with fileType "1". It becomes the untouched
                            // root copy, and the displayed list while the root is shown; ReFlash
                            // in a folder or category keeps that view.
                            StaticDataSource = GetAllFiles("0", CurrentUser.WebID,"1","");
                            ListOriginalHQ_WebDiskFile = StaticDataSource.ToList();
                            // FilePath.Last() throws on an empty breadcrumb; the catch below then
                            // logs it and the view stays as it was.
                            if (FilePath.Last().ID == "0")
                            {
                                ListHQ_WebDiskFile = new ObservableCollection<HQ_WebDiskFile>(ListOriginalHQ_WebDiskFile);
                            }
                        }
                        catch (System.Exception ex)
                        {
                            StaticVariables.LogException("WebDisk->UserChangeAsycCommand", ex.Message);
                        }
                    };
                    bk.WorkerReportsProgress = true;
                    // BackgroundWorker raises RunWorkerCompleted through the context captured when
                    // it started, so the overlay is hidden on the UI thread when the command ran
                    // there.
                    bk.RunWorkerCompleted += (o, e) =>
                    {
                        IsBusyVisibility = Visibility.Hidden;
                    };
                    bk.RunWorkerAsync();
                }, (d) => true);

            }
        }

        /// <summary>
        /// 将选中的文件移动到指定文件夹
        /// </summary>
        public ICommand MoveFileToFloderCommand
        {
            get
            {
                // Takes the chosen target folder ID. The checked items of the current view are
                // read on the UI thread and each gets its own thread running MoveMethod. The
                // threads run in no set order and all share MoveFolderID.
                return new DelegateCommand<string>((folderID) =>
                {
                    MoveFolderID = folderID;
                    Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                    {
                        foreach (HQ_WebDiskFile item in ListHQ_WebDiskFile.Where(a => a.IsSelect).ToList())
                        {
                            Thread thread = new Thread(new ParameterizedThreadStart(MoveMethod));
                            thread.Start(item);
                        }
                    }));
                });
            }
        }

        /// <summary>
        /// 打开网盘窗口
        /// </summary>
        public ICommand OpenWebDiskWindowCommand
        {
            get
            {
                // NetworkState 0 is the online case. Any other value shows the offline alert and
                // opens nothing.
                return new DelegateCommand(() =>
                {
                    if (StaticVariables.Network.NetworkState == 0)
                    {
                        IsBusyVisibility = Visibility.Visible;
                        FileDisplayMode = 0;
                        if (FilePath != null)
                        {
                            FilePath.Clear();
                        }
                        // The root crumb is put in place before UserChangeAsycCommand starts,
                        // since that worker compares FilePath.Last().ID with "0" to decide whether
                        // to show the root list.
                        FilePath = new ObservableCollection<HQ_WebDiskFile>();
                        FilePath.Add(new HQ_WebDiskFile() { ID = "0", Name = "我的网盘" });
                        CurrentHQ_WebDiskFile = FilePath[0];
                        CurrentUser = StaticVariables.User;
                        // Runs in the background. The window below is published right away and
                        // fills in when the worker finishes, with the overlay shown until then.
                        UserChangeAsycCommand.Execute(CurrentUser);
                        WindowsManageModel model = new WindowsManageModel();
                        model.DisplayName = "我的网盘";
                        model.WinObject = CurrentUC;
                        model.WinObject.Tag = "我的网盘";
                        if (StaticVariables.GetThemeInUse() == Theme.Base)
                        {
                            model.WinImage = "pack://application:,,,/Image/web_disk.png";
                        }
                        else
                        {
                            model.WinImage = "pack://application:,,,/ico/云平台桌面端（授课）_03.png";
                        }
                        // The shell receives CurrentUC wrapped in WindowsManageModel; DisplayName
                        // and the control's Tag carry the same title.
                        eventAggregator.GetEvent<ShowUserControl>().Publish(model);
                    }
                    else
                    {
                        MessageAlert alert = new MessageAlert(0, "脱机模式提醒", "您当前以脱机模式登录，不能使用该功能，请以联机模式登录系统;");
                        alert.ShowDialog();
                    }
                });
            }
        }

        public ICommand SwitchDisplayModeCommand { get; set; }

        /// <summary>
        /// The parameter's text is parsed as an int, so "0" and "1" switch modes. Null or
        /// non-numeric input throws, which is logged, and the mode is left unchanged.
        /// </summary>
        protected void SwitchDisplayMode(object obj)
        {
            try
            {
                FileDisplayMode = int.Parse(obj.ToString());
            }
            catch (System.Exception ex)
            {
                StaticVariables.LogException("WebDisk->SwitchDisplayMode", ex.Message);
            }
        }

        public ICommand UserPhotoMouseEnterCommand { get; set; }

        /// <summary>
        /// Toggles rather than sets, so two calls bring the panel back to its previous state.
        /// MoreFileTypeMouseEnter below works the same way.
        /// </summary>
        private void UserPhotoMouseEnter(object obj)
        {
            IsShowUserWebDiskInfo = !IsShowUserWebDiskInfo;
        }

        public ICommand MoreFileTypeMouseEnterCommand { get; set; }

        private void MoreFileTypeMouseEnter(object obj)
        {
            IsShowMoreFileType = !IsShowMoreFileType;
        }

        /// <summary>
        /// Sets the overlay from a worker thread. The property is a plain scalar, and WPF bindings
        /// accept such change notifications from any thread. HiddenLoadingCommand does the same
        /// with Hidden.
        /// </summary>
        public DelegateCommand ShowLoadingCommand
        {
            get
            {
                return new DelegateCommand(() =>
                {
                    BackgroundWorker bk = new BackgroundWorker();
                    bk.DoWork += (o, e) =>
                    {
                        IsBusyVisibility = Visibility.Visible;
                    };
                    bk.WorkerReportsProgress = true;
                    bk.RunWorkerAsync();
                }, () => true);
            }
        }

        public DelegateCommand HiddenLoadingCommand
        {
            get
            {
                return new DelegateCommand(() =>
                {
                    BackgroundWorker bk = new BackgroundWorker();
                    bk.DoWork += (o, e) =>
                    {
                        IsBusyVisibility = Visibility.Hidden;
                    };
                    bk.WorkerReportsProgress = true;
                    bk.RunWorkerAsync();
                }, () => true);
            }
        }

        public ICommand FilterCommand { get; set; }

        /// <summary>
        /// 按文件类型递归获取文件
        /// </summary>
        private ObservableCollection<HQ_WebDiskFile> GetAllFileByType(string fileType, List<HQ_WebDiskFile> originalDataSouce)
        {
            // Walks the items and their Children depth-first and keeps those whose FileType
            // matches the code: "4" images, "6" office, text and pdf, "5" mp3, "3" video, "7"
            // archives, "8" installers. Code "1" returns the input level as it is, without
            // recursing. Any other code collects nothing. An exception, such as a null FileType,
            // is logged and the items found so far are returned.
            List<HQ_WebDiskFile> list = new List<HQ_WebDiskFile>();
            ObservableCollection<HQ_WebDiskFile> allFiles = new ObservableCollection<HQ_WebDiskFile>(originalDataSouce);
            if (fileType == "1")
            {
                return allFiles;
            }
            try
            {
                foreach (HQ_WebDiskFile item in originalDataSouce)
                {
                    switch (fileType)
                    {
                        case "4":
                            // Code "4" compares whole strings, while the other codes use Contains.
                            // So ".docx" passes the ".doc" test, and ".rmvb" passes the ".rm"
                            // test.
                            if (item.FileType == ".jpg" || item.FileType == ".png" || item.FileType == ".bmp"
                                || item.FileType == ".gif" || item.FileType == ".ico" || item.FileType == ".jpeg")
                            {
                                list.Add(item);
                            }
                            break;
                        case "6":
                            if (item.FileType.Contains(".doc") || item.FileType.Contains(".docx") || item.FileType.Contains(".xls")
                                || item.FileType.Contains(".xlsx") || item.FileType.Contains(".ppt") || item.FileType.Contains(".pptx")
                                || item.FileType.Contains(".txt") || item.FileType.Contains(".pdf"))
                            {
                                list.Add(item);
                            }
                            break;
                        case "5":
                            if (item.FileType.Contains(".mp3"))
                            {
                                list.Add(item);
                            }
                            break;
                        case "3":
                            if (item.FileType.Contains(".avi") || item.FileType.Contains(".mp4") || item.FileType.Contains(".mov") || item.FileType.Contains(".rm"))
                            {
                                list.Add(item);
                            }
                            break;
                        case "7":
                            if (item.FileType.Contains(".rar") || item.FileType.Contains(".zip"))
                            {
                                list.Add(item);
                            }
                            break;
                        case "8":
                            if (item.FileType.Contains(".exe") || item.FileType.Contains(".apk") || item.FileType.Contains(".ipa"))
                            {
                                list.Add(item);
                            }
                            break;
                    }
                    // Recursion runs for every item, matching or not, so a folder's files are
                    // collected even though the folder itself, with its empty FileType, is not.
                    list.AddRange(GetAllFileByType(fileType, item.Children));
                }
            }
            catch (System.Exception ex)
            {
                StaticVariables.LogException("WebDisk->GetAllFileByType", ex.Message);
            }
            return new ObservableCollection<HQ_WebDiskFile>(list);
        }

        /// <summary>
        /// 递归获取所有文件，并标记其全局类型
        /// </summary>
        private List<HQ_WebDiskFile> GetGloablFile(string parentID)
        {
            // Builds the flat index by asking the service for each folder's listing, starting at
            // parentID. That is one request per folder visited, so a tree of 20 folders costs 21
            // requests from the root. Folders are walked but not returned. A file is kept only
            // when its extension falls into one of the type sets, and is then tagged with that
            // code in GlobalType.
            List<HQ_WebDiskFile> list = new List<HQ_WebDiskFile>();
            foreach (HQ_WebDiskFile file in GetAllFiles(parentID, CurrentUser.WebID, "1", "").ToList())
            {
                if (file.IsFolder)
                {
                    List<HQ_WebDiskFile> children = GetGloablFile(file.ID);
                    if (children.Count > 0)
                    {
                        list.AddRange(children);
                    }
                }
                else
                {
                    // FileType arrives with a leading dot, such as ".mp4". The text after the last
                    // dot, "mp4", is what the extension sets are checked against.
                    string extension = file.FileType.Split('.').Last();
                    string globalType = "0";
                    if (Utils.Utils.ext_vedio.Contains(extension))
                    {
                        globalType = "3";
                    }
                    else if (Utils.Utils.ext_image.Contains(extension))
                    {
                        globalType = "4";
                    }
                    else if (Utils.Utils.ext_audio.Contains(extension))
                    {
                        globalType = "5";
                    }
                    else if (Utils.Utils.ext_word.Contains(extension) || Utils.Utils.ext_pdf.Contains(extension)
                        || Utils.Utils.ext_text.Contains(extension) || Utils.Utils.ext_xls.Contains(extension)
                        || Utils.Utils.ext_ppt.Contains(extension) || Utils.Utils.ext_wps.Contains(extension))
                    {
                        globalType = "6";
                    }
                    else if (Utils.Utils.ext_rar.Contains(extension))
                    {
                        globalType = "7";
                    }
                    else if (Utils.Utils.ext_exe.Contains(extension))
                    {
                        globalType = "8";
                    }

                    // Each case repeats the test that chose globalType, so every file reaching a
                    // case is added. "0" has no case, which drops the file from the index.
                    switch (globalType)
                    {
                        case "3":
                            if (Utils.Utils.ext_vedio.Contains(extension))
                            {
                                file.GlobalType = globalType;
                                list.Add(file);
                            }
                            break;
                        case "4":
                            if (Utils.Utils.ext_image.Contains(extension))
                            {
                                file.GlobalType = globalType;
                                list.Add(file);
                            }
                            break;
                        case "5":
                            if (Utils.Utils.ext_audio.Contains(extension))
                            {
                                file.GlobalType = globalType;
                                list.Add(file);
                            }
                            break;
                        case "6":
                            if (Utils.Utils.ext_word.Contains(extension) || Utils.Utils.ext_text.Contains(extension)
                                || Utils.Utils.ext_pdf.Contains(extension) || Utils.Utils.ext_xls.Contains(extension)
                                || Utils.Utils.ext_ppt.Contains(extension) || Utils.Utils.ext_wps.Contains(extension))
                            {
                                file.GlobalType = globalType;
                                list.Add(file);
                            }
                            break;
                        case "7":
                            if (Utils.Utils.ext_rar.Contains(extension))
                            {
                                file.GlobalType = globalType;
                                list.Add(file);
                            }
                            break;
                        case "8":
                            if (Utils.Utils.ext_exe.Contains(extension))
                            {
                                file.GlobalType = globalType;
                                list.Add(file);
                            }
                            break;
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Called on worker threads by FilterAsyncCommand and Search. The service requests happen
        /// only on the first use after the index was cleared.
        /// </summary>
        private void LoadOrGetGloablDataSource()
        {
            // The global index is built only while it is empty. ReFlash, Delete and a move clear
            // it, so it is built again on the next filter or search.
            if (GlobalDataSource.Count == 0)
            {
                GlobalDataSource.AddRange(GetGloablFile("0"));
            }
        }

        /// <summary>
        /// 按类型筛选文件
        /// </summary>
        protected void Filter(object obj)
        {
            // Handles the type menu. Nothing happens before the root list has loaded, because
            // ListOriginalHQ_WebDiskFile.Count must be above 0. The breadcrumb is cut back to the
            // root crumb here, and FilterAsyncCommand adds the category crumb later. ReFlash also
            // calls this to refresh a category view.
            try
            {
                if (obj != null)
                {
                    string fileType = obj.ToString();
                    if (ListOriginalHQ_WebDiskFile.Count > 0)
                    {
                        // Publishes GetUseDataEvent with the filter's function number cast to int.
                        eventAggregator.GetEvent<GetUseDataEvent>().Publish((int)FunNameEnum.fun_WebDiskFilter);
                        IsSelectAll = false;
                        InitFileSelectState();
                        // The overlay is shown only when the index still has to be built; a filled
                        // index answers without any request.
                        if (GlobalDataSource.Count == 0)
                        {
                            IsBusyVisibility = Visibility.Visible;
                        }
                        FilePath.Clear();
                        FilePath.Add(new HQ_WebDiskFile() { ID = "0", Name = "我的网盘" });
                        FilterAsyncCommand.Execute(fileType);
                    }
                }
            }
            catch (System.Exception ex)
            {
                StaticVariables.LogException("WebDisk->Filter", ex.Message);
            }
        }

        /// <summary>
        /// The code arrives as an object and is read through ToString. On a worker thread the
        /// command makes sure the index exists, picks the matching files, then queues the category
        /// crumb on the UI thread. Code "1" adds no crumb.
        /// </summary>
        public DelegateCommand<object> FilterAsyncCommand
        {
            get
            {
                return new DelegateCommand<object>((a) =>
                {
                    BackgroundWorker bk = new BackgroundWorker();
                    bk.DoWork += (o, e) =>
                    {
                        LoadOrGetGloablDataSource();
                        string fileType = a.ToString();
                        // Codes 3 to 8 are matched against GlobalType. "1" means all and shows the
                        // root list. A category with no files shows an empty list.
                        if (GlobalDataSource.Where(par => par.GlobalType == fileType).Count() > 0)
                        {
                            // For example, with three indexed files tagged "6", code "6" shows
                            // exactly those three, in index order.
                            ListHQ_WebDiskFile = new ObservableCollection<HQ_WebDiskFile>(GlobalDataSource.Where(par => par.GlobalType == fileType));
                        }
                        else if (fileType == "1")
                        {
                            ListHQ_WebDiskFile = new ObservableCollection<HQ_WebDiskFile>(ListOriginalHQ_WebDiskFile);
                        }
                        else
                        {
                            ListHQ_WebDiskFile = new ObservableCollection<HQ_WebDiskFile>();
                        }
                        if (fileType != "1")
                        {
                            try
                            {
                                switch (fileType)
                                {
                                    case "4":
                                        // BeginInvoke queues the crumb without waiting for it. The
                                        // pictures category uses crumb ID "2" and also switches to
                                        // thumbnail mode; other categories keep the current mode.
                                        Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                                        {
                                            FilePath.Add(new HQ_WebDiskFile() { ID = "2", Name = "所有图片" });
                                            FileDisplayMode = 1;
                                        }));
                                        break;
                                    case "6":
                                        Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                                        {
                                            FilePath.Add(new HQ_WebDiskFile() { ID = "6", Name = "所有文档" });
                                        }));
                                        break;
                                    case "5":
                                        Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                                        {
                                            FilePath.Add(new HQ_WebDiskFile() { ID = "5", Name = "所有音乐" });
                                        }));
                                        break;
                                    case "3":
                                        Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                                        {
                                            FilePath.Add(new HQ_WebDiskFile() { ID = "3", Name = "所有视频" });
                                        }));
                                        break;
                                    case "7":
                                        Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                                        {
                                            FilePath.Add(new HQ_WebDiskFile() { ID = "7", Name = "压缩包" });
                                        }));
                                        break;
                                    case "8":
                                        Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                                        {
                                            FilePath.Add(new HQ_WebDiskFile() { ID = "8", Name = "所有应用" });
                                        }));
                                        break;
                                }
                            }
                            catch (System.Exception ex)
                            {
                                StaticVariables.LogException("WebDisk->FilterAsyncCommand", ex.Message);
                            }
                        }
                    };
                    bk.WorkerReportsProgress = true;
                    bk.RunWorkerCompleted += (o, e) =>
                    {
                        IsBusyVisibility = Visibility.Hidden;
                    };
                    bk.RunWorkerAsync();
                }, (d) => true);
            }
        }

        public ICommand OpenWebDiskFolderCommand { get; set; }

        /// <summary>
        /// 打开文件夹或预览文件
        /// </summary>
        protected void OpenWebDiskFolder(object obj)
        {
            // Handles a double-click: a folder opens in place and a file is previewed by type. A
            // folder's Children are fetched only while that list is empty. So a folder that is
            // empty on the server is fetched again each time it opens, and a filled one shows its
            // cached items until ReFlash.
            try
            {
                HQ_WebDiskFile file = (HQ_WebDiskFile)obj;
                IsSelectAll = false;
                InitFileSelectState();
                if (file.IsFolder)
                {
                    if (file.Children.Count == 0)
                    {
                        // Folders opened here are listed with fileType "0", while ReFlash and the
                        // root load pass "1".
                        file.Children = GetAllFiles(file.ID, CurrentUser.WebID, "0", "").ToList();
                    }
                    ListHQ_WebDiskFile = new ObservableCollection<HQ_WebDiskFile>(file.Children);
                    // The folder object itself becomes the crumb, so PathClick can later show its
                    // Children again without a request.
                    FilePath.Add(file);
                }
                else
                {
                    CurrentSelectFile = file;
                    if (file.FileType.Contains("png") || file.FileType.Contains("jpg") || file.FileType.Contains("bmp")
                        || file.FileType.Contains("gif") || file.FileType.Contains("ico"))
                    {
                        // The viewer receives every image-like file of the current view and starts
                        // at the clicked one.
                        ImageViewer viewer = new ImageViewer(new ObservableCollection<HQ_WebDiskFile>(ListHQ_WebDiskFile.Where(a =>
                            a.FileType.Contains("isf") || a.FileType.Contains("png") || a.FileType.Contains("jpg")
                            || a.FileType.Contains("bmp") || a.FileType.Contains("gif") || a.FileType.Contains("ico"))), CurrentSelectFile);
                        viewer.ShowDialog();
                    }
                    else if (file.FileType == ".zip" || file.FileType == ".rar")
                    {
                        // Packages are listed locally, entry by entry.
                        new PreviewComPacketWindow(file).ShowDialog();
                    }
                    else if (file.FileType.Contains("doc") || file.FileType.Contains("docx") || file.FileType.Contains("xls")
                        || file.FileType.Contains("xlsx") || file.FileType.Contains("ppt") || file.FileType.Contains("pptx")
                        || file.FileType.Contains("flv") || file.FileType.Contains("mp4") || file.FileType.Contains("mp3")
                        || file.FileType.Contains("swf") || file.FileType.Contains("zip") || file.FileType.Contains("rar"))
                    {
                        // Seconds since the Unix epoch: local now minus the epoch converted to
                        // local time.
                        long timeStamp = (long)(DateTime.Now - TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1))).TotalSeconds;
                        // The token is the file URL with ':' and '/' percent-encoded as %3a and
                        // %2f, joined to a fixed marker and the timestamp, then encoded by HQAes.
                        // The preview page receives it as the accessToken query value.
                        string accessToken = new HQAes() { SignKey = "YOUR_SIGN_KEY" }.Encode(file.FilePath.Replace(":", "%3a").Replace("/", "%2f") + "*YOUR_TOKEN_SALT*" + timeStamp);
                        DocPreviewPath = StaticVariables.GetUriByKey("ViewOnlineAdd") + "preView.htm?accessToken=" + accessToken;
                        // The module is loaded by name, and PreviewCallBack receives the load
                        // result. DocPreviewPath is set on the line above, before the load begins.
                        BrataTix.Common.LoadModule.LoadModule.LoadModuleMethod("BrataTix.Module.Postil", PreviewCallBack);
                    }
                    else
                    {
                        MessageAlert alert = new MessageAlert(0, "预览提示", "对不起，该格式的文件暂不支持预览!");
                        alert.ShowDialog();
                    }
                }
            }
            catch (System.Exception ex)
            {
                StaticVariables.LogException("WebDisk->OpenWebDiskFolder", ex.Message);
            }
        }

        /// <summary>
        /// Opens a folder in the background using its Children exactly as already loaded, with no
        /// service request, so a folder that was never loaded shows empty. For a file nothing
        /// changes except that the overlay is shown and hidden.
        /// </summary>
        public DelegateCommand<object> OpenWebDiskAsycCommand
        {
            get
            {
                return new DelegateCommand<object>((a) =>
                {
                    BackgroundWorker bk = new BackgroundWorker();
                    bk.DoWork += (o, e) =>
                    {
                        IsBusyVisibility = Visibility.Visible;
                        HQ_WebDiskFile file = (HQ_WebDiskFile)a;
                        if (file.IsFolder)
                        {
                            // FilePath is bound to the view, so it is changed on the UI thread.
                            Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() =>
                            {
                                FilePath.Add(file);
                            }));
                            ListHQ_WebDiskFile = new ObservableCollection<HQ_WebDiskFile>(file.Children);
                        }
                    };
                    bk.WorkerReportsProgress = true;
                    bk.RunWorkerCompleted += (o, e) =>
                    {
                        IsBusyVisibility = Visibility.Hidden;
                    };
                    bk.RunWorkerAsync();
                }, (d) => true);
            }
        }

        /// <summary>
        /// res is the module's load result; on false nothing is shown. On true the file name and
        /// the preview URL go out as a two-element object array, name first, through DiskInstance's
        /// event aggregator.
        /// </summary>
        public void PreviewCallBack(bool res)
        {
            if (res)
            {
                string fileName = CurrentSelectFile.Name;
                object[] args = new object[] { fileName, DocPreviewPath };
                DiskInstance.eventAggregator.GetEvent<StartPostilFromPrepareLessionsEvent>().Publish(args);
            }
        }

        public ICommand LostFocusCommand { get; set; }

        /// <summary>
        /// 文件名编辑框失去焦点时保存
        /// </summary>
        public void LostFocus(object obj)
        {
            // Commits the inline name editor. A "temp" item is created on the server. Any other
            // item is renamed through ReName(ID, name) when the new name passes validation;
            // otherwise the editor text reverts to Name. Parameters that are not files are
            // ignored.
            HQ_WebDiskFile file = obj as HQ_WebDiskFile;
            if (file == null)
            {
                return;
            }
            // "temp" marks a folder that exists locally but not yet on the server. With a valid
            // typed name it takes that name and the service creates it, and the returned ID and
            // parent replace the local values. BRANEBEX and MIRELOR make no call.
            if (file.ID == "temp")
            {
                // When validation fails the item stays "temp" and its editor is left as it was;
                // the alert comes from FolderNameValidate.
                if (FolderNameValidate(file.Rename))
                {
                    file.Name = file.Rename;
                    AppVersion av = StaticVariables.GetCurrentVersion();
                    switch (av)
                    {
                        case AppVersion.BRANEBEX:
                            break;
                        case AppVersion.MIRELOR:
                            break;
                        case AppVersion.CompleteVersion:
                            // The service's ID replaces "temp", so later renames and deletes
                            // address the server folder. A null reply leaves the item as "temp".
                            WebDiskFile diskFile = serviceClient.CreateFolder(CurrentUser.WebID, file.Name, file.ParentID);
                            if (diskFile != null)
                            {
                                file.ID = diskFile.ID;
                                file.ParentID = diskFile.ParentID;
                                file.DateTime = DateTime.Now;
                                file.FileType = "";
                                file.IsFolder = true;
                            }
                            break;
                        case AppVersion.GXVersion:
                            var info = GXserviceClient.CreateFolder(CurrentUser.WebID, file.Name, file.ParentID);
                            if (info != null)
                            {
                                file.ID = info.ID;
                                file.ParentID = info.ParentID;
                                file.DateTime = DateTime.Now;
                                file.FileType = "";
                                file.IsFolder = true;
                            }
                            break;
                        case AppVersion.DAZVersion:
                            var dzInfo = DzserviceClient.CreateFolder(CurrentUser.WebID, file.Name, file.ParentID);
                            if (dzInfo != null)
                            {
                                file.ID = dzInfo.ID;
                                file.ParentID = dzInfo.ParentID;
                                file.DateTime = DateTime.Now;
                                file.FileType = "";
                                file.IsFolder = true;
                            }
                            break;
                        case AppVersion.LICVersion:
                            var lcInfo = LceduserviceClient.CreateFolder(CurrentUser.WebID, file.Name, file.ParentID);
                            if (lcInfo != null)
                            {
                                file.ID = lcInfo.ID;
                                file.ParentID = lcInfo.ParentID;
                                file.DateTime = DateTime.Now;
                                file.FileType = "";
                                file.IsFolder = true;
                            }
                            break;
                        default:
                            WebDiskFile diskFileDefault = serviceClient.CreateFolder(CurrentUser.WebID, file.Name, file.ParentID);
                            if (diskFileDefault != null)
                            {
                                file.ID = diskFileDefault.ID;
                                file.ParentID = diskFileDefault.ParentID;
                                file.DateTime = DateTime.Now;
                                file.FileType = "";
                                file.IsFolder = true;
                            }
                            break;
                    }
                }
                return;
            }
            // An empty name shows its alert here and then reaches the revert at the end, because
            // the next test skips FolderNameValidate for it. A name over 30 characters gets its
            // alert from FolderNameValidate instead.
            if (string.IsNullOrEmpty(file.Rename))
            {
                MessageAlert alert = new MessageAlert(0, "验证提醒", "文件名不允许为空，请重新输入!");
                alert.ShowDialog();
            }
            // After a saved rename IsEdit is set true, which this code uses for a closed editor;
            // ReName(object) and FileNameEdit open the editor by setting it false.
            if (!string.IsNullOrEmpty(file.Rename) && FolderNameValidate(file.Rename.Trim()))
            {
                ReName(file.ID, file.Rename);
                file.Name = file.Rename;
                file.IsEdit = true;
                return;
            }
            // Revert: the editor stays open (IsEdit false) and shows the stored name again.
            file.IsEdit = false;
            file.Rename = file.Name;
        }

        public ICommand DeleteCommand { get; set; }

        /// <summary>
        /// 删除选中的文件
        /// </summary>
        protected void Delete(object obj)
        {
            // Deletes either every checked item of the current view or, when none is checked, the
            // item passed in, after a confirmation dialog. Each deleted item gets its own server
            // thread, and the local lists change at once. A failed server delete is only logged,
            // so the item is gone locally even if it remains on the server.
            try
            {
                if (ListHQ_WebDiskFile != null && ListHQ_WebDiskFile.Count > 0)
                {
                    List<HQ_WebDiskFile> selectedFiles = ListHQ_WebDiskFile.Where(a => a.IsSelect).ToList();
                    HQ_WebDiskFile file = obj as HQ_WebDiskFile;
                    if (selectedFiles != null && selectedFiles.Count > 0)
                    {
                        MessageAlert confirm = new MessageAlert(1, "删除数据提醒", "您确定要删除所选文件吗？");
                        confirm.ShowDialog();
                        if (confirm.YesBtnSelected)
                        {
                            // The batch is stored before any thread starts, so each delete thread
                            // can tell when the last one has finished.
                            CurrentDeleteSource = new List<HQ_WebDiskFile>();
                            CurrentDeleteSource = ListHQ_WebDiskFile.Where(a => a.IsSelect).ToList();
                            // Server deletes run on separate threads, while each item leaves the
                            // view and the root tree at once, without waiting for the service.
                            // The global index is cleared, as it still holds a deleted folder's
                            // files, so the next filter or search builds it again.
                            foreach (HQ_WebDiskFile item in selectedFiles)
                            {
                                Thread thread = new Thread(new ParameterizedThreadStart(DeleteFileThreadMethod));
                                thread.Start(item);
                                if (ListHQ_WebDiskFile.Where(a => a.ID == item.ID).Count() > 0)
                                {
                                    ListHQ_WebDiskFile.Remove(item);
                                }
                                if (ListOriginalHQ_WebDiskFile.Where(a => a.ID == item.ID).Count() > 0)
                                {
                                    ListOriginalHQ_WebDiskFile.Remove(item);
                                }
                                // The direct removals above cover the view and the root level.
                                // DeleteModel then removes the item from wherever it sits under a
                                // loaded folder in the tree.
                                DeleteModel(ListOriginalHQ_WebDiskFile, item.ID);
                            }
                            GlobalDataSource.Clear();
                        }
                        return;
                    }
                    // With nothing checked, the context-menu item is deleted alone.
                    // CurrentDeleteSource keeps its earlier value, so the status hides after this
                    // thread only if that earlier batch is already null or empty.
                    if (file != null)
                    {
                        MessageAlert confirm = new MessageAlert(1, "删除数据提醒", "您确定要删除所选文件吗？");
                        confirm.ShowDialog();
                        if (confirm.YesBtnSelected)
                        {
                            HQ_WebDiskFile item = obj as HQ_WebDiskFile;
                            Thread thread = new Thread(new ParameterizedThreadStart(DeleteFileThreadMethod));
                            thread.Start(item);
                            if (ListHQ_WebDiskFile.Where(a => a.ID == item.ID).Count() > 0)
                            {
                                ListHQ_WebDiskFile.Remove(item);
                            }
                            if (ListOriginalHQ_WebDiskFile.Where(a => a.ID == item.ID).Count() > 0)
                            {
                                ListOriginalHQ_WebDiskFile.Remove(item);
                            }
                            DeleteModel(ListOriginalHQ_WebDiskFile, item.ID);
                            GlobalDataSource.Clear();
                        }
                    }
                    else
                    {
                        MessageAlert alert = new MessageAlert(0, "操作提示", "请选择要删除的文件!");
                        alert.ShowDialog();
                    }
                }
                else
                {
                    // An empty or null view ends here; the alert is queued to the UI thread.
                    Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                    {
                        string message = "请选择需要删除的文件！";
                        string title = "提醒";
                        MessageAlert alert = new MessageAlert(0, title, message);
                        alert.ShowDialog();
                    }));
                }
            }
            catch (System.Exception ex)
            {
                StaticVariables.LogException("WebDisk->Delete", ex.Message);
            }
        }

        /// <summary>
        /// 从集合中递归删除指定ID的对象
        /// </summary>
        public void DeleteModel(List<HQ_WebDiskFile> lstData, string id)
        {
            // Depth-first removal by ID. A direct hit is removed and the method returns at once,
            // so this level's foreach never advances over the changed list. After a hit deeper
            // down, the caller's loop goes on through later siblings.
            foreach (HQ_WebDiskFile item in lstData)
            {
                if (item.ID == id)
                {
                    lstData.Remove(item);
                    return;
                }
                DeleteModel(item.Children, id);
            }
        }

        /// <summary>
        /// Runs on its own thread, one per deleted item. WorkMessageInfo and its visibility are set
        /// from here. The status stays visible until every entry of CurrentDeleteSource has been
        /// removed, or, with no batch, until this item is done. A failed service call is logged
        /// and leaves the status shown.
        /// </summary>
        private void DeleteFileThreadMethod(object obj)
        {
            // The status text is set before the service call, so the user sees which file is being
            // deleted while the request runs.
            HQ_WebDiskFile file = (HQ_WebDiskFile)obj;
            WorkMessageInfo = "正在删除文件：" + file.Name;
            WorkMessageInfoVisibility = Visibility.Visible;
            try
            {
                switch (StaticVariables.GetCurrentVersion())
                {
                    case AppVersion.CompleteVersion:
                        serviceClient.RemoveFile(file.ID);
                        break;
                    case AppVersion.GXVersion:
                        GXserviceClient.RemoveFile(file.ID);
                        break;
                    case AppVersion.DAZVersion:
                        DzserviceClient.RemoveFile(file.ID);
                        break;
                    case AppVersion.LICVersion:
                        LceduserviceClient.RemoveFile(file.ID);
                        break;
                    case AppVersion.BRANEBEX:
                        break;
                    case AppVersion.MIRELOR:
                        break;
                    default:
                        serviceClient.RemoveFile(file.ID);
                        break;
                }
            }
            catch (System.Exception ex)
            {
                StaticVariables.LogException("WebDisk->DeleteFileThreadMethod", ex.Message);
                return;
            }
            // The success text names only this file; with several threads, the last one to finish
            // sets the final text.
            WorkMessageInfo = file.Name + " 等文件删除成功!";
            lock (deleteLock)
            {
                // Example with batch [A, B, C]: after A and B finish, one entry remains and the
                // status stays shown. C's thread empties the list and hides the status.
                if (CurrentDeleteSource != null && CurrentDeleteSource.Count > 0)
                {
                    CurrentDeleteSource.Remove(file);
                }
                if (CurrentDeleteSource == null || CurrentDeleteSource.Count() == 0)
                {
                    WorkMessageInfoVisibility = Visibility.Collapsed;
                }
            }
        }

        public ICommand CreateWebDiskFolderCommand { get; set; }

        /// <summary>
        /// Synchronous variant that runs on the UI thread. The Dispatcher.Invoke inside
        /// CreateFolder then runs inline on that same thread.
        /// </summary>
        protected void CreateWebDiskFolder(object obj)
        {
            try
            {
                IsSelectAll = false;
                InitFileSelectState();
                CreateFolder();
            }
            catch (System.Exception ex)
            {
                StaticVariables.LogException("WebDisk->CreateWebDiskFolder", ex.Message);
            }
        }

        /// <summary>
        /// Runs the same work on a BackgroundWorker. CreateFolder's root branch sends its FilePath
        /// changes through the Dispatcher, while its folder branch edits Children and assigns
        /// ListHQ_WebDiskFile from the worker.
        /// </summary>
        public DelegateCommand CreateWebDiskFolderAsycCommand
        {
            get
            {
                return new DelegateCommand(() =>
                {
                    BackgroundWorker bk = new BackgroundWorker();
                    bk.DoWork += (o, e) =>
                    {
                        IsBusyVisibility = Visibility.Visible;
                        IsSelectAll = false;
                        InitFileSelectState();
                        CreateFolder();
                    };
                    bk.WorkerReportsProgress = true;
                    bk.RunWorkerCompleted += (o, e) =>
                    {
                        IsBusyVisibility = Visibility.Hidden;
                    };
                    bk.RunWorkerAsync();
                }, () => true);
            }
        }

        public ICommand ReNameCommand { get; set; }

        /// <summary>
        /// 进入重命名状态
        /// </summary>
        protected void ReName(object obj)
        {
            // Opens the inline editor for one item: the passed item, or CurrentSelectFile when the
            // parameter is null. Selection is cleared and that item alone is checked, with its
            // editor text set to its current name. IsEdit false opens the editor only when exactly
            // one item of the view is checked. If the item is not in the view, nothing there is
            // checked and the single-file alert appears.
            try
            {
                IsShowRightKeyMenu = false;
                HQ_WebDiskFile file;
                if (obj != null)
                {
                    file = obj as HQ_WebDiskFile;
                }
                else
                {
                    file = CurrentSelectFile;
                }
                IsSelectAll = false;
                InitFileSelectState();
                if (file != null)
                {
                    CurrentSelectFile = file;
                    CurrentSelectFile.IsSelect = true;
                    CurrentSelectFile.Rename = CurrentSelectFile.Name;
                }
                if (ListHQ_WebDiskFile != null && ListHQ_WebDiskFile.Count > 0)
                {
                    if (ListHQ_WebDiskFile.Where(a => a.IsSelect).Count() == 1)
                    {
                        ListHQ_WebDiskFile.Where(a => a.IsSelect).First().IsEdit = false;
                    }
                    else
                    {
                        Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                        {
                            MessageAlert alert = new MessageAlert(0, "操作提醒", "请选择要重命名的单个文件!");
                            alert.ShowDialog();
                        }));
                    }
                }
                else
                {
                    Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                    {
                        string message = "请选择需要重命名的文件！";
                        string title = "提醒";
                        MessageAlert alert = new MessageAlert(0, title, message);
                        alert.ShowDialog();
                    }));
                }
            }
            catch (System.Exception ex)
            {
                StaticVariables.LogException("WebDisk->ReName", ex.Message);
            }
        }

        public ICommand MoveCommand { get; set; }

        /// <summary>
        /// Collects checked items. An unchecked item is searched through its children; a checked
        /// one is taken whole without looking below it. With A unchecked holding a checked B, and a
        /// checked C, the result is [B, C].
        /// </summary>
        private List<HQ_WebDiskFile> GetSelectObject(List<HQ_WebDiskFile> obj)
        {
            List<HQ_WebDiskFile> list = new List<HQ_WebDiskFile>();
            foreach (HQ_WebDiskFile item in obj)
            {
                if (item.IsSelect)
                {
                    list.Add(item);
                }
                else
                {
                    list.AddRange(GetSelectObject(item.Children));
                }
            }
            return list;
        }

        /// <summary>
        /// 打开移动文件窗口
        /// </summary>
        protected void Move(object obj)
        {
            // Opens the move dialog, which receives this view model, when exactly one item of the
            // view is checked. A passed item is checked first, so a right-click move on one item
            // works without a prior click.
            try
            {
                HQ_WebDiskFile file = obj as HQ_WebDiskFile;
                if (file != null)
                {
                    CurrentSelectFile = file;
                    CurrentSelectFile.IsSelect = true;
                }
                if (ListHQ_WebDiskFile != null && ListHQ_WebDiskFile.Count > 0)
                {
                    if (ListHQ_WebDiskFile.Where(a => a.IsSelect).Count() == 1)
                    {
                        if (GetSelectObject(ListHQ_WebDiskFile.ToList()).Count() > 0)
                        {
                            eventAggregator.GetEvent<GetUseDataEvent>().Publish((int)FunNameEnum.fun_WebDiskMove);
                            new FileMoveWindow(this) { Width = 455, Height = 440 }.ShowDialog();
                        }
                        else
                        {
                            MessageAlert alert = new MessageAlert(0, "操作提示", "请选择要移动的文件或文件夹!");
                            alert.ShowDialog();
                        }
                    }
                    else
                    {
                        Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                        {
                            MessageAlert alert = new MessageAlert(0, "操作提醒", "请选择要移动的单个文件!");
                            alert.ShowDialog();
                        }));
                    }
                }
                else
                {
                    Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                    {
                        string message = "请选择需要移动的文件！";
                        string title = "提醒";
                        MessageAlert alert = new MessageAlert(0, title, message);
                        alert.ShowDialog();
                    }));
                }
            }
            catch (System.Exception ex)
            {
                StaticVariables.LogException("WebDisl->Move", ex.Message);
            }
        }

        public ICommand SearchCommand { get; set; }

        /// <summary>
        /// 按文件名搜索
        /// </summary>
        protected void Search(object obj)
        {
            // Searches by name across the whole index, not just the current folder. The breadcrumb
            // goes back to the root and the root list is shown, then replaced by the files whose
            // Name contains the text, matched ordinally and case-sensitively. Folders are not in
            // the index, so they never match. Empty text leaves the root list. If the index is
            // empty it is built first on a worker.
            try
            {
                if (ObjectEntity != null)
                {
                    eventAggregator.GetEvent<GetUseDataEvent>().Publish((int)FunNameEnum.fun_WebDiskSearch);
                    FilePath.Clear();
                    FilePath.Add(new HQ_WebDiskFile() { ID = "0", Name = "我的网盘" });
                    CurrentHQ_WebDiskFile = FilePath[0];
                    ListHQ_WebDiskFile = new ObservableCollection<HQ_WebDiskFile>(ListOriginalHQ_WebDiskFile);
                    if (!string.IsNullOrEmpty(ObjectEntity.Name))
                    {
                        if (GlobalDataSource.Count > 0)
                        {
                            ListHQ_WebDiskFile = new ObservableCollection<HQ_WebDiskFile>(GlobalDataSource.Where(a => a.Name.Contains(ObjectEntity.Name)).ToList());
                        }
                        else
                        {
                            BackgroundWorker bk = new BackgroundWorker();
                            bk.DoWork += (o, e) =>
                            {
                                IsBusyVisibility = Visibility.Visible;
                                LoadOrGetGloablDataSource();
                                ListHQ_WebDiskFile = new ObservableCollection<HQ_WebDiskFile>(GlobalDataSource.Where(a => a.Name.Contains(ObjectEntity.Name)).ToList());
                            };
                            bk.WorkerReportsProgress = true;
                            bk.RunWorkerCompleted += (o, e) =>
                            {
                                IsBusyVisibility = Visibility.Hidden;
                            };
                            bk.RunWorkerAsync();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                StaticVariables.LogException("WebDisk->Search", ex.Message);
            }
        }

        public ICommand UploadFileCommand { get; set; }

        /// <summary>
        /// 选择文件并加入上传列表
        /// </summary>
        protected void UploadFile(object obj)
        {
            // Adds one picked file to the transfer list and starts its upload on a new thread. The
            // target folder is the last crumb. So uploading while a category is shown sends the
            // category code, which ThreadUploadMethod turns into the root.
            try
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Title = "选择文件";
                dialog.Filter = "文件格式(*.doc;*.docx;*.ppt;*.pptx;*.xls;*.xlsx;*.pdf;*.wps;*.jpg;*.jpeg;*.gif;*.png;*.bmp;*.psd;*.mp3;*.wmv;*.wma;*.rm;*.rmvb;*.3gp;*.mpg;*.mp4;*.swf;*.flv;*.avi;*.rar;*.zip;*.exe;*.apk;*.txt)|*.doc;*.docx;*.ppt;*.pptx;*.xls;*.xlsx;*.pdf;*.wps;*.jpg;*.jpeg;*.gif;*.png;*.bmp;*.psd;*.mp3;*.wmv;*.wma;*.rm;*.rmvb;*.3gp;*.mpg;*.mp4;*.swf;*.flv;*.avi;*.rar;*.zip;*.exe;*.apk;*.txt";
                dialog.FileName = string.Empty;
                dialog.Multiselect = false;
                Nullable<bool> ret = dialog.ShowDialog();
                // SafeFileName is the picked name without its folder; a cancelled dialog does
                // nothing.
                if (ret == true && !string.IsNullOrEmpty(dialog.SafeFileName))
                {
                    TransferListVisibility = Visibility.Visible;
                    string localPath = dialog.FileName;
                    FileTransfer transfer = new FileTransfer();
                    HQ_WebDiskFile file = new HQ_WebDiskFile();
                    // Only the extension is lowercased: "Report.DOCX" becomes "Report.docx".
                    file.Name = Path.GetFileNameWithoutExtension(dialog.SafeFileName) + Path.GetExtension(dialog.SafeFileName).ToLower();
                    file.ParentID = FilePath.Last().ID;
                    file.IsFolder = false;
                    // The long length is cast to int unchecked. A 3 GiB file wraps to -1073741824
                    // and is refused by the test below, as if it were empty.
                    file.FileSize = (int)new FileInfo(dialog.FileName).Length;
                    if (file.FileSize <= 0)
                    {
                        MessageAlert alert = new MessageAlert(0, "上传提示", "对不起，不能上传空文件!");
                        alert.ShowDialog();
                        return;
                    }
                    file.FilePath = localPath;
                    // FileType is stored without the dot, as "docx", whereas GetAllFiles keeps the
                    // server's ".docx" form.
                    file.FileType = localPath.Split('.').Last().ToLower();
                    file.GlobalType = GetFileGloablType(localPath.Split('.').Last());
                    file.DateTime = DateTime.Now;
                    transfer.HQ_WebDiskFileModel = file;
                    // For uploads DownLoadPath holds the crumb's name, shown in the transfer list,
                    // not a local path. TransferType 0 marks an upload and 1 a download.
                    transfer.DownLoadPath = FilePath.Last().Name;
                    transfer.State = 0;
                    transfer.TransferType = 0;
                    FileTransferDataSource.Add(transfer);
                    Thread thread = new Thread(new ParameterizedThreadStart(ThreadUploadMethod));
                    thread.Start(transfer);
                }
            }
            catch (System.Exception ex)
            {
                StaticVariables.LogException("WebDisk->UploadFile", ex.Message);
            }
        }

        /// <summary>
        /// 根据扩展名获取文件的全局类型
        /// </summary>
        private string GetFileGloablType(string extension)
        {
            // Maps an extension without its dot to a type code. The ext_vedio set gives "3",
            // ext_image "4", ext_audio "5", the document sets "6", ext_rar "7" and ext_exe "8",
            // tested in that order so the first match wins. An empty or unknown extension gives
            // "0".
            string globalType = "0";
            if (extension == "")
            {
                return globalType;
            }
            if (Utils.Utils.ext_vedio.Contains(extension))
            {
                globalType = "3";
            }
            else if (Utils.Utils.ext_image.Contains(extension))
            {
                globalType = "4";
            }
            else if (Utils.Utils.ext_audio.Contains(extension))
            {
                globalType = "5";
            }
            else if (Utils.Utils.ext_word.Contains(extension) || Utils.Utils.ext_pdf.Contains(extension)
                || Utils.Utils.ext_text.Contains(extension) || Utils.Utils.ext_xls.Contains(extension)
                || Utils.Utils.ext_ppt.Contains(extension) || Utils.Utils.ext_wps.Contains(extension))
            {
                globalType = "6";
            }
            else if (Utils.Utils.ext_rar.Contains(extension))
            {
                globalType = "7";
            }
            else if (Utils.Utils.ext_exe.Contains(extension))
            {
                globalType = "8";
            }
            return globalType;
        }

        /// <summary>
        /// Starts the upload and returns; the thread ends right after UploadFileAsync is issued.
        /// Progress arrives through client_UploadProgressChanged with the transfer as user state.
        /// CurrentSelectFile is set to the upload's model, which the handler reads at 100 percent.
        /// </summary>
        public void ThreadUploadMethod(object obj)
        {
            try
            {
                FileTransfer transfer = (FileTransfer)obj;
                CurrentSelectFile = transfer.HQ_WebDiskFileModel;
                WebClient client = new WebClient();
                string uploadPath = StaticVariables.GetUriByKey("FileUploadFilePath");
                client.QueryString["userID"] = StaticVariables.User.WebID;
                client.QueryString["passWd"] = StaticVariables.EncodePassword;
                client.QueryString["settingName"] = "WebDisk";
                client.QueryString["parentId"] = ParentIDVali(CurrentSelectFile.ParentID);
                Uri uri = new Uri(uploadPath, UriKind.RelativeOrAbsolute);
                client.UploadProgressChanged += new UploadProgressChangedEventHandler(client_UploadProgressChanged);
                // The transfer rides as the user state, so the progress handler updates the
                // matching list entry.
                client.UploadFileAsync(uri, "POST", transfer.HQ_WebDiskFileModel.FilePath.ToLower(), transfer);
            }
            catch (System.Exception ex)
            {
                StaticVariables.LogException("WebDisk->ThreadUploadMethod", ex.Message);
            }
        }

        /// <summary>
        /// 分类文件夹的ID上传到根目录
        /// </summary>
        private string ParentIDVali(string ParentID)
        {
            // Maps the category codes "1" to "8" to the root ID "0". For example "6" gives "0",
            // and any other ID is returned as it is.
            string result = string.Empty;
            if (ParentID == "1" || ParentID == "2" || ParentID == "3" || ParentID == "4"
                || ParentID == "5" || ParentID == "6" || ParentID == "7" || ParentID == "8")
            {
                result = "0";
            }
            else
            {
                result = ParentID;
            }
            return result;
        }

        /// <summary>
        /// Updates the transfer's percentage and, at 100, marks it done and reloads the current
        /// view on the UI thread. totalCount includes downloads, so with one download done and one
        /// upload running the text reads [1 / 2].
        /// </summary>
        private void client_UploadProgressChanged(object sender, UploadProgressChangedEventArgs e)
        {
            try
            {
                int totalCount = FileTransferDataSource.Count;
                FileTransfer transfer = (FileTransfer)e.UserState;
                transfer.Process = e.ProgressPercentage;
                if (transfer.Process == 100)
                {
                    transfer.State = 2;
                    // The uploaded model is taken from CurrentSelectFile before the UI work
                    // starts; Dispatcher.Invoke then blocks this handler until the reload has
                    // finished.
                    HQ_WebDiskFile uploadedFile = CurrentSelectFile;
                    Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() =>
                    {
                        try
                        {
                            ReFlash();
                            if (ListHQ_WebDiskFile.Count > 0 && uploadedFile != null)
                            {
                                // The model is added to the root list only for uploads to the root
                                // ("0") whose ID is not there yet, and only when the view is not
                                // empty.
                                if (ListOriginalHQ_WebDiskFile.Where(a => a.ID == uploadedFile.ID).Count() <= 0 && uploadedFile.ParentID == "0")
                                {
                                    ListOriginalHQ_WebDiskFile.Add(uploadedFile);
                                }
                            }
                        }
                        catch (System.Exception ex)
                        {
                            BrataTix.Log.Logger.LogMessage(ex.Message);
                        }
                    }));
                }
                else
                {
                    transfer.State = 1;
                }
                int successCount = FileTransferDataSource.Where(a => a.State == 2).Count();
                if (totalCount == successCount)
                {
                    TransferMessageInfo = string.Format(fileTransSuccessFormat, successCount);
                }
                else
                {
                    TransferMessageInfo = string.Format(fileTransferFormat, successCount, totalCount);
                }
            }
            catch (System.Exception ex)
            {
                BrataTix.Log.Logger.LogMessage(ex.Message);
            }
        }

        public ICommand DownLoadFileCommand { get; set; }

        /// <summary>
        /// 下载选中的文件
        /// </summary>
        protected void DownLoadFile(object obj)
        {
            // Downloads every checked item of the view into the configured download folder,
            // folders recursively. A passed item is checked first, so a context-menu download also
            // includes anything already checked.
            try
            {
                if (ListHQ_WebDiskFile == null || ListHQ_WebDiskFile.Count == 0)
                {
                    Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                    {
                        string message = "您的网盘中不存在任何文件！";
                        string title = "提醒";
                        MessageAlert alert = new MessageAlert(0, title, message);
                        alert.ShowDialog();
                    }));
                    return;
                }
                HQ_WebDiskFile file = obj as HQ_WebDiskFile;
                if (file != null)
                {
                    CurrentSelectFile = file;
                    CurrentSelectFile.IsSelect = true;
                }
                if (CurrentSelectFile == null || ListHQ_WebDiskFile.Where(a => a.IsSelect).Count() == 0)
                {
                    Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                    {
                        string message = "请选择需要下载的文件或文件夹！";
                        string title = "提醒";
                        MessageAlert alert = new MessageAlert(0, title, message);
                        alert.ShowDialog();
                    }));
                    return;
                }
                TransferListVisibility = Visibility.Visible;
                foreach (HQ_WebDiskFile item in ListHQ_WebDiskFile.Where(a => a.IsSelect))
                {
                    FileRecursionDownload(item, GetFileDownloadPath());
                }
            }
            catch (System.Exception ex)
            {
                StaticVariables.LogException("WebDisk->DownLoadFile", ex.Message);
            }
        }

        /// <summary>
        /// 递归下载文件夹及文件
        /// </summary>
        private void FileRecursionDownload(HQ_WebDiskFile current, string localPath)
        {
            // An empty FileType marks a folder. A local folder of the same name is made under
            // localPath, its listing is fetched fresh from the service, and each child is handled
            // the same way. Anything else with a FilePath gets its own transfer entry and thread;
            // an item with a null FilePath is skipped.
            string targetPath = localPath;
            if (string.IsNullOrEmpty(current.FileType))
            {
                targetPath = Path.Combine(localPath, current.Name);
                // A name whose combined path leads outside localPath, for example one containing
                // "..", is logged, and its whole subtree is skipped.
                if (!IsInsideFolder(localPath, targetPath))
                {
                    StaticVariables.LogException("WebDisk->FileRecursionDownload", "文件夹名无效: " + current.Name);
                    return;
                }
                if (!Directory.Exists(targetPath))
                {
                    Directory.CreateDirectory(targetPath);
                }
                try
                {
                    List<HQ_WebDiskFile> children = GetAllFiles(current.ID, CurrentUser.WebID, "0", "").ToList();
                    if (children != null && children.Count() > 0)
                    {
                        foreach (HQ_WebDiskFile child in children)
                        {
                            FileRecursionDownload(child, targetPath);
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    StaticVariables.LogException("WebDisk->FileRecursionDownload", ex.Message);
                }
            }
            else if (current.FilePath != null)
            {
                FileTransfer transfer = new FileTransfer();
                transfer.HQ_WebDiskFileModel = current;
                transfer.DownLoadPath = targetPath;
                transfer.State = 0;
                transfer.TransferType = 1;
                FileTransferDataSource.Add(transfer);
                Thread thread = new Thread(new ParameterizedThreadStart(ThreadMethod));
                thread.Start(transfer);
                // Maps each download's transfer entry to the thread that started it.
                dictionaryThread.Add(transfer, thread);
            }
        }

        /// <summary>
        /// Builds the local file name and starts the download; the thread returns once
        /// DownloadFileAsync is issued. The name is prefixed with the milliseconds since the Unix
        /// epoch, counted on the local clock, so repeated downloads of one file get distinct names.
        /// </summary>
        public void ThreadMethod(object ParObject)
        {
            FileTransfer transfer = (FileTransfer)ParObject;
            WebClient client = new WebClient();
            client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(client_DownloadProgressChanged);
            DateTime now = DateTime.Now;
            DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, now.Kind);
            long timeStamp = (long)(now - epoch).TotalMilliseconds;
            string prefix = timeStamp.ToString() + "_";
            string fileName = "";
            string extension = transfer.HQ_WebDiskFileModel.Name.Split('.').Last();
            // A name that lacks the server extension gets FileType appended: Name "notes" with
            // FileType ".txt" gives "notes.txt", while "notes.txt" is kept as it is.
            if (!string.IsNullOrEmpty(extension) && transfer.HQ_WebDiskFileModel.FileType.Contains(extension))
            {
                fileName = transfer.HQ_WebDiskFileModel.Name;
            }
            else
            {
                fileName = transfer.HQ_WebDiskFileModel.Name + transfer.HQ_WebDiskFileModel.FileType;
            }
            fileName = prefix + fileName;
            string targetFile;
            try
            {
                targetFile = Path.Combine(transfer.DownLoadPath, fileName);
            }
            catch (System.Exception ex)
            {
                StaticVariables.LogException("WebDisk->ThreadMethod", ex.Message);
                return;
            }
            if (!IsInsideFolder(transfer.DownLoadPath, targetFile))
            {
                StaticVariables.LogException("WebDisk->ThreadMethod", "文件名无效: " + fileName);
                return;
            }
            // The final name is stored so that OpenDownLoadFolder and DeleteDownLoadFile can find
            // the saved file again.
            transfer.HQ_WebDiskFileModel.DownloadName = fileName;
            client.DownloadFileAsync(new Uri(transfer.HQ_WebDiskFileModel.FilePath, UriKind.RelativeOrAbsolute), targetFile, transfer);
        }

        /// <summary>
        /// 判断路径是否位于指定文件夹之内
        /// </summary>
        private static bool IsInsideFolder(string folder, string path)
        {
            // Compares full paths against the folder plus a trailing separator, ignoring case.
            // Folder "C:\dl" with path "C:\dl\..\x.txt" resolves to "C:\x.txt" and fails, and
            // "C:\dl2\a" fails because it does not start with "C:\dl\". An empty folder means the
            // current directory, and any path error returns false.
            try
            {
                string folderFull = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder)
                    .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                return Path.GetFullPath(path).StartsWith(folderFull, StringComparison.OrdinalIgnoreCase);
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        private void client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            ((FileTransfer)e.UserState).State = 2;
            IsSelectAll = false;
            InitFileSelectState();
        }

        /// <summary>
        /// Does the same bookkeeping as the upload handler; at 100 the transfer is marked done and
        /// the view's checks are cleared. The download was started from a plain thread, so
        /// WebClient does not raise this handler on the UI thread.
        /// </summary>
        private void client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            int totalCount = FileTransferDataSource.Count;
            FileTransfer transfer = (FileTransfer)e.UserState;
            transfer.Process = e.ProgressPercentage;
            if (transfer.Process == 100)
            {
                transfer.State = 2;
                IsSelectAll = false;
                InitFileSelectState();
            }
            else
            {
                transfer.State = 1;
            }
            int successCount = FileTransferDataSource.Where(a => a.State == 2).Count();
            if (totalCount == successCount)
            {
                TransferMessageInfo = string.Format(fileTransSuccessFormat, successCount);
                return;
            }
            TransferMessageInfo = string.Format(fileTransferFormat, successCount, totalCount);
        }

        public ICommand SelectAllCommand { get; set; }

        /// <summary>
        /// Toggles IsSelectAll and copies the new value to every item in the view; items outside
        /// the view keep their flags.
        /// </summary>
        protected void SelectAll(object obj)
        {
            try
            {
                IsSelectAll = !IsSelectAll;
                if (ListHQ_WebDiskFile != null)
                {
                    foreach (HQ_WebDiskFile item in ListHQ_WebDiskFile)
                    {
                        item.IsSelect = IsSelectAll;
                    }
                }
            }
            catch (System.Exception ex)
            {
                StaticVariables.LogException("WebDisk->SelectAll", ex.Message);
            }
        }

        public ICommand PathClickCommand { get; set; }

        /// <summary>
        /// 点击路径导航
        /// </summary>
        protected void PathClick(object obj)
        {
            // Jumps back along the breadcrumb. With crumbs [root, A, B], clicking A removes B and
            // shows A's cached Children, and clicking the root shows the root list. A clicked
            // crumb that IndexOf cannot find gives -1, and every crumb is removed.
            try
            {
                HQ_WebDiskFile file = (HQ_WebDiskFile)obj;
                // Checks are kept when the last crumb is clicked again. Crumbs are compared by
                // name, so two crumbs with the same name count as the same.
                if (file.Name != FilePath.LastOrDefault().Name)
                {
                    IsSelectAll = false;
                    InitFileSelectState();
                }
                // Category crumbs are neither folders nor "0", so clicking one changes nothing.
                if (file.IsFolder || file.ID == "0")
                {
                    int index = FilePath.IndexOf(file);
                    for (int i = FilePath.Count - 1; i > index; i--)
                    {
                        FilePath.RemoveAt(i);
                    }
                    if (file.ID == "0")
                    {
                        ListHQ_WebDiskFile = new ObservableCollection<HQ_WebDiskFile>(ListOriginalHQ_WebDiskFile);
                    }
                    else
                    {
                        ListHQ_WebDiskFile = new ObservableCollection<HQ_WebDiskFile>(FilePath.Last().Children);
                    }
                }
            }
            catch (System.Exception ex)
            {
                StaticVariables.LogException("WebDisk->PathClick", ex.Message);
            }
        }

        public ICommand SelectOrUnSelectCommand { get; set; }

        /// <summary>
        /// In list mode the clicked item's check flips. In thumbnail mode this method leaves the
        /// item's flag alone: it syncs IsSelectAll with how many items are checked and closes the
        /// other items' editors.
        /// </summary>
        protected void SelectOrUnSelect(object obj)
        {
            try
            {
                if (obj == null)
                {
                    return;
                }
                // WPF gives a detached item container the text {DisconnectedItem}; clicks on such
                // placeholders are ignored.
                if (obj.ToString() == "{DisconnectedItem}")
                {
                    return;
                }
                switch (FileDisplayMode)
                {
                    case 0:
                        ((HQ_WebDiskFile)obj).IsSelect = !((HQ_WebDiskFile)obj).IsSelect;
                        break;
                    case 1:
                        if (IsSelectAll)
                        {
                            if (ListHQ_WebDiskFile.Where(a => a.IsSelect) != null)
                            {
                                if (ListHQ_WebDiskFile.Where(a => a.IsSelect).Count() > 0)
                                {
                                    if (ListHQ_WebDiskFile.Where(a => a.IsSelect).Count() == ListHQ_WebDiskFile.Count())
                                    {
                                        IsSelectAll = true;
                                    }
                                    else
                                    {
                                        // Reached when an item was unchecked while everything had
                                        // been selected; IsSelectAll drops to false and
                                        // IsDragUnSelect records how it happened.
                                        IsDragUnSelect = true;
                                        IsSelectAll = false;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (ListHQ_WebDiskFile.Where(a => a.IsSelect).Count() > 0)
                            {
                                if (ListHQ_WebDiskFile.Where(a => a.IsSelect).Count() == ListHQ_WebDiskFile.Count())
                                {
                                    IsSelectAll = true;
                                }
                            }
                            // IsEdit true is this code's closed-editor state, so every other
                            // item's name editor closes.
                            foreach (HQ_WebDiskFile item in ListHQ_WebDiskFile.Where(a => a.ID != ((HQ_WebDiskFile)obj).ID && !a.IsEdit))
                            {
                                item.IsEdit = true;
                            }
                        }
                        break;
                }
            }
            catch (System.Exception ex)
            {
                StaticVariables.LogException("WebDisk->SelectOrUnSelect", ex.Message);
            }
        }

        /// <summary>
        /// Set true when thumbnail mode drops IsSelectAll because an item was unchecked;
        /// InitCommand resets it to false.
        /// </summary>
        public bool IsDragUnSelect { get; set; }

        public ICommand AppButtonMouseRightCommand { get; set; }

        /// <summary>
        /// Right-click checks the clicked item, keeps the other checks, and opens the context menu.
        /// Each checked item's IsSelect is set false and then true, ending where it started; this
        /// matters only through whatever the setter does on each assignment.
        /// </summary>
        protected void AppButtonMouseRightClick(object element)
        {
            CurrentSelectFile = (HQ_WebDiskFile)element;
            if (!CurrentSelectFile.IsSelect)
            {
                CurrentSelectFile.IsSelect = true;
            }
            if (ListHQ_WebDiskFile.Where(a => a.IsSelect).Count() > 0)
            {
                foreach (HQ_WebDiskFile item in ListHQ_WebDiskFile.Where(a => a.IsSelect))
                {
                    item.IsSelect = false;
                    item.IsSelect = true;
                }
            }
            IsShowRightKeyMenu = true;
        }

        public ICommand FileNameEditCommand { get; set; }

        /// <summary>
        /// Opens the editor for one item. The view's checks are cleared, and IsEdit false with
        /// Rename equal to Name shows the editor filled with the current name. A parameter that is
        /// not a file throws on the cast, which is logged.
        /// </summary>
        protected void FileNameEdit(object obj)
        {
            try
            {
                IsSelectAll = false;
                InitFileSelectState();
                ((HQ_WebDiskFile)obj).IsEdit = false;
                ((HQ_WebDiskFile)obj).Rename = ((HQ_WebDiskFile)obj).Name;
            }
            catch (System.Exception ex)
            {
                StaticVariables.LogException("WebDisk->FileNameEdit", ex.Message);
            }
        }

        public ICommand OpenDownLoadFolderCommand { get; set; }

        /// <summary>
        /// For a download, Explorer opens with the saved file selected, using the DownloadName
        /// stored by ThreadMethod. For an upload the current view is reloaded instead.
        /// </summary>
        protected void OpenDownLoadFolder(object obj)
        {
            FileTransfer transfer = obj as FileTransfer;
            if (transfer != null)
            {
                if (transfer.TransferType == 1)
                {
                    string downloadName = transfer.HQ_WebDiskFileModel.DownloadName;
                    Process.Start("explorer", "/select," + Path.Combine(transfer.DownLoadPath, downloadName));
                    return;
                }
                ReFlash();
            }
        }

        public ICommand DeleteDownLoadFileCommand { get; set; }

        /// <summary>
        /// Entries not yet finished, State 0 or 1, are only dropped from the list. A finished
        /// download also has its local file deleted after a confirmation. A finished upload loses
        /// only its list entry, and the server copy stays.
        /// </summary>
        protected void DeleteDownLoadFile(object obj)
        {
            FileTransfer transfer = obj as FileTransfer;
            if (transfer == null)
            {
                return;
            }
            if (transfer.State < 2)
            {
                try
                {
                    FileTransferDataSource.Remove(transfer);
                    if (FileTransferDataSource.Count == 0)
                    {
                        TransferMessageInfo = "当前传输列表中没有任何文件";
                    }
                }
                catch (System.Exception)
                {
                    dictionaryThread.Remove(transfer);
                }
            }
            else
            {
                string message = "您确定要删除该文件吗？";
                string title = "本地文件删除提醒";
                MessageAlert confirm = new MessageAlert(1, title, message);
                confirm.ShowDialog();
                if (confirm.YesBtnSelected)
                {
                    if (transfer.TransferType == 1)
                    {
                        // The path is rebuilt from the download folder and the prefixed name that
                        // ThreadMethod chose.
                        File.Delete(transfer.DownLoadPath + "\\" + transfer.HQ_WebDiskFileModel.DownloadName);
                    }
                    FileTransferDataSource.Remove(transfer);
                    if (FileTransferDataSource.Count == 0)
                    {
                        TransferMessageInfo = "当前传输列表中没有任何文件";
                    }
                    MessageAlert alert = new MessageAlert(0, "删除结果", "删除成功！");
                    alert.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Needs exactly one checked item in the view, checked on the UI thread, then publishes
        /// CurrentSelectFile's data together with the current crumb's name. fileType is sent as 0.
        /// </summary>
        public ICommand OnlineEditCommand
        {
            get
            {
                return new DelegateCommand<string>((o) =>
                {
                    Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                    {
                        if (ListHQ_WebDiskFile.Where(a => a.IsSelect).Count() == 1)
                        {
                            OnlineEditModel model = new OnlineEditModel();
                            model.fileType = 0;
                            model.ID = CurrentSelectFile.ID;
                            model.fileSize = CurrentSelectFile.FileSize;
                            model.downLoadPath = CurrentSelectFile.FilePath;
                            model.fileName = CurrentSelectFile.Name;
                            model.ParentID = CurrentSelectFile.ParentID;
                            model.ParentFileName = FilePath.Last().Name;
                            eventAggregator.GetEvent<OnlineEditWebdiskFileEvent>().Publish(model);
                            return;
                        }
                        MessageAlert alert = new MessageAlert(0, "操作提醒", "请选择要在线编辑的单个文件!");
                        alert.ShowDialog();
                    }));
                });
            }
        }

        /// <summary>
        /// Dispatcher.Invoke waits for the reload. After it, the edited file is added to the root
        /// list when it belongs to the root ("0"), is not listed yet, and the view is not empty.
        /// </summary>
        private void OnlineEditRefreshFile(object refreshFile)
        {
            HQ_WebDiskFile diskFile = (HQ_WebDiskFile)refreshFile;
            Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() =>
            {
                ReFlash();
            }));
            if (ListHQ_WebDiskFile.Count > 0 && ListOriginalHQ_WebDiskFile.Where(a => a.ID == diskFile.ID).Count() <= 0 && diskFile.ParentID == "0")
            {
                ListOriginalHQ_WebDiskFile.Add(diskFile);
            }
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void Init()
        {
            // Binds each settable ICommand property to its handler. Commands exposed as get-only
            // properties are not set here; they build a new DelegateCommand on every read.
            SwitchDisplayModeCommand = new DelegateCommand<object>(SwitchDisplayMode);
            FilterCommand = new DelegateCommand<object>(Filter);
            UploadFileCommand = new DelegateCommand<object>(UploadFile);
            DownLoadFileCommand = new DelegateCommand<object>(DownLoadFile);
            OpenWebDiskFolderCommand = new DelegateCommand<object>(OpenWebDiskFolder);
            CreateWebDiskFolderCommand = new DelegateCommand<object>(CreateWebDiskFolder);
            ReNameCommand = new DelegateCommand<object>(ReName);
            MoveCommand = new DelegateCommand<object>(Move);
            DeleteCommand = new DelegateCommand<object>(Delete);
            SearchCommand = new DelegateCommand<object>(Search);
            SelectOrUnSelectCommand = new DelegateCommand<object>(SelectOrUnSelect);
            SelectAllCommand = new DelegateCommand<object>(SelectAll);
            PathClickCommand = new DelegateCommand<object>(PathClick);
            FileNameEditCommand = new DelegateCommand<object>(FileNameEdit);
            AppButtonMouseRightCommand = new DelegateCommand<object>(AppButtonMouseRightClick);
            OpenDownLoadFolderCommand = new DelegateCommand<object>(OpenDownLoadFolder);
            DeleteDownLoadFileCommand = new DelegateCommand<object>(DeleteDownLoadFile);
            UserPhotoMouseEnterCommand = new DelegateCommand<object>(UserPhotoMouseEnter);
            LostFocusCommand = new DelegateCommand<object>(LostFocus);
            MoreFileTypeMouseEnterCommand = new DelegateCommand<object>(MoreFileTypeMouseEnter);
        }



        /// <summary>
        /// 更改数据对象,用来更新对象实体
        /// </summary>
        /// <param name="lst">更改的集合</param>
        /// <param name="id">更改的ID</param>
        /// <param name="newModel">需要修改成的对象</param>
        private void UpdateModel(List<HQ_WebDiskFile> lst, string id, HQ_WebDiskFile newModel)
        {
            // Depth-first search by ID that turns the match into a saved folder. It takes the
            // server ID, name and parent from newModel, sets IsEdit true to close the editor, and
            // sets the time to now. break ends only the level holding the match; outer levels keep
            // looking through later siblings.
            foreach (HQ_WebDiskFile obj in lst)
            {
                if (obj.ID == id)
                {
                    obj.IsEdit = true;
                    obj.ID = newModel.ID;
                    obj.Name = newModel.Name;
                    obj.IsFolder = true;
                    obj.FileType = "";
                    obj.ParentID = newModel.ParentID;
                    obj.DateTime = DateTime.Now;
                    break;
                }
                else
                {
                    UpdateModel(obj.Children, id, newModel);
                }
            }
        }

        /// <summary>
        /// 根据ID返回对应的模型、
        /// </summary>
        /// <param name="id"></param>
        public HQ_WebDiskFile GetObjectByID(string id)
        {
            // Looks an ID up in StaticDataSource, loading the root listing first when it is null,
            // with fileType "0" rather than the "1" used by UserChangeAsycCommand. Root items are
            // compared directly, and deeper ones through GetMoveSouceByID.
            if (StaticDataSource == null)
            {
                StaticDataSource = new ObservableCollection<HQ_WebDiskFile>();
                StaticDataSource = GetAllFiles("0", CurrentUser.WebID, "0","");
            }
            HQ_WebDiskFile model = new HQ_WebDiskFile();
            foreach (HQ_WebDiskFile smodel in StaticDataSource)
            {
                if (smodel.ID == id)
                {
                    model = smodel;
                    break;
                }
                else
                {
                    // A root item's folders are searched at every depth; an ID found nowhere
                    // gives an empty object.
                    model = GetMoveSouceByID(smodel.Children, id);
                    if (model.ID == id)
                    {
                        break;
                    }
                }
            }
            return model;
        }

        /// <summary>
        /// Accepts names of 1 to 30 characters and shows an alert and returns false otherwise; a
        /// 31-character name fails. Whitespace alone counts as non-empty and passes.
        /// </summary>
        private bool FolderNameValidate(string folderName)
        {
            bool IsValidPass = true;
            if (string.IsNullOrEmpty(folderName))
            {
                MessageAlert alert = new MessageAlert(0, "验证提醒", "文件名不允许为空，请重新输入!");
                alert.ShowDialog();
                IsValidPass = false;
            }
            else if (folderName.Length > 30)
            {
                MessageAlert alert = new MessageAlert(0, "验证提醒", "文件名的长度不能大于30，请重新输入!");
                alert.ShowDialog();
                IsValidPass = false;
            }
            return IsValidPass;
        }

        /// <summary>
        /// 异步移动方法
        /// </summary>
        /// <param name="obj"></param>
        private void MoveMethod(object obj)
        {
            // Runs on its own thread, one per moved item. It sends the move to the service, then
            // mirrors it in the local lists on the UI thread.
            HQ_WebDiskFile hqmodel = (HQ_WebDiskFile)obj;
            AppVersion av = StaticVariables.GetCurrentVersion();
            switch (av)
            {
                case AppVersion.CompleteVersion:
                    serviceClient.Move(hqmodel.ID, MoveFolderID);
                    break;
                case AppVersion.GXVersion:
                    GXserviceClient.Move(hqmodel.ID, MoveFolderID);
                    break;
                case AppVersion.DAZVersion:
                    DzserviceClient.Move(hqmodel.ID, MoveFolderID);
                    break;
                case AppVersion.LICVersion:
                    LceduserviceClient.Move(hqmodel.ID, MoveFolderID);
                    break;
                case AppVersion.BRANEBEX:

                    break;
                case AppVersion.MIRELOR:
                    break;
                default:
                    serviceClient.Move(hqmodel.ID, MoveFolderID);
                    break;
            }
            hqmodel.IsSelect = false;
            // The collections bound to the UI are changed through Dispatcher.Invoke. The item
            // leaves the current view, the tree and the global index, then is reattached: in the
            // root list when the target is "0", otherwise under the target folder found in the
            // tree, when that folder's children are loaded. A folder not loaded yet fetches them,
            // the moved item among them, when it is first opened.
            Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() =>
            {
                ListHQ_WebDiskFile.Remove(hqmodel);
                DeleteModel(ListOriginalHQ_WebDiskFile, hqmodel.ID);
                GlobalDataSource.Clear();
                if (MoveFolderID == "0")
                {
                    ListOriginalHQ_WebDiskFile.Add(hqmodel);
                }
                else
                {
                    HQ_WebDiskFile folder = GetMoveSouceByID(ListOriginalHQ_WebDiskFile, MoveFolderID);
                    if (folder.Children.Count > 0)
                    {
                        folder.Children.Add(hqmodel);
                    }

                }
            }));
        }
        /// <summary>
        /// 根据当前的FileModel列表,获取文件夹的对象
        /// </summary>
        /// <param name="lst"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public HQ_WebDiskFile GetMoveSouceByID(List<HQ_WebDiskFile> lst, string id)
        {
            // Depth-first search that returns the first item with the ID, or a new empty object
            // when none matches. Callers compare the result's ID rather than testing for null.
            HQ_WebDiskFile found = new HQ_WebDiskFile();
            foreach (HQ_WebDiskFile obj in lst)
            {
                if (obj.ID == id)
                {
                    found = obj;
                    break;
                }
                else
                {
                    HQ_WebDiskFile child = GetMoveSouceByID(obj.Children, id);
                    if (child.ID == id)
                    {
                        found = child;
                        break;
                    }
                }
            }
            return found;
        }

        /// <summary>
        /// 刷新文件数据
        /// </summary>
        public void ReFlash()
        {
            // Reloads the quota and the current view synchronously on the calling thread, after
            // starting the background reload. Every failure is swallowed. The user-info block has
            // its own empty catch, so a quota failure still lets the file reload run.
            try
            {
                // The breadcrumb is kept, so the folder or category shown is the one refreshed.
                // The global index is dropped, so the next filter or search builds it again and
                // finds what was uploaded, deleted or moved since.
                GlobalDataSource.Clear();
                // The user data and the root list are also reloaded in the background. That reload
                // runs alongside the synchronous one below, and shows the root list only while
                // the root is shown.
                UserChangeAsycCommand.Execute(CurrentUser);
                IsSelectAll = false;
                InitFileSelectState();
                try
                {
                    var av = StaticVariables.GetCurrentVersion();
                    switch (av)
                    {
                        case AppVersion.CompleteVersion:
                            CurrentHQ_WebDiskUser = serviceClient.GetWebDiskUser(CurrentUser.WebID);
                            // Any exception in this block, including one from this division, is
                            // dropped by the empty catch below, and the file reload still runs.
                            WebDiskUserProcess = (int)(CurrentHQ_WebDiskUser.UsedSize * 100 / CurrentHQ_WebDiskUser.WebDiskSize);
                            break;
                        case AppVersion.GXVersion:
                            var info = GXserviceClient.GetWebDiskUser(CurrentUser.WebID);
                            CurrentHQ_WebDiskUser.DateTime = info.DateTime;
                            CurrentHQ_WebDiskUser.GradeID = info.GradeID;
                            CurrentHQ_WebDiskUser.ID = info.ID;
                            CurrentHQ_WebDiskUser.RecyclePwd = info.RecyclePwd;
                            CurrentHQ_WebDiskUser.Setting = info.Setting;
                            CurrentHQ_WebDiskUser.UsedSize = info.UsedSize;
                            CurrentHQ_WebDiskUser.UserID = info.UserID;
                            // These branches take UserName from the service, whereas
                            // UserChangeAsycCommand fills it from CurrentUser.RealName.
                            CurrentHQ_WebDiskUser.UserName = info.UserName;
                            CurrentHQ_WebDiskUser.WebDiskSize = info.WebDiskSize;
                            WebDiskUserProcess = (int)(CurrentHQ_WebDiskUser.UsedSize * 100 / CurrentHQ_WebDiskUser.WebDiskSize);
                            break;
                        case AppVersion.DAZVersion:
                            var dzInfo = DzserviceClient.GetWebDiskUser(CurrentUser.WebID);
                            CurrentHQ_WebDiskUser.DateTime = dzInfo.DateTime;
                            CurrentHQ_WebDiskUser.GradeID = dzInfo.GradeID;
                            CurrentHQ_WebDiskUser.ID = dzInfo.ID;
                            CurrentHQ_WebDiskUser.RecyclePwd = dzInfo.RecyclePwd;
                            CurrentHQ_WebDiskUser.Setting = dzInfo.Setting;
                            CurrentHQ_WebDiskUser.UsedSize = dzInfo.UsedSize;
                            CurrentHQ_WebDiskUser.UserID = dzInfo.UserID;
                            CurrentHQ_WebDiskUser.UserName = dzInfo.UserName;
                            CurrentHQ_WebDiskUser.WebDiskSize = dzInfo.WebDiskSize;
                            WebDiskUserProcess = (int)(CurrentHQ_WebDiskUser.UsedSize * 100 / CurrentHQ_WebDiskUser.WebDiskSize);
                            break;
                        case AppVersion.LICVersion:
                            var lcInfo = LceduserviceClient.GetWebDiskUser(CurrentUser.WebID);
                            CurrentHQ_WebDiskUser.DateTime = lcInfo.DateTime;
                            CurrentHQ_WebDiskUser.GradeID = lcInfo.GradeID;
                            CurrentHQ_WebDiskUser.ID = lcInfo.ID;
                            CurrentHQ_WebDiskUser.RecyclePwd = lcInfo.RecyclePwd;
                            CurrentHQ_WebDiskUser.Setting = lcInfo.Setting;
                            CurrentHQ_WebDiskUser.UsedSize = lcInfo.UsedSize;
                            CurrentHQ_WebDiskUser.UserID = lcInfo.UserID;
                            CurrentHQ_WebDiskUser.UserName = lcInfo.UserName;
                            CurrentHQ_WebDiskUser.WebDiskSize = lcInfo.WebDiskSize;
                            WebDiskUserProcess = (int)(CurrentHQ_WebDiskUser.UsedSize * 100 / CurrentHQ_WebDiskUser.WebDiskSize);
                            break;
                        case AppVersion.BRANEBEX:

                            break;
                        case AppVersion.MIRELOR:
                            break;
                        default:
                            CurrentHQ_WebDiskUser = serviceClient.GetWebDiskUser(CurrentUser.WebID);
                            WebDiskUserProcess = (int)(CurrentHQ_WebDiskUser.UsedSize * 100 / CurrentHQ_WebDiskUser.WebDiskSize);
                            break;
                    }
                }
                catch { }


                //刷新当前的文件数据
                if (FilePath.Last().ID == "2"
                    || FilePath.Last().ID == "3"
                    || FilePath.Last().ID == "5"
                    || FilePath.Last().ID == "6"
                    || FilePath.Last().ID == "7"
                    || FilePath.Last().ID == "8")
                {
                    // A category crumb's ID is its filter code, except "2" for the pictures' "4".
                    Filter(FilePath.Last().ID == "2" ? "4" : FilePath.Last().ID);
                }
                else
                {
                    // For a root or folder crumb, the listing is fetched again with fileType "1"
                    // and cached as that crumb's Children. For the root crumb this updates the
                    // crumb object, not ListOriginalHQ_WebDiskFile, which the background reload
                    // replaces.
                    FilePath.Last().Children = GetAllFiles(FilePath.Last().ID, CurrentUser.WebID, "1","").ToList();
                    ListHQ_WebDiskFile = new ObservableCollection<HQ_WebDiskFile>(FilePath.Last().Children);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Collects items whose ParentID equals the current crumb's ID, searching below only the
        /// items that do not match. With crumb A, and A (parent "0") holding B (parent A), the
        /// result is [B].
        /// </summary>
        private List<HQ_WebDiskFile> GetChildFile(List<HQ_WebDiskFile> obj)
        {
            List<HQ_WebDiskFile> list = new List<HQ_WebDiskFile>();
            foreach (HQ_WebDiskFile model in obj)
            {
                if (model.ParentID != FilePath.Last().ID)
                {
                    list.AddRange(GetChildFile(model.Children));
                }
                else
                {
                    list.Add(model);
                }
            }
            return list;
        }


        /// <summary>
        /// Uploads with explicit credentials: a file dialog, one blocking POST, and the reply
        /// decoded as GB2312. A reply containing "err:true" has its message taken from between the
        /// first two single quotes, so {err:true,msg:'Too large'} shows Too large. Any other reply
        /// shows success and reloads the view. A cancelled dialog does nothing.
        /// </summary>
        public void UploadFile(string userName, string passWord, string ParentID)
        {
            string result = string.Empty;
            OpenFileDialog objDialog = new OpenFileDialog();
            Nullable<bool> ret = objDialog.ShowDialog();
            try
            {

                if (ret == true)
                {
                    string filePath = objDialog.FileName;
                    var method = new WebClient
                    {
                        QueryString = {{"userID", userName},{"passWd", passWord},
                        {"ParentID", ParentID}}
                    };
                    byte[] response = method.UploadFile(StaticVariables.GetUriByKey("FileUploadFilePath"), "POST", filePath);
                    result = System.Text.Encoding.GetEncoding("gb2312").GetString(response);
                    if (result.Contains("err:true"))
                    {
                        // A reply with "err:true" but no single quote throws here; the catch logs
                        // it and no alert appears.
                        string strError = result.Split('\'')[1];
                        MessageAlert alert = new MessageAlert(0, "程序异常", strError);
                        alert.ShowDialog();
                    }
                    else
                    {
                        MessageAlert alert = new MessageAlert(0, "操作提示", "文件上传成功");
                        alert.ShowDialog();
                        string webID = CurrentUser.UserName;
                        ReFlash();
                    }
                }
            }
            catch (System.Exception ex)
            {
                StaticVariables.LogException("WebDisk->UploadFile", ex.Message);
            }
        }

        /// <summary>
        /// Keeps a local copy, named after the file, in the download folder. It downloads when no
        /// copy exists or when the type is in ext_onlineEditFileType, whose files are fetched every
        /// time. An existing copy of another type is kept unless it has zero length, which returns
        /// false. Any exception also returns false. A FilePath without http: or https: downloads
        /// nothing and returns true.
        /// </summary>
        public bool CacheFile(HQ_WebDiskFile webDiskFile)
        {
            try
            {
                // Rejects names whose combined path leads outside the download folder before
                // anything is read or written.
                if (!IsInsideFolder(GetFileDownloadPath(), GetFileDownloadPath() + "\\" + webDiskFile.Name))
                {
                    return false;
                }
                if (!File.Exists(GetFileDownloadPath() + "\\" + webDiskFile.Name) || Utils.Utils.ext_onlineEditFileType.Contains(webDiskFile.FileType))
                {
                    if (webDiskFile.FilePath.ToLower().Contains("http:") || webDiskFile.FilePath.ToLower().Contains("https:"))
                    {

                        WebClient client = new WebClient();
                        client.DownloadFile(webDiskFile.FilePath, GetFileDownloadPath() + "\\" + webDiskFile.Name);
                    }
                    else if (webDiskFile.FilePath.Contains("http://10.5.58.2"))
                    {
                        byte[] byteArr =  new Utils.Utils().GetImageStream(webDiskFile.FilePath.Replace("http://10.5.58.2:8080/group1/", ""));
                        FileStream fs = File.Create(GetFileDownloadPath() + "\\" + webDiskFile.Name);
                        fs.Write(byteArr, 0, byteArr.Length);
                        fs.Dispose();
                    }
                }
                else
                {
                    FileInfo fileInfo = new FileInfo(GetFileDownloadPath() + "\\" + webDiskFile.Name);
                    if (fileInfo.Length == 0)
                    {
                        new MessageAlert(0, "操作提示", "该文件已经损坏.");

                        return false;
                    }
                }
            }
            catch (System.Exception ex)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the FileDownloadPath setting, asking Utils to set it first when it is empty. The
        /// setting is read again afterwards, so the result is whatever SetFileDownloadPath stored.
        /// </summary>
        public string GetFileDownloadPath()
        {
            if (string.IsNullOrEmpty(StaticVariables.GetUriByKey("FileDownloadPath")))
            {
                Utils.Utils utils = new Utils.Utils();
                utils.SetFileDownloadPath();
            }
            return StaticVariables.GetUriByKey("FileDownloadPath");
        }

        /// <summary>
        /// Fetches one folder's listing and turns the returned DataTable into models. path is the
        /// parent folder ID, "0" for the root. The fileType flag goes to the service as given, and
        /// filter is not sent. The result keeps the service's row order.
        /// </summary>
        private ObservableCollection<HQ_WebDiskFile> GetAllFiles(string path, string webID,string fileType,string filter)
        {
            int jpgCount = 0; HQ_WebDiskFile fileModel = new HQ_WebDiskFile();
            DataTable dt = new DataTable();
           
            List<HQ_WebDiskFile> listHQ_WebDiskFile = new List<HQ_WebDiskFile>();

            int list_count = 0;

            // Each call makes one request for page 1 with page size 999. A pager is prepared for
            // every edition, but only the current edition's is passed. BRANEBEX and MIRELOR leave
            // dt as an empty table, which gives an empty result.
            var pager = new Pager();
            // Each edition's client takes its own Pager type, so one is prepared per edition; only
            // the matching one is passed below.
            pager.CurrectIndex = 1;
            pager.PageSize = 999;
            pager.PageNumer = 0;
            pager.InputDataNumber = "00";

            var gxPager = new BrataTix.Common.RallarenWebDisk.Pager();
            gxPager.CurrectIndex = 1;
            gxPager.PageSize = 999;
            gxPager.PageNumer = 0;
            gxPager.InputDataNumber = "00";

            var dzPager = new BrataTix.Common.EcpWebDisk.Pager();
            dzPager.CurrectIndex = 1;
            dzPager.PageSize = 999;
            dzPager.PageNumer = 0;
            dzPager.InputDataNumber = "00";

            var lcPager = new BrataTix.Common.BradarelWebDisk.Pager();
            lcPager.CurrectIndex = 1;
            lcPager.PageSize = 999;
            lcPager.PageNumer = 0;
            lcPager.InputDataNumber = "00";
            var av = StaticVariables.GetCurrentVersion();
            switch (av)
            {
                case AppVersion.CompleteVersion:
                    dt = serviceClient.GetAllFile(ref pager, out list_count, path, webID, fileType, "");
                    break;
                case AppVersion.GXVersion:
                    dt = GXserviceClient.GetAllFile(ref gxPager, out list_count, path, webID, fileType, "");
                    break;
                case AppVersion.DAZVersion:
                    dt = DzserviceClient.GetAllFile(ref dzPager, out list_count, path, webID, fileType, "");
                    break;
                case AppVersion.LICVersion:
                    dt = LceduserviceClient.GetAllFile(ref lcPager, out list_count, path, webID, fileType, "");
                    break;
                case AppVersion.BRANEBEX:

                    break;
                case AppVersion.MIRELOR:
                    break;
                default:
                    dt = serviceClient.GetAllFile(ref pager, out list_count, path, webID, fileType, "");
                    break;
            }
            

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                fileModel = new HQ_WebDiskFile();
                fileModel.ID = dt.Rows[i]["ID"].ToString();
                // An ID already in the index reuses that object, keeping its GlobalType and loaded
                // Children. It skips the parsing and the .isf and link tests below.
                if (this.GlobalDataSource != null && this.GlobalDataSource.Count > 0)
                {
                    if (this.GlobalDataSource.Where(a => a.ID == fileModel.ID).Count() > 0)
                    {
                        fileModel = this.GlobalDataSource.Where(a => a.ID == fileModel.ID).First();
                        listHQ_WebDiskFile.Add(fileModel);
                        continue;
                    }
                }
                // bool.Parse, int.Parse and DateTime.Parse throw on an unexpected cell value,
                // which ends the whole listing with an exception.
                fileModel.IsCollection = bool.Parse(dt.Rows[i]["IsCollection"].ToString());
                fileModel.IsFolder = bool.Parse(dt.Rows[i]["IsFolder"].ToString());
                fileModel.Name = dt.Rows[i]["Name"].ToString();
                fileModel.ParentID = dt.Rows[i]["ParentID"].ToString();
                fileModel.DateTime = DateTime.Parse(dt.Rows[i]["DateTime"].ToString());
                // Paths without http: or https: get the FileViewPath setting prefixed, so
                // "a/b.doc" becomes FileViewPath + "a/b.doc"; absolute URLs are kept as they are.
                fileModel.FilePath = dt.Rows[i]["FilePath"].ToString().ToLower().Contains("http:") ||
                    dt.Rows[i]["FilePath"].ToString().ToLower().Contains("https:") ? dt.Rows[i]["FilePath"].ToString() :
                    StaticVariables.GetUriByKey("FileViewPath") + dt.Rows[i]["FilePath"].ToString();
                fileModel.FileSize = int.Parse(dt.Rows[i]["FileSize"].ToString());
                fileModel.FileType = dt.Rows[i]["FileType"].ToString().ToLower();
                // The dot is stripped before the lookup, so ".mp4" is looked up as "mp4".
                fileModel.GlobalType = GetFileGloablType(fileModel.FileType.Replace(".", ""));
                if (fileModel.FileType == ".isf")
                {
                    continue;
                }
                if (fileModel.FileType == ".jpg")
                {
                    jpgCount++;
                }
                // Folders are always kept. Files are kept only when their FilePath contains
                // "http", which the prefixing above gives them when FileViewPath does.
                if (fileModel.IsFolder || fileModel.FilePath.Contains("http"))
                {
                    listHQ_WebDiskFile.Add(fileModel);
                }

            }
            var disk = listHQ_WebDiskFile.OrderBy(a => a.DateTime).ToList();

            return new ObservableCollection<HQ_WebDiskFile>(listHQ_WebDiskFile);
        }

        /// <summary>
        /// 新建文件夹
        /// </summary>
        private void CreateFolder()
        {
            //分类视图下新建的文件夹放到根目录
            if (FilePath.Last().ID == "2"
                    || FilePath.Last().ID == "3"
                    || FilePath.Last().ID == "5"
                    || FilePath.Last().ID == "6"
                    || FilePath.Last().ID == "7"
                    || FilePath.Last().ID == "8")
            {
                // In a category view the category crumb's own ID is overwritten with "0". The test
                // further down then takes the root branch, which replaces that crumb with a fresh
                // root crumb.
                FilePath.Last().ID = "0";
            }
            // The default name always passes FolderNameValidate, so every edition except BRANEBEX
            // and MIRELOR makes the server call. After a null reply, or for those two editions,
            // the model keeps the ID HQ_WebDiskFile gives it. IsSelect true with IsEdit false
            // shows the new folder with its name editor open.
            HQ_WebDiskFile model = new HQ_WebDiskFile()
            {
                Name = "新建文件夹",
                ParentID = FilePath.Last().ID,
                IsFolder = true,
                IsSelect = true,
                IsEdit = false,
                FileType = "",
                DateTime = System.DateTime.Now
            };
            //新建文件，重命名状态
            if (FolderNameValidate(model.Name))
            {
                AppVersion av = StaticVariables.GetCurrentVersion();
                switch (av)
                {
                    case AppVersion.CompleteVersion:
                        WebDiskFile diskFile = serviceClient.CreateFolder(CurrentUser.WebID, model.Name, model.ParentID);
                        if (diskFile != null)
                        {
                            model.ID = diskFile.ID;
                        }
                        break;
                    case AppVersion.GXVersion:
                        var info = GXserviceClient.CreateFolder(CurrentUser.WebID, model.Name, model.ParentID);
                        if (info != null)
                        {
                            model.ID = info.ID;
                        }
                        break;
                    case AppVersion.DAZVersion:
                        var dzInfo = DzserviceClient.CreateFolder(CurrentUser.WebID, model.Name, model.ParentID);
                        if (dzInfo != null)
                        {
                            model.ID = dzInfo.ID;
                        }
                        break;
                    case AppVersion.LICVersion:
                        var lcInfo = LceduserviceClient.CreateFolder(CurrentUser.WebID, model.Name, model.ParentID);
                        if (lcInfo != null)
                        {
                            model.ID = lcInfo.ID;
                        }
                        break;
                    case AppVersion.BRANEBEX:

                        break;
                    case AppVersion.MIRELOR:
                        break;
                    default:
                        WebDiskFile diskFileDefault = serviceClient.CreateFolder(CurrentUser.WebID, model.Name, model.ParentID);
                        if (diskFileDefault != null)
                        {
                            model.ID = diskFileDefault.ID;
                        }
                        break;
                }

            }
            if (FilePath.Last().ID == "0") //如果是父类，则添加到最上级文件夹
            {
                // The new folder goes first in the root list, and the view is rebuilt from that
                // list.
                ListOriginalHQ_WebDiskFile.Insert(0, model);
                ListHQ_WebDiskFile = new ObservableCollection<HQ_WebDiskFile>(ListOriginalHQ_WebDiskFile);
                // CreateWebDiskFolderAsycCommand runs this on a worker thread, and FilePath is
                // bound to the view, so it is changed on the UI thread.
                Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() =>
                {
                    FilePath.Clear();
                    FilePath.Add(new HQ_WebDiskFile() { ID = "0", Name = "我的网盘" });
                }));
            }
            else  //如果是子级，则添加到子级文件夹
            {
                // In a folder, the new item goes first in the crumb's Children and the view is
                // rebuilt from them. The tree sees it too, because the crumb is the folder object
                // that OpenWebDiskFolder added.
                FilePath.Last().Children.Insert(0, model);
                ListHQ_WebDiskFile = new ObservableCollection<HQ_WebDiskFile>(FilePath.Last().Children);
            }
        }


        /// <summary>
        /// 获取父级对象
        /// </summary>
        /// <param name="parentID"></param>
        /// <returns></returns>
        private HQ_WebDiskFile GetParentObj(List<HQ_WebDiskFile> lst, string parentID)
        {
            // Performs the same depth-first search as GetMoveSouceByID, keyed on a parent ID; an
            // unknown ID gives a new empty object.
            HQ_WebDiskFile model = new HQ_WebDiskFile();
            foreach (HQ_WebDiskFile obj in lst)
            {
                if (obj.ID == parentID)
                {
                    model = obj;
                    break;
                }
                else
                {
                    HQ_WebDiskFile child = GetParentObj(obj.Children, parentID);
                    if (child.ID == parentID)
                    {
                        model = child;
                        break;
                    }
                }
            }
            return model;
        }

        /// <summary>
        /// 文件重命名，调用服务端从方法
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="name"></param>
        public void ReName(string ID,string name)
        {
            // Asks the service for the file first and renames only when the stored name differs.
            // An unchanged name costs one request and publishes nothing; a changed one costs two
            // requests and publishes the rename usage event. BRANEBEX and MIRELOR do nothing.
            var av = StaticVariables.GetCurrentVersion();
            switch (av)
            {
                case AppVersion.CompleteVersion:
                    if (serviceClient.GetFile(ID).Name != name)
                    {
                        eventAggregator.GetEvent<GetUseDataEvent>().Publish((int)FunNameEnum.fun_WebDiskRename);
                        serviceClient.Rename(ID, name);
                    }
                    break;
                case AppVersion.GXVersion:
                    if (GXserviceClient.GetFile(ID).Name != name)
                    {
                        eventAggregator.GetEvent<GetUseDataEvent>().Publish((int)FunNameEnum.fun_WebDiskRename);
                        GXserviceClient.Rename(ID, name);
                    }
                    break;
                case AppVersion.DAZVersion:
                    if (DzserviceClient.GetFile(ID).Name != name)
                    {
                        eventAggregator.GetEvent<GetUseDataEvent>().Publish((int)FunNameEnum.fun_WebDiskRename);
                        DzserviceClient.Rename(ID, name);
                    }
                    break;
                case AppVersion.LICVersion:
                    if (LceduserviceClient.GetFile(ID).Name != name)
                    {
                        eventAggregator.GetEvent<GetUseDataEvent>().Publish((int)FunNameEnum.fun_WebDiskRename);
                        LceduserviceClient.Rename(ID, name);
                    }
                    break;
                case AppVersion.BRANEBEX:

                    break;
                case AppVersion.MIRELOR:
                    break;
                default:
                    if (serviceClient.GetFile(ID).Name != name)
                    {
                        eventAggregator.GetEvent<GetUseDataEvent>().Publish((int)FunNameEnum.fun_WebDiskRename);
                        serviceClient.Rename(ID, name);
                    }
                    break;
            }
        }
    }
}
