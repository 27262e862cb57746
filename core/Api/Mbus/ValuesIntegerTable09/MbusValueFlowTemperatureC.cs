/*
 * Represents a flow temperature in degrees Celsius. It uses the decimal ToString of
 * MbusValueIntOverflowTemperatureBase and returns fixed unit texts. Its UpdateMeasurePrefix is
 * empty, so this class never changes the metric prefix.
 */
namespace Taldetec.Api.Mbus.ValuesIntegerTable09
{
    public class MbusValueFlowTemperatureC : MbusValueIntOverflowTemperatureBase
    {
        public MbusValueFlowTemperatureC(int sizeInBytes, int dataValue, EDataFieldType dataFieldType)
            : base(sizeInBytes, dataValue, dataFieldType)
        {
        }

        /// <summary>
        /// Takes an explicit maximum instead of a data field type; otherwise the same as the
        /// constructor above.
        /// </summary>
        public MbusValueFlowTemperatureC(int sizeInBytes, int dataValue, uint maxValue)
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
                return "FlowTemperature";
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
                return MbusConst.EOBJECT_ID.FlowTemperatureC;
            }
        }


        public override int PowerOffset
        {
            get
            {
                // Fixed -3 offset, identical to the other Celsius classes.
                return -3;
            }
        }
        #endregion
    }
}
