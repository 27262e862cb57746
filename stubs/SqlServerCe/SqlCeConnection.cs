// Stand-in for SQL Server Compact (System.Data.SqlServerCe), handing on to SQLite: a connection.
namespace System.Data.SqlServerCe
{
    using System.Data.Common;
    using System.IO;
    using System.Security.Cryptography;
    using Mono.Data.Sqlite;

    /// <summary>
    /// Opens an existing file only, and only with the password it was created with. Of the
    /// connection string it reads Data Source, Password and File Mode ('Read Only' opens read-only);
    /// Max Database Size, Max Buffer Size and Temp File Directory are accepted and left to SQLite.
    /// </summary>
    public class SqlCeConnection : DbConnection
    {
        #region fields
        /// <summary> The table of this stand-in inside each file: it holds what the password derives. </summary>
        internal const string StandInTable = "__SqlCeStandIn";

        private readonly SqliteConnection _inner = new SqliteConnection();
        private string _connectionString = string.Empty;
        #endregion

        #region constructors
        public SqlCeConnection()
        {
        }

        public SqlCeConnection(string connectionString_)
        {
            ConnectionString = connectionString_;
        }
        #endregion

        #region properties
        internal SqliteConnection Inner { get { return _inner; } }

        public override string ConnectionString
        {
            get { return _connectionString; }
            set
            {
                if (State != ConnectionState.Closed)
                {
                    throw new InvalidOperationException("The connection string can only be changed while the connection is closed.");
                }
                _connectionString = value ?? string.Empty;
            }
        }

        /// <summary> As in SQL Server Compact, the file name of the database. </summary>
        public override string Database { get { return DataSource; } }

        public override string DataSource { get { return Setting(_connectionString, "Data Source") ?? string.Empty; } }

        public override string ServerVersion { get { return "4.0.0.0"; } }

        public override ConnectionState State { get { return _inner.State; } }
        #endregion

        #region methods
        public override void Open()
        {
            string path = DataSource;
            bool readOnly = string.Equals(Setting(_connectionString, "File Mode"), "Read Only", StringComparison.OrdinalIgnoreCase);
            _inner.ConnectionString = SqliteConnectionString(path, readOnly);
            string stored;
            try
            {
                _inner.Open();
                stored = Convert.ToString(Execute(_inner, "SELECT Value FROM [" + StandInTable + "] WHERE Name = 'Password'", true));
            }
            catch (SqliteException x)
            {
                _inner.Close();
                throw new SqlCeException(28609, string.Format("The database file is not a valid SQL Server Compact database. [ Db name = {0} ]", path), x);
            }
            if (!CheckPassword(Setting(_connectionString, "Password"), stored))
            {
                _inner.Close();
                throw new SqlCeException(25028, "The specified password does not match the database password.", null, unchecked((int)0x80040E4D));
            }
            Execute(_inner, "PRAGMA foreign_keys = ON", false);
        }

        public override void Close()
        {
            _inner.Close();
        }

        public override void ChangeDatabase(string databaseName_)
        {
            throw new NotSupportedException("ChangeDatabase");
        }

        public new SqlCeCommand CreateCommand()
        {
            return new SqlCeCommand(null, this);
        }

        protected override DbCommand CreateDbCommand()
        {
            return CreateCommand();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel_)
        {
            return _inner.BeginTransaction(isolationLevel_);
        }

        protected override void Dispose(bool disposing_)
        {
            if (disposing_)
            {
                _inner.Dispose();
            }
            base.Dispose(disposing_);
        }

        /// <summary> One entry of a connection string, null if it is missing. </summary>
        internal static string Setting(string connectionString_, string key_)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString_ ?? string.Empty };
            object value;
            return builder.TryGetValue(key_, out value) ? Convert.ToString(value) : null;
        }

        /// <summary> Fails with SQL Server Compact's error when the file is missing; SQLite would make it. </summary>
        internal static string SqliteConnectionString(string path_, bool readOnly_)
        {
            if (string.IsNullOrWhiteSpace(path_) || !File.Exists(path_))
            {
                throw new SqlCeException(25046, string.Format("The database file cannot be found. Check the path to the database. [ Data Source = {0} ]", path_));
            }
            var builder = new DbConnectionStringBuilder();
            builder["Data Source"] = path_;
            builder["FailIfMissing"] = "True";
            builder["Read Only"] = readOnly_ ? "True" : "False";
            return builder.ConnectionString;
        }

        internal static object Execute(SqliteConnection conn_, string sql_, bool scalar_)
        {
            using (var cmd = conn_.CreateCommand())
            {
                cmd.CommandText = sql_;
                return scalar_ ? cmd.ExecuteScalar() : cmd.ExecuteNonQuery();
            }
        }

        /// <summary> Salt and PBKDF2 value of the password (none counts as empty), hex, as stored in the file. </summary>
        internal static string DerivePassword(string password_, byte[] salt_)
        {
            using (var kdf = new Rfc2898DeriveBytes(password_ ?? string.Empty, salt_, 1000))
            {
                return BitConverter.ToString(salt_).Replace("-", "") + ":" + BitConverter.ToString(kdf.GetBytes(32)).Replace("-", "");
            }
        }

        private static bool CheckPassword(string password_, string stored_)
        {
            int colon = (stored_ ?? string.Empty).IndexOf(':');
            if (colon <= 0)
            {
                return false;
            }
            byte[] salt = new byte[colon / 2];
            for (int i = 0; i < salt.Length; i++)
            {
                salt[i] = Convert.ToByte(stored_.Substring(2 * i, 2), 16);
            }
            return DerivePassword(password_, salt) == stored_;
        }
        #endregion
    }
}
