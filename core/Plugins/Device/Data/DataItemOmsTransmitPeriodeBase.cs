/*
 * Holds the shared part of the OMS transmit period items: an integer value whose unit is seconds,
 * plus a fixed description. Derived IR, IW and R classes supply the item id, the UI flags and the
 * filter for which creation parameters they accept.
 */
namespace Taldetec.Plugins.Device.Data
{
    using Taldetec.Api.Data;
    using Taldetec.Api.Data.DataItems;
    using Taldetec.Api.Data.Interfaces;

    public abstract class DataItemOmsTransmitPeriodeBase : DataItemInteger, IMeasureUnitGet
    {
        protected DataItemOmsTransmitPeriodeBase(DataItemCollection itemCollection_, EDataItem id_, int value_,
                                                 bool isValid_, DataItemCategory category_)
            : base(itemCollection_, id_, value_, isValid_, category_)
        {
        }
        
        /// <summary>
        /// Implemented explicitly, so the unit is visible only through an IMeasureUnitGet
        /// reference, not on the class itself.
        /// </summary>
        string IMeasureUnitGet.MeasureUnit
        {
            get
            {
                return "second(s)";
            }
        }

        public override string TranslatedName
        {
            get
            {
                return Name;
            }
        }

        public override string Description
        {
            get
            {
                return "OMS transmit periode";
            }
        }
    }
}
