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
            Module1.BaseInitFailed(7);
            Assert.False(Module1.isInitSuccessed);
            Assert.Equal(7, Module1.initErrorCode);
            Module1.BaseInitSuccess();
            Assert.True(Module1.isInitSuccessed);
            Assert.Equal(0, Module1.initErrorCode);
            Module1.BuildChatFailed(12);
            Assert.Equal(12, Module1.initErrorCode);
        }

        [Fact]
        public unsafe void GroupRemovalAndProgressReachTheHandlers()
        {
            string removed = null;
            int how = -1;
            string progressOf = null;
            CloudChatLib.groupRemovedHandler = (id, type) => { removed = id; how = type; };
            CloudChatLib.uploadDownloadProgressgHandle = (p, id, i) => progressOf = id + ":" + p + ":" + i;
            IntPtr group = Marshal.StringToHGlobalAnsi("group-1");
            try
            {
                Module1.OnGroupRemoved((sbyte*)group, (LeaveType)2);
                Module1.OnProgress(0.5f, (sbyte*)group, 3);
                CloudChatLib.uploadDownloadProgressgHandle = null;
                Module1.OnProgress(1f, (sbyte*)group, 4);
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
