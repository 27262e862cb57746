/*
 * Holds the enhanced identification record as a unitless integer. It adds only a display name and
 * an object id to MbusValueInteger.
 */
namespace Taldetec.Api.Mbus.ValuesIntegerTable09
{
    public class MbusValueEnhancedIdentification : ValuesCommon.MbusValueInteger
    {
        /// <summary>
        /// The data field type is always NoData, so only the byte size and the raw value are taken.
        /// </summary>
        public MbusValueEnhancedIdentification(int sizeInBytes, int dataValue)
            : base(sizeInBytes, dataValue, EDataFieldType.NoData)
        {
        }

        //=============================================
        #region overridings

        public override string Name
        {
            get
            {
                return "EnhancedIdentification";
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
                return MbusConst.EOBJECT_ID.EnhancedIdentification;
            }
        }
        #endregion
    }
}
