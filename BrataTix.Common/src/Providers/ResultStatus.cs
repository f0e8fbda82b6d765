using System.ComponentModel;

namespace BrataTix.Common.Providers
{
    /// <summary>
    /// 查询结果状态
    /// </summary>
    public enum ResultStatus
    {
        /// <summary>
        /// 操作成功
        /// </summary>
        [Description("操作成功")]
        Valid = 0,

        /// <summary>
        /// AuthID参数为空
        /// </summary>
        [Description("AuthID参数为空")]
        AuthID_Missing = -1,

        /// <summary>
        /// AuthID被拒绝
        /// </summary>
        [Description("AuthID被拒绝")]
        AuthID_Rejected = -2,

        /// <summary>
        /// AuthID被暂停
        /// </summary>
        [Description("AuthID被暂停")]
        AuthID_Stopping = -3,

        /// <summary>
        /// 接口服务已过了有效期
        /// </summary>
        [Description("接口服务已过了有效期")]
        AuthID_Expired = -4,

        /// <summary>
        /// 访问接口的来源服务器IP不合法
        /// </summary>
        [Description("访问接口的来源服务器IP不合法")]
        AuthID_ServerIp_Rejected = -5,

        /// <summary>
        /// 时间戳参数为空
        /// </summary>
        [Description("时间戳参数为空")]
        TimesTamp_Missing = -6,

        /// <summary>
        /// 时间戳无效
        /// </summary>
        [Description("时间戳无效")]
        TimesTamp_Rejected = -7,

        /// <summary>
        /// 签名参数为空
        /// </summary>
        [Description("签名参数为空")]
        Sign_Missing = -8,

        /// <summary>
        /// 签名错误
        /// </summary>
        [Description("签名错误")]
        Sign_Rejected = -9,

        /// <summary>
        /// 临时令牌参数为空
        /// </summary>
        [Description("临时令牌参数为空")]
        RequestToken_Missing = -10,

        /// <summary>
        /// 临时令牌被拒绝
        /// </summary>
        [Description("临时令牌被拒绝")]
        RequestToken_Rejected = -11,

        /// <summary>
        /// 临时令牌过期
        /// </summary>
        [Description("临时令牌过期")]
        RequestToken_Expired = -12,

        /// <summary>
        /// 临时令牌访问受限
        /// </summary>
        [Description("临时令牌访问受限")]
        RequestToken_Protected = -13,

        /// <summary>
        /// 未找到任何必要参数
        /// </summary>
        [Description("未找到任何必要参数")]
        Parameters_Missing = -14,

        /// <summary>
        /// 缺少必要的参数
        /// </summary>
        [Description("缺少必要的参数")]
        Parameters_NullOrEmpty = -15,

        /// <summary>
        /// 参数被拒绝
        /// </summary>
        [Description("参数被拒绝")]
        Parameters_Rejected = -16,

        /// <summary>
        /// 回调地址参数为空
        /// </summary>
        [Description("回调地址参数为空")]
        CallBackUrl_NotFound = -17,

        /// <summary>
        /// 系统出现异常
        /// </summary>
        [Description("系统出现异常")]
        Api_Exception = -51,

        /// <summary>
        /// 远程连接错误
        /// </summary>
        [Description("远程连接错误")]
        Api_ConnectError = -52,

        /// <summary>
        /// 数据写入失败
        /// </summary>
        [Description("数据写入失败")]
        Api_WriteFailure = 1,

        /// <summary>
        /// 	数据重复写入
        /// </summary>
        [Description("数据重复写入")]
        Api_WriteRepeat = 2,

        /// <summary>
        /// 接口调用时发生错误
        /// </summary>
        [Description("接口调用时发生错误")]
        Api_CallError = 3,

        /// <summary>
        /// 接口调用时返回数据为空
        /// </summary>
        [Description("接口调用时返回数据为空")]
        Api_CallNoData = 4
    }
}
