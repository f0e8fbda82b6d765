/*
 * Exposes two configuration values from one lazily created instance, reading each through
 * StaticVariables.GetUriByKey on every access.
 */
using BrataTix.Common.StaticObj;

namespace BrataTix.Module.VersionHistory.ViewModel
{
    /// <summary>The program's version and its remark, as the settings give them (VersionWindow shows them).</summary>
    public class VersionHistoryViewModel
    {
        private static VersionHistoryViewModel instance;

        /// <summary>
        /// Created on first read and kept for later reads.
        /// </summary>
        public static VersionHistoryViewModel Instance
        {
            get
            {
                if (instance == null)
                    instance = new VersionHistoryViewModel();
                return instance;
            }
        }

        public string Version
        {
            get { return StaticVariables.GetUriByKey("Version"); }
        }

        public string VersionRemark
        {
            get { return StaticVariables.GetUriByKey("VersionRemark"); }
        }
    }
}
