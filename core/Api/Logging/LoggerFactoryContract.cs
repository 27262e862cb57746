/*
 * Abstract ILoggerFactory whose methods are placeholders: both GetLogger overloads return null,
 * both threshold methods return LogLevel.None, and both flush methods do nothing.
 */
using System;

namespace Taldetec.Api.Logging
{
    internal abstract class LoggerFactoryContract: ILoggerFactory
    {
        #region Implementation of ILoggerFactory

        /// <summary>
        /// Nothing in this class raises Logged or LoggedAll.
        /// </summary>
        public event EventHandler<LogEntry> Logged;
        public event EventHandler<LogEntry> LoggedAll;

        /// <summary>
        /// Both overloads return null, so callers must check the result before using it.
        /// </summary>
        public ILogger GetLogger(Type type_)
        {
            return null;
        }

        public ILogger GetLogger()
        {
            return null;
        }

        public LogLevel GetThreshold(bool forRootLogger_ = false)
        {
            return LogLevel.None;
        }

        public LogLevel SetThreshold(LogLevel threshold_, bool forAll_ = false)
        {
            return LogLevel.None;
        }

        public void FlushLog(ILogger logger_)
        {
            
        }

        public void FlushAllLog()
        {
            
        }
        #endregion
    }
}
