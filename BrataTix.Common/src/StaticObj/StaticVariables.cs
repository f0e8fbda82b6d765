using System;
using System.Configuration;
using System.IO;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Web;
using System.Windows;
using BrataTix.Common.Model;
using BrataTix.Log;
using Newtonsoft.Json;

namespace BrataTix.Common.StaticObj
{
    /// <summary>
    /// Process-wide state of the running program: the logged-in user, the shell window, the
    /// edition and theme, and the settings read from the program's config file.
    /// WPF values are kept in object fields so that the class loads where WPF does not.
    /// </summary>
    public static class StaticVariables
    {
        private static object currentWindow;
        private static object appRegion;

        /// <summary>当前登录用户</summary>
        public static HQ_User User { get; set; }

        /// <summary>主窗体</summary>
        public static Window CurrentWiondow
        {
            get { return (Window)currentWindow; }
            set { currentWindow = value; }
        }

        /// <summary>The shell's area that holds the parts; disabled while a capture runs.</summary>
        public static UIElement AppRegion
        {
            get { return (UIElement)appRegion; }
            set { appRegion = value; }
        }

        /// <summary>The theme the user chose (Setting's theme buttons).</summary>
        public static Theme ThemeInUse { get; set; }

        public static bool BlackBoradHasSaved { get; set; }
        public static bool IsBoardopen { get; set; }
        public static bool IsOpenMicrolecture { get; set; }
        public static string IMCaprureScreenPath { get; set; }

        /// <summary>The whiteboard's files, under the user's documents.</summary>
        public static string BlackBoardFileRootPath
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "BrataTix", "BlackBoard"); }
        }

        /// <summary>The logged-in user's password as it travels in a query string.</summary>
        public static string EncodePassword
        {
            get { return User == null ? string.Empty : HttpUtility.UrlEncode(User.PassWord); }
        }

        public static string AuthId { get { return GetUriByKey("AuthId"); } }
        public static string AuthKey { get { return GetUriByKey("AuthKey"); } }
        public static string ICloudAuthId { get { return GetUriByKey("ICloudAuthId"); } }
        public static string ICloudAuthKey { get { return GetUriByKey("ICloudAuthKey"); } }

        public static readonly NetworkStatus Network = new NetworkStatus();

        /// <summary>
        /// The appSettings value of the key in the running program's config file, or else the
        /// System_Config field of that name (null when neither has it).
        /// </summary>
        public static string GetUriByKey(string key)
        {
            string value = ConfigurationManager.AppSettings[key];
            if (value != null)
                return value;
            FieldInfo field = typeof(System_Config).GetField(key, BindingFlags.Public | BindingFlags.Static);
            return field == null ? null : (string)field.GetValue(null);
        }

        /// <summary>Writes the appSettings value of the key back to the program's config file.</summary>
        public static void ChangeConfiguration(string key, string value)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (config.AppSettings.Settings[key] == null)
                config.AppSettings.Settings.Add(key, value);
            else
                config.AppSettings.Settings[key].Value = value;
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }

        /// <summary>The edition named by the "AppVersion" setting.</summary>
        public static AppVersion GetCurrentVersion()
        {
            AppVersion version;
            return System.Enum.TryParse(GetUriByKey("AppVersion"), out version) ? version : AppVersion.CompleteVersion;
        }

        public static Theme GetThemeInUse()
        {
            return ThemeInUse;
        }

        public static void LogException(string methodName, string message)
        {
            Logger.Write("[" + methodName + "] " + message);
        }

        /// <summary>The name without the characters a file name cannot hold.</summary>
        public static string TrimSpecialWord(string name)
        {
            return string.Concat((name ?? string.Empty).Split(Path.GetInvalidFileNameChars()));
        }

        /// <summary>Records a user operation, stamped with the user and the time, in the log.</summary>
        public static void InsertOperationRecord(OperationRecord record)
        {
            record.ID = Guid.NewGuid().ToString();
            record.UID = User == null ? null : User.WebID;
            Logger.Write("Operation " + JsonConvert.SerializeObject(record));
        }
    }

    /// <summary>NetworkState 0 is online, 1 offline.</summary>
    public class NetworkStatus
    {
        public int NetworkState
        {
            get { return NetworkInterface.GetIsNetworkAvailable() ? 0 : 1; }
        }
    }
}
