/*
 * Holds an integer M-Bus value as the address record. It has no unit text and no data field type,
 * and only adds a display name and an object id on top of MbusValueInteger.
 */
namespace Taldetec.Api.Mbus.ValuesIntegerTable09
{
    public class MbusValueAddress : ValuesCommon.MbusValueInteger
    {
        /// <summary>
        /// The data field type is fixed to NoData here, so callers pass only the byte size and the
        /// raw value.
        /// </summary>
        public MbusValueAddress(int sizeInBytes, int dataValue)
            : base(sizeInBytes, dataValue, EDataFieldType.NoData)
        { 
        }

        //=============================================
        #region overridings

        public override string Name
        {
            get
            {
                return "Address";
            }
        }

        public override string MeasureUnit
        {
            get
            {
                return string.Empty;
            }
        }

        public override string MeasureUnitLong
        {
            get
            {
                return string.Empty;
            }
        }


        public override MbusConst.EOBJECT_ID Id 
        {
            get
            {
                return MbusConst.EOBJECT_ID.Address;
            }
        }
        #endregion
    }
}
