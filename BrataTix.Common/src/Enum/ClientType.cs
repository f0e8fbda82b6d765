using System;
using System.ComponentModel;

namespace BrataTix.Common.Enum
{
    /// <summary>
    /// 客户端类型
    /// </summary>
    public enum ClientType
    {
        /// <summary>
        /// Web端
        /// </summary>
        [DescriptionAttribute("Web端")]
        Web = 1,
        /// <summary>
        /// CS端
        /// </summary>
        [DescriptionAttribute("CS端")]
        CS = 2,
        /// <summary>
        /// ios端
        /// </summary>
        [DescriptionAttribute("ios端")]
        IOS = 3,
        /// <summary>
        /// 安卓端
        /// </summary>
        [DescriptionAttribute("安卓端")]
        Android = 4
    }
}
