/*
 * Represents a volume shown in cubic meters or liters. UpdateMeasurePrefix maps the base class's
 * power index to a prefix, forcing index 1 through and folding small negative indexes. The unit
 * properties use that prefix to choose m³, "*10 m³" or l, and the class reports an offset of -6 to
 * the base class.
 */
using System;

namespace Taldetec.Api.Mbus.ValuesIntegerTable09
{
    public class MbusValueVolume : ValuesCommon.MbusValueIntOverflow
    {
        #region fields
        /// <summary>
        /// Reentry guard for UpdateMeasurePrefix; the finally block below clears it.
        /// </summary>
        private bool _bDisableRecursiveCall = false;
        #endregion

        //=============================================
        public MbusValueVolume(int sizeInBytes_, int dataValue_, EDataFieldType dataFieldType_)
            : base(sizeInBytes_, dataValue_, dataFieldType_)
        {
        }

        public MbusValueVolume(int sizeInBytes_, int dataValue_, uint maxValue_)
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
                bool bForce = false;
                try
                {
                    // Index 1 is kept and forced through, so the unit then shows "*10 m³".
                    if (iMesPref == 1)
                    {
                        bForce = true;
                        iMesPref = 1; // m3*10^1 = cube centimeters
                    }
                    // -3 becomes 0 and is then not applied, which leaves the current prefix.
                    if (iMesPref == -3)
                        iMesPref = 0; // cube decimeters
                    // -6 to -4 all become -3, so even -6, a multiple of three, is applied as -3.
                    if (iMesPref <= -4 && iMesPref >= -6)
                        iMesPref = -3; // cube centimeters ([1] ms = 0.001 l)
                    // Reads as (nonzero multiple of three) || forced. An index of -2 or 2 keeps
                    // the current prefix, while 3 or -3 is applied.
                    if (iMesPref != 0 && Math.Abs(iMesPref) % 3 == 0 || bForce)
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
                return "Volume";
            }
        }

        public override string MeasureUnit
        {
            get 
            {
                string sM = "l";
                // Prefixes -2 to 1 show cubic meters, with 1 adding the "*10" factor. Every other
                // prefix, including -3, shows liters.
                if ((int)MetricPrefix >= -2 && (int)MetricPrefix <= 1)
                {
                    sM = string.Empty;
                    if ((int)MetricPrefix == 1)
                        sM += "*10 "; // ml * 10^1 || m3*10^1
                    sM += "m³";
                }
                return sM; 
            }
        }

        public override string MeasureUnitLong
        {
            get 
            {
                string sM = "liter";
                // The long form uses the same ranges as MeasureUnit.
                if ((int)MetricPrefix >= -2 && (int)MetricPrefix <= 1)
                {
                    sM = string.Empty;
                    if ((int)MetricPrefix == 1)
                        sM += "*10 "; // ml * 10^1 || m3*10^1
                    sM += "cubic meter";
                }
                return sM; 
            }
        }


        public override MbusConst.EOBJECT_ID Id 
        {
            get
            {
                return MbusConst.EOBJECT_ID.Volume;
            }
        }

        public override int PowerOffset
        {
            get
            {
                return -6;
            }
        }
        #endregion
    }
}
