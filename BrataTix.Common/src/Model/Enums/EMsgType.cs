using System.ComponentModel;

namespace BrataTix.Common.Model.Enums
{
    /// <summary>
    /// 聊天消息类型
    /// </summary>
    public enum EMsgType
    {
        /// <summary>
        /// 文本聊天消息
        /// </summary>
        [DescriptionAttribute("文本聊天消息")]
        Txt_Msg = 0,
        /// <summary>
        /// 文件聊天消息
        /// </summary>
        [DescriptionAttribute("文件聊天消息")]
        File_Msg = 1,
        /// <summary>
        /// 图片聊天消息
        /// </summary>
        [DescriptionAttribute("图片聊天消息")]
        Img_Msg = 2,
        /// <summary>
        /// 视频聊天消息
        /// </summary>
        [DescriptionAttribute("视频聊天消息")]
        Video_Msg = 3,
        /// <summary>
        /// 音频聊天消息
        /// </summary>
        [DescriptionAttribute("音频聊天消息")]
        Audio_Msg = 4,
        /// <summary>
        /// 自定义聊天消息
        /// </summary>
        [DescriptionAttribute("自定义聊天消息")]
        Custom_Msg = 5,
        /// <summary>
        /// 聊天表情
        /// </summary>
        [DescriptionAttribute("聊天表情")]
        Face_Msg = 6
    }
}
