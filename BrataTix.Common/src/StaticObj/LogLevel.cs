namespace BrataTix.Common.StaticObj
{
    /// <summary>
    /// 日志级别
    /// </summary>
    public enum LogLevel
    {
        /// <summary>
        /// 调试
        /// </summary>
        DEBUG,
        /// <summary>
        /// 正常
        /// </summary>
        NORMAL,
        /// <summary>
        /// 警告
        /// </summary>
        WARNING,
        /// <summary>
        /// 错误
        /// </summary>
        ERROR,
        /// <summary>
        /// 致命的
        /// </summary>
        CRITICAL
    }
}
