/*
 * Static handlers for native callbacks: they record initialization and operation outcomes in two
 * shared static fields and forward group-removal, message-change and transfer-progress events to
 * delegates on CloudChatLib. Each success handler resets initErrorCode to 0 and each failure
 * handler stores its code, so the field holds only the latest outcome. Only the base-init pair
 * also sets isInitSuccessed. Message changes are copied from a native struct into a managed
 * HQCloudChatMessage by fixed byte offsets.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Security;
using std;
using HQCloudChatLib;

internal partial class ChatCallbacks
{
  internal static void BaseInitSuccess()
  {
    ChatCallbacks.isInitSuccessed = true;
    ChatCallbacks.initErrorCode = 0;
  }

  /// <summary>
  /// A later BuildChatSuccess or GroupOperationSuccess clears initErrorCode but leaves
  /// isInitSuccessed false.
  /// </summary>
  internal static void BaseInitFailed(int errCode)
  {
    ChatCallbacks.isInitSuccessed = false;
    ChatCallbacks.initErrorCode = errCode;
  }

  internal static void BuildChatSuccess()
  {
    ChatCallbacks.initErrorCode = 0;
  }

  internal static void BuildChatFailed(int Code)
  {
    ChatCallbacks.initErrorCode = Code;
  }

  /// <summary>
  /// The pointer argument is not read; only the error code is reset.
  /// </summary>
  internal static unsafe void GroupOperationSuccess(sbyte* var)
  {
    ChatCallbacks.initErrorCode = 0;
  }

  internal static void onFailed(int errCode)
  {
    ChatCallbacks.initErrorCode = errCode;
  }

  /// <summary>
  /// The member-name array is not read; only Code is kept.
  /// </summary>
  internal static unsafe void failedApplyGroup(int Code, am* arrayFailMemberName)
  {
    ChatCallbacks.initErrorCode = Code;
  }

  internal static unsafe void OnGroupRemoved(sbyte* GroupID, LeaveType type)
  {
    CloudChatLib.groupRemovedHandler(new string(GroupID), (int) type);
  }

  internal static unsafe void OnMessageChanged(RKCloudChatBaseMessage* msgObject)
  {
    HQCloudChatMessage hqCloudChatMessage = new HQCloudChatMessage();
    // With a null pointer the event still fires, carrying an unfilled HQCloudChatMessage.
    if ((IntPtr) msgObject != IntPtr.Zero)
    {
      // Offsets are bytes into the native message; the pointer slots at 0, 4 and 8 are 4 bytes
      // apart.
      hqCloudChatMessage.CreateTime = *(int*) ((byte*) msgObject + 40);
      hqCloudChatMessage.Extension = new string(*(sbyte**) ((byte*) msgObject + 20));
      hqCloudChatMessage.IndexStorage = *(int*) ((byte*) msgObject + 36);
      hqCloudChatMessage.MessageID = new string(*(sbyte**) ((byte*) msgObject + 8));
      hqCloudChatMessage.MessageStatus = (HQCloudChatLib.MessageStatus) (*(int*) ((byte*) msgObject + 28));
      hqCloudChatMessage.MessageType = (HQCloudChatLib.MessageType) (*(int*) ((byte*) msgObject + 32));
      hqCloudChatMessage.MsgDirection = (HQCloudChatLib.MessageDirection) (*(int*) ((byte*) msgObject + 24));
      hqCloudChatMessage.SenderName = new string(*(sbyte**) ((byte*) msgObject + 4));
      hqCloudChatMessage.SendTime = *(int*) ((byte*) msgObject + 44);
      hqCloudChatMessage.SessionID = new string(*(sbyte**) msgObject);
      hqCloudChatMessage.TextContent = new string(*(sbyte**) ((byte*) msgObject + 16));
    }
    CloudChatLib.msgHasChangedHandler(hqCloudChatMessage);
  }

  internal static unsafe void OnProgress(float progress, sbyte* messageID, int index)
  {
    // This is the only handler that checks for a registered delegate before invoking it.
    if (CloudChatLib.uploadDownloadProgressgHandle == null)
      return;
    CloudChatLib.uploadDownloadProgressgHandle(progress, new string(messageID), index);
  }
}
