/*
 * Declares one read-only property per DAO that the exception database needs; a concrete factory
 * such as SqlCeDaoExceptionFactory decides which implementation and instance each property
 * returns.
 */
using Taldetec.Api.Database;

namespace Taldetec.Exception.Data.Store.ExceptionDb
{
    internal abstract class DaoFactory
    {
        public abstract IExceptionLogDao ExceptionLogDao { get; }
        public abstract ISuggestionDao SuggestionDao { get; }
        public abstract IStackTraceInfoDao StackTraceInfoDao { get; }
        public abstract IMessageTextPlaceholderDao MessageTextPlaceholderTextDao { get; }
        public abstract IEffectTextPlaceholderDao EffectTextPlaceholderTextDao { get; }
        public abstract IDatabaseInfoDao DatabaseInfoDao { get; }
    }
}
