/*
 * Represents a power value in watts. UpdateMeasurePrefix folds the base class's power index toward
 * a multiple of three and applies it as the metric prefix. MeasureUnit and MeasureUnitLong put the
 * short or long form of that prefix before W or Watt.
 */
using System;

using Taldetec.Api.Data;
using Taldetec.Api.Tools;

namespace Taldetec.Api.Mbus.ValuesIntegerTable09
{
    public class MbusValuePower : ValuesCommon.MbusValueIntOverflow
    {
        #region fields
        /// <summary>
        /// Prevents UpdateMeasurePrefix from acting again while it is already running.
        /// </summary>
        private bool _bDisableRecursiveCall = false;
        #endregion

        //=============================================
        public MbusValuePower(int sizeInBytes, int dataValue, EDataFieldType dataFieldType)
            : base(sizeInBytes, dataValue, dataFieldType)
        {
        }

        public MbusValuePower(int sizeInBytes, int dataValue, uint maxValue)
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
                    // Only index 4 is raised to 6. Index 5 is left unchanged and is then not
                    // applied.
                    if (iMesPref == 4)
                        iMesPref = 6;
                    // For example, 1, 2 or 3 become 3 and are applied.
                    if (iMesPref >= 1 && iMesPref <= 3)
                        iMesPref = 3;
                    if (iMesPref >= 0 && iMesPref <= -2)
                        iMesPref = 0;
                    // -5 and -4 become -3, and -3 itself stays; all three end up applied as -3.
                    if (iMesPref <= -3 && iMesPref >= -5)
                        iMesPref = -3;
                    // Indexes -2 to 0, and anything else that is not a nonzero multiple of three
                    // such as 5 or 7, keep the current prefix.
                    if (iMesPref != 0 && Math.Abs(iMesPref) % 3 == 0)
                        SetMetrixPrefix(iMesPref);
                }
                finally
                {
                    // Reset in finally so an exception cannot leave the guard set.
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
                return "Power";
            }
        }

        public override string MeasureUnit
        {
            get
            {
                return Metric.GetShortMetricPrefix(MetricPrefix) + "W";
            }
        }

        public override string MeasureUnitLong
        {
            get
            {
                return Metric.GetLongMetricPrefix(MetricPrefix) + "Watt";
            }
        }


        public override MbusConst.EOBJECT_ID Id 
        {
            get
            {
                return MbusConst.EOBJECT_ID.Power;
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
