using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Database.BusinessObjects;
using Taldetec.Api.Database.Exception;
using Taldetec.Api.Logging;
using Taldetec.Api.MultiLang;

using Taldetec.Api;
using Taldetec.Api.Tools;

namespace Taldetec.Api.Database.AdoNet
{
    // http://www.codeguru.com/columns/kate/how-to-easily-and-safely-disconnect-from-a-database.htm
    // http://drdobbs.com/architecture-and-design/184406008
	// https://msdn.microsoft.com/en-us/library/dd984800%28v=vs.110%29.aspx (Cross-Thread Operations)
    public abstract class Database : IDatabase, IDisposable
    {
        #region Constants

        /// <summary>
        /// Both limits enter the connection string only together with a password, in
        /// CreateConnectionString.
        /// </summary>
        private const int MaxDbSize = 250;
        private const int MaxBufferSize = 1024;
        public const string SQLCESERVER = "ADO.NET.SqlCeServer";

        #endregion

        #region enums

        /// <summary>
        /// Default (0) writes no File Mode entry into the connection string.
        /// </summary>
        public enum EOpenMode
        {
            Default = 0,

            /// <summary> Open a database in read-write, exclusive mode. May not be supported on all host operating systems. </summary>
            /// <remarks> When the Windows Vista, Windows XP Professional, Windows XP Tablet PC Edition, Windows XP Home Edition, Windows Small Business Server 2003 Premium, Windows Small Business Server 2003 Standard, Windows 2000 Server, or Windows 2000 Professional operating systems are used, the Exclusive (x) argument is converted to Shared Read (s) mode. </remarks>
            ReadWrite = 1, // 'Read Write'

            /// <summary> Open a database in read-only mode and allows direct editing of data in the database. </summary>
            ReadOnly = 2,

            /// <summary>	Exclusive mode is unsupported on certain operating systems. </summary>
            Exclusive = 3,

            // ReSharper disable once InconsistentNaming
            /// <summary> Obtain isolated read-only access to the database, while still allowing other users access to the database. This mode supports multiple readers on the database, but does not allow any writers while the database is open. No other attempts to open the database are allowed. </summary>
            /// <remarks> Note: Any attempts to modify the data in a database open in file mode shared read may throw an exception </remarks>
            SharedRead = 4, // 'Shared Read'
        }

        public enum EWrongFormatAction
        {
            /// <summary>
            /// Rethrows the engine exception.
            /// </summary>
            DoNothing,
            AskUser,
            /// <summary>
            /// Moves the file aside, recreates it and reopens it.
            /// </summary>
            MoveDbAndCreateNew,
            ShowDlgAndExitPgm,
            ExitPgmSilently,

            /// <summary>
            /// The names the databases use: Default rethrows, ReplaceWithDefaultOrExit asks the user,
            /// ResetDb recreates the file, MsgAndExitApp shows the message and exits.
            /// </summary>
            Default = DoNothing,
            ReplaceWithDefaultOrExit = AskUser,
            ResetDb = MoveDbAndCreateNew,
            MsgAndExitApp = ShowDlgAndExitPgm
        }

        #endregion

        #region statics
        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(Database));
				#endregion

				#region SqlCeProviderFactory: Databasespecific provider
				private readonly SqlCeProviderFactory _factory = new SqlCeProviderFactory();

        #endregion

        #region lock
        /// <summary>
        /// _lockObj guards the connection, its string and the shared DataAdapter. _thisLockObj
        /// serializes folder, file and table creation. Both locks are re-entrant on the same
        /// thread.
        /// </summary>
        private readonly object _lockObj = new object();
        private readonly object _thisLockObj = new object();
        #endregion lock

        #region fields
        // SqlCeConnection ẄO von Connection abgeleitet, also nicht als Feld anlegen
        private string _dbConnectString;
        private DbConnection _dbConnection;
        /// <summary>
        /// Volatile, so a Dispose on one thread is seen by the finalizer or other threads.
        /// </summary>
        private volatile bool _disposed = false;
        #endregion fields

        #region properties
        #region WrongFormatAction

        /// <summary> Damit die vb.net-Software fehlerfrei läuft, muss der Zugriff mit dem richtigen Aktionsplan erfolgen.
        /// Andernfalls kommt es im Taldetec zu folgender Ausnahme: < System.Data.SqlServerCe.SqlCeException >; Fehlermeldung aus System.Data.SqlServerCe.SqlCeException = >
        /// > "Das aktuelle Argument oder die aktuelle Option kann nicht in Kombination mit dem Sperrmodus ""6"" verwendet werden.
        /// > Der Sperrmodus ""5"" wurde durch die Engine festgelegt.  Ein oder mehrere Argumente oder Optionen sind ungültig." </summary>
        /// <value> a value whether database creation should fail (via exception) if the database file and/or the tables don't exist </value>
        public EWrongFormatAction WrongFormatAction { get; protected set; }
        public string WrongFormatDlgTextFmt { get; protected set; }
        #endregion

        public DbDataAdapter DataAdapter { get; protected internal set; }

        /// <summary> BusinessObjects can call this in SQLServerImports during import </summary>
        public string DBFileName { get; protected set; }
        public EOpenMode DBOpenMode { get; protected set; }
        /// <summary> can be null, if there is no password at all </summary>
        protected internal string DBPassword { get; protected set; }

        /// <summary> as created from DBPathname, bDBPassword and DBOpenMode </summary>
        public string ConnectionString
        {
            get
            {
                lock (_lockObj)
                {
                    return _dbConnectString;
                }
            }
            protected set
            {
                lock (_lockObj)
                {
                    bool changed = false;
                    // Null or whitespace clears the stored string to empty. Other values are
                    // trimmed, and a value differing only in case from the current one counts as
                    // unchanged, so it neither reassigns nor reopens.
                    if (string.IsNullOrWhiteSpace(value))
                    {
                        if (!string.IsNullOrEmpty(_dbConnectString))
                        {
                            changed = true;
                            _dbConnectString = string.Empty;
                        }
                    }
                    else if (string.IsNullOrEmpty(_dbConnectString))
                    {
                        changed = true;
                        _dbConnectString = value.Trim();
                    }
                    else
                    {
                        value = value.Trim();
                        if (!value.Equals(_dbConnectString, StringComparison.InvariantCultureIgnoreCase))
                        {
                            changed = true;
                            _dbConnectString = value;
                        }
                    }

                    // A changed string is pushed into the existing connection object. ADO.NET
                    // allows changing ConnectionString only while the connection is closed, so an
                    // open connection is closed, updated and opened again, which keeps callers
                    // that hold it working.
                    if (changed && (_dbConnection != null))
                    {
                        bool reopen = false;
                        if ((_dbConnection.State != ConnectionState.Closed) && (_dbConnection.State != ConnectionState.Broken))
                        {
                            reopen = true;
                            DBClose(_dbConnection);
                        }
                        _dbConnection.ConnectionString = _dbConnectString;
                        if (reopen)
                        {
                            DBOpen(_dbConnection);
                        }
                    }
                }
            }
        }

        public DbConnection Connection
        {
            get
            {
                lock (_lockObj)
                {
                    // While the connection is missing, Closed or Broken, each read creates a new
                    // connection object with the current ConnectionString. Code that opens a
                    // connection and then uses it must keep the returned reference or rely on the
                    // connection staying open, as the query methods do.
                    if ((_dbConnection == null) || (_dbConnection.State == ConnectionState.Closed) || (_dbConnection.State == ConnectionState.Broken))
                    {
                        // The factory may return null; OpenConnection then reports false.
                        _dbConnection = _factory.CreateConnection();
                        if (_dbConnection != null)
                        {
                            if ((_dbConnection.State != ConnectionState.Closed) && (_dbConnection.State != ConnectionState.Broken))
                            {
                                DBClose(_dbConnection);
                            }
                            _dbConnection.ConnectionString = ConnectionString;
                        }
                    }
                    return _dbConnection;
                }
            }

            /// <summary> There should actually be no need to set the connection explicitly outside the Database(s) assembly </summary>
					  // ReSharper disable once UnusedMember.Local
            protected internal set
            {
                lock (_lockObj)
                {
                    if (!ReferenceEquals(_dbConnection, value))
                    {
                        // An open previous connection is closed before it is replaced. A closed
                        // one is simply dropped.
                        if ((_dbConnection != null) && (_dbConnection.State != ConnectionState.Closed) && (_dbConnection.State != ConnectionState.Broken))
                        {
                            DBClose(_dbConnection);
                            _dbConnection = null;
                        }
                        _dbConnection = value;
                    }
                }
            }
        }

        /// <summary> can (and is actually) null in Database itself and may be null in derived DatabaseImplementations </summary>
        public BaseDdl Ddl { get; protected internal set; }

        /// <summary> true if the database structure has been checked. ie the tables have been created; repeated verification shall be avoided </summary>
        public bool IsStructureFix { get; protected internal set; }

        /// <summary> Properties of database type and version </summary>
        public DatabaseInfo DbInfo { get; protected internal set; }

        public IDatabaseInfoDao DbInfoDao { get; protected internal set; }
        #endregion properties

        #region constructors

        /// <remarks> Entities should derive from this class. </remarks>
        protected Database()
        {
            WrongFormatAction = EWrongFormatAction.DoNothing;
            WrongFormatDlgTextFmt = MultiLangBase<ml>.ml_string(127, "The database '{3}' has an unsupported format.{0}  Shall it be restored to default values ({1}) or{0}  shall the program been exited ({2})?");
        }
				~Database()
				{
					Dispose(false);
				}
				#endregion constructors

				#region subclass factories

				#region without password or with password and/or open mode
				/// <summary> Holt die Datenbank aus dem angegebenen Pfad heraus.
				/// Falls die Datenbank nicht vorhanden ist, wird sie automatisch neu angelegt.
				/// </summary>
				/// <remarks> Default-Modus; nur von einem Entitaeten-Manager aus zu verwenden </remarks>
				protected static TChild Create<TChild>(BaseDdl ddl_, string pathName_, DatabaseInfo dbInfo_, IDatabaseInfoDao dbInfoDao_, bool dontCreate_ = false) where TChild : Database, new()
        {
            // Order matters: password and open mode must be set before Init builds the connection
            // string, and Initialize creates or upgrades the file before CheckDb reads the stored
            // type and version. CheckDb is skipped when no file exists afterwards, for example
            // when creation was suppressed.
            TChild dbInstance = new TChild();
            dbInstance.InitPw();
            dbInstance.InitOpenMode();
            dbInstance.Init(ddl_, pathName_, dbInfo_, dbInfoDao_, dontCreate_);
            dbInstance.Initialize();
            if (File.Exists(pathName_))
            {
                dbInstance.CheckDb();
            }
            return dbInstance;
        }

        protected static TChild Create<TChild>(BaseDdl ddl_, string pathName_, string pw_, DatabaseInfo dbInfo_, IDatabaseInfoDao dbInfoDao_, bool dontCreate_ = false) where TChild : Database, new()
        {
            TChild dbInstance = new TChild();
            dbInstance.InitPw(pw_);
            dbInstance.InitOpenMode();
            dbInstance.Init(ddl_, pathName_, dbInfo_, dbInfoDao_, dontCreate_);
            dbInstance.Initialize();
            if (File.Exists(pathName_))
            {
                dbInstance.CheckDb();
            }
            return dbInstance;
        }
        /// <summary> database factory
        /// Holt die Datenbank aus dem angegebenen Pfad inklusive Öffnen.
        /// Falls die Datenbank nicht vorhanden ist, wird sie automatisch neu angelegt.
        /// </summary>
        protected static TChild Create<TChild>(BaseDdl ddl_, string pathName_, string pw_, EOpenMode dbOpenMode_, DatabaseInfo dbInfo_, IDatabaseInfoDao dbInfoDao_, bool dontCreate_ = false) where TChild : Database, new()
        {
            TChild dbInstance = new TChild();
            dbInstance.InitPw(pw_);
            dbInstance.InitOpenMode(dbOpenMode_);
            // A read-only database is never created or altered, whatever the caller passed for
            // dontCreate_.
            if (dbOpenMode_ == EOpenMode.ReadOnly)
            {
                dontCreate_ = true;
            }
            dbInstance.Init(ddl_, pathName_, dbInfo_, dbInfoDao_, dontCreate_);
            dbInstance.Initialize();
            if (File.Exists(pathName_))
            {
                dbInstance.CheckDb();
            }
            return dbInstance;
        }
        #endregion

        #endregion subclass factories

        #region IDispose

        protected virtual void Dispose(bool disposing_)
        {
            // Only the first call has any effect. The finalizer passes false, so it never touches
            // the connection, which may already have been finalized itself.
            if (_disposed) return;

            if (disposing_)
            {
                // free other managed objects that implement IDisposable only
                CloseConnection();
            }

            _disposed = true;
        }

        public void Dispose()
				{
					Dispose(true);
					GC.SuppressFinalize(this);

				}
				#endregion IDispose

				#region Class specific methods
				#region connection strings: infrastructure concerning connection strings

				#region statics
				/// <summary> authoritative pathname (strips non-existing folders) </summary>
				/// <param name="dbPathname_">[required] sets the directory location and name of the SQL Server Compact Edition (SQLCe) database (*.SDF) file</param>
				/// <param name="dbPassword_">[optional, defaults to null] if null there's no password; otherwise it provides the (unencrypted binary) password for the database</param>
				/// <param name="dbOpenMode_">[optional, defaults to EOpenMode.Default] determines the open mode (see EOpenMode), whereas 'Default' chooses 'Read Write'</param>
				/// <returns> null if (the trimmed value of) dbPathname_ is null or empty; otherwise a SQL Server Compact Edition (SQLCe) database connection string, prepared for "using (var conn = new SqlCeConnection(...)) {...}" </returns>
				public static string CreateConnectionString(string dbPathname_, string dbPassword_=null, EOpenMode dbOpenMode_=EOpenMode.Default)
        {
            // Only null or empty paths return null; a whitespace path is still formatted into the
            // string.
            if (String.IsNullOrEmpty(dbPathname_))
            {
                return null;
            }

            // Example: "C:\d\a.sdf" with no password and Default gives "Data Source =
            // 'C:\d\a.sdf'" followed by the Temp File Directory entry. Default adds no File Mode
            // entry.
            string connectString = String.Format("Data Source = '{0}'", dbPathname_);
            if (!string.IsNullOrEmpty(dbPassword_))
            {
                // The Max Database Size and Max Buffer Size entries are only appended when a
                // password is given.
                string str = String.Format(";Password = {0};Max Database Size = {1};Max Buffer Size = {2}", dbPassword_, MaxDbSize, MaxBufferSize);
                connectString += str;
            }

            string strOpenMode = GetOpenModeString(dbOpenMode_);
            if (!string.IsNullOrEmpty(strOpenMode))
            {
                connectString += ";" + strOpenMode;
            }

            connectString += String.Format(";Temp File Directory = '{0}'", Path.GetTempPath());

            return connectString;
        }

        /// <summary> creates and returns a modified connection string from the given one </summary>
        /// <param name="dbConnectionString_">[required] existing db connection string which serves as basis for the return value</param>
        /// <param name="setOpenMode_">[optional, defaults to false] if true dbOpenMode_ overrides any existing declaration within dbConnectionString_, else the existing one is preserved (if it exists);</param>
        /// <param name="dbOpenMode_">[optional, defaults to ReadWrite];eINDETERMINATE: returns the old one, do not change anything with respect to file open mode</param>
        /// <param name="setPathname_">[optional, defaults to false] if true dbPathname_ overrides any existing declaration within dbConnectionString_, else the existing one is preserved (if it exists);</param>
        /// <param name="dbPathname_">[optional, defaults to null] valid string if setPathname_ is true; otherwise ignored</param>
        /// <param name="setPassword_">[optional, defaults to false] if true dbPassword_ overrides any existing declaration within dbConnectionString_, else the existing one is preserved (if it exists);</param>
        /// <param name="dbPassword_">[optional, defaults to null] if null there's no password; otherwise it provides the (unencrypted binary) password for the database</param>
        public static string CreateConnectionString(string dbConnectionString_,
			bool setOpenMode_=false, EOpenMode dbOpenMode_=EOpenMode.Default,
			bool setPathname_=false, string dbPathname_=null,
			bool setPassword_=false, string dbPassword_=null)
        {
            string newSource = null;
            string newPw = null;
            string newMode = null;
            // Data Source, Password and File Mode are pulled out and rebuilt first. All other
            // non-empty entries are appended afterwards, with string values in single quotes.
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder {ConnectionString = dbConnectionString_ ?? String.Empty};

            if (setPathname_ && !string.IsNullOrEmpty(dbPathname_))
            {
                newSource = dbPathname_;
            }

            // dbPassword_ is taken up front and only replaced by an existing Password entry when
            // setPassword_ is false. So a connection string without a Password entry receives
            // dbPassword_ even if setPassword_ is false, and DBOpen and DBUpgrade rely on this.
            newPw = dbPassword_;

            if (setOpenMode_)
            {
                newMode = GetOpenModeString(dbOpenMode_);
            }

            string foreignConnectStrKeyValues = String.Empty;
            foreach (KeyValuePair<string, object> entry in builder)
            {
                string val = entry.Value.ToString();
                if (entry.Key.Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                {
                    if (!setPathname_)
                    {
                        newSource = val;
                    }
                }
                else if (entry.Key.Equals("Password", StringComparison.OrdinalIgnoreCase))
                {
                    if (!setPassword_)
                    {
                        newPw = val;
                    }
                }
                else if (entry.Key.Equals("File Mode", StringComparison.OrdinalIgnoreCase))
                {
                    if (!setOpenMode_)
                    {
                        newMode = val;
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(val))
                    {
                        if (!string.IsNullOrEmpty(foreignConnectStrKeyValues))
                        {
                            foreignConnectStrKeyValues += ";";
                        }
                        if (entry.Value is string)
                        {
                            foreignConnectStrKeyValues += String.Format("{0} = '{1}'", entry.Key, val);
                        }
                        else
                        {
                            foreignConnectStrKeyValues += String.Format("{0} = {1}", entry.Key, val);
                        }
                    }
                }
            }

            // Without a Data Source the result is null. This includes setPathname_ being true with
            // an empty dbPathname_, because the existing source is then not copied either.
            if (string.IsNullOrEmpty(newSource))
            {
                return null;
            }

            string newCs = "Data Source = '{0}'";
            if (!string.IsNullOrEmpty(newPw))
            {
                newCs += ";Password = {1}";
            }
            if (!string.IsNullOrEmpty(newMode))
            {
                newCs += ";{2}";
            }
            if (!string.IsNullOrEmpty(foreignConnectStrKeyValues))
            {
                newCs += ";"+ foreignConnectStrKeyValues;
            }
            string connectionString = String.Format(newCs, newSource, newPw, newMode);

            return connectionString;
        }

        /// <summary> Connection-variant of CreateConnectionString </summary>
        public static string CreateConnectionString(IDbConnection dbConn_, bool setOpenMode_ = false, EOpenMode dbOpenMode_ = EOpenMode.Default,
			bool setPathname_ = false, string dbPathname_ = null,
			bool setPassword_ = false, string dbPassword_ = null)
        {
            string str = string.Empty;
            if (dbConn_ != null)
            {
                str = dbConn_.ConnectionString;
            }

            string str2 = CreateConnectionString(str, setOpenMode_, dbOpenMode_, setPathname_, dbPathname_, setPassword_, dbPassword_);
            // A null connection is treated as an empty string, which yields null because it has no
            // Data Source.
            return str2;
        }
        #endregion statics

        #region Instances
        /// <summary>
        /// Uses the current DBPassword and DBOpenMode, so both must be set before this is called.
        /// </summary>
        protected void SetConnectionString(string dbPathname_)
        {
            lock (_lockObj)
            {
                ConnectionString = CreateConnectionString(dbPathname_, DBPassword, DBOpenMode);
            }
        }
        #endregion Instances
        #endregion connection strings infrastructure

        #region (Re)Open/Close connection, check connection status
        /// <summary>
        /// On return, wasOpen_ is true only if the connection was already open before the call.
        /// Callers use it to close the connection only when they were the ones who opened it. The
        /// method returns false only when no connection object could be created; open failures
        /// surface as exceptions from DBOpen.
        /// </summary>
        public virtual bool OpenConnection(out bool wasOpen_, bool doReopen_ = false)
        {
            wasOpen_ = false;

            lock (_lockObj)
            {
                var dbConn = Connection;
                if (dbConn == null)
                {
                    return false;
                }

                // doReopen_ forces a close and re-applies ConnectionString, so a changed string
                // takes effect even on an open connection.
                if ((dbConn.State == ConnectionState.Broken) || doReopen_)
                {
                    DBClose(dbConn);
                    dbConn.ConnectionString = ConnectionString;
                }
                wasOpen_ = true;
                if ((dbConn.State == ConnectionState.Broken) || (dbConn.State == ConnectionState.Closed))
                {
                    wasOpen_ = false;
                    DBOpen(dbConn);
                }
                return true;
            }
        }

        public virtual bool OpenConnection(bool doReopen_ = false)
        {
            bool dummy;
            return OpenConnection(out dummy, doReopen_);
        }

        public virtual void CloseConnection()
        {
            // This guards Dispose on a partly constructed instance.
            if (_lockObj!=null) // to allow Dispose() in Non-Finalizer
            {
                lock (_lockObj)
                {
                    if (_dbConnection != null)
                    {
                        DBClose(_dbConnection);
                        _dbConnection = null;
                    }
                }
            }
        }

        public bool IsClosed()
        {
            // The shared field is read directly here, and a Broken connection is closed as a side
            // effect.
            bool closed = DBIsClosed(_dbConnection);
            return closed;
        }

        public bool IsOpen()
        {
            bool open = !IsClosed();
            return open;
        }
        #endregion (Re)Open/Close connection, check connection status

        #region Select, Insert, Update

        public DataTable GetDataTable(string sql_)
        {
            // The connection is closed afterwards only if this call opened it. A connection the
            // caller already held open stays open, and the same rule applies to GetDataSet,
            // GetScalar, Update and Insert.
            DataTable dt = new DataTable {Locale = CultureInfo.InvariantCulture};

            lock (_lockObj)
            {
                bool wasOpen = false;
                if (OpenConnection(out wasOpen))
                {
                    try
                    {
                        DbCommand cmd = Connection.CreateCommand();
                        cmd.CommandType = CommandType.Text;
                        cmd.CommandText = sql_;
                        // DataAdapter is shared by the instance. Its SelectCommand is replaced on
                        // every call, which is why it is only touched under _lockObj.
                        DataAdapter.SelectCommand = cmd;
                        DataAdapter.Fill(dt);
                    }
                    finally
                    {
                        if (!wasOpen)
                        {
                            CloseConnection();
                        }
                    }
                }
            }

            return dt;
        }

        /// <summary>	
        /// Get DataSet for given sql_ and given connection OHNE die Verbindung am Ende wieder zu schließen
        /// </summary>
        public DataSet GetDataSet(string sql_)
        {
            DataSet ds = new DataSet {Locale = CultureInfo.InvariantCulture};

            lock (_lockObj)
            {
                bool wasOpen;
                if (OpenConnection(out wasOpen))
                {
                    try
                    {
                        DbCommand cmd = Connection.CreateCommand();
                        cmd.CommandType = CommandType.Text;
                        cmd.CommandText = sql_;
                        DataAdapter.SelectCommand = cmd;
                        DataAdapter.Fill(ds);
                    }
                    finally
                    {
                        if (!wasOpen)
                        {
                            // If this call opened the connection, it is closed again here as well.
                            CloseConnection();
                        }
                    }
                }
            }

            return ds;
        }

        /// <summary> (db?) Get a DataRow object from the supplied sql (db object???) </summary>
        public DataRow GetDataRow(string sql_)
        {
            // Null when the query returns no rows; otherwise the first row in query order.
            DataRow dr = null;
            DataTable table = GetDataTable(sql_);
            if (table != null)
            {
                if (table.Rows.Count > 0)
                {
                    dr = table.Rows[0];
                }
            }

            return dr;
        }

        /// <summary> Get a simple value   </summary>
        public object GetScalar(string sql_)
        {
            // Returns null both when no connection could be obtained and when the query yields
            // null.
            lock (_lockObj)
            {
                bool wasOpen;
                if (OpenConnection(out wasOpen))
                {
                    object retObj = null;
                    try
                    {
                        DbCommand cmd = Connection.CreateCommand();
                        cmd.CommandType = CommandType.Text;
                        cmd.CommandText = sql_;
                        retObj = cmd.ExecuteScalar();
                    }
                    finally
                    {
                        if (!wasOpen)
                        {
                            CloseConnection();
                        }
                    }

                    return retObj;
                }
            }

            return null;
        }

        /// <summary> get a simple integer value; handles conversion to int32 and missing/wrong type </summary>
        /// <param name="sql_">[required] select statement whose result is to be determined</param>
        /// <param name="sqlResult_">[out, required] out parameter which contains the actual result on success (i.e., when the function returns true; otherwise it's zero) </param>
        /// <returns> true on success (i.e. if a result has been obtained and could be converted to Int32); otherwise false (ie 'sqlResult_' is zero) </returns>
        public bool GetScalar(string sql_, out int sqlResult_)
        {
            bool ok = false;
            sqlResult_ = 0;
            object simpleObj = GetScalar(sql_);
            DBNull simpleDbNull = simpleObj as DBNull;
            // DBNull and null both fail, and so does a value Convert.ToInt32 rejects, such as a
            // non-numeric string or an out-of-range value. In all of these cases sqlResult_ stays
            // 0.
            if ((simpleObj != null) && (simpleDbNull == null))
            {
                try
                {
                    sqlResult_ = Convert.ToInt32(simpleObj);
                    ok = true;
                }
                catch
                {
                    // ignoriert 
                }
            }
            return ok;
        }

        public int Update(string sql_)
        {
            lock (_lockObj)
            {
                bool wasOpen;
                if (OpenConnection(out wasOpen))
                {
                    // A thrown command propagates; -1 is never returned from here. The method
                    // returns 0 when no connection is available, otherwise the engine's
                    // affected-row count.
                    int retObj = -1;
                    try
                    {
                        DbCommand cmd = Connection.CreateCommand();
                        cmd.CommandType = CommandType.Text;
                        cmd.CommandText = sql_;
                        retObj = cmd.ExecuteNonQuery();
                    }
                    finally
                    {
                        if (!wasOpen)
                        {
                            CloseConnection();
                        }
                    }
                    return retObj;
                }
            }
            return 0;
        }

        public int Insert(string sql_, bool doGetId_ = false)
        {
            // The result is -1 when no connection is available or the identity could not be read
            // as an Int32. It is 0 after a successful insert without doGetId_, and otherwise the
            // new identity value.
            int newId = -1; // declare function as int (not bool) for this reason; && http://stackoverflow.com/questions/3125476/how-to-retrieve-inserted-id-after-inserting-row-in-sqlite-using-c-sharp (note that SCOPE_IDENTITY is not supported)
            lock (_lockObj)
            {
                bool wasOpen;
                if (OpenConnection(out wasOpen))
                {
                    try
                    {
                        // Update sees the connection already open and leaves it open. That matters
                        // because the following SELECT @@IDENTITY must run in the same session as
                        // the INSERT to return its identity value. The lock is re-entrant, so the
                        // nested calls on this thread do not block.
                        Update(sql_);
                        newId = 0;
                        if (doGetId_)
                        {
                            if (!GetScalar("SELECT @@IDENTITY", out newId))
                            {
                                newId = -1;
                            }
                        }
                    }
                    finally
                    {
                        if (!wasOpen)
                        {
                            CloseConnection();
                        }
                    }
                }
            }
            return newId;
        }

        /// <summary> Initialisiert neu, sodass ab dem nächsten Insert eine neue Identity-ID vergeben wird.
        /// Sinnvoll bei der Neu-Initialisierung von Datenmengen.
        /// </summary>
        public int ResetIdentity(string tableName_, string colName_, int startVal_, int step_)
        {
            // The invariant culture keeps the numbers free of culture-specific formatting. For
            // example, ("Items", "Id", 1, 1) gives "ALTER TABLE Items ALTER COLUMN Id
            // IDENTITY(1,1)". Table and column names are inserted exactly as passed.
            string sql = string.Format(CultureInfo.InvariantCulture, "ALTER TABLE {0} ALTER COLUMN {1} IDENTITY({2},{3})", tableName_, colName_, startVal_, step_);
            return Update(sql);
        }
        #endregion

        #region SQLServer CE schema helpers
        /// <summary> Liefert die Anzahl von Tabellen. </summary>
        /// <param name="chkTableType_">[required, defaults to false] returns a value other than 0 if the type is not TABLE (e.g. VIEWS might be converted as well)
        /// only does NOT propertly work with a full index ("specified type of object to apply the index to is wrong"), use chType: tables only</param>
        public int GetNumberOfTables(bool chkTableType_ = false)
        {
            string sql = "SELECT COUNT(table_name)   FROM information_schema.tables";
            if (chkTableType_)
            {
                sql += " WHERE UPPER( table_type ) = 'TABLE'";
            }

            int retVal;
            // -1 signals that the count could not be read. CreateTables relies on this to tell "no
            // tables" (0) from an unreadable database.
            if (!GetScalar(sql, out retVal))
            {
                retVal = -1;
            }
            return retVal;
        }

        public IList<string> GetTableNames(bool chkTableType_ = false)
        {
            // Names are sorted case-insensitively. The result is null instead of an empty list
            // when nothing is found, so callers must check for null.
            string sql = "SELECT table_name   FROM information_schema.tables";
            if (chkTableType_)
            {
                sql += " WHERE UPPER( table_type ) = 'TABLE'";
            }
            sql += " ORDER BY UPPER( table_name ) ASC";

            DataTable dataTable = GetDataTable(sql);
            IList<string> retVal = null;
            if (dataTable != null)
            {
                if (dataTable.Rows.Count > 0)
                {
                    // Buffer holen / anlegen...
                    retVal = new List<string>();
                    // Objekte bearbeiten...
                    foreach (DataRow dr in dataTable.Rows)
                    {
                        string tableName = dr["table_name"].ToString();
                        if (!string.IsNullOrWhiteSpace(tableName))
                        {
                            retVal.Add(tableName);
                        }
                    }

                    if (retVal.Count <= 0)
                    {
                        retVal = null;
                    }
                }
            }

            return retVal;
        }

        /// <summary> Returns a list of all existing column names defined for the given table_ </summary>
        /// <param name="tableName_">[required] name of the table whose columns are to be listed</param>
        public IList<string> GetColumnNames(string tableName_)
        {
            if (string.IsNullOrWhiteSpace(tableName_))
            {
                return null;
            }

            // Columns come back in their defined order.
            const string sqlFormatter = "SELECT column_name   FROM information_schema.columns WHERE UPPER( table_name )= UPPER( '{0}' )  ORDER BY ordinal_position ASC";
            tableName_ = tableName_.Trim();
            // ReSharper disable once PossibleNullReferenceException  tableName_ is already verified for null
            DataTable dataTable = GetDataTable(String.Format(sqlFormatter, tableName_.Replace("'", "''")));
            IList<string> retVal = null;
            if (dataTable != null)
            {
                if (dataTable.Rows.Count > 0)
                {
                    // Buffer holen / anlegen...
                    retVal = new List<string>();
                    // Objekte bearbeiten...
                    foreach (DataRow dr in dataTable.Rows)
                    {
                        string columnName = dr["column_name"].ToString();
                        if (!string.IsNullOrWhiteSpace(columnName))
                        {
                            retVal.Add(columnName);
                        }
                    }

                    if (retVal.Count <= 0)
                    {
                        retVal = null;
                    }
                }
            }

            return retVal;
        }

        /// <summary> Pr¸ft, ob die Tabelle vorhanden ist. </summary>
        /// <param name="tableName_">[required] name of the table whose existence is to be verified</param>
        /// <param name="chkTableType_">[optional, defaults to false] if true then it will also be checked, if 'tableName_' is not just a view or an index with the same name</param>
        public bool DoesTableExist(string tableName_, bool chkTableType_ = false)
        {
            if (string.IsNullOrWhiteSpace(tableName_))
            {
                return false;
            }

            tableName_ = tableName_.Trim();
            string sql = "SELECT COUNT(table_name)  FROM information_schema.tables WHERE UPPER( table_name ) = UPPER( '{0}' )";
            if (chkTableType_)
            {
                sql += "   AND UPPER( table_type ) = 'TABLE'";
            }
            // Table names are matched case-insensitively, and with chkTableType_ only real tables
            // count, not views with the same name.
            sql = string.Format(CultureInfo.InvariantCulture, sql, tableName_.Replace("'", "''"));

            bool retVal = false;
            {
                int desiredValue;
                if (GetScalar(sql, out desiredValue) && (desiredValue > 0))
                {
                    retVal = true;
                }
            }

            return retVal;
        }

        /// <summary> Prüft, ob die angegebene Tabelle eine bestimmte Spalte enthält. Der Tabellenname ist in der Regel: MFI_Id.
        /// Der Spaltenname ist als Konstante verfügbar. </summary>
        public bool DoesTableColumnExist(string tableName_, string colName_)
        {
            // Both names are trimmed, and their quotes are doubled as in GetColumnNames.
            if (string.IsNullOrWhiteSpace(tableName_) || string.IsNullOrWhiteSpace(colName_))
            {
                return false;
            }

            tableName_ = tableName_.Trim();
            colName_ = colName_.Trim();
            const string sqlFormatter = "SELECT COUNT( column_name )  FROM information_schema.columns WHERE UPPER( table_name ) = UPPER( '{0}' )   AND UPPER( column_name ) = UPPER( '{1}' )";
            string sql = String.Format(CultureInfo.InvariantCulture, sqlFormatter, tableName_.Replace("'", "''"), colName_.Replace("'", "''"));

            bool retVal = false;
            {
                int desiredValue;
                if (GetScalar(sql, out desiredValue) && (desiredValue > 0))
                {
                    retVal = true;
                }
            }

            return retVal;
        }
        #endregion SQLServer CE schema helpers

        #region database info [incl. database creation]

        /// <summary> Version of CreateFolderAndDatabaseWithTablesAndChecks with multi-dialog protection; ie a dialog is only opened once </summary>
        /// <returns> returns false (and output-parameter to 0) if Database (i.e. this.DatabaseFileName) is empty. Throws exception on other errors... </returns>
        protected bool CreateFolderAndDbWithTablesOrUpgrade()
        {
            if (string.IsNullOrWhiteSpace(DBFileName))
            {
                return false;
            }

            bool retVal = false;
            lock (_thisLockObj)
            {
                // IsStructureFix comes from dontCreate_ in Init. When it is set, a missing file or
                // missing tables are not created here.
                bool createMissingTables = !IsStructureFix;
                // No open mode is passed, so this string has no File Mode entry even when the
                // instance was created read-only.
                string connectString = CreateConnectionString(DBFileName, DBPassword);
                // The caller's lock is held across the whole creation and upgrade.
                retVal = CreateFolderAndDbWithTablesOrUpgrade(DBFileName, connectString, createMissingTables);
            }

            return retVal;
        }

        /// <summary> checks for
        /// - folder existence and creates it, if it's missing,
        /// - database existence and creates it, if it's missing
        /// - checks version
        /// - tables, existence and(if table named differently exist) content/structure (NOT USED)
        /// - creates tables if they do not exist; updates them, if they need an update
        /// - updates version </summary>
        /// <exception cref="TaldetecDatabaseCreateFailedException">if creation fails</exception>
        /// <exception cref="TaldetecDatabaseOpenFailedException">if opening (i.e. the pre-existing database) fails (e.g. no permission)</exception>
        private bool CreateFolderAndDbWithTablesOrUpgrade(string dbFilename_, string connectString_, bool createMissingTables_)
        {
            if (string.IsNullOrWhiteSpace(dbFilename_) || string.IsNullOrWhiteSpace(connectString_))
            {
                // der Pfad muss bekannt sein
                return false;
            }

            // check db file existence and create it, if it's missing
            if (!File.Exists(dbFilename_))
            {
                lock (_thisLockObj)
                {
                    _log.DebugFormat("CreateFolderAndDbWithTablesOrUpgrade: {0}, createMissing={1}", dbFilename_, createMissingTables_);
                    if (createMissingTables_)
                    {
                        try
                        {
                            string dirName = GetDirnameWithSeparator(dbFilename_);
                            Utils.CreateDir(dirName);

                            // Create the database file if it does not exist
                            SqlCeEngine engine = new SqlCeEngine(connectString_);
                            // The folder must exist before CreateDatabase, which is why it is
                            // created first.
                            engine.CreateDatabase();
                        }
                        catch (System.Exception ex)
                        {
                            throw new TaldetecDatabaseCreateFailedException(ex, dbFilename_, null);
                        }
                    }
                }
            }

            bool retVal;
            try
            {
                // db (re)open incl. type/version check
                retVal = UpgradeTables(createMissingTables_); // CheckDatabaseTables
            }
            catch (TaldetecDatabaseBaseException)
            {
                throw;
            }
            catch (System.Exception e)
            {
                throw new TaldetecDatabaseOpenFailedException(e, DBFileName, DbInfo);
            }

            return retVal;
        }

        /// <summary> extract the directory from the given filename and ensure that it ends with a directory separator character </summary>
        /// <param name="fullFilename_">file name including (at least a root) path</param>
        /// <remarks> implicitly replaces '/' (AltDirectorySeperatorChar) with '\'(DirectorySeparatorChar) for this reason </remarks>
        public static string GetDirnameWithSeparator(string fullFilename_)
        {
            // Worked examples: "C:\data\app.sdf" gives "C:\data\". For "C:\app.sdf",
            // GetDirectoryName already returns "C:\", so nothing is added. For the root "C:\",
            // GetDirectoryName returns null and the root "C:\" is used. A bare "app.sdf" has
            // neither a directory nor a root, so an empty string is returned.
            string parentDir = null;
            parentDir = Path.GetDirectoryName(fullFilename_);
            if (string.IsNullOrEmpty(parentDir))
            {
                parentDir = Path.GetPathRoot(fullFilename_);
            }
            else
            {
                parentDir = Path.GetFullPath(parentDir);
            }

            if (!string.IsNullOrEmpty(parentDir) && !parentDir.EndsWith(String.Empty + Path.DirectorySeparatorChar, StringComparison.Ordinal) && !parentDir.EndsWith(String.Empty + Path.AltDirectorySeparatorChar, StringComparison.Ordinal))
            {
                parentDir += Path.DirectorySeparatorChar;
            }
            return parentDir;
        }
        #endregion filenames

        #region "global" methods that would have to be provided by any derived specific database implementation

				#region (re)initialisation
				/// <summary> (Re)Opens a previously closed database connection; creates the database (and the containing folder structure) if it does not exist; verifies database version </summary>
				/// <exception cref="TaldetecDatabaseCreateFailedException">if creation fails</exception>
				/// <exception cref="InvalidDatabaseFormatException">if opening (i.e. the pre-existing database) fails because of wrong infrastructure">providing database version information</exception>
				/// <exception cref="TaldetecDatabaseOpenFailedException">if opening (i.e. the pre-existing database) fails otherweise (e.g. general error , no permission)</exception>
				/// <exception cref="TaldetecDatabaseIncompatibleException">providing database version</exception>
				/// <exception cref="TaldetecDatabaseWrongTypeException">providing database basic information</exception>
				protected virtual void Initialize()
        {
            try
            {
                // Engine exceptions that escape creation or upgrade are reported as open failures.
                CreateFolderAndDbWithTablesOrUpgrade();
            }
						catch (SqlCeException e)
						{
							throw new TaldetecDatabaseOpenFailedException(e, DBFileName, DbInfo);
						}
        }

        private void InitPw(string pw_ = null)
        {
            DBPassword = String.IsNullOrEmpty(pw_) ? null : pw_;
        }


        private void InitOpenMode(EOpenMode dbOpenMode_ = EOpenMode.Default)
        {
            DBOpenMode = dbOpenMode_;
        }

        private void Init(BaseDdl ddl_, string pathName_, DatabaseInfo dbInfo_, IDatabaseInfoDao dbInfoDao_, bool dontCreate_)
        {
            if (string.IsNullOrWhiteSpace(pathName_))
            {
                throw new ArgumentNullException("pathName_");
            }

            // An instance whose connection is already open keeps its current file, DDL and DAO;
            // the new arguments are ignored.
            if ((_dbConnection != null) && (_dbConnection.State == ConnectionState.Open))
            {
                _log.DebugFormat("Db.Init: Db '{0}' ist bereits geöffnet", pathName_);
                return;
            }

            // The path is made absolute, so File.Exists, folder creation and the connection string
            // all refer to the same location regardless of the current directory.
            pathName_ = Path.GetFullPath(pathName_);
            lock (_lockObj)
            {
                _log.DebugFormat("Db.Init '{0}', {1}", pathName_, dbInfo_);
                Ddl = ddl_;
                DBFileName = pathName_;
                // This must run after InitPw and InitOpenMode, because the connection string is
                // built from DBPassword and DBOpenMode.
                SetConnectionString(pathName_);
                DataAdapter = _factory.CreateDataAdapter();
                _dbConnection = _factory.CreateConnection();
                DbInfo = dbInfo_;
                IsStructureFix = dontCreate_;
                if (dbInfoDao_ != null)
                {
                    // The DAO is bound to this instance before it is published through DbInfoDao.
                    dbInfoDao_.SetDb(this);
                }
                DbInfoDao = dbInfoDao_;
            }
        }
        #endregion re-initialisation

        public virtual void CheckDb()
        {
            // The type is checked before the version, so a file of the wrong type reports a type
            // error instead of a version error.
            DbCheckDatabaseInfoType();
            DbCheckDatabaseInfoVersion();
        }

        #region schema
        /// <summary> executes the statements in the given list (in the given order) </summary>
        public virtual bool ExecuteNonQueries(IList<string> cmds_)
        {
            // Null or empty input returns false without opening a connection.
            if ((cmds_ == null) || !(cmds_.Count > 0))
            {
                return false;
            }

            bool executed = false;
            lock (_lockObj)
            {
                // Schema commands run on their own connection, which is always closed in the
                // finally block, independent of the shared Connection. No transaction wraps them,
                // so commands that ran before a failing one stay applied and the exception
                // propagates.
                using (SqlCeConnection conn = new SqlCeConnection(ConnectionString))
                {
                    try
                    {
                        DBOpen(conn);

                        foreach (string cmd in cmds_)
                        {
                            if (string.IsNullOrWhiteSpace(cmd))
                            {
                                continue;
                            }

                            // The result is true if at least one non-blank command ran. Blank
                            // entries are skipped and do not count.
                            executed = true;
                            SqlCeCommand cmdObj = conn.CreateCommand();
                            cmdObj.CommandText = cmd;
                            int result = cmdObj.ExecuteNonQuery();
                        }
                    }
                    finally
                    {
                        DBClose(conn);
                    }
                }
            }
            return executed;
        }

        /// <summary> create the database tables, i.e. creates all the tables that are necessary </summary>
        public virtual bool CreateTables()
        {
            lock (_lockObj)
            {
                if ((Ddl == null) || !(Ddl.CreateDdlCmdsCount > 0))
                {
                    return false;
                }
                bool updated;
                int n = GetNumberOfTables();
                // Existing tables are upgraded rather than recreated, and the count of -1 leaves
                // the file untouched. The stored version info is written only after an upgrade or
                // a create that ran commands.
                if (n > 0)
                {
                    _log.DebugFormat("CreateTables: es existierten bereits Tabellen in '{0}' --> Upgrade versuchen", DBFileName);
                    UpgradeTables(true);
                    // The upgrade result is not used; a successful table count alone leads to
                    // writing the version info.
                    updated = true;
                }
                else if (n == 0)
                {
                    _log.DebugFormat("CreateTables: noch keine Tabellen in {0} --> Create", DBFileName);
                    updated = ExecuteNonQueries(Ddl.CreateDdlCmds);
                }
                else
                {
                    _log.WarnFormat("CreateTables: Problem beim Bestimmen der Tabellenanzahl in '{0}' --> sicherheitshalber nichts machen...", DBFileName);
                    updated = false;
                }

                if (updated)
                {
                    updated = DbWriteDatabaseInfo();
                }

                return updated;
            }
        }

        /// <summary> Gets a list of the existing tables and checks, whether the tables need an update and performs it. This allows changes of the database schema between new versions. </summary>
        public virtual bool UpgradeTables(bool createMissingTables_ = false)
        {
            IList<string> tableNames;
            try
            {
                tableNames = GetTableNames(true);
            }
            catch
            {
                // A query failure, for example on a missing file, is treated as "no tables".
                tableNames = null;
            }

            if ((tableNames == null) || !(tableNames.Count > 0))
            {
                // No readable tables counts the same as none. With createMissingTables_ the full
                // DDL create path in CreateTables runs.
                return createMissingTables_ ? CreateTables() : false;
            }

            // zuerst Dateibasierte Tabellen-Definition-Kopien holen...
            List<string> cmds = new List<string>();
            lock (_lockObj)
            {
                if (Ddl == null)
                {
                    return false;
                }

                foreach (ITableDdl tableDdl in Ddl.TablesDdls)
                {
                    // durchsuchen nach Tabelle tableDdl.TableName in bestehender Datenbank
                    string foundTableName = tableNames.FirstOrDefault(tn_ => tn_.Equals(tableDdl.Name, StringComparison.InvariantCultureIgnoreCase));

                    IList<string> ddlCmds;
                    if (string.IsNullOrEmpty(foundTableName))
                    {
                        ddlCmds = tableDdl.GetDdlCreateTable();
                    }
                    else
                    {
                        IList<string> columnNames = GetColumnNames(foundTableName);
                        ddlCmds = tableDdl.GetDdlAddRemoveColumns(columnNames);
                    }

                    if ((ddlCmds != null) && (ddlCmds.Count > 0))
                    {
                        cmds.AddRange(ddlCmds);
                    }
                }
            }
            bool dbWritten = false;
            if (cmds.Count > 0)
            {
                // All commands are collected first and then run in one batch, outside the schema
                // lock.
                dbWritten = ExecuteNonQueries(cmds);
            }

            // The version is written after any schema change, and also when the database holds no
            // version info yet.
            if (dbWritten || DbGetDatabaseInfo() == null)
            {
                // force write version
                dbWritten = DbWriteDatabaseInfo();
            }

            return dbWritten;
        }
        #endregion schema

        #region database version and type

        /// <summary> Synchron read of the database-version and database type from the SQLCEServer </summary>
        /// <remarks> will return null if no database-version and/or no database type are registered </remarks>
        public virtual DatabaseInfo DbGetDatabaseInfo()
        {
            if (DbInfoDao==null)
                return null;
            // Null here means either no DAO or no info stored in the database.
            return DbInfoDao.GetDatabaseInfo();
        }

        /// <summary> check, if the read database info matches the specified database info </summary>
        public virtual bool DbCheckDatabaseInfo(bool exactMatch_ = false)
        {
            DatabaseInfo currentInfo = DbGetDatabaseInfo();
            // A database without stored info never matches. exactMatch_ selects Equals over the
            // looser Matches.
            if (currentInfo == null)
            {
                return false;
            }
            return exactMatch_ ? DbInfo.Equals(currentInfo) : DbInfo.Matches(currentInfo);
        }

        /// <summary> checks whether the type of this Database matches the type recorded in the database itself </summary>
        /// <exception cref="TaldetecDatabaseWrongTypeException">if the two types do not match</exception>
        /// <exception cref="TaldetecDatabaseAccessException">if there is a more general problem, e.g. if GetDatabaseTypeAndVersion fails (will be passed on from there)</exception>
        public virtual void DbCheckDatabaseInfoType()
        {
            DatabaseInfo currentInfo = DbGetDatabaseInfo();
            // When no info is stored, the type check passes silently. DbCheckDatabaseInfoVersion
            // behaves the same way.
            if (currentInfo != null)
            {
                bool typesMatch = DbInfo.TypeNameEquals(currentInfo);
                if (!typesMatch)
                {
                    _log.InfoFormat("DbCheckDatabaseInfoType failed {0} <> {1}", DbInfo, currentInfo);
                    throw new TaldetecDatabaseWrongTypeException(DBFileName, DbGetDatabaseInfo());
                }
            }
        }

        /// <summary> checks whether the version of this database matches the major and minor version recorded in the database itself </summary>
        /// <param name="exactMatch_">[optional, defaults to false] if true the database version must exactly match the information in this database object ("program info"); otherwise the version in the database may be higher than in the program info (older database version might need upgrade)</param>
        /// <exception cref="TaldetecDatabaseIncompatibleException">if the program version does not match the version in the database</exception>
        /// <exception cref="TaldetecDatabaseAccessException">if there is a more general problem, e.g. if dbGetIdConfigVersion fails (will be passed on from there)</exception>
        public virtual void DbCheckDatabaseInfoVersion(bool exactMatch_ = false)
        {
            DatabaseInfo currentInfo = DbGetDatabaseInfo();
            if (currentInfo != null)
            {
                // The check passes when CompareVersion returns zero or more.
                bool versionsMatch = DbInfo.CompareVersion(currentInfo, exactMatch_) >= 0;
                if (!versionsMatch)
                {
                    _log.InfoFormat("DbCheckDatabaseInfoVersion failed: database info ({0}) {1} program info ({2})", exactMatch_ ? "<>" : ">", currentInfo, DbInfo);
                }
                else
                {
                    _log.DebugFormat("DbCheckDatabaseInfoVersion succeeded: database info ({0}) {2} program info ({1})", exactMatch_ ? "=" : "<=", currentInfo, DbInfo);
                }

                if (!versionsMatch)
                {
                    throw new TaldetecDatabaseIncompatibleException(DBFileName, DbGetDatabaseInfo());
                }
            }
        }

        /// <summary> updates the version as stored in the database </summary>
        /// <returns> true, if the database info has been updated; false otherwise </returns>
        /// <remarks> --- will fail silently, e.g. if no access is granted </remarks>
        public virtual bool DbWriteDatabaseInfo()
        {
            if (DbInfoDao == null)
            {
                return false;
            }

            // A fresh DatabaseInfo is built from the program's values. DbInfo is replaced only if
            // the DAO returns the stored row.
            DatabaseInfo info = new DatabaseInfo(DbInfo.Id, DbInfo.Major, DbInfo.Minor, DbInfo.TypeName);
            info = DbInfoDao.InsertDatabaseInfo(info);
            if (info != null)
            {
                DbInfo = info;
                return true;
            }
            return false;
        }
        #endregion database version and type

        /// <summary>
        /// Checks run from cheapest to most expensive: name, file, DAO binding, then the stored
        /// info.
        /// </summary>
        public virtual bool IsValid()
        {
            if (string.IsNullOrWhiteSpace(DBFileName))
                return false;
            if (!File.Exists(DBFileName))
                return false;
            // All of these must be present before the stored info can be compared.
            if ((DbInfoDao == null) || (DbInfoDao.GetDb() == null) || (DbInfo == null))
                return false;
            return DbCheckDatabaseInfo();
        }
        #endregion "global" methods that would have to be provided by any derived specific database implementation

        #region SQLCereServer oriented shared worker methods and shared member fields
        /// <summary></summary>
        /// <exception cref="ArgumentException">if dbOpenMode_ is undefined/not valid</exception>
        protected static string GetOpenModeString(EOpenMode dbOpenMode_)
        {
            string mode = null;
            // Default and any undefined value produce an empty string, which callers treat as "no
            // File Mode entry". The known modes give, for example, "File Mode = 'Read Only'".
            switch (dbOpenMode_)
            {
                case EOpenMode.Exclusive:
                    mode = "Exclusive";
                    break;
                case EOpenMode.ReadOnly:
                    mode = "Read Only";
                    break;
                case EOpenMode.ReadWrite:
                    mode = "Read Write";
                    break;
                case EOpenMode.SharedRead:
                    mode = "Shared Read";
                    break;
            }

            string cs = string.Empty;

            if (!string.IsNullOrEmpty(mode))
            {
                cs = String.Format("File Mode = '{0}'", mode);
            }

            return cs;
        }

        protected static EOpenMode GetOpenMode(string dbConnectionString_)
        {
            if (string.IsNullOrWhiteSpace(dbConnectionString_))
            {
                return EOpenMode.Default;
            }

            DbConnectionStringBuilder builder = new DbConnectionStringBuilder {ConnectionString = dbConnectionString_};
            string oldMode = null;
            foreach (KeyValuePair<string, object> entry in builder)
            {
                if (entry.Key.Equals("File Mode", StringComparison.OrdinalIgnoreCase))
                {
                    // The first File Mode entry is used.
                    oldMode = entry.Value.ToString();
                    break;
                }
            }

            // An absent or unrecognized File Mode value maps to Default.
            EOpenMode retVal = EOpenMode.Default;
            if (!string.IsNullOrWhiteSpace(oldMode))
            {
                // Values grabbed from ConnectionString are 'Exclusive', 'Read Only', 'Read Write' and 'Shared Read' -> see GetOpenModeString to get the full picture
                if (string.Equals(oldMode, "Exclusive", StringComparison.OrdinalIgnoreCase))
                {
                    retVal = EOpenMode.Exclusive;
                }
                else if (string.Equals(oldMode, "Read Only", StringComparison.OrdinalIgnoreCase))
                {
                    retVal = EOpenMode.ReadOnly;
                }
                else if (string.Equals(oldMode, "Read Write", StringComparison.OrdinalIgnoreCase))
                {
                    retVal = EOpenMode.ReadWrite;
                }
                else if (string.Equals(oldMode, "Shared Read", StringComparison.OrdinalIgnoreCase))
                {
                    retVal = EOpenMode.SharedRead;
                }
            }
            return retVal;
        }

        protected static EOpenMode GetOpenMode(IDbConnection dbConn_)
        {
            if (dbConn_ == null)
            {
                return EOpenMode.Default;
            }

            EOpenMode retVal = GetOpenMode(dbConn_.ConnectionString);
            return retVal;
        }

        /// <summary> Returns true if connection is null or it's in fact closed. </summary>
        private bool DBIsClosed(IDbConnection dbConn_)
        {
            bool retVal = false;
            lock (_lockObj)
            {
                if (dbConn_ != null)
                {
                    // A null connection counts as closed. A Broken connection is closed here and
                    // then reported as closed.
                    if (dbConn_.State == ConnectionState.Closed)
                    {
                        retVal = true;
                    }
                    else if (dbConn_.State == ConnectionState.Broken)
                    {
                        // Closing here returns a Broken connection to the Closed state.
                        DBClose(dbConn_);
                        retVal = true;
                    }
                }
                else
                {
                    retVal = true;
                }
            }
            return retVal;
        }

        private bool DBIsOpen(IDbConnection dbConn_)
        {
            return !DBIsClosed(dbConn_);
        }

        /// <summary> declares the database connection open </summary>
        /// <exception cref="SqlCeException">if database cannot be opened</exception>
        private void DBOpen(IDbConnection dbConn_)
        {
            if ((dbConn_ == null) || string.IsNullOrWhiteSpace(dbConn_.ConnectionString))
            {
                return;
            }

            try
            {
                // Close first, because Open is only valid on a closed connection. This also clears
                // a Broken state left by an earlier failure.
                DBClose(dbConn_); // just to be sure it's closed and stuff...
                dbConn_.Open();
            }
            catch (SqlCeInvalidDatabaseFormatException ifx)
            {
                _log.WarnFormat("Database '{0}' has old database format; trying to upgrade... ({1})", dbConn_.Database, ifx);
                if (DBUpgrade(dbConn_))
                {
                    DBOpen(dbConn_);
                }
                else
                {
                    throw;
                }
            }
            catch (SqlCeException x)
            {
                if (x.NativeError == 28609) // code '156E'
                {
                    // The logged message includes the connection's Database value.
                    string msg = string.Format("Incompatible Db-Format in '{0}'", dbConn_.Database);
                    _log.Warn(msg, x);
                    bool doIt = true;
                    bool exit = true;
                    // Native error 28609 is handled here according to WrongFormatAction. AskUser
                    // rewrites the property to the user's answer, so the dialog appears at most
                    // once per instance. ShowDlgAndExitPgm switches to ExitPgmSilently before its
                    // dialog for the same reason. DoNothing falls to the default case and rethrows
                    // the original exception.
                    switch (WrongFormatAction)
                    {
                        case EWrongFormatAction.AskUser:
                            exit = false;
                            // The final argument selects the question dialog, with true here and
                            // false in the ShowDlgAndExitPgm case.
                            doIt = Utils.ShowDlgForDbStartProblem(WrongFormatDlgTextFmt, null, dbConn_.Database, true);
                            if (doIt)
                            {
                                WrongFormatAction = EWrongFormatAction.MoveDbAndCreateNew;
                            }
                            else
                            {
                                WrongFormatAction = EWrongFormatAction.ExitPgmSilently;
                                exit = true;
                            }
                            break;
                        case EWrongFormatAction.MoveDbAndCreateNew:
                            doIt = true;
                            exit = false;
                            break;
                        case EWrongFormatAction.ShowDlgAndExitPgm:
                            WrongFormatAction = EWrongFormatAction.ExitPgmSilently;
                            Utils.ShowDlgForDbStartProblem(WrongFormatDlgTextFmt, null, dbConn_.Database, false);
                            doIt = false;
                            exit = true;
                            break;
                        case EWrongFormatAction.ExitPgmSilently:
                            doIt = false;
                            exit = true;
                            break;
                        default:
                            throw;
                    }
                    // The exit code is 1 for every path that reaches Environment.Exit unless the
                    // move fails, which sets it to 2. Exit stays false only when the move
                    // succeeded, either with MoveDbAndCreateNew or after the user accepted the
                    // dialog in the AskUser case.
                    int exitCode = 1;
                    if (doIt)
                    {
                        if (DBMoveAsWrongFormat(dbConn_))
                        {
                            Initialize();
                            // The move succeeded and the folder, file and tables have been
                            // recreated through Initialize, so the same connection object is
                            // opened again on the new file. If the new file fails the same way,
                            // this method is entered again with the updated WrongFormatAction.
                            DBOpen(dbConn_);
                        }
                        else
                        {
                            exitCode = 2;
                            exit = true;
                        }
                    }

                    if (exit)
                    {
                        Environment.Exit(exitCode);
                    }
                }
                // 'Das aktuelle Argument oder die aktuelle Option kann nicht in Kombination mit dem Sperrmodus "6" verwendet werden. Der Sperrmodus "5" wurde durch die Engine festgelegt.  Ein oder mehrere Argumente oder Optionen sind ungültig.'
                // http://stackoverflow.com/questions/6709389/problem-with-opening-new-sql-localdb-connection
                else if (x.HResult == -2147217911)
                {
                    // For this HResult, a connection that asked for read-only mode is retried in
                    // read-write mode. The connection string is rebuilt with the same Data Source
                    // and password, and a different open mode is rethrown unchanged.
                    if (GetOpenMode(dbConn_) == EOpenMode.ReadOnly)
                    {
                        _log.Info(x);
                        string cs = CreateConnectionString(dbConn_, true, EOpenMode.ReadWrite, false, null, false, DBPassword);
                        dbConn_.ConnectionString = cs;
                        DBOpen(dbConn_);
                    }
                    else
                    {
                        _log.Error(x);
                        throw;
                    }
                }
                else
                {
                    _log.Error(x);
                    throw;
                }
            }
            catch (System.Exception ex)
            {
                _log.Error(ex);
                throw;
            }
        }

        /// <summary> close connection; ignore nulls or values already closed without any exception </summary>
        private void DBClose(IDbConnection dbConn_)
        {
            // Connections without a connection string are left alone; DBOpen and DBUpgrade apply
            // the same guard.
            if ((dbConn_ == null) || string.IsNullOrWhiteSpace(dbConn_.ConnectionString))
            {
                return;
            }

            if (dbConn_.State == ConnectionState.Closed)
            {
                // connection IS closed
            }
            else
            {
                try
                {
                    dbConn_.Close();
                    // Every real close waits 50 ms, so paths that close and reopen pay this delay
                    // each time. Close failures are only logged.
                    Thread.Sleep(50); // sleep a little while to allow DB to cool down
                }
                catch (System.Exception e)
                {
                    _log.Warn(e);
                }
            }
        }

        private bool DBUpgrade(IDbConnection dbConn_)
        {
            if ((dbConn_ == null) || string.IsNullOrWhiteSpace(dbConn_.ConnectionString))
            {
                return false;
            }

            bool done = false;
            // Only the File Mode is forced to Exclusive, as the inline note requires for
            // SqlCeEngine.Upgrade. Data Source and any other entries come from the existing
            // string, and DBPassword is used when that string holds no Password.
            string engineConnectString = CreateConnectionString(dbConn_
				, true, EOpenMode.Exclusive					// DatabaseOpenMode muss für SqlCeEngine.Upgrade auf eExclusive gesetzt sein!
				, false, null
				, false, DBPassword);
            
			try
            {
                // To create an empty SQL Server Compact Edition 3.5 database file, use the SqlCeEngine.CreateDatabase API. 
                // To upgrade an SQL Server Compact Edition 3.0 SP1 (or later) database to version 3.5, use the SqlCeEngine.Upgrade API.
                SqlCeEngine engine = new SqlCeEngine(engineConnectString);
                // Any failure is logged and reported as false, so DBOpen rethrows the original
                // format exception rather than this one.
                engine.Upgrade();
                done = true;
            }
            catch (System.Exception e)
            {
                // Logged only; the caller decides whether to rethrow.
                _log.Error(e);
            }

            return done;
        }

        private bool DBMoveAsWrongFormat(IDbConnection dbConn_)
        {
            if ((dbConn_ == null) || string.IsNullOrWhiteSpace(dbConn_.ConnectionString))
            {
                return false;
            }

            bool moveOk = false;
            try
            {
                // The file must not be held open by this connection while it is moved.
                DBClose(dbConn_);
                // The connection's Database value is used as the file path for the move and for
                // the new names.
                string dbName = dbConn_.Database;
                string dbDir = Path.GetDirectoryName(dbName) ?? string.Empty;
                string baseName = Path.GetFileNameWithoutExtension(dbName);
                string ext = Path.GetExtension(dbName);
                string outName;
                string outPath;
                int n = -1;
                // The first free name wins. For "C:\d\app.sdf" the candidates are
                // "app_wrongFormat.sdf", then "app_wrongFormat01.sdf", "app_wrongFormat02.sdf",
                // and so on. The counter is padded to at least two digits, so n = 100 gives "100".
                do
                {
                    n++;
                    if (n == 0)
                    {
                        outName = string.Format("{0}_wrongFormat{1}", baseName, ext);
                    }
                    else
                    {
                        outName = string.Format("{0}_wrongFormat{2:00}{1}", baseName, ext, n);
                    }

                    outPath = Path.Combine(dbDir, outName);
                } while (File.Exists(outPath));

                // An empty Database value means there is no file to move, so false is returned.
                if (!string.IsNullOrEmpty(dbName))
                {
                    try
                    {
                        // Both failure levels are logged and only reported through the false
                        // return; DBOpen turns that into exit code 2.
                        File.Move(dbName, outPath);
                        moveOk = true;
                    }
                    catch (System.Exception e)
                    {
                        _log.Error(e);
                    }
                }
            }
            catch (System.Exception e)
            {
                _log.Error(e);
            }
            return moveOk;
        }
        #endregion SQLCereServer oriented shared members
        #endregion Class specific methods
    }
}
