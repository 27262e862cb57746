using System;
using System.ComponentModel;
using System.Linq;

using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Extensions;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Tools;

using ml = Taldetec.Plugins.Device.heat.ml;

namespace Taldetec.Plugins.Device.heat.Data.DataItemHeatCom
{
    /// <summary>
    /// Read-only, derived item: its value is never entered directly but rebuilt from the
    /// identification number, manufacturer, software version and medium of its channel.
    /// </summary>
    [Serializable]
    [ReadOnlyAttribute(true)]
    [CompareIgnoreAttribute]
    public class DataItemMBusSecAddrR : DataItemString, IDataCreator, IDataItemDependentValueGet, IDataChannel
    {
        /// <summary>
        /// Parameterless constructor for serialization; it starts with no collection, no value and
        /// invalid, so the channel number stays -1 until Parent is assigned.
        /// </summary>
        private DataItemMBusSecAddrR() : this(null, null, false, null)
        {
        }
        /// <summary>
        /// This is to remember the channel number for which the dependent Value creation is done properly.
        /// </summary>
        private int _lastChannelNumber = -1;

        public DataItemMBusSecAddrR(DataItemCollection itemCollection_, 
                                        string         value_,
                                        bool           isValid_, 
                                        DataItemCategory category_)
            : base(itemCollection_, EDataItem.MBusSecondaryAddress, value_, isValid_, category_)
        {
            // Marks the UI state as created so the item is shown without waiting for a separate UI
            // creation pass.
            this.SetUIState(EUiState.UiCreated, true);
        }

        /////////////////////////////////////////////////////////////////////////////////
        // DataItem Specialization
        public override DataItemCollection Parent
        {
            get
            {
                return base.Parent;
            }
            set
            {
                // The base setter runs first so Parent already holds the new container when the
                // channel number is read from it.
                base.Parent = value;

                // remember the channel number for convenience.
                var itemsContainer = value as DataItemsChannel;
                // Only a channel container carries a channel number; any other parent leaves the
                // last known number unchanged, including -1.
                if (itemsContainer != null)
                {
                    _lastChannelNumber = itemsContainer.Channel;
                }
            }
        }

        /////////////////////////////////////////////////////////////////////////////////
        // overrides DataItemBase
        public override string TranslatedName
        {
            get
            {
                return Taldetec.Api.ml.ml_string(100, "M-Bus secondary address");
            }
        }

        public override string Description
        {
            get
            {
                return ml.ml_string(9014, "Shows the secondary M-Bus address");
            }
        }

        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            var data = dataParams_.ValueAsString;
            // A null conversion result means the string could not be taken as a value, and then no
            // item is created.
            object itemVal = ConvertFromString(data);

            if (itemVal != null)
            {
                DataItem newDataItem = new DataItemMBusSecAddrR(ItemCollection, (string)itemVal, dataParams_.Valid, dataParams_.Category);
                return newDataItem;
            }// end if

            return null;
        }

        /// <summary>
        /// Creates the secondary M-Bus address from the data items of the given channel.
        /// </summary>
        /// <returns>Either an empty string, if something failed, otherwise the resulting M-Bus secondary address.</returns>
        private string CreateSecMBusAddress(DataItemsChannel itemsChannel_)
        {
            // Returned unchanged whenever any part of the address is missing or invalid, so an
            // empty string means "cannot build yet".
            string secAddr = string.Empty;

            // read M-Bus Identification number within channel items.
            var diMId = itemsChannel_.Find<DataItemIdentificationNumberBase>(EDataItem.MBusIdentificationNumber, false);

            // Software version should always be available without Channel.
            var diSwVersion = ItemCollection.Find<DataItemSoftwareVersionBase>(EDataItem.MBusSoftwareVersion, false);

            // A negative manufacturer id on the channel means it has not been set yet.
            int  manufId = itemsChannel_.ManufactureId;
            // This may not be initilized in some embodiments.
            if (manufId < 0)
            {
                var diManuf = ItemCollection.Find<DataItemManufacturerBase>(EDataItem.MBusManufacturer, false);
                if (diManuf != null)
                {
                    manufId = Convertor.ToManufacturerId(diManuf.ItemValue);
                    // The looked-up id is stored back on the channel so later rebuilds skip the
                    // collection lookup.
                    itemsChannel_.ManufactureId = manufId;
                }
            }

            // Default medium when no medium item is found on the channel.
            EMedium medium = EMedium.HotWater;
            // Imp channels take the medium from the water-medium item and map it onto EMedium;
            // other channels read either of the two M-Bus medium items.
            if (DataItemsChannel.IsImp(this.ChannelNumber))
            {
                var diMedium = itemsChannel_.Find<DataItemHeatComMedium>(EDataItem.HeatComMediumWater, false);
                if (diMedium != null)
                {
                    EMediumWater mediumWater = diMedium.MediumValue;
                    medium = mediumWater.GetEnumValue(medium, true);
                }// end if
            }
            else
            {
                var diMedium = itemsChannel_.FindAnyOf<DataItemMediumBase>(EDataItem.MBusMedium,
                                                                           EDataItem.MBusMedium2);
                if (diMedium != null)
                {
                    medium = diMedium.MediumValue;
                }
            }

            // Every part must be present and valid; an identification number or manufacturer id of
            // zero, or an unknown or other medium, blocks the address.
            bool isValid = diMId != null && diMId.Valid && diMId.ItemValue > 0 &&
                       diSwVersion != null && diSwVersion.Valid &&
                       manufId > 0 &&
                       medium != EMedium.UnknownMedium && medium != EMedium.Other;

            if (isValid)
            {
                // The identification number is zero-padded to eight digits, e.g. 1234 with
                // manufacturer 5678, version 3 and medium 4 gives "00001234-5678-3-4".
                secAddr = string.Format("{0:D8}-{1}-{2}-{3}",
                                        diMId.ItemValue,  // identification number
                                        manufId,          // manufacturer id
                                         diSwVersion.ItemValue,   // software version
                                        medium.ToUInt32(true, 0u)); // Medium
            }// end if

            return secAddr;
        }

        /////////////////////////////////////////////////////////////////////////////////
        //
        // From IDataItemDependentValueGet
        public override void AddUiDependency()
        {
            // Only these two items trigger a rebuild from the UI; ModifyDependentValues ignores
            // changes of any other item.
            this.AddUiDependency(EDataItem.MBusIdentificationNumber, Id); 
            this.AddUiDependency(EDataItem.HeatComMediumWater, Id); 
        }
        public void ModifyDependentValues(DataItemValueBase diVal_, bool undoInProgress_)
        {
            // During undo the address is left alone so the restored value is not overwritten by a
            // rebuild.
            if (undoInProgress_)
            {
                return;
            }

            if (diVal_ == null)
                return;

            // Make sure this is our channel, otherwise the dependent value will always be set to this channel's.
            if (!DataItemChannelHelper.IsSameChannelData(diVal_, ChannelNumber))
            {
                // not same item, nothing to do.
                return;
            }

            if (!diVal_.Id.Equals(EDataItem.MBusIdentificationNumber) &&
                !diVal_.Id.Equals(EDataItem.HeatComMediumWater))
                return;

            // Rebuilding needs the channel's own items, so without a channel container there is
            // nothing to read from.
            var container = Parent as DataItemsChannel;
            // may be null when container object does not yet exist in a dialog during an edit sequence.
            if (container == null)
                return;

            this.Value = CreateSecMBusAddress(container);
        }

        /////////////////////////////////////////////////////////////////////////////////
        //
        // From IDataChannel
        /// <summary>
        /// Remembering channel is safe in here because <see cref="Parent"/> 
        /// must not be null. The parent must be a <see cref="DataItemsChannel"/> object
        /// which contains a channel number.
        /// Exception to the rule: If dataitem is loaded from the database at startup when
        /// <see cref="Parent"/> is not not yet assigned.
        /// </summary>
        public int ChannelNumber
        {
            get { return _lastChannelNumber; }
        }

        /// <summary>
        /// Forced writing through the device object
        /// is needed even if the value is not changed.
        /// </summary>
        public bool ForceWrite
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Dependent values that belong to channel base must be recreated when current channel changed.
        /// </summary>
        public void CurrentChannelChanged(int curChannelNumber_, int prevChannelNumber_)
        {
            // This DataItem is recreated with channel number, not by current channel number,
            // so this must be accesable even after Parent changes.

            var itemsContainer = Parent as DataItemsChannel;
            if (itemsContainer == null)
                return;

            // Rebuilt from this item's own Parent, not from the new current channel, because the
            // item belongs to its channel number.
            Value = CreateSecMBusAddress(itemsContainer);
        }

        /// <summary>
        /// Dependent values that belong to the channel base must be recreated when channel is enabled/disabled.
        /// For example, when a current channel is disabled, the secondary M-Bus address must be reverted to the 
        /// initial value because some of the dependant data items may no longer be available. For instance, 
        /// when medium changes to a cooling meter from a heat meter, the data item which preserves cooling medium
        /// id is not created for a heat meter. When data items are created for cooling medium, the original M-Bus 
        /// secondary address must be restored. 
        /// </summary>
        public void OnOwnChannelDisabled()
        {
            // Restores the initial value and clears the modified flag so a disabled channel does
            // not report a pending change.
            if (ItemValue != InitItemValue)
            {
                ItemValue = InitItemValue;
                ClearModify();
            }
        }
    }
}
