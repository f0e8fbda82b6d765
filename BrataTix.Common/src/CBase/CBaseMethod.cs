using System;
using System.Diagnostics;
using BrataTix.Common.StaticObj;

namespace BrataTix.Common.CBase
{
    public static class CBaseMethod
    {
        /// <summary>
        /// Registers an ActiveX control with regsvr32, silently, and waits until it is done. A
        /// failure is logged; regsvr32 itself reports nothing in silent mode.
        /// </summary>
        public static void RegsvrOCX(string ocxPath)
        {
            try
            {
                ProcessStartInfo startInfo = new ProcessStartInfo("regsvr32.exe", "/s \"" + ocxPath + "\"");
                startInfo.CreateNoWindow = true;
                startInfo.UseShellExecute = false;
                using (Process process = Process.Start(startInfo))
                {
                    process.WaitForExit();
                }
            }
            catch (Exception ex)
            {
                StaticVariables.LogException("RegsvrOCX", ex.Message);
            }
        }
    }
}
