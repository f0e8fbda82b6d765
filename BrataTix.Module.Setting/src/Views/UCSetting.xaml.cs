/*
 * Settings control that binds to the shared SettingViewModel singleton and gives it a reference to
 * itself; once loaded it shows buttons and tooltips by application version, and its popup handlers
 * close SystemPopup or SettingPopup on mouse leave or left-button release.
 */
using BrataTix.Module.Setting.ViewModel;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using BrataTix.Common;
using BrataTix.Common.StaticObj;
using System.Runtime.InteropServices;

namespace BrataTix.Module.Setting.Views
{
    /// <summary><c><see cref="UCSetting"/></c>设置界面</summary>
    public partial class UCSetting : UserControl
    {
        /// <summary>构造函数</summary>
        public UCSetting()
        {
            InitializeComponent();
            DataContext = SettingViewModel.Instance;
            // Each new control overwrites UCControl, so the singleton view model refers to the
            // most recently constructed control.
            SettingViewModel.Instance.UCControl = this;
            this.Loaded += UCSetting_Loaded;
        }
        /// <summary>初始化显示</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UCSetting_Loaded(object sender, RoutedEventArgs e)
        {
            // For ForgeinCvtGoddaness the password button replaces the personal-space button;
            // otherwise only the personal button's tooltip is set and visibility stays as declared
            // in XAML.
            if (StaticVariables.GetCurrentVersion() == AppVersion.ForgeinCvtGoddaness)
            {
                this.btnEditPassword.Visibility = Visibility.Visible;
                this.btnPerson.Visibility = Visibility.Collapsed;
                this.btnEditPassword.ToolTip = "单击修改密码";
            }
            else
            {
                this.btnPerson.ToolTip = "单击进入个人空间首页";
            }
        }
        /// <summary>
        /// SetLastError keeps the Win32 error code available to callers after a false return.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SystemParametersInfo", SetLastError = true)]
        public static extern bool SystemParametersInfoSet(uint action, uint uiParam, uint vparam, uint init);
        /// <summary>系统动态<see cref="System.Windows.Controls.Primitives.Popup"/>失去焦点</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SystemPopup_MouseLeave(object sender, MouseEventArgs e)
        {
            SystemPopup.IsOpen = false;
        }
        ///<summary>动态Popup更多功能失去焦点</summary>
        ///<param name="sender"></param>
        ///<param name="e"></param>
        private void SettingPopup_MouseLeave(object sender, MouseEventArgs e)
        {
            SettingPopup.IsOpen = false;
        }

        /// <summary>系统动态<see cref="System.Windows.Controls.Primitives.Popup"/>失去焦点</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SystemPopup_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            SystemPopup.IsOpen = false;
        }
        /// <summary>系统动态<see cref="System.Windows.Controls.Primitives.Popup"/>失去焦点</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SystemPopup_PreviewMouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            SystemPopup.IsOpen = false;
        }
    }
}
