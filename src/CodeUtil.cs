/*
 * Looks up code lists by kind and caches each kind's rows until clearAll. Kinds starting with m_
 * read a whole table and copy its first two columns into code and name. Other kinds read their
 * rows from m_code. getList filters the rows by a parent column, and the getName and getValue
 * overloads search that filtered list for a single code.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;

namespace torrelio
{
    /// <summary>
    /// コードマスタ（m_code）と、m_ で始まる区分ではそのマスタテーブルのコード・名称
    /// </summary>
    public static class CodeUtil
    {
        private static Hashtable cache = new Hashtable();

        /// <summary>
        /// 区分の全行。各行は code, name と元の列。マスタテーブルは1列目がコード、2列目が名称。
        /// </summary>
        private static ArrayList getRows(string kbn)
        {
            ArrayList rows = (ArrayList)cache[kbn];
            // Returns the cached list itself, so callers must not modify it.
            if (rows != null) return rows;
            if (kbn.StartsWith("m_"))
            {
                // The kind is concatenated into the SQL, so only lowercase letters and underscores
                // after m_ are accepted. Anything else throws ArgumentException.
                if (!Regex.IsMatch(kbn, "^m_[a-z_]+$")) throw new ArgumentException(kbn);
                ArrayList columns = new ArrayList();
                using (var conn = DbUtil.getConnection())
                {
                    // columns is filled with the result's column names, which are used below by
                    // position.
                    rows = DbUtil.selectList("select * from " + kbn + " order by 1", new Hashtable(), conn, null, columns);
                }
                foreach (Hashtable row in rows)
                {
                    // For example, a table with columns x_cd and x_nm gives each row code = x_cd
                    // and name = x_nm. The original columns stay on the row as well.
                    row["code"] = row[columns[0]];
                    row["name"] = row[columns[1]];
                }
            }
            else
            {
                Hashtable param = new Hashtable();
                param["kbn"] = kbn;
                // Only these four columns are available to getValue for m_code kinds.
                rows = DbUtil.selectList("select code, name, koumoku1, koumoku2 from m_code where kbn = @kbn order by code", param);
            }
            // Empty results are cached too, so a kind with no rows is not queried again.
            cache[kbn] = rows;
            return rows;
        }

        /// <summary>コード一覧。parentColumn があればその列が parentValue の行だけ。</summary>
        public static ArrayList getList(string kbn, string parentColumn, string parentValue)
        {
            ArrayList list = new ArrayList();
            foreach (Hashtable row in getRows(kbn))
            {
                // A null parentValue matches only rows whose column equals "". A row without that
                // column never matches.
                if (parentColumn == null || (parentValue ?? "").Equals(row[parentColumn]))
                {
                    list.Add(row);
                }
            }
            return list;
        }

        public static string getName(string kbn, string code)
        {
            return getName(kbn, code, null, null);
        }

        public static string getName(string kbn, string code, string parentColumn, string parentValue)
        {
            return getValue(kbn, code, "name", parentColumn, parentValue);
        }

        public static string getValue(string kbn, string code, string column)
        {
            return getValue(kbn, code, column, null, null);
        }

        private static string getValue(string kbn, string code, string column, string parentColumn, string parentValue)
        {
            foreach (Hashtable row in getList(kbn, parentColumn, parentValue))
            {
                // The first matching code wins. A code that is not found gives "".
                if (row["code"].Equals(code)) return (string)row[column];
            }
            return "";
        }

        /// <summary>キャッシュを捨てる（マスタが変わったとき）</summary>
        public static void clearAll()
        {
            // After this, the next lookup of any kind reads the database again.
            cache.Clear();
        }
    }
}
