using System.ComponentModel;

namespace BrataTix.Common.Model.Enums
{
    /// <summary>
    /// 聊天消息状态
    /// </summary>
    public enum EMsgStatus
    {
        // None无效状态
        // Sending发送中
        // Send_Failure发送失败
        // Send_Success发送成功

        /// <summary>
        /// 无效状态
        /// </summary>
        [DescriptionAttribute("无效状态")]
        None = 0,
        /// <summary>
        /// 发送中
        /// </summary>
        [DescriptionAttribute("发送中")]
        Sending = 1,
        /// <summary>
        /// 发送失败
        /// </summary>
        [DescriptionAttribute("发送失败")]
        Send_Failure = 2,
        /// <summary>
        /// 发送成功
        /// </summary>
        [DescriptionAttribute("发送成功")]
        Send_Success = 3
    }
}
