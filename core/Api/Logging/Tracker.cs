/*
 * Sends tracking messages and exceptions to two places. Each call first writes an entry to the
 * class logger, whatever the subscriptions. It then raises a static event, which only attached
 * subscribers receive. Plain messages go to Protocol and exceptions go to ErrorProtocol, and
 * nothing is stored between calls.
 */
using System;
using System.Reflection;

namespace Taldetec.Api.Logging
{
    using Exception = System.Exception;
    public static class Tracker
    {
        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(Tracker));

        public static event ProtocolEventHandler Protocol;

        public static void WriteToProtocol(string methodString_, string message_)
        {
            // Null arguments become empty text only in this log line, and the event still receives
            // the original nulls.
            _log.DebugFormat("WriteToProtocol( '{0}' ): {1}", methodString_ ?? string.Empty, message_ ?? string.Empty);

            // The handler is copied first so an unsubscribe from another thread cannot null it
            // between check and call.
            ProtocolEventHandler handler = Protocol;
            if (handler != null)
                handler.Invoke(new ProtocolEventArgs(methodString_, message_));
        }

        public static void WriteToProtocol(MethodBase methodBase_, string message_, string addS_ = "")
        {
            string prefix = String.Empty;

            // Appending the MethodBase gives its signature text, e.g. "Void Run(Int32)".
            if (methodBase_ != null)
               prefix += methodBase_; 

            _log.DebugFormat("WriteToProtocol( '{0}' ): {1}, addS_='{2}'",
                          prefix, message_ ?? string.Empty, addS_ ?? string.Empty);

            var handler = Protocol;
            if (handler != null)
            {
                // The raw methodBase_ and addS_ go to the event args even when null, because the
                // prefix string serves only the log line.
                var args = new ProtocolEventArgs(methodBase_, message_, addS_);
                handler.Invoke(args);
            }
        }

        public static event ErrorProtocolEventHandler ErrorProtocol;

        public static void WriteToProtocol(MethodBase methodBase_, Exception exception_)
        {
            string prefix = string.Empty;

            if (methodBase_ != null)
                prefix += methodBase_; 

            // Every exception is also written to log4net at Warn, whether or not anyone subscribes
            // to ErrorProtocol.
            _log.Warn(string.Format("WriteToProtocol( '{0}' )", prefix), exception_);

            ErrorProtocolEventHandler handler = ErrorProtocol;
            if (handler != null)
            {
                // Handlers receive the MethodBase object itself, not its signature text.
                var args = new ErrorProtocolEventArgs(methodBase_, exception_);
                handler.Invoke(args);
            }
        }

        /// <summary>
        /// This only maps a self-test outcome to fixed text and raises no event.
        /// </summary>
        public static string ResultAsText(bool result_)
        {
            string returnVal = result_ ? "SelfTest succeed" : "SelfTest failed";

            return returnVal;
        }
    }
}
