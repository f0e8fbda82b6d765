/*
 * Defines a plain settings carrier with one public string member per client setting: endpoint
 * URLs, credentials, display text and on/off flags stored as text. Its member names match the
 * static fields of System_Config, and System_Config.SetSystemConfigInfo copies every member
 * across, so one instance replaces the whole set of defaults at once.
 */
using System;

namespace BrataTix.Common.StaticObj
{
    /// <summary>
    /// Every member except LessonShareFriend starts as null, so any property left unset here
    /// becomes null in System_Config after the copy.
    /// </summary>
    public class EntityConfig
    {
        public string EID { get; set; }
        public string AppFrom { get; set; }
        public string AuthId { get; set; }
        public string AuthKey { get; set; }
        public string AppPlatformUri { get; set; }
        public string AppVersionKey { get; set; }
        public string CloudEcpServiceURI { get; set; }
        public string ConsumerKey { get; set; }
        public string ConsumerSecret { get; set; }
        public string EcpServiceURI { get; set; }
        public string EcpWebDiskURI { get; set; }
        public string ExperimentDownUri { get; set; }
        public string ExperimentRegeditUri { get; set; }
        public string FileUploadFilePath { get; set; }
        public string FileViewPath { get; set; }
        public string ForgotPassword { get; set; }
        public string IsShowNewbieGuide { get; set; }
        public string IsShowTop { get; set; }
        public string IsWebDiskVisible { get; set; }
        /// <summary>
        /// A public field rather than a property, and the only member with a starting value; it
        /// holds the same text as the System_Config default, so the share message survives a copy
        /// even when a caller never sets it.
        /// </summary>
        public string LessonShareFriend = "这是我的备课，我觉得很不错，现在分享给你：";
        public string LoginLogs { get; set; }
        public string logoImg { get; set; }
        public string PackageDownPath { get; set; }
        public string PackagePath { get; set; }
        public string PersonalCenterEditHeaderUri { get; set; }
        public string PersonalCenterOpenEssayUri { get; set; }
        public string PersonalCenterOpenPicUri { get; set; }
        public string QRAsk { get; set; }
        public string QRCheck { get; set; }
        public string QRQuit { get; set; }
        public string Registration { get; set; }
        public string ResourcesType { get; set; }
        public string ServicePlatformUri { get; set; }
        public string TitleName { get; set; }
        public string UpdatePath { get; set; }
        public string Version { get; set; }
        public string VersionRemark { get; set; }
        public string ViewOnlineAdd { get; set; }
        public string OrganizationService { get; set; }
    }
}
