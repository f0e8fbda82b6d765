using System.Windows;

namespace BrataTix.Module.CaptureScreen.Views
{
    /// <summary>
    /// 截屏录制窗口: the type CaptureScreenUI keeps for its recording window field.
    /// </summary>
    public class SettingWindow : Window
    {
    }
}
