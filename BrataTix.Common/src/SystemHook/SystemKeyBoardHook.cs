using System;
using System.Runtime.InteropServices;

namespace BrataTix.Common.SystemHook
{
    /// <summary>
    /// kernel32 console calls: the recorder stops its outside program with a Ctrl+C sent to that
    /// program's console.
    /// </summary>
    public static class SystemKeyBoardHook
    {
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool AttachConsole(int dwProcessId);

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool SetConsoleCtrlHandler(IntPtr handlerRoutine, bool add);

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool GenerateConsoleCtrlEvent(int dwCtrlEvent, int dwProcessGroupId);

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool FreeConsole();
    }
}
