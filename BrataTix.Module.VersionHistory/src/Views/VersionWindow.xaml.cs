using System.Windows;
using BrataTix.Module.VersionHistory.ViewModel;

namespace BrataTix.Module.VersionHistory.Views
{
    /// <summary>The version history dialog: the program's version and its remark.</summary>
    public partial class VersionWindow : Window
    {
        public VersionWindow(VersionHistoryViewModel viewModel)
        {
            this.InitializeComponent();
            this.DataContext = viewModel;
        }
    }
}
