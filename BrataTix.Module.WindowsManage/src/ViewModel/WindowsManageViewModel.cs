/*
 * Keeps a list of open tool windows and splits it into pages of four for display. It reacts to
 * show, hide, login and blackboard-drawing events published through the event aggregator.
 * ShowUserControl adds a window model to ListWindow, puts it on the last page or a new one, and
 * makes that last page current; HideUserControl removes it and moves later windows forward so
 * earlier pages stay full. Thumbnails are live VisualBrush rectangles built once a window's
 * control has loaded. The tool commands store the requested tool in Type, collapse the panel and
 * play HideStory; when it completes, the matching event is published, Type returns to 0 and the
 * panel is shown again, so HideStory must be assigned before those commands run.
 */
using BrataTix.Common.BaseClasses;
using BrataTix.Common.Events;
using BrataTix.Common.Model;
using BrataTix.Common.StaticObj;
using BrataTix.Log;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;

namespace BrataTix.Module.WindowsManage.ViewModel
{
    /// <summary>
    /// Holds two views of the same windows: ListWindow, the full list matched by DisplayName, and
    /// ListPage, the pages built from it. The add and delete handlers edit both in step rather than
    /// rebuilding the pages.
    /// </summary>
    public class WindowsManageViewModel : ViewModelBase
    {

        /// <summary>
        /// Backing field for WinVisibility; only BlackBoradDrawing changes it here.
        /// </summary>
        private Visibility m_WinVisibility;

        /// <summary>
        /// Visibility of the window area. Every set raises a change notification, even when the
        /// value is unchanged.
        /// </summary>
        public Visibility WinVisibility
        {
            get { return m_WinVisibility; }
            set
            {
                m_WinVisibility = value;
                this.RaisePropertyChangedEvent("WinVisibility");
            }
        }

        #region 事件

        #region 更新当前页
        /// <summary>
        /// Signature for handlers told which page became current; the CurrentPage setter is what
        /// raises it.
        /// </summary>
        public delegate void UpdateCurrentPage(WindowsPageModel pageModel);
         
        public event UpdateCurrentPage UpdateCurrent;  
         
        //UpdateCurrent当被引发的时候被执行
        public void UpdateCurrentEvent(WindowsPageModel pageModel)
        {
            // With no handlers attached the call does nothing.
            if (UpdateCurrent != null)   //Decision open event
            {
                UpdateCurrent(pageModel);
            }
        }
        #endregion

        #region 当前页面隐藏用户控件
        /// <summary>
        /// Raised at the start of AddUserControlData, before any duplicate check, so a listener can
        /// hide the shown panel.
        /// </summary>
        public delegate void HideUCPaneDelegate();
        public event HideUCPaneDelegate OnHideUCPanelEvent;
        #endregion

        #endregion

        #region 构造函数
        /// <summary>
        /// Hooks the view model to the aggregator events that drive it. ShowUserControl and
        /// HideUserControl edit the window lists, LoginSuccessEvent reaches LoginSuccess, and
        /// BladkBoardDrawing toggles WinVisibility. Any exception is logged with the method path
        /// and not rethrown.
        /// </summary>
        public WindowsManageViewModel()
        {
            try
            {
                // LoginSuccess has an empty body, so this call changes no state.
                this.LoginSuccess(StaticVariables.User);
                this.eventAggregator.GetEvent<ShowUserControl>().Subscribe(AddUserControlData);
                this.eventAggregator.GetEvent<HideUserControl>().Subscribe(DelUserControlData);
                this.eventAggregator.GetEvent<LoginSuccessEvent>().Subscribe(LoginSuccess);
                this.eventAggregator.GetEvent<BladkBoardDrawing>().Subscribe(this.BlackBoradDrawing);

                // ListWindow is the full set of open windows; ListPage groups the same windows
                // into pages for display.
                ListWindow = new List<WindowsManageModel>();
                ListPage = new ObservableCollection<WindowsPageModel>();
            }
            catch (Exception ex)
            {
                StaticVariables.LogException("WindowsManage->WindowsManageViewModel->WindowsManageViewModel", ex.Message);
            }
        }
        #endregion

        #region WebDiskVisible

        /// <summary>
        /// 底层文件传输层是否可见
        /// </summary>
        public Visibility WebDiskVisible
        {
            get
            {
                // Only the exact text "false" hides the file-transfer layer; any other returned
                // value, such as "False", leaves it visible.
                if (StaticVariables.GetUriByKey("IsWebDiskVisible") == "false")
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }

        #endregion

       #region 创建动画Story
        /// <summary>
        /// 入场Story
        /// </summary>
        public Storyboard ShowStory { get; set; }

        /// <summary>
        /// 出场Story
        /// </summary>
        public Storyboard HideStory { get; set; }
        #endregion

        #region 黑板底图显示或隐藏

        /// <summary>
        /// 黑板操作
        /// </summary>
        /// <param name="isDrawing"></param>
        private void BlackBoradDrawing(bool isDrawing)
        {
            // Drawing on the blackboard collapses the window area, and a false flag restores it.
            if (isDrawing)
            {
                this.WinVisibility = Visibility.Collapsed;
            }
            else
            {
                this.WinVisibility = Visibility.Visible;
            }
        }

        #endregion

        #region 属性Model

        /// <summary>
        /// Full list of open windows, at most one per DisplayName when added through
        /// AddUserControlData.
        /// </summary>
        private List<WindowsManageModel> m_ListWindow;

        /// <summary>
        /// Pages built from m_ListWindow.
        /// </summary>
        private ObservableCollection<WindowsPageModel> m_ListPage;

        /// <summary>
        /// Page currently shown; the setter ignores null, so once assigned it stays non-null.
        /// </summary>
        private WindowsPageModel m_CurrentPage;

        /// <summary>
        /// Collapsed while HideStory plays for a requested tool, and set back to Visible in
        /// HideStory_Completed.
        /// </summary>
        private Visibility m_VisibilityForPanel;

        #endregion

        #region 方法

        #region 登录成功
        /// <summary>
        /// Runs once from the constructor and again on every LoginSuccessEvent.
        /// </summary>
        private void LoginSuccess(HQ_User user)
        {
        }

        #endregion
        #region 加载模块成功


        /// <summary>
        /// 加载模块成功
        /// </summary>
        private void LoadModuleSuccess(bool res)
        {

        }

        #endregion

        #region 更新页面截图
        /// <summary>
        /// Sets the thumbnail of the window whose DisplayName equals the control's Tag, as
        /// WinObject_Loaded does. It first blocks the calling thread for 500 ms, and it skips the
        /// update while the body's rendered width is still 0.
        /// </summary>
        private void UCLoadCompleted(UserControl obj)
        {
            System.Threading.Thread.Sleep(500);
            try
            {
                // The task only posts work back to the dispatcher, so the lookup and the thumbnail
                // creation still run on the UI thread that owns obj.
                Task upd = new Task(() =>
                {
                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        // The element named mainBody may be a Control or a Grid, and the cast that
                        // does not match yields null. If neither matches, reading RenderSize
                        // throws inside the dispatched action, outside this method's catch.
                        var bodyControl = obj.FindName("mainBody") as Control;
                        var bodyGrid = obj.FindName("mainBody") as Grid;
                        System.Windows.Size renderSize;
                        if (bodyControl != null)
                        {
                            renderSize = bodyControl.RenderSize;
                        }
                        else
                        {
                            renderSize = bodyGrid.RenderSize;
                        }
                        if (renderSize.Width > 0)
                        {
                            foreach (var m in ListWindow)
                            {
                                if (m.DisplayName == obj.Tag.ToString())
                                {
                                    m.Thumbnail = GetThumbnailByUC(obj);
                                    // Leaves the dispatched action after the first match, so a
                                    // later window with the same name is not updated.
                                    return;
                                }
                            }
                        }
                    }));
                });
                upd.Start();
            }
            catch (Exception ex)
            {
                StaticVariables.LogException("WindowsManage->WindowsManageViewModel->UCLoadCompleted", ex.Message);
            }
        }
        #endregion

        #region 模块加载

        /// <summary>
        /// Adds 18 models named Test0 to Test17 through AddUserControlData.
        /// </summary>
        private void InitTest()
        {
            for (int i = 0; i < 18; i++)
            {
                var window = new WindowsManageModel();
                window.DisplayName = "Test" + i;
                AddUserControlData(window);
            }             
        }
        #endregion

        #region 一体机页面控制
        /// <summary>
        /// Adds a window unless one with the same DisplayName is already listed. ListWindow grows
        /// at once, while paging and the switch to the last page are posted to the dispatcher, so
        /// AddWindow sees a count that already includes obj.
        /// </summary>
        private void AddUserControlData(WindowsManageModel obj)
        {
            //隐藏展示面板
            OnHideUCPanelEvent();
            if (ListWindow.Where(a => a.DisplayName == obj.DisplayName).Count() <= 0)
            {
                // Hooking Loaded before the window is shown lets WinObject_Loaded build its
                // thumbnail once the control has been laid out.
                obj.WinObject.Loaded += WinObject_Loaded;

                ListWindow.Add(obj);
                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    // With four per page, four listed windows fill page 1. Adding a fifth gives
                    // count 5 and pageCount 2, so AddWindow creates page 2 holding it, and
                    // CurrentPage moves to that page.
                    this.AddWindow(obj, ListPage, ListWindow, 4);
                    CurrentPage = ListPage.Last();
                }));
            }
        }

        #endregion

        #region 页面加载完成获取截图
        /// <summary>
        /// Builds the thumbnail for the loaded control by matching its Tag to a listed DisplayName.
        /// The work is posted from a task back to the dispatcher, so it runs later on the UI
        /// thread, after this handler has returned.
        /// </summary>
        private void WinObject_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                
                Task upd = new Task(() =>
                {
                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    try
                    {

                        var obj = sender as UserControl;
                        foreach (var m in ListWindow)
                        {
                            // The scan stops at the first listed window with an empty DisplayName,
                            // or at once when the Tag text is empty, leaving the thumbnail unset.
                            // A null Tag or sender throws and is logged below.
                            if (string.IsNullOrEmpty(m.DisplayName) || string.IsNullOrEmpty(obj.Tag.ToString()))
                            {
                                break;
                            }
                            if (m.DisplayName == obj.Tag.ToString())
                            {
                                m.Thumbnail = GetThumbnailByUC(obj);
                                break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.LogMessage("WinObject_Loaded task" + ex.Message);
                        StaticVariables.LogException("WindowsManage->WindowsManageViewModel->WinObject_Loaded task", ex.Message);
                    }
                }));
                });
                upd.Start();
            }
            catch (Exception ex)
            {
                Logger.LogMessage("WinObject_Loaded" + ex.Message);
                StaticVariables.LogException("WindowsManage->WindowsManageViewModel->WinObject_Loaded", ex.Message);
            }


        }
        /// <summary>
        /// Returns a Rectangle painted with a VisualBrush of the control's mainBody element, so the
        /// thumbnail follows that element's live rendering rather than a fixed snapshot. It takes
        /// the body's rendered size, or 800 by 600 while the body has not been laid out (width 0).
        /// On any exception, such as finding no mainBody of either type, it logs and returns null.
        /// </summary>
        private System.Windows.Shapes.Rectangle GetThumbnailByUC(UserControl uc)
        {
            try
            {
                var visual = new VisualBrush();
                var bodyControl = uc.FindName("mainBody") as Control;
                var bodyGrid = uc.FindName("mainBody") as Grid;
                System.Windows.Size renderSize;
                if (bodyControl != null)
                {
                    renderSize = bodyControl.RenderSize;
                    visual.Visual = bodyControl;
                }
                else
                {
                    renderSize = bodyGrid.RenderSize;
                    visual.Visual = bodyGrid;
                }

                System.Windows.Shapes.Rectangle window_background = new System.Windows.Shapes.Rectangle();
                if (renderSize.Width > 0)
                {
                    window_background.Width = renderSize.Width;
                    window_background.Height = renderSize.Height;
                    window_background.Fill = visual;
                }
                else
                {
                    window_background.Width = 800;
                    window_background.Height = 600;
                    window_background.Fill = visual;
                }
                
                return window_background;
            }
            catch (Exception ex)
            {
                Logger.LogMessage("GetThumbnailByUC" + ex.Message);
                StaticVariables.LogException("WindowsManage->WindowsManageViewModel->GetThumbnailByUC", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Renders the visual once into a bitmap at 96 DPI, where one pixel equals one WPF unit.
        /// Unlike the VisualBrush thumbnail, the bitmap does not follow later changes.
        /// </summary>
        private RenderTargetBitmap RenderVisaulToBitmap(Visual visual, int width, int height)
        {
            RenderTargetBitmap rtb = new RenderTargetBitmap(width, height, 96d, 96d, PixelFormats.Default);
            rtb.Render(visual);
            return rtb;

        }
        /// <summary>
        /// Removes the first window whose DisplayName matches obj, then repacks the pages starting
        /// from the one that held it. A name not in ListWindow changes nothing.
        /// </summary>
        private void DelUserControlData(WindowsManageModel obj)
        {
            if (ListWindow.Count > 0)
            {
                if (ListWindow.Where(a => a.DisplayName == obj.DisplayName).Count() > 0)
                {
                    ListWindow.Remove(ListWindow.Where(a => a.DisplayName == obj.DisplayName).First());
                    // The page is the first one whose WindowList has the name, or CurrentPage when
                    // none does.
                    var page = ListPage.FirstOrDefault(p => p.WindowList.Any(a => a.DisplayName == obj.DisplayName)) ?? CurrentPage;
                    if (page.WindowList.Where(a => a.DisplayName == obj.DisplayName).Count() > 0)
                    {
                        page.WindowList.Remove(page.WindowList.Where(a => a.DisplayName == obj.DisplayName).First());
                    }
                    // Each page pulls the first window of the next page, so earlier pages stay
                    // full. With four per page, pages [A,B,C,D] and [E,F]: removing B leaves
                    // [A,C,D], which takes E to become [A,C,D,E], and page 2 keeps [F].
                    for (int i = ListPage.IndexOf(page); i < ListPage.Count; i++)
                    {
                        if (i < ListPage.Count - 1)
                        {
                            if (ListPage[i + 1].WindowList.Count > 0)
                            {
                                ListPage[i].WindowList.Add(ListPage[i + 1].WindowList.First());
                                ListPage[i + 1].WindowList.RemoveAt(0);
                            }
                        }
                        // A page left empty is dropped and CurrentPage moves to the last remaining
                        // page. Removing F from [A,B,C,D],[F] empties page 2, so page 1 becomes
                        // current; when no page remains, CurrentPage keeps its old value.
                        if (ListPage[i].WindowList.Count == 0)
                        {
                            ListPage.RemoveAt(i);
                            if (ListPage.Count > 0)
                            {
                                CurrentPage = ListPage.Last();
                            }
                        }
                    }
                }
            }
        } 
        #endregion

        #region 属性

        /// <summary>
        /// 总数据源
        /// </summary>
        public List<WindowsManageModel> ListWindow
        {
            get
            {
                return m_ListWindow;
            }
            set
            {
                // Replacing the list raises a notification, but adding or removing items does not,
                // because List<T> raises no collection events; ListPage carries the observable
                // grouping.
                this.m_ListWindow = value;
                this.RaisePropertyChangedEvent("ListWindow");
            }

        }
        /// <summary>
        /// 显示数据源
        /// </summary>
        public ObservableCollection<WindowsPageModel> ListPage
        {
            get
            {
                return m_ListPage;
            }
            set
            {
                // ListPage is an ObservableCollection, so added and removed pages reach bound
                // views without replacing the whole collection.
                this.m_ListPage = value;
                this.RaisePropertyChangedEvent("ListPage");
            }
        }

        //定义轮播
        public WindowsPageModel CurrentPage
        {
            get
            {
                return m_CurrentPage;
            }
            set
            {
                // Null assignments are ignored and the previous page stays current.
                if (value != null)
                {
                    this.m_CurrentPage = value;
                    // UpdateCurrent subscribers hear of the new page before the CurrentPage
                    // property-change notification is raised.
                    this.UpdateCurrentEvent(value);
                    this.RaisePropertyChangedEvent("CurrentPage");
                }
            }
        }

        #endregion

        #region 服务分页

        /// <summary>
        /// 分页通用方法
        /// </summary>
        /// <param name="obsDataSource">获取分页集合</param>
        /// <param name="lstAppDataSource">数据源集合</param>
        /// <param name="pageSize">每页个数</param>
        private void CommonPagerMethod(ObservableCollection<WindowsPageModel> obsDataSource, List<WindowsManageModel> lstAppDataSource, int pageSize)
        {
            // Rebuilds all pages from scratch, clearing whatever pages were there.
            if (obsDataSource == null)
                obsDataSource = new ObservableCollection<WindowsPageModel>();
            else
                obsDataSource.Clear();
            int count = lstAppDataSource.Count;//获取总条数
            // Creates one page beyond count/pageSize. For 8 windows at 4 per page it creates 3
            // pages, fills two, and removes the empty third below; 5 windows give 2 pages holding
            // 4 and 1.
            int pageCount = count / pageSize >= 1 ? (count / pageSize + 1) : 1;
            int pageIndex = 0, i;
            for (i = 1; i <= pageCount; i++)
            {
                WindowsPageModel page = new WindowsPageModel();
                page.WindowList = new ObservableCollection<WindowsManageModel>();
                page.PageNum = i;
                obsDataSource.Add(page);
            }
            for (i = 0; i < count; i++)
            {
                // Filling stops when there is no current Application.
                if (System.Windows.Application.Current == null)
                {
                    break;
                }
                if (obsDataSource[pageIndex].WindowList.Count <= pageSize)
                {
                    obsDataSource[pageIndex].WindowList.Add(lstAppDataSource[i]);
                }
                // Once the current page holds pageSize windows, later windows go to the next page.
                if (obsDataSource[pageIndex].WindowList.Count == pageSize || obsDataSource[pageIndex].WindowList.Count % pageSize == 0)
                {
                    pageIndex++;
                }
            }
            // Only the page at pageIndex is checked, which is the trailing empty page when count
            // is a multiple of pageSize. With count 0 the single page is removed and the
            // collection ends up empty.
            if (obsDataSource[pageIndex].WindowList.Count == 0)
            {
                obsDataSource.RemoveAt(pageIndex);
            }
        }
        /// <summary>
        /// 在列表添加一个窗体后同时更新显示数据源
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="obsDataSource"></param>
        /// <param name="lstAppDataSource"></param>
        /// <param name="pageSize"></param>
        private void AddWindow(WindowsManageModel obj, ObservableCollection<WindowsPageModel> obsDataSource, List<WindowsManageModel> lstAppDataSource, int pageSize)
        {
            // Expects the new window to be counted already. pageCount is count divided by
            // pageSize, rounded up, and at least 1: a count of 3 gives 1, 4 gives 1 and 5 gives 2.
            int count = lstAppDataSource.Count;//获取总条数
            int pageCount;
            if (count % pageSize == 0)
            {
                pageCount = count / pageSize;
            }
            else
            {
                pageCount = count / pageSize >= 1 ? (count / pageSize + 1) : 1;
            }
            //需要分页数与总数据源数面数相等则获取总数据源最后一组添加
            if (obsDataSource.Count == pageCount)
            {
                // When the page count is unchanged, the window joins the last page; a sixth
                // window, with pages holding 4 and 1, makes the second page hold 2.
                obsDataSource.Last().WindowList.Add(obj);
            }
            else if (obsDataSource.Count < pageCount)//需要分页数小于总数据源数面数则添加一页，填充为当前窗体
            {
                // When more pages are needed, a new page numbered pageCount is added holding only
                // obj.
                WindowsPageModel page = new WindowsPageModel();
                page.WindowList = new ObservableCollection<WindowsManageModel>();
                page.WindowList.Add(obj);
                page.PageNum = pageCount;
                obsDataSource.Add(page);
            }

        }
        /// <summary>
        /// 在显示数据源移除一个窗体后更新显示数据源
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="obsDataSource"></param>
        /// <param name="allDataSource"></param>
        /// <param name="pageSize"></param>
        private void DelWindow(WindowsManageModel obj, ObservableCollection<WindowsPageModel> obsDataSource, List<WindowsManageModel> allDataSource, int pageSize)
        {
            // pageCount uses the same rounded-up rule as AddWindow, computed from allDataSource.
            int count = allDataSource.Count;//获取总条数
            int pageCount;
            if (count % pageSize == 0)
            {
                pageCount = count / pageSize;
            }
            else
            {
                pageCount = count / pageSize >= 1 ? (count / pageSize + 1) : 1;
            }
            //需要分页数与总数据源数面数相等则传入当前页下标
            if (obsDataSource.Count == pageCount)
            {
                // When the page count is unchanged, LinqPageMethod refills the pages from the
                // current one onward out of allDataSource.
                int index = obsDataSource.IndexOf(CurrentPage);
                LinqPageMethod(obsDataSource, index, allDataSource, pageSize);
            }
            //需要分页数小于总数据源数面数则移除最后一页
            else if (obsDataSource.Count > pageCount)
            {
                // When there are more pages than needed, the last page is removed.
                obsDataSource.RemoveAt(obsDataSource.Count - 1);
            }
        }

        #endregion

        #region 命令

        #region 笔记绘图系统

        #region 选择打开图书
        /// <summary>
        /// 选择图书命令
        /// </summary>
        public ICommand OpenFileSelectCommand
        {
            get
            {
                // Each read of the property builds a new DelegateCommand. Running it sets Type 1,
                // collapses the panel and plays HideStory; when the storyboard completes, the
                // Postil module is loaded.
                return new DelegateCommand<object>((obj) =>
                {
                    Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
                    {
                        Type = 1;
                        VisibilityForPanel = Visibility.Collapsed;
                        // The handler is attached before Begin and detaches itself in
                        // HideStory_Completed, so one attach serves one completion.
                        HideStory.Completed += HideStory_Completed;
                        HideStory.Begin();

                    }));
                



                });

            }
        }

        #endregion

        #region 笔记选择图书界面
        /// <summary>
        /// 笔记选择图书界面
        /// </summary>
        public ICommand OpenPostilCommand
        {
            get
            {
                return new DelegateCommand<object>((obj) =>
                {

                    // Posts to the dispatcher, starts a task there and posts again, so the Type 2
                    // sequence runs in a later dispatcher pass.
                    Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
                    {
                        Task upd = new Task(() =>
                        {
                            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                Type = 2;
                                VisibilityForPanel = Visibility.Collapsed;
                                HideStory.Completed += HideStory_Completed;
                                HideStory.Begin();
                            }));
                        });
                        upd.Start();
                    }));
                
                });

            }
        }

        #endregion

        #endregion

        #region 截屏

        /// <summary>
        /// 录屏
        /// </summary>
        public ICommand OpenCaptureScreenCommand
        {
            get
            {
                return new DelegateCommand<object>((obj) =>
                {
                    // In microlecture recording mode, a modal alert owned by the current window is
                    // shown instead and nothing else happens.
                    if (StaticVariables.IsOpenMicrolecture)
                    {
                        Window msg = new CustomControls.Controls.Public.MessageAlert(0,"友情提醒","在微课录制模式下该功能不能使用！");
                        msg.Owner = StaticVariables.CurrentWiondow;
                        msg.ShowDialog();
                    }
                    else
                    {
                        Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
                        {
                            try
                            {
                                // The open is recorded before the recording tool is requested;
                                // opening uses Operation 2 here and in OpenSnapScreenCommand,
                                // while closing a window uses -2.
                                OperationRecord ope = new OperationRecord();
                                ope.Operation = 2;
                                ope.remark = "打开录屏";
                                ope.FunctionPoint = "录屏";
                                StaticVariables.InsertOperationRecord(ope);
                                Task upd = new Task(() =>
                                {
                                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                    {
                                        Type = 3;
                                        VisibilityForPanel = Visibility.Collapsed;
                                        HideStory.Completed += HideStory_Completed;
                                        HideStory.Begin();
                                    }));
                                });
                                upd.Start();
                            }
                            catch (Exception ex)
                            {
                                StaticVariables.LogException("WindowsManage->WindowsManageViewModel->OpenCaptureScreenCommand", ex.Message);
                            }
                        }));
                    }
                   
                });


            }
        }
        /// <summary>
        /// 录屏加载完成标志
        /// </summary>
        /// <param name="res"></param>
        private void LoadCaptureScreenBack(bool res)
        {
            // When res is true, requests the recording tool the same way as
            // OpenCaptureScreenCommand and also disables StaticVariables.AppRegion; false does
            // nothing.
            try
            {
                if (res)
                {
                    Type = 3;
                    StaticVariables.AppRegion.IsEnabled = false;
                    VisibilityForPanel = Visibility.Collapsed;
                    HideStory.Completed += HideStory_Completed;
                    HideStory.Begin();
                }
            }
            catch (Exception ex)
            {
                StaticVariables.LogException("WindowsManage->WindowsManageViewModel->LoadCaptureScreenBack", ex.Message);
            }
        }
        /// <summary>
        /// 截图打开
        /// </summary>
        public ICommand OpenSnapScreenCommand
        {
            get
            {
                return new DelegateCommand<object>((obj) =>
                {
                    // Send is the highest dispatcher priority, so the record and the Type 4
                    // sequence go ahead of normally queued work; the inner post queues the
                    // sequence after the record is written.
                    Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Send, new Action(() =>
                    {
                        OperationRecord ope = new OperationRecord();
                        ope.Operation = 2;
                        ope.remark = "打开截屏";
                        ope.FunctionPoint = "截屏";
                        StaticVariables.InsertOperationRecord(ope);
                        Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Send, new Action(() =>
                        {
                            Type = 4;
                            VisibilityForPanel = Visibility.Collapsed;
                            HideStory.Completed += HideStory_Completed;
                            HideStory.Begin();

                        }));
                    }));
                });

            }
        }
        /// <summary>
        /// 截图加载完成标志
        /// </summary>
        /// <param name="res"></param>
        private void LoadSnapScreenBack(bool res)
        {
            // When res is true, runs the Type 4 sequence through a task that posts at Send
            // priority; false does nothing.
            if (res)
            {
                Task upd = new Task(() =>
                {
                    Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Send, new Action(() =>
                    {
                        Type = 4;
                        VisibilityForPanel = Visibility.Collapsed;
                        HideStory.Completed += HideStory_Completed;
                        HideStory.Begin();
                    }));
                });
                upd.Start();
            }
        }


        /// <summary>
        /// 记录窗口类型
        /// </summary>
        public int Type { get; set; }

        /// <summary>
        /// Detaches itself first, so the next request can attach again, then publishes the event
        /// for the current Type. Types 1 and 2 load the Postil module and publish from its
        /// completion callback, 3 and 4 publish at once, and any other value publishes nothing.
        /// </summary>
        void HideStory_Completed(object sender, EventArgs e)
        {
            try
            {
                HideStory.Completed -= HideStory_Completed;
                switch (Type)
                {
                    case 1:
                        {
                            //打开选择图书界面
                            // Postil loads on demand; its view subscribes as it loads.
                            BrataTix.Common.LoadModule.LoadModule.LoadModuleMethod("BrataTix.Module.Postil", res => eventAggregator.GetEvent<OpenPostilBooksWinEvent>().Publish(null));
                            break;
                        }
                    case 2:
                        {
                            //打开笔记选择图书界面
                            BrataTix.Common.LoadModule.LoadModule.LoadModuleMethod("BrataTix.Module.Postil", res => eventAggregator.GetEvent<OpenPostilSelectWinEvent>().Publish(null));
                            break;
                        }
                    case 3:
                        {
                            //加载录屏
                            eventAggregator.GetEvent<OpenCaptureScreenEvent>().Publish(null);
                            break;
                        }
                    case 4:
                        {
                            //加载截图
                            eventAggregator.GetEvent<StartClipScreenImageEvent>().Publish(null);
                            break;
                        }
                }
                // Resetting Type and showing the panel again ends the request, whichever event was
                // published.
                Type = 0;
                VisibilityForPanel = Visibility.Visible;
            }
            catch (Exception ex)
            {
                StaticVariables.LogException("WindowsManage->WindowsManageViewModel->HideStory_Completed", ex.Message);
            }

        }

        #endregion

        #region 关闭窗体
        /// <summary>
        /// 关闭窗体，如果是电子白板关闭前需要处理黑板窗体
        /// </summary>
        public ICommand CloseWinCommand
        {
            get
            {
                // The command parameter is the window model to close; the close is recorded with
                // Operation -2 and the window's DisplayName.
                return new DelegateCommand<WindowsManageModel>((obj) =>
                {
                    Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
                    {
                        #region 操作记录

                        OperationRecord ope = new OperationRecord();
                        ope.Operation = -2;
                        ope.remark = "关闭" + obj.DisplayName;
                        ope.FunctionPoint = obj.DisplayName;
                        StaticVariables.InsertOperationRecord(ope);
                        #endregion
                        // Windows other than the whiteboard are closed by publishing
                        // HideUserControl, which this view model also receives in
                        // DelUserControlData.
                        if (!obj.DisplayName.Contains("电子白板"))
                        {
                            this.eventAggregator.GetEvent<HideUserControl>().Publish(obj);

                        }
                        else
                        {
                            // For the whiteboard, subscribers are asked to check its save state
                            // first. HideStory is played only when
                            // StaticVariables.BlackBoradHasSaved reads false after that publish.
                            eventAggregator.GetEvent<CheckBlackBoardIsSavedEvent>().Publish(null);
                            if (StaticVariables.BlackBoradHasSaved == false)
                            {
                                HideStory.Begin();
                            }
                        }
                    }));


                });

            }
        }
        #endregion
        #region 页面显示
        /// <summary>
        /// Refills each page from currentPageIndex onward with its own slice of itemDataSource,
        /// from item i*PageSize up to PageSize items. With 6 items and PageSize 4, page index 1
        /// gets items 4 and 5. A page whose slice is empty is removed.
        /// </summary>
        private void LinqPageMethod(ObservableCollection<WindowsPageModel> obsDataSource, int currentPageIndex, List<WindowsManageModel> itemDataSource, int PageSize)
        {
            for (var i = currentPageIndex; i < obsDataSource.Count; i++)
            {
                obsDataSource[i].WindowList = new ObservableCollection<WindowsManageModel>(itemDataSource.Skip(i * PageSize).Take(PageSize));
                if (obsDataSource[i].WindowList.Count == 0)
                {
                    obsDataSource.RemoveAt(i);
                }
            }
        }
        #endregion

        #region 隐藏和展示应用窗体面板
        public Visibility VisibilityForPanel
        {
            get { return m_VisibilityForPanel; }
            set
            {
                // Every set raises a notification, even when the value is unchanged.
                m_VisibilityForPanel = value;
                this.RaisePropertyChangedEvent("VisibilityForPanel");
            }
        }

        #endregion
        #endregion
        #endregion
    }
}
