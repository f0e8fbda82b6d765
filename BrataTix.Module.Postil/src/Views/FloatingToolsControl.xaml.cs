using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace BrataTix.Module.Postil.Views
{
    /// <summary>The floating toolbar that FloatingToolsWin drags and docks at the screen edges.</summary>
    public partial class FloatingToolsControl : UserControl
    {
        public FloatingToolsControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// After a move: docked at "left"/"right" the tools stand in a column, else in a row, and
        /// they keep to the half of the toolbar that stays on screen ("" is not docked).
        /// </summary>
        public void EndToMove_Up(string side)
        {
            toolsPanel.Orientation = side == "left" || side == "right" ? Orientation.Vertical : Orientation.Horizontal;
            toolsPanel.HorizontalAlignment = side == "left" ? HorizontalAlignment.Right : side == "right" ? HorizontalAlignment.Left : HorizontalAlignment.Center;
            toolsPanel.VerticalAlignment = side == "top" ? VerticalAlignment.Bottom : side == "bottom" ? VerticalAlignment.Top : VerticalAlignment.Center;
        }

        private void btnPen_Click(object sender, RoutedEventArgs e)
        {
            SetEditingMode(InkCanvasEditingMode.Ink);
        }

        private void btnEraser_Click(object sender, RoutedEventArgs e)
        {
            SetEditingMode(InkCanvasEditingMode.EraseByStroke);
        }

        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            ((FloatingToolsWin)Window.GetWindow(this)).inkCanvas.Strokes.Clear();
        }

        private void btnMouse_Click(object sender, RoutedEventArgs e)
        {
            SetEditingMode(InkCanvasEditingMode.None);
        }

        /// <summary>
        /// The window's ink layer takes ink only where it has a background, so while drawing or
        /// erasing it gets a near-transparent one; with None it lets clicks through to what is under it.
        /// </summary>
        private void SetEditingMode(InkCanvasEditingMode mode)
        {
            InkCanvas ink = ((FloatingToolsWin)Window.GetWindow(this)).inkCanvas;
            ink.EditingMode = mode;
            ink.IsHitTestVisible = mode != InkCanvasEditingMode.None;
            ink.Background = mode == InkCanvasEditingMode.None ? null : new SolidColorBrush(Color.FromArgb(1, 255, 255, 255));
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Window.GetWindow(this).Close();
        }
    }
}
