/*
 * Shows the current lesson's document files as sheets in a flip-book and keeps a separate pager in
 * step with the book. On load it looks up the lesson in the view model's chapters to set the title
 * and button visibility, then calls GetData, which fetches the files on a background thread and
 * builds the sheets and the pager on the UI dispatcher. A page turned by mouse on the book is
 * mirrored to the pager after a delay, and a pager selection animates the book; both paths read
 * and write lastPageIndex. The previous and next lesson handlers switch the view model's
 * PrepareID, clear the book and bump lastLoad so results from a stale fetch are dropped. The
 * remaining handlers change frames, open share windows and download a zip package in two web
 * requests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Shapes;
using BrataTix.Module.PrepareLessions.Infrastructure;
using BrataTix.Module.PrepareLessions.ViewModel;
using System.Windows.Media.Effects;
using System.Threading;
using BrataTix.CustomControls.Controls.PrepareLessions;
using BrataTix.Common.StaticObj;
using System.Windows.Threading;
using BrataTix.Module.PrepareLessions.Entity;
using WpfFlipPageControl;
using System.Drawing.Drawing2D;
using System.Windows.Media.Animation;
using BrataTix.Common.Model;
using System.Windows.Shell;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.IO;
using BrataTix.CustomControls.Controls.Public;

namespace BrataTix.Module.PrepareLessions.Views
{
    /// <summary>
    /// AllDocuments.xaml 的交互逻辑
    /// </summary>
    public partial class AllDocuments : UserControl
    {
        /// <summary>
        /// Holds the chapters whose Path begins with BookID and a comma and whose Unit is 2, built
        /// in UserControl_Loaded; index points into this list for the previous and next lesson
        /// buttons.
        /// </summary>
        List<HQ_PrepareLession_Chapter> charpterlist = new List<HQ_PrepareLession_Chapter>();
        /// <summary>
        /// 记录上一次的页数
        /// </summary>
        int lastPageIndex;
        /// <summary>
        /// Created anew in each GetData dispatcher callback and added to pageGrid, so it is null
        /// until the first fetch finishes.
        /// </summary>
        Pager pager;
        /// <summary>
        /// Position of the current lesson in charpterlist; it stays 0 when the current PrepareID is
        /// not found there.
        /// </summary>
        int index;
        /// <summary>
        /// 记录书本清空的次数，清空前开始的加载不再添加页面
        /// </summary>
        int lastLoad;
        /// <summary>
        /// The book is the given area less fixed margins of 72 in width and 383 in height, the same
        /// margins ChangeSize applies later; for example 1000 by 800 gives a book of 928 by 417.
        /// </summary>
        public AllDocuments(double width,double height)
        {
            InitializeComponent();
            documentBook.Width =width-72;
            documentBook.Height = height - 383;
        }
        /// <summary>
        /// 箭头图标出现
        /// </summary>
        private void PageEar_In(object sender, MouseEventArgs e)
        {
            prevImg.Visibility = Visibility.Visible;
            nextImg.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// 箭头图标隐藏
        /// </summary>
        private void PageEar_Out(object sender, MouseEventArgs e)
        {
            prevImg.Visibility = Visibility.Collapsed;
            nextImg.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// UserControl_Loaded 初始传入时应创建全部页面
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The loop does not stop at a match, so if several chapters share the PrepareID, the
            // last one sets the title. Only status 1 hides the open and download buttons here,
            // while the lesson-switch handlers hide them for status 0 as well.
            for (int i = 0; i < PrepareLessionsViewModel.Instance.ObjectEntity.Chapters.Count; i++)
            {
                if (PrepareLessionsViewModel.Instance.PrepareID == PrepareLessionsViewModel.Instance.ObjectEntity.Chapters[i].PrepareID)
                {
                    lessionTxt.Text = PrepareLessionsViewModel.Instance.ObjectEntity.Chapters[i].Name;
                    
                    if (PrepareLessionsViewModel.Instance.ObjectEntity.Chapters[i].Status == 1)
                    {
                        open_bt.Visibility = Visibility.Collapsed;
                        dlBT.Visibility = Visibility.Collapsed;
                    }
                }
            }
            // GetData starts before charpterlist and index are built; it reads the view model's
            // DocumentFiles, not these fields.
            GetData();
            // IndexOf returning 0 means Path begins with BookID followed by a comma, so a BookID
            // of 12 matches a Path of 12,5 but not 112,5.
            charpterlist = PrepareLessionsViewModel.Instance.ObjectEntity.Chapters.Where(a => a.Path.IndexOf(PrepareLessionsViewModel.Instance.BookID + ",") == 0 && a.Unit == 2).ToList();
            for (int i = 0; i < charpterlist.Count; i++)
            {
                if (PrepareLessionsViewModel.Instance.PrepareID == charpterlist[i].PrepareID)
                {
                    index = i;
                    break;
                }
            }
        }
        /// <summary>
        /// The fetch runs on a worker thread, and the sheet building is posted to the dispatcher
        /// because documentBook and pageGrid belong to the UI thread. load keeps the value of
        /// lastLoad at call time for the callback to compare.
        /// </summary>
        void GetData()//更新页面数据
        {
            int load = lastLoad;
            Thread thread = new Thread(() =>
            {
                // The busy indicator is set from the worker thread. It is collapsed again right
                // after BeginInvoke queues the UI work, which can be before the sheets are built.
                PrepareLessionsViewModel.Instance.IsBusyVisibility = Visibility.Visible;
                PrepareLessionsViewModel.Instance.GetPrepareLessionFile();
                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        // A fetch begun before the book was last cleared belongs to another lesson.
                        if (load != lastLoad)
                        {
                            return;
                        }
                        // Each sheet holds as many 90-unit rows as fit in the book height, and at
                        // least one. For example, a height of 500 gives 5 files per sheet.
                        int onepagenum = Math.Max(1, Convert.ToInt32(Math.Floor(documentBook.Height / 90)));
                        // For example, 12 files at 5 per sheet give Ceiling(2.4) = 3 sheets, and
                        // no files give no sheets and a pager built with 0 pages.
                        int pagenum = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(PrepareLessionsViewModel.Instance.ObjectEntity.DocumentFiles.Count) / onepagenum));
                        int startFinish = 0;
                        for (int i = 1; i <= pagenum; i++)
                        {
                            // Full sheets take onepagenum files and the last sheet takes the rest.
                            // With 12 files at 5 per sheet, the third sheet gets GetRange(10, 2).
                            // With exactly 10 files, the second sheet falls to the else branch and
                            // gets GetRange(5, 5).
                            if (PrepareLessionsViewModel.Instance.ObjectEntity.DocumentFiles.Count > startFinish + onepagenum)
                            {
                                // The second argument is true for the even-numbered sheets, the
                                // 2nd, 4th and so on.
                                documentBook.Items.Add(new DocumentNow(PrepareLessionsViewModel.Instance.ObjectEntity.DocumentFiles.GetRange(startFinish, onepagenum), (i % 2 == 0)));
                            }
                            else
                            {
                                documentBook.Items.Add(new DocumentNow(PrepareLessionsViewModel.Instance.ObjectEntity.DocumentFiles.GetRange(startFinish, PrepareLessionsViewModel.Instance.ObjectEntity.DocumentFiles.Count - startFinish), (i % 2 == 0)));
                            }
                            startFinish += onepagenum;
                        }
                        // The pager counts spreads of two sheets, so 3 sheets give Ceiling(1.5) =
                        // 2 pager pages; PageSelect_Change is passed to it as the selection
                        // callback.
                        pager = new Pager(Convert.ToInt32(Math.Ceiling(Convert.ToDouble(pagenum) / 2)), PageSelect_Change);
                        pageGrid.Children.Add(pager);
                    }));

                PrepareLessionsViewModel.Instance.IsBusyVisibility = Visibility.Collapsed;
            })
            {
                IsBackground = true
            };
            thread.Start();
        }

        //开启一个线程来异步处理该问题
        private void DocumentPage_Changed(object sender, MouseButtonEventArgs e)
        {
            // The delay runs on its own background thread so the UI thread is not blocked while
            // the turn plays.
            Thread thread = new Thread(() =>
            {
                //等书本翻页完成之后再翻页码
                Thread.Sleep(700);
                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        // The pager moves one step in the direction of the turn, however many
                        // sheets CurrentSheetIndex moved; equal indices leave the pager alone.
                        if (lastPageIndex > documentBook.CurrentSheetIndex)
                        {
                            pager.PrevPage_Click(null, null);
                        }
                        else if (lastPageIndex < documentBook.CurrentSheetIndex)
                        {
                            pager.NextPage_Click(null, null);
                        }
                        //只有在翻页之后，才能有变化值
                        lastPageIndex = documentBook.CurrentSheetIndex;
                    }));
            })
            {
                IsBackground = true
            };
            thread.Start();
        }
        /// <summary>
        /// When the target is more than one step away, the book first jumps without animation to
        /// the sheet next to the target and then animates the last step. For example, going from 0
        /// to 3 sets CurrentSheetIndex to 2 and animates forward, and going from 4 to 1 sets it to
        /// 2 and animates back. A pagenow equal to lastPageIndex takes the else branch.
        /// </summary>
        private void PageSelect_Change(int pagenow)
        {
            if (lastPageIndex < pagenow)
            {
                if (pagenow - lastPageIndex > 1)
                {
                    documentBook.CurrentSheetIndex = pagenow - 1;
                }
                documentBook.AnimateToNextPage(true, 700);
            }
            else
            {
                if (lastPageIndex - pagenow > 1)
                {
                    documentBook.CurrentSheetIndex = pagenow + 1;
                }
                documentBook.AnimateToPreviousPage(true, 700);
            }
            // lastPageIndex is shared with DocumentPage_Changed, which compares it against
            // documentBook.CurrentSheetIndex.
            lastPageIndex = pagenow;
        }
        /// <summary>
        /// 返回章节页
        /// </summary>
        private void ReturnToChapters_Click(object sender, MouseButtonEventArgs e)
        {
            PrepareLessionsViewModel.Instance.CurruntWin.ChangeFrameToCharpter();
        }
        /// <summary>
        /// 向前一页
        /// </summary>
        private void ToPrevPage_Click(object sender, MouseButtonEventArgs e)
        {
            // The pager's own handler is reused with null event args, and the null check makes the
            // arrow do nothing before the first fetch has built a pager.
            pager?.PrevPage_Click(sender, null);
        }

        /// <summary>
        /// 向后一页
        /// </summary>
        private void ToNextPage_Click(object sender, MouseButtonEventArgs e)
        {
            pager?.NextPage_Click(sender, null);
        }

        /// <summary>
        /// 编辑课件
        /// </summary>
        private void EditLession_Click(object sender, MouseButtonEventArgs e)
        {
            PrepareLessionsViewModel.Instance.CurruntWin.ChangeFrameToEditLession();
        }

        /// <summary>
        /// 分享
        /// </summary>
        private void OpenSharePop_Click(object sender, MouseButtonEventArgs e)
        {
            // Expects the sender to be a Border inside a StackPanel with at least two children;
            // the popup is anchored to the second child, and each click toggles it open or shut.
            var shareButton = sender as Border;
            var headerPanel = shareButton.Parent as StackPanel;
            sharePop.PlacementTarget = headerPanel.Children[1];

            if (sharePop.IsOpen == false)
            {
                sharePop.IsOpen = true;
            }
            else
            {
                sharePop.IsOpen = false;
            }
        }


        private void GotoPrevLession_Click(object sender, MouseButtonEventArgs e)
        {
            // At the first lesson there is nothing earlier, so nothing changes.
            if (index == 0)
            {
                return;
            }
            index--;
            // The view model is pointed at the new lesson before GetData runs, because GetData
            // builds its sheets from the view model's files.
            PrepareLessionsViewModel.Instance.PrepareID = charpterlist[index].PrepareID;
            PrepareLessionsViewModel.Instance.CharpterID = charpterlist[index].ID;
            lessionTxt.Text = charpterlist[index].Name;
            // The buttons are reset to visible and then hidden for status 0 or 1, so after a
            // switch they show only for other status values.
            open_bt.Visibility = Visibility.Visible;
            dlBT.Visibility = Visibility.Visible;
            if (charpterlist[index].Status == 1 || charpterlist[index].Status == 0)
            {
                dlBT.Visibility = Visibility.Collapsed;
                open_bt.Visibility = Visibility.Collapsed;
            }
            // The old sheets, the pager and the page position are cleared before GetData adds the
            // new lesson, and a fetch still running for the old lesson no longer adds to it.
            // Without this the pages of both lessons would pile up.
            documentBook.Items.Clear();
            pageGrid.Children.Clear();
            lastPageIndex = 0;
            lastLoad++;
            // When the new lesson has no PrepareID, no fetch is made, and the book stays empty
            // with no pager.
            if (!string.IsNullOrEmpty(PrepareLessionsViewModel.Instance.PrepareID))
            {
                GetData();
            }
        }


        private void GotoNextLession_Click(object sender, MouseButtonEventArgs e)
        {
            // At the last lesson, or when charpterlist is empty (Count - 1 is -1), nothing
            // happens.
            if (index >= charpterlist.Count - 1)
            {
                return;
            }
            index++;
            PrepareLessionsViewModel.Instance.PrepareID = charpterlist[index].PrepareID;
            PrepareLessionsViewModel.Instance.CharpterID = charpterlist[index].ID;
            lessionTxt.Text = charpterlist[index].Name;
            open_bt.Visibility = Visibility.Visible;
            dlBT.Visibility = Visibility.Visible;
            if (charpterlist[index].Status == 1 || charpterlist[index].Status == 0)
            {
                dlBT.Visibility = Visibility.Collapsed;
                open_bt.Visibility = Visibility.Collapsed;
            }
            // The same clearing as in GotoPrevLession_Click runs before the next lesson's fetch.
            documentBook.Items.Clear();
            pageGrid.Children.Clear();
            lastPageIndex = 0;
            lastLoad++;
            if (!string.IsNullOrEmpty(PrepareLessionsViewModel.Instance.PrepareID))
            {
                GetData();
            }
        }


        private void ShareToMyself_Click(object sender, MouseButtonEventArgs e)
        {
            // The share window opens modally only when a lesson is selected.
            if (!string.IsNullOrEmpty(PrepareLessionsViewModel.Instance.PrepareID))
            {
                ShareToWeibo shareWeiboWindow = new ShareToWeibo();
                shareWeiboWindow.ShowDialog();
            }
        }

        private void ShareToFirends_Click(object sender, MouseButtonEventArgs e)
        {
            if (!string.IsNullOrEmpty(PrepareLessionsViewModel.Instance.PrepareID))
            {
                ShareToFriend shareFriendWindow = new ShareToFriend();
                shareFriendWindow.ShowDialog();
            }
        }

        /// <summary>
        /// 打包下载
        /// </summary>
        private void PackageFiles_Click(object sender, MouseButtonEventArgs e)
        {
            // The package is fetched in two steps: a request carrying the lesson id returns JSON
            // that names a packed file, and that file is then downloaded to the path chosen in the
            // dialog.
            if (!string.IsNullOrEmpty(PrepareLessionsViewModel.Instance.PrepareID))
            {
                System.Windows.Forms.SaveFileDialog sfdFile = new System.Windows.Forms.SaveFileDialog();
                // The suggested name is the lesson title passed through TrimSpecialWord with a
                // packed-file suffix added. AutoUpgradeEnabled set to false keeps the older style
                // of the Windows Forms dialog.
                sfdFile.FileName = StaticVariables.TrimSpecialWord(lessionTxt.Text) + "(打包文件).zip";
                sfdFile.Filter = "zip files (*.zip)|*.zip";
                sfdFile.AutoUpgradeEnabled = false;
                if (sfdFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    dlprocess.Visibility = Visibility.Visible;
                    processB.Width = 0;
                    processTxt.Text = "解析中...";
                    // Both download handlers share this flag, so the finish alert is shown at most
                    // once, whichever handler gets there first.
                    bool downFinished = false;
                    WebClient webClient = new WebClient();
                    // WebClient raises its async events through the synchronization context of the
                    // thread that started the call, here the UI thread, so the handlers below set
                    // control properties directly.
                    webClient.DownloadStringAsync(new Uri(StaticVariables.GetUriByKey("PackagePath") + "&lessonid=" + PrepareLessionsViewModel.Instance.PrepareID));

                    webClient.DownloadStringCompleted += (a, b) =>
                    {
                        if (b.Error != null)
                        {
                            dlprocess.Visibility = Visibility.Collapsed;
                            var tiShi = new MessageAlert(0, "错误", "下载失败！请稍后再试！");
                            tiShi.ShowDialog();
                            return;
                        }
                        // The reply is read as a JSON object with a message field; on "ok" it must
                        // also carry FilePath and ExtFileName, which form the download URL. Any
                        // other message shows the failure alert.
                        JObject result = (JObject)JsonConvert.DeserializeObject(b.Result);
                        if (result["message"].ToString() == "ok")
                        {
                            WebClient down = new WebClient();
                            down.DownloadFileAsync(new Uri(StaticVariables.GetUriByKey("PackageDownPath") + "filepath=" + result["FilePath"].ToString() + "&name=" + result["ExtFileName"].ToString()), sfdFile.FileName);
                            down.DownloadProgressChanged += (c, d) =>
                            {
                                // The first report of 100 percent hides the bar and shows the
                                // finish alert, and later reports at 100 are ignored through
                                // downFinished.
                                if (d.ProgressPercentage == 100 && downFinished == false)
                                {
                                    dlprocess.Visibility = Visibility.Collapsed;
                                    downFinished = true;
                                    var tiShi = new MessageAlert(0, "打包下载文件", "打包下载完成！");
                                    tiShi.ShowDialog();
                                }
                                else if (d.ProgressPercentage < 100)
                                {
                                    processTxt.Text = "下载中..." + d.ProgressPercentage + "%";
                                    // The bar is 125 units wide at full progress, so 40 percent
                                    // gives a width of 50.
                                    processB.Width = 125 * Convert.ToDouble(d.ProgressPercentage) / 100;
                                }
                            };
                            // A download that fails, or whose server gives no length so progress
                            // never reaches 100, ends here: the bar is hidden and the outcome shown.
                            down.DownloadFileCompleted += (c, d) =>
                            {
                                if (downFinished == false)
                                {
                                    dlprocess.Visibility = Visibility.Collapsed;
                                    downFinished = true;
                                    // Success is reported only when there was no error and the
                                    // download was not cancelled.
                                    var tiShi = new MessageAlert(0, "打包下载文件", d.Error == null && !d.Cancelled ? "打包下载完成！" : "打包下载失败！");
                                    tiShi.ShowDialog();
                                }
                            };
                        }
                        else
                        {
                            dlprocess.Visibility = Visibility.Collapsed;
                            var tiShi = new MessageAlert(0, "打包下载文件", "打包下载失败！");
                            tiShi.ShowDialog();
                        }
                    };


                }
            }
        }

        /// <summary>
        /// 动态改变页面显示大小
        /// </summary>
        public void ChangeSize()
        {
            // The document book follows the window size, which is in device-independent units as
            // the constructor's, so it keeps the same margins at any dpi.
            documentBook.Width = PrepareLessionsViewModel.Instance.WindowWidth - 72;
            // The height uses the same 383 margin as the constructor, so a window height of 800
            // gives a book height of 417.
            documentBook.Height = PrepareLessionsViewModel.Instance.WindowHeight - 383;

        }
    }
}
