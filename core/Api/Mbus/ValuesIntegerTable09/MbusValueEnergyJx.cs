/*
 * Represents an energy value in joules, built on MbusValueIntOverflow. UpdateMeasurePrefix turns
 * the base class's power index into a metric prefix that is a multiple of three. MeasureUnit and
 * MeasureUnitLong then build the unit text from whatever prefix is set at the time they are read.
 */
using System;

using Taldetec.Api.Data;
using Taldetec.Api.Tools;

using Taldetec.Api.Mbus.ValuesCommon;

namespace Taldetec.Api.Mbus.ValuesIntegerTable09
{
    public class MbusValueEnergyJx : ValuesCommon.MbusValueIntOverflow
    {
        /// <summary>
        /// Set while UpdateMeasurePrefix runs, so a nested call into it during that time changes
        /// nothing.
        /// </summary>
        private bool _bDisableRecursiveCall = false;
        //===============================================
        public MbusValueEnergyJx(int sizeInBytes_, int dataValue_, EDataFieldType dataFieldType_)
            : base(sizeInBytes_, dataValue_, dataFieldType_)
        {
        }

        public MbusValueEnergyJx(int sizeInBytes_, int dataValue_, uint maxValue_)
            : base(sizeInBytes_, dataValue_, maxValue_)
        {
        }

        //===============================================

        #region abstract
        public override void UpdateMeasurePrefix()
        {
            int iMesPref = ValuePowerIndex(false);
            if (!_bDisableRecursiveCall)
            {
                _bDisableRecursiveCall = true;
                try
                {
                    // Rounds the index up to the next multiple of three: 7 becomes 9 and 5 becomes
                    // 6. Indexes above 9 or below 1 pass through unchanged.
                    if (iMesPref >= 7 && iMesPref <= 9)
                        iMesPref = 9;
                    if (iMesPref >= 4 && iMesPref <= 6)
                        iMesPref = 6;
                    if (iMesPref >= 1 && iMesPref <= 3)
                        iMesPref = 3;
                    // Only nonzero multiples of three are applied. An index of 0, 10 or -2 leaves
                    // the current prefix as it is, while -3 or -6 is applied directly.
                    if (iMesPref != 0 && Math.Abs(iMesPref) % 3 == 0)
                        SetMetrixPrefix(iMesPref);
                }
                finally
                {
                    // Cleared in finally so an exception from SetMetrixPrefix does not leave later
                    // calls blocked.
                    _bDisableRecursiveCall = false;
                }
            }
            return;
        }
        #endregion

        #region overridings

        public override string Name
        {
            get
            {
                return "Energy";
            }
        }

        public override string MeasureUnit
        {
            get
            {
                return Metric.GetShortMetricPrefix(MetricPrefix) + "J";
            }
        }

        public override string MeasureUnitLong
        {
            get
            {
                return Metric.GetLongMetricPrefix(MetricPrefix) + " Joule";
            }
        }


        public override MbusConst.EOBJECT_ID Id 
        {
            get
            {
                return MbusConst.EOBJECT_ID.EnergyJx;
            }
        }


        /// <summary>
        /// Zero offset, where the watt-hour energy class returns -3.
        /// </summary>
        public override int PowerOffset
        {
            get
            {
                return 0;
            }
        }
        #endregion
    }
}
