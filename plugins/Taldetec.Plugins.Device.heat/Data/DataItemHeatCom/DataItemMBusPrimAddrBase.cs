/*
 * Defines a channel's M-Bus primary address as an integer item limited to 0 through 250. Its
 * writable form registers a dependency on the pulse-input switch DI_HPTA_HEAT_PULSE_INPUT_ON.
 * Setting Value propagates UI dependencies only when the stored number changes. Switching the
 * pulse input of the same channel off resets the address to zero.
 */
using System;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data;
using Taldetec.Api.MultiLang;
using System.ComponentModel;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Logging;
using Taldetec.Api.Common;

namespace Taldetec.Plugins.Device.heat.Data.DataItemHeatCom
{
    /// <summary>
    /// Editors show up to three places without zero padding; the checker accepts one to three
    /// digits within a range of 0 to 250.
    /// </summary>
    [FormatValue(SummaryPlaces = 3, ZeroFill = false)]
    [IntegerValueCheckerMain(MinValue = 0, MaxValue = 250, MaxSymbols = 3, RegexValue = "[0-9]{1,3}")]
    [Serializable]
    public abstract class DataItemMBusPrimAddrBase : DataItemChannelInt, IDataChannel
    {
        protected DataItemMBusPrimAddrBase(DataItemCollection itemCollection_, EDataItem id_, int value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, id_, value_, isValid_, category_)
        {

        }

        #region DataItem -
        public override string TranslatedName
        {
            get { return ml_string(96, "M-Bus primary address"); }
        }

        public override string Description
        {
            get { return ml_string(9013, "Defines the primary M-Bus address"); }
        }
        /// <summary>
        /// Get sets if value is correct (valid)
        /// </summary>
        public virtual bool ValueValid
        {
            // A read-only item is reported invalid whatever its number; otherwise the bounds are
            // inclusive, so 0 and 250 are valid while -1 and 251 are not.
            get
            {
                if (ReadOnly)
                {
                    return false;
                }
                else
                {
                    int CurrentValue = ItemValue;
                    if (CurrentValue < 0 || CurrentValue > 250)
                    {
                        return false;
                    }
                    return true;
                }
            }
        }
        #endregion
        #region IDataChannel
        public void OnOwnChannelDisabled()
        {
        }
        #endregion
    }
    [Serializable]
    public class DataItemMBusPrimAddrW : DataItemMBusPrimAddrBase, IDataCreator
    {
        /// <summary>
        /// Only the setter is overridden; the getter comes from the base class.
        /// </summary>
        public override object Value
        {
            set
            {
                int i = ItemValue;
                base.Value = value;
                // The old number is compared after the base stores the new value, so assigning the
                // same address, say 5 over 5, triggers no dependency update.
                if (i != ItemValue)
                {
                    UpdateUiDependency();
                }
            }
        }

        #region Construction
        /// <summary>
        /// Builds a detached instance with address 0, not valid and with no category.
        /// </summary>
        private DataItemMBusPrimAddrW() :
            this(null, 0, false, null)
        {
        }
        public DataItemMBusPrimAddrW(DataItemCollection itemCollection_, int value_, bool isValid_, DataItemCategory category_) :
            base(itemCollection_, EDataItem.DI_2X11_MBUS_PRIM_ADDRESS, value_, isValid_, category_)
        {
        }
        #endregion Construction / Init

        #region Create Method
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DbString dbs = dataParams_.ValueAsString;
            // Unparseable text gives null; the parsed object is unboxed as an int for the new
            // item, which shares this item's collection.
            object oValue = ConvertFromString(dbs);
            if (oValue != null)
            {
                DataItem di = new DataItemMBusPrimAddrW(ItemCollection, (int)oValue, dataParams_.Valid, dataParams_.Category);
                return di;
            }
            return null;
        }
        #endregion Create
        #region DataItemDependencyBase  & Overrides
        public override void AddUiDependency()
        {
            AddUiDependency(EDataItem.DI_HPTA_HEAT_PULSE_INPUT_ON, Id);

        }

        public override void UpdateUiDependency(bool undoInProgress_ = false)
        {
            bool itcNull = false;
            if (ItemCollection != null)
            {
                if (!ItemCollection.ContainsDependency(EDataItem.DI_HPTA_HEAT_PULSE_INPUT_ON, Id))
                {
                    AddUiDependency();
                }
                // With no collection the flag stays false, and the base update still runs with the
                // Modified state.
                itcNull = ItemCollection.IgnoreDependencies;
            }
            if (itcNull == false)
            {
                UpdateUiDependency(Modified, undoInProgress_);
            }
        }

        public override void ModifyDependentValues(DataItemValueBase diVal_, bool undoInProgress_)
        {
            if (undoInProgress_)
            {
                return;
            }

            // Pulse-input changes of other channels do not touch this address.
            if (!DataItemChannelHelper.IsSameChannelData(diVal_, ChannelNumber)) //c+ to find the current used Channel
            {
                return;
            }

            DataItemHeatPulseInputBitW diHtaHeatPulseW = diVal_ as DataItemHeatPulseInputBitW;
            if (diHtaHeatPulseW == null)
            {
                return;
            }
            // Switching the input on keeps the current address; only the off state clears it.
            if (!diHtaHeatPulseW.IsSet)
            {
                ResetPrimaryAddressNumber();
            }
        }
        #endregion
        #region Private Methods
        private void ResetPrimaryAddressNumber()
        {
            // Writes ItemValue directly rather than going through the overridden Value setter.
            ItemValue = 0;
        }

        #endregion Private Methods
    }
}
