/*
 * Represents the fabrication number as an integer with no unit. Besides plain int and uint values
 * and copies of other integers, it can take its value from a MbusValueVirtualUd72Ident.
 * SetDataValue converts that object's data to a 32-bit integer, and LoadFrom sends all loading
 * through the same method. Any load that the base rejects, or any failed conversion, marks the
 * value invalid.
 */
using Taldetec.Api.Tools;
using Taldetec.Api.Mbus.ValuesCommon;
using Taldetec.Api.Mbus.ValuesVirtual;

namespace Taldetec.Api.Mbus.ValuesIntegerTable09
{
    public class MbusValueFabricationNumber : ValuesCommon.MbusValueInteger
    {
        #region overridings

        public override string Name
        {
            get
            {
                return "FabricationNumber";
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
                return MbusConst.EOBJECT_ID.FabricationNumber;
            }
        }
        #endregion

        #region constructors
        public MbusValueFabricationNumber(int sizeInBytes_, int iDataValue_)
            : base(sizeInBytes_, iDataValue_, EDataFieldType.NoData)
        {
        }

        public MbusValueFabricationNumber(int sizeInBytes_, uint uiDataValue_)
            : base(sizeInBytes_, uiDataValue_, EDataFieldType.NoData)
        {
        }

        public MbusValueFabricationNumber(int iDataValue_)
            : base(iDataValue_)
        {
        }

        public MbusValueFabricationNumber(uint uiDataValue_)
            : base(uiDataValue_)
        {
        }

        public MbusValueFabricationNumber(MbusValueInteger mvIntOther_)
            : base(mvIntOther_)
        { 
        }

        /// <summary>
        /// A null ident leaves the value as the parameterless base constructor set it.
        /// </summary>
        public MbusValueFabricationNumber(MbusValueVirtualUd72Ident mvIdentOther_)
            : base()
        {
            if (mvIdentOther_ == null)
                return;
            SetDataValue(mvIdentOther_);
        }

        /// <summary>
        /// Returns true only when the base accepts the value. Ident input that cannot be converted
        /// stores 0 but still returns false, so the value ends up invalid.
        /// </summary>
        protected bool SetDataValue(object data_)
        {
            bool res = false;
            MbusValueVirtualUd72Ident mvUd72Ident = data_ as MbusValueVirtualUd72Ident;
            if (mvUd72Ident != null)
            {
                // Passes 4 as the size argument. A null result counts as a failed conversion.
                int? iDataValue = GetInt32DataValue(mvUd72Ident.DataValue, 4);
                if (iDataValue.HasValue)
                    res = base.SetDataValue((object)iDataValue.Value);
                else
                    base.SetDataValue((object)0);
            }
            else
                res = base.SetDataValue(data_);

            // Every failing path, including the 0 fallback above, clears the valid flag here.
            if (!res)
                SetValid(false);
            return res;
        }

        /// <summary>
        /// Sends every load through the local SetDataValue, so ident objects are accepted as well
        /// as the types the base class handles.
        /// </summary>
        public override  void LoadFrom(object data_)
        {
            SetDataValue(data_);
        }

        /// <summary>
        /// The extended text is the same as ToString.
        /// </summary>
        public override string ToExString()
        {
            return ToString();
        }
        #endregion
    }
}
