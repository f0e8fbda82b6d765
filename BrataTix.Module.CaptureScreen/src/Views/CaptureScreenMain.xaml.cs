using BrataTix.Module.CaptureScreen.ViewModel;
using System.Windows;

namespace BrataTix.Module.CaptureScreen.Views
{
    /// <summary>
    /// 录屏窗口: closing it ends a running recording.
    /// </summary>
    public partial class CaptureScreenMain : Window
    {
        public CaptureScreenMain()
        {
            InitializeComponent();
            // Reuses the shared view model when one exists, so this window takes over its state
            // instead of starting a new one.
            CaptureScreenViewModel vm = CaptureScreenViewModel.Instance ?? new CaptureScreenViewModel();
            vm.currentWindow = this;
            this.DataContext = vm;
            // Clearing currentWindow on close is what lets CaptureScreenUI.Func open a new capture
            // window the next time.
            this.Closed += (s, e) =>
            {
                vm.Finish();
                vm.currentWindow = null;
            };
        }
    }
}
