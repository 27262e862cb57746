// Stand-in for SQL Server Compact (System.Data.SqlServerCe), handing on to SQLite: the provider factory.
namespace System.Data.SqlServerCe
{
    using System.Data.Common;

    public sealed class SqlCeProviderFactory : DbProviderFactory
    {
        public static readonly SqlCeProviderFactory Instance = new SqlCeProviderFactory();

        public override DbConnection CreateConnection()
        {
            return new SqlCeConnection();
        }

        public override DbCommand CreateCommand()
        {
            return new SqlCeCommand();
        }

        public override DbDataAdapter CreateDataAdapter()
        {
            return new SqlCeDataAdapter();
        }
    }

    /// <summary> Fills DataTables and DataSets through its SelectCommand, as DbDataAdapter does. </summary>
    public sealed class SqlCeDataAdapter : DbDataAdapter
    {
    }
}
