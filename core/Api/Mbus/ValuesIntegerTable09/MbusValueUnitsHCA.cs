/*
 * Represents a count shown with the H.C.A. label. Its constructors differ only in how the overflow
 * maximum is given: fixed at 256, passed in, taken from a data field type, or derived from the
 * byte size as a BCD maximum.
 */
namespace Taldetec.Api.Mbus.ValuesIntegerTable09
{
    public class MbusValueUnitsHCA : ValuesCommon.MbusValueIntOverflow
    {
        /// <summary>
        /// A one-byte value of 0 with a maximum of 256, marked invalid.
        /// </summary>
        public MbusValueUnitsHCA()
            : base(1, 0, 256u)
        {
            SetValid(false);
        }

        public MbusValueUnitsHCA(int sizeInBytes_, int dataValue_, uint maxValue_)
            : base(sizeInBytes_, dataValue_, maxValue_)
        {
        }

        public MbusValueUnitsHCA(int sizeInBytes_, int dataValue_, EDataFieldType dataFieldType_)
            : base(sizeInBytes_, dataValue_, dataFieldType_)
        {
        }

        /// <summary>
        /// Passes twice the byte size to GetMaxBcdValue, for example 4 for a 2-byte field, since
        /// BCD holds two decimal digits per byte.
        /// </summary>
        public MbusValueUnitsHCA(int sizeInBytes_, int dataValue_)
            : base(sizeInBytes_, dataValue_, Data.Convertor.GetMaxBcdValue(sizeInBytes_ * 2))
        {
        }

         //=============================================
        #region overridings

        public override string Name
        {
            get
            {
                return "UnitsHCA";
            }
        }

        public override string MeasureUnit
        {
            get
            {
                return "H.C.A.";
            }
        }

        public override string MeasureUnitLong
        {
            get
            {
                return "H.C.A.";
            }
        }


        public override MbusConst.EOBJECT_ID Id 
        {
            get
            {
                return MbusConst.EOBJECT_ID.UnitsHCA;
            }
        }
        #endregion
    }
}
