// Stand-in for SQL Server Compact (System.Data.SqlServerCe), handing on to SQLite: the dialect translated.
namespace System.Data.SqlServerCe
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text.RegularExpressions;
    using Mono.Data.Sqlite;

    /// <summary>
    /// Turns SQL Server Compact's dialect into SQLite's:
    /// - CREATE TABLE: INT IDENTITY (s, i) becomes an AUTOINCREMENT primary key, text columns compare
    ///   without case as in SQL Server Compact, and DATETIME columns get triggers that store '' as
    ///   1900-01-01, the value SQL Server Compact converts it to.
    /// - ALTER TABLE … ADD CONSTRAINT and ALTER TABLE … ADD column: SQLite cannot add either, so the
    ///   table is rebuilt with it (rows, indexes, triggers and the identity counter kept); a PRIMARY
    ///   KEY that the identity column already is stays as it is.
    /// - ALTER TABLE … ALTER COLUMN … IDENTITY (s, i): the next identity becomes s.
    /// - @@IDENTITY, information_schema.tables and information_schema.columns.
    /// - date literals 'M/d/yyyy h:mm:ss AM' (en-US, as ConvertDatum writes them) become ISO text,
    ///   which sorts and compares in time order and reads back as DateTime.
    /// </summary>
    internal static class SqlCeDialect
    {
        #region fields
        private const string RebuildTable = "__SqlCeRebuild";
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        private static readonly Regex CreateTable = new Regex(@"^\s*CREATE\s+TABLE\s+\[?(\w+)\]?\s*\((.*)\)\s*$", Options);
        private static readonly Regex AddConstraint = new Regex(@"^\s*ALTER\s+TABLE\s+\[?(\w+)\]?\s+ADD\s+(CONSTRAINT\s+\[?\w+\]?\s+(PRIMARY\s+KEY\s*\(([^)]*)\))?.*)$", Options);
        private static readonly Regex AddColumn = new Regex(@"^\s*ALTER\s+TABLE\s+\[?(\w+)\]?\s+ADD\s+(?:COLUMN\s+)?(.*)$", Options);
        private static readonly Regex AlterIdentity = new Regex(@"^\s*ALTER\s+TABLE\s+\[?(\w+)\]?\s+ALTER\s+COLUMN\s+\[?\w+\]?\s+IDENTITY\s*\(\s*(-?\d+)\s*,\s*-?\d+\s*\)\s*$", Options);
        /// <summary>
        /// The increment in IDENTITY (s, i) is matched but dropped, so SQLite's AUTOINCREMENT
        /// always counts up by one, unlike SQL Server Compact, which steps by i.
        /// </summary>
        private static readonly Regex Identity = new Regex(@"\bINT(?:EGER)?\s+IDENTITY\s*\(\s*(-?\d+)\s*,\s*-?\d+\s*\)", Options);
        private static readonly Regex TextType = new Regex(@"\b(?:N?VARCHAR|N?CHAR|NTEXT)\b(?:\s*\(\s*\d+\s*\))?", Options);
        private static readonly Regex DateColumn = new Regex(@"\[?(\w+)\]?\s+DATETIME\b", Options);
        private static readonly Regex UsDate = new Regex(@"'(\d{1,2}/\d{1,2}/\d{4} \d{1,2}:\d{2}:\d{2} [AP]M)'");
        private const string UserTables = "type = 'table' AND name NOT LIKE 'sqlite%' AND name <> '" + SqlCeConnection.StandInTable + "'";
        private const string TablesView = "(SELECT name AS table_name, 'TABLE' AS table_type FROM sqlite_master WHERE " + UserTables + ")";
        /// <summary>
        /// These views offer only table_name and table_type, and table_name, column_name and
        /// ordinal_position; other INFORMATION_SCHEMA columns that SQL Server Compact gives, such
        /// as DATA_TYPE, are absent, and SQLite rejects a query that names them.
        /// </summary>
        private const string ColumnsView = "(SELECT m.name AS table_name, p.name AS column_name, p.cid + 1 AS ordinal_position FROM (SELECT name FROM sqlite_master WHERE " + UserTables + ") m, pragma_table_info(m.name) p)";
        #endregion

        #region methods
        /// <summary> The SQLite text to run, or null when the statement has been carried out here. </summary>
        public static string Translate(string sql_, SqliteConnection conn_)
        {
            if (string.IsNullOrWhiteSpace(sql_))
            {
                return sql_;
            }
            Match m = CreateTable.Match(sql_);
            if (m.Success)
            {
                string table = m.Groups[1].Value;
                string create = "CREATE TABLE [" + table + "] (" + Columns(m.Groups[2].Value) + ");\n" + DateTriggers(table, m.Groups[2].Value);
                Match identity = Identity.Match(m.Groups[2].Value);
                if (identity.Success && (identity.Groups[1].Value != "1"))
                {
                    create += string.Format(CultureInfo.InvariantCulture, "INSERT INTO sqlite_sequence (name, seq) VALUES ('{0}', {1});\n", table, long.Parse(identity.Groups[1].Value, CultureInfo.InvariantCulture) - 1);
                }
                return create;
            }
            if ((m = AddConstraint.Match(sql_)).Success)
            {
                if (!m.Groups[3].Success || !IsPrimaryKey(conn_, m.Groups[1].Value, m.Groups[4].Value))
                {
                    Rebuild(conn_, m.Groups[1].Value, m.Groups[2].Value, string.Empty);
                }
                return null;
            }
            if ((m = AddColumn.Match(sql_)).Success)
            {
                Rebuild(conn_, m.Groups[1].Value, Columns(m.Groups[2].Value), DateTriggers(m.Groups[1].Value, m.Groups[2].Value));
                return null;
            }
            if ((m = AlterIdentity.Match(sql_)).Success)
            {
                return string.Format(CultureInfo.InvariantCulture, "DELETE FROM sqlite_sequence WHERE name = '{0}' COLLATE NOCASE; INSERT INTO sqlite_sequence (name, seq) SELECT name, {1} FROM sqlite_master WHERE type = 'table' AND name = '{0}' COLLATE NOCASE",
                    m.Groups[1].Value, long.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture) - 1);
            }
            string sql = Regex.Replace(sql_, @"\binformation_schema\.tables\b", TablesView, RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\binformation_schema\.columns\b", ColumnsView, RegexOptions.IgnoreCase);
            // last_insert_rowid() gives the rowid of the latest insert into any rowid table on the
            // connection, not only into a table with an identity column.
            sql = Regex.Replace(sql, @"@@IDENTITY\b", "last_insert_rowid()", RegexOptions.IgnoreCase);
            return UsDate.Replace(sql, d_ => "'" + DateTime.ParseExact(d_.Groups[1].Value, "M/d/yyyy h:mm:ss tt", CultureInfo.GetCultureInfo("en-US"))
                .ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + "'");
        }

        private static string Columns(string definition_)
        {
            string cols = Identity.Replace(definition_, "INTEGER PRIMARY KEY AUTOINCREMENT");
            // SQLite's NOCASE folds only ASCII letters, so accented and other non-ASCII text still
            // compares with case, unlike SQL Server Compact's default case-insensitive collation.
            return TextType.Replace(cols, t_ => t_.Value + " COLLATE NOCASE");
        }

        private static string DateTriggers(string table_, string definition_)
        {
            string triggers = string.Empty;
            foreach (Match col in DateColumn.Matches(definition_))
            {
                string c = col.Groups[1].Value;
                triggers += string.Format("CREATE TRIGGER [{0}{1}SqlCeDateIns] AFTER INSERT ON [{0}] WHEN NEW.[{1}] = '' BEGIN UPDATE [{0}] SET [{1}] = '1900-01-01 00:00:00.000' WHERE rowid = NEW.rowid; END;\n", table_, c)
                    + string.Format("CREATE TRIGGER [{0}{1}SqlCeDateUpd] AFTER UPDATE OF [{1}] ON [{0}] WHEN NEW.[{1}] = '' BEGIN UPDATE [{0}] SET [{1}] = '1900-01-01 00:00:00.000' WHERE rowid = NEW.rowid; END;\n", table_, c);
            }
            return triggers;
        }

        private static bool IsPrimaryKey(SqliteConnection conn_, string table_, string columns_)
        {
            var wanted = columns_.Split(',').Select(c_ => c_.Trim(' ', '\t', '\r', '\n', '[', ']').ToUpperInvariant());
            var present = Rows(conn_, "SELECT name FROM pragma_table_info('" + table_ + "') WHERE pk > 0 ORDER BY pk").Select(c_ => c_.ToUpperInvariant());
            return wanted.SequenceEqual(present);
        }

        /// <summary> Makes the table anew with addition_ (a column or a constraint) appended to its definition. </summary>
        private static void Rebuild(SqliteConnection conn_, string table_, string addition_, string moreSql_)
        {
            string create = Rows(conn_, "SELECT sql FROM sqlite_master WHERE type = 'table' AND name = '" + table_ + "' COLLATE NOCASE").FirstOrDefault();
            if (create == null)
            {
                throw new SqlCeException(25314, string.Format("The specified table does not exist. [ {0} ]", table_));
            }
            string table = Rows(conn_, "SELECT name FROM sqlite_master WHERE type = 'table' AND name = '" + table_ + "' COLLATE NOCASE").First();
            string body = create.Substring(create.IndexOf('('));
            body = body.Substring(0, body.LastIndexOf(')')) + ", " + addition_ + ")";
            string cols = string.Join(", ", Rows(conn_, "SELECT name FROM pragma_table_info('" + table + "')").Select(c_ => "[" + c_ + "]"));
            List<string> later = Rows(conn_, "SELECT sql FROM sqlite_master WHERE tbl_name = '" + table + "' AND type IN ('index', 'trigger') AND sql IS NOT NULL");
            SqlCeConnection.Execute(conn_, "PRAGMA foreign_keys = OFF", false);
            try
            {
                using (var tx = conn_.BeginTransaction())
                {
                    SqlCeConnection.Execute(conn_, "CREATE TABLE [" + RebuildTable + "] " + body, false);
                    SqlCeConnection.Execute(conn_, string.Format("INSERT INTO [{0}] ( {1} ) SELECT {1} FROM [{2}]", RebuildTable, cols, table), false);
                    if (body.IndexOf("AUTOINCREMENT", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        SqlCeConnection.Execute(conn_, string.Format("DELETE FROM sqlite_sequence WHERE name = '{0}'; INSERT INTO sqlite_sequence (name, seq) SELECT '{0}', seq FROM sqlite_sequence WHERE name = '{1}'", RebuildTable, table), false);
                    }
                    SqlCeConnection.Execute(conn_, "DROP TABLE [" + table + "]", false);
                    SqlCeConnection.Execute(conn_, string.Format("ALTER TABLE [{0}] RENAME TO [{1}]", RebuildTable, table), false);
                    foreach (string sql in later.Concat(new[] { moreSql_ }).Where(s_ => !string.IsNullOrWhiteSpace(s_)))
                    {
                        SqlCeConnection.Execute(conn_, sql, false);
                    }
                    tx.Commit();
                }
            }
            finally
            {
                SqlCeConnection.Execute(conn_, "PRAGMA foreign_keys = ON", false);
            }
        }

        private static List<string> Rows(SqliteConnection conn_, string sql_)
        {
            var rows = new List<string>();
            using (var cmd = conn_.CreateCommand())
            {
                cmd.CommandText = sql_;
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        rows.Add(Convert.ToString(reader.GetValue(0)));
                    }
                }
            }
            return rows;
        }
        #endregion
    }
}
