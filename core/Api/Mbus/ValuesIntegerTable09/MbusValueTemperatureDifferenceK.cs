/*
 * Represents a temperature difference in kelvin. Unlike the overflow-based classes, it derives
 * from MbusValueInteger and keeps its own maximum. The constructors take that maximum from a data
 * field type or an explicit value and set the valid flag by whether one was given. SetMaxValue
 * goes through the MaxValue setter, which treats 0 as invalid.
 */
using System;

using Taldetec.Api.Data;
using Taldetec.Api.Tools;
using Taldetec.Api.Mbus.ValuesCommon;

namespace Taldetec.Api.Mbus.ValuesIntegerTable09
{
    public class MbusValueTemperatureDifferenceK : ValuesCommon.MbusValueInteger
    {
        #region properties

        /// <summary>
        /// Upper bound held by this class itself, because the base is always built with NoData.
        /// </summary>
        public uint MaxValue
        {
            get
            {
                return _maxValue;
            }
            private set
            {
                // Zero falls back to 2147483647, which is UInt32.MaxValue / 2 and equal to
                // int.MaxValue, and marks the value invalid.
                if (value == 0)
                { // max number in 4 bytes
                    _maxValue = UInt32.MaxValue / 2; // here UInt32 is doubled to value to get max int value
                    SetValid(false);
                }
                else
                    _maxValue = value;
            }
        }
        #endregion

        #region fields
        private uint _maxValue = UInt32.MaxValue / 2; // here UInt32 is doubled to value to get max int value
        #endregion

        /// <summary>
        /// The base always gets NoData; the given field type only selects the maximum, with true
        /// passed as the second argument of GetMaxValue.
        /// </summary>
        public MbusValueTemperatureDifferenceK(int sizeInBytes_, int dataValue_, EDataFieldType dataFieldType_)
            : base(sizeInBytes_, dataValue_, EDataFieldType.NoData)
        {
            // NoData keeps the default maximum and marks the value invalid.
            if (dataFieldType_ != EDataFieldType.NoData)
            {
                _maxValue = MbusDataInformationField.GetMaxValue(dataFieldType_, true);
                SetValid(true);
            }
            else
                SetValid(false);
        }

        public MbusValueTemperatureDifferenceK(int sizeInBytes_, int dataValue_, uint maxValue_)
            : base(sizeInBytes_, dataValue_, EDataFieldType.NoData)
        {
            // Assigns the field directly rather than through the setter; 0 keeps the default
            // maximum but marks the value invalid.
            if (maxValue_ != 0)
            {
                _maxValue = maxValue_;
                SetValid(true);
            }
            else
                SetValid(false);
        }

        /// <summary>
        /// The only public way to change the maximum, since the setter is private; 0 resets it to
        /// the default and invalidates the value.
        /// </summary>
        public void SetMaxValue(uint maxValue_)
        {
            MaxValue = maxValue_;
        }

        //=============================================
        #region overridings

        public override string Name
        {
            get
            {
                return "TemperatureDifference";
            }
        }

        public override string MeasureUnit
        {
            get
            {
                return Metric.GetShortMetricPrefix(MetricPrefix) + "K";
            }
        }

        public override string MeasureUnitLong
        {
            get
            {
                return Metric.GetLongMetricPrefix(MetricPrefix) + "grad Kelvin";
            }
        }


        public override MbusConst.EOBJECT_ID Id 
        {
            get
            {
                return MbusConst.EOBJECT_ID.TemperatureDifferenceK;
            }
        }


        public override int PowerOffset
        {
            get
            {
                return -3;
            }
        }
        #endregion
    }
}
