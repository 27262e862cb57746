using System.Collections;
using System.Collections.Generic;

using System.Reflection;

using Taldetec.Api;
using Taldetec.Api.Core;
using Taldetec.Api.Logging;
    
namespace Taldetec.Api.Logging
{
    /// <summary>
    /// Container class for LogEntries, and if you add elements they are sorted
    /// and always accessible in a sorted state.
    /// </summary>
    public class LogEntryList : Taldetec.Api.Core.CSortList<LogEntry, LogEntryComparerByTimestamp>
    {
        /// <summary>
        /// Unused by the members here; initialising it still asks the factory for a logger when the
        /// type is first used.
        /// </summary>
        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public LogEntryList() : base()
        {
        }

        public LogEntryList(IComparer<LogEntry> comparer_) : base(comparer_)
        {
        }

        public LogEntryList(int capacity_, IComparer<LogEntry> comparer_ = null) : base(capacity_, comparer_)
        {
        }

        public LogEntryList(IEnumerable<LogEntry> collection_, IComparer<LogEntry> comparer_ = null) : base(collection_, comparer_)
        {
        }
    }
}
