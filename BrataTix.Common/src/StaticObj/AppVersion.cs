/*
 * Enumerates client version kinds, each member pinned to an explicit integer from 0 to 15, so
 * reordering members keeps their numeric values.
 */
namespace BrataTix.Common.StaticObj
{
    /// <summary>
    /// 客户端版本
    /// </summary>
    public enum AppVersion
    {
        /// <summary>
        /// Zero is the default of any unassigned AppVersion, so an unset value reads as
        /// CompleteVersion.
        /// </summary>
        CompleteVersion = 0,
        LimitedVersion = 1,
        NordeVelVersion = 2,
        DAZVersion = 3,
        GXVersion = 4,
        LICVersion = 5,
        SHXVersion = 6,
        YPTVersion = 7,
        ErrorVersion = 8,
        OtherVersion = 9,
        BRANEBEX = 10,
        MIRELOR = 11,
        FunctionDemo = 12,
        MWFM = 13,
        BrataTix_Online_Small = 14,
        ForgeinCvtGoddaness = 15
    }
}
