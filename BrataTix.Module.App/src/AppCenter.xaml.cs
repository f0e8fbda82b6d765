using System;
using System.Windows;
using System.Windows.Controls;
using BrataTix.Module.App.ViewModel;

namespace BrataTix.Module.App.Views
{
    /// <summary>
    /// 应用中心: the app tiles and the page dots under them. One page is one screen of the tile
    /// list; a dot scrolls the list to its page.
    /// </summary>
    public partial class AppCenter : UserControl
    {
        private ScrollViewer scrollViewer;

        public AppCenter()
        {
            InitializeComponent();
            this.DataContext = AppControlViewModelRestFul.Instance;
            pageBar.SelectMouseDown += pageBar_SelectMouseDown;
        }

        /// <summary>
        /// 翻页后或应用数量、大小变化后重画页码
        /// </summary>
        private void ucApp_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            scrollViewer = e.OriginalSource as ScrollViewer;
            if (e.ViewportHeight <= 0)
                return;
            int pageCount = (int)Math.Ceiling(e.ExtentHeight / e.ViewportHeight);
            // The last page may be short, so the list's end counts as the last page.
            int page = e.VerticalOffset + e.ViewportHeight >= e.ExtentHeight ? pageCount : (int)(e.VerticalOffset / e.ViewportHeight) + 1;
            pageBar.CreatePageEllipse(pageCount);
            pageBar.SelectPage(page);
        }

        private void pageBar_SelectMouseDown(object sender, EventArgs e)
        {
            if (scrollViewer != null)
                scrollViewer.ScrollToVerticalOffset(((int)((FrameworkElement)sender).Tag - 1) * scrollViewer.ViewportHeight);
        }
    }
}
