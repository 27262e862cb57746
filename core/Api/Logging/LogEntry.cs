using System;
using System.Globalization;
    
namespace Taldetec.Api.Logging
{
    using Exception = System.Exception;
    /// <summary>
    /// Class that holds information relating to log events,
    /// which can be written by any appropriate class at any time.
    /// </summary>
    public sealed class LogEntry : System.EventArgs
    {
        #region Properties

        /// <summary>
        /// Log level at which the message is to be logged.
        /// </summary>
        public LogLevel LogLevel { get; private set; }

        /// <summary>
        /// Simple message to be logged.
        /// If Message is given its length should be reasonable and include the crucial
        /// information and provide as much appropriate context as possible.
        /// </summary>
        public string Message { get; private set; }

        /// <summary>
        /// Timestamp of this log entry object. Set upon creation.
        /// </summary>
        public DateTimeOffset Timestamp { get; internal set; }

        public Exception Exception { get; private set; }
        #endregion Properties


        #region Constructors
        /// <param name="timestamp_">
        /// Usually set to DateTimeOffset.Now, but can be set to 
        /// a client-culture-DateTimeOffset.Now.
        /// This way clients see the right date and time of when the event occured.
        /// </param>
        public LogEntry(DateTimeOffset timestamp_, LogLevel logLevel_, object message_, Exception exception_)
        {
            // At least one of message and exception is required; with only an exception the
            // message becomes an empty string.
            if (message_ == null && exception_ == null)
            {
                throw new ArgumentNullException("message_", "message_ and exception_");
            }

            Timestamp = timestamp_;
            this.LogLevel = logLevel_;
            this.Message = string.Empty;
            if (message_ != null)
            {
                this.Message = message_.ToString();
            }
            this.Exception = exception_;
        }

        public LogEntry(LogLevel logLevel_, object message_, Exception exception_)
            : this(DateTimeOffset.Now, logLevel_, message_, exception_)
        {
        }


        /// <param name="timestamp_">
        /// Usually set to DateTimeOffset.Now, but can be set to 
        /// a client-culture-DateTimeOffset.Now.
        /// This way clients see the right date and time of when the event occured.
        /// </param>
        public LogEntry(DateTimeOffset timestamp_, LogLevel logLevel_, IFormatProvider provider_, string format_, params object[] args_)
        {
            Timestamp = timestamp_;
            this.LogLevel = logLevel_;
            // Formatting happens at construction, so a malformed format or too few arguments
            // throws here.
            this.Message = string.Format(provider_, format_, args_);
            this.Exception = null;
        }

        public LogEntry(LogLevel logLevel_, IFormatProvider provider_, string format_, params object[] args_)
            : this(DateTimeOffset.Now, logLevel_, provider_, format_, args_)
        {
        }

        /// <param name="timestamp_">
        /// Usually set to DateTimeOffset.Now, but can be set to 
        /// a client-culture-DateTimeOffset.Now.
        /// This way clients see the right date and time of when the event occured.
        /// </param>
        public LogEntry(DateTimeOffset timestamp_, LogLevel logLevel_, string format_, params object[] args_)
        {
            Timestamp = timestamp_;
            this.LogLevel = logLevel_;
            this.Message = string.Format(format_, args_);
            this.Exception = null;
        }

        public LogEntry(LogLevel logLevel_, string format_, params object[] args_)
            : this(DateTimeOffset.Now, logLevel_, format_, args_)
        {
        }

        /// <summary>
        /// Special constructor to handle potentially ambiguous calls for specific formats with
        /// at most three optional parameters.
        /// </summary>
        /// <param name="timestamp_">
        /// Usually set to DateTimeOffset.Now, but can be set to 
        /// a client-culture-DateTimeOffset.Now.
        /// This way clients see the right date and time of when the event occured.
        /// </param>
        public LogEntry(DateTimeOffset timestamp_, LogLevel logLevel_, string format_, object arg0_, object arg1_ = null, object arg2_ = null)
        {
            Timestamp = timestamp_;
            this.LogLevel = logLevel_;
            bool handled = false;
            // A single Exception argument with no others is stored as the entry's exception and
            // the format string kept unformatted, mirroring log4net's message-plus-exception call.
            if (arg1_ == null && arg2_ == null)
            {
                Exception exception = arg0_ as Exception;
                if (exception != null)
                {
                    this.Message = format_;
                    this.Exception = exception;
                    handled = true;
                }
            }

            if (!handled)
            {
                // The unused trailing nulls are harmless extra arguments to string.Format.
                this.Message = string.Format(format_, arg0_, arg1_, arg2_);
                this.Exception = null;
            }
        }

        public LogEntry(LogLevel logLevel_, string format_, object arg0_, object arg1_ = null, object arg2_ = null)
            : this(DateTimeOffset.Now, logLevel_, format_, arg0_, arg1_, arg2_)
        {
        }
        #endregion Constructors


        #region Methods
        public override string ToString()
        {
            // The level name is cut or padded to exactly five characters so entries line up, e.g.
            // "FATAL", "INFO ", "WARN ".
            string levelStr = this.LogLevel.ToString().ToUpper(System.Globalization.CultureInfo.InvariantCulture);
            if (!string.IsNullOrWhiteSpace(levelStr))
            {
                if (levelStr.Length > 5)
                {
                    levelStr = levelStr.Substring(0, 5);
                }
                else if (levelStr.Length < 5)
                {
                    // left align in a string 5 chars wide.
                    levelStr = string.Format("{0,-5}", levelStr);
                }
            }
            // The timestamp is converted to UTC before printing, so entries made with different
            // offsets sort and read consistently.
            string formattedLogEntry = string.Format("{0:yyyy-MM-dd HH\\:mm\\:ss.ffff} {1}: {2}",
                Timestamp.UtcDateTime,
                levelStr,
                Message);
            if (this.Exception != null)
            {
                formattedLogEntry += string.Format(" EXCEPTION {0}", this.Exception);
            }
            return formattedLogEntry;
        }
        #endregion Methods
    }
}
