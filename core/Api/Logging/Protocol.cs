/*
 * Acts as a static event hub for protocol messages. Callers either build an EventArgs themselves
 * or use Write, and each message is passed to the handlers attached to WriteProtocol. Each
 * EventArgs records its level, text, creation time and an assembly name.
 */
using System;
using System.Reflection;

namespace Taldetec.Api.Logging
{
    using Exception = System.Exception;
    public static class Protocol
    {
        public const int LEVEL_ALWAYS = 0;

        public class EventArgs : System.EventArgs
        {
            public EventArgs(int level_, string message_)
            {
                Level   = level_;
                Message = message_;

                Init();
            }

            public EventArgs(string message_)
            {
                Level   = LEVEL_ALWAYS;
                Message = message_;

                Init();
            }

            /// <summary>
            /// GetExecutingAssembly returns the assembly holding this code, so CallInModule names
            /// the logging assembly rather than the caller's.
            /// </summary>
            private void Init()
            {
                TimeStamp = DateTime.Now;

                Assembly executingAssembly = Assembly.GetExecutingAssembly();
                if (executingAssembly != null)
                    CallInModule = executingAssembly.GetName().Name;
            }

            public string Message      { get; private set; }
            public DateTime TimeStamp  { get; private set; }
            public int Level           { get; private set; }
            public string CallInModule { get; private set; }
        }

        public delegate void EventHandler(object sender_, EventArgs evArgs_);
        public static event EventHandler WriteProtocol; 

        public static void ThrowProtocolEvent(object sender_, EventArgs evArgs_)
        {
            // With no subscribers the message is dropped.
            if (WriteProtocol != null)
                WriteProtocol(sender_, evArgs_);
        }

        public static void Write(object sender_, string format_, params object[] objList_)
        {
            // Formatted messages go out at LEVEL_ALWAYS.
            var evArgs = new EventArgs(string.Format(format_, objList_));
            ThrowProtocolEvent(sender_, evArgs);
        }

        public static void Write(object sender_, Exception exception_)
        {
            if (exception_ != null)
            {
                var evArgs = new EventArgs(exception_.Message);
                ThrowProtocolEvent(sender_, evArgs);

                // The recursion raises one event per exception in the inner chain, outermost
                // first. A null exception raises nothing.
                if (exception_.InnerException != null)
                    Write(sender_, exception_.InnerException);
            }
        }
    }
}
