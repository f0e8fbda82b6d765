/*
 * Runs a window for browsing lesson resources and choosing files from them. Its data lives in the
 * shared PrepareLessionsViewModel.Instance. The Loaded handler fills the subject picker, the
 * resource picker, one button per resource type and a chapter tree whose roots are books.
 * Double-clicking a chapter, clicking a type button or changing the resource rebuilds the file
 * list on the right through GetLeftFilesData. Clicking a file's round marker toggles its selection
 * and raises delegateImportNetResource or delegateUNImportNetResource with that file. Most work is
 * posted back to the UI dispatcher from short-lived helper threads, so lastResButton must be set
 * by the Loaded handler before any file list is requested.
 */
using BrataTix.Common.Model;
using BrataTix.Common.StaticObj;
using BrataTix.CustomControls.Controls.PrepareLessions;
using BrataTix.Log;
using BrataTix.Module.PrepareLessions.ViewModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Security.Permissions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;


namespace BrataTix.Module.PrepareLessions.Views
{
    /// <summary>
    /// NetResources.xaml 的交互逻辑
    /// </summary>
    public partial class NetResources : Window
    {
        #region 字段与属性

        /// <summary>
        /// The constructor sets this to ShowLoadingCallback, and every handler calls it with true
        /// to show the loading window and false to hide it.
        /// </summary>
        public ShowLoading delegateShowLoading = null;

        /// <summary>
        /// The code that opens the window assigns this. SetRes_Selected calls it with the matching
        /// file record when a file becomes selected. If it is left null, selecting a file only
        /// changes the marker's color.
        /// </summary>
        public ImportNetResource delegateImportNetResource = null;

        /// <summary>
        /// Counterpart of delegateImportNetResource. It is called with the file record when a
        /// selected file is deselected.
        /// </summary>
        public ImportNetResource delegateUNImportNetResource = null;

        /// <summary>
        /// The resource-type ID taken from lastResButton.Tag just before files are requested. It is
        /// the first argument to GetLessionResourceFiles.
        /// </summary>
        int lastResID = 0;

        /// <summary>
        /// Set from the clicked button's Tag in ChangeRes_Click. The file request itself reads the
        /// type through lastResID.
        /// </summary>
        int btType_id = 1;

        /// <summary>
        /// The resource-type button that is currently highlighted. It is null until the Loaded
        /// handler or SubjectSelect_Change picks the first button. ToGetFiles and GetLeftFilesData
        /// read its Tag, so they need it to be set first.
        /// </summary>
        Border lastResButton;

        /// <summary>
        /// Roots are synthetic nodes made from books (ParentID 0), and their descendants are real
        /// chapters. It is bound to treeview.ItemsSource.
        /// </summary>
        public ObservableCollection<HQ_PrepareLession_Chapter> ObsTreeDataSource { get; set; }

        /// <summary>
        /// Selected files, keyed by file ID, holding the marker Border last clicked. It survives
        /// type and chapter switches, so CreateDocument can show a file as selected again when its
        /// row is rebuilt.
        /// </summary>
        Dictionary<string, Border> selectFileBordersDic = new Dictionary<string, Border>();

        /// <summary>
        /// Filled by CreateDocument for IDs that are already selected when their row is recreated.
        /// Only the first border per ID is kept.
        /// </summary>
        Dictionary<string, Border> selectFileLeftBordersDic = new Dictionary<string, Border>();

        Dictionary<string, HQ_PrepareLession_DocumentFile> selectFilesDic = new Dictionary<string, HQ_PrepareLession_DocumentFile>();

        /// <summary>
        /// A separate window shown from the constructor. Its visibility is changed only through its
        /// own Dispatcher in ShowLoadingCallback.
        /// </summary>
        private Loading loading = new Loading();

        #endregion

        #region 方法
        /// <summary>
        /// 构造函数
        /// </summary>
        public NetResources()
        {
            // Named elements such as teachGrid, treeview and res_SP exist only after this call,
            // and later code uses them.
            this.InitializeComponent();

            // Bindings and every method here share this single view-model instance, so changes
            // made here are visible to anything else that uses Instance.
            DataContext = PrepareLessionsViewModel.Instance;

            // Must be assigned before any handler runs, because the handlers invoke it without a
            // null check.
            delegateShowLoading = new ShowLoading(ShowLoadingCallback);

            // Loading is deferred to Loaded so that the named panels are ready when they are
            // filled.
            Loaded += NetResources_Loaded;

            #region 预加载

            // The loading window appears right away, before this window has loaded. The end of
            // NetResources_Loaded hides it through delegateShowLoading(false).
            loading.Activate();
            loading.Show();

            #endregion
        }

        /// <summary>
        /// First pumps the caller's dispatcher with DoEvents so pending layout and rendering
        /// happen. Then it starts a pool task whose only job is to queue the visibility change on
        /// the loading window's dispatcher. The change therefore lands asynchronously, after the
        /// method returns, so back-to-back true and false calls take effect in the order their
        /// queued operations run.
        /// </summary>
        private void ShowLoadingCallback(bool result)
        {
            // Uses Dispatcher.CurrentDispatcher of whichever thread calls. When called from the
            // background thread in ResetChapterData, this pumps that thread's own dispatcher, not
            // the UI one.
            DoEvents();
            if (result)
            {
                // The task only queues work with BeginInvoke, so Activate and the Visible state
                // run on the loading window's thread, which owns it.
                Task task = new Task(() =>
                {
                    loading.Dispatcher.BeginInvoke((Action)(() =>
                    {
                        loading.Visibility = Visibility.Visible;
                        loading.Activate();
                    }));
                });
                task.Start();
            }
            else
            {
                Task task = new Task(() =>
                {
                    // Hiding uses Collapsed, which takes the loading window out of layout rather
                    // than only making it invisible.
                    loading.Dispatcher.BeginInvoke(DispatcherPriority.Normal, (Action)(() => { loading.Visibility = Visibility.Collapsed; }));
                });
                task.Start();
            }
        }

        /// <summary>
        /// 刷新界面
        /// </summary>
        [SecurityPermission(System.Security.Permissions.SecurityAction.Demand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        public void DoEvents()
        {
            // A nested message loop: it keeps processing the dispatcher queue until ExitFrame
            // runs. ExitFrame is queued at Background priority, which is below input and
            // rendering, so everything of higher priority already waiting is handled first.
            // Handlers may re-enter this window while the frame runs.
            DispatcherFrame nestedFrame = new DispatcherFrame();

            // The frame is passed as the callback argument so that ExitFrame can stop exactly this
            // frame.
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new DispatcherOperationCallback(ExitFrame), nestedFrame);

            // Blocks here, still pumping messages, until ExitFrame sets Continue to false.
            Dispatcher.PushFrame(nestedFrame);

            //解决线程中无法刷新界面问题
        }

        /// <summary>
        /// 退出Frame（内部）
        /// </summary>
        /// <param name="f"></param>
        /// <returns></returns>
        public object ExitFrame(object f)
        {
            ((DispatcherFrame)f).Continue = false;

            // DispatcherOperationCallback must return an object, and the returned value is not
            // read.
            return null;
        }

        /// <summary>
        /// 窗体加载完成触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NetResources_Loaded(object sender, RoutedEventArgs e)
        {
            // Shows the loading window before the work is queued, so it covers the whole initial
            // load.
            delegateShowLoading(true);

            // The thread only posts the work back to the application dispatcher, so all loading
            // and control creation actually runs on the UI thread after this handler returns.
            Thread th = new Thread(new ThreadStart(() =>
            {
                Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                   (Action)(() =>
                   {
                       try
                       {
                            #region 初始化变量
                        // Replaces the collections the shared view model already holds, so this
                        // window starts with empty teacher lists and a fresh tree source.
                        ObsTreeDataSource = new ObservableCollection<HQ_PrepareLession_Chapter>();
                        PrepareLessionsViewModel.Instance.TeacherList = new ObservableCollection<HQ_User>();
                        PrepareLessionsViewModel.Instance.MySchoolTeacher = new ObservableCollection<HQ_User>();
                        // The user ID is set before LoadPersonalData is called.
                        PrepareLessionsViewModel.Instance.ObjectEntity.UserId = StaticVariables.User.WebID;
                        #endregion

                        #region 加载页面
                        //加载学科学段版本等基本数据
                        PrepareLessionsViewModel.Instance.LoadPersonalData();

                        // The first TeachStatus entry gives the default subject, grade and
                        // version. If TeachStatus is empty, the indexer throws, and the catch
                        // below only hides the loading window and logs the message, so no pickers
                        // or tree are built.
                        PrepareLessionsViewModel.Instance.SubjectID = PrepareLessionsViewModel.Instance.ObjectEntity.TeachStatus[0].SubjectID;
                        PrepareLessionsViewModel.Instance.GradeID = PrepareLessionsViewModel.Instance.ObjectEntity.TeachStatus[0].GradeID;
                        PrepareLessionsViewModel.Instance.VersionID = PrepareLessionsViewModel.Instance.ObjectEntity.TeachStatus[0].VersionID;
                        PrepareLessionsViewModel.Instance.LoadCharpter(PrepareLessionsViewModel.Instance.SubjectID, PrepareLessionsViewModel.Instance.GradeID, PrepareLessionsViewModel.Instance.VersionID);

                        #region 学科选择控件
                        // The subject picker. Choosing another subject calls SubjectSelect_Change,
                        // which rebuilds the type buttons and the tree.
                        teachGrid.Children.Add(new SelectBox(300, 40, PrepareLessionsViewModel.Instance.SubjectID, PrepareLessionsViewModel.Instance.GradeID, PrepareLessionsViewModel.Instance.VersionID, PrepareLessionsViewModel.Instance.ObjectEntity.TeachStatus, SubjectSelect_Change));
                        #endregion

                        #region 资源选择控件
                        // The resource picker, starting at the current ResourceId.
                        // ResouceSelect_Change handles later choices.
                        resouceSB.Children.Add(new SelectBox(100, 40, PrepareLessionsViewModel.Instance.ObjectEntity.ResourceId, PrepareLessionsViewModel.Instance.ObjectEntity.Resources, ResouceSelect_Change));
                        #endregion

                        #region 课程资料
                        //根据不同年纪绘制 文档类型
                        PrepareLessionsViewModel.Instance.LoadPrepareResouceTypeNames(PrepareLessionsViewModel.Instance.GradeID);

                        // One button per resource type for the chosen grade, in the order the view
                        // model lists them.
                        for (int i = 0; i < PrepareLessionsViewModel.Instance.ObjectEntity.ResourcesType.Count; i++)
                        {
                            fileResourceBtnSP.Children.Add(CreateTypeBtn(PrepareLessionsViewModel.Instance.ObjectEntity.ResourcesType[i].ID, PrepareLessionsViewModel.Instance.ObjectEntity.ResourcesType[i].Name));
                        }

                        // The first type button is the default highlight. With no types,
                        // Children[0] throws and the catch below takes over.
                        lastResButton = fileResourceBtnSP.Children[0] as Border;

                        // This fixed highlight color is the same as the non-Base-theme color
                        // chosen in ChangeRes_Click.
                        lastResButton.Background = new SolidColorBrush(Color.FromArgb(255, 20, 107, 172));

                        (lastResButton.Child as TextBlock).Foreground = new SolidColorBrush(Colors.White);

                        // The tree is built only when chapters were loaded; otherwise treeview
                        // keeps no items source.
                        if (PrepareLessionsViewModel.Instance.ObjectEntity.Chapters.Count() > 0)
                        {
                            // Each book becomes a root node that reuses the book's ID. Chapters
                            // whose ParentID equals that ID hang under it, and BuildChildSource
                            // adds deeper levels. For example, book 5 with chapters {ID 7, parent
                            // 5} and {ID 9, parent 7} gives the path 5 → 7 → 9.
                            foreach (HQ_PrepareLession_Item book in PrepareLessionsViewModel.Instance.ObjectEntity.Books)
                            {
                                HQ_PrepareLession_Chapter chapterTemp = new HQ_PrepareLession_Chapter();

                                chapterTemp.ID = book.ID;
                                chapterTemp.Name = book.Name;
                                chapterTemp.ParentID = 0;

                                ObsTreeDataSource.Add(chapterTemp);

                                foreach (HQ_PrepareLession_Chapter one in PrepareLessionsViewModel.Instance.ObjectEntity.Chapters.Where(a => a.ParentID == book.ID))
                                {
                                    one.ChildChapter = BuildChildSource(one);

                                    chapterTemp.ChildChapter.Add(one);
                                }
                            }

                            // Bound only after the whole structure is built.
                            treeview.ItemsSource = ObsTreeDataSource;
                        }
                        #endregion

                        // Only the pickers and the tree are loaded here. The file list stays empty
                        // until a chapter, type or resource is chosen.
                        delegateShowLoading(false);

                        #endregion
                    }
                       catch (Exception ex)
                       {
                           // Any failure in the load is only logged by its message, and the window
                           // stays open with whatever was built so far.
                           delegateShowLoading(false);
                           Logger.LogMessage(ex.Message);
                       }
                   }));
            }));
            // STA apartment is set, but the thread itself only queues a dispatcher call.
            th.SetApartmentState(ApartmentState.STA);
            th.IsBackground = true;
            th.Start();
        }

        /// <summary>
        /// 当点击资源类型时执行方法
        /// </summary>
        /// <param name="idselect"></param>
        /// <param name="classid"></param>
        private void ResouceSelect_Change(int idselect, int classid)
        {
            // An ID of 0 is ignored. Otherwise the new resource is stored and the file list is
            // reloaded with the current type and chapter.
            if (idselect != 0)
            {
                try
                {
                    PrepareLessionsViewModel.Instance.ObjectEntity.ResourceId = idselect;

                    //显示课程资料文件
                    ToGetFiles();
                }
                catch (Exception ex)
                {
                    delegateShowLoading(false);
                    Logger.LogMessage(ex.Message);
                }
            }
        }

        /// <summary>
        /// 课程资料类型点击方法
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        private Border CreateTypeBtn(int id, string name)
        {
            // Tag holds the type ID as an int, which ChangeRes_Click and ToGetFiles read back with
            // Convert.ToInt32.
            Border bor = new Border()
            {
                Tag = id,
                Width = 65,
                Height = 35,
                Background = new SolidColorBrush(Color.FromArgb(255, 249, 247, 235)),
                BorderBrush = new SolidColorBrush(Color.FromArgb(255, 219, 214, 195)),
                BorderThickness = new Thickness(1),
                Cursor = Cursors.Hand
            };

            // Every type button shares one handler, which finds the button through sender.
            bor.MouseLeftButtonDown += ChangeRes_Click;

            bor.Child = new TextBlock() { Text = name, VerticalAlignment = System.Windows.VerticalAlignment.Center, HorizontalAlignment = System.Windows.HorizontalAlignment.Center };

            return bor;
        }

        /// <summary>
        /// 资源类型切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChangeRes_Click(object sender, MouseButtonEventArgs e)
        {
            // Like the Loaded handler, this posts its work back to this window's dispatcher from a
            // helper thread, so the click handler returns at once.
            delegateShowLoading(true);

            Thread th = new Thread(new ThreadStart(() =>
            {
                this.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                (ThreadStart)(() =>
                {
                    try
                    {
                        // The previous highlight is reset to the default colors first. Clicking
                        // the already highlighted button resets it and then highlights it again.
                        lastResButton.Background = new SolidColorBrush(Color.FromArgb(255, 249, 247, 235));

                        (lastResButton.Child as TextBlock).Foreground = new SolidColorBrush(Color.FromArgb(255, 87, 87, 85));

                        Border bor = sender as Border;

                        // The Base theme uses a lighter blue for the highlight, and other themes
                        // use the darker one.
                        if (StaticVariables.GetThemeInUse() == Theme.Base)
                        {
                            bor.Background = new SolidColorBrush(Color.FromArgb(255, 54, 167, 254));
                        }
                        else
                        {
                            bor.Background = new SolidColorBrush(Color.FromArgb(255, 20, 107, 172));
                        }

                        (bor.Child as TextBlock).Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));

                        // Must be updated before ToGetFiles, which reads the type ID from
                        // lastResButton.Tag.
                        lastResButton = bor;

                        // Convert.ToInt32 reads back the int that CreateTypeBtn stored in Tag.
                        btType_id = Convert.ToInt32(bor.Tag);

                        //显示课程资料文件
                        ToGetFiles();

                        // ToGetFiles only queues the file load, so this runs before the files
                        // appear. The queued load hides the loading window again when it finishes.
                        delegateShowLoading(false);
                    }
                    catch (Exception ex)
                    {
                        delegateShowLoading(false);
                        Logger.LogMessage(ex.Message);
                    }
                }));
            }));
            th.SetApartmentState(ApartmentState.STA);
            th.IsBackground = true;
            th.Start();
        }

        /// <summary>
        /// 在右侧显示文件
        /// </summary>
        private void ToGetFiles()
        {
            // Clears the list and then queues GetLeftFilesData on the application dispatcher
            // through a helper thread. The method returns before any file is loaded.
            try
            {
                delegateShowLoading(true);
                res_SP.Children.Clear();

                // Read again in GetLeftFilesData, so if the highlighted button changes before the
                // queued load runs, the later value is used.
                lastResID = Convert.ToInt32(lastResButton.Tag);

                System.Threading.Thread th = new System.Threading.Thread(new System.Threading.ThreadStart(() =>
                {
                    System.Windows.Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal,
                      (System.Threading.ThreadStart)(() =>
                      {
                          try
                          {
                              delegateShowLoading(true);

                              // Runs on the UI thread, which GetLeftFilesData needs because it
                              // adds controls to res_SP.
                              GetLeftFilesData();
                              delegateShowLoading(false);
                          }
                          catch (Exception ex)
                          {
                              delegateShowLoading(false);
                              Logger.LogMessage(ex.Message);
                          }
                      }));
                }));
                th.SetApartmentState(System.Threading.ApartmentState.STA);
                th.IsBackground = true;
                th.Start();
            }
            catch (Exception ex)
            {
                delegateShowLoading(false);
                Logger.LogMessage(ex.Message);
                // This outer catch only covers clearing the list and starting the thread. Errors
                // in the queued load are handled by the inner catch.
                StaticVariables.LogException("PrepareLession->ToGetFiles", ex.Message);
            }
        }

        /// <summary>
        /// Builds the subtree depth first. It takes the direct children of source by ParentID,
        /// recurses to fill each child's ChildChapter, and returns them. Each level scans the whole
        /// chapter list, so the cost grows with the square of the chapter count. ParentID links
        /// must form a tree, because a chapter that is its own ancestor would make the recursion
        /// never end.
        /// </summary>
        private List<HQ_PrepareLession_Chapter> BuildChildSource(HQ_PrepareLession_Chapter source)
        {
            List<HQ_PrepareLession_Chapter> sourceDependencies = PrepareLessionsViewModel.Instance.ObjectEntity.Chapters;

            List<HQ_PrepareLession_Chapter> childList = sourceDependencies.Where(a => a.ParentID == source.ID).ToList();

            foreach (HQ_PrepareLession_Chapter one in childList)
            {
                one.ChildChapter = BuildChildSource(one);
            }

            return childList;
        }

        private void UDSelect_Change(int idselect, int idclass)
        {
            if (idselect != 0)
            {
                PrepareLessionsViewModel.Instance.BookID = idselect;
                PrepareLessionsViewModel.Instance.BookClass = idclass;
                ResetChapterData(1);
            }
        }

        /// <summary>
        /// (教师个人备课) 当点击学科时执行方法
        /// </summary>
        /// <param name="item"></param>
        private void SubjectSelect_Change(HQ_PrepareLession_Item item)
        {
            // Rebuilds everything that depends on subject, grade and version: the type buttons,
            // the default highlight, the chapter tree and, through ResetChapterData(2), the
            // prepare data.
            try
            {
                // A null item from the picker does nothing.
                if (item != null)
                {
                    delegateShowLoading(true);
                    PrepareLessionsViewModel.Instance.SubjectID = item.SubjectID;
                    PrepareLessionsViewModel.Instance.GradeID = item.GradeID;
                    PrepareLessionsViewModel.Instance.VersionID = item.VersionID;

                    //课程资料左侧 文档类型按钮
                    //根据不同年纪绘制 文档类型
                    this.fileResourceBtnSP.Children.Clear();
                    // Unbinds the tree so the old subject's nodes are not shown while the new ones
                    // are loaded.
                    this.treeview.ItemsSource = null;
                    PrepareLessionsViewModel.Instance.LoadPrepareResouceTypeNames(PrepareLessionsViewModel.Instance.GradeID);
                    for (int i = 0; i < PrepareLessionsViewModel.Instance.ObjectEntity.ResourcesType.Count; i++)
                    {
                        fileResourceBtnSP.Children.Add(CreateTypeBtn(PrepareLessionsViewModel.Instance.ObjectEntity.ResourcesType[i].ID, PrepareLessionsViewModel.Instance.ObjectEntity.ResourcesType[i].Name));
                    }

                    // As in the Loaded handler, the first new button becomes the highlight, and
                    // with no types this throws into the catch below.
                    lastResButton = fileResourceBtnSP.Children[0] as Border;

                    lastResButton.Background = new SolidColorBrush(Color.FromArgb(255, 20, 107, 172));

                    (lastResButton.Child as TextBlock).Foreground = new SolidColorBrush(Colors.White);


                    // Emptied first so the Count check below sees only what LoadCharpter returns
                    // for the new selection.
                    PrepareLessionsViewModel.Instance.ObjectEntity.Chapters.Clear();
                    PrepareLessionsViewModel.Instance.LoadCharpter(PrepareLessionsViewModel.Instance.SubjectID, PrepareLessionsViewModel.Instance.GradeID, PrepareLessionsViewModel.Instance.VersionID);
                    //教案树上对应章节树
                    if (PrepareLessionsViewModel.Instance.ObjectEntity.Chapters.Count() > 0)
                    {
                        // The same collection instance is cleared and refilled. If no chapters
                        // come back, the tree stays unbound because ItemsSource was set to null
                        // above.
                        ObsTreeDataSource.Clear();

                        foreach (HQ_PrepareLession_Item book in PrepareLessionsViewModel.Instance.ObjectEntity.Books)
                        {
                            HQ_PrepareLession_Chapter chapterTemp = new HQ_PrepareLession_Chapter();

                            chapterTemp.ID = book.ID;
                            chapterTemp.Name = book.Name;
                            chapterTemp.ParentID = 0;

                            ObsTreeDataSource.Add(chapterTemp);

                            foreach (HQ_PrepareLession_Chapter one in PrepareLessionsViewModel.Instance.ObjectEntity.Chapters.Where(a => a.ParentID == book.ID))
                            {
                                one.ChildChapter = BuildChildSource(one);

                                chapterTemp.ChildChapter.Add(one);
                            }
                        }

                        treeview.ItemsSource = ObsTreeDataSource;
                    }

                    // ResetChapterData shows the loading window again for its own background work.
                    delegateShowLoading(false);
                    //重置章节页面
                    ResetChapterData(2);
                }
            }
            catch (Exception ex)
            {
                delegateShowLoading(false);
                Logger.LogMessage(ex.Message);
            }
        }

        /// <summary>
        /// 重新构建章节页面
        /// 参数说明：1 -> 重置课后习题
        /// 参数说明：2 -> 重置全部
        /// </summary>
        /// <param name="type"></param>
        private void ResetChapterData(int type)
        {
            // Type 1 reloads prepare data for the current BookClass. Type 2 reloads chapters and
            // then prepare data for the first book. In both cases the work runs on a new
            // background thread, so this try/catch only covers starting the thread.
            try
            {
                delegateShowLoading(true);
                // Nothing in the type 1 branch hides the loading window shown above.
                if (type == 1)
                {
                    new Thread(() =>
                    {
                        //过滤课后习题
                        PrepareLessionsViewModel.Instance.LoadCharpterPrepareData(PrepareLessionsViewModel.Instance.SubjectID.ToString(), PrepareLessionsViewModel.Instance.GradeID.ToString(), PrepareLessionsViewModel.Instance.VersionID.ToString(), PrepareLessionsViewModel.Instance.BookClass);
                    }) { IsBackground = true }.Start();
                }
                else if (type == 2)
                {
                    new Thread(() =>
                    {
                        PrepareLessionsViewModel.Instance.LoadCharpter(PrepareLessionsViewModel.Instance.SubjectID, PrepareLessionsViewModel.Instance.GradeID, PrepareLessionsViewModel.Instance.VersionID);
                        //过滤课后习题
                        //根据选中章 加载 课后习题
                        PrepareLessionsViewModel.Instance.BookID = 0;

                        // BookID was reset to 0 just before, and it stays 0 when there are no
                        // books.
                        if (PrepareLessionsViewModel.Instance.ObjectEntity.Books.Count > 0)
                        {
                            // The first book is the default, and its Class selects which prepare
                            // data is loaded.
                            PrepareLessionsViewModel.Instance.BookID = PrepareLessionsViewModel.Instance.ObjectEntity.Books[0].ID;
                            PrepareLessionsViewModel.Instance.BookClass = PrepareLessionsViewModel.Instance.ObjectEntity.Books[0].Class;
                            PrepareLessionsViewModel.Instance.LoadCharpterPrepareData(PrepareLessionsViewModel.Instance.SubjectID.ToString(), PrepareLessionsViewModel.Instance.GradeID.ToString(), PrepareLessionsViewModel.Instance.VersionID.ToString(), PrepareLessionsViewModel.Instance.BookClass);
                        }
                        // Called from the background thread, so the DoEvents inside
                        // ShowLoadingCallback pumps this thread's own dispatcher before the hide
                        // is queued on the loading window.
                        delegateShowLoading(false);
                    }) { IsBackground = true }.Start();
                }
            }
            catch (Exception ex)
            {
                delegateShowLoading(false);
                Logger.LogMessage(ex.Message);
            }
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 标题栏拖动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_title_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove needs the left button to be held down, which is the case inside this
            // MouseLeftButtonDown handler.
            this.DragMove();
        }

        /// <summary>
        /// 右侧显示文件
        /// </summary>
        private void GetLeftFilesData()
        {
            // Must run on the UI thread, because it adds rows to res_SP. The callers post it
            // through the dispatcher. It fetches files for the current type, resource, chapter,
            // subject, grade and version, then appends one row per file that has a usable WebPath.
            try
            {
                lastResID = Convert.ToInt32(lastResButton.Tag);

                // CharpterID is set by treeview_MouseDoubleClick, and the resource ID is passed as
                // a string.
                PrepareLessionsViewModel.Instance.GetLessionResourceFiles(lastResID, PrepareLessionsViewModel.Instance.ObjectEntity.ResourceId.ToString(), PrepareLessionsViewModel.Instance.CharpterID, PrepareLessionsViewModel.Instance.SubjectID, PrepareLessionsViewModel.Instance.GradeID, PrepareLessionsViewModel.Instance.VersionID);

                foreach (HQ_PrepareLession_DocumentFile one in PrepareLessionsViewModel.Instance.ObjectEntity.CharpterFiles)
                {
                    try
                    {
                        // Entries without a WebPath get no row.
                        if (string.IsNullOrEmpty(one.WebPath))
                            continue;
                        if (one.WebPath.Substring(one.WebPath.Length - 4).Contains("null")) continue;
                        res_SP.Children.Add(CreateDocument(one.ID, one.Name, one.ViewNum, one.DownloadNum, one.SizeNum, one.FileType, one.WebPath));

                        // Pumps the dispatcher after each row, so the list appears row by row
                        // instead of all at once.
                        DoEvents();

                        delegateShowLoading(false);
                    }
                    catch (Exception ex)
                    {
                        delegateShowLoading(false);
                        StaticVariables.LogException("PrepareLession->GetLeftFilesData", ex.Message);
                    }

                }
                delegateShowLoading(false);
                // A new list always starts scrolled to its first row.
                sv.ScrollToTop();
            }
            catch (Exception ex)
            {
                delegateShowLoading(false);
                StaticVariables.LogException("PrepareLession->GetLeftFilesData", ex.Message);
            }
        }

        /// <summary>
        /// 树形列表点击方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeview_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Only nodes with Unit equal to 2 load files. If the selected item is not an
            // HQ_PrepareLession_Chapter, the as cast yields null and the catch below handles the
            // resulting exception.
            try
            {
                if (treeview.SelectedItem != null)
                {
                    HQ_PrepareLession_Chapter chapter = treeview.SelectedItem as HQ_PrepareLession_Chapter;

                    if (chapter.Unit == 2)
                    {
                        delegateShowLoading(true);
                        // The chapter ID is stored and PrepareID is cleared on a pool thread. The
                        // list is then rebuilt on the UI dispatcher.
                        ThreadPool.QueueUserWorkItem(o =>
                        {
                            PrepareLessionsViewModel.Instance.CharpterID = chapter.ID;

                            PrepareLessionsViewModel.Instance.PrepareID = string.Empty;

                            Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                            (ThreadStart)(() =>
                            {
                                // Cleared and pumped before loading, so the old files disappear
                                // before the new request runs.
                                res_SP.Children.Clear();

                                DoEvents();
                                GetLeftFilesData();
                            }));
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                delegateShowLoading(false);
                Logger.LogMessage(ex.Message);
            }
        }

        /// <summary>
        /// 从地址加载图片
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        private BitmapImage LoadImage(string url)
        {
            // RelativeOrAbsolute lets both relative image paths such as "../Image/..." and
            // absolute URLs be passed.
            return new BitmapImage(new Uri(url, UriKind.RelativeOrAbsolute));
        }

        /// <summary>
        /// 生成文档集
        /// </summary>
        /// <param name="txt"></param>
        /// <returns></returns>
        private Grid CreateDocument(string id, string txt, string viewNum, string downloadNum, string sizeNum, string fileType, string path)
        {
            // Each row is laid out by margins inside one 109-pixel-high grid. The round selection
            // marker sits at the left, the file-type icon at a 35-pixel margin, and the title and
            // counts at a 110-pixel margin.
            Grid grid = new Grid()
            {
                Height = 109,

                Margin = new Thickness(10, 0, 10, 0)
            };

            // The white background means "not selected", and SetRes_Selected tests that exact
            // color to decide which way to toggle. Tag carries the file ID used as the key in both
            // selection dictionaries.
            Border bor = new Border()
            {
                Width = 30,
                Height = 30,
                Background = new SolidColorBrush(Colors.White),
                BorderBrush = new SolidColorBrush(Color.FromArgb(255, 219, 214, 194)),
                BorderThickness = new Thickness(2),
                CornerRadius = new CornerRadius(15),
                HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
                Cursor = Cursors.Hand,
                Tag = id,
                Child = new System.Windows.Controls.Image()
                {
                    Source = LoadImage("../Image/res_selected.png"),
                    Width = 18,
                    Height = 14
                }
            };

            #region 若已选中的则做相应标记
            // A file chosen earlier gets its selected color again when its row is rebuilt after a
            // type or chapter change.
            if (selectFileBordersDic.ContainsKey(id))
            {
                if (StaticVariables.GetThemeInUse() == Theme.Base)
                {
                    bor.Background = new SolidColorBrush(Color.FromArgb(255, 54, 167, 254));
                }
                else
                {
                    bor.Background = new SolidColorBrush(Color.FromArgb(255, 20, 107, 172));
                }

                // Guarded because Dictionary.Add throws on a duplicate key.
                if (!selectFileLeftBordersDic.ContainsKey(id))
                {
                    selectFileLeftBordersDic.Add(id, bor);
                }
            }
            #endregion

            bor.MouseLeftButtonDown += SetRes_Selected;

            grid.Children.Add(bor);

            grid.Children.Add(new System.Windows.Controls.Image()
            {
                Source = LoadImage(GetFileTypePath(fileType)),
                Width = 53,
                Height = 69,
                HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
                Margin = new Thickness(35, 0, 0, 0)
            });

            StackPanel sp = new StackPanel()
            {
                Margin = new Thickness(110, 0, 0, 0),
                VerticalAlignment = System.Windows.VerticalAlignment.Center
            };

            // Tag holds the file's WebPath. The title is underlined and shows a hand cursor.
            TextBlock textBlockTitle = new TextBlock()
            {
                Text = txt,
                TextTrimming = TextTrimming.WordEllipsis,
                Margin = new Thickness(0, 0, 10, 0),
                TextDecorations = TextDecorations.Underline,
                Cursor = Cursors.Hand,
                Tag = path
            };

            // The title may be trimmed with an ellipsis, so the tooltip shows the full name.
            ToolTipService.SetToolTip(textBlockTitle, txt);

            sp.Children.Add(textBlockTitle);

            StackPanel sp1 = new StackPanel()
            {
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Margin = new Thickness(0, 10, 0, 0)
            };

            // The labels read "View", "Download" and "Size", each followed by the matching string
            // value.
            sp1.Children.Add(new TextBlock()
            {
                Text = "浏览：",
                FontSize = 12
            });

            sp1.Children.Add(new TextBlock()
            {
                Text = viewNum,
                FontSize = 12
            });

            sp1.Children.Add(new TextBlock()
            {
                Text = "下载：",
                FontSize = 12,
                Margin = new Thickness(5, 0, 0, 0)
            });

            sp1.Children.Add(new TextBlock()
            {
                Text = downloadNum,
                FontSize = 12
            });

            sp1.Children.Add(new TextBlock()
            {
                Text = "大小：",
                FontSize = 12,
                Margin = new Thickness(5, 0, 0, 0)
            });

            sp1.Children.Add(new TextBlock()
            {
                Text = sizeNum,
                FontSize = 12
            });

            sp.Children.Add(sp1);

            grid.Children.Add(sp);

            return grid;
        }

        private void Mouse_In(object sender, MouseEventArgs e)
        {
            Border border = sender as Border;
            if (StaticVariables.GetThemeInUse() == Theme.Base)
            {
                border.Background = new SolidColorBrush(Color.FromArgb(255, 54, 167, 254));
            }
            else
            {
                border.Background = new SolidColorBrush(Color.FromArgb(255, 20, 107, 172));
            }
        }

        private void Mouse_Out(object sender, MouseEventArgs e)
        {
            Border border = sender as Border;
            border.Background = new SolidColorBrush(Color.FromArgb(255, 219, 214, 194));
        }

        /// <summary>
        /// Toggles a file's selection using the marker's background as the state. On a white marker
        /// it sets the theme's selected color, records the border and raises the import delegate.
        /// On any other color it resets the marker to white, removes the ID and raises the unimport
        /// delegate. For example, the first click on a new file selects it, and the second click
        /// deselects it.
        /// </summary>
        private void SetRes_Selected(object sender, MouseButtonEventArgs e)
        {
            Border border = sender as Border;

            // The background must be a SolidColorBrush. The marker always gets one in
            // CreateDocument, and this method only assigns SolidColorBrush values.
            SolidColorBrush scb = border.Background as SolidColorBrush;

            string id = border.Tag.ToString();

            // Alpha is not checked, and only exact RGB white counts as "not selected". Both theme
            // colors fail this test.
            if (scb.Color.R == 255 && scb.Color.G == 255 && scb.Color.B == 255)
            {
                if (StaticVariables.GetThemeInUse() == Theme.Base)
                {
                    border.Background = new SolidColorBrush(Color.FromArgb(255, 54, 167, 254));
                }
                else
                {
                    border.Background = new SolidColorBrush(Color.FromArgb(255, 20, 107, 172));
                }
                // Uses the indexer rather than Add, so an ID already present is overwritten
                // instead of throwing.
                selectFileBordersDic[id] = border;

                if (delegateImportNetResource != null)
                {
                    // The record is looked up by ID in the currently loaded CharpterFiles.
                    // FirstOrDefault takes the first match and returns null when there is none, in
                    // which case the delegate is not called.
                    HQ_PrepareLession_DocumentFile doc = PrepareLessionsViewModel.Instance.ObjectEntity.CharpterFiles.Where((a => a.ID == id)).FirstOrDefault();

                    if (doc != null)
                    {
                        delegateImportNetResource(doc);
                    }
                }
            }
            else
            {
                //添加  去除已选更改颜色
                border.Background = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
                // Removing an ID that is not present returns false without throwing.
                selectFileBordersDic.Remove(id);
                if (delegateUNImportNetResource != null)
                {
                    HQ_PrepareLession_DocumentFile doc = PrepareLessionsViewModel.Instance.ObjectEntity.CharpterFiles.Where((a => a.ID == id)).FirstOrDefault();

                    if (doc != null)
                    {
                        delegateUNImportNetResource(doc);
                    }
                }
            }
        }

        /// <summary>
        /// Maps a file extension to its icon path. For example, ".docx" loses its leading dot,
        /// becomes "docx" and maps to "../Image/file/docx.png". Matching is case-sensitive, so
        /// "DOCX" matches no case, and an unlisted extension returns only the folder path
        /// "../Image/file/". A null type makes IndexOf throw.
        /// </summary>
        private string GetFileTypePath(string type)
        {
            string defalutPath = "../Image/file/";
            // Only a dot at position 0 is removed, so "tar.gz" stays unchanged and matches no
            // case.
            if (type.IndexOf(".") == 0)
                type = type.Substring(1);
            switch (type)
            {
                case "3gp":
                    defalutPath += "3gp.png";
                    break;
                case "avi":
                    defalutPath += "avi.png";
                    break;
                case "bmp":
                    defalutPath += "bmp.png";
                    break;
                case "doc":
                    defalutPath += "doc.png";
                    break;
                case "docx":
                    defalutPath += "docx.png";
                    break;
                case "txt":
                    defalutPath += "txt.png";
                    break;
                case "flv":
                    defalutPath += "flv.png";
                    break;
                case "gif":
                    defalutPath += "gif.png";
                    break;
                case "jpeg":
                    defalutPath += "jpeg.png";
                    break;
                case "jpg":
                    defalutPath += "jpg.png";
                    break;
                case "png":
                    defalutPath += "png.png";
                    break;
                case "mp3":
                    defalutPath += "mp3.png";
                    break;
                case "mp4":
                    defalutPath += "mp4.png";
                    break;
                case "mpg":
                    defalutPath += "mpg.png";
                    break;
                case "pdf":
                    defalutPath += "pdf.png";
                    break;
                case "ppt":
                    defalutPath += "ppt.png";
                    break;
                case "pptx":
                    defalutPath += "pptx.png";
                    break;
                case "psd":
                    defalutPath += "psd.png";
                    break;
                case "rar":
                    defalutPath += "rar.png";
                    break;
                case "rm":
                    defalutPath += "rm.png";
                    break;
                case "rmvb":
                    defalutPath += "rmvb.png";
                    break;
                case "swf":
                    defalutPath += "swf.png";
                    break;
                case "wma":
                    defalutPath += "wma.png";
                    break;
                case "wmv":
                    defalutPath += "wmv.png";
                    break;
                case "xls":
                    defalutPath += "xls.png";
                    break;
                case "xlsx":
                    defalutPath += "xlsx.png";
                    break;
                case "zip":
                    defalutPath += "zip.png";
                    break;
            }
            // Returns the folder prefix followed by the icon file name when a case matched, or the
            // bare prefix otherwise.
            return defalutPath;
        }
        #endregion
    }
}
