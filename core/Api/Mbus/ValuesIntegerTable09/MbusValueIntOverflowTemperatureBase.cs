/*
 * Serves as the shared base for the Celsius temperature values. It keeps both MbusValueIntOverflow
 * constructors and replaces ToString with NumericValue formatted by Utils.FormatDouble, using
 * DecimalPlaces digits.
 */
using Taldetec.Api.Tools;
using Taldetec.Api.Mbus.ValuesCommon;

namespace Taldetec.Api.Mbus.ValuesIntegerTable09
{
    public abstract class MbusValueIntOverflowTemperatureBase : ValuesCommon.MbusValueIntOverflow
    {
        public MbusValueIntOverflowTemperatureBase(int sizeInBytes_, int dataValue_, EDataFieldType dataFieldType_)
            : base(sizeInBytes_, dataValue_, dataFieldType_)
        {
        }

        public MbusValueIntOverflowTemperatureBase(int sizeInBytes_, int dataValue_, uint maxValue_)
            : base(sizeInBytes_, dataValue_, maxValue_)
        {
        }

        //=============================================
        #region public

        public override string ToString()
        {
            // Both inputs come from the base class, so this text follows whatever value and
            // decimal count the base holds.
            return Utils.FormatDouble(NumericValue, DecimalPlaces);
        }
        #endregion
    }
}
