// Stand-in for SQL Server Compact (System.Data.SqlServerCe), handing on to SQLite: the engine's error.
namespace System.Data.SqlServerCe
{
    using System.Data.Common;

    /// <summary>
    /// An error of the engine. NativeError carries SQL Server Compact's number (25046 file not
    /// found, 25028 wrong password, 25114 file exists, 28609 not a database of this engine);
    /// errors SQLite reports keep its result code, with the HResult of a failed OLE DB call.
    /// </summary>
    [Serializable]
    public class SqlCeException : DbException
    {
        #region properties
        public int NativeError { get; private set; }
        #endregion

        #region constructors
        public SqlCeException(int nativeError_, string message_, Exception inner_ = null, int hResult_ = unchecked((int)0x80004005))
            : base(message_, inner_)
        {
            NativeError = nativeError_;
            HResult = hResult_;
        }
        #endregion
    }

    /// <summary>
    /// A file of an older format. This stand-in knows one format only, so it never raises it.
    /// </summary>
    [Serializable]
    public class SqlCeInvalidDatabaseFormatException : SqlCeException
    {
        public SqlCeInvalidDatabaseFormatException(string message_, Exception inner_ = null)
            : base(25138, message_, inner_)
        {
        }
    }
}
