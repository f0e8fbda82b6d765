using System.Windows;
using System.Windows.Controls;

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

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Window.GetWindow(this).Close();
        }
    }
}
