namespace Taldetec.Api.Mbus.ValuesIntegerTable09
{
    /// <summary>
    /// Return temperature in degrees Celsius. It has a fixed unit and is never rescaled.
    /// </summary>
    public class MbusValueReturnTemperatureC : MbusValueIntOverflowTemperatureBase
    {
        public MbusValueReturnTemperatureC(int sizeInBytes, int dataValue, EDataFieldType dataFieldType)
            : base(sizeInBytes, dataValue, dataFieldType)
        {
        }

        public MbusValueReturnTemperatureC(int sizeInBytes, int dataValue, uint maxValue)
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
                return "ReturnTemperature";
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
                return MbusConst.EOBJECT_ID.ReturnTemperatureC;
            }
        }


        /// <summary>
        /// An offset of -3 matches the other temperature types in this table.
        /// </summary>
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
