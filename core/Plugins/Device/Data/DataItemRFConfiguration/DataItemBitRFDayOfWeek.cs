/*
 * Defines six RF deactivation day bits, Monday through Saturday, each a thin subclass of
 * DataItemBitRFDayOfWeekOffBase. Each class fixes only two base arguments: its own EDataItem id
 * and its English day name. The ids run from RF_04_deactivate_Day for Monday to
 * RF_09_deactivate_Day for Saturday. The owning collection, bit position, value, validity and
 * category all come from the caller. All six are serializable and name CheckEditEnumOld as their
 * editor for the DevExpress BaseEdit type, so every day uses the same check editor.
 */
using System;
using System.ComponentModel;
using Taldetec.Api.Extensions;
using Taldetec.Api.MultiLang;
using Taldetec.Data.Editors;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data;
using Taldetec.Api.Common.Attributes;

namespace Taldetec.Plugins.Device.Data.DataItemRFConfiguration
{
    /// <summary>
    /// Represents the RF deactivation bit for Monday
    /// </summary>
    [Serializable]
    [Editor(typeof(CheckEditEnumOld), typeof(DevExpress.XtraEditors.BaseEdit))]
    public class DataItemBitRFDayOfWeek01Off : DataItemBitRFDayOfWeekOffBase
    {
        #region Construction

        /// <summary>
        /// Chains to the public constructor with no collection, bit position 0, value and validity
        /// false and no category, so the item starts unset and invalid.
        /// </summary>
        private DataItemBitRFDayOfWeek01Off()
            : this(null, 0, false, false, null)
        {
        }

        /// <summary>
        /// Only the id RF_04_deactivate_Day and the name "Monday" are fixed here; the bit position
        /// comes from the caller, so the caller decides which bit stands for Monday.
        /// </summary>
        public DataItemBitRFDayOfWeek01Off(DataItemCollection itemCollection_, int bitPosition_,
            bool value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.RF_04_deactivate_Day, bitPosition_, "Monday", value_, valid_, category_)
        {
        }
        #endregion Construction
    }

    /// <summary>
    /// Represents the RF deactivation bit for Tuesday
    /// </summary>
    [Serializable]
    [Editor(typeof(CheckEditEnumOld), typeof(DevExpress.XtraEditors.BaseEdit))]
    public class DataItemBitRFDayOfWeek02Off : DataItemBitRFDayOfWeekOffBase
    {
        #region Construction

        /// <summary>
        /// Same unset default as the Monday class: null collection, bit 0, false value and
        /// validity, null category.
        /// </summary>
        private DataItemBitRFDayOfWeek02Off()
            : this(null, 0, false, false, null)
        {
        }

        /// <summary>
        /// Tuesday maps to RF_05_deactivate_Day; the ids go up by one per day, so Wednesday is
        /// RF_06 and Saturday is RF_09.
        /// </summary>
        public DataItemBitRFDayOfWeek02Off(DataItemCollection itemCollection_,
            int bitPosition_, bool value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.RF_05_deactivate_Day, bitPosition_, "Tuesday", value_, valid_, category_)
        {
        }
        #endregion Construction
    }

    /// <summary>
    /// Represents the RF deactivation bit for Wednesday
    /// </summary>
    [Serializable]
    [Editor(typeof(CheckEditEnumOld), typeof(DevExpress.XtraEditors.BaseEdit))]
    public class DataItemBitRFDayOfWeek03Off : DataItemBitRFDayOfWeekOffBase
    {
        #region Construction

        private DataItemBitRFDayOfWeek03Off()
            : this(null, 0, false, false, null)
        {
        }

        public DataItemBitRFDayOfWeek03Off(DataItemCollection itemCollection_, int bitPosition_,
            bool value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.RF_06_deactivate_Day, bitPosition_, "Wednesday", value_, valid_, category_)
        {
        }
        #endregion Construction
    }

    /// <summary>
    /// Represents the RF deactivation bit for Thursday
    /// </summary>
    [Serializable]
    [Editor(typeof(CheckEditEnumOld), typeof(DevExpress.XtraEditors.BaseEdit))]
    public class DataItemBitRFDayOfWeek04Off : DataItemBitRFDayOfWeekOffBase
    {
        #region Construction

        private DataItemBitRFDayOfWeek04Off()
            : this(null, 0, false, false, null)
        {
        }

        public DataItemBitRFDayOfWeek04Off(DataItemCollection itemCollection_, int bitPosition_,
            bool value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.RF_07_deactivate_Day, bitPosition_, "Thursday", value_, valid_, category_)
        {
        }
        #endregion Construction
    }

    /// <summary>
    /// Represents the RF deactivation bit for Friday
    /// </summary>
    [Serializable]
    [Editor(typeof(CheckEditEnumOld),typeof(DevExpress.XtraEditors.BaseEdit))]
    public class DataItemBitRFDayOfWeek05Off : DataItemBitRFDayOfWeekOffBase
    {
        #region Construction

        private DataItemBitRFDayOfWeek05Off()
            : this(null, 0, false, false, null)
        {
        }

        public DataItemBitRFDayOfWeek05Off(DataItemCollection itemCollection_, int bitPosition_,
            bool value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.RF_08_deactivate_Day, bitPosition_, "Friday", value_, valid_, category_)
        {
        }
        #endregion Construction
    }

    /// <summary>
    /// Represents the RF deactivation bit for Saturday
    /// </summary>
    [Serializable]
    [Editor(typeof(CheckEditEnumOld), typeof(DevExpress.XtraEditors.BaseEdit))]
    public class DataItemBitRFDayOfWeek06Off : DataItemBitRFDayOfWeekOffBase
    {
        #region Construction

        private DataItemBitRFDayOfWeek06Off()
            : this(null, 0, false, false, null)
        {
        }

        /// <summary>
        /// Saturday uses RF_09_deactivate_Day, the last id in this run of six.
        /// </summary>
        public DataItemBitRFDayOfWeek06Off(DataItemCollection itemCollection_, int bitPosition_,
            bool value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.RF_09_deactivate_Day, bitPosition_, "Saturday", value_, valid_, category_)
        {
        }
        #endregion Construction
    }
}
