/*
 * Stores each user's app entries in a SQLite table and moves rows over from a history database
 * when the table is rebuilt. Initialization must run before the other methods, because it creates
 * or updates the table. If the helper reports that a history database exists, GetHistoryDB first
 * loads its rows into the static HistoryDBResult list, which every instance shares. When the table
 * has to be created, those rows are written back through InsertApp. The remaining methods read,
 * insert, replace and delete rows through SqLiteDbHelper with parameterised SQL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BrataTix.Common.Model;
using BrataTix.Common.SQLite;

namespace BrataTix.Common.BLL
{
    /// <summary>
    /// 应用业务逻辑
    /// </summary>
    public class BLL_HQ_App
    {
        /// <summary>
        /// 系统历史本地数据库数据.
        /// </summary>
        private static List<App> HistoryDBResult = new List<App>();

        /// <summary>
        /// 表名
        /// </summary>
        public const string TableName = "HQCS_App";

        /// <summary>
        /// 数据库存在语句
        /// </summary>
        public string ExistsSql = string.Format("select count(*) from {0}", TableName);

        /// <summary>
        /// 初始化
        /// </summary>
        public BLL_HQ_App()
        {

        }

        /// <summary>
        /// 初始化数据库
        /// </summary>
        public void Initialization()
        {
            // sqlCreate holds the full table definition, and dbSql holds a query that counts
            // sqlite_master entries named after the table.
            StringBuilder sqlCreate = new StringBuilder();
            StringBuilder dbSql = new StringBuilder();

            // The same query text goes to both ExistsDB and ExistsTable, so those two helpers
            // decide what the count means for each case.
            dbSql.Append(string.Format("SELECT count(*) FROM sqlite_master WHERE type='table' AND name='{0}'", TableName));

            // ID is declared AUTOINCREMENT, which is why InsertApp leaves ID out of its column
            // list and lets SQLite assign it.
            sqlCreate.Append(string.Format("CREATE TABLE {0}(", TableName));
            sqlCreate.Append("[ID] integer PRIMARY KEY AUTOINCREMENT NOT NULL,");
            sqlCreate.Append("[IsExe] BOOLEAN NOT NULL,");
            sqlCreate.Append("[AppPath] nvarchar(128),");
            sqlCreate.Append("[Name] nvarchar(128) NOT NULL,");
            sqlCreate.Append("[Picurl] nvarchar(128) NOT NULL,");
            sqlCreate.Append("[Image] BLOB NULL,");
            sqlCreate.Append("[Remark] nvarchar(128),");
            sqlCreate.Append("[Score] decimal(1,1),");
            sqlCreate.Append("[GroupID] integer DEFAULT 0,");
            sqlCreate.Append("[InstallCount] integer DEFAULT 0,");
            sqlCreate.Append("[UserName] nvarchar(128) NOT NULL,");
            sqlCreate.Append("[AppID] nvarchar(128) NOT NULL,");
            sqlCreate.Append("[Recommend] BOOLEAN NOT NULL)");

            #region 当原来的数据库存在时,取出原库数据,升级新的数据表时,数据库应该保持一致.

            //1.当数据库不存在,表不存在
            //2.当数据库存在,表不存在
            //3.当数据库存在,表存在

            if (SqLiteDbHelper.ExistsDB(dbSql.ToString()))
            {
                //历史数据库中,
                GetHistoryDB();
            }

            #endregion

            // When the table is missing it is created and then filled from the history rows. If it
            // already exists, the create statement is passed to TableUpdate instead, and the
            // history rows are not inserted by this method.
            if (!SqLiteDbHelper.ExistsTable(dbSql.ToString()))
            {
                SqLiteDbHelper.ExecuteSql(sqlCreate.ToString());

                //将旧数据写入新建表中.
                if (HistoryDBResult.Count > 0)
                {
                    foreach (var app in HistoryDBResult)
                    {
                        // InsertApp does not pass ID, so the copied rows get fresh IDs in list
                        // order rather than their old ones.
                        InsertApp(app);
                    }
                }
            }
            else
            {
                // TableUpdate receives the current definition and the table name, so a change to
                // the columns above is also what drives the update of an existing table.
                SqLiteDbHelper.TableUpdate(sqlCreate.ToString(), BLL_HQ_App.TableName);
            }


        }

        #region  数据库升级，更换数据操作功能

        /// <summary>
        ///升级，更换数据库时,获取历史数据库数据
        /// </summary>
        public void GetHistoryDB()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format("select * from {0} ", TableName));


            // The rows come from the history database through ExecuteHistoryDBReader, not from the
            // current database that ExecuteReader uses in GetListApp.
            SQLiteDataReader sqlReader = SqLiteDbHelper.ExecuteHistoryDBReader(strSql.ToString());
            while (sqlReader.Read())
            {
                BrataTix.Common.Model.App app = new Model.App();

                // SQLite integers come back as 64-bit values, so they go through ToString and
                // int.Parse instead of a direct cast to int.
                app.ID = int.Parse(sqlReader["ID"].ToString());
                app.AppID = (string)sqlReader["AppID"];
                // Direct casts like these require non-NULL values of the matching type, and a NULL
                // in any of these columns, Score included, makes the cast throw.
                app.IsExe = (bool)sqlReader["IsExe"];
                app.Name = (string)sqlReader["Name"];
                app.Picurl = (string)sqlReader["Picurl"];

                // Convert.ToString turns a NULL Remark into an empty string instead of throwing.
                app.Remark = Convert.ToString(sqlReader["Remark"]);

                app.Score = (decimal)sqlReader["Score"];
                app.UserName = (string)sqlReader["UserName"];
                // The as-cast yields null for a NULL Image. This is the only read path in the
                // class that fills Image.
                app.Image = sqlReader["Image"] as byte[];
                app.InstallCount = int.Parse(sqlReader["InstallCount"].ToString());
                app.GroupID = int.Parse(sqlReader["GroupID"].ToString());

                app.AppPath = Convert.ToString(sqlReader["AppPath"]);
                app.Recommend = (bool)sqlReader["Recommend"];
                HistoryDBResult.Add(app);

            }
            // The reader is closed here once every row has been added to the shared list.
            sqlReader.Close();
        }

        #endregion

        /// <summary>
        /// 根据用户名获取应用信息
        /// </summary>
        public List<BrataTix.Common.Model.App> GetListApp(string userName)
        {
            List<BrataTix.Common.Model.App> appsList = new List<App>();
			StringBuilder strSql = new StringBuilder(1024);
			// The user name is bound as a parameter, and only rows whose UserName matches exactly
			// are returned.
			strSql.Append("select * from " + TableName + " where UserName=@userName");
			SQLiteParameter[] para = new[]{
				SqLiteDbHelper.MakeSQLiteParameter("@userName",DbType.String,userName),
			};
			SQLiteDataReader sqlReader = SqLiteDbHelper.ExecuteReader(strSql.ToString(),para);
            while (sqlReader.Read())
            {
                BrataTix.Common.Model.App app = new Model.App();

                // The mapping is the same as in GetHistoryDB, except that Image is never read, so
                // the returned apps carry no image data.
                app.ID = int.Parse(sqlReader["ID"].ToString());
                app.AppID = (string)sqlReader["AppID"];
                app.IsExe = (bool)sqlReader["IsExe"];
                app.Name = (string)sqlReader["Name"];
                app.Picurl = (string)sqlReader["Picurl"];
                app.Remark = Convert.ToString(sqlReader["Remark"]);

                app.Score = (decimal)sqlReader["Score"];
                app.UserName = (string)sqlReader["UserName"];

                app.InstallCount = int.Parse(sqlReader["InstallCount"].ToString());
                app.GroupID = int.Parse(sqlReader["GroupID"].ToString());
                app.AppPath = Convert.ToString(sqlReader["AppPath"]);
                app.Recommend = (bool)sqlReader["Recommend"];
                appsList.Add(app);
            }
            // The reader is closed before returning. With no matching rows, the list comes back
            // empty rather than null.
            sqlReader.Close();

            return appsList;
        }


        /// <summary>
        /// 添加一条应用数据
        /// </summary>
        public void InsertApp(App app)
        {
            StringBuilder strSql = new StringBuilder();
            // The column names, the placeholders on the next line and the parameter array must
            // stay in step; there are twelve of each.
            strSql.Append("insert into " + TableName + "(IsExe,Name,Picurl,Remark,Score,UserName,Image,InstallCount,GroupID,AppPath,Recommend,AppID) values(");
            strSql.Append("@IsExe,@Name,@Picurl,@Remark,@Score,@UserName,@Image,@InstallCount,@GroupID,@AppPath,@Recommend,@AppID");
            strSql.Append(")");

            SQLiteParameter[] parameters ={
                    SqLiteDbHelper.MakeSQLiteParameter("@IsExe", DbType.Boolean,app.IsExe),
                    SqLiteDbHelper.MakeSQLiteParameter("@Name", DbType.String, app.Name),
                    SqLiteDbHelper.MakeSQLiteParameter("@Picurl", DbType.String, app.Picurl),
                    SqLiteDbHelper.MakeSQLiteParameter("@Remark", DbType.String, app.Remark),
                    SqLiteDbHelper.MakeSQLiteParameter("@Score", DbType.Decimal, app.Score),
                    SqLiteDbHelper.MakeSQLiteParameter("@UserName", DbType.String, app.UserName),
                    SqLiteDbHelper.MakeSQLiteParameter("@Image", DbType.Binary, app.Image),
                    SqLiteDbHelper.MakeSQLiteParameter("@InstallCount", DbType.Int32, app.InstallCount),
                    SqLiteDbHelper.MakeSQLiteParameter("@GroupID", DbType.Int32, app.GroupID),
                    SqLiteDbHelper.MakeSQLiteParameter("@AppPath", DbType.String,app.AppPath),
                    SqLiteDbHelper.MakeSQLiteParameter("@Recommend", DbType.Boolean,app.Recommend),
                    SqLiteDbHelper.MakeSQLiteParameter("@AppID", DbType.String, app.AppID),
                                   };
            // The app's own ID is neither used nor updated by this insert.
            SqLiteDbHelper.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 更新一条应用数据
        /// </summary>
        public void UpdateApp(App app)
        {
            // Both branches insert, so this is delete-then-insert. For example, an app with ID 5
            // is deleted (count 1), then reinserted under a new autoincrement ID while app.ID
            // still reads 5. If no row had ID 5, it acts as a plain insert.
            if (DeleteApp(app) > 0)
            {
                InsertApp(app);
            }
            else
            {
                //insert for default
                InsertApp(app);
            }
        }

        /// <summary>
        /// 删除一条应用数据
        /// </summary>
        /// <returns></returns>
        public int DeleteApp(App app)
        {
            StringBuilder strSql = new StringBuilder();
			strSql.Append("delete from " + TableName + " where ID=@ID");
			SQLiteParameter[] para = new[]{
				SqLiteDbHelper.MakeSQLiteParameter("@ID",DbType.Int32,app.ID),
			};
            // Returns the helper's result, which UpdateApp compares with zero as the count of rows
            // removed.
            return SqLiteDbHelper.ExecuteSql(strSql.ToString(),para);
        }

        /// <summary>
        /// 删除当前用户的所有app
        /// </summary>
        public int DeleteAllApp(string userName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from " + TableName + " where UserName=@userName");
            SQLiteParameter[] para = new[]{
                SqLiteDbHelper.MakeSQLiteParameter("@userName",DbType.String,userName),
            };
            // Removes every row for that user name and returns the helper's result in the same way
            // as DeleteApp.
            return SqLiteDbHelper.ExecuteSql(strSql.ToString(), para);
        }
    }
}
