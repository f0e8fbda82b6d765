namespace BrataTix.Common.StaticObj
{
    /// <summary>
    /// 枚举 主题类型
    /// </summary>
    public enum Theme
    {
        /// <summary>
        /// Base
        /// </summary>
        Base = 0, 
        /// <summary>
        /// 空间
        /// </summary>
        Space = 1,
        Blue = 2,
        Brown = 3,
        Red = 4
    }
}
