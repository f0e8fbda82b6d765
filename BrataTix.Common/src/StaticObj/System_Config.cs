/*
 * Holds the client's settings as public static fields that start with built-in defaults and are
 * readable and writable from anywhere in the process. SetSystemConfigInfo overwrites the settings
 * group, whose names mirror EntityConfig, in a single pass from an EntityConfig instance. The
 * later group of feature switches has no counterpart in EntityConfig and only changes by direct
 * assignment. Readers see the defaults until the copy runs, so code that depends on loaded values
 * has to run after SetSystemConfigInfo.
 */
using System;

namespace BrataTix.Common.StaticObj
{
    public class System_Config
    {
        /// <summary>
        /// Copies all 39 members of eConfig onto the matching static fields. The copy is
        /// unconditional per field: a null or empty value in eConfig replaces a non-empty default,
        /// for example an EntityConfig with only EID set leaves every URL below null.
        /// </summary>
        public static void SetSystemConfigInfo(EntityConfig eConfig)
        {
            // A null argument is ignored and every field keeps its current value, defaults
            // included.
            if (eConfig != null)
            {
                System_Config.EID = eConfig.EID;
                System_Config.AppFrom = eConfig.AppFrom;
                System_Config.AuthId = eConfig.AuthId;
                System_Config.AuthKey = eConfig.AuthKey;
                System_Config.AppPlatformUri = eConfig.AppPlatformUri;
                System_Config.AppVersionKey = eConfig.AppVersionKey;
                System_Config.CloudEcpServiceURI = eConfig.CloudEcpServiceURI;
                System_Config.ConsumerKey = eConfig.ConsumerKey;
                System_Config.ConsumerSecret = eConfig.ConsumerSecret;
                System_Config.EcpServiceURI = eConfig.EcpServiceURI;
                System_Config.EcpWebDiskURI = eConfig.EcpWebDiskURI;
                System_Config.ExperimentDownUri = eConfig.ExperimentDownUri;
                System_Config.ExperimentRegeditUri = eConfig.ExperimentRegeditUri;
                System_Config.FileUploadFilePath = eConfig.FileUploadFilePath;
                System_Config.FileViewPath = eConfig.FileViewPath;
                System_Config.ForgotPassword = eConfig.ForgotPassword;
                System_Config.IsShowNewbieGuide = eConfig.IsShowNewbieGuide;
                System_Config.IsShowTop = eConfig.IsShowTop;
                System_Config.IsWebDiskVisible = eConfig.IsWebDiskVisible;
                // Because EntityConfig initializes this field with the same text, the share
                // message stays unchanged unless the caller edits it.
                System_Config.LessonShareFriend = eConfig.LessonShareFriend;
                System_Config.LoginLogs = eConfig.LoginLogs;
                System_Config.logoImg = eConfig.logoImg;
                System_Config.PackageDownPath = eConfig.PackageDownPath;
                System_Config.PackagePath = eConfig.PackagePath;
                System_Config.PersonalCenterEditHeaderUri = eConfig.PersonalCenterEditHeaderUri;
                System_Config.PersonalCenterOpenEssayUri = eConfig.PersonalCenterOpenEssayUri;
                System_Config.PersonalCenterOpenPicUri = eConfig.PersonalCenterOpenPicUri;
                System_Config.QRAsk = eConfig.QRAsk;
                System_Config.QRCheck = eConfig.QRCheck;
                System_Config.QRQuit = eConfig.QRQuit;
                System_Config.Registration = eConfig.Registration;
                System_Config.ResourcesType = eConfig.ResourcesType;
                System_Config.ServicePlatformUri = eConfig.ServicePlatformUri;
                System_Config.TitleName = eConfig.TitleName;
                System_Config.UpdatePath = eConfig.UpdatePath;
                System_Config.Version = eConfig.Version;
                System_Config.VersionRemark = eConfig.VersionRemark;
                System_Config.ViewOnlineAdd = eConfig.ViewOnlineAdd;
                System_Config.OrganizationService = eConfig.OrganizationService;
            }
        }
        /// <summary>
        /// Returns false without reading any field, so the result does not reflect whether
        /// SetSystemConfigInfo has run.
        /// </summary>
        public static bool CheckHasConfig()
        {
            return false;

        }

        /// <summary>
        /// Defaults for the group that SetSystemConfigInfo overwrites; each one stays in effect
        /// until a non-null EntityConfig is copied in.
        /// </summary>
        public static string EID = "YOUR_ENTERPRISE_ID";
        public static string AppFrom = "";
        public static string AuthId = "YOUR_AUTH_ID";
        public static string AuthKey = "";
        public static string AppPlatformUri = "http://www.lesson-platform.example/plus/PCTransfer.ashx";
        public static string AppVersionKey = "YOUR_APP_VERSION_KEY";
        public static string CloudEcpServiceURI = "http://api.lesson-platform.example/wService/EcpWebService.asmx";
        public static string ConsumerKey = "YOUR_CONSUMER_KEY";
        public static string ConsumerSecret = "YOUR_CONSUMER_SECRET";
        public static string EcpServiceURI = "";
        public static string EcpWebDiskURI = "";
        public static string ExperimentDownUri = "http://go.lesson-platform.example/uploadfiles/client/Lab";
        /// <summary>
        /// Despite the name this is a registry subkey path, not a URL; the escaped backslashes give
        /// single separators in the actual string.
        /// </summary>
        public static string ExperimentRegeditUri = "Software\\Microsoft\\Windows\\CurrentVersion\\Uninstall";
        public static string FileUploadFilePath = "http://go.lesson-platform.example/fileUploadApi.ashx";
        public static string FileViewPath = "http://go.lesson-platform.example";
        public static string ForgotPassword = "http://www.lesson-platform.example/getupass.shtml";
        /// <summary>
        /// The flags are kept as the text "true" or "false", so readers have to compare or parse
        /// the string instead of testing a bool.
        /// </summary>
        public static string IsShowNewbieGuide = "false";
        public static string IsShowTop = "false";
        public static string IsWebDiskVisible = "false";
        public static string LessonShareFriend = "这是我的备课，我觉得很不错，现在分享给你：";
        public static string LoginLogs = "http://api.lesson-platform.example/loginlog/LoginLogs.ashx";
        public static string logoImg = "";
        /// <summary>
        /// Ends with "?", so callers append query parameters directly to it.
        /// </summary>
        public static string PackageDownPath = "http://www.lesson-platform.example/plus/lesson/DownsCompressions.ashx?";
        public static string PackagePath = "http://go.lesson-platform.example/Lesson/CompressionDown.ashx?checkparam=zalrelinRar";
        public static string PersonalCenterEditHeaderUri = "http://www.lesson-platform.example/plugIn/meitu/avatarTool.shtml";
        public static string PersonalCenterOpenEssayUri = "http://www.lesson-platform.example/User/pc/shuoshuo.shtml";
        public static string PersonalCenterOpenPicUri = "http://www.lesson-platform.example/User/pc/photo/default.shtml";
        /// <summary>
        /// These three QR URLs point at the same handler and differ only in the action query value:
        /// create, poll status and quit.
        /// </summary>
        public static string QRAsk = "http://www.lesson-platform.example/plus/QRCode/QRCodeLogin.ashx?action=createQRCode";
        public static string QRCheck = "http://www.lesson-platform.example/plus/QRCode/QRCodeLogin.ashx?action=getStatus";
        public static string QRQuit = "http://www.lesson-platform.example/plus/QRCode/QRCodeLogin.ashx?action=quitLogin";
        public static string Registration = "http://www.lesson-platform.example/reg/";
        /// <summary>
        /// A numeric code held as text, like the flags above.
        /// </summary>
        public static string ResourcesType = "0";
        public static string ServicePlatformUri = "http://www.lesson-platform.example/plus/PCTransfer.ashx";
        public static string TitleName = "名师e课";
        public static string UpdatePath = "http://go.lesson-platform.example/uploadfiles/client/Update/Zalrelin";
        public static string Version = "V1.2.3";
        public static string VersionRemark = "名师e课示例定制版";
        public static string ViewOnlineAdd = "http://view.lesson-platform.example/";
        public static string OrganizationService = "http://api.lesson-platform.example/wService/OrganizationService.asmx";



        /// <summary>
        /// Feature switches outside EntityConfig; SetSystemConfigInfo never touches them, so they
        /// keep these values unless code assigns them directly.
        /// </summary>
        public static string App = "true";
        public static string Logo = "true";
        public static string NotifyIcon = "true";
        public static string Oauth = "true";
        public static string Setting = "true";
        public static string Theme = "true";
        public static string ToolBox = "true";
        public static string WebDisk = "false";
        public static string BlackBoard = "true";
        public static string Navigation = "true";
        public static string AutoUpdate = "true";

        /// <summary>
        /// A second block of switches in the same "true"/"false" text form, likewise untouched by
        /// SetSystemConfigInfo.
        /// </summary>
        public static string Login = "true";
        public static string NewbieGuide = "false";
        public static string Experiment = "true";
        public static string VersionHistory = "true";
        public static string NetworkListening = "true";
        public static string PrepareLessions = "false";
        public static string Postil = "false";
        public static string WindowsManage = "true";
        public static string CaptureScreen = "true";
        public static string IM = "false";
        public static string PersonalCenter = "false";

    }
}
