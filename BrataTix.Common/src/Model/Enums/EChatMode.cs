using System.ComponentModel;

namespace BrataTix.Common.Model.Enums
{
    /// <summary>
    /// 聊天方式
    /// </summary>
    public enum EChatMode
    {
        /// <summary>
        /// 无效模式
        /// </summary>
        [DescriptionAttribute("无效模式")]
        None = 0,
        /// <summary>
        /// 单聊
        /// </summary>
        [DescriptionAttribute("单聊")]
        Single_Chat = 1,
        /// <summary>
        /// 群聊
        /// </summary>
        [DescriptionAttribute("群聊")]
        Group_Chat = 2,
    }
}
