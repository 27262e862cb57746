/*
 * A read-only integer data item for the IrDA communication credit. CreateNewDataItem first looks
 * among the owner items for an integer container holding a credit item, and returns that item if
 * it finds one. Only when none is found does it parse the creation parameters' value into a new
 * instance.
 */
using System;
using System.ComponentModel;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Converters;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Common.Attributes;

namespace Taldetec.Plugins.Device.Data
{
	[Serializable]
	[ReadOnly(true)]
	[CompareIgnore]
	public class DataItemIrdaCommunicationCreditR : DataItemInteger, IDataCreator
	{
		private DataItemIrdaCommunicationCreditR()
			: this(null, 0, false, null)
		{ }

		public DataItemIrdaCommunicationCreditR(DataItemCollection itemCollection_, int value_, bool isValid_, DataItemCategory category_)
			: base(itemCollection_, EDataItem.IrdaCommunicationCredit, value_, isValid_, category_)
		{
			SetUIState(EUiState.ReadOnly, true);
		}

		public override string TranslatedName
		{
			get
			{
                return base.Name;
			}
		}

		public override string Description
		{
			get
			{
                return "IrDA Communication Credit";
			}
		}

		public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
		{
			DataItem retVal = null;
            var existingItem = dataParams_.OwnerItems.Find(Api.Data.DataItems.EDataItem.IrdaCommunicationCredit); // if we already have this in the collection then we must not overwrite it with a config value
            // Only a DataItemContainerInteger is searched. Any other kind of existing item, or no
            // item at all, leads to parsing the parameters.
            var existingItemContainer = existingItem as Taldetec.Api.Data.DataItems.DataItemContainerInteger;
            if (existingItemContainer != null)
            {
                // The item found in the container is returned in place of a new instance built
                // from the parameters' value.
                retVal = existingItemContainer.Find(EDataItem.IrdaCommunicationCredit);
            }
            if (retVal == null)
            {
                var val = dataParams_.ValueAsString;
                var valuObj = this.ConvertFromString(val);
                if (valuObj != null)
                {
                    // Reached only when no existing credit item was found; the converter's result
                    // must be an int for this cast.
                    int valuInt = (Int32)valuObj;
                    retVal = new DataItemIrdaCommunicationCreditR(ItemCollection, valuInt, dataParams_.Valid, dataParams_.Category);
                }
            }
			return retVal;
		}
	}
}
