/*
 * Code-behind for the capture menu. It hides the save-to-cloud button when the IsWebDiskVisible
 * setting is exactly "false" and shifts the share button to fill the gap. It also sets the share
 * button's tooltip according to whether the current clip view model came from IM, then binds a
 * clip view model from HelperMothed as its DataContext.
 */
using BrataTix.Module.CaptureScreen.CaptureThumb;
using BrataTix.Module.CaptureScreen.Common;
using BrataTix.Module.CaptureScreen.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace BrataTix.Module.CaptureScreen.Views
{
    /// <summary>
    /// CaptureScreetMenuView.xaml 的交互逻辑
    /// </summary>
    public partial class CaptureScreetMenuView : UserControl
    {
        public CaptureScreetMenuView()
        {
            InitializeComponent();
            // This runs before the constructor calls CreateClipViewModel, so the tooltip reflects
            // HelperMothed.ClipViewModel as it stood when the menu was built.
            this.showCloudBtn();
            ClipScreenImageWindowViewModel vm = HelperMothed.CreateClipViewModel();
            this.DataContext = vm;
        }

        private void showCloudBtn()
        {
            if (global::BrataTix.Common.StaticObj.StaticVariables.GetUriByKey("IsWebDiskVisible") == "false")
            {
                this.btnSaveToCloud.Visibility = System.Windows.Visibility.Collapsed;
                // Moves the share button to the midpoint of the two left margins. For example,
                // with save at 100 and share at 200, the new left is (200-100)/2+100 = 150.
                var margin = (this.btnShareToSpace.Margin.Left - this.btnSaveToCloud.Margin.Left) / 2 + this.btnSaveToCloud.Margin.Left;
                this.btnShareToSpace.Margin = new System.Windows.Thickness(margin, this.btnShareToSpace.Margin.Top, this.btnShareToSpace.Margin.Right, this.btnShareToSpace.Margin.Bottom);

            }
            if (HelperMothed.ClipViewModel != null && HelperMothed.ClipViewModel.IsFromIM)
            {
                this.btnShareToSpace.ToolTip = "完成截屏";
            }
            else
            {
                this.btnShareToSpace.ToolTip = "转到白板";
            }
        }
    }
}
