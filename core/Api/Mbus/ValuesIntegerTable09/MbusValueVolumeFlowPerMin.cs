/*
 * Represents a volume flow per minute. UpdateMeasurePrefix uses three force flags to apply
 * prefixes -1, -4 and -7, which are not multiples of three, alongside the usual nonzero multiples.
 * The unit texts map the prefix to m³/min (with "*10" at 0), to ml/min at -7 and below, or to
 * l/min, and the class reports an offset of -7 to the base class.
 */
using System;

namespace Taldetec.Api.Mbus.ValuesIntegerTable09
{
    public class MbusValueVolumeFlowPerMin : ValuesCommon.MbusValueIntOverflow
    {
        #region fields
        /// <summary>
        /// Set during UpdateMeasurePrefix so a nested call returns without changes.
        /// </summary>
        private bool _bDisableRecursiveCall = false;
        #endregion

        //=============================================
        public MbusValueVolumeFlowPerMin(int sizeInBytes, int dataValue, EDataFieldType dataFieldType)
            : base(sizeInBytes, dataValue, dataFieldType)
        {
        }

        public MbusValueVolumeFlowPerMin(int sizeInBytes, int dataValue, uint maxValue)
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
                // Any one of the three flags set leads to the same SetMetrixPrefix call.
                bool bForce = false, bForce1 = false, bForce2 = false;
                try
                {
                    if (iMesPref == -1)
                        bForce = true;
                    // -2 to -4 become -1 and are forced.
                    if (iMesPref <= -2 && iMesPref >= -4)
                    {
                        bForce = true;
                        iMesPref = -1; // cube centimeters ([1]*10^1 ms = 0.001 l)
                    }
                    // Runs after the previous check, so the -4 set here is not pulled back to -1.
                    // Both -5 and -6 become -4.
                    if (iMesPref <= -5 && iMesPref >= -6)
                    {
                        bForce1 = true;
                        iMesPref = -4; // instead cube centimeters use cube decimeters
                    }
                    // -7 is applied unchanged.
                    if (iMesPref == -7)
                        bForce2 = true; // [1] ml = 0.001 l
                    // -3 is caught above and becomes -1, while -9 or 3 pass the multiple-of-three
                    // test. An index of 0 or -8 keeps the current prefix.
                    if (iMesPref != 0 && Math.Abs(iMesPref) % 3 == 0 || bForce || bForce1 || bForce2)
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
                return "VolumeFlowPerMin";
            }
        }

        public override string MeasureUnit
        {
            get 
            {
                string sM = "l/min";
                // Prefixes -3 to 0 show cubic meters per minute, with 0 adding "*10". Prefixes -7
                // and below show ml/min, and -6 to -4 as well as positive prefixes show l/min.
                if ((int)MetricPrefix >= -3 && (int)MetricPrefix <= 0)
                {
                    sM = string.Empty;
                    if ((int)MetricPrefix == 0)
                    {
                        sM += "*10";
                        sM += " ";
                    }
                    sM += "m³/min";
                }
                else if ((int)MetricPrefix <= -7)
                    sM = "ml/min";
                return sM; 
            }
        }

        public override string MeasureUnitLong
        {
            get 
            {
                string sM = "liter per minute";
                // The long text uses the same ranges as MeasureUnit.
                if ((int)MetricPrefix >= -3 && (int)MetricPrefix <= 0)
                {
                    sM = string.Empty;
                    if ((int)MetricPrefix == 0)
                    {
                        sM += "*10";
                        sM += " ";
                    }
                    sM += "cubic meter per minute";
                }
                else if ((int)MetricPrefix <= -7)
                    sM = "milliliter per minute";
                return sM; 
            }
        }


        public override MbusConst.EOBJECT_ID Id 
        {
            get
            {
                return MbusConst.EOBJECT_ID.VolumeFlowPerMin;
            }
        }


        public override int PowerOffset
        {
            get
            {
                return -7;
            }
        }
        #endregion
    }
}
