using System.Windows;

namespace BrataTix.Module.WebDisk.Views
{
    /// <summary>A window for the web disk; the view model keeps a field of it, and nothing opens one.</summary>
    public class WebDiskWindow : Window
    {
    }
}
