/*
 * Picks a DAO factory for a data provider name; every name, known or not, yields a new
 * TSqlCeDaoFactory, returned as TDaoFactory.
 */
namespace Taldetec.Api.Database
{
    public sealed class TDaoFactories<TSqlCeDaoFactory, TDaoFactory>
        where TSqlCeDaoFactory : class, TDaoFactory, new()
        where TDaoFactory : class 
    {
        private TDaoFactories() { }
        public static TDaoFactory GetFactory(string dataprovider)
        {
            switch (dataprovider)
            {
                case @"ADO.NET.SqlCeServer": return new TSqlCeDaoFactory();
                default: return new TSqlCeDaoFactory();
            }
        }
    }
}
