// ReSharper disable CheckNamespace
namespace Taldetec.Plugins.Device.Radio
// ReSharper restore CheckNamespace
{
    public class WalkbyLocks
    {
        /// <summary>
        /// The getter is true only when all four day-count locks are set; the setter writes all
        /// four at once.
        /// </summary>
        public bool LockWbDayCountAll
        {
            get => LockWbDayCount && LockWbDayCount1 && LockWbDayCount2 && LockWbDayCount3;
            set
            {
                LockWbDayCount  = value;
                LockWbDayCount1 = value;
                LockWbDayCount2 = value;
                LockWbDayCount3 = value;
            }
        } // prop
        public bool LockWbDayCount  { get; set; }
        public bool LockWbDayCount1 { get; set; }
        public bool LockWbDayCount2 { get; set; }
        public bool LockWbDayCount3 { get; set; }

        /// <summary>
        /// Independent of the day-count locks; the property LockWbDayCountAll does not touch it.
        /// </summary>
        public bool LockWbDelay     { get; set; }

        #region method
        /// <summary>
        /// Sets or clears all four day-count locks and the delay lock together.
        /// </summary>
        public void SetWalkByWriteLock(bool bEnable_)
        {
            LockWbDayCount  = bEnable_;
            LockWbDayCount1 = bEnable_;
            LockWbDayCount2 = bEnable_;
            LockWbDayCount3 = bEnable_;
            LockWbDelay     = bEnable_;
        }
        #endregion // method
    } // class
} // namespace
