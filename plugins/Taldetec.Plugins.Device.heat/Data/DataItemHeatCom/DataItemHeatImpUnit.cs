/*
 * Holds the measurement unit chosen for one channel's pulse input as an enum-valued data item. Its
 * writability and modify state follow the channel's pulse-input switch. The channel number is
 * taken from the parent collection whenever Parent is set. That number decides which
 * DI_HPTA_HEAT_PULSE_INPUT_ON changes this item reacts to, and whether its edits are rolled back
 * when another channel becomes current. UpdateUiDependency registers the dependency on the
 * pulse-input item on first use, then lets the base class propagate changes unless the collection
 * ignores dependencies.
 */
using System;
using System.ComponentModel;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Plugins.Device.Data;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Common.Attributes;

namespace Taldetec.Plugins.Device.heat.Data.DataItemHeatCom
{
    [Editor(typeof(Taldetec.Data.DevExEditors.TaldetecEnumComboBoxEdit), typeof(DevExpress.XtraEditors.ComboBoxEdit))]
    [Serializable]
    public partial class DataItemHeatImpUnit : DataItemUnitBase, IDataChannel, IDataItemDependentValueGet, IDataItemChangeWriteability, IDataCreator
    {
        #region Construction

        /// <summary>
        /// Starts detached, with no collection, unit value 0, not valid and no category.
        /// </summary>
        protected DataItemHeatImpUnit() :
            this(null, (EUnit)0, false, null)
        {
            ForceWrite = false;
        }

        public DataItemHeatImpUnit(DataItemCollection itemCollection_, EUnit value_, bool isValid_, DataItemCategory category_) :
            base(itemCollection_, value_, isValid_, category_)
        {
            ForceWrite = false;
        }

        public override DataItemCollection Parent
        {
            get { return base.Parent; }
            set
            {
                base.Parent = value;
                // Refreshes the cached channel number from the new parent, so ChannelNumber only
                // follows a parent assigned through this setter.
                DataItemChannelHelper.GetChannelNumberSafe(base.Parent, ref _lastChannelNumber);
            }
        }

        /// <summary>
        /// Minus one means no channel is known yet; CurrentChannelChanged does nothing while the
        /// number is negative.
        /// </summary>
        private int _lastChannelNumber = -1;

        public override bool ReadOnly
        {
            get
            {
                // Writability is computed on each read from the pulse-input state of this item's
                // channel and collection, so no stored flag has to be kept in sync.
                bool retVal = DataItemChannelHelper.IsHeatPulseInputActive(ChannelNumber, ItemCollection);
                return retVal;
            }
        }

        public int ChannelNumber { get { return _lastChannelNumber; } }

        public bool ForceWrite { get; protected set; }
        #endregion
        #region DataItemDependencyBase, IDataItemDependentValueGet  & Overrides
        public override void AddUiDependency()
        {
            AddUiDependency(EDataItem.DI_HPTA_HEAT_PULSE_INPUT_ON, Id);
        }
        public virtual void ModifyDependentValues(DataItemValueBase diVal_, bool undoInProgress_)
        {
            if (undoInProgress_)
            {
                return;
            }

            // Pulse-input changes of other channels leave this unit untouched.
            if (!DataItemChannelHelper.IsSameChannelData(diVal_, ChannelNumber)) //c+ to find the current used Channel
            {
                return;
            }

            DataItemHeatPulseInputBitW diHtaHeatPulseW = diVal_ as DataItemHeatPulseInputBitW;
            if (diHtaHeatPulseW != null)
            {
                bool modified = false;
                // The unit is marked only when the pulse input is on and the unit differs from its
                // loaded value; switching the input off clears Modified and Checked even if the
                // unit was edited.
                if (diHtaHeatPulseW.IsSet)
                {
                    if ((InitItemValue != ItemValue))
                    {
                        modified = true;
                    }
                }
                Modified = modified;
                Checked = modified;
            }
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
                // With no collection the flag stays false, so the base update still runs with the
                // current Modified state.
                itcNull = ItemCollection.IgnoreDependencies;
            }
            if (itcNull == false)
            {
                UpdateUiDependency(Modified, undoInProgress_);
            }
        }


        #endregion
        #region Create Method
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem retVal = null;
            DbString dbs = dataParams_.ValueAsString;
            // Text that cannot be parsed yields null and no item is created; a created item shares
            // this item's collection.
            object oValue = ConvertFromString(dbs);
            if (oValue != null)
            {
                retVal = new DataItemHeatImpUnit(ItemCollection, (EUnit)oValue, dataParams_.Valid, dataParams_.Category);
            }
            return retVal;
        }
        #endregion
        #region DataItemValueBase & Overrides
        public override void ClearModify()
        {
            base.ClearModify();
            // ForceWrite is reset together with the base modify state.
            ForceWrite = false;
        }
        #endregion

        #region IDataChannel
        public void CurrentChannelChanged(int curChannelNumber_, int prevChannelNumber_)
        {
            int chNum = ChannelNumber;
            if (chNum >= 0)
            {
                // Only when a channel other than this item's becomes current are pending edits
                // returned to the loaded value, so they are not transferred; the error mark is
                // cleared in that case whether or not anything was edited.
                if (curChannelNumber_ != chNum)
                {
                    //modified values should be undone, so it will not be transferred anymore
                    if (Modified)
                    {
                        ItemValue = InitItemValue;
                        ClearModify();
                    }
                    //erroneous mark clears at any action with a value
                    ClearErroneus();
                }
            }
        }

        public void OnOwnChannelDisabled()
        {
        }
        #endregion
        #region IDataItemChangeWriteability
        bool IDataItemChangeWriteability.ReadOnly
        {
            get { return ReadOnly; }
            // Assignments are ignored, so writability always comes from the ReadOnly getter above.
            set { }
        }
        #endregion
    }
}
