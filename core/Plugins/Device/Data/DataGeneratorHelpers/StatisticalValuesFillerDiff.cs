/*
 * Builds monthly statistic values as differences, reading each month from an absolute value and
 * then scaling every non-sum month by the generator's diff ratio. When scaling changes the
 * integer, the value is moved to the _4 variant of its IA32, IA64 or BCD8 field-type family before
 * the new number is loaded, and any overflow limit is recomputed from that type.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.ValuesCommon;
using Taldetec.Data;
using System.Linq;

namespace Taldetec.Plugins.Device.Data.DataGeneratorHelpers
{
    public class StatisticalValuesFillerDiff : StatisticalValuesFillerBase
    {
        public StatisticalValuesFillerDiff(IDataGeneratorStatistics dataGenerator_, int numberStatisticsValues_ = 15) :
            base(dataGenerator_, numberStatisticsValues_)
        {
        }

        protected override void HandleStatisticalMonthValues()
        {
            HandleStatisticalMonthValues(true);
        }

        protected override MbusValue GetMonthValue(int monthIdx_)
        {
            return GetAbsoluteValueXMonthAgo(monthIdx_);
        }

        protected override bool AdaptMonthStatisticValueForRatio(ref MbusValueInteger mbusIntVal_, int month_, int channelNum_ = 0, EMedium eMedium_ = EMedium.All)
        {
            if (mbusIntVal_ == null || !mbusIntVal_.HasValue)
                return false;

            if (month_ == 0) //sum value will be calculated by ChannelStatisticValues.CalcSumValuesFromMonthValues
                return false;

            uint factorDenominatorDummy;
            // The denominator output is discarded; only the returned ratio is applied.
            double factorStatisticValuesDiff = Generator.GetStatisticValuesDiffRatio(out factorDenominatorDummy, channelNum_, eMedium_);
            // A missing Int32Value counts as 0, and 0 times any ratio stays 0, so nothing changes.
            int intVal = mbusIntVal_.Int32Value ?? 0;
            double dblVal = intVal * factorStatisticValuesDiff;
            // The cast truncates toward zero: 7 with ratio 1.5 gives 10.5, then 10, which differs
            // from 7 and triggers the update. A ratio of 1.0 leaves the value and its type
            // untouched.
            int castVal = (int)dblVal;
            bool changed = false;
            if (castVal != intVal)
            {
                MbusValueIntOverflow intOverflow = mbusIntVal_ as MbusValueIntOverflow;
                switch (mbusIntVal_.DataFieldType)
                {
                    case EDataFieldType.IA32_23:
                    case EDataFieldType.IA32_3:
                    case EDataFieldType.IA32_2:
                    case EDataFieldType.IA32_1:
                        // The type is changed before LoadFrom, so the scaled number is stored
                        // under the _4 type and the overflow maximum matches that type.
                        mbusIntVal_.SetDataFieldType(EDataFieldType.IA32_4, true);
                        if (intOverflow != null)
                            intOverflow.SetMaxValueFromDataFieldType(false);
                        break;
                    case EDataFieldType.IA64_3:
                    case EDataFieldType.IA64_2:
                    case EDataFieldType.IA64_1:
                        mbusIntVal_.SetDataFieldType(EDataFieldType.IA64_4, true);
                        if (intOverflow != null)
                            intOverflow.SetMaxValueFromDataFieldType(false);
                        break;
                    case EDataFieldType.BCD8_3:
                    case EDataFieldType.BCD8_2:
                    case EDataFieldType.BCD8_1:
                        mbusIntVal_.SetDataFieldType(EDataFieldType.BCD8_4, true);

                        if (intOverflow != null)
                            intOverflow.SetMaxValueFromDataFieldType(false);
                        break;
                    case EDataFieldType.IA32_4: //unverändert lassen
                    case EDataFieldType.IA32_0: //Value == 0, not changed
                    case EDataFieldType.IA64_0: //unverändert lassen
                    case EDataFieldType.IA64_4:
                    // Other types keep their field type but still receive the scaled value below.
                    default:
                        break;
                }
                changed = true;
                mbusIntVal_.LoadFrom(castVal);
            }

            // True only when the stored integer was replaced.
            return changed;
        }
    }
}
