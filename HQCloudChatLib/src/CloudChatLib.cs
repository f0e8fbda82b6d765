using System;

namespace HQCloudChatLib
{
    /// <summary>
    /// The chat library's managed side: the handlers the program sets, which the SDK callbacks in
    /// ChatCallbacks forward to.
    /// </summary>
    public static class CloudChatLib
    {
        /// <summary>A group was removed: group id and how the user left it.</summary>
        public static Action<string, int> groupRemovedHandler;

        /// <summary>A message was received or changed its state.</summary>
        public static Action<HQCloudChatMessage> msgHasChangedHandler;

        /// <summary>Upload/download progress: progress, message id, index.</summary>
        public static Action<float, string, int> uploadDownloadProgressgHandle;
    }

    /// <summary>A chat message as the SDK reports it.</summary>
    public class HQCloudChatMessage
    {
        public string SessionID { get; set; }
        public string SenderName { get; set; }
        public string MessageID { get; set; }
        public string TextContent { get; set; }
        public string Extension { get; set; }
        public int CreateTime { get; set; }
        public int SendTime { get; set; }
        public int IndexStorage { get; set; }
        public MessageStatus MessageStatus { get; set; }
        public MessageType MessageType { get; set; }
        public MessageDirection MsgDirection { get; set; }
    }

    /// <summary>The SDK's message state code.</summary>
    public enum MessageStatus
    {
    }

    /// <summary>The SDK's message type code.</summary>
    public enum MessageType
    {
    }

    /// <summary>The SDK's message direction code.</summary>
    public enum MessageDirection
    {
    }
}
