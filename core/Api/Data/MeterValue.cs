using Taldetec.Api.Extensions;

// ReSharper disable VirtualMemberCallInConstructor

namespace Taldetec.Api.Data
{
    public class MeterValue
    {
        private int _multiplierAdditional;

        public MeterValue()
        {
            // -2e+31 is the marker for an undefined reading; IsDefined compares against this exact
            // value, so both must change together.
            Value = -2e+31;
            DecimalPlaces = 0;
            MaxValue = 0;
            Valid = false;
        }

        public MeterValue(double value, int decimalPoints, Metric.EMetricPrefix metricPrefix, uint maxValue)
        {
            Value = value;
            MaxValue = maxValue;
            DecimalPlaces = decimalPoints;
            MetricPrefix = metricPrefix;
            Valid = true;
        }

        public bool IsDefined
        {
            // Exact comparison works only because the marker is assigned as the same literal, not
            // computed.
            get { return Value != -2e+31; }
        }

        public bool Undefined
        {
            get { return !IsDefined; }
        }

        public double Value { get; private set; }

        public int DecimalPlaces { get; private set; }

        public Metric.EMetricPrefix MetricPrefix { get; private set; }

        public uint MaxValue { get; private set; }

        /// <remarks>
        /// Usually energy is measured over a period of time. There is a conversion factor to convert a meter value as
        /// measured to Wh. Some devices have a unit/prefix switch that would then require another conversion factor
        /// It's difficult to capture these additional conversion factors. E.g. convert Ah to Wh
        /// 0 or 1 conversion factor (i.e. use as read)
        /// until the value is valid for this application domain.
        /// </remarks>
        public int MultiplierAdditional
        {
            get { return _multiplierAdditional; }
            set
            {
                // Only the low three bits are kept, so stored values range 0 to 7; for example 9
                // is stored as 1 and -1 as 7.
                _multiplierAdditional = value & 7;
            }
        }

        /// <remarks>
        /// Useful as a property, this value's use is based upon the Meter. Setting it true when it's
        /// not supported (like during the PowerOn stage, could cause unintentional outcomes.
        /// </remarks>
        public bool Valid { get; set; }
    }

    /// <remarks>
    /// This version gives the date/time the meter value was read. In the current meter implementation, the month is checked,
    /// if it equals the current month, the current reading is stored, otherwise this value is stored.
    /// Union meters don't support this kind of storage.
    /// </remarks>
    public class MeterValueMonth : MeterValue
    {
        public MeterValueMonth()
        {
            // A reading with no date carries the not defined date time, not default(DateTime).
            DateTime = TaldetecDateTime.NotDefinedDateTime;
        }

        public MeterValueMonth(double value, int decimalPoints, Metric.EMetricPrefix metricPrefix,
                               uint maxValue, System.DateTime dateTime)
                               : base(value, decimalPoints, metricPrefix, maxValue)
        {
            DateTime = dateTime;
        }

        public System.DateTime DateTime { get; private set; }
    }
}
