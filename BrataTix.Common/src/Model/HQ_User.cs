/*
 * Holds one user's account fields as plain auto-properties with no checks, so any value, including
 * null strings, is stored exactly as given.
 */
using System;

namespace BrataTix.Common.Model
{
    /// <summary>
    /// 用户 (the logged-in user, and one remembered login of HQCS_UserNew)
    /// </summary>
    public class HQ_User
    {
        public string WebID { get; set; }
        public string UserName { get; set; }
        public string RealName { get; set; }
        public string GroupName { get; set; }
        public string PassWord { get; set; }
        public string Face { get; set; }
        public byte[] Photo { get; set; }
        /// <summary>
        /// IsRemmber and IsAutoLogin are strings rather than bools, so readers must compare text
        /// values instead of testing a flag.
        /// </summary>
        public string IsRemmber { get; set; }
        public string IsAutoLogin { get; set; }
        public int BackgroundPicture { get; set; }
        public DateTime LastLoginDate { get; set; }
    }
}
