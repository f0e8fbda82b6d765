using BrataTix.CustomControls.Controls.Public;
using BrataTix.Module.CaptureScreen.ViewModel;
using BrataTix.Module.CaptureScreen.Views;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace BrataTix.Module.CaptureScreen.CaptureThumb
{
    /// <summary>
    /// The clip window's surface: a mouse drag marks the region, and the menu then shows beside it.
    /// </summary>
    public class ShelterCanvas : Canvas
    {
        private Point startPoint;
        private bool isSelecting;
        private Rect selection = Rect.Empty;
        private System.Windows.Shapes.Rectangle indicator = new System.Windows.Shapes.Rectangle { Stroke = Brushes.DodgerBlue, StrokeThickness = 2, Visibility = Visibility.Collapsed };
        private LoadingMask mask = new LoadingMask { Visibility = Visibility.Collapsed };
        private CaptureScreetMenuView menu;
        private ClipScreenImageWindowViewModel windowOwner;

        /// <summary>The view model that crops from this selection; it gets the canvas's loading mask.</summary>
        public ClipScreenImageWindowViewModel WindowOwner
        {
            get { return windowOwner; }
            set
            {
                windowOwner = value;
                // Only a non-null owner receives the mask; setting null leaves the previous owner
                // holding it.
                if (value != null)
                    value.loadingMask = mask;
            }
        }

        public ShelterCanvas()
        {
            // Nearly clear, so the snapshot behind shows and the canvas still takes the mouse.
            Background = new SolidColorBrush(Color.FromArgb(1, 255, 255, 255));
            Children.Add(indicator);
            Children.Add(mask);
            // Z-index 1 keeps the mask above the indicator and the menu, which stay at the default
            // 0.
            Panel.SetZIndex(mask, 1);
            // The mask follows the canvas size so that it always covers all of it.
            SizeChanged += (s, e) => { mask.Width = e.NewSize.Width; mask.Height = e.NewSize.Height; };
            MouseLeftButtonDown += ShelterCanvas_MouseLeftButtonDown;
            MouseMove += ShelterCanvas_MouseMove;
            MouseLeftButtonUp += ShelterCanvas_MouseLeftButtonUp;
        }

        private void ShelterCanvas_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A new press drops the previous selection and hides its menu.
            ClearSelectionData();
            startPoint = e.GetPosition(this);
            isSelecting = true;
            // With capture, move and up events keep coming while the pointer leaves the canvas or
            // crosses the menu.
            CaptureMouse();
        }

        private void ShelterCanvas_MouseMove(object sender, MouseEventArgs e)
        {
            if (!isSelecting)
                return;
            // Rect built from two points normalizes them, so a drag up or to the left still gives
            // a positive width and height.
            selection = new Rect(startPoint, e.GetPosition(this));
            Canvas.SetLeft(indicator, selection.X);
            Canvas.SetTop(indicator, selection.Y);
            indicator.Width = selection.Width;
            indicator.Height = selection.Height;
            indicator.Visibility = Visibility.Visible;
        }

        private void ShelterCanvas_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!isSelecting)
                return;
            isSelecting = false;
            ReleaseMouseCapture();
            // A click without a drag marks nothing to cut.
            if (selection.IsEmpty || selection.Width < 1 || selection.Height < 1)
                return;
            if (menu == null)
            {
                menu = new CaptureScreetMenuView();
                Children.Add(menu);
            }
            // The menu goes below the selection when it fits, else above it: with ActualHeight
            // 1080, Bottom 1050 and a 40-high menu, its top is selection.Top - 40.
            double top = selection.Bottom + menu.Height <= ActualHeight ? selection.Bottom : selection.Top - menu.Height;
            // The menu's right edge lines up with the selection's; it is held at 0 when the menu
            // is wider than the room to its left.
            Canvas.SetLeft(menu, Math.Max(0, selection.Right - menu.Width));
            Canvas.SetTop(menu, Math.Max(0, top));
            menu.Visibility = Visibility.Visible;
        }

        public void ClearSelectionData()
        {
            selection = Rect.Empty;
            indicator.Visibility = Visibility.Collapsed;
            if (menu != null)
                menu.Visibility = Visibility.Collapsed;
        }

        /// <summary>The selected region in screen pixels, as the snapshot counts them.</summary>
        public Rect GetIndicatorRegion()
        {
            PresentationSource source = PresentationSource.FromVisual(this);
            // TransformToDevice scales by DPI: at 150% a 100×50 selection becomes 150×75. Without
            // a presentation source the selection comes back unscaled.
            return source == null ? selection : Rect.Transform(selection, source.CompositionTarget.TransformToDevice);
        }
    }
}
