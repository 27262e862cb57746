using System;
using System.Collections;
using System.Collections.Generic;

namespace Taldetec.Api.Logging
{
    /// <summary>
    /// Class for objects of this type sorted by Timestamp
    /// with a secondary sorting scheme using the LogLevel.
    /// E.g. Messages that are written at the same DateTime moment are sorted by their LogLevel.
    /// </summary>
    public class LogEntryComparerByTimestamp : IComparer<LogEntry>
    {
        public LogEntryComparerByTimestamp() : base()
        {
        }

        /// <summary>
        /// Null sorts before any entry. Equal timestamps put the higher LogLevel value first, so
        /// entries logged at the same moment list the more severe ones first.
        /// </summary>
        public int Compare(LogEntry logEntry1_, LogEntry logEntry2_)
        {
            if (logEntry1_ == null && logEntry2_ == null)
            {
                return 0;
            }

            if (logEntry1_ == null)
            {
                return -1;
            }

            if (logEntry2_ == null)
            {
                return 1;
            }

            // Identity short-circuits before the timestamp comparison.
            if (ReferenceEquals(logEntry1_, logEntry2_))
            {
                return 0;
            }

            DateTimeOffset value1 = logEntry1_.Timestamp;
            DateTimeOffset value2 = logEntry2_.Timestamp;
            int compareVal = value1.CompareTo(value2);
            if (compareVal == 0)
            {
                // compare LogLevel
                if (logEntry1_.LogLevel > logEntry2_.LogLevel)
                {
                    compareVal = -1;
                }
                else if (logEntry1_.LogLevel < logEntry2_.LogLevel)
                {
                    compareVal = 1;
                }
            }
            return compareVal;
        }
    }
}
