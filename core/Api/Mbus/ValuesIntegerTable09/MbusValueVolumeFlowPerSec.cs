/*
 * Integer volume-flow value whose overflow handling comes from MbusValueIntOverflow. It picks a
 * display prefix through UpdateMeasurePrefix and maps that prefix to litre, millilitre or
 * cubic-metre per second unit texts. PowerOffset reports -9 to the base class.
 */
using System;
using Taldetec.Api.Mbus.ValuesCommon;
using static Taldetec.Api.Data.Metric;
using M = Taldetec.Api.Mbus;

namespace Taldetec.Api.Mbus.ValuesIntegerTable09
{
    public class MbusValueVolumeFlowPerSec : MbusValueIntOverflow
    {
        public MbusValueVolumeFlowPerSec(int sizeInBytes, int dataValue, M.EDataFieldType dataFieldType)
            : base(sizeInBytes, dataValue, dataFieldType)
        {
        }

        public MbusValueVolumeFlowPerSec(int sizeInBytes, int dataValue, uint maxValue)
            : base(sizeInBytes, dataValue, maxValue)
        {
        }

        #region Members MbusValue

        /// <summary>
        /// Set while UpdateMeasurePrefix runs, so a nested call returns without changing the
        /// prefix; the finally block clears it even when an exception escapes.
        /// </summary>
        private bool _bDisableRecursiveCall;

        /// <summary>
        /// Override to be able to optimize the metric prefix
        /// since measureable unit for this type is litres per second.
        /// </summary>
        public override void UpdateMeasurePrefix()
        {
            int np = ValuePowerIndex(false);
            if (!_bDisableRecursiveCall)
            {
                _bDisableRecursiveCall = true;
                try
                {
                    bool sm = false; // skip final mod test
                    // Every power index from -2 upward snaps to -2, -3 to -5 snap to -3, and -6 to
                    // -8 snap to -6; others are applied only when they are multiples of three, so
                    // -9 or -12 are applied and -10 leaves the prefix unchanged.
                    if (np >= -2)
                    {
                        sm = true;
                        np = -2;
                    }
                    if (np <= -3 && np >= -5)
                    {
                        sm = true;
                        np = -3;
                    }
                    if (np <= -6 && np >= -8)
                    {
                        np = -6;
                    }
                    if (np != 0 && (Math.Abs(np) % 3 == 0 || sm))
                    {
                        SetMetrixPrefix(np);
                    }
                }
                finally
                {
                    _bDisableRecursiveCall = false;
                }
            }
        }

        public override string Name => "VolumeFlowPerSec";

        /// <summary>
        /// Prefixes compare by enum order: above Milli the unit is cubic metres, with "*10 " in
        /// front for Deka; Micro and below give ml/sec, and anything else keeps l/sec.
        /// </summary>
        public override string MeasureUnit
        {
            get
            {
                string mu = "l/sec";
                if (MetricPrefix > EMetricPrefix.Milli)
                {
                    mu = string.Empty;
                    if (MetricPrefix == EMetricPrefix.Deka)
                    {
                        mu += "*10";
                        mu += " ";
                    }
                    mu += "m³/sec";
                }
                else if (MetricPrefix <= EMetricPrefix.Micro)
                {
                    mu = "ml/sec";
                }
                return mu;
            }
        }

        /// <summary>
        /// Long names follow the same choice as MeasureUnit.
        /// </summary>
        public override string MeasureUnitLong
        {
            get
            {
                string mul = "liter per second";
                if (MetricPrefix > EMetricPrefix.Milli)
                {
                    mul = string.Empty;
                    if (MetricPrefix == EMetricPrefix.Deka)
                    {
                        mul += "*10";
                        mul += " ";
                    }
                    mul += "cubic meter per second";
                }
                else if (MetricPrefix <= EMetricPrefix.Micro)
                {
                    mul = "milliliter per second";
                }
                return mul;
            }
        }

        public override MbusConst.EOBJECT_ID Id => MbusConst.EOBJECT_ID.VolumeFlowPerSec;

        public override int PowerOffset => -9; // Liter per second - milli cube meter per second

        #endregion
    }
}
