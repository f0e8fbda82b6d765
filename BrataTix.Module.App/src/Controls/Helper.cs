namespace BrataTix.Module.App.Controls
{
    /// <summary>应用中心的界面状态</summary>
    public static class Helper
    {
        /// <summary>是否是桌面图标编辑模式 (PageBar's edit box turns it on and off; tiles move only while it is on)</summary>
        public static bool IsAppUiEditModel { get; set; }
    }
}
