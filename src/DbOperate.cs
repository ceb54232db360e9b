/*
 * Gives the forms one way to run SQL against a local SQLite database file and get back tables,
 * scalars or affected-row counts. Every public method goes through Run, which opens a fresh
 * connection per call, binds the arguments in order to the ? placeholders, hands the open command
 * to a callback and disposes both when the callback returns. Constructing an instance first
 * creates the main database from a schema script if its file is missing.
 */
using System;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace LJ_QuestionnaireSystem
{
    /// <summary>
    /// 数据访问类。数据库为 SQLite（代替 Access 引擎），文件仍以 .mdb 命名，
    /// 位于工作目录之上两级的 DataBase 文件夹；文件不存在时按同目录的 Questionnaire.sql 建库。
    /// 新写的 SQL 以 ? 占位，参数按顺序传入。
    /// </summary>
    public class DbOperate
    {
        //主数据库文件
        public static string DbFile
        {
            // Resolved against the current working directory, not the executable's folder, so
            // starting the program from another directory points at a different file.
            get { return Path.GetFullPath(Path.Combine(Path.Combine("..", ".."), Path.Combine("DataBase", "Questionnaire.mdb"))); }
        }

        //合并统计时导入的数据库副本
        private static string UniteDbFile
        {
            get { return Path.GetFullPath(Path.Combine(Path.Combine("..", ".."), Path.Combine("DataBase", "1.mdb"))); }
        }

        public DbOperate()
        {
            if (!File.Exists(DbFile))
            {
                string schema = File.ReadAllText(Path.Combine(Path.GetDirectoryName(DbFile), "Questionnaire.sql"));
                // Opening a connection to a missing file makes SQLite create it, and the whole
                // script text is then executed as a single command with no arguments.
                Run(DbFile, schema, new object[0], cmd => cmd.ExecuteNonQuery());
            }
        }

        /// <summary>
        /// 取得查询结果
        /// </summary>
        public DataTable GetDataTable(string sql, params object[] args)
        {
            return Run(DbFile, sql, args, cmd => Fill(cmd, 0, 0));
        }

        /// <summary>
        /// 分页查询：从第 offset 行起最多取 pageSize 行
        /// </summary>
        public DataTable GetPageDataTable(string sql, int offset, int pageSize)
        {
            // Takes no arguments, so the SQL must carry no placeholders; e.g. offset 20 and
            // pageSize 10 fills rows 20 to 29, counted from zero.
            return Run(DbFile, sql, new object[0], cmd => Fill(cmd, offset, pageSize));
        }

        /// <summary>
        /// 第一行第一列的整数值，无结果时为 0
        /// </summary>
        public int ExcuteScrSql(string sql, params object[] args)
        {
            return Run(DbFile, sql, args, cmd => ToInt(cmd.ExecuteScalar()));
        }

        /// <summary>
        /// 第一行第一列的字符串值，无结果时为空串
        /// </summary>
        public string ExcuteStrScrSql(string sql, params object[] args)
        {
            return Run(DbFile, sql, args, cmd => Convert.ToString(cmd.ExecuteScalar()));
        }

        /// <summary>
        /// 执行语句，返回受影响的行数
        /// </summary>
        public int ExcuteIntSql(string sql, params object[] args)
        {
            return Run(DbFile, sql, args, cmd => cmd.ExecuteNonQuery());
        }

        /// <summary>
        /// 执行语句
        /// </summary>
        public void ExcuteSql(string sql, params object[] args)
        {
            Run(DbFile, sql, args, cmd => cmd.ExecuteNonQuery());
        }

        /// <summary>
        /// 在导入合并的数据库(DataBase/1.mdb)上查询
        /// </summary>
        public DataTable GetUniteDataTable(string sql)
        {
            return Run(UniteDbFile, sql, new object[0], cmd => Fill(cmd, 0, 0));
        }

        /// <summary>
        /// 在导入合并的数据库(DataBase/1.mdb)上取第一行第一列的整数值，无结果时为 0
        /// </summary>
        public int ExcuteUniteScrSql(string sql)
        {
            return Run(UniteDbFile, sql, new object[0], cmd => ToInt(cmd.ExecuteScalar()));
        }

        private static int ToInt(object value)
        {
            // A scalar query that returns no row gives null and SQL NULL gives DBNull; both become
            // 0, and anything else must be convertible to int.
            return value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }

        private static DataTable Fill(SqliteCommand cmd, int offset, int pageSize)
        {
            DataSet ds = new DataSet();
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(cmd))
            {
                // A pageSize of zero or less means no paging and fills every row.
                if (pageSize > 0)
                    adapter.Fill(ds, offset, pageSize, "table");
                else
                    adapter.Fill(ds, "table");
            }
            return ds.Tables["table"];
        }

        private static T Run<T>(string file, string sql, object[] args, Func<SqliteCommand, T> action)
        {
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + file + ";Version=3"))
            using (SqliteCommand cmd = new SqliteCommand(sql, conn))
            {
                foreach (object arg in args)
                {
                    // Unnamed parameters bind by position, so args must follow the order of the ?
                    // marks in the SQL.
                    cmd.Parameters.Add(new SqliteParameter { Value = arg });
                }
                conn.Open();
                // The callback runs while the connection is open and must finish reading before
                // the using blocks dispose the command and connection.
                return action(cmd);
            }
        }
    }
}
