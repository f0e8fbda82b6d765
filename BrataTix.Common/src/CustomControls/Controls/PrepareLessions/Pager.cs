using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace BrataTix.CustomControls.Controls.PrepareLessions
{
    /// <summary>
    /// The page bar under a book: previous, "page / pages", next. Pages are counted from 0 for the
    /// caller. A step asked for by a control (a sender) is handed to the caller, which turns the
    /// book; a step with no sender only follows a book that has already turned.
    /// </summary>
    public class Pager : StackPanel
    {
        private readonly int pageCount;
        private readonly Action<int> changed;
        private readonly TextBlock pageText;
        private int pageNow;

        public Pager(int pageCount, Action<int> changed)
        {
            this.pageCount = pageCount;
            this.changed = changed;
            Orientation = Orientation.Horizontal;
            HorizontalAlignment = HorizontalAlignment.Center;
            Children.Add(Button("上一页", PrevPage_Click));
            pageText = new TextBlock { VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(15, 0, 15, 0) };
            Children.Add(pageText);
            Children.Add(Button("下一页", NextPage_Click));
            ShowPage();
        }

        public void PrevPage_Click(object sender, RoutedEventArgs e)
        {
            if (pageNow > 0)
                Turn(sender, pageNow - 1);
        }

        public void NextPage_Click(object sender, RoutedEventArgs e)
        {
            if (pageNow < pageCount - 1)
                Turn(sender, pageNow + 1);
        }

        private void Turn(object sender, int page)
        {
            pageNow = page;
            ShowPage();
            if (sender != null)
                changed(pageNow);
        }

        private void ShowPage()
        {
            pageText.Text = (pageCount == 0 ? 0 : pageNow + 1) + " / " + pageCount;
        }

        private Border Button(string text, RoutedEventHandler click)
        {
            Border button = new Border
            {
                Padding = new Thickness(12, 4, 12, 4),
                CornerRadius = new CornerRadius(12),
                Background = new SolidColorBrush(Color.FromArgb(255, 219, 214, 194)),
                Cursor = Cursors.Hand,
                Child = new TextBlock { Text = text }
            };
            button.MouseLeftButtonUp += (s, e) => click(s, e);
            return button;
        }
    }
}
