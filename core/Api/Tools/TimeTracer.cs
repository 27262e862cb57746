using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Taldetec.Api.Tools
{
    public class TimeTracer
    {
        /// <summary>
        /// The wall-clock start gives the readable timestamps. The high-resolution timer gives the
        /// duration, and both are reset together in Restart.
        /// </summary>
        DateTime _startTime = DateTime.Now;
        readonly HiResTimer _hiResTime = new HiResTimer();
        TimeSpan _duration;

        /// <summary>
        /// startet die zeitmessung neu
        /// </summary>
        public void Restart()
        {
            _startTime = DateTime.Now;
            _hiResTime.StoreStartTime();
        }
        /// <summary>
        /// liefert dauer in timeticks
        /// </summary>
        public TimeSpan DurationLow
        {
            get
            {
                return DateTime.Now - _startTime;
            }
        }
        /// <summary>
        /// liefert hires - dauer
        /// </summary>
        public TimeSpan DurationHiRes
        {
            get
            {
                _hiResTime.StoreEndTime();
                // This assumes Duration is in seconds: 1 s equals 10,000,000 ticks of 100 ns. Each
                // read moves the end mark to now.
                _duration = new TimeSpan((long)(_hiResTime.Duration * 10000000));

                return _duration;
            }
        }
        /// <summary>
        /// schreibt die aktuelle zeit in die trace ausgabe. 
        /// benutzt ein zeitobjekt ohne file i/o. gut geeignet fuer zeitkritische funktionen.
        /// </summary>
        public void TraceTime(string text)
        {
            DateTime endTime = DateTime.Now;

            TimeSpan ts = DurationHiRes;

            Trace.WriteLine(string.Format("T--:{0}[from {2}.{3:D3} to {4}.{5:D3}]-{1}",
                                          ts, text,
                                          _startTime, _startTime.Millisecond,
                                          endTime, endTime.Millisecond));
            Trace.Flush();
            // Sleep(0) gives up the rest of the time slice to other ready threads after the trace
            // output has been flushed.
            Thread.Sleep(0);
        }
    }
}
