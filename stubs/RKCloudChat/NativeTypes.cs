// Stand-in declarations for the native RKCloudChat SDK types that the callbacks in ChatCallbacks name. The SDK
// (32-bit native code reached through the mixed-mode HQCloudChatLib) cannot be had; these are plain
// declarations so that the managed part builds. The SDK calls the callbacks with pointers to its own
// structures, whose layout ChatCallbacks reads by byte offset.

namespace std
{
    /// <summary>A native list of member names (failedApplyGroup's argument); opaque here.</summary>
    public struct am
    {
    }
}

/// <summary>How a member left a group, passed to OnGroupRemoved and forwarded as an int.</summary>
public enum LeaveType
{
}

/// <summary>The SDK's message structure; ChatCallbacks reads it by byte offset, so it is opaque here.</summary>
public struct RKCloudChatBaseMessage
{
}
