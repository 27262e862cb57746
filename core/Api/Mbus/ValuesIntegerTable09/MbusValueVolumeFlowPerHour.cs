/*
 * Represents a volume flow per hour. UpdateMeasurePrefix forces index 1 through and, unlike most
 * classes here, forces indexes -3 to -1 to prefix 0 so that 0 is actually applied. The unit text
 * then chooses m³/h, ml/h or l/h from the prefix.
 */
using System;

namespace Taldetec.Api.Mbus.ValuesIntegerTable09
{
    public class MbusValueVolumeFlowPerHour : ValuesCommon.MbusValueIntOverflow
    {
        #region fields
        /// <summary>
        /// Makes nested calls into UpdateMeasurePrefix do nothing while the outer one runs.
        /// </summary>
        private bool _bDisableRecursiveCall = false;
        #endregion

        //=============================================
        public MbusValueVolumeFlowPerHour(int sizeInBytes, int dataValue, EDataFieldType dataFieldType)
            : base(sizeInBytes, dataValue, dataFieldType)
        {
        }

        public MbusValueVolumeFlowPerHour(int sizeInBytes, int dataValue, uint maxValue)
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
                    // Index 1 is applied unchanged, giving "*10 m³/h".
                    if (iMesPref == 1)
                        bForce = true;
                    // Forcing makes SetMetrixPrefix(0) run, which the multiple-of-three test alone
                    // would skip.
                    if (iMesPref >= -3 && iMesPref <= -1)
                    {
                        bForce = true;
                        iMesPref = 0; // instead cube centimeters use cube decimeters
                    }
                    // -5 and -4 become -3, while -6 is applied as it is.
                    if (iMesPref >= -5 && iMesPref <= -4)
                        iMesPref = -3; // cube centimeters ([1] ms = 0.001 l)
                    // Reads as (nonzero multiple of three) || forced. An index of -7 or 2 keeps
                    // the current prefix.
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
                return "VolumeFlow";
            }
        }

        public override string MeasureUnit
        {
            get 
            {
                string sM = "l/h";
                // Prefixes -2 to 1 show m³/h, with 1 adding "*10". Exactly -6 shows ml/h, and
                // everything else, such as -3, shows l/h.
                if ((int)MetricPrefix >= -2 && (int)MetricPrefix <= 1)
                {
                    sM = string.Empty;
                    if ((int)MetricPrefix == 1)
                    {
                        sM += "*10";
                        sM += " ";
                    }
                    sM += "m³/h";
                }
                else if ((int)MetricPrefix == -6)
                    sM = "ml/h";
                return sM; 
            }
        }

        public override string MeasureUnitLong
        {
            get 
            {
                // Fixed text that does not follow the prefix, so it can name a different unit than
                // MeasureUnit, for example when MeasureUnit shows l/h.
                return "cubic meter per hour";
            }
        }


        public override MbusConst.EOBJECT_ID Id 
        {
            get
            {
                return MbusConst.EOBJECT_ID.VolumeFlowPerHour;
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
