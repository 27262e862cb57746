/*
 * Represents a pressure in bar. It does not override UpdateMeasurePrefix, so whatever prefix the
 * base holds is placed before "Bar" in both unit texts.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Tools;

namespace Taldetec.Api.Mbus.ValuesIntegerTable09
{
    public class MbusValuePressureBar : ValuesCommon.MbusValueIntOverflow
    {
        public MbusValuePressureBar(int sizeInBytes, int dataValue, EDataFieldType dataFieldType)
            : base(sizeInBytes, dataValue, dataFieldType)
        {
        }

        public MbusValuePressureBar(int sizeInBytes, int dataValue, uint maxValue)
            : base(sizeInBytes, dataValue, maxValue)
        {
        }

        #region overridings

        public override string Name
        {
            get
            {
                return "Pressure";
            }
        }

        public override string MeasureUnit
        {
            get
            {
                return Metric.GetShortMetricPrefix(MetricPrefix) + "Bar";
            }
        }

        public override string MeasureUnitLong
        {
            get
            {
                // The long unit also uses the short prefix form, so both properties return the
                // same text for every prefix.
                return Metric.GetShortMetricPrefix(MetricPrefix) + "Bar";
            }
        }


        public override MbusConst.EOBJECT_ID Id 
        {
            get
            {
                return MbusConst.EOBJECT_ID.PressureBar;
            }
        }


        public override int PowerOffset
        {
            get
            {
                // Reports a -3 offset to the base class, as most classes here do.
                return -3;
            }
        }
        #endregion
    }
}
