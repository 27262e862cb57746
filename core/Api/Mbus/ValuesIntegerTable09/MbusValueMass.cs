/*
 * Represents a mass shown in kilograms or tonnes. UpdateMeasurePrefix maps the base class's power
 * index to a prefix, with 4 allowed as a special case. The unit properties read that prefix to
 * choose between kg, t and a "*10 t" form, so both parts rely on the same meaning of prefix values
 * 1 to 4.
 */
using System;

using Taldetec.Api.Data;
using Taldetec.Api.Tools;

namespace Taldetec.Api.Mbus.ValuesIntegerTable09
{
    public class MbusValueMass : ValuesCommon.MbusValueIntOverflow
    {
        #region fields
        /// <summary>
        /// Blocks reentry into UpdateMeasurePrefix while it runs.
        /// </summary>
        private bool _bDisableRecursiveCall = false;
        #endregion

        //=============================================
        public MbusValueMass(int sizeInBytes, int dataValue, EDataFieldType dataFieldType)
            : base(sizeInBytes, dataValue, dataFieldType)
        {
        }

        public MbusValueMass(int sizeInBytes, int dataValue, uint maxValue)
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
                // Lets index 4, which is not a multiple of three, still be applied.
                bool bForce = false;
                try
                {
                    if (iMesPref == 4)
                    {
                        bForce = true;
                        iMesPref = 4; // kg=*10^4=10 t
                    }
                    // Index 2, for example, becomes 3 and is applied, so the unit then shows t.
                    if (iMesPref >= 1 && iMesPref <= 3)
                        iMesPref = 3; // Kg-kg=*10^1-3, kg=*10^0, kg=*10^0, kg=*10^0
                    // These become 0 and are not applied, which keeps the current prefix.
                    if (iMesPref >= -3 && iMesPref <= -1)
                        iMesPref = 0;//  t-kg=* 10^-3,-2,-1
                    // Reads as (nonzero multiple of three) or forced, because && binds tighter
                    // than ||.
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
                return "Mass";
            }
        }

        public override string MeasureUnit
        {
            get 
            {
                string sM = "kg";
                // Prefixes 1 to 4 all show tonnes, and only prefix 4 adds the *10 factor: prefix 3
                // gives "t" and prefix 4 gives "*10 t". Any other prefix, including 0 and
                // negatives, shows kg.
                if ((int)MetricPrefix >= 1 && (int)MetricPrefix <= 4)
                {
                    sM = string.Empty;
                    if ((int)MetricPrefix == 4)
                    {
                        sM += "*10"; // kg=*10^4=10 t
                        sM += " ";
                    }
                    sM += "t";
                }
                return sM; 
            }
        }

        public override string MeasureUnitLong
        {
            get 
            {
                string sM = "kilogram";
                // Uses the same ranges as MeasureUnit, giving "kilogram", "tonn" or "*10 tonn".
                if ((int)MetricPrefix >= 1 && (int)MetricPrefix <= 4)
                {
                    sM = string.Empty;
                    if ((int)MetricPrefix == 4)
                    {
                        sM += "*10"; // kg=*10^4=10 t
                        sM += " ";
                    }
                    sM += "tonn";
                }
                return sM; 
            }
        }


        public override MbusConst.EOBJECT_ID Id 
        {
            get
            {
                return MbusConst.EOBJECT_ID.Mass;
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
