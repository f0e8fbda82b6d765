// Stands in for the page-flip book control WpfFlipPageControl.CtrlBook, which no package
// registry serves. Written from its callers (the lesson-preparation centre's chapter and
// document books): the pages are its Items, CurrentSheetIndex tells and sets the open spread,
// AnimateToNextPage/AnimateToPreviousPage(fromTop, milliseconds) turn a leaf, and dragging a
// page turns it too (the callers read CurrentSheetIndex after MouseUp).
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace WpfFlipPageControl
{
    /// <summary>
    /// A book of the pages in Items, two to a spread: sheet n shows page 2n on the left and page
    /// 2n+1 on the right. Dragging the right page leftwards (the left page rightwards) by an
    /// eighth of the book turns to the next (previous) sheet; a plain click turns nothing, so
    /// the pages' own buttons keep working. A turn folds the leaving page onto the spine, then
    /// unfolds the arriving page from it; the sheet index changes as the turn starts.
    /// </summary>
    public class CtrlBook : ItemsControl
    {
        private int currentSheetIndex;
        private Point pressedAt;

        public CtrlBook()
        {
            ItemsPanel = new ItemsPanelTemplate(new FrameworkElementFactory(typeof(Grid)));
            Background = Brushes.Transparent;
        }

        public int SheetCount
        {
            get { return (Items.Count + 1) / 2; }
        }

        public int CurrentSheetIndex
        {
            get { return currentSheetIndex; }
            set
            {
                currentSheetIndex = Math.Max(0, Math.Min(value, SheetCount - 1));
                ShowSheet();
            }
        }

        public void AnimateToNextPage(bool fromTop, int duration)
        {
            Turn(currentSheetIndex + 1, fromTop, duration);
        }

        public void AnimateToPreviousPage(bool fromTop, int duration)
        {
            Turn(currentSheetIndex - 1, fromTop, duration);
        }

        protected override void OnItemsChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
            CurrentSheetIndex = currentSheetIndex;
        }

        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);
            ShowSheet();
        }

        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonDown(e);
            pressedAt = e.GetPosition(this);
        }

        protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonUp(e);
            double moved = e.GetPosition(this).X - pressedAt.X;
            bool fromTop = pressedAt.Y < ActualHeight / 2;
            if (pressedAt.X > ActualWidth / 2 && moved < -ActualWidth / 8)
                AnimateToNextPage(fromTop, 700);
            else if (pressedAt.X < ActualWidth / 2 && moved > ActualWidth / 8)
                AnimateToPreviousPage(fromTop, 700);
        }

        private FrameworkElement Page(int index)
        {
            return index >= 0 && index < Items.Count ? Items[index] as FrameworkElement : null;
        }

        private void ShowSheet()
        {
            double pageWidth = (double.IsNaN(Width) ? ActualWidth : Width) / 2;
            for (int i = 0; i < Items.Count; i++)
            {
                FrameworkElement page = Page(i);
                if (page == null)
                    continue;
                page.Visibility = i / 2 == currentSheetIndex ? Visibility.Visible : Visibility.Collapsed;
                page.HorizontalAlignment = i % 2 == 0 ? HorizontalAlignment.Left : HorizontalAlignment.Right;
                if (pageWidth > 0)
                    page.Width = pageWidth;
            }
        }

        private void Turn(int sheet, bool fromTop, int duration)
        {
            if (sheet < 0 || sheet >= SheetCount || sheet == currentSheetIndex)
                return;
            bool forward = sheet > currentSheetIndex;
            FrameworkElement leaving = Page(2 * currentSheetIndex + (forward ? 1 : 0));
            currentSheetIndex = sheet;
            Duration half = new Duration(TimeSpan.FromMilliseconds(duration / 2.0));
            Action arrive = () =>
            {
                ShowSheet();
                FrameworkElement arriving = Page(2 * sheet + (forward ? 0 : 1));
                if (arriving != null)
                    Fold(arriving, forward ? 1 : 0, 0, 1, fromTop, half, null);
            };
            if (leaving == null)
                arrive();
            else
                Fold(leaving, forward ? 0 : 1, 1, 0, fromTop, half, arrive);
        }

        /// <summary>
        /// Folds a page about its spine edge (spineX 0 the left edge, 1 the right) from one width
        /// to another, tilted the way the leaf is lifted (from the top or the bottom corner).
        /// </summary>
        private static void Fold(FrameworkElement page, double spineX, double from, double to, bool fromTop, Duration duration, Action done)
        {
            ScaleTransform scale = new ScaleTransform(from, 1);
            SkewTransform skew = new SkewTransform();
            TransformGroup group = new TransformGroup();
            group.Children.Add(scale);
            group.Children.Add(skew);
            page.RenderTransformOrigin = new Point(spineX, 0.5);
            page.RenderTransform = group;
            DoubleAnimation fold = new DoubleAnimation(from, to, duration);
            fold.Completed += (s, e) =>
            {
                page.RenderTransform = Transform.Identity;
                if (done != null)
                    done();
            };
            scale.BeginAnimation(ScaleTransform.ScaleXProperty, fold);
            skew.BeginAnimation(SkewTransform.AngleYProperty, new DoubleAnimation((fromTop ? -10 : 10) * (1 - from), (fromTop ? -10 : 10) * (1 - to), duration));
        }
    }
}
