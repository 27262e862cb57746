/*
 * Times a method call and reports it through Protocol. Constructing an instance raises an entry
 * event at once, and Dispose raises an exit event with the elapsed seconds, so it fits a using
 * block around a method body. Both events share one level and one caller label built from
 * reflection data.
 */
using System;
using System.Reflection;

namespace Taldetec.Api.Logging
{
    public class FunctionProtocol : IDisposable
    {
// ReSharper disable once InconsistentNaming
        private MethodBase _callerFunction;
        private int _startTick;
        private int _tickDuration;
        /// <summary>
        /// Level 5 applies when the one-argument constructor is used, and the entry and exit texts
        /// then stay "entry" and "exit".
        /// </summary>
        private readonly int _level = 5;
        private string _callerName = "";
        private string _entryText  = "entry";
        private string _exitText   = "exit";

        public FunctionProtocol(int level_, MethodBase callerFunction_, string entryText_, string exitText_)
        {
            _level          = level_;
            _callerFunction = callerFunction_;
            _exitText       = exitText_;
            _entryText      = entryText_;

            Init();
            FunctionEntry();
        }

        public FunctionProtocol(MethodBase callerFunction_)
        {
            _callerFunction = callerFunction_;

            Init();
            FunctionEntry();
        }

        /// <summary>
        /// Builds the label as type name, a dot, then method name, e.g. Loader.Run. A constructor,
        /// named .ctor, gives just "Loader.", and a null method leaves the label empty.
        /// </summary>
        private void Init()
        {
            if (_callerFunction != null)
            {
                if (_callerFunction.ReflectedType != null)
                {
                    _callerName += _callerFunction.ReflectedType.Name;
                    _callerName += ".";
                }

                if (_callerFunction.Name != ".ctor")
                    _callerName += _callerFunction.Name;
            }
        }

        private void FunctionEntry()
        {
            _startTick = Environment.TickCount;

            Protocol.ThrowProtocolEvent(this, 
                        new Protocol.EventArgs(_level,
                                string.Format("{0} - {1}", _callerName, _entryText)));
        }

        private void FunctionExit()
        {
            // Takes the milliseconds between two tick counts and reports them in seconds: ticks
            // 1000 and 3500 give "duration 2.5s".
            _tickDuration = Environment.TickCount - _startTick;

            Protocol.ThrowProtocolEvent(this, 
                        new Protocol.EventArgs(_level,
                                string.Format("{0} - {1}, duration {2}s",
                                _callerName, _exitText,
                                _tickDuration / 1000.0)));
        }

        /// <summary>
        /// Each Dispose call raises another exit event.
        /// </summary>
        public void Dispose()
        {
            FunctionExit();
        }
    }
}
