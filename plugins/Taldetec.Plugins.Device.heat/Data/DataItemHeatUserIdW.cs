/*
 * A writable user-id data item edited through the user-password UI type editor. It becomes
 * read-only in the editor when the owning heat device reports the heat-com variant.
 * CreateNewDataItem converts the raw string and asks the owner collection for that variant. It
 * then passes the flag to the constructor, which stores it in ReadOnlyInEditor.
 */
using System;

using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;

namespace Taldetec.Plugins.Device.heat.Data
{

	[Serializable]
	[System.ComponentModel.Editor(typeof(Taldetec.Plugins.Editors.heat.UserPassword.UserPasswordEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public class DataItemHeatUserIdW : DataItemUserIdBase, IDataCreator
	{
		#region constructor

		private DataItemHeatUserIdW()
			: this(null, 0, false, false, null)
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="itemCollection_">device data item collection</param>
		/// <param name="value_">initial memebr value</param>
		/// <param name="isValid_">Initial valid state</param>
		/// <param name="isHeatCom_"></param>
		/// <param name="category_">typically <see cref="DataItemCategory.Default"/></param>
		public DataItemHeatUserIdW(DataItemCollection itemCollection_, int value_, bool isValid_,
			bool isHeatCom_, DataItemCategory category_)
			: base(itemCollection_, EDataItem.HeatUserIdW, value_, isValid_, category_)
		{
			this.ReadOnlyInEditor = isHeatCom_;
		}

		#endregion // constructor

		#region IDataCreator

		public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
		{
			DataItem dItem = null;

			DbString rawValue = dataParams_.ValueAsString;
			Object value = this.ConvertFromString(rawValue);
			if (value != null)
			{
				// Defaults to false, so when the owner is not a DeviceDataItemsHeat the new item
				// stays editable in the editor.
				bool isHeatCom = false;
				var owner = dataParams_.OwnerItems as DeviceDataItemsHeat;
				if( owner != null )
				{
					isHeatCom = owner.AlbatrosIdSpecific.IsHeatCom();
				}

				// Reached only when conversion succeeded; the converted value is unboxed as an
				// int, and otherwise null is returned.
				dItem = new DataItemHeatUserIdW(base.ItemCollection, (int)value,
					dataParams_.Valid, isHeatCom, dataParams_.Category);
			}
			return dItem;
		} // CreateNewDataItem

		#endregion // IDataCreator
	} // class DataItemHeatUserIdW
} // namespace
