/*
 * Represents a read-only water-device error code whose text comes from a water-specific translator
 * built for every instance. Values reach the item through Create, which maps a converted object to
 * an EErrCode and falls back to e000. Both string factories funnel into Create.
 */
using System;
using System.ComponentModel;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Extensions;
using Taldetec.Api.Gui;
using Taldetec.Api.Gui.Editors;
using Taldetec.Plugins.Device.water.Data;

using Taldetec.Data;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Data.Categories;
using Taldetec.Api.Data;

namespace Taldetec.Plugins.Device.water.Data
{
    [Serializable]
    [ReadOnly(true)]
    public class DataItemWaterErrorCodeR : DataItemErrorCodeBase, IDataCreator
    {
        private DataItemWaterErrorCodeR() : this(null, 0, false, null) { }

        /// <summary>
        /// Each instance gets its own translator object, configured with the water mask and family
        /// code.
        /// </summary>
        public DataItemWaterErrorCodeR(DataItemCollection itemCollection_, EErrCode eValues_, bool isValid_, DataItemCategory category_)
            : base(new ErrCodeTranslatorWater(),itemCollection_, eValues_, isValid_, category_)
        {
            this.SetUIState(EUiState.Static, true);
        }

        public override string TranslatedName
        {
            get
            {
                return "WaterErrorCode";
            }
        }

        public override string Description
        {
            get
            {
                // Formats the stored integer as at least five upper-case hex digits. For example,
                // a value of 31 gives "ErrorCode - 0x0001F", and larger values simply use more
                // digits.
                return "ErrorCode - 0x" + string.Format("{0:X5}", ((DataItemValue<int>)this).ItemValue);
            }
        }

        public static DataItemWaterErrorCodeR Create(DataItemCollection itemCollection_, object objVal_, bool isValid_, DataItemCategory category_)
        {
            EErrCode value;
            // A null input still yields an item, but one forced to invalid and set to e000.
            if (objVal_ == null)
            {
                isValid_ = false;
                value = EErrCode.e000;
            }
            else
            {
                // Non-null input is converted to the enum with e000 as the fallback value.
                value = objVal_.GetEnumValue(EErrCode.e000, false);
            }

            var result = new DataItemWaterErrorCodeR(itemCollection_, value, isValid_, category_);

            return result;
        }

        public static DataItem CreateFromString(Type type_, DbString sValue_, DataItemCollection itemCollection_, bool isValid_, DataItemCategory category_)
        {
            DataItem resultDataItem = null;
            // The converter is chosen from the given type, so the caller controls how the string
            // is parsed.
            var cconv = TypeDescriptor.GetConverter(type_);
            var objVal = cconv.ConvertFrom(sValue_);
            if (objVal != null)
            {
                resultDataItem = DataItemWaterErrorCodeR.Create(itemCollection_, objVal, isValid_, category_);
            }
            return resultDataItem;
        }

        #region IDataCreator Members

        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            // Only read-only creation parameters are served. For any other request no item is
            // built and null is returned.
            if (!dataParams_.ReadOnly)
            {
                return null;
            }

            DataItem resultDataItem = null;

            DbString sValueString = dataParams_.ValueAsString;
            var objVal = this.ConvertFromString(sValueString);
            if (objVal != null)
            {
                resultDataItem = DataItemWaterErrorCodeR.Create(this.ItemCollection, objVal, dataParams_.Valid, dataParams_.Category);
            }
            return resultDataItem;
        }

        #endregion
    }
}
