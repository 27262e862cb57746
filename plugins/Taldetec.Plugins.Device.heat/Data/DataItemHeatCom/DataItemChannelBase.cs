/*
 * Three abstract channel-bound data items (an on/off bit, an enum and an integer) pick up their
 * channel number when they are placed in a channel collection. Each reports itself read-only
 * through DataItemChannelHelper.IsHeatPulseInputActive and drops pending edits when another
 * channel becomes current. Until a valid DataItemsChannel is assigned as Parent, ChannelNumber
 * stays -1 and CurrentChannelChanged does nothing, so the Parent setter must run first. ForceWrite
 * is tied to the modify state: every ClearModify resets it, and in the enum and integer variants
 * ModifyDependentValues can raise it. The IDataItemChangeWriteability.ReadOnly setter discards
 * writes, so writeability only ever comes from the computed ReadOnly.
 */
using System;
using System.Linq;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Data.DataItems;

namespace Taldetec.Plugins.Device.heat.Data.DataItemHeatCom
{
    /// <summary>
    /// Baseclass for DataItems in Complete- and in AdvancedConfiguration with a channel-specific ON/OFF value 
    /// but without a human-readable name. The content will be read from instrument and written to
    /// instrument only if the channel is active. Use this DataItem for channel-specific parameters.
    /// </summary>
    [Serializable]
    public abstract class DataItemChannelBitOnOff : DataItemBitOnOff, IDataChannel, IDataItemChangeWriteability
    {
        /// <summary>
        /// -1 means no channel yet; only the Parent setter replaces it, and only with a nonnegative
        /// channel from a valid DataItemsChannel.
        /// </summary>
        private int _lastChannelNumber = -1;

        #region Constructor
        /// <summary>
        /// ForceWrite starts false; ChannelNumber remains -1 until Parent is assigned.
        /// </summary>
        protected DataItemChannelBitOnOff()
        {
            ForceWrite = false;
        }

        protected DataItemChannelBitOnOff(DataItemCollection itemCollection_, EDataItem id_, int bitPosition_, bool value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, id_, bitPosition_, value_, isValid_, category_)
        {
            ForceWrite = false;
        }
        #endregion

        #region API

        public override DataItemCollection Parent
        {
            get
            {
                return base.Parent;
            }
            set
            {
                base.Parent = value;
                // The helper's result is ignored: if the new parent is not a valid channel
                // collection, the previous channel number is kept rather than reset to -1.
                DataItemChannelHelper.GetChannelNumberSafe(base.Parent, ref _lastChannelNumber);
            }
        }

        /// <summary>
        /// Readonly, when corresponding channel is a heatpulseinput
        /// </summary>
        public override bool ReadOnly
        {
            get
            {
                // Computed on every read, so it follows the current state of the channel's
                // HEAT_PULSE_INPUT bit; a null ItemCollection yields false, so the item is
                // editable.
                bool result = DataItemChannelHelper.IsHeatPulseInputActive(ChannelNumber, ItemCollection);
                return result;
            }
        }

        /// <summary>
        /// A forced write must not outlive the modify state, so clearing modifications also drops
        /// ForceWrite.
        /// </summary>
        public override void ClearModify()
        {
            base.ClearModify();
            ForceWrite = false;
        }

        public int ChannelNumber
        {
            get { return _lastChannelNumber; }
        }

        #endregion

        #region internal (plugin) API

        /// <summary>
        /// Only ClearModify, the constructors and derived classes can change it, so external code
        /// can read it but not raise it.
        /// </summary>
        public bool ForceWrite
        {
            get;
            protected set;
        }

        /// <summary>
        /// Called when the current channel switches. Items of the newly current channel, or items
        /// without a channel, are left alone. For the others, an unchanged value only loses its
        /// error state, while a changed value is undone. Example: an item on channel 2 after a
        /// switch from 2 to 0 gets 0 != 2, so its pending change is rolled back.
        /// </summary>
        public void CurrentChannelChanged(int curChannelNumber_, int prevChannelNumber_)
        {
            if (ChannelNumber < 0 || curChannelNumber_ == ChannelNumber)
                return;              // ignore,.. need the value

            // Nothing to roll back, so only the error marking is cleared.
            if (HasChangedValue == false)
            {
                ClearErroneus();
                return;              // like usual
            }

            // The hook runs before UndoChange, so overrides still see the edited value.
            OnChannelChanged(curChannelNumber_, prevChannelNumber_);

            // Not current channel (the current has been changed in this ConfigFile) so reset changes
            bool undo = UndoChange();

            // If Heatpulseinput data (these could be modified via view advanced configuration) in view, Undo changes
            DataItemHeatPulseInputBitW iw = this as DataItemHeatPulseInputBitW;
            // A heat pulse input bit changed in the advanced view also leaves edits on the
            // display-level items, so those are rolled back together with it.
            if (iw != null)
            {
                // Parent must be non-null here, because the lookup goes through
                // Parent.ItemCollection.
                DataItemHeatDisplayLevelsBitsIW idLevIW = this.Parent.ItemCollection.Find<DataItemValueBase>(EDataItem.HEAT_DISPLAY_LEVELS_CHANNEL, true) as DataItemHeatDisplayLevelsBitsIW;
                if (idLevIW != null)
                {
                    if (idLevIW.HasChangedValue)
                    {
                        idLevIW.UndoChange();
                    }
                }

                // The virtual display-levels item is handled the same way: it is only undone if it
                // actually holds a changed value.
                DataItemHeatDisplayLevelsVirtual idLevVirtual = this.Parent.ItemCollection.Find<DataItemValueBase>(EDataItem.HEAT_DISPLAY_LEVELS_CHANNEL_VIRTUAL, true) as DataItemHeatDisplayLevelsVirtual;
                if (idLevVirtual != null)
                {
                    if (idLevVirtual.HasChangedValue)
                    {
                        idLevVirtual.UndoChange();
                    }
                }
            }
            // After the undo, clearing modify state also resets ForceWrite, and clearing errors
            // drops any validation marks left from the discarded value.
            ClearModify();
            ClearErroneus();
        }

        /// <summary>
        /// Heat pulse input bits keep their value when their own channel is disabled. Any other
        /// item reverts to InitItemValue and loses its modify state, but only if its value differs,
        /// so an equal value keeps its flags.
        /// </summary>
        public void OnOwnChannelDisabled()
        {
            DataItemHeatPulseInputBitBase hpIBase = this as DataItemHeatPulseInputBitBase;
            if (hpIBase != null)
            {
                return;
            }

            if (ItemValue != InitItemValue)
            {
                ItemValue = InitItemValue;
                ClearModify();
            }
            return;
        }

        #endregion

        #region IDataItemChangeWriteability

        /// <summary>
        /// The explicit interface view reports the computed ReadOnly; assignments through the
        /// interface have no effect.
        /// </summary>
        bool IDataItemChangeWriteability.ReadOnly
        {
            get
            {
              return this.ReadOnly;
            }
            set
            {
            }
        }

        #endregion
        
        #region internal event handling methods
        /// <summary>
        /// No-op hook for derived classes; it is reached only when the item has a changed value and
        /// its channel is not the new current one.
        /// </summary>
        protected virtual void OnChannelChanged(int curChannelNumber_, int prevChannelNumber_)
        {
            return;
        }
        #endregion

    }


    /// <summary>
    /// Baseclass for DataItems in Complete- and in AdvancedConfiguration with a channel-specific Enum-value 
    /// but without a human-readable name. The content will be read from instrument and written to
    /// instrument only if the channel is active. Use this DataItem for channel-specific parameters.
    /// </summary>
    [Serializable]
    public abstract class DataItemChannelEnum : DataItemEnum, IDataChannel, IDataItemDependentValueGet, IDataItemChangeWriteability
    {
        /// <summary>
        /// Same meaning as in the bit variant: -1 until a valid channel parent is assigned.
        /// </summary>
        private int _lastChannelNumber = -1;

        #region Constructor

        protected DataItemChannelEnum()
        {
            ForceWrite = false;
        }

        protected DataItemChannelEnum(DataItemCollection itemCollection_, EDataItem id_, Enum value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, id_, value_, isValid_, category_)
        {
            ForceWrite = false;
        }

        /// <summary>
        /// This overload forwards a name and a second value/validity pair to DataItemEnum;
        /// ForceWrite still starts false.
        /// </summary>
        protected DataItemChannelEnum(DataItemCollection itemCollection_, int id_, string name_, Enum value_, bool isValid_, Enum value2_, bool isValid2_, DataItemCategory category_)
            : base(itemCollection_, id_, name_, value_, isValid_, value2_, isValid2_, category_)
        {
            ForceWrite = false;
        }
        #endregion

        #region API

        public override DataItemCollection Parent
        {
            get
            {
                return base.Parent;
            }
            set
            {
                base.Parent = value;
                DataItemChannelHelper.GetChannelNumberSafe(base.Parent, ref _lastChannelNumber);
            }
        }

        /// <summary>
        /// Readonly, when corresponding channel is a heatpulseinput
        /// </summary>
        public override bool ReadOnly
        {
            get
            {
                return (DataItemChannelHelper.IsHeatPulseInputActive(this.ChannelNumber, this.ItemCollection));
            }
        }

        public override void ClearModify()
        {
            base.ClearModify();
            ForceWrite = false;
        }

        public int ChannelNumber
        {
            get { return _lastChannelNumber; }
        }

        #endregion

        #region internal (plugin) API

        public bool ForceWrite
        {
            get;
            protected set;
        }

        /// <summary>
        /// Unlike the bit variant, this checks Modified rather than HasChangedValue, reverts by
        /// assigning InitItemValue instead of calling UndoChange, and calls no hook.
        /// </summary>
        public void CurrentChannelChanged(int curChannelNumber_, int prevChannelNumber_)
        {
            if (ChannelNumber < 0 || curChannelNumber_ == ChannelNumber)
                return;              // ignore,.. need the value

            if (Modified == true)
            {
                ItemValue = InitItemValue;
                ClearModify();
            }
            // Error marks are cleared whether or not a value was reverted.
            ClearErroneus();
        }

        public void OnOwnChannelDisabled()
        {
            if (ItemValue != InitItemValue)
            {
                ItemValue = InitItemValue;
                ClearModify();
            }
            return;
        }
        #endregion

        #region IDataItemChangeWriteability

        bool IDataItemChangeWriteability.ReadOnly
        {
            get
            {
                return this.ReadOnly;
            }
            set
            {
            }
        }

        #endregion

        #region Dependency handling

        /// <summary>
        /// Registers HEAT_PULSE_INPUT as the source for this item, which is the only item type
        /// ModifyDependentValues reacts to.
        /// </summary>
        public override void AddUiDependency()
        {
            base.AddUiDependency(EDataItem.HEAT_PULSE_INPUT, this.Id);
        }

        /// <summary>
        /// Mirrors the channel's heat pulse input bit into this item's write flags. It exits during
        /// undo, for data from another channel or without IDataChannel, when this item is
        /// read-only, and when the source is not a DataItemHeatPulseInputBitW. If the bit is set
        /// and modified, Modified, Checked and ForceWrite are raised so this item is written along
        /// with it; if the bit is cleared, all three are dropped. If the bit is set but unmodified,
        /// nothing changes.
        /// </summary>
        public virtual void ModifyDependentValues(DataItemValueBase diVal_, bool undoInProgress_)
        {
            if (undoInProgress_)
                return;

            if (!DataItemChannelHelper.IsSameChannelData(diVal_, ChannelNumber))
                return;

            if (this.ReadOnly)
                return;

            DataItemHeatPulseInputBitW diHPIChannel = diVal_ as DataItemHeatPulseInputBitW;
            if (diHPIChannel == null)
                return;

            if (diHPIChannel.IsSet)
            {
                if (diHPIChannel.Modified)
                {
                    Modified = true;
                    Checked = true;
                    ForceWrite = true;
                }
            }
            else
            {
                Modified = false;
                Checked = false;
                ForceWrite = false;
            }
        }

        #endregion
    }


    /// <summary>
    /// Baseclass for DataItems in Complete- and in AdvancedConfiguration with a channel-specific int-value 
    /// but without a human-readable name. The content will be read from instrument and written to
    /// instrument only if the channel is active. Use this DataItem for channel-specific parameters.
    /// </summary>
    [Serializable]
    public abstract class DataItemChannelInt : DataItemInteger, IDataChannel, IDataItemDependentValueGet, IDataItemChangeWriteability
    {
        /// <summary>
        /// Same meaning as in the bit variant: -1 until a valid channel parent is assigned.
        /// </summary>
        private int _lastChannelNumber = -1;

        #region Constructor

        protected DataItemChannelInt()
        {
            ForceWrite = false;
        }

        protected DataItemChannelInt(DataItemCollection itemCollection_, EDataItem id_, int value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, id_, value_, isValid_, category_)
        {
            ForceWrite = false;
        }

        protected DataItemChannelInt(DataItemCollection itemCollection_, int id_, string name_, int value_, bool isValid_, int value2_, bool isValid2_, DataItemCategory category_)
            : base(itemCollection_, id_, name_, value_, isValid_, value2_, isValid2_, category_)
        {
            ForceWrite = false;
        }
        #endregion

        #region API

        public override DataItemCollection Parent
        {
            get
            {
                return base.Parent;
            }
            set
            {
                base.Parent = value;
                DataItemChannelHelper.GetChannelNumberSafe(base.Parent, ref _lastChannelNumber);
            }
        }

        /// <summary>
        /// Readonly, when corresponding channel is a heatpulseinput
        /// </summary>
        public override bool ReadOnly
        {
            get
            {
                return (DataItemChannelHelper.IsHeatPulseInputActive(this.ChannelNumber, this.ItemCollection));
            }
        }

        public override void ClearModify()
        {
            base.ClearModify();
            ForceWrite = false;
        }

        public int ChannelNumber
        {
            get { return _lastChannelNumber; }
        }

        #endregion

        #region internal (plugin) API

        public bool ForceWrite
        {
            get;
            protected set;
        }

        /// <summary>
        /// Same rollback rule as the enum variant: a Modified value is reset to InitItemValue, then
        /// the error state is cleared.
        /// </summary>
        public void CurrentChannelChanged(int curChannelNumber_, int prevChannelNumber_)
        {
            if (ChannelNumber < 0 || curChannelNumber_ == ChannelNumber)
                return;              // ignore,.. need the value

            if (Modified == true)
            {
                ItemValue = InitItemValue;
                ClearModify();
            }
            ClearErroneus();
        }

        public void OnOwnChannelDisabled()
        {
            if (ItemValue != InitItemValue)
            {
                ItemValue = InitItemValue;
                ClearModify();
            }
            return;
        }
        #endregion

        #region IDataItemChangeWriteability

        bool IDataItemChangeWriteability.ReadOnly 
        {
            get 
            {
            return this.ReadOnly; 
            }
            set 
            {
            }
        }

        #endregion

        #region Dependency handling

        public override void AddUiDependency()
        {
            base.AddUiDependency(EDataItem.HEAT_PULSE_INPUT, this.Id);
        }

        /// <summary>
        /// Same rules as the enum variant, except that the type check comes before the ReadOnly
        /// check; both only lead to an early return.
        /// </summary>
        public virtual void ModifyDependentValues(DataItemValueBase diVal_, bool undoInProgress_)
        {
            if (undoInProgress_)
                return;

            if (!DataItemChannelHelper.IsSameChannelData(diVal_, ChannelNumber))
                return;

            DataItemHeatPulseInputBitW diHPIChannel = diVal_ as DataItemHeatPulseInputBitW;
            if (diHPIChannel == null)
                return;

            if (this.ReadOnly)
                return;

            if (diHPIChannel.IsSet)
            {
                if (diHPIChannel.Modified)
                {
                    Modified = true;
                    Checked = true;
                    ForceWrite = true;
                }
            }
            else
            {
                Modified = false;
                Checked = false;
                ForceWrite = false;
            }
        }

        #endregion
    }
}
