using System;
using System.ComponentModel;

namespace BrataTix.Common.Enum
{
    /// <summary>
    /// Uri枚举
    /// </summary>
    public enum UriEnum
    {
        /// <summary>
        /// 注册页
        /// </summary>
        [DescriptionAttribute("注册页")]
        Registration = 0,
        /// <summary>
        /// 忘记密码页
        /// </summary>
        [DescriptionAttribute("忘记密码页")]
        ForgotPassword = 1,
        /// <summary>
        /// 首页
        /// </summary>
        [DescriptionAttribute("首页")]
        Home = 2,
        /// <summary>
        /// Essay
        /// </summary>
        [DescriptionAttribute("Essay")]
        Essay = 3,
        /// <summary>
        /// Album
        /// </summary>
        [DescriptionAttribute("Album")]
        Album = 4,
        /// <summary>
        /// Group
        /// </summary>
        [DescriptionAttribute("Group")]
        Group = 5,
        /// <summary>
        /// 网盘
        /// </summary>
        [DescriptionAttribute("网盘")]
        NetworkDisk = 6,
        /// <summary>
        /// 登录框及菜单
        /// </summary>
        [DescriptionAttribute("登录框及菜单")]
        Other = 7
    }
}
