/*
 * Represents the storage block size as a unitless integer, supplying only a name and an object id
 * to MbusValueIntegerNoMeasureUnit.
 */
namespace Taldetec.Api.Mbus.ValuesIntegerTable11
{
    public class MbusValueSizeOfStorageBlock : MbusValueIntegerNoMeasureUnit
    {
        /// <summary>
        /// Forwards the byte size and raw value unchanged to the base.
        /// </summary>
        public MbusValueSizeOfStorageBlock(int sizeInBytes, int dataValue)
            : base(sizeInBytes, dataValue)
        {
        }

        //=============================================

        #region overridings

        public override string Name
        {
            get
            {
                return "SizeOfStorageBlock";
            }
        }

         public override MbusConst.EOBJECT_ID Id
        {
            get
            {
                return MbusConst.EOBJECT_ID.SizeOfStorageBlock;
            }
        }
        #endregion
    }
}
