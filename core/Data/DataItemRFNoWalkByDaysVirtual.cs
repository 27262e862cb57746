using System;
using System.ComponentModel;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;

namespace Taldetec.Data
{
    /// <summary>
    /// The weekdays without walk-by transmission: bits 8 to 14 of the RF configuration word, held
    /// here shifted down to bits 0 to 6 (Sunday bit 0, Monday bit 1 ... Saturday bit 6).
    /// </summary>
    [Serializable]
    public class DataItemRFNoWalkByDaysVirtual : DataItemInteger, IDataCreator
    {
        #region enums

        [Flags]
        public enum ENoDay
        {
            None = 0x00,
            Sunday = 0x01,
            Monday = 0x02,
            Tuesday = 0x04,
            Wednesday = 0x08,
            Thursday = 0x10,
            Friday = 0x20,
            Saturday = 0x40,
            SaturdayAndSunday = Saturday | Sunday,
        }

        /// <summary>
        /// Walk-by days a week the radio needs at least: one in S mode (RC_A), four in C mode
        /// (RC_B).
        /// </summary>
        public enum EWbDays
        {
            One = 1,
            Four = 4,
            RC_A = One,
            RC_B = Four,
        }

        #endregion

        #region fields

        private const int CDaysMask = 0x7F;

        private readonly EWbDays _wbDays;

        #endregion

        #region methods

        private DataItemRFNoWalkByDaysVirtual()
            : this(null, 0, false, null, EWbDays.One)
        {
        }

        public DataItemRFNoWalkByDaysVirtual(DataItemCollection itemCollection_, int value_, bool isValid_, DataItemCategory category_, EWbDays wbDays_)
            : base(itemCollection_, EDataItem.RF_NoWalkByDaysVirtual, value_ & CDaysMask, isValid_, category_)
        {
            _wbDays = wbDays_;
        }

        /// <summary>
        /// Builds the item from its stored text; null when the text does not convert. The minimum
        /// of walk-by days is taken over from this item.
        /// </summary>
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            object value = ConvertFromString(dataParams_.ValueAsString);
            if (value != null)
            {
                return new DataItemRFNoWalkByDaysVirtual(ItemCollection, (int)value, dataParams_.Valid, dataParams_.Category, _wbDays);
            }

            return null;
        }

        #endregion

        #region properties

        public override string TranslatedName
        {
            get { return "walk-by: Days without transmission"; }
        }

        public override string Description
        {
            get { return string.Format("Weekdays without walk-by transmission; at least {0} day(s) a week must stay on.", (int)_wbDays); }
        }

        #endregion
    }
}
