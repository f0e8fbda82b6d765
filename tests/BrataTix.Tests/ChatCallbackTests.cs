/*
 * Calls the static ChatCallbacks entry points directly, as the native chat SDK would, and checks
 * the static fields and CloudChatLib handlers they feed. Native strings are built as ANSI memory
 * with Marshal and passed as sbyte pointers, which is why the second test is unsafe.
 */
using System;
using System.Runtime.InteropServices;
using HQCloudChatLib;
using Xunit;

namespace BrataTix.Tests
{
    /// <summary>The chat SDK's callbacks, called as the SDK would.</summary>
    public class ChatCallbackTests
    {
        [Fact]
        public void InitResultIsRecordedAndLaterCallsOverwriteTheCode()
        {
            // initErrorCode holds the code of the latest failure callback, and a success resets it
            // to 0, as the following assertions trace.
            ChatCallbacks.BaseInitFailed(7);
            Assert.False(ChatCallbacks.isInitSuccessed);
            Assert.Equal(7, ChatCallbacks.initErrorCode);
            ChatCallbacks.BaseInitSuccess();
            Assert.True(ChatCallbacks.isInitSuccessed);
            Assert.Equal(0, ChatCallbacks.initErrorCode);
            ChatCallbacks.BuildChatFailed(12);
            Assert.Equal(12, ChatCallbacks.initErrorCode);
        }

        [Fact]
        public unsafe void GroupRemovalAndProgressReachTheHandlers()
        {
            string removed = null;
            int how = -1;
            string progressOf = null;
            CloudChatLib.groupRemovedHandler = (id, type) => { removed = id; how = type; };
            CloudChatLib.uploadDownloadProgressgHandle = (p, id, i) => progressOf = id + ":" + p + ":" + i;
            // StringToHGlobalAnsi gives the null-terminated byte string a native caller would
            // pass; the finally block frees it even if a callback throws.
            IntPtr group = Marshal.StringToHGlobalAnsi("group-1");
            try
            {
                ChatCallbacks.OnGroupRemoved((sbyte*)group, (LeaveType)2);
                ChatCallbacks.OnProgress(0.5f, (sbyte*)group, 3);
                // With the handler cleared, the next progress callback must not throw and must
                // leave progressOf at its earlier value.
                CloudChatLib.uploadDownloadProgressgHandle = null;
                ChatCallbacks.OnProgress(1f, (sbyte*)group, 4);
            }
            finally
            {
                Marshal.FreeHGlobal(group);
            }
            Assert.Equal("group-1", removed);
            Assert.Equal(2, how);
            Assert.Equal("group-1:0.5:3", progressOf);
        }
    }
}
