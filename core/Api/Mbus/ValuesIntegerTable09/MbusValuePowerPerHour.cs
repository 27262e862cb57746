/*
 * Represents a power figure in joules per hour. Like the other prefixed classes, it maps the base
 * class's power index onto a multiple of three and applies it through SetMetrixPrefix. It then
 * builds J/h texts from the resulting prefix.
 */
using System;

using Taldetec.Api.Data;
using Taldetec.Api.Tools;

namespace Taldetec.Api.Mbus.ValuesIntegerTable09
{
    public class MbusValuePowerPerHour : ValuesCommon.MbusValueIntOverflow
    {
        #region fields
        /// <summary>
        /// Makes nested calls into UpdateMeasurePrefix return without changes.
        /// </summary>
        private bool _bDisableRecursiveCall = false;
        #endregion

        //=============================================
        public MbusValuePowerPerHour(int sizeInBytes, int dataValue, EDataFieldType dataFieldType)
            : base(sizeInBytes, dataValue, dataFieldType)
        {
        }

        public MbusValuePowerPerHour(int sizeInBytes, int dataValue, uint maxValue)
            : base(sizeInBytes, dataValue, maxValue)
        {
        }

        //=============================================
        #region abstract
        public override void UpdateMeasurePrefix()
        {
            int iMesPref = ValuePowerIndex(false);
            if (!_bDisableRecursiveCall)
            {
                _bDisableRecursiveCall = true;
                try
                {
                    // Only 7 is raised to 9. An index of 8 stays and is not applied, while 9
                    // itself passes through and is applied.
                    if (iMesPref == 7)
                        iMesPref = 9;
                    // Checked after the 7 case, so a 9 set there is not pulled back down; 4 to 6
                    // become 6.
                    if (iMesPref >= 4 && iMesPref <= 6)
                        iMesPref = 6;
                    if (iMesPref >= 1 && iMesPref <= 3)
                        iMesPref = 3;
                    // Negative multiples such as -3 are also applied; 0 and all other values keep
                    // the current prefix.
                    if (iMesPref != 0 && Math.Abs(iMesPref) % 3 == 0)
                        SetMetrixPrefix(iMesPref);
                }
                finally
                {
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
                // Same name as MbusValuePower, so only Id separates the two.
                return "Power";
            }
        }

        public override string MeasureUnit
        {
            get
            {
                string sRes = Metric.GetShortMetricPrefix(MetricPrefix) + "J/h";
                return sRes;
            }
        }

        public override string MeasureUnitLong
        {
            get
            {
                return Metric.GetLongMetricPrefix(MetricPrefix) + " joule/hour";
            }
        }


        public override MbusConst.EOBJECT_ID Id 
        {
            get
            {
                return MbusConst.EOBJECT_ID.PowerPerHour;
            }
        }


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
