using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;

namespace BrataTix.Common.SQLite
{
    /// <summary>
    /// The program's local SQLite database (DbPath) and the previous version's database
    /// (HistoryDbPath), read once when the tables are upgraded.
    /// </summary>
    public static class SqLiteDbHelper
    {
        public static string DbPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BrataTix.db");
        public static string HistoryDbPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HQCS.db");

        private static SQLiteConnection Open(string path)
        {
            SQLiteConnection connection = new SQLiteConnection("Data Source=" + path);
            connection.Open();
            return connection;
        }

        private static int Count(string path, string countSql)
        {
            using (SQLiteConnection connection = Open(path))
            using (SQLiteCommand command = new SQLiteCommand(countSql, connection))
            {
                return Convert.ToInt32(command.ExecuteScalar());
            }
        }

        /// <summary>True when the history database exists and the count query finds rows there.</summary>
        public static bool ExistsDB(string countSql)
        {
            return File.Exists(HistoryDbPath) && Count(HistoryDbPath, countSql) > 0;
        }

        /// <summary>True when the count query finds rows in the current database.</summary>
        public static bool ExistsTable(string countSql)
        {
            return Count(DbPath, countSql) > 0;
        }

        /// <summary>True when the query returns at least one row in the current database.</summary>
        public static bool Exists(string sql)
        {
            using (SQLiteConnection connection = Open(DbPath))
            using (SQLiteCommand command = new SQLiteCommand(sql, connection))
            using (SQLiteDataReader reader = command.ExecuteReader())
            {
                return reader.Read();
            }
        }

        public static int ExecuteSql(string sql)
        {
            return ExecuteSql(sql, null);
        }

        /// <summary>Runs the statement on the current database and returns the rows it changed.</summary>
        public static int ExecuteSql(string sql, SQLiteParameter[] parameters)
        {
            using (SQLiteConnection connection = Open(DbPath))
            using (SQLiteCommand command = new SQLiteCommand(sql, connection))
            {
                if (parameters != null)
                    command.Parameters.AddRange(parameters);
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>Runs the statements on the current database and returns the first value they select.</summary>
        public static object ExecuteScalar(string sql, SQLiteParameter[] parameters)
        {
            using (SQLiteConnection connection = Open(DbPath))
            using (SQLiteCommand command = new SQLiteCommand(sql, connection))
            {
                if (parameters != null)
                    command.Parameters.AddRange(parameters);
                return command.ExecuteScalar();
            }
        }

        public static SQLiteDataReader ExecuteReader(string sql)
        {
            return ExecuteReader(sql, null);
        }

        /// <summary>The reader closes its connection when it is closed.</summary>
        public static SQLiteDataReader ExecuteReader(string sql, SQLiteParameter[] parameters)
        {
            return Reader(DbPath, sql, parameters);
        }

        public static SQLiteDataReader ExecuteHistoryDBReader(string sql)
        {
            return Reader(HistoryDbPath, sql, null);
        }

        private static SQLiteDataReader Reader(string path, string sql, SQLiteParameter[] parameters)
        {
            SQLiteConnection connection = Open(path);
            SQLiteCommand command = new SQLiteCommand(sql, connection);
            if (parameters != null)
                command.Parameters.AddRange(parameters);
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Brings an existing table to the given CREATE statement: the table is rebuilt from that
        /// statement and the columns both forms share are copied over.
        /// </summary>
        public static void TableUpdate(string createSql, string tableName)
        {
            string oldTable = tableName + "_old";
            using (SQLiteConnection connection = Open(DbPath))
            using (SQLiteTransaction transaction = connection.BeginTransaction())
            {
                List<string> oldColumns = Columns(connection, tableName);
                Run(connection, "ALTER TABLE [" + tableName + "] RENAME TO [" + oldTable + "]");
                Run(connection, createSql);
                List<string> shared = Columns(connection, tableName).FindAll(oldColumns.Contains);
                string columns = "[" + string.Join("],[", shared) + "]";
                Run(connection, "INSERT INTO [" + tableName + "](" + columns + ") SELECT " + columns + " FROM [" + oldTable + "]");
                Run(connection, "DROP TABLE [" + oldTable + "]");
                transaction.Commit();
            }
        }

        private static List<string> Columns(SQLiteConnection connection, string tableName)
        {
            List<string> columns = new List<string>();
            using (SQLiteCommand command = new SQLiteCommand("PRAGMA table_info([" + tableName + "])", connection))
            using (SQLiteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                    columns.Add(reader["name"].ToString());
            }
            return columns;
        }

        private static void Run(SQLiteConnection connection, string sql)
        {
            using (SQLiteCommand command = new SQLiteCommand(sql, connection))
                command.ExecuteNonQuery();
        }

        public static SQLiteParameter MakeSQLiteParameter(string name, DbType type, object value)
        {
            SQLiteParameter parameter = new SQLiteParameter(name, type);
            parameter.Value = value ?? DBNull.Value;
            return parameter;
        }
    }
}
