using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace BrataTix.Module.WebDisk.Custom
{
    /// <summary>A veil with a busy notice, laid over the web disk while it loads.</summary>
    public class LoadingMask : UserControl
    {
        public LoadingMask()
        {
            Background = new SolidColorBrush(Color.FromArgb(0x80, 0xFF, 0xFF, 0xFF));
            Content = new TextBlock { Text = "正在加载...", HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
        }
    }
}
