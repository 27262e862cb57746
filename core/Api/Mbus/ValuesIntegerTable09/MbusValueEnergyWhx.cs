/*
 * Represents an energy value in watt-hours. UpdateMeasurePrefix snaps the base class's power index
 * to a multiple of three and applies it as the metric prefix. CreateVif reads MetricPrefix at the
 * moment it is called and puts it into the low bits of a primary value information byte, so a VIF
 * reflects the prefix set before that call.
 */
using System;

using Taldetec.Api.Data;
using Taldetec.Api.Tools;


namespace Taldetec.Api.Mbus.ValuesIntegerTable09
{
    public class MbusValueEnergyWhx : ValuesCommon.MbusValueIntOverflow
    {
        /// <summary>
        /// Guards UpdateMeasurePrefix against reentry while its body runs.
        /// </summary>
        private bool _bDisableRecursiveCall = false;
        //=============================================

        public MbusValueEnergyWhx(int sizeInBytes_, int dataValue_, EDataFieldType dataFieldType_)
            : base(sizeInBytes_, dataValue_, dataFieldType_)
        {
        }

        public MbusValueEnergyWhx(int sizeInBytes_, int dataValue_, uint maxValue_)
            : base(sizeInBytes_, dataValue_, maxValue_)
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
                    // The ranges are checked in this order, and each maps to its upper multiple of
                    // three: 5 becomes 6, 2 becomes 3, -1 becomes 0 and -4 becomes -3. An index of
                    // 7 or 8 stays as it is and is not applied.
                    if (iMesPref >= 4 && iMesPref <= 6)
                        iMesPref = 6;
                    if (iMesPref >= 1 && iMesPref <= 3)
                        iMesPref = 3;
                    if (iMesPref <= 0 && iMesPref >= -2)
                        iMesPref = 0;
                    if (iMesPref <= -3 && iMesPref >= -5)
                        iMesPref = -3;
                    // An index of 0, including anything folded to 0 above, keeps the current
                    // prefix. An index of 9 or -6 is applied unchanged.
                    if (iMesPref != 0 && Math.Abs(iMesPref) % 3 == 0)
                        SetMetrixPrefix(iMesPref);
                }
                finally
                {
                    // Reset in finally so the guard never stays set after an exception.
                    _bDisableRecursiveCall = false;
                }
            }
            return;
        }

        /// <summary>
        /// Keeps the upper five bits of the object id's byte value and ORs the metric prefix into
        /// the lowest three. For prefix 3, the low bits become 011.
        /// </summary>
        internal override MbusValueInformationBlock CreateVif()
        {
            int iMetricValue = (int)MetricPrefix;
            MbusValueInformationBlock vifWh = new MbusValueInformationBlock(MbusValueInformationField.EVifType.Primary, (byte)((byte)Id & 0xF8 | iMetricValue));
            return vifWh;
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
                return Metric.GetShortMetricPrefix(MetricPrefix) + "Wh";
            }
        }

        public override string MeasureUnitLong
        {
            get
            {
                return Metric.GetLongMetricPrefix(MetricPrefix) + "Watt-hour";
            }
        }


        public override MbusConst.EOBJECT_ID Id 
        {
            get
            {
                return MbusConst.EOBJECT_ID.EnergyWhx;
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
