/*
 * Hosts the lesson-preparation pages in a frame, all backed by the shared PrepareLessionsViewModel
 * singleton. The view model also holds this control so it can switch pages and close or minimize
 * it. On load and on resize it asks the view model to recompute the window size. The ChangeFrameTo
 * methods swap in a new chapter, document or edit page sized from the control's current
 * ActualWidth and ActualHeight.
 */
using BrataTix.Module.PrepareLessions.ViewModel;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Input;
using BrataTix.Common.Model;
using Newtonsoft.Json;

namespace BrataTix.Module.PrepareLessions.Views
{
    public partial class PrepareLessionWindow : UserControl
    {
        public PrepareLessionWindow()
        {
            this.InitializeComponent();
            this.DataContext = PrepareLessionsViewModel.Instance;
            // Registering as CurruntWin lets the view model call back into this instance; a later
            // PrepareLessionWindow replaces the reference.
            PrepareLessionsViewModel.Instance.CurruntWin = this;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

            // The size must be computed before WindowWidth and WindowHeight are copied onto
            // mainBody just below.
            PrepareLessionsViewModel.Instance.CalculationWindowSzie(null);
            mainBody.Width = PrepareLessionsViewModel.Instance.WindowWidth;
            mainBody.Height = PrepareLessionsViewModel.Instance.WindowHeight;
            // InitData runs on a thread-pool task, so the handler returns without waiting and the
            // second size calculation may run while loading is still in progress.
            Task.Factory.StartNew(() =>
            {
                PrepareLessionsViewModel.Instance.InitData();
            });
            PrepareLessionsViewModel.Instance.CalculationWindowSzie(null);
        }



        /// <summary>
        /// 跳转到目录界面
        /// </summary>
        public void ChangeFrameToCharpter()
        {
            // A new page is built on every call, so nothing from the previous page is carried
            // over.
            frame.Content = new AllChapters(this.ActualWidth, this.ActualHeight);
        }

        /// <summary>
        /// 跳转到文件界面
        /// </summary>
        public void ChangeFrameToDocument()
        {
            frame.Content = new AllDocuments(this.ActualWidth, this.ActualHeight);
        }

        /// <summary>
        /// 跳转到编辑框架界面
        /// </summary>
        public void ChangeFrameToEditLession()
        {
            frame.Content = new EditLession(this.ActualWidth);
        }

        private void CloseWindow_Click(object sender, MouseButtonEventArgs e)
        {
            PrepareLessionsViewModel.Instance.CloseWin(this);
        }

        private BitmapImage LoadImage(string url)
        {
            return new BitmapImage(new Uri(url, UriKind.RelativeOrAbsolute));
        }

        private void MinWindow_Click(object sender, MouseButtonEventArgs e)
        {
            PrepareLessionsViewModel.Instance.MinWin(this);
        }

        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            PrepareLessionsViewModel.Instance.CalculationWindowSzie(null);
            System.Threading.Thread.Sleep(1000);
            // Only the page type currently in the frame is told to resize; any other frame content
            // is left unchanged.
            var content = frame.Content as AllChapters;
            if (content != null)
            {
                content.ChangeSize();
            }

            var content1 = frame.Content as AllDocuments;
            if (content1 != null)
            {
                content1.ChangeSize();
            }

            var content2 = frame.Content as EditLession;
            if (content2 != null)
            {
                content2.ChangeSize();
            }
        }

        private void changeSize()
        {
            frame.Width = PrepareLessionsViewModel.Instance.WindowWidth;
            frame.Height = PrepareLessionsViewModel.Instance.WindowHeight;
        }

        
    }
}
