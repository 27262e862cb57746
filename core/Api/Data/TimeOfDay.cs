/*
 * Holds a clock time as a TimeSpan with days always zero at construction; ErrorTime marks an
 * invalid time, which Valid detects.
 */
using System;

namespace Taldetec.Api.Data
{
    public class TimeOfDay
    {
        private TimeSpan _timeSpan;

        public TimeOfDay(int hours_, int minutes_, int seconds_ = 0, int milliseconds_ = 0)
        {
            _timeSpan = new TimeSpan(0, hours_, minutes_, seconds_, milliseconds_);
        }

        public TimeOfDay(DateTime dateTime_)
        {
            _timeSpan = new TimeSpan(0, dateTime_.Hour, dateTime_.Minute, dateTime_.Second, dateTime_.Millisecond);
        }

        public TimeOfDay(TimeSpan timeSpan_)
        {
            // Only the clock parts are kept, so a span of 1.02:30 becomes 02:30.
            _timeSpan = new TimeSpan(0, timeSpan_.Hours, timeSpan_.Minutes, timeSpan_.Seconds, timeSpan_.Milliseconds);
        }

        public override string ToString()
        {
            // Days*24 keeps hours past a day visible, so ErrorTime prints 25:00 rather than 01:00.
            return $"{_timeSpan.Days * 24 + _timeSpan.Hours:00}:{_timeSpan.Minutes:00}";
        }

        public bool Valid
        {
            get
            {
                var valid = true;

                // The shared instance is matched by reference first, then any other instance
                // holding the same 25-hour span.
                if (this == ErrorTime)
                {
                    valid = false;
                }
                else if (_timeSpan.Equals(ErrorTime.Time))
                {
                    valid = false;
                }

                return valid;
            }
        }

        public TimeSpan Time
        {
            get { return _timeSpan; }
        }

        public static readonly TimeOfDay ErrorTime = new TimeOfDay(25, 0, 0, 0);

    }
}
