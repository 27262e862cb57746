// Stand-in for SQL Server Compact (System.Data.SqlServerCe), handing on to SQLite: a command.
namespace System.Data.SqlServerCe
{
    using System.Data.Common;
    using Mono.Data.Sqlite;

    /// <summary> Runs its text in SQL Server Compact's dialect, translated by SqlCeDialect, on SQLite. </summary>
    public class SqlCeCommand : DbCommand
    {
        #region fields
        private readonly SqliteCommand _inner = new SqliteCommand();
        private SqlCeConnection _connection;
        #endregion

        #region constructors
        public SqlCeCommand()
        {
        }

        public SqlCeCommand(string commandText_, SqlCeConnection connection_)
        {
            CommandText = commandText_;
            _connection = connection_;
        }
        #endregion

        #region properties
        public override string CommandText { get; set; }
        public override int CommandTimeout { get { return _inner.CommandTimeout; } set { _inner.CommandTimeout = value; } }
        /// <summary>
        /// CommandType is stored but never read, so the text always runs as SQL, whereas SQL Server
        /// Compact's command opens a table by name for TableDirect.
        /// </summary>
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get { return _connection; } set { _connection = (SqlCeConnection)value; } }
        protected override DbParameterCollection DbParameterCollection { get { return _inner.Parameters; } }
        protected override DbTransaction DbTransaction { get { return _inner.Transaction; } set { _inner.Transaction = (SqliteTransaction)value; } }
        #endregion

        #region methods
        public override void Cancel()
        {
            _inner.Cancel();
        }

        /// <summary>
        /// Does nothing in this stub, whereas SQL Server Compact's command prepares the statement
        /// on its connection.
        /// </summary>
        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return _inner.CreateParameter();
        }

        public override int ExecuteNonQuery()
        {
            return Run(cmd_ => cmd_.ExecuteNonQuery(), 0);
        }

        public override object ExecuteScalar()
        {
            return Run(cmd_ => cmd_.ExecuteScalar(), null);
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior_)
        {
            return Run<DbDataReader>(cmd_ => cmd_.ExecuteReader(behavior_), null);
        }

        /// <summary> Statements the dialect carries out itself (a table rebuilt) leave nothing to run and give done_. </summary>
        private T Run<T>(Func<SqliteCommand, T> run_, T done_)
        {
            if ((_connection == null) || (_connection.State != ConnectionState.Open))
            {
                throw new InvalidOperationException("The command requires an open and available connection.");
            }
            try
            {
                string sql = SqlCeDialect.Translate(CommandText, _connection.Inner);
                if (sql == null)
                {
                    return done_;
                }
                _inner.Connection = _connection.Inner;
                _inner.CommandText = sql;
                return run_(_inner);
            }
            catch (SqliteException x)
            {
                // Failures surface as SqlCeException carrying SQLite's error code and message, not
                // SQL Server Compact's native error numbers.
                throw new SqlCeException((int)x.ErrorCode, x.Message, x);
            }
        }
        #endregion
    }
}
