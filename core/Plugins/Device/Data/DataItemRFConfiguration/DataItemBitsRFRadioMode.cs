/*
 * Wraps an RF radio mode as a data item whose constructors always pass EDataItem.BitsRFRadioMode
 * to the base. KnownMode turns a raw integer into a mode by testing a single bit.
 * CreateNewDataItem first reuses a radio mode item found under a meter reading or meter
 * information container, and builds a new item from the parameters' string only when none is
 * found.
 */
namespace Taldetec.Plugins.Device.Data.DataItemRFConfiguration {
	using System;
	using System.ComponentModel;

	using DevExpress.XtraEditors;

	using Taldetec.Api.Data;
	using Taldetec.Api.Data.DataItems;
	using Taldetec.Api.Data.Interfaces;
	using Taldetec.Data;
	using Taldetec.Data.DevExEditors;

	//=========================================================
	/// <summary>
	/// Encapsulates RF radio mode data as a Data Item bit array.
	/// </summary>

	[Serializable]
	[Editor(typeof(TaldetecEnumComboBoxEdit), typeof(ComboBoxEdit))]
	public class DataItemBitsRFRadioMode : DataItemBitsRFRadioModeBase, IDataCreator {
		//-------------------------------------------------
		// Creation

		private DataItemBitsRFRadioMode() :
			this((DataItemCollection)null, ERadioMode.SMode, false, (DataItemCategory)null) {
		}

		//-------------------------------------------------

		public DataItemBitsRFRadioMode(DataItemCollection itemCollection_,
			ERadioMode eValue_, bool isValid_, DataItemCategory category_) :
			base(itemCollection_, EDataItem.BitsRFRadioMode, eValue_, isValid_, category_) {
		}

		//-------------------------------------------------

		public DataItemBitsRFRadioMode(DataItemCollection itemCollection_,
			ERadioMode eValueInit_, ERadioMode eValue_, bool isValid_, DataItemCategory category_) :
			base(itemCollection_, EDataItem.BitsRFRadioMode, eValueInit_, eValue_, isValid_, category_) {
		}

		//-------------------------------------------------

		public static ERadioMode KnownMode(int value_) {
			// Only the bit worth 8 decides the mode and every other bit is dropped, e.g. 12 masks
			// to 8 and gives SMode, while 7 masks to 0 and gives CMode.
			value_ &= 8;

			if (value_ == 0) {
				return ERadioMode.CMode;
			}

			return ERadioMode.SMode;
		}

		//=========================================================
		// IDataCreator

		public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_) {
			DataItem dataItem = null;

			// If the item found is not a DataItemContainerInteger, the as cast yields null and the
			// existing-item lookup is skipped.
			DataItemContainerInteger dataParent = ((DataItemCollection)dataParams_.OwnerItems).FindAnyOf(EDataItem.MeterToData_MeterReading, EDataItem.MeterToData_MeterInformation) as DataItemContainerInteger;

			if (dataParent != null) {
				// A found item is returned as is, so the string value in the parameters is not
				// used in that case.
				dataItem = ((DataItemCollection)dataParent).Find(EDataItem.BitsRFRadioMode);
			}

			if (dataItem == null) {
				DbString strComboValue = dataParams_.ValueAsString;
				// A null conversion leaves dataItem null.
				object oConverted = base.ConvertFromString(strComboValue);

				if (oConverted != null) {
					ERadioMode eMode = (ERadioMode)oConverted;

					// The new item takes this instance's item collection, not the owner items from
					// the parameters.
					dataItem = new DataItemBitsRFRadioMode(base.ItemCollection,
						eMode, dataParams_.Valid, dataParams_.Category);
				}
			}

			// May be null when no item was found and the string did not convert.
			return dataItem;
		}
	}
}
