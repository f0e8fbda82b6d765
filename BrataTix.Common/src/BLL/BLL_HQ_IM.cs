/**
 * 功能 跟IMdb表有关的接口
 * 
 * 
 * 
 * **/
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text;
using BrataTix.Common.Model;
using BrataTix.Common.Model.Enums;
using BrataTix.Common.SQLite;
using BrataTix.Common.StaticObj;
using BrataTix.Log;

namespace BrataTix.Common.BLL
{
    /// <summary>
    /// Keeps the chat history table IMRecordTable in the local SQLite database and hands out one
    /// shared instance through Instance. InitIMDB makes sure the table exists, InsertDataToTable
    /// writes one message, and the GetIMDataByTable overloads and GetMsg read rows back into
    /// HQChatMsg objects. Every database call goes through SqLiteDbHelper.
    /// </summary>
    public class BLL_HQ_IM {
        public static BLL_HQ_IM Instance {
            get {
                return instance;
            }
        }

        /// <summary>
        /// The shared instance is created when the class is first used. No constructor is declared,
        /// so the default public one remains, and callers can still create other instances with
        /// new.
        /// </summary>
        private static BLL_HQ_IM instance = new BLL_HQ_IM();

        /// <summary>
        /// Doubles every single quote so a value can sit inside a '...' literal in the built SQL;
        /// for example O'Neil becomes O''Neil. Null stays null, and string.Format then writes it as
        /// an empty string.
        /// </summary>
        private static string EscapeSql(string value) {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 初始化SQLLit
        /// </summary>
        /// <returns></returns>
        public bool InitIMDB() {
            // Logger.Write is called just below, so the logger is started first if it is not
            // already running.
            if (!Logger.IsInitLogger) {
                Logger.InitLogger();
            }
            Logger.Write("初始化SQLLit");
            var isSuccess = false;
            try {
                var strSql = new StringBuilder();
                var strExitsSql = new StringBuilder();
                // Counts the sqlite_master entries for a table named IMRecordTable; ExistsTable
                // uses this query to decide whether the table must be created.
                strExitsSql.Append("SELECT count(*) FROM sqlite_master WHERE type='table' AND name='IMRecordTable'");
                // This one script serves two cases. It creates the table when the table is
                // missing, and it is passed to TableUpdate together with the table name when the
                // table already exists.
                strSql.Append("CREATE TABLE IMRecordTable(");
                // A column declared integer PRIMARY KEY is the rowid in SQLite. That is the value
                // last_insert_rowid returns in InsertDataToTable, and every read orders by it, so
                // results come back in insertion order.
                strSql.Append("[ID] integer PRIMARY KEY NOT NULL,");
                strSql.Append("[Guid] nvarchar(128) NOT NULL,");
                strSql.Append("[MsgId] nvarchar(128) NULL,");
                strSql.Append("[MsgSender] nvarchar(128) NOT NULL,");
                strSql.Append("[MsgSessionId] nvarchar(128)  NULL,");
                strSql.Append("[MsgSendFace] nvarchar(1000)  NULL,");
                strSql.Append("[MsgReceiver] nvarchar(128)  NULL,");
                strSql.Append("[ChatMode] integer NOT NULL,");
                strSql.Append("[MsgType] integer NOT NULL,");
                // MsgTime is written by SQLite as local-time text, YYYY-MM-DD HH:MM:SS. The read
                // methods compare it as text against a cutoff in the same layout, and that
                // comparison is only correct because both sides share that layout.
                strSql.Append("[MsgTime] DATETIME NOT NULL,");
                strSql.Append("[IsRead] integer NOT NULL,");
                strSql.Append("[SnapshotPath] TEXT NULL,");
                strSql.Append("[Length] integer NULL,");
                strSql.Append("[MsgContent] TEXT NULL,");
                strSql.Append("[FileName] TEXT NULL)");
                if (!SqLiteDbHelper.ExistsTable(strExitsSql.ToString())) {
                    Logger.Write("表不存在，开始执行创建脚本为：" + strSql.ToString());
                    SqLiteDbHelper.ExecuteSql(strSql.ToString());
                }
                else {
                    SqLiteDbHelper.TableUpdate(strSql.ToString(), "IMRecordTable");
                }
                // true is returned only when creation or update finished without an exception. Any
                // failure is logged twice and the method returns false.
                isSuccess = true;
            }
            catch (Exception e) {
                
                Logger.Write("初始化SQLLit时出错！异常详情:" + e.Message);
                StaticVariables.LogException("InitIMDB",e.Message);
            }
            return isSuccess;
        }

        /// <summary>
        /// 插入IMDB
        /// </summary>
        /// <param name="info"></param>
        /// <returns>返回插入Id</returns>
        public int InsertDataToTable(HQChatMsg info) {
            Logger.Write("插入IM到SQLLIT中!");
            int id = 0;
            if (info != null)
            {
                // Messages of type Custom_Msg are never stored, and the method returns 0 for them,
                // the same value as for a null info.
                if (info.MsgType == EMsgType.Custom_Msg)
                {
                    return id;
                }
                
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into IMRecordTable(");
                strSql.Append("Guid,MsgId,MsgSender,MsgSessionId,MsgSendFace,MsgReceiver,ChatMode,MsgType,MsgTime,IsRead,SnapshotPath,Length,MsgContent,FileName)");
                strSql.Append(" values (");
                // The insert and a select of last_insert_rowid are sent as one command, so
                // ExecuteScalar returns the new row's ID. MsgTime is set by SQLite to the local
                // time at the moment of insert.
                strSql.Append("@Guid,@MsgId,@MsgSender,@MsgSessionId,@MsgSendFace,@MsgReceiver,@ChatMode,@MsgType,datetime(CURRENT_TIMESTAMP,'localtime'),@IsRead,@SnapshotPath,@Length,@MsgContent,@FileName);select last_insert_rowid()");
                // Each stored message gets IsRead 1. The other values are bound from info as
                // parameters, so quotes in the content need no escaping here.
                SQLiteParameter[] parameters = {
                    SqLiteDbHelper.MakeSQLiteParameter("@Guid",DbType.String,info.Guid), 
                    SqLiteDbHelper.MakeSQLiteParameter("@MsgId",DbType.String,info.MsgId),
                    SqLiteDbHelper.MakeSQLiteParameter("@MsgSender",DbType.String,info.MsgSender), 
                    SqLiteDbHelper.MakeSQLiteParameter("@MsgSessionId",DbType.String,info.MsgSessionId), 
                    SqLiteDbHelper.MakeSQLiteParameter("@MsgSendFace",DbType.String,info.MsgSendFace),
                    SqLiteDbHelper.MakeSQLiteParameter("@MsgReceiver",DbType.String,info.MsgReceiver), 
                    SqLiteDbHelper.MakeSQLiteParameter("@ChatMode",DbType.Int32,(int)info.ChatMode), 
                    SqLiteDbHelper.MakeSQLiteParameter("@MsgType",DbType.String,(int)info.MsgType), 
                    SqLiteDbHelper.MakeSQLiteParameter("@MsgTime",DbType.DateTime,DateTime.Now), 
                    SqLiteDbHelper.MakeSQLiteParameter("@IsRead",DbType.Int32,1),  
                    SqLiteDbHelper.MakeSQLiteParameter("@SnapshotPath",DbType.String,info.MsgContent), 
                    SqLiteDbHelper.MakeSQLiteParameter("@Length",DbType.String,info.Length), 
                    SqLiteDbHelper.MakeSQLiteParameter("@MsgContent",DbType.String,info.MsgContent), 
                    SqLiteDbHelper.MakeSQLiteParameter("@FileName",DbType.String,info.FileName), 
                };
                // When ExecuteScalar returns null, id stays 0 and the success message is still
                // logged.
                var result = SqLiteDbHelper.ExecuteScalar(strSql.ToString(), parameters);
                if (result != null) {
                    id = Convert.ToInt32(result);
                }
                Logger.Write("聊天记录写表成功!");
            }
            return id;
        }

        /// <summary>
        /// 查询数据
        /// </summary>
        /// <param name="friendId">消息列表Id</param>
        /// <returns></returns>
        public List<HQChatMsg> GetIMDataByTable(string friendId) {
            Logger.Write(DateTime.Now+"开始查询消息记录!");
            List<HQChatMsg> imMsgList = new List<HQChatMsg>();
            var strSql = new StringBuilder();
            // Selects one session's messages from the last seven days, leaving out MsgType 5. The
            // cutoff string uses the same layout as MsgTime, so a row stored seven days and one
            // second ago compares as smaller and is skipped.
            strSql.Append(
                string.Format(
                    "select * from IMRecordTable WHERE MsgSessionId = '{0}'  and MsgType != 5 and MsgTime > '{1}'  order by ID ", EscapeSql(friendId),DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd HH:mm:ss")));
            var dr = SqLiteDbHelper.ExecuteReader(strSql.ToString());
            // Each row becomes a new HQChatMsg with its status set to Send_Success. A NULL Length
            // or MsgTime reads as an empty string, on which int.Parse or DateTime.Parse throws;
            // that exception leaves the method.
            while (dr.Read()) {
                HQChatMsg msg = new HQChatMsg();
                msg.ChatMode = (EChatMode)(int.Parse(dr["ChatMode"].ToString()));
                msg.EMStatus = EMsgStatus.Send_Success;
                msg.Guid = dr["Guid"].ToString();
                msg.Length = int.Parse(dr["Length"].ToString());
                msg.MsgContent = dr["MsgContent"].ToString();
                msg.MsgId = dr["MsgId"].ToString();
                msg.MsgSender = dr["MsgSender"].ToString();
                msg.MsgSendFace = dr["MsgSendFace"].ToString();
                msg.MsgSessionId = dr["MsgSessionId"].ToString();
                msg.MsgTime = DateTime.Parse(dr["MsgTime"].ToString());
                msg.MsgType = (EMsgType)(int.Parse(dr["MsgType"].ToString()));
                msg.Length =  int.Parse(dr["Length"].ToString());
                msg.MsgContent = dr["MsgContent"].ToString();
                msg.FileName = dr["FileName"].ToString();
                imMsgList.Add(msg);
            }
            dr.Close();

            // Only the log text depends on the count. An empty list is still returned, and the
            // query text is logged so the filter can be checked.
            if (imMsgList.Count > 0)
            {
                Logger.Write(DateTime.Now+"记录查询完毕!共查询到："+imMsgList.Count+"消息");
            }
            else
            {

                Logger.Write(DateTime.Now+"没有查询到相关记录!查询语句为:"+strSql);
            }
            return imMsgList;
        }

        /// <summary>
        /// 查询几天的数据
        /// </summary>
        /// <param name="friendId">消息列表Id</param>
        /// <param name="dataNum">几天的数据</param>
        /// <returns></returns>
        public List<HQChatMsg> GetIMDataByTable(string friendId,int dataNum) {
            // dataNum is negated so that AddDays moves backwards. For example, dataNum 3 sets a
            // cutoff three days before now, so only messages stored after that moment come back.
            int dayOffset = -dataNum;
            List<HQChatMsg> imMsgList = new List<HQChatMsg>();
            var strSql = new StringBuilder();
            strSql.Append(
                string.Format(
                    "select * from IMRecordTable WHERE MsgSessionId = '{0}'  and MsgType != 5 and MsgTime > '{1}'  order by ID ",EscapeSql(friendId),
                    DateTime.Now.AddDays(dayOffset).ToString("yyyy-MM-dd HH:mm:ss")));
            // The row mapping and filters match the seven-day overload; only the length of the
            // window differs, and this overload writes no log.
            var dr = SqLiteDbHelper.ExecuteReader(strSql.ToString());
            while (dr.Read()) {
                HQChatMsg msg = new HQChatMsg();
                msg.ChatMode = (EChatMode)(int.Parse(dr["ChatMode"].ToString()));
                msg.EMStatus = EMsgStatus.Send_Success;
                msg.Guid = dr["Guid"].ToString();
                msg.Length = int.Parse(dr["Length"].ToString());
                msg.MsgContent = dr["MsgContent"].ToString();
                msg.MsgId = dr["MsgId"].ToString();
                msg.MsgSender = dr["MsgSender"].ToString();
                msg.MsgSendFace = dr["MsgSendFace"].ToString();
                msg.MsgSessionId = dr["MsgSessionId"].ToString();
                msg.MsgTime = DateTime.Parse(dr["MsgTime"].ToString());
                msg.MsgType = (EMsgType)(int.Parse(dr["MsgType"].ToString()));
                msg.Length = int.Parse(dr["Length"].ToString());
                msg.MsgContent = dr["MsgContent"].ToString();
                msg.FileName = dr["FileName"].ToString();
                imMsgList.Add(msg);
            }
            dr.Close();
            return imMsgList;
        }

        /// <summary>
        /// 查询几天的数据
        /// </summary>
        /// <param name="dataNum">几天的数据</param>
        /// <returns></returns>
        public List<HQChatMsg> GetIMDataByTable(int dataNum) {
            int dayOffset = -dataNum;
            List<HQChatMsg> imMsgList = new List<HQChatMsg>();
            var strSql = new StringBuilder();
            // Unlike the other overloads, this query has no session filter, so it returns messages
            // from every session inside the window, oldest ID first.
            strSql.Append(
                string.Format(
                    "select * from IMRecordTable WHERE  MsgType != 5 and MsgTime > '{0}' order by ID ",
                    DateTime.Now.AddDays(dayOffset).ToString("yyyy-MM-dd HH:mm:ss")));
            var dr = SqLiteDbHelper.ExecuteReader(strSql.ToString());
            // A null reader gives null rather than an empty list, so callers must handle both
            // results.
            if (dr == null) return null;
            while (dr.Read())
            {
                HQChatMsg msg = new HQChatMsg();
                msg.ChatMode = (EChatMode)int.Parse(dr["ChatMode"].ToString());
                msg.EMStatus = EMsgStatus.Send_Success;
                msg.Guid = dr["Guid"].ToString();
                msg.Length = int.Parse(dr["Length"].ToString());
                msg.MsgContent = dr["MsgContent"].ToString();
                msg.MsgId = dr["MsgId"].ToString();
                msg.MsgSender = dr["MsgSender"].ToString();
                msg.MsgSendFace = dr["MsgSendFace"].ToString();
                msg.MsgSessionId = dr["MsgSessionId"].ToString();
                msg.MsgTime = DateTime.Parse(dr["MsgTime"].ToString());
                msg.MsgType = (EMsgType)int.Parse(dr["MsgType"].ToString());
                msg.Length = int.Parse(dr["Length"].ToString());
                msg.MsgContent = dr["MsgContent"].ToString();
                msg.FileName = dr["FileName"].ToString();
                imMsgList.Add(msg);
            }
            dr.Close();
            return imMsgList;
        }

        /// <summary>
        /// 根据Guid 查询
        /// </summary>
        /// <param name="guid">guid</param>
        /// <returns></returns>
        public HQChatMsg GetMsg(string guid) {
            // GetMsg finds a message only if it was stored within the last seven days; older rows
            // with the same Guid are ignored.
            int days = -7;

            // The object is created before the query runs, so when no row matches, the caller gets
            // an empty HQChatMsg rather than null. Null is returned only when the reader itself is
            // null.
            HQChatMsg msg = new HQChatMsg();
            var strSql = new StringBuilder();
            strSql.Append(
                string.Format(
                    "select * from IMRecordTable WHERE Guid = '{0}'  and MsgType != 5 and MsgTime > '{1}' order by ID ", EscapeSql(guid),
                    DateTime.Now.AddDays(days).ToString("yyyy-MM-dd HH:mm:ss")));
            var dr = SqLiteDbHelper.ExecuteReader(strSql.ToString());
            if (dr == null) return null;
            // If several rows share the Guid, each row overwrites the same object, so the values
            // of the highest ID are the ones returned.
            while (dr.Read())
            {

                msg.ChatMode = (EChatMode)int.Parse(dr["ChatMode"].ToString());
                msg.EMStatus = EMsgStatus.Send_Success;
                msg.Guid = dr["Guid"].ToString();
                msg.Length = int.Parse(dr["Length"].ToString());
                msg.MsgContent = dr["MsgContent"].ToString();
                msg.MsgId = dr["MsgId"].ToString();
                msg.MsgSender = dr["MsgSender"].ToString();
                msg.MsgSendFace = dr["MsgSendFace"].ToString();
                msg.MsgSessionId = dr["MsgSessionId"].ToString();
                msg.MsgTime = DateTime.Parse(dr["MsgTime"].ToString());
                msg.MsgType = (EMsgType)int.Parse(dr["MsgType"].ToString());
                msg.Length =  int.Parse(dr["Length"].ToString());
                msg.MsgContent = dr["MsgContent"].ToString();
                msg.FileName = dr["FileName"].ToString();
               
            }
            dr.Close();
            return msg;
        }

    }
}
