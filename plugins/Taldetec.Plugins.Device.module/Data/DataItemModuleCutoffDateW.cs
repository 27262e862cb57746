/*
 * Defines a writable cutoff-date data item for channel 1 that is edited through the shared
 * cutoff-date editor base. It turns off cutoff visibility and cutoff disabling but allows skipping
 * the first due day. It reports whether the monthly walk-by mode disables the date by looking up a
 * monthly walk-by bit and the walk-by status through the item collection. Items are built from
 * strings either by the static CreateFromString, which uses the TypeDescriptor converter for a
 * given type, or by CreateNewDataItem, which uses this item's own converter.
 */
using System.ComponentModel;

using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Enums;
using Taldetec.Api.Extensions;
using Taldetec.Api.Logging;
using Taldetec.Api.MultiLang;
using Taldetec.Data;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Memory;
using System;

using Taldetec.Plugins.Device.Data.DataItemRFConfiguration;
using Taldetec.Plugins.Device.module.Memory;

namespace Taldetec.Plugins.Device.module.Data
{
	/// <summary>
	/// Cutoff Date
	/// </summary>

	[Serializable]
	public class DataItemModuleCutoffDateW : Taldetec.Data.DataItemActualCutoffDateWithEditor, IDataCreator
	{
		/// <summary>
		/// Starts from the empty date value instead of null.
		/// </summary>
		private DataItemModuleCutoffDateW() : this(null, TaldetecDateOnly.GetEmpty(), false, null) {return;}

		public DataItemModuleCutoffDateW(DataItemCollection itemCollection_, TaldetecDateTime value_, bool isValid_, DataItemCategory category_)
			: base(itemCollection_, EDataItem.CH1_log_sollstichtag, value_, isValid_, category_)
		{
			IsCutoffVisible = false;
			IsCutoffDisablingAllowed = false;
			IsSkipFirstDueDayAllowed = true;
		}

		/// <summary>
		/// Stays Uninitialized unless a monthly walk-by bit is found and walk-by is active. In that
		/// case a set bit gives DisabledBySource and a clear bit gives DisabledByUser.
		/// </summary>
		public override EState MonthlyWalkByModeState
		{
			get
			{
				EState result = EState.Uninitialized;

				DataItemBitRFMonthlyWalkByMode monthlyWalkByModeBit = MonthlyWalkByModeBit;
				if (monthlyWalkByModeBit != null)
				{
					bool isWalkBy = false;
					if (ItemCollection != null)
					{
						isWalkBy = ItemCollection.IsWalkByActive();
					}
					else
					{
						DataItemBitsRFRadioSystem rfRadioSystem = RFRadioSystem;
						if (rfRadioSystem != null)
						{
							isWalkBy = rfRadioSystem.IsRadioSystemWalkByOnly;
						}
					}
					if (isWalkBy)
					{
						result = monthlyWalkByModeBit.IsSet ? EState.DisabledBySource : EState.DisabledByUser;
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Null when there is no collection or when the collection returns an item of another type,
		/// because of the as-cast.
		/// </summary>
		private DataItemBitRFMonthlyWalkByMode MonthlyWalkByModeBit
		{
			get
			{
				DataItemBitRFMonthlyWalkByMode result = null;
				if (ItemCollection != null)
				{
					result = ItemCollection.GetMonthlyWalkBy() as DataItemBitRFMonthlyWalkByMode;
				}
				return result;
			}
		}

		/// <summary>
		/// As with MonthlyWalkByModeBit, a missing collection or a mismatched type gives null.
		/// </summary>
		private DataItemBitsRFRadioSystem RFRadioSystem
		{
			get
			{
				DataItemBitsRFRadioSystem result = null;
				if (ItemCollection != null)
				{
					result = ItemCollection.GetRFRadioSystemBitsValue() as DataItemBitsRFRadioSystem;
				}
				return result;
			}
		}

		/// <summary>
		/// Needs no existing instance; the converter comes from type_, and a null conversion
		/// returns null.
		/// </summary>
		public static DataItem CreateFromString(Type type_, DbString sValue_, DataItemCollection icollection_, bool isValid_, DataItemCategory category_)
		{
			DataItem newItem = null;
			System.ComponentModel.TypeConverter conv = System.ComponentModel.TypeDescriptor.GetConverter(type_);
			object objVal = conv.ConvertFrom(sValue_);
			if (objVal != null)
			{
				// A direct cast: the converter for type_ must produce a TaldetecDateTime or this
				// throws.
				TaldetecDateTime dateVal = (TaldetecDateTime)objVal;
				newItem = new DataItemModuleCutoffDateW(icollection_, dateVal, isValid_, category_);
			}
			return newItem;
		}

		/// <summary>
		/// The new item joins this item's collection, not a collection taken from dataParams_.
		/// </summary>
		public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
		{
			DataItem newitem = null;
			DbString sValue = dataParams_.ValueAsString;
			object objVal = ConvertFromString(sValue);
			if (objVal != null)
			{
				TaldetecDateTime dateVal = (TaldetecDateTime)objVal;
				newitem = new DataItemModuleCutoffDateW(ItemCollection, dateVal, dataParams_.Valid, dataParams_.Category);
			}
			return newitem;
		}
	}// DataItemModuleCutoffDateW
}
