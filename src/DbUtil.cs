/*
 * Runs SQL text against PostgreSQL with parameters filled by name from a dictionary, and returns
 * each result row as a table of column name to string. getConnection opens a connection from the
 * application settings. createCommand finds every @name in the SQL and binds it from the
 * dictionary. selectList executes the command and converts each value through toString, so callers
 * only ever handle strings.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Text.RegularExpressions;
using Npgsql;
using NpgsqlTypes;

namespace torrelio
{
    /// <summary>
    /// データベースアクセス：SQL の @名前 パラメータを値の表から埋めて実行する
    /// </summary>
    public static class DbUtil
    {
        private static readonly Regex paramPattern = new Regex(@"(?<!@)@([A-Za-z_][A-Za-z0-9_]*)");

        public static NpgsqlConnection getConnection()
        {
            // The connection is returned already open, and the caller owns it and must dispose it.
            NpgsqlConnection conn = new NpgsqlConnection(Properties.Settings.Default.ConnectionString);
            conn.Open();
            return conn;
        }

        /// <summary>
        /// パラメータは型を付けずに渡し、型はPostgreSQLに決めさせる。空文字はNULL。
        /// </summary>
        private static NpgsqlCommand createCommand(string sql, IDictionary param, NpgsqlConnection conn, NpgsqlTransaction tran)
        {
            NpgsqlCommand cmd = new NpgsqlCommand(sql, conn, tran);
            foreach (Match m in paramPattern.Matches(sql))
            {
                string name = m.Groups[1].Value;
                // A name used twice in the SQL is bound only once, so every occurrence shares the
                // same value.
                if (cmd.Parameters.Contains(name)) continue;
                // A key that is missing from the dictionary or holds a non-string value gives null
                // here, so it is sent as NULL just like "".
                string value = param[name] as string;
                NpgsqlParameter p = new NpgsqlParameter(name, NpgsqlDbType.Unknown);
                p.Value = String.IsNullOrEmpty(value) ? (object)DBNull.Value : value;
                cmd.Parameters.Add(p);
            }
            return cmd;
        }

        public static ArrayList selectList(string sql, IDictionary param)
        {
            using (NpgsqlConnection conn = getConnection())
            {
                return selectList(sql, param, conn, null);
            }
        }

        /// <summary>
        /// 各行を 列名→文字列 の表で返す（日付は yyyy/MM/dd、NULL は ""）。
        /// columns には行が無くても列名が入る。
        /// </summary>
        public static ArrayList selectList(string sql, IDictionary param, NpgsqlConnection conn, NpgsqlTransaction tran, ArrayList columns = null)
        {
            ArrayList rows = new ArrayList();
            using (NpgsqlCommand cmd = createCommand(sql, param, conn, tran))
            using (NpgsqlDataReader reader = cmd.ExecuteReader())
            {
                // Column names are read before any row, so the list is filled even when the query
                // returns no rows.
                if (columns != null)
                {
                    for (int i = 0; i < reader.FieldCount; i++) columns.Add(reader.GetName(i));
                }
                while (reader.Read())
                {
                    Hashtable row = new Hashtable();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        // If two result columns share a name, the later column overwrites the
                        // earlier one in the row table.
                        row[reader.GetName(i)] = toString(reader.GetValue(i));
                    }
                    rows.Add(row);
                }
            }
            return rows;
        }

        private static string toString(object value)
        {
            if (value is DateTime)
            {
                return ((DateTime)value).ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
            }
            if (value is bool)
            {
                return (bool)value ? "1" : "0";
            }
            // DBNull becomes ""; any other value is formatted with the invariant culture, so 1.5
            // stays "1.5" whatever the machine's locale.
            return Convert.ToString(value == DBNull.Value ? "" : value, CultureInfo.InvariantCulture);
        }
    }
}
