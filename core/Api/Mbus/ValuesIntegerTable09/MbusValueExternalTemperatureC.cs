/*
 * Represents an external temperature in degrees Celsius. It inherits the decimal ToString of
 * MbusValueIntOverflowTemperatureBase and returns a constant unit text. Its empty
 * UpdateMeasurePrefix means this class never changes the metric prefix itself.
 */
namespace Taldetec.Api.Mbus.ValuesIntegerTable09
{
    public class MbusValueExternalTemperatureC : MbusValueIntOverflowTemperatureBase
    {
        public MbusValueExternalTemperatureC(int sizeInBytes, int dataValue, EDataFieldType dataFieldType)
            : base(sizeInBytes, dataValue, dataFieldType)
        {
        }

        /// <summary>
        /// Both constructors forward unchanged; this one takes an explicit maximum instead of a
        /// data field type.
        /// </summary>
        public MbusValueExternalTemperatureC(int sizeInBytes, int dataValue, uint maxValue)
            : base(sizeInBytes, dataValue, maxValue)
        {
        }

        //=============================================
        #region abstract
        public override void UpdateMeasurePrefix()
        {
        }
        #endregion

        #region overridings

        public override string Name
        {
            get
            {
                return "ExternalTemperature";
            }
        }

        public override string MeasureUnit
        {
            get
            {
                return "°C";
            }
        }

        public override string MeasureUnitLong
        {
            get
            {
                return "grad celcius";
            }
        }


        public override MbusConst.EOBJECT_ID Id 
        {
            get
            {
                return MbusConst.EOBJECT_ID.ExternalTemperatureC;
            }
        }


        public override int PowerOffset
        {
            get
            {
                // Returns -3 whatever prefix is set, the same as the flow and return temperature
                // classes.
                return -3;
            }
        }
        #endregion
    }
}
