using System.Windows;
using BrataTix.Common.Model;
using BrataTix.Module.WebDisk.ViewModel;

namespace BrataTix.Module.WebDisk.Views
{
    /// <summary>
    /// Lists what a zip or rar package of the web disk holds: the package is fetched into the
    /// download folder and its entries are shown as a tree.
    /// </summary>
    public partial class PreviewComPacketWindow : Window
    {
        private readonly PreviewComPacketViewModel viewModel = new PreviewComPacketViewModel();

        public PreviewComPacketWindow(HQ_WebDiskFile file)
        {
            InitializeComponent();
            DataContext = viewModel;
            viewModel.InitCommand.Execute(file);
            viewModel.CacheCommand.Execute(file);
        }

        private void TreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            viewModel.SelectChangedCommand.Execute(e.NewValue);
        }
    }
}
