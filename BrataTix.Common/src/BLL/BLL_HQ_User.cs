/*
 * Keeps the accounts that have logged in on this machine in the SQLite table HQCS_UserNew.
 * Initialization creates the table when it is missing. InsertUserInfo either adds a row or, when
 * the ID already exists, hands the work to UpdateUserInfo. Both update methods reset CreateDate to
 * the current time, so that column serves as the last-login time that the reads sort by, newest
 * first. Passwords are encrypted with Windows DPAPI before writing and decrypted on reading.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Security.Cryptography;
using BrataTix.Common.Model;
using System.Text;
using BrataTix.Common.SQLite;
using BrataTix.Common.StaticObj;
namespace BrataTix.Common.BLL
{
    public static class BLL_HQ_User
    {
        /// <summary>
        /// Doubles single quotes for values placed inside '...' literals in the SQL built by
        /// InsertUserInfo and DeleteUser; null stays null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// A remembered password is kept encrypted for the Windows account (DPAPI); a row written
        /// before that holds it as it was typed and is read as it is.
        /// </summary>
        private static string ProtectPassWord(string value)
        {
            // The UTF-8 bytes are encrypted with DataProtectionScope.CurrentUser, so only the same
            // Windows user can decrypt them, and the result is stored as Base64 text.
            return value == null ? null : Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(value), null, DataProtectionScope.CurrentUser));
        }

        private static string UnprotectPassWord(string value)
        {
            // Any failure, such as text that is not Base64 or data this user cannot decrypt,
            // returns the stored value unchanged. That is how older rows holding the password as
            // typed still load.
            try
            {
                return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(value), null, DataProtectionScope.CurrentUser));
            }
            catch (Exception)
            {
                return value;
            }
        }

        public static void Initialization()
        {
            try
            {
                StringBuilder strExitsSql = new StringBuilder();
                strExitsSql.Append("SELECT count(*) FROM sqlite_master WHERE type='table' AND name='HQCS_UserNew'");
                // The table is only created when it is missing. Unlike InitIMDB, an existing table
                // is never altered, so new columns added here would not reach an existing
                // database.
                if (!SqLiteDbHelper.ExistsTable(strExitsSql.ToString()))
                {
                    StringBuilder strSql = new StringBuilder();
                    strSql.Append("CREATE TABLE HQCS_UserNew(");
                    strSql.Append("[ID] nvarchar(128) NOT NULL,");
                    strSql.Append("[UserName] nvarchar(128) NOT NULL,");
                    strSql.Append("[RealName] nvarchar(128) NOT NULL,");
                    strSql.Append("[PassWord] nvarchar(128),");
                    strSql.Append("[FacePath] nvarchar(128),");
                    strSql.Append("[Photo] BLOB NULL,");
                    strSql.Append("[IsRemmber] nvarchar(4),");
                    strSql.Append("[IsAutoLogin] nvarchar(4),");
                    // BackgroundPicture holds the theme number. InsertUserInfo writes 0 or 6 into
                    // it, and UpdateUserTheme writes the user's value.
                    strSql.Append("[BackgroundPicture] integer,");
                    strSql.Append("[CreateDate] DATETIME NOT NULL)");
                    SqLiteDbHelper.ExecuteSql(strSql.ToString());
                }
            }
            catch (Exception ex)
            {
                StaticVariables.LogException("Initialization", ex.Message);
            }
        }

        /// <summary>
        /// GetHistoryDB fills this list, appending without clearing it first, so each call adds
        /// every row again.
        /// </summary>
        private static List<HQ_User> HistoryDBResult=new List<HQ_User>();

        public static void GetHistoryDB()
        {
            try
            { 
                StringBuilder strSql = new StringBuilder();
                strSql.Append("select * from HQCS_UserNew");
                // This method reads through ExecuteHistoryDBReader rather than ExecuteReader, and
                // maps columns the same way GetLoginRecord does.
                System.Data.SQLite.SQLiteDataReader dr = SqLiteDbHelper.ExecuteHistoryDBReader(strSql.ToString());
                while (dr.Read())
                {
                    HQ_User user = new HQ_User();
                    user.WebID = dr["ID"].ToString();
                    user.UserName = dr["UserName"].ToString();
                    user.RealName = dr["RealName"].ToString();
                    user.PassWord = UnprotectPassWord(dr["PassWord"].ToString());
                    // A NULL Photo reads as an empty string and is skipped, so the byte[] cast
                    // only runs on a stored BLOB.
                    if (!string.IsNullOrEmpty(dr["Photo"].ToString()))
                        user.Photo = (byte[])dr["Photo"];
                    user.IsRemmber = dr["IsRemmber"].ToString();
                    user.IsAutoLogin = dr["IsAutoLogin"].ToString();
                    // A NULL or non-numeric BackgroundPicture makes int.Parse throw. The catch
                    // below logs it and stops the loop, and the rows read before it stay in the
                    // list.
                    user.BackgroundPicture = int.Parse(dr["BackgroundPicture"].ToString());
                    user.LastLoginDate=DateTime.Parse(dr["CreateDate"].ToString());
                    HistoryDBResult.Add(user);
                }
                dr.Close();
            }
            catch (Exception ex)
            {
                StaticVariables.LogException("", ex.Message);
            }


        }

        /// <summary>
        /// 读取登录过的气泡
        /// </summary>
        /// <returns></returns>
        public static List<HQ_User> GetLoginRecord()
        {
            List<HQ_User> Result = new List<HQ_User>();
            try
            {
                StringBuilder strSql = new StringBuilder();
                // Newest CreateDate first, which is the most recent insert or update of each
                // account.
                strSql.Append("select * from HQCS_UserNew ORDER BY CreateDate DESC");
                System.Data.SQLite.SQLiteDataReader dr = SqLiteDbHelper.ExecuteReader(strSql.ToString());
                while (dr.Read())
                {
                    HQ_User user = new HQ_User();
                    user.WebID = dr["ID"].ToString();
                    user.UserName = dr["UserName"].ToString();
                    user.RealName = dr["RealName"].ToString();
                    user.PassWord = UnprotectPassWord(dr["PassWord"].ToString());
                    if (!string.IsNullOrEmpty(dr["Photo"].ToString()))
                        user.Photo = (byte[])dr["Photo"];
                    user.IsRemmber = dr["IsRemmber"].ToString();
                    user.IsAutoLogin = dr["IsAutoLogin"].ToString();
                    user.BackgroundPicture = int.Parse(dr["BackgroundPicture"].ToString());
                    user.LastLoginDate = DateTime.Parse(dr["CreateDate"].ToString());
                    Result.Add(user);
                }
                dr.Close();
            }
            catch (Exception ex)
            {
                StaticVariables.LogException("GetLoginRecord", ex.Message);
            }          
            return Result;
        }


        /// <summary>
        /// 获取最后一次登录的账户
        /// </summary>
        /// <returns></returns>
        public static HQ_User GetLastLoginInfo()
        {
            // When the table is empty, the caller gets a new, empty HQ_User rather than null.
            // LastLoginDate is not filled in by this method.
            HQ_User user = new HQ_User();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from HQCS_UserNew ORDER BY CreateDate DESC LIMIT 1");
            System.Data.SQLite.SQLiteDataReader dr = SqLiteDbHelper.ExecuteReader(strSql.ToString());
            if (dr.Read())
            {
                // Only the field mapping is guarded. A parse failure leaves the user partly
                // filled, and the partly filled user is still returned.
                try
                {
                    user.WebID = dr["ID"].ToString();
                    user.UserName = dr["UserName"].ToString();
                    user.RealName = dr["RealName"].ToString();
                    user.PassWord = UnprotectPassWord(dr["PassWord"].ToString());
                    if (!string.IsNullOrEmpty(dr["Photo"].ToString()))
                        user.Photo = (byte[])dr["Photo"];
                    user.IsRemmber = dr["IsRemmber"].ToString();
                    user.IsAutoLogin = dr["IsAutoLogin"].ToString();
                    user.BackgroundPicture = int.Parse(dr["BackgroundPicture"].ToString());
                }
                catch (Exception ex)
                {
                    StaticVariables.LogException("GetLastLoginInfo", ex.Message);
                }
            }
            dr.Close();
            return user;
        }
        /// <summary>
        /// 插入账户信息
        /// </summary>
        /// <param name="user"></param>
        public static void InsertUserInfo(HQ_User user)
        {
            try
            {
                StringBuilder strSql = new StringBuilder();
                StringBuilder strExitsSql = new StringBuilder();
                // The lookup is by ID. If a row with that ID exists, the call is passed to
                // UpdateUserInfo, and any exception from it is caught and logged here.
                strExitsSql.Append("select * from HQCS_UserNew where ID='" + EscapeSql(user.WebID) + "'");
                if (SqLiteDbHelper.Exists(strExitsSql.ToString()))
                {
                    UpdateUserInfo(user);
                    return;
                }
                strSql.Append("insert into HQCS_UserNew(ID,UserName,RealName,PassWord,FacePath,Photo,IsRemmber,IsAutoLogin,BackgroundPicture,CreateDate) ");
                strSql.Append("values(");
                strSql.Append("@ID,@UserName,@RealName,@PassWord,@FacePath,@Photo,@IsRemmber,@IsAutoLogin,@BackgroundPicture,datetime(CURRENT_TIMESTAMP,'localtime'))");
                //主题
                var themeInUse = StaticVariables.GetThemeInUse() == Theme.Base ? 0 : 6;
                SQLiteParameter[] parameters = {
                    SqLiteDbHelper.MakeSQLiteParameter("@ID",DbType.String,user.WebID), 
                    SqLiteDbHelper.MakeSQLiteParameter("@UserName",DbType.String,user.UserName),
                    SqLiteDbHelper.MakeSQLiteParameter("@RealName",DbType.String,user.RealName), 
                    SqLiteDbHelper.MakeSQLiteParameter("@PassWord",DbType.String,ProtectPassWord(user.PassWord)), 
                    SqLiteDbHelper.MakeSQLiteParameter("@FacePath",DbType.String,user.Face),
                    SqLiteDbHelper.MakeSQLiteParameter("@Photo",DbType.Binary,user.Photo), 
                    SqLiteDbHelper.MakeSQLiteParameter("@IsRemmber",DbType.String,user.IsRemmber), 
                    SqLiteDbHelper.MakeSQLiteParameter("@IsAutoLogin",DbType.String,user.IsAutoLogin), 
                    SqLiteDbHelper.MakeSQLiteParameter("@BackgroundPicture",DbType.Int32,themeInUse)
                };
                SqLiteDbHelper.ExecuteSql(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                StaticVariables.LogException("InsertUserInfo", ex.Message);
            }
        }
        /// <summary>
        /// 更新账户信息
        /// </summary>
        /// <param name="user"></param>
        public static void UpdateUserInfo(HQ_User user)
        {
            StringBuilder strSql = new StringBuilder();
            // Setting CreateDate to the current time moves the account to the front of
            // GetLoginRecord and makes it the GetLastLoginInfo result. UserName, FacePath and
            // BackgroundPicture are left as they are. This method has no try, so callers other
            // than InsertUserInfo see its exceptions.
            strSql.Append("update HQCS_UserNew set CreateDate=datetime(CURRENT_TIMESTAMP,'localtime'),IsRemmber=@IsRemmber,RealName=@RealName,IsAutoLogin=@IsAutoLogin,PassWord=@PassWord,Photo=@Photo where ID=@ID");
            SQLiteParameter[] parameters = {
                    SqLiteDbHelper.MakeSQLiteParameter("@ID",DbType.String,user.WebID), 
                    SqLiteDbHelper.MakeSQLiteParameter("@IsRemmber",DbType.String,user.IsRemmber), 
                    SqLiteDbHelper.MakeSQLiteParameter("@RealName",DbType.String,user.RealName),
                    SqLiteDbHelper.MakeSQLiteParameter("@IsAutoLogin",DbType.String,user.IsAutoLogin), 
                    SqLiteDbHelper.MakeSQLiteParameter("@PassWord",DbType.String,ProtectPassWord(user.PassWord)), 
                    SqLiteDbHelper.MakeSQLiteParameter("@Photo",DbType.Binary,user.Photo)
            };
            SqLiteDbHelper.ExecuteSql(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 更新账户主题
        /// </summary>
        /// <param name="user"></param>
        public static void UpdateUserTheme(HQ_User user)
        {
            StringBuilder strSql = new StringBuilder();
            // A theme change also refreshes CreateDate, so that account becomes the most recent
            // login.
            strSql.Append("update HQCS_UserNew set CreateDate=datetime(CURRENT_TIMESTAMP,'localtime'),BackgroundPicture=@BackgroundPicture where ID=@ID");
            SQLiteParameter[] parameters = {
                    SqLiteDbHelper.MakeSQLiteParameter("@ID",DbType.String,user.WebID), 
                    SqLiteDbHelper.MakeSQLiteParameter("@BackgroundPicture",DbType.Int32,user.BackgroundPicture)                   
            };
            SqLiteDbHelper.ExecuteSql(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 删除账户
        /// </summary>
        /// <param name="user"></param>
        public static int DeleteUser(HQ_User user)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns whatever ExecuteSql reports for the delete. An ID with no matching row
            // deletes nothing and raises no error here.
            strSql.Append(string.Format("delete from HQCS_UserNew where ID='{0}'", EscapeSql(user.WebID)));
            return SqLiteDbHelper.ExecuteSql(strSql.ToString());
        }
    }
}
