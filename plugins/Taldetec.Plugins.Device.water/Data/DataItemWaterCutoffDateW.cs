/*
 * Models the writable cutoff date of a water device and decides whether the monthly walk-by mode
 * control is shown, disabled or left blank. That state depends on the monthly walk-by bit and on
 * whether walk-by is active, and both are read from the item's owning collection. Two factories
 * build new items from strings. A static one takes any type converter and target collection, and
 * an instance one reuses this item's converter and collection.
 */
using System;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Gui;
using Taldetec.Api.Gui.Editors;
using Taldetec.Api.MultiLang;
using Taldetec.Data;
using Taldetec.Plugins.Device.Data.Categories;
using Taldetec.Plugins.Device.Data.DataItemRFConfiguration;
using Taldetec.Plugins.Device.water.Data;
using Taldetec.Api.Data.Interfaces;

namespace Taldetec.Plugins.Device.water.Data
{
    [Serializable]
    public class DataItemWaterCutoffDateW : DataItemActualCutoffDateWithEditor, IDataCreator
    {
        /// <summary>
        /// Creates a detached, invalid item holding the empty date, with no collection or category.
        /// </summary>
        private DataItemWaterCutoffDateW() : this(null, (TaldetecDateTime)TaldetecDateOnly.GetEmpty(), false, null) { }
        public DataItemWaterCutoffDateW(DataItemCollection itemCollection_, TaldetecDateTime value_, bool isValid_, DataItemCategory category_) :
            base(itemCollection_, EDataItem.CutoffDate, value_, isValid_, category_)
        {
            IsCutoffVisible = false;
            IsCutoffDisablingAllowed = false;
            IsSkipFirstDueDayAllowed = true;
        }

        public override EState MonthlyWalkByModeState
        {
            get
            {
                // Trace: with no monthly walk-by bit the result is Blank. With the bit present and
                // walk-by active, it is Visible when the bit is set and Disabled when it is clear.
                // With the bit present but walk-by inactive, it stays Blank.
                EState returnState_ = EState.Blank;
                DataItemBitRFMonthlyWalkByMode bit = MonthlyWalkByModeBit;
                if (bit != null)
                {
                    bool isWalkByActive_ = false;
                    if (ItemCollection != null)
                    {
                        isWalkByActive_ = ItemCollection.IsWalkByActive();
                    }
                    else
                    {
                        DataItemBitsRFRadioSystem rfBit = RFRadioSystem;
                        if (rfBit != null)
                        {
                            isWalkByActive_ = rfBit.IsRadioSystemWalkByOnly;
                        }
                    }

                    if (isWalkByActive_)
                    {
                        returnState_ = (bit.IsSet ? EState.Visible : EState.Disabled);
                    }
                }
                return returnState_;
            }
        }

        /// <summary>
        /// Null when the item has no collection, or when the collection's monthly walk-by entry is
        /// not a DataItemBitRFMonthlyWalkByMode.
        /// </summary>
        private DataItemBitRFMonthlyWalkByMode MonthlyWalkByModeBit
        {
            get
            {
                DataItemBitRFMonthlyWalkByMode bit_ = null;
                if (ItemCollection != null)
                {
                    bit_ = ItemCollection.GetMonthlyWalkBy() as DataItemBitRFMonthlyWalkByMode;
                }
                return bit_;
            }
        }

        /// <summary>
        /// Follows the same lookup pattern for the radio-system bits: null without a collection or
        /// on a type mismatch.
        /// </summary>
        private DataItemBitsRFRadioSystem RFRadioSystem
        {
            get
            {
                DataItemBitsRFRadioSystem bits_ = null;
                if (ItemCollection != null)
                {
                    bits_ = ItemCollection.GetRFRadioSystemBitsValue() as DataItemBitsRFRadioSystem;
                }
                return bits_;
            }
        }


        /// <summary>
        /// Create DataItem from string
        /// </summary>
        /// <param name="type_">Destination type</param>
        /// <param name="sValue_">Our string data</param>
        /// <param name="icollection_">IDataItemCollection where to insert</param>
        /// <param name="isValid_">Set is valid. False to show it in colored state</param>
        /// <param name="category_">The category in which item will be inserted. This param is used for validation</param>
        /// <returns>The data item to insert. null if convertion fails</returns>
        public static DataItem CreateFromString(Type type_, DbString sValue_, DataItemCollection icollection_, bool isValid_, DataItemCategory category_)
        {
            DataItem resultDataItem = null;
            // The converter comes from the requested type rather than from this class, so the
            // caller decides how the string is parsed, and ConvertFrom may throw if that converter
            // cannot handle the string.
            var cconv = System.ComponentModel.TypeDescriptor.GetConverter(type_);
            var objVal = cconv.ConvertFrom(sValue_);
            if (objVal != null)
            {
                // Throws if the converter produces anything other than a TaldetecDateTime.
                var value = (TaldetecDateTime)objVal;

                resultDataItem = new DataItemWaterCutoffDateW(icollection_, value, isValid_, category_);
            }
            return resultDataItem;
        }

        #region IDataCreator Members

        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem resultDataItem = null;

            DbString sValueString = dataParams_.ValueAsString;
            // Uses this item's own conversion, and the new item is attached to this item's
            // collection.
            var objVal = ConvertFromString(sValueString);
            if (objVal != null)
            {
                var value = (TaldetecDateTime)objVal;

                resultDataItem = new DataItemWaterCutoffDateW(ItemCollection, value, dataParams_.Valid, dataParams_.Category);
            }

            return resultDataItem;
        }

        #endregion
    }
}
