/*
 * Exposes the DAOs of one factory, chosen by the key passed to TDaoFactories, through static
 * properties that ExceptionDatabase reads when its fields are initialized.
 */
using Taldetec.Api.Database;
using Taldetec.Exception.Data.Store.ExceptionDb.AdoNet.SqlCe;

namespace Taldetec.Exception.Data.Store.ExceptionDb
{
    internal static class DataAccess
    {
        /// <summary>
        /// Static readonly, so the factory is resolved once, when the class is first used; every
        /// property below forwards to it without caching the returned DAO.
        /// </summary>
        private static readonly DaoFactory factory = TDaoFactories<SqlCeDaoExceptionFactory, DaoFactory>.GetFactory("ADO.NET.SqlCeServer");

        public static IExceptionLogDao ExceptioLogDao
        {
            get{return factory.ExceptionLogDao;}
        }

        public static ISuggestionDao SuggestionDao
        {
            get { return factory.SuggestionDao; }
        }

        public static IStackTraceInfoDao StackTraceInfoDao
        {
            get { return factory.StackTraceInfoDao; }
        }

        public static IMessageTextPlaceholderDao MessageTextDao
        {
            get { return factory.MessageTextPlaceholderTextDao; }
        }

        public static IEffectTextPlaceholderDao EffectMessageTextDao
        {
            get { return factory.EffectTextPlaceholderTextDao; }

        }
        public static IDatabaseInfoDao DatabaseInfoDao
        {
            get { return factory.DatabaseInfoDao; }
        }
    }
}
