using System;
using System.ComponentModel;

namespace BrataTix.Common.Enum
{
    /// <summary>
    /// 登录类型
    /// </summary>
    public enum LoginType
    {
        /// <summary>
        /// 账号
        /// </summary>
        [DescriptionAttribute("账号")]
        AP = 1,
        /// <summary>
        /// 扫码
        /// </summary>
        [DescriptionAttribute("扫码")]
        SC = 2,
        /// <summary>
        /// QQ
        /// </summary>
        [DescriptionAttribute("QQ")]
        QQ = 3,
        /// <summary>
        /// 短信
        /// </summary>
        [DescriptionAttribute("短信")]
        MB = 4
    }
}
