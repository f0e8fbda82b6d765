using System.Collections.ObjectModel;
using System.Windows;
using BrataTix.Common.Model;

namespace BrataTix.Module.WebDisk.Views
{
    /// <summary>
    /// Shows the pictures of the current list one at a time, starting at the one clicked.
    /// </summary>
    public partial class ImageViewer : Window
    {
        private readonly ObservableCollection<HQ_WebDiskFile> images;

        public ImageViewer(ObservableCollection<HQ_WebDiskFile> images, HQ_WebDiskFile current)
        {
            InitializeComponent();
            this.images = images;
            DataContext = current;
        }

        private void btnPrevious_Click(object sender, RoutedEventArgs e)
        {
            Step(-1);
        }

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            Step(1);
        }

        /// <summary>Moves through the pictures, going round at either end.</summary>
        private void Step(int step)
        {
            int index = images.IndexOf((HQ_WebDiskFile)DataContext) + step;
            DataContext = images[(index + images.Count) % images.Count];
        }
    }
}
