/*
 * Keeps a 16-bit flag word that selects the display levels shown on the device and exposes each
 * defined flag as a child bit item. CreateChildren builds those children from the current value.
 * UpdateChildren pushes a later value into the level children. SetDisplayLevel ties pulse input
 * channels 2 and 3 to level bits 7 and 8. It does this by editing the virtual display-levels
 * item's value, DisplayMask and RelatedMask. ModifyDependentValues and UndoChange both apply the
 * pulse input channel's state through SetDisplayLevel.
 */
using System;
using System.ComponentModel;
using Taldetec.Api;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Extensions;
using Taldetec.Api.FunctionDevice;
using Taldetec.Api.MultiLang;
using Taldetec.Plugins.Device.heat.Data.DataItemHeatCom;
using Taldetec.Plugins.Device.heat.Data.DataItemsBitsDisplayLevels;

namespace Taldetec.Plugins.Device.heat.Data
{
    /// <summary>
    /// ML_ID = 8576
    /// Bit flags that select which display levels are shown on the device.
    /// </summary>
    [Serializable]
    [Browsable(false)]
    public class DataItemHeatDisplayLevelsBitsIW : DataItemContainerInteger, IDataItemDependentValueGet, IDataCreator
    {
        /// <summary>
        /// The loops scan bits 0 to 15. Bits 10, 11, 14 and 15 have no EBits member, so they never
        /// get a child.
        /// </summary>
        private const int BIT_COUNT = 16;

        /// <summary>
        /// Level bits 0 to 9 have the same values as the virtual item's EDisplayLevels, so one mask
        /// index serves both words.
        /// </summary>
        [Flags]
        private enum EBits
        {
            ShowLevel0 = 0x01,
            ShowLevel1 = 0x02,
            ShowLevel2 = 0x04,
            ShowLevel3 = 0x08,
            ShowLevel4 = 0x010,
            ShowLevel5 = 0x020,
            ShowLevel6 = 0x040,
            ShowLevel7 = 0x080,
            ShowLevel8 = 0x0100,
            ShowLevel9 = 0x0200,
            /// <summary>
            /// The two check-number flags sit at bits 12 and 13, above the level bits.
            /// </summary>
            ShowCheckNumberAnnualValues = 0x1000,
            ShowCheckNumberAll = 0x2000
        }


        public DataItemHeatDisplayLevelsBitsIW()
        : this(null, 0, false, null)
        {
        }

        public DataItemHeatDisplayLevelsBitsIW(DataItemCollection itemCollection_, int value_, bool isValid_, DataItemCategory category_)
        : base(itemCollection_, EDataItem.HEAT_DISPLAYS_LEVELS_BITS_IW, value_, isValid_, category_)
        {
            SetUIState(EUiState.DontCreateWidget, false);
        }


        public override string TranslatedName
        {
            get { return "Display Levels"; }
        }


        /// <summary>
        /// <para> Called when value has been changed via DataItem.Value (undo).</para>
        /// <para> Restores the display level of the pulse input channel from the undone value.</para>
        /// </summary>
        /// <returns></returns>
        public override bool UndoChange()
        {
            // The base undo runs first, so ItemValue already holds the restored word when the
            // channel bit is read below.
            bool retVal = base.UndoChange();

            DataItemHeatPulseInputBitW diPulseInput = (ItemCollection.Find(EDataItem.PULSE_INPUT_BIT_IW) as DataItemHeatPulseInputBitW);
            if (diPulseInput != null)
            {
                // -1 marks a channel without a linked level bit; any channel other than 2 or 3
                // leaves it unchanged, and nothing more is done.
                int channelMask = -1;
                // Channel 2 reads ShowLevel7 and channel 3 reads ShowLevel8, the bits
                // SetDisplayLevel writes for the same channels.
                if (diPulseInput.ChannelNumber == 2)
                    channelMask = (int)EBits.ShowLevel7;
                else if (diPulseInput.ChannelNumber == 3)
                    channelMask = (int)EBits.ShowLevel8;

                // undo of DataItemHeatPulseInputBitW is initiated here, because we are listening events only from this
                if (channelMask != -1)
                {
                    // For example, with ItemValue 0x180 on channel 3, 0x180 & 0x100 is nonzero, so
                    // level 8 is shown.
                    bool show = (ItemValue & channelMask) > 0;
                    SetDisplayLevel(diPulseInput.ChannelNumber, show);
                }
            }
            return retVal;
        }

        /// <summary>
        /// <para> Create childs of DataItemHeatDisplayLevelsBitsIW from EBits enum bits.</para>
        /// <para> Add child data items as a masters to DiCollection </para>
        /// <para> Update child value from master</para>
        /// </summary>
        /// <param name="dependencies_"></param>
        public override void CreateChildren(DataItemDependencies dependencies_)
        {
            // Existing children are removed first, so calling this again does not add duplicates.
            ClearChildren();
            int mask = 1;
            for (int bitNum = 0; bitNum < BIT_COUNT; bitNum++)
            {
                DataItemBitEnum diBitEnum = null;
                // Each bit's initial on/off state comes from the current word. For example, value
                // 0x081 turns on levels 0 and 7.
                bool show = ((ItemValue & mask) > 0);

                switch (mask)
                {
                    case (int)EBits.ShowLevel0:   diBitEnum = new DataItemBitDLShowLevel0(ItemCollection, bitNum, show, Valid, Category);        break;
                    case (int)EBits.ShowLevel1:   diBitEnum = new DataItemBitDLShowLevel1(ItemCollection, bitNum, show, Valid, Category);        break;
                    case (int)EBits.ShowLevel2:   diBitEnum = new DataItemBitDLShowLevel2(ItemCollection, bitNum, show, Valid, Category);        break;
                    case (int)EBits.ShowLevel3:   diBitEnum = new DataItemBitDLShowLevel3(ItemCollection, bitNum, show, Valid, Category);        break;
                    case (int)EBits.ShowLevel4:   diBitEnum = new DataItemBitDLShowLevel4(ItemCollection, bitNum, show, Valid, Category);        break;
                    case (int)EBits.ShowLevel5:   diBitEnum = new DataItemBitDLShowLevel5(ItemCollection, bitNum, show, Valid, Category);        break;
                    case (int)EBits.ShowLevel6:   diBitEnum = new DataItemBitDLShowLevel6(ItemCollection, bitNum, show, Valid, Category);        break;
                    case (int)EBits.ShowLevel7:   diBitEnum = new DataItemBitDLShowLevel7(ItemCollection, bitNum, show, Valid, Category);        break;
                    case (int)EBits.ShowLevel8:   diBitEnum = new DataItemBitDLShowLevel8(ItemCollection, bitNum, show, Valid, Category);        break;
                    case (int)EBits.ShowLevel9:   diBitEnum = new DataItemBitDLShowLevel9(ItemCollection, bitNum, show, Valid, Category);        break;

                    case (int)EBits.ShowCheckNumberAnnualValues: diBitEnum = new DataItemBitDlShowCheckNumberAnnualValues(ItemCollection, bitNum, show, Valid, Category); break;
                    case (int)EBits.ShowCheckNumberAll:          diBitEnum = new DataItemBitDlShowCheckNumberAll(ItemCollection, bitNum, show, Valid, Category);          break;
   
                    default:                      break;
                }

                // Bits without a matching case leave diBitEnum null, and AddToCollection ignores
                // them.
                AddToCollection(diBitEnum, mask);
                // After 16 shifts the mask has covered 0x0001 through 0x8000.
                mask <<= 1; // 2^n
            }
        }

        // contains all data items, but not parent
        private void AddToCollection(DataItemBitEnum diBitEnum_, int mask_)
        {
            if (diBitEnum_ == null)
            {
                return;
            }

            // Every created child is added to this container's own children.
            Add(diBitEnum_);  // DataItemCollection.  <- Child item , add to collection              

            if (ItemCollection != null)  // DataItemCollection.
            {
                // Of all the children, only the ShowCheckNumberAll child is also placed in the
                // owning ItemCollection. The others can be reached only through this container.
                if (mask_ == (int)EBits.ShowCheckNumberAll)
                {
                    ItemCollection.Add(diBitEnum_);
                }
            }
        }


        /// <summary>
        /// <para> Initialize the items child boolean values from current bits in value.</para>
        /// </summary>
        /// <param name="newValue_"></param>
        public override void UpdateChildren(int? newValue_)
        {
            // Runs the base update before the level children are set.
            base.UpdateChildren(newValue_);

            // A null value counts as 0, so every level child is switched OFF.
            int newVal = newValue_ ?? 0;

            int mask = 1;
            for (int bitNum = 0; bitNum < BIT_COUNT; bitNum++)
            {
                DataItemValueBase diVal = null;
                switch (mask)
                {
                    case (int)EBits.ShowLevel0:   diVal = Find(EDataItem.DI_HEAT_DL_BIT_0); break;
                    case (int)EBits.ShowLevel1:   diVal = Find(EDataItem.DI_HEAT_DL_BIT_1); break;
                    case (int)EBits.ShowLevel2:   diVal = Find(EDataItem.DI_HEAT_DL_BIT_2); break;
                    case (int)EBits.ShowLevel3:   diVal = Find(EDataItem.DI_HEAT_DL_BIT_3); break;
                    case (int)EBits.ShowLevel4:   diVal = Find(EDataItem.DI_HEAT_DL_BIT_4); break;
                    case (int)EBits.ShowLevel5:   diVal = Find(EDataItem.DI_HEAT_DL_BIT_5); break;
                    case (int)EBits.ShowLevel6:   diVal = Find(EDataItem.DI_HEAT_DL_BIT_6); break;
                    case (int)EBits.ShowLevel7:   diVal = Find(EDataItem.DI_HEAT_DL_BIT_7); break;
                    case (int)EBits.ShowLevel8:   diVal = Find(EDataItem.DI_HEAT_DL_BIT_8); break;
                    case (int)EBits.ShowLevel9:   diVal = Find(EDataItem.DI_HEAT_DL_BIT_9); break;

                    // The two check-number children are not touched here. They keep the state set
                    // in CreateChildren.
                    case (int)EBits.ShowCheckNumberAnnualValues: break;
                    case (int)EBits.ShowCheckNumberAll:          break;

                    default:                      break;
                }

                // The branch is skipped when a child is missing or is not a DataItemBitEnum.
                DataItemBitEnum diBitEnum = diVal as DataItemBitEnum;
                if (diBitEnum != null)
                {
                    // For bits 0 to 15, 1 << bit stays positive in an int, so the > 0 test is
                    // exact.
                    bool show = ((newVal & mask) > 0);   // bigger than zero, the mask cannot be negative!
                    diBitEnum.Value = (show) ? DataItemBitOnOff.EValue.ON : DataItemBitOnOff.EValue.OFF;
                }
                mask <<= 1; // 2^n
            }
        }

        /// <summary>
        /// <para>Called from  diRepCol.XmlLoad() (1).</para>
        /// <para>Called from  DataItemCollection.Load() (2).</para>
        /// </summary>
        public override void CreateValue()
        {
            // Only the common value is built here. The children receive their states later through
            // UpdateChildren.
            base.CreateCommonValue();
            // value was temporarily set here, then it was updated in UpdateChildren() 1,2
        }

        // there is no UpdateValue to data item

        public override int CompareTo(object obj_)
        {
            int retVal = base.CompareTo(obj_);

            if (GetType() == obj_.GetType())
            {
                DataItemContainerInteger diCollection = obj_ as DataItemContainerInteger;
                if (diCollection != null)
                {
                }
            }
            return retVal;
        }

        /// <summary>
        /// Unlike the other creators here, the item is placed in dataParams_.OwnerItems and gets
        /// its children at once. It returns null when the string does not convert.
        /// </summary>
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_) //                              itemCollection_, value_, isValid_, category_ 
        {
            DataItemHeatDisplayLevelsBitsIW diClone = null;
            DbString   str    = dataParams_.ValueAsString;
            object objValue = ConvertFromString(str);

            if (objValue != null)   
            {
                // The unboxing cast requires ConvertFromString to return a boxed int; any other
                // type throws InvalidCastException.
                int val     = (int) objValue;
                diClone     = new DataItemHeatDisplayLevelsBitsIW(dataParams_.OwnerItems, val, dataParams_.Valid, dataParams_.Category);
                diClone.CreateChildren(dataParams_.DataItemDependencies);
            }
            return diClone;
        }

        #region IDataItemValueCollectionEvents
        /// <summary>
        /// Registers the pulse input item as master, with this item's Id as the dependent.
        /// </summary>
        public override void AddUiDependency()
        {
            // Note!, set only Master!
            AddUiDependency(EDataItem.PULSE_INPUT_BIT_IW, Id);
        }
        #endregion

        #region IDataItemHeatDisplayLevels
        /// <summary>
        /// Acts only on a non-null DataItemHeatPulseInputBitW. A modified pulse input marks this
        /// item Modified and Checked, then reapplies its channel state. An unmodified one changes
        /// nothing.
        /// </summary>
        public void ModifyDependentValues(DataItemValueBase diVal_, bool undoInProgress_)
        {
            if (diVal_ == null)
            {
                return;
            }
            DataItemHeatPulseInputBitW diPulseInput = diVal_ as DataItemHeatPulseInputBitW;
            if (diPulseInput == null)
            {
                return;
            }
            if (diPulseInput.Modified)
            {
                Modified = true;
                Checked = true;
            }
            SetDisplayLevelToChannelState(diPulseInput); // restore after undo
        }

        #endregion

        /// <summary>
        /// Only channels 2 and 3 are handled. The work is done on the virtual item: bitsVal is its
        /// previous value, taken from diDlsV, not this container's ItemValue.
        /// </summary>
        public void SetDisplayLevel(int channelNumber_, bool activated_)
        {
            int dataItemMask      = 0;
            int dataItemLevelMask = 0;

            DataItemValueBase diVal = null;
            switch (channelNumber_)
            {
                case 2:
                    dataItemMask      = (int)EBits.ShowLevel7;
                    dataItemLevelMask = (int)DataItemHeatDisplayLevelsVirtual.EDisplayLevels.Level7;
                    diVal             = Find(EDataItem.DI_HEAT_DL_BIT_7);
                    break;
                case 3:
                    dataItemMask      = (int)EBits.ShowLevel8;
                    dataItemLevelMask = (int)DataItemHeatDisplayLevelsVirtual.EDisplayLevels.Level8;
                    diVal             = Find(EDataItem.DI_HEAT_DL_BIT_8);
                    break;
                default:
                    return;
            }
            // Without the matching child bit item for the channel, nothing is changed.
            if (diVal == null)
            {
                return;
            }
            // This needs ItemCollection to be set. Without a virtual item, nothing is written.
            DataItemHeatDisplayLevelsVirtual diDlsV = ItemCollection.Find(EDataItem.HEAT_DISPLAY_LEVELS_VIRTUAL) as DataItemHeatDisplayLevelsVirtual;
            if (diDlsV != null)
            {
                int bitsVal  = diDlsV.ItemValue; // previous value

                // update parent-containers display mask =  used in UI-widgets
                int displayMask = diDlsV.DisplayMask;

                // For example, with value 0x07F and mask 0x3FF, activating channel 2 gives bits
                // 0x0FF and mask 0x3FF. Then deactivating channel 3 gives bits 0x0FF and mask
                // 0x2FF.
                if (activated_)
                {
                    displayMask |= dataItemLevelMask;
                    bitsVal     |= dataItemMask;
                }
                else
                {
                    displayMask &= ~dataItemLevelMask;
                    bitsVal     &= ~dataItemMask;
                }

                // The level children are refreshed from the new bits before the virtual item
                // itself is written.
                UpdateChildren(bitsVal); 
                // Each target below is assigned only when its value actually differs.
                if (diDlsV.ItemValue != bitsVal)
                {
                    diDlsV.ItemValue = bitsVal;
                }
                if (diDlsV.DisplayMask != displayMask)
                {
                    diDlsV.DisplayMask = displayMask;
                }
                // RelatedMask is kept equal to the virtual item's DisplayMask.
                if (diDlsV.RelatedMask.ItemValue != displayMask)
                {
                    diDlsV.RelatedMask.ItemValue = displayMask;
                }
            }
        }

        /// <summary>
        /// <para> restore child item value to match with activated channel item value.</para>
        /// </summary>
        /// <param name="diPulseInput_"></param>
        private void SetDisplayLevelToChannelState(DataItemHeatPulseInputBitW diPulseInput_)
        {
            // Only a modified pulse input is applied; any nonzero ItemValue counts as activated.
            if (diPulseInput_.Modified)
            {
                bool activated = diPulseInput_.ItemValue != 0;
                SetDisplayLevel(diPulseInput_.ChannelNumber, activated);
            }
        }
    }
}
