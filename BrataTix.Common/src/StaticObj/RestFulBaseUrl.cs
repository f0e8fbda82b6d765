/*
 * Holds REST endpoint addresses and a signing key as public static string fields, read by class
 * name. The addresses fall into two groups by path prefix, localization and windows. None of the
 * fields is readonly, so any code can reassign one at runtime and every later reader sees the new
 * value.
 */
using System;

namespace BrataTix.Common.StaticObj
{
    /// <summary>
    /// Restful接口地址
    /// </summary>
    public class RestFulBaseUrl
    {
        /// <summary>
        /// The constructor does nothing; every member is static, so no instance is needed.
        /// </summary>
        public RestFulBaseUrl() { }

        //登录的管理员信息查询
        public static String ManagerUrl = "http://api.eduplatform.example/localization/users/manager.json";
        //桌面应用
        public static String AppUrl = "http://api.eduplatform.example/localization/apps/app.json";
        //基础数据
        public static String BaseDataUrl = "http://api.eduplatform.example/localization/basedata/basedata.json";

        /// <summary>
        /// From here down, fields carry no comment, so their names are the only hint to what each
        /// endpoint serves.
        /// </summary>
        public static String UserUrl = "http://api.eduplatform.example/windows/users/user.json";

        public static String BaseDataWindowsUrl = "http://api.eduplatform.example/windows/basedata/basedata.json";

        public static String ChapterUrl = "http://api.eduplatform.example/windows/resource/chapter.json"; 

        public static String LessonUrl = "http://api.eduplatform.example/windows/lesson/lesson.json";

        public static String OrganizationUserUrl = "http://api.eduplatform.example/windows/organization/user.json"; 

        public static String WebDiskUrl = "http://api.eduplatform.example/windows/webdisk/webdisk.json"; 

        public static String BlackBoardUrl = "http://api.eduplatform.example/windows/webdisk/blackboard.json"; 

        public static String DynamicUrl = "http://api.eduplatform.example/windows/space/dynamic.json";

        public static String SiteUrl = "http://api.eduplatform.example/windows/sites/site.json"; 

        /// <summary>
        /// MyAppUrl belongs to the localization group although it follows the windows entries.
        /// </summary>
        public static String MyAppUrl = "http://api.eduplatform.example/localization/apps/myapp.json";

        public static String BaseDistrictUrl = "http://api.eduplatform.example/windows/basedata/district.json";

        /// <summary>
        /// SignKey is a plain mutable static string like the addresses.
        /// </summary>
        public static string SignKey = "YOUR_SIGN_KEY";

    }
}
