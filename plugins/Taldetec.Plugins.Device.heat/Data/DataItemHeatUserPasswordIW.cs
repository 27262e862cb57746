/*
 * A writable user-password data item edited through the user-password UI type editor. The
 * constructor clears the Hidden UI state, so the item is shown. CreateNewDataItem refuses to
 * create an item when the creation parameters mark it read-only. Otherwise it converts the raw
 * string and builds a new item with the given validity and category.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;

using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Plugins.Editors.heat.UserPassword;

namespace Taldetec.Plugins.Device.heat.Data
{
	/// <summary>
	/// Heat user password.
	/// </summary>
	[Serializable]
	[Editor(typeof(UserPasswordEditor), typeof(UITypeEditor))]
	public class DataItemHeatUserPasswordIW : DataItemUserPasswordBase, IDataCreator
	{
		#region constructor

		private DataItemHeatUserPasswordIW()
			: this(null, 0, false, null)
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="itemCollection_">device data item collection</param>
		/// <param name="value_">initial memebr value</param>
		/// <param name="valid_">Initial valid state</param>
		/// <param name="category_">typically <see cref="DataItemCategory.Default"/></param>
		public DataItemHeatUserPasswordIW(DataItemCollection itemCollection_, int value_, bool valid_,
			DataItemCategory category_)
			: base(itemCollection_, EDataItem.HeatUserPasswordIW, value_, valid_, category_)
		{
			this.SetUIState(DataItem.EUiState.Hidden, false);
		}
		#endregion
		#region IDataCreator

		public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
		{
			// A read-only request yields null before any conversion, so this writable item is
			// never created for read-only data.
			if (dataParams_.ReadOnly == true)
			{
				return null;
			}

			DataItem dItem = null;

			DbString rawValue = dataParams_.ValueAsString;
			Object value = this.ConvertFromString(rawValue);
			// A failed conversion also yields null.
			if (value != null)
			{
				dItem = new DataItemHeatUserPasswordIW(base.ItemCollection, (int)value,
					dataParams_.Valid, dataParams_.Category);
			}
			return dItem;

		} // CreateNewDataItem

		#endregion // IDataCreator
	} // class DataItemHeatUserPasswordIW
} // namespace
