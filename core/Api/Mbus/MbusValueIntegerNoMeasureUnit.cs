/*
 * Integer value without a unit: both unit strings are empty, and ToExString returns the formatted
 * data value with nothing appended.
 */
using Taldetec.Api.Mbus.ValuesCommon;

namespace Taldetec.Api.Mbus
{
    public abstract class MbusValueIntegerNoMeasureUnit : MbusValueInteger
    {
        protected MbusValueIntegerNoMeasureUnit(int sizeInBytes_, int dataValue_)
            : base(sizeInBytes_, dataValue_)
        {
        }

        public override string MeasureUnit
        {
            get { return string.Empty; }
        }

        public override string MeasureUnitLong
        {
            get { return string.Empty; }
        }

        public override string ToExString()
        {
            string valueString = GetDataValueExString();

            return valueString;
        }
    }
}
