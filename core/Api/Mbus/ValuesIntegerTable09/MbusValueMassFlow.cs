/*
 * Represents a mass flow per hour. UpdateMeasurePrefix forces power indexes 1 to 4 into prefix 3
 * or 4 and otherwise applies only nonzero multiples of three. The unit properties map the
 * resulting prefix to t/h (with "*10" at 4), to g/h at -3 and below, or to kg/h.
 */
using System;

using Taldetec.Api.Data;
using Taldetec.Api.Tools;

namespace Taldetec.Api.Mbus.ValuesIntegerTable09
{
    public class MbusValueMassFlow : ValuesCommon.MbusValueIntOverflow
    {
        #region fields
        /// <summary>
        /// Reentry guard for UpdateMeasurePrefix, reset in finally.
        /// </summary>
        private bool _bDisableRecursiveCall = false;
        #endregion

        //=============================================
        public MbusValueMassFlow(int sizeInBytes, int dataValue, EDataFieldType dataFieldType)
            : base(sizeInBytes, dataValue, dataFieldType)
        {
        }

        public MbusValueMassFlow(int sizeInBytes, int dataValue, uint maxValue)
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
                bool bForce = false;
                try
                {
                    // Index 4 is applied as it is, though it is not a multiple of three.
                    if (iMesPref == 4)
                        bForce = true;
                    // Indexes 1 to 3 are raised to 3 and forced; an index of 3 alone would be
                    // applied anyway.
                    if (iMesPref >= 1 && iMesPref <= 3)
                    {
                        bForce = true;
                        iMesPref = 3;
                    }
                    // Reads as (nonzero multiple of three) || forced. Index 5 is neither and
                    // leaves the prefix unchanged, while -3 is applied.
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
                return "MassFlow";
            }
        }

        public override string MeasureUnit
        {
            get 
            {
                string sM = "kg/h";
                // Any positive prefix shows tonnes per hour, not only 1 to 4 as in the mass class:
                // 6 gives "t/h" and 4 gives "*10 t/h". Prefixes -3 and below give "g/h", and -2 to
                // 0 give "kg/h".
                if ((int)MetricPrefix >= 1)
                {
                    sM = string.Empty;
                    if ((int)MetricPrefix == 4)
                    {
                        sM += "*10";
                        sM += " ";
                    }
                    sM += "t/h";
                }
                else if ((int)MetricPrefix <= -3)
                    sM = "g/h";
                return sM; 
            }
        }

        public override string MeasureUnitLong
        {
            get 
            {
                string sM = "kilogram per hour";
                // The long form follows the same ranges as MeasureUnit.
                if ((int)MetricPrefix >= 1)
                {
                    sM = string.Empty;
                    if ((int)MetricPrefix == 4)
                    {
                        sM += "*10";
                        sM += " ";
                    }
                    sM += "tonn per hour";
                }
                else if ((int)MetricPrefix <= -3)
                    sM = "gramm per hour";
                return sM;
            }
        }


        public override MbusConst.EOBJECT_ID Id 
        {
            get
            {
                return MbusConst.EOBJECT_ID.MassFlow;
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
