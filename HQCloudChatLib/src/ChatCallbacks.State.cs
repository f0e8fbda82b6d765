using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("BrataTix.Tests")]

/// <summary>The result of the SDK's last initialisation or chat call, set by the callbacks.</summary>
internal partial class ChatCallbacks
{
    internal static bool isInitSuccessed;
    internal static int initErrorCode;
}
