using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace BrataTix.CustomControls.Controls.Public
{
    /// <summary>
    /// A dimmed cover with a wait text, shown over a view while a slow call runs.
    /// </summary>
    public class LoadingMask : UserControl
    {
        public LoadingMask()
        {
            Background = new SolidColorBrush(Color.FromArgb(0x80, 0, 0, 0));
            Content = new TextBlock { Text = "正在处理，请稍候……", Foreground = Brushes.White, FontSize = 16, HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
        }
    }
}
