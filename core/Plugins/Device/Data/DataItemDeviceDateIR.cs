/*
 * Defines a hidden, read-only device date stored under DeviceDateOnlyNoTimeBase. Browsable(false)
 * keeps it out of property grids. CreateNewDataItem turns stored text into a new instance on this
 * item's collection, or returns null when the text yields nothing.
 */
namespace Taldetec.Plugins.Device.Data
{
	using System;
	using System.ComponentModel;
    using Taldetec.Api.Common.Attributes;
    using Taldetec.Api.Data;
	using Taldetec.Api.Data.DataItems;
	using Taldetec.Api.Tools;
    using Taldetec.Api.Data.Interfaces;

    [Serializable]
    [ReadOnly(true)]
    [Browsable(false)]
    [CompareIgnore]
    public class DataItemDeviceDateIR : DataItemDeviceDateBase, IDataCreator
	{
		/// <summary>
		/// Starts from an empty date-only value and Valid false.
		/// </summary>
		private DataItemDeviceDateIR() :
			this(	null,
					TaldetecDateOnly.GetEmpty(),
					false,
					null)
		{
		}

		public DataItemDeviceDateIR(DataItemCollection itemCollection_, TaldetecDateTime value_, bool isValid_, DataItemCategory category_) :
			base(	itemCollection_,
					EDataItem.DeviceDateOnlyNoTimeBase,
					value_,
					isValid_,
					category_)
		{
            // Clears the editable flag before setting read-only, so the item ends up not editable
            // and read-only whatever state the base constructor left.
            SetUIState(EUiState.Editable, false);
            SetUIState(EUiState.ReadOnly, true);
		}

        #region IDataCreator Members

        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem result = null;
            DbString sValue = dataParams_.ValueAsString;
            object tResult = ConvertFromString(sValue);

            if (null != tResult)
            {
                // The cast throws if a non-null parse result is not a TaldetecDateTime.
                result = new DataItemDeviceDateIR(ItemCollection, (TaldetecDateTime)tResult, dataParams_.Valid, dataParams_.Category);
            }
            return result;
        }

        #endregion
	}
}
