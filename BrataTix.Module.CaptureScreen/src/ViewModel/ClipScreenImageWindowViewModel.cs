/*
 * Drives a screen-clipping window. The constructor grabs the whole screen once, shows it as the
 * window background and attaches a selection canvas. Each command later crops that stored bitmap
 * to the canvas's indicator region. The crop can be saved to a local file, uploaded into a per-day
 * folder on a web disk, or handed on: as Base64 to a blackboard module, or as a file path in a
 * shared static for the IM caller. Commands queue their work on the WPF dispatcher, and the cloud
 * upload makes its web-service calls from a background thread. Teardown in close or Cancle drops
 * the snapshot, detaches the canvas and publishes a close-window event, leaving InnerCanvas null.
 */
using BrataTix.Common.BaseClasses;
using BrataTix.Common.EcpWebDisk;
using BrataTix.Common.Events;
using BrataTix.Common.LoadModule;
using BrataTix.Common.Model;
using BrataTix.Common.StaticObj;
using BrataTix.CustomControls.Controls.Public;
using BrataTix.Module.CaptureScreen.CaptureThumb;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using GarrenorWebDisk = BrataTix.Common.EcpWebDisk;
using RallarenWebDisk = BrataTix.Common.RallarenWebDisk;
using BradarelWebDisk = BrataTix.Common.BradarelWebDisk;
using Rectangle = System.Drawing.Rectangle;

namespace BrataTix.Module.CaptureScreen.ViewModel
{
    /// <summary>
    /// RaisePropertyChangedEvent and eventAggregator are used here without being declared, so they
    /// come from ViewModelBase.
    /// </summary>
    public class ClipScreenImageWindowViewModel : ViewModelBase
    {
        #region 变量
        /// <summary>
        /// Overlay shown while a cloud upload runs and hidden when it ends; it is assigned from
        /// outside and must be set before SaveToCloudCommand runs, since saveToCloud uses it
        /// without a null check.
        /// </summary>
        public LoadingMask loadingMask;
        /// <summary>
        /// 窗体展示样式
        /// </summary>
        private WindowStyle windowShowStyle;

        /// <summary>
        /// 更改尺寸的方式
        /// </summary>
        private ResizeMode resizeWindowModle;

        /// <summary>
        /// 是否在任务栏展示
        /// </summary>
        private bool windowShowInTaskBar;

        /// <summary>
        /// 窗口开始的位置
        /// </summary>
        private double windowLeft;
        private double windowTop;

        /// <summary>
        /// 窗体宽高设置
        /// </summary>
        private double windowWidth;
        private double windowHeight;

        /// <summary>
        /// 窗口背景
        /// </summary>
        private System.Windows.Media.ImageBrush windowBackground;
        /// <summary>
        /// 内部画布
        /// </summary>
        private ShelterCanvas innerCanvas;
        /// <summary>
        /// 保存剪切后的图片
        /// </summary>
        private Bitmap clipScreentCaptureImage;

        /// <summary>
        /// When true, ShareToSpaceCommand stores the crop as a local file path for the IM caller
        /// instead of sending it to the blackboard; close reports through
        /// StaticVariables.IMCaprureScreenPath and then resets this to false.
        /// </summary>
        public bool IsFromIM;
        /// <summary>
        /// 屏幕快照
        /// </summary>
        private Bitmap screenSnapshot;

        /// <summary>
        /// Four SOAP clients for the web disk, one per app version; only the one matching
        /// StaticVariables.GetCurrentVersion gets its endpoint set in the constructor, and
        /// CheckAndCreateFolder and GetFileOrFolder pick it by the same switch.
        /// </summary>
        private WebSerWebDiskSoapClient wdclient = new WebSerWebDiskSoapClient();
        private RallarenWebDisk.WebSerWebDiskSoapClient GXserviceClient = new RallarenWebDisk.WebSerWebDiskSoapClient();
        private GarrenorWebDisk.WebSerWebDiskSoapClient DzserviceClient = new GarrenorWebDisk.WebSerWebDiskSoapClient();
        private BradarelWebDisk.WebSerWebDiskSoapClient LceduserviceClient = new BradarelWebDisk.WebSerWebDiskSoapClient();

        /// <summary>
        /// Base64 of the latest crop waiting for the blackboard; LoadWhiteboardFinished publishes
        /// it once and resets it to empty, so an empty value means nothing is pending.
        /// </summary>
        private string clipScreentBase64Encode = "";
        #endregion

        #region 属性

        /// <summary>
        /// 此屏幕抓图影象。
        /// </summary>
        public BitmapSource ScreenSnapshot;

        /// <summary>
        /// Gets or sets a WindowStyle value that represents the style of the
        /// window.  For example, you can create a window with no frame using
        /// WindowStyle.None.
        /// </summary>
        public WindowStyle WindowShowStyle
        {
            get
            {
                return windowShowStyle;
            }
            set
            {
                // Notification is raised only when the value really changes; every property in
                // this region follows the same pattern, so assigning an equal value notifies no
                // binding.
                if (value != windowShowStyle)
                {
                    windowShowStyle = value;
                    RaisePropertyChangedEvent("WindowShowStyle");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value that represents how a window can be resized.  For
        /// example, you can have a window that never resizes by setting this
        /// property to ResizeMode.NoResize.
        /// </summary>
        public ResizeMode ResizeWindowModle
        {
            get
            {
                return resizeWindowModle;
            }
            set
            {
                if (value != resizeWindowModle)
                {
                    resizeWindowModle = value;
                    RaisePropertyChangedEvent("ResizeWindowModle");
                }
            }
        }

        /// <summary>
        /// Gets or sets a Boolean value that represents whether an application's
        /// window shows as an item on the Windows taskbar.
        /// </summary>
        public bool WindowShowInTaskBar
        {
            get
            {
                return windowShowInTaskBar;
            }
            set
            {
                if (value != windowShowInTaskBar)
                {
                    windowShowInTaskBar = value;
                    RaisePropertyChangedEvent("WindowShowInTaskBar");
                }
            }
        }

        /// <summary>
        /// 窗口左边位置
        /// </summary>
        public double WindowLeft
        {
            get
            {
                return windowLeft;
            }
            set
            {
                if (value != windowLeft)
                {
                    windowLeft = value;
                    RaisePropertyChangedEvent("WindowLeft");
                }
            }
        }

        /// <summary>
        /// 窗口顶端
        /// </summary>
        public double WindowTop
        {
            get
            {
                return windowTop;
            }
            set
            {
                if (value != windowTop)
                {
                    windowTop = value;
                    RaisePropertyChangedEvent("WindowTop");
                }
            }
        }

        /// <summary>
        /// 窗口的宽
        /// </summary>
        public double WindowWidth
        {
            get
            {
                return windowWidth;
            }
            set
            {
                if (value != windowWidth)
                {
                    windowWidth = value;
                    RaisePropertyChangedEvent("WindowWidth");
                }
            }
        }
        /// <summary>
        /// 窗口高
        /// </summary>
        public double WindowHeight
        {
            get
            {
                return windowHeight;
            }
            set
            {
                if (value != windowHeight)
                {
                    windowHeight = value;
                    RaisePropertyChangedEvent("WindowHeight");
                }
            }
        }
        /// <summary>
        /// 窗体背景色设置
        /// </summary>
        public System.Windows.Media.ImageBrush WindowBackground
        {
            get
            {
                return windowBackground;
            }
            set
            {
                // Comparison is by reference: a new ImageBrush always notifies, even if it wraps
                // the same image, and setting null during teardown notifies once.
                if (value != windowBackground)
                {
                    windowBackground = value;
                    RaisePropertyChangedEvent("WindowBackground");
                }
            }
        }
        /// <summary>
        /// 内部画图
        /// </summary>
        public ShelterCanvas InnerCanvas
        {
            get
            {
                return innerCanvas;
            }
            set
            {
                if (value != innerCanvas)
                {
                    innerCanvas = value;
                    RaisePropertyChangedEvent("InnerCanvas");
                }
            }
        }
        #endregion

        #region 命令
        /// <summary>
        /// 退出截屏
        /// </summary>
        public void Cancle()
        {
            // Does nothing after teardown, since both close and this method leave InnerCanvas
            // null.
            if (InnerCanvas != null)
            {
                MessageAlert mAlert = new MessageAlert(1, "退出截图", "您确定要退出截屏功能吗？");
                mAlert.ShowDialog();
                // Only a Yes answer tears down; any other answer leaves the selection and snapshot
                // untouched so clipping can go on.
                if (mAlert.YesBtnSelected)
                {
                    // Same teardown as close, but without its IM path handling; selection data is
                    // cleared first while InnerCanvas is still set, then references are dropped
                    // and the canvas's back-link to this view model removed before the close event
                    // goes out.
                    InnerCanvas.ClearSelectionData();
                    this.ScreenSnapshot = null;
                    this.clipScreentCaptureImage = null;
                    this.screenSnapshot = null;
                    this.WindowBackground = null;
                    InnerCanvas.WindowOwner = null;
                    this.InnerCanvas = null;
                    // Clears the static view-model slot in HelperMothed, so the shared helper no
                    // longer holds this instance.
                    CaptureThumb.HelperMothed.ClipViewModel = null;
                    eventAggregator.GetEvent<CloseCaptureScreenWindow>().Publish(null);
                }
            }
        }

        public ICommand CancleCommand
        {
            get
            {
                // A new DelegateCommand is built on every get; its action only queues the work on
                // the dispatcher at Normal priority, so executing the command returns before the
                // work runs.
                return new DelegateCommand<object>((obj) => {
                    Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
                    {
                        Cancle();
                    }));
                });
            }
        }
        #endregion

        #region 保存到本地
        /// <summary>
        /// 保存到本地
        /// </summary>
        private void saveToLocal()
        {
            if (this.InnerCanvas != null)
            {
                // Crops the selection out of the snapshot taken at construction, not out of a
                // fresh screen grab.
                Rect selectRegion = InnerCanvas.GetIndicatorRegion();
                clipScreentCaptureImage = GetClipScreenSnapshot(selectRegion);
                if (clipScreentCaptureImage != null)
                {
                    System.Windows.Forms.SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog();
                    dlg.Filter = "JPEG Files(*.jpg)|*.jpg|BMP Files (*.bmp)|*.bmp";
                    dlg.AutoUpgradeEnabled = false;
                    string tips = "";
                    if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        try
                        {
                            // Format follows the extension: for "shot.jpg" GetExtension gives
                            // ".jpg", which upper-cased contains "JPG", so JPEG is written; any
                            // other name, such as "shot.bmp", is written as BMP.
                            if (Path.GetExtension(dlg.FileName).ToUpper().Contains("JPG"))
                                this.clipScreentCaptureImage.Save(dlg.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                            else
                                this.clipScreentCaptureImage.Save(dlg.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
                            tips = "图片保存成功！";
                        }
                        catch (Exception ex)
                        {
                            tips = "图片保存失败！";
                            StaticVariables.LogException("CaptureScreen->saveToLocal", ex.Message);
                        }
                        // Once the dialog was confirmed, the outcome is shown in a modal message
                        // and the crop is disposed afterwards, whether or not the save worked.
                        MessageAlert mAlert = new MessageAlert(0, "友情提示", tips);
                        mAlert.ShowDialog();
                        clipScreentCaptureImage.Dispose();
                        clipScreentCaptureImage = null;
                    }

                }
            }
        }

        /// <summary>
        /// 保存到本地
        /// </summary>
        public ICommand SaveToLocalCommand
        {
            get
            {
                return new DelegateCommand<object>((obj) => {
                    Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
                    {
                        saveToLocal();
                    }));
                });
            }
        }
        #endregion

        #region 保存到云
        /// <summary>
        /// 保存到云
        /// </summary>
        private void saveToCloud()
        {
            // Disposes a crop left in the field by an earlier command before cropping again.
            if (clipScreentCaptureImage != null)
            {
                clipScreentCaptureImage.Dispose();
                clipScreentCaptureImage = null;
            }
            System.Windows.Rect captureRegion = InnerCanvas.GetIndicatorRegion();
            clipScreentCaptureImage = GetClipScreenSnapshot(captureRegion);
            if (clipScreentCaptureImage != null)
            {
                // Writes the crop as a JPEG into the local cache; an empty result means the write
                // failed, which the worker thread checks below.
                string firstImageCachingPath = saveSnapshotToLocal(clipScreentCaptureImage);

                // Folder lookups and the upload start on a background thread, so the blocking SOAP
                // calls in CheckAndCreateFolder run off the UI thread; every UI change inside is
                // posted back to the dispatcher.
                Thread uploadThread = new Thread(() =>
                {
                    Application.Current.Dispatcher.BeginInvoke(new Action(() => { loadingMask.Visibility = Visibility.Visible; }));
                    // First level: finds or creates the fixed capture folder under root id "0"; an
                    // empty id here, or an empty cache path, hides the mask, shows an error and
                    // ends the thread.
                    string myCaptureFolderId = CheckAndCreateFolder("0", "我的截图");
                    if (String.IsNullOrEmpty(firstImageCachingPath) || String.IsNullOrEmpty(myCaptureFolderId))
                    {
                        Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                loadingMask.Visibility = Visibility.Collapsed;
                                MessageAlert mAlert = new MessageAlert(0, "错误", "保存失败！请稍后再试！");
                                mAlert.ShowDialog();
                            }));
                        return;
                    }
                    // Second level: one folder per day inside the capture folder, named with the
                    // yyyy年MM月dd日 pattern; the file is uploaded into it.
                    string folderId = CheckAndCreateFolder(myCaptureFolderId, DateTime.Now.ToString("yyyy年MM月dd日"));
                    if (String.IsNullOrEmpty(folderId))
                    {
                        Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                loadingMask.Visibility = Visibility.Collapsed;
                                MessageAlert mAlert = new MessageAlert(0, "错误", "保存失败！请稍后再试！");
                                mAlert.ShowDialog();
                            }));
                        return;
                    }

                    WebClient client = new WebClient();

                    string CSUploadFilePath = StaticVariables.GetUriByKey("FileUploadFilePath");

                    // The upload endpoint receives user id, encoded password, setting name and
                    // target folder id in the query string; parentId is the per-day folder found
                    // above.
                    client.QueryString["userID"] = StaticVariables.User.WebID;
                    client.QueryString["passWd"] = StaticVariables.EncodePassword;
                    client.QueryString["settingName"] = "WebDisk";
                    client.QueryString["parentId"] = folderId;

                    Uri mUri = new Uri(CSUploadFilePath, UriKind.RelativeOrAbsolute);

                    // The handler is attached before UploadFileAsync, so the completion cannot be
                    // missed; it disposes the client, then on the dispatcher hides the mask and
                    // reports failure when e.Error is set, success otherwise.
                    client.UploadFileCompleted += new UploadFileCompletedEventHandler((sender, e) =>
                    {
                        client.Dispose();
                        Application.Current.Dispatcher.BeginInvoke(new Action(() => {
                            loadingMask.Visibility = Visibility.Collapsed;
                            if (e.Error != null)
                            {
                                MessageAlert mAlert = new MessageAlert(0, "错误", "保存失败！请稍后再试！");
                                mAlert.ShowDialog();
                            }
                            else
                            {
                                MessageAlert mAlert = new MessageAlert(0, "成功", "保存成功！");
                                mAlert.ShowDialog();
                            }
                        }));
                    });

                    // Sends the cached JPEG with POST; the call returns at once, so this thread
                    // ends while the transfer goes on and the completion handler reports the
                    // outcome.
                    client.UploadFileAsync(mUri, "POST", firstImageCachingPath);
                });
                // A background thread does not keep the process alive if the application exits
                // before the work finishes.
                uploadThread.IsBackground = true;
                uploadThread.Start();
            }
        }
        /// <summary>
        /// 保存到云端
        /// </summary>
        public ICommand SaveToCloudCommand
        {
            get
            {
                return new DelegateCommand<object>((obj) => {
                    Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
                    {
                        saveToCloud();
                    }));
                });
            }
        }
        #endregion

        #region 共享到微校
        /// <summary>
        /// 共享到微校
        /// </summary>
        private void shareToSpace()
        {
            StaticVariables.AppRegion.IsEnabled = false;
            // The region is read before close, which sets InnerCanvas to null.
            System.Windows.Rect captureRegion = InnerCanvas.GetIndicatorRegion();

            if (clipScreentCaptureImage != null)
            {
                clipScreentCaptureImage.Dispose();
                clipScreentCaptureImage = null;
            }
            clipScreentCaptureImage = GetClipScreenSnapshot(captureRegion);
            if (clipScreentCaptureImage != null)
            {
                // Converts the crop to bytes with HelperMothed.Bitmap2Byte and keeps it as Base64,
                // so the payload survives the teardown in close and the asynchronous module load.
                clipScreentBase64Encode = Convert.ToBase64String(CaptureThumb.HelperMothed.Bitmap2Byte(clipScreentCaptureImage));
                close();
                // If the blackboard is already open the payload is sent at once; otherwise the
                // module is loaded and LoadBlackBoard continues the hand-off when the load reports
                // back.
                if (StaticVariables.IsBoardopen)
                {
                    LoadWhiteboardFinished(true);
                }
                else
                {
                    BrataTix.Common.LoadModule.LoadModule.LoadModuleMethod("BrataTix.Module.BlackBoard", new LoadModule.LoadModuleCallBack(LoadBlackBoard));
                }
            }
        }
        /// <summary>
        /// IM variant of the share command: writes the crop as a local JPEG, disposes the bitmap
        /// and leaves the file path in StaticVariables.IMCaprureScreenPath for the IM caller to
        /// read.
        /// </summary>
        private void saveBitmapToStaticPath()
        {
            if (clipScreentCaptureImage != null)
            {
                clipScreentCaptureImage.Dispose();
                clipScreentCaptureImage = null;
            }
            System.Windows.Rect captureRegion = InnerCanvas.GetIndicatorRegion();
            clipScreentCaptureImage = GetClipScreenSnapshot(captureRegion);
            if (clipScreentCaptureImage != null)
            {
                string result = saveSnapshotToLocal(clipScreentCaptureImage);
                clipScreentCaptureImage.Dispose();
                clipScreentCaptureImage = null;
                // A failed write leaves an empty path here, which close then replaces with the
                // "CloseIMScreenClip" marker, because IsFromIM is still true at that point.
                StaticVariables.IMCaprureScreenPath = result;
                close();
            }
        }

        /// <summary>
        /// Shared teardown for the share paths; InnerCanvas must still be set when this runs, since
        /// the first step uses it.
        /// </summary>
        private void close()
        {
            InnerCanvas.ClearSelectionData();
            this.ScreenSnapshot = null;
            this.clipScreentCaptureImage = null;
            this.screenSnapshot = null;
            this.WindowBackground = null;
            InnerCanvas.WindowOwner = null;
            this.InnerCanvas = null;
            CaptureThumb.HelperMothed.ClipViewModel = null;
            // For an IM session with no saved path, such as a failed write, the marker
            // "CloseIMScreenClip" is stored so the IM side gets a non-empty value; a path that is
            // already set is kept.
            if (IsFromIM&&string.IsNullOrEmpty(StaticVariables.IMCaprureScreenPath)) 
                StaticVariables.IMCaprureScreenPath = "CloseIMScreenClip";
            IsFromIM = false;
            // The close event is published last, after all state is cleared and IsFromIM reset.
            eventAggregator.GetEvent<CloseCaptureScreenWindow>().Publish(null);
        }

        /// <summary>
        /// Callback for module loading; when loaded is false the load failed and the Base64 crop
        /// stays pending.
        /// </summary>
        public void LoadBlackBoard(bool loaded)
        {
            if (loaded)
            {
                // LoadWhiteboardFinished is subscribed before OpenBlackBoardEvent is published, so
                // a success event raised in response reaches it.
                eventAggregator.GetEvent<OpenBlackBoardSuccessEvent>().Subscribe(LoadWhiteboardFinished);

                Thread.Sleep(10);
                
                // Passes this view model as the payload of the open request.
                eventAggregator.GetEvent<OpenBlackBoardEvent>().Publish(this);
            }
        }

        public void LoadWhiteboardFinished(object o)
        {
            // Publishes the pending Base64 image, then an open request carrying this view model;
            // with nothing pending, neither event is sent.
            if (!string.IsNullOrEmpty(clipScreentBase64Encode))
            {
                eventAggregator.GetEvent<SendImgToBlackBoardEvent>().Publish(clipScreentBase64Encode);
                Thread.Sleep(10);
                
                eventAggregator.GetEvent<OpenBlackBoardEvent>().Publish(this);
            }
            // Cleared on every call, so a repeated success event sends nothing until a new crop is
            // encoded.
            clipScreentBase64Encode = "";
        }

        /// <summary>
        /// 共享到微校
        /// </summary>
        public ICommand ShareToSpaceCommand
        {
            get
            {
                return new DelegateCommand<object>((obj) => {
                    Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
                    {
                        // IsFromIM picks the branch: the normal path encodes the crop for the
                        // blackboard, the IM path stores it as a local file path.
                        if (!IsFromIM)
                        {
                            shareToSpace();
                        }
                        else
                        {
                            saveBitmapToStaticPath();
                        }
                    }));
                });
            }
        }
        #endregion

        #region 构造方法
        public ClipScreenImageWindowViewModel()
        {
            // Grabs the whole screen once; later crops all read from this bitmap, so the window
            // shows and clips the screen as it was at construction, and with a null result no
            // background is set and crops return null.
            screenSnapshot = CaptureThumb.HelperMothed.GetScreenImageWithDll();
            if (screenSnapshot != null)
            {
                BitmapSource snapshotSource = CaptureThumb.HelperMothed.ToBitmapSource(screenSnapshot);
                // Freezing makes the BitmapSource read-only and usable from any thread before it
                // is wrapped in the background brush.
                snapshotSource.Freeze();
                this.WindowBackground = new System.Windows.Media.ImageBrush(snapshotSource);
            }
            // The canvas gets a back-reference to this view model through WindowOwner; teardown
            // sets it to null again.
            this.InnerCanvas = new ShelterCanvas() { WindowOwner = this };

            //初始化WebService地址
            BrataTix.Common.StaticObj.AppVersion mCurrentVersion = StaticVariables.GetCurrentVersion();
            // The same configured address is used for whichever client matches the running
            // version; FunctionDemo, MWFM and any other version leave every client on its default
            // endpoint.
            string address = StaticVariables.GetUriByKey("EcpWebDiskURI");
            switch (mCurrentVersion)
            {
                case AppVersion.CompleteVersion:
                    {
                        wdclient.Endpoint.Address = new System.ServiceModel.EndpointAddress(address); break;
                    }
                case AppVersion.GXVersion:
                    {
                        GXserviceClient.Endpoint.Address = new System.ServiceModel.EndpointAddress(address); break;
                    }
                case AppVersion.DAZVersion:
                    {
                        DzserviceClient.Endpoint.Address = new System.ServiceModel.EndpointAddress(address); break;
                    }
                case AppVersion.LICVersion:
                    {
                        LceduserviceClient.Endpoint.Address = new System.ServiceModel.EndpointAddress(address); break;
                    }
                case AppVersion.FunctionDemo:
                case AppVersion.MWFM:
                default:
                    break;

            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// Crops the region out of the stored snapshot into a new 32-bit ARGB bitmap, converts it
        /// to a BitmapSource and disposes the bitmap; with no snapshot it returns null. If
        /// ToRectangle yields X=100, Y=50, width 200, height 80, the result is a 200×80 image taken
        /// from snapshot pixels (100,50) to (300,130).
        /// </summary>
        public BitmapSource CopyFromScreenSnapshot(Rect region)
        {
            Rectangle iRegion = CaptureThumb.HelperMothed.ToRectangle(region);
            // Destination starts at (0,0) and matches the source size, so pixels map one to one
            // without scaling.
            Rectangle snapshotRect = new Rectangle(0, 0, iRegion.Width, iRegion.Height);

            if (this.screenSnapshot != null)
            {
                Bitmap maskedScreenImage = new Bitmap(iRegion.Width, iRegion.Height, PixelFormat.Format32bppArgb);
                using (Graphics g = Graphics.FromImage(maskedScreenImage))
                {
                    g.DrawImage(this.screenSnapshot, snapshotRect, iRegion, GraphicsUnit.Pixel);
                }

                BitmapSource source = CaptureThumb.HelperMothed.ToBitmapSource(maskedScreenImage);
                maskedScreenImage.Dispose();
                return source;
            }
            return null;
        }

        /// <summary>
        /// Same crop as CopyFromScreenSnapshot, but returns the Bitmap itself; the caller owns it
        /// and disposes it, as the save and share methods do. A zero width or height makes the
        /// Bitmap constructor throw.
        /// </summary>
        public Bitmap GetClipScreenSnapshot(Rect region)
        {
            Rectangle iRegion = CaptureThumb.HelperMothed.ToRectangle(region);
            Rectangle snapshotRect = new Rectangle(0, 0, iRegion.Width, iRegion.Height);

            if (this.screenSnapshot != null)
            {
                Bitmap maskedScreenImage = new Bitmap(iRegion.Width, iRegion.Height, PixelFormat.Format32bppArgb);
                using (Graphics g = Graphics.FromImage(maskedScreenImage))
                {
                    g.DrawImage(this.screenSnapshot, snapshotRect, iRegion, GraphicsUnit.Pixel);
                }

                return maskedScreenImage;
            }
            return null;
        }
        /// <summary>
        /// Writes the bitmap as JPEG to
        /// BlackBoardFileRootPath\ClipSnapshot\&lt;yyyyMMdd&gt;\&lt;name&gt;.jpg, creating the
        /// folders as needed, and returns that path, or an empty string if any step throws.
        /// </summary>
        private string saveSnapshotToLocal(Bitmap bitmap)
        {
            string result = string.Empty;
            try
            {
                string pathTheCanvas = StaticVariables.BlackBoardFileRootPath;
                if (!Directory.Exists(pathTheCanvas))
                {
                    Directory.CreateDirectory(pathTheCanvas);
                }
                string today = DateTime.Now.ToString("yyyyMMdd");
                if (!Directory.Exists(pathTheCanvas + "\\ClipSnapshot\\" + today))
                {
                    Directory.CreateDirectory(pathTheCanvas + "\\ClipSnapshot\\" + today);
                }

                Random ran = new Random();
                // The name is an 18-character yyyyMMddHHmmssffff timestamp followed by
                // Random.Next(1000, 9999), a four-digit number from 1000 to 9998, giving 22
                // characters in all.
                string randomName = DateTime.Now.ToString("yyyyMMddHHmmssffff") + ran.Next(1000, 9999);
                string path = pathTheCanvas + "\\ClipSnapshot\\" + today + "\\" + randomName + ".jpg";
                // A null bitmap writes nothing, but the path is still returned.
                if (bitmap != null)
                {
                    bitmap.Save(path, System.Drawing.Imaging.ImageFormat.Jpeg);
                }
                result = path;
            }
            catch (Exception ex)
            {
                StaticVariables.LogException("CaptureScreen->saveSnapshotToLocal", ex.Message);
            }
            return result;
        }
        /// <summary>
        /// 校验文件夹是否建立
        /// </summary>
        /// <param name="pId"></param>
        /// <param name="folderName"></param>
        /// <returns></returns>
        private string CheckAndCreateFolder(string pId, string folderName)
        {
            // Returns the id of the first child folder of pId whose name matches exactly
            // (case-sensitive); if there is none, it asks the version's service to create one.
            // FunctionDemo, MWFM and other versions return empty, as does any exception, and
            // callers treat empty as failure.
            try
            {
                List<HQ_WebDiskFile> Pfiles = GetFileOrFolder(pId);

                // Only folders count; a file with the same name is skipped.
                for (int i = 0; i < Pfiles.Count; i++)
                {
                    if (Pfiles[i].IsFolder && Pfiles[i].Name == folderName)
                    {
                        return Pfiles[i].ID;
                    }
                }
                string fId = string.Empty;

                AppVersion mCurrentVersion = StaticVariables.GetCurrentVersion();
                switch (mCurrentVersion)
                {
                    case AppVersion.CompleteVersion:
                        fId = wdclient.CreateFolder(StaticVariables.User.WebID, folderName, pId).ID;
                        break;
                    case AppVersion.GXVersion:
                        fId = GXserviceClient.CreateFolder(StaticVariables.User.WebID, folderName, pId).ID;
                        break;
                    case AppVersion.DAZVersion:
                        fId = DzserviceClient.CreateFolder(StaticVariables.User.WebID, folderName, pId).ID;
                        break;
                    case AppVersion.LICVersion:
                        fId = LceduserviceClient.CreateFolder(StaticVariables.User.WebID, folderName, pId).ID;
                        break;
                    case AppVersion.FunctionDemo:
                    case AppVersion.MWFM:
                    default:
                        break;

                }
                return fId;
            }
            catch (Exception ex)
            {
                StaticVariables.LogException("CaptureScreen->CheckAndCreateFolder", ex.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// 获取文件或文件夹
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public List<HQ_WebDiskFile> GetFileOrFolder(string path)
        {
            // Lists the children of the folder id passed as path, mapping each DataTable row to an
            // HQ_WebDiskFile.
            List<HQ_WebDiskFile> files = new List<HQ_WebDiskFile>();

            // Four pagers with identical settings, one per service namespace, because each
            // generated client takes its own Pager type; each asks for page 1 with a page size of
            // 999.
            Pager epage = new Pager();
            epage.CurrectIndex = 1;
            epage.PageSize = 999;
            epage.PageNumer = 0;
            epage.InputDataNumber = "00";

            RallarenWebDisk.Pager gpage = new RallarenWebDisk.Pager();
            gpage.CurrectIndex = 1;
            gpage.PageSize = 999;
            gpage.PageNumer = 0;
            gpage.InputDataNumber = "00";

            GarrenorWebDisk.Pager dpage = new GarrenorWebDisk.Pager();
            dpage.CurrectIndex = 1;
            dpage.PageSize = 999;
            dpage.PageNumer = 0;
            dpage.InputDataNumber = "00";

            BradarelWebDisk.Pager lpage = new BradarelWebDisk.Pager();
            lpage.CurrectIndex = 1;
            lpage.PageSize = 999;
            lpage.PageNumer = 0;
            lpage.InputDataNumber = "00";

            int rcount = 0;
            System.Data.DataTable result = new System.Data.DataTable();

            try
            {
                {
                    // The first query goes through a fresh default client pointed at
                    // EcpWebDiskURI, whatever the app version; its rows are added before the
                    // version-specific query below.
                    using (WebSerWebDiskSoapClient mClient = new WebSerWebDiskSoapClient())
                    {
                        string address = StaticVariables.GetUriByKey("EcpWebDiskURI");
                        mClient.Endpoint.Address = new System.ServiceModel.EndpointAddress(address);
                        result = mClient.GetAllFile(ref epage, out rcount, path, StaticVariables.User.WebID, "1", "");
                        for (int i = 0; i < result.Rows.Count; i++)
                        {
                            HQ_WebDiskFile filemodel = new HQ_WebDiskFile();
                            filemodel.ID = result.Rows[i]["ID"].ToString();
                            filemodel.IsFolder = bool.Parse(result.Rows[i]["IsFolder"].ToString());
                            filemodel.Name = result.Rows[i]["Name"].ToString();
                            filemodel.ParentID = result.Rows[i]["ParentID"].ToString();
                            filemodel.DateTime = DateTime.Parse(result.Rows[i]["DateTime"].ToString());
                            // FilePath is kept when it contains "http:" or "https:" in any letter
                            // case; otherwise the FileViewPath base is put in front, so "a/b.jpg"
                            // becomes FileViewPath + "a/b.jpg".
                            filemodel.FilePath = result.Rows[i]["FilePath"].ToString().ToLower().Contains("http:") || result.Rows[i]["FilePath"].ToString().ToLower().Contains("https:") ? result.Rows[i]["FilePath"].ToString() : StaticVariables.GetUriByKey("FileViewPath") + result.Rows[i]["FilePath"];
                            files.Add(filemodel);
                        }
                    }
                }
                // The version-specific client is queried as well, and the rows in result are
                // appended to the same list by the loop below.
                BrataTix.Common.StaticObj.AppVersion mCurrentVersion = StaticVariables.GetCurrentVersion();
                switch (mCurrentVersion)
                {
                    case AppVersion.CompleteVersion:
                        result = wdclient.GetAllFile(ref epage, out rcount, path, StaticVariables.User.WebID, "1", "");
                        break;
                    case AppVersion.GXVersion:
                        result = GXserviceClient.GetAllFile(ref gpage, out rcount, path, StaticVariables.User.WebID, "1", "");
                        break;
                    case AppVersion.DAZVersion:
                        result = DzserviceClient.GetAllFile(ref dpage, out rcount, path, StaticVariables.User.WebID, "1", "");
                        break;
                    case AppVersion.LICVersion:
                        result = LceduserviceClient.GetAllFile(ref lpage, out rcount, path, StaticVariables.User.WebID, "1", "");
                        break;
                    case AppVersion.FunctionDemo:
                    case AppVersion.MWFM:
                    default:
                        break;

                }
                for (int i = 0; i < result.Rows.Count; i++)
                {
                    HQ_WebDiskFile filemodel = new HQ_WebDiskFile();
                    filemodel.ID = result.Rows[i]["ID"].ToString();
                    filemodel.IsFolder = bool.Parse(result.Rows[i]["IsFolder"].ToString());
                    filemodel.Name = result.Rows[i]["Name"].ToString();
                    filemodel.ParentID = result.Rows[i]["ParentID"].ToString();
                    filemodel.DateTime = DateTime.Parse(result.Rows[i]["DateTime"].ToString());
                    filemodel.FilePath = result.Rows[i]["FilePath"].ToString().ToLower().Contains("http:") || result.Rows[i]["FilePath"].ToString().ToLower().Contains("https:") ? result.Rows[i]["FilePath"].ToString() : StaticVariables.GetUriByKey("FileViewPath") + result.Rows[i]["FilePath"];
                    files.Add(filemodel);
                }
            }
            catch (Exception ex)
            {
                // A bad IsFolder or DateTime value makes Parse throw; the error is logged and the
                // entries mapped so far are returned, so a failure gives a partial or empty list,
                // never null.
                StaticVariables.LogException("CaptureScreen->GetFileOrFolder", ex.Message);
            }
            return files;
        }
        #endregion
    }
}
