/*
 * Shows the chapters of the shared view model's current book as a page-turning book control. It
 * also builds a pager, a subject, grade and version selector, a book selector, and a progress bar
 * of finished chapters. On load, and after each selector change, GetData filters the view model's
 * chapters by the book's path prefix, splits them into sheets and counts progress. Selector
 * changes run the view model's loads on background threads and rebuild on the dispatcher. Flipping
 * the book moves the pager after a delay, pager changes animate the book, and lastPageIndex holds
 * the last position between them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Shapes;
using System.Windows.Threading;
using System.Threading;
using BrataTix.Module.PrepareLessions.ViewModel;
using BrataTix.CustomControls.Controls.PrepareLessions;
using BrataTix.Common.Model;

namespace BrataTix.Module.PrepareLessions.Views
{
    /// <summary>
    /// AllChapters.xaml 的交互逻辑
    /// </summary>
    public partial class AllChapters : UserControl
    {
        /// <summary>
        /// Last sheet or pager index seen; a new index is compared with it to pick the direction of
        /// a move, and InitControl resets it to 0.
        /// </summary>
        private int lastPageIndex = 0;
        /// <summary>
        /// Null until GetData first runs, so the arrow handlers test it before use.
        /// </summary>
        private Pager pager;
        /// <summary>
        /// Grid last raised to z-index 99 by a click; selector changes drop it back to 97.
        /// </summary>
        private Grid lastGridBT;
        /// <summary>
        /// Bumped by each reset; a finished load compares its captured value with it to tell
        /// whether it is still the latest.
        /// </summary>
        private int lastLoad;
        public AllChapters(double width,double height)
        {
            InitializeComponent();
            // The book takes the given size less fixed margins: a width of 1280 gives 1208, and a
            // height of 800 gives 417.
            this.ChapterBookViewBox.Width= this.chapterBook.Width=width-72;
            this.ChapterBookViewBox.Height = this.chapterBook.Height = height - 383;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The book selector is added only when books exist, but the teaching selector always
            // is.
            if (PrepareLessionsViewModel.Instance.ObjectEntity.Books.Count > 0)
            {
                this.udGrid.Children.Add(new SelectBox(120, 40, PrepareLessionsViewModel.Instance.BookID, PrepareLessionsViewModel.Instance.ObjectEntity.Books, UDSelect_Change));
            }
            this.teachGrid.Children.Add(new SelectBox(120, 40, PrepareLessionsViewModel.Instance.SubjectID, PrepareLessionsViewModel.Instance.GradeID, PrepareLessionsViewModel.Instance.VersionID, PrepareLessionsViewModel.Instance.ObjectEntity.TeachStatus, SubjectSelect_Change));
            // Cleared first because GetData only adds, so a repeated Loaded would otherwise stack
            // duplicate sheets and pagers.
            this.chapterBook.Items.Clear();
            this.pageGrid.Children.Clear();
            if (PrepareLessionsViewModel.Instance.ObjectEntity.Books.Count > 0)
            {
                GetData();
            }
        }

        private void GetData()
        {
            // Keeps chapters whose Path starts with the book ID and a comma; the comma keeps book
            // 1 from matching paths of book 12.
            List<HQ_PrepareLession_Chapter> list = PrepareLessionsViewModel.Instance.ObjectEntity.Chapters.Where(a => a.Path.IndexOf(PrepareLessionsViewModel.Instance.BookID + ",") == 0).ToList();
            // Example: a book height of 417 gives Floor(417/50) = 8 chapters per sheet. A height
            // under 50 still takes one chapter per sheet.
            int pageSize = Math.Max(1, Convert.ToInt32(Math.Floor(this.chapterBook.Height / 50)));
            // Example: 19 chapters at 8 per sheet give Ceiling(19/8) = 3 sheets; no chapters give
            // 0 sheets, and nothing is added.
            int pageNum = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(list.Count) / pageSize));
            int lastNum = 0;
            for (int i = 1; i <= pageNum; i++)
            {
                // Full sheets take pageSize chapters and the last takes the rest, 19 - 16 = 3
                // here; even-numbered sheets pass true.
                if (list.Count > lastNum + pageSize)
                {
                    this.chapterBook.Items.Add(new ChapterNow(list.GetRange(lastNum, pageSize), (i % 2 == 0)));
                }
                else
                {
                    this.chapterBook.Items.Add(new ChapterNow(list.GetRange(lastNum, list.Count - lastNum), (i % 2 == 0)));
                }
                lastNum += pageSize;
            }
            // The pager counts spreads of two sheets: 3 sheets give Ceiling(3/2) = 2 pager pages.
            pager = new Pager(Convert.ToInt32(Math.Ceiling(Convert.ToDouble(pageNum) / 2)), PageSelect_Change);
            this.pageGrid.Children.Add(pager);

            // Chapters with Unit 2 make the total and chapters with Status 2 the finished count,
            // both over the same filtered list.
            int pageAll = 0;
            int pagefinished = 0;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].Unit == 2)
                {
                    pageAll++;
                }
                if (list[i].Status == 2)
                {
                    pagefinished++;
                }
            }
            this.pageNumTxt.Text = Convert.ToString(pageAll);
            this.finishedNumTxt.Text = Convert.ToString(pagefinished);
            // With no counted chapters this is skipped, which avoids a division by zero and leaves
            // the bar and text as they were.
            if (pageAll > 0)
            {
                // Example: 3 finished of 8 give a bar 3/8 * 225 = 84.375 wide and 37.5 rounded to
                // 38%.
                this.processBar.Width = Convert.ToDouble(pagefinished) / pageAll * 225;
                this.processTxt.Text = Convert.ToString(Convert.ToInt32(Math.Round(Convert.ToDouble(pagefinished) / pageAll * 100, 0))) + "%";
            }
            PrepareLessionsViewModel.Instance.LoadPrepareResouceTypeNames(PrepareLessionsViewModel.Instance.GradeID);      
        }

        private void ChapterPage_Changed(object sender, MouseButtonEventArgs e)
        {
            // Waits the same 700 ms as the flip animations in PageSelect_Change, then on the UI
            // thread steps the pager one page toward the book's new sheet index.
            Thread thread = new Thread(() =>
            {
                Thread.Sleep(700);
                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    if (lastPageIndex > this.chapterBook.CurrentSheetIndex)
                    {
                        pager.PrevPage_Click(null, null);
                    }
                    else if (lastPageIndex < this.chapterBook.CurrentSheetIndex)
                    {
                        pager.NextPage_Click(null, null);
                    }
                    // Recorded so the next flip or pager change is compared with the current
                    // sheet.
                    lastPageIndex = this.chapterBook.CurrentSheetIndex;
                }));
            });
            // A background thread does not keep the process alive at exit while it waits.
            thread.IsBackground = true;
            thread.Start();
        }

        private void ToPrevPage_Click(object sender, MouseButtonEventArgs e)
        {
            // The arrows do nothing until GetData has created the pager.
            pager?.PrevPage_Click(sender, null);
        }

        private void ToNextPage_Click(object sender, MouseButtonEventArgs e)
        {
            pager?.NextPage_Click(sender, null);
        }

        private void PageSelect_Change(int pagenow)
        {
            if (lastPageIndex < pagenow)
            {
                // For a jump of more than one, the index is first set one short of the target
                // before a single forward animation: from 0 to 3 it becomes 2.
                if (pagenow - lastPageIndex > 1)
                {
                    this.chapterBook.CurrentSheetIndex = pagenow - 1;
                }
                this.chapterBook.AnimateToNextPage(true, 700);
            }
            else
            {
                if (lastPageIndex - pagenow > 1)
                {
                    // Backward works the same way: from 4 to 1 the index is set to 2 before one
                    // backward animation.
                    this.chapterBook.CurrentSheetIndex = pagenow + 1;
                }
                this.chapterBook.AnimateToPreviousPage(true, 700);
            }
            lastPageIndex = pagenow;
        }

        private void InitControl()
        {
            // Returns the book, pager and progress to the empty state before a reload, which
            // GetData then refills.
            this.chapterBook.Items.Clear();
            this.pageGrid.Children.Clear();
            this.pageNumTxt.Text = "0";
            this.finishedNumTxt.Text = "0";
            this.lastPageIndex = 0;
            this.processBar.Width = 0;
            this.processTxt.Text = "0%";
        }

        private void UDSelect_Change(int idselect, int idclass)
        {
            // An id of 0 changes nothing but still lowers the raised grid.
            if (idselect != 0)
            {
                PrepareLessionsViewModel.Instance.BookID = idselect;
                PrepareLessionsViewModel.Instance.BookClass = idclass;
                ResetChapterData(1);
            }

            if (lastGridBT != null)
            {
                // Puts the clicked grid back down to 97 once a choice is made.
                lastGridBT.SetValue(Panel.ZIndexProperty, 97);
            }
        }

        private void SubjectSelect_Change(HQ_PrepareLession_Item item)
        {
            // A null item skips the reload, but the grid is still lowered.
            if (item != null)
            {
                PrepareLessionsViewModel.Instance.SubjectID = item.SubjectID;
                PrepareLessionsViewModel.Instance.GradeID = item.GradeID;
                PrepareLessionsViewModel.Instance.VersionID = item.VersionID;
                ResetChapterData(2);
            }
            if (lastGridBT != null)
            {
                lastGridBT.SetValue(Panel.ZIndexProperty, 97);
            }
        }

        private void ResetChapterData(int type)
        {
            // Type 1 reloads prepare data for the current book. Type 2 reloads the chapter list
            // for the new subject, grade and version, picks the first book and rebuilds the book
            // selector.
            PrepareLessionsViewModel.Instance.IsBusyVisibility = Visibility.Visible;
            InitControl();
            // Only the latest reset builds the cleared book; a load still running from an earlier
            // one no longer adds its chapters and pager.
            int load = ++lastLoad;
            if (type == 1)
            {
                Thread thread = new Thread(() =>
                {
                    PrepareLessionsViewModel.Instance.LoadCharpterPrepareData(PrepareLessionsViewModel.Instance.SubjectID.ToString(),
                        PrepareLessionsViewModel.Instance.GradeID.ToString(), PrepareLessionsViewModel.Instance.VersionID.ToString(),
                        PrepareLessionsViewModel.Instance.BookClass);
                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        if (load != lastLoad)
                        {
                            return;
                        }
                        GetData();
                        PrepareLessionsViewModel.Instance.IsBusyVisibility = Visibility.Collapsed;
                    }));
                });
                thread.IsBackground = true;
                thread.Start();
            }
            if (type == 2)
            {
                // The old book selector is removed at once; a new one is added only if the reload
                // finds books.
                this.udGrid.Children.Clear();
                Thread thread = new Thread(() =>
                {
                    PrepareLessionsViewModel.Instance.LoadCharpter(PrepareLessionsViewModel.Instance.SubjectID,
                        PrepareLessionsViewModel.Instance.GradeID, PrepareLessionsViewModel.Instance.VersionID);
                    // BookID stays 0 when no books come back, so GetData is not called and the
                    // book stays empty.
                    PrepareLessionsViewModel.Instance.BookID = 0;
                    if (PrepareLessionsViewModel.Instance.ObjectEntity.Books.Count > 0)
                    {
                        PrepareLessionsViewModel.Instance.BookID = PrepareLessionsViewModel.Instance.ObjectEntity.Books[0].ID;
                        PrepareLessionsViewModel.Instance.BookClass = PrepareLessionsViewModel.Instance.ObjectEntity.Books[0].Class;
                        PrepareLessionsViewModel.Instance.LoadCharpterPrepareData(PrepareLessionsViewModel.Instance.SubjectID.ToString(),
                            PrepareLessionsViewModel.Instance.GradeID.ToString(), PrepareLessionsViewModel.Instance.VersionID.ToString(),
                            PrepareLessionsViewModel.Instance.BookClass);
                        Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            if (load != lastLoad)
                            {
                                return;
                            }
                            GetData();
                            this.udGrid.Children.Add(new SelectBox(150, 40, PrepareLessionsViewModel.Instance.BookID, PrepareLessionsViewModel.Instance.ObjectEntity.Books, UDSelect_Change));
                        }));
                    }
                    // Queued after any GetData call, so the busy indicator is hidden whether or
                    // not books were found, and also when a stale result was dropped.
                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        PrepareLessionsViewModel.Instance.IsBusyVisibility = Visibility.Collapsed;
                    }));
                });
                thread.IsBackground = true;
                thread.Start();
            }
        }

        private void PageEar_In(object sender, MouseEventArgs e)
        {
            // The arrows show while the pointer is over the page ear; Hidden keeps their layout
            // space when it leaves.
            this.prevImg.Visibility = System.Windows.Visibility.Visible;
            this.nextImg.Visibility = System.Windows.Visibility.Visible;
        }

        private void PageEar_Out(object sender, MouseEventArgs e)
        {
            this.prevImg.Visibility = System.Windows.Visibility.Hidden;
            this.nextImg.Visibility = System.Windows.Visibility.Hidden;
        }

        private void SetZindex_Click(object sender, MouseButtonEventArgs e)
        {
            // Raises the clicked grid above its siblings until a selector change lowers it; it
            // expects a Grid sender.
            lastGridBT = sender as Grid;
            lastGridBT.SetValue(Panel.ZIndexProperty, 99);
        }

        public void ChangeSize()
        {
            // The window size is in device-independent units, as the constructor's, so the book
            // takes the same margins at any dpi.
            this.ChapterBookViewBox.Width = this.chapterBook.Width = PrepareLessionsViewModel.Instance.WindowWidth - 72;
            // The sleeps block the calling thread for 700 ms before each reset.
            this.ChapterBookViewBox.Height = this.chapterBook.Height = PrepareLessionsViewModel.Instance.WindowHeight - 383;
            Thread.Sleep(700);
            // Each reset bumps lastLoad, so a type 1 result that reaches the dispatcher after the
            // second reset is dropped.
            ResetChapterData(1);
            Thread.Sleep(700);
            ResetChapterData(2);
        }
    }
}
