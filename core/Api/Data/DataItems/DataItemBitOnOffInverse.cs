/*
 * On/off bit item whose stored value is the inverse of the one the caller passes, and whose device
 * bit is set when the value reads Off.
 */
using System;

namespace Taldetec.Api.Data.DataItems
{
    public abstract class DataItemBitOnOffInverse : DataItemBitOnOff
    {
        /// <summary>
        /// The value is negated before it reaches the base, e.g. value_ true is stored as false.
        /// </summary>
        protected DataItemBitOnOffInverse(DataItemCollection itemCollection_, EDataItem id_, int bitPosition_, bool value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, id_, bitPosition_, !value_, isValid_, category_)
        {
        }

        public override bool IsSetForDevice
        {
            get
            {
                bool retVal = false;
                if (Value != null && EnumValue != null && EnumValue.Equals(EValue.Off))
                {
                    retVal = true;
                }

                return retVal;
            }
        }

        public override bool IsSet2ForDevice
        {
            get
            {
                bool retVal = false;
                // The second value counts only when IsValue2Set is true; otherwise the device bit
                // reports false.
                if (IsValue2Set && Value2 != null && EnumValue2 != null && EnumValue2.Equals(EValue.Off))
                {
                    retVal = true;
                }

                return retVal;
            }
        }
    }
}
