/*
 * Supplies the SqlCe implementations of every DAO that DaoFactory declares, so DataAccess can hand
 * them to ExceptionDatabase.
 */
using Taldetec.Api.Database;
using Taldetec.Api.Database.AdoNet.SqlCe;


namespace Taldetec.Exception.Data.Store.ExceptionDb.AdoNet.SqlCe
{
    internal class SqlCeDaoExceptionFactory : DaoFactory
    {
        /// <summary>
        /// Each getter builds a new DAO on every read instead of caching one, so two reads of the
        /// same property return separate objects.
        /// </summary>
        public override IExceptionLogDao ExceptionLogDao
        {
            get { return new SqlCeExceptionLogDao(); }
        }

        public override ISuggestionDao SuggestionDao
        {
            get { return new SqlCeSuggestionDao(); }
        }

        public override IStackTraceInfoDao StackTraceInfoDao
        {
            get { return new SqlCeStackTraceInfoDao(); }
        }

        public override IMessageTextPlaceholderDao MessageTextPlaceholderTextDao
        {
            get { return new SqlCeMessageTextPlaceholderDao(); }
        }

        public override IEffectTextPlaceholderDao EffectTextPlaceholderTextDao
        {
            get { return new SqlCeEffectTextPlaceholderDao(); }
        }

        public override IDatabaseInfoDao DatabaseInfoDao
        {
            get { return new SqlCeDatabaseInfoDao(); }
        }
    }
}
