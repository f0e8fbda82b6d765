/*
 * Holds one chat message as plain settable properties with no logic; chat mode, message type and
 * status are enums.
 */
using System;
using BrataTix.Common.Model.Enums;

namespace BrataTix.Common.Model
{
    /// <summary>
    /// 聊天消息 (one row of IMRecordTable)
    /// </summary>
    public class HQChatMsg
    {
        public string Guid { get; set; }
        public string MsgId { get; set; }
        public string MsgSender { get; set; }
        public string MsgSessionId { get; set; }
        public string MsgSendFace { get; set; }
        public string MsgReceiver { get; set; }
        public string MsgContent { get; set; }
        public string FileName { get; set; }
        public int Length { get; set; }
        /// <summary>
        /// A value type, so an unset message reports DateTime.MinValue, not null.
        /// </summary>
        public DateTime MsgTime { get; set; }
        /// <summary>
        /// Unset enum properties hold 0, whether or not the enum names that value.
        /// </summary>
        public EChatMode ChatMode { get; set; }
        public EMsgType MsgType { get; set; }
        public EMsgStatus EMStatus { get; set; }
    }
}
