/*
 * Defines a read-only data item for a module error code whose text comes from a translator chosen
 * by device family code. The static Create turns any value into an EErrCode and finds the family
 * from the given id or, if none is given, from the collection's id. CreateFromString and
 * CreateNewDataItem both convert a string and then call Create.
 */
using System.ComponentModel;

using Taldetec.Api;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using static Taldetec.Api.Data.DataItems.AlbatrosId;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Extensions;
using Taldetec.Api.Logging;
using Taldetec.Api.MultiLang;
using Taldetec.Data;
using Taldetec.Plugins.Device.Data;
using System;

namespace Taldetec.Plugins.Device.module.Data
{
	/// <summary>
	/// Primary Error
	/// </summary>

	[Serializable]
	[ReadOnly(true)]
	public class DataItemModuleErrorCodeR : DataItemErrorCodeBase, IDataCreator
	{
		/// <summary>
		/// The default family code and NoError give a neutral instance.
		/// </summary>
		private DataItemModuleErrorCodeR() : this(default(EFamilyCode), null, EErrCode.NoError, false, null) {return;}

		/// <summary>
		/// Each instance gets its own translator built from the family code.
		/// </summary>
		public DataItemModuleErrorCodeR(EFamilyCode famCode_, DataItemCollection itemCollection_, EErrCode eValues_, bool isValid_, DataItemCategory category_)
			: base(new ErrCodeTranslatorModule(famCode_), itemCollection_, eValues_, isValid_, category_)
		{
			SetUIState(EUiState.Masked, true);
		}

		public DataItemModuleErrorCodeR(DataItemCollection itemCollection_, EErrCode eValues_, bool isValid_, DataItemCategory category_) : this(default(EFamilyCode), itemCollection_, eValues_, isValid_, category_) { return; }

		public override string TranslatedName
		{
			get { return "ModuleErrorCode"; }
		}

		public override string Description
		{
			// Pads to five hex digits, so a value of 0x1A shows as "ErrorCode - 0x0001A".
			get { return string.Format("ErrorCode - 0x{0:X5}", ItemValue); }
		}

		public static DataItemModuleErrorCodeR Create(AlbatrosIdModule aid_, DataItemCollection itemCollection_, object objVal_, bool isValid_, DataItemCategory category_)
		{
			EErrCode eErr;
			// A null value is still turned into an item, but one marked invalid with NoError.
			if (objVal_ == null)
			{
				isValid_ = false;
				eErr = EErrCode.NoError;
			}
			else
			{
				eErr = objVal_.GetEnumValue(EErrCode.NoError, false);
			}

			AlbatrosIdModule aid = aid_;

			DeviceDataItemsSet devItemSet = itemCollection_ as DeviceDataItemsSet;
			// The collection's id is used only when no id was passed and the collection is a
			// DeviceDataItemsSet.
			if (aid == null)
			{
				if (devItemSet != null)
				{
					aid = devItemSet.AlbatrosId as AlbatrosIdModule;
				}
			}

			EFamilyCode famCode = default(EFamilyCode);
			// An Unknown family falls back to the default family code.
			if ((aid != null) && (aid.FamilyKnown != EFamilyCode.Unknown))
			{
				famCode = aid.FamilyKnown;
			}
			DataItemModuleErrorCodeR newItem = new DataItemModuleErrorCodeR(famCode, itemCollection_, eErr, isValid_, category_);
			return newItem;
		}
		public static DataItem CreateFromString(Type type_, DbString sValue_, DataItemCollection itemCollection_, bool isValid_, DataItemCategory category_)
		{
			DataItem newItem = null;

			System.ComponentModel.TypeConverter conv = System.ComponentModel.TypeDescriptor.GetConverter(type_);
			object objVal = conv.ConvertFrom(sValue_);
			if (objVal != null)
			{
				// Passes no id, so the family can only come from the collection.
				newItem = Create(null, itemCollection_, objVal, isValid_, category_);
			}
			return newItem;
		}

		public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
		{
			// Builds nothing for writable parameters and returns null.
			if (!dataParams_.ReadOnly) return null;

			DataItem newItem = null;
			DbString sValue = dataParams_.ValueAsString;
			AlbatrosIdModule aidTemp=null;
			if (dataParams_.OwnerItems != null)
			{
				aidTemp = dataParams_.OwnerItems.AlbatrosId as AlbatrosIdModule;
			}
			object objVal = ConvertFromString(sValue);
			if (objVal != null)
			{
				newItem = Create(aidTemp, ItemCollection, objVal, dataParams_.Valid, dataParams_.Category);
			}
			return newItem;
		}

	}// DataItemModuleErrorCodeR
}
