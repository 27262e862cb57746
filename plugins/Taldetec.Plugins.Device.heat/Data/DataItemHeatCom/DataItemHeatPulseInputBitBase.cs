/*
 * Defines a channel's pulse-input on/off switch, which the unit, reading, filter and M-Bus address
 * items watch through DI_HPTA_HEAT_PULSE_INPUT_ON. The base class is always writable and never
 * reports Checked. The writable form depends on DI_CHANNEL_BIT_DICT and switches itself on when a
 * nonzero serial number arrives for its channel. On a channel switch it pushes its loaded state
 * into the display-level item found under DI_VALUE_BAR.
 */
using System;
using System.ComponentModel;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Data.Interfaces;

namespace Taldetec.Plugins.Device.heat.Data.DataItemHeatCom
{
    /// <summary>
    /// Shared base; the item id comes from the subclass constructor.
    /// </summary>
    [Serializable]
    public class DataItemHeatPulseInputBitBase : DataItemChannelBitOnOff
    {
        public DataItemHeatPulseInputBitBase(DataItemCollection itemCollection_, EDataItem id_, bool value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, id_, 0, value_, isValid_, category_)
        {
        }


        #region DataItem & Overrides
        public override bool ReadOnly
        {
            // Always writable, regardless of any other item.
            get { return false; }
        }

        public override bool Checked
        {
            // Reads as false at all times, although assignments are still passed to the base
            // class.
            get { return false; }
            set { base.Checked = value; }
        }

        public override string TranslatedName
        {
            get { return ml_string(102, "Pulse input active"); }
        }

        public override string Description
        {
            get { return ml_string(9015, "Selects whether the pulse input should be used"); }
        }

        public void OnOwnChannelDisabled()
        {

        }
        #endregion
    }

    [Editor(typeof(Taldetec.Data.DevExEditors.CheckEditEnum), typeof(DevExpress.XtraEditors.BaseEdit))]
    [Serializable]
    public class DataItemHeatPulseInputBitW : DataItemHeatPulseInputBitBase, IDataItemDependentValueGet, IDataCreator
    {
        #region Construction

        public DataItemHeatPulseInputBitW()
            : this(null, false, false, null)
        {
        }
        public DataItemHeatPulseInputBitW(DataItemCollection itemCollection_, bool value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.DI_HPTA_HEAT_PULSE_INPUT_ON, value_, isValid_, category_)
        {
        }
        #endregion

        #region DataItemDependencyBase, IDataItemDependentValueGet  & Overrides

        /// <summary>
        /// Stays true until a dependency update reports that it reached the UI, so the first update
        /// is pushed even without an edit.
        /// </summary>
        private bool _initDependendencies = true;
        public override void AddUiDependency()
        {
            AddUiDependency(Taldetec.Api.Data.DataItems.EDataItem.DI_CHANNEL_BIT_DICT, Id);
        }
        public override void UpdateUiDependency(bool undoInProgress_ = false)
        {
            bool itcNull = false;
            if (ItemCollection != null)
            {
                if (!ItemCollection.ContainsDependency(Taldetec.Api.Data.DataItems.EDataItem.DI_CHANNEL_BIT_DICT, Id))
                {
                    AddUiDependency();
                }
                itcNull = ItemCollection.IgnoreDependencies;
            }
            bool toUi = false;
            if (!itcNull)
            {
                //it uses the dependency from DI_CHANNEL_BIT_DICT
                toUi = UpdateUiDependency((Modified || _initDependendencies), undoInProgress_);
            }
            // Example: on the first call with Modified false, the base update still runs with
            // true; if it returns true the flag drops to false, and later calls propagate only
            // when Modified. If dependencies are ignored, toUi stays false and the flag is set
            // back to true.
            _initDependendencies = !toUi;
        }
        public void ModifyDependentValues(DataItemValueBase diVal_, bool undoInProgress_)
        {
            if (undoInProgress_)
            {
                return;
            }

            if (!DataItemChannelHelper.IsSameChannelData(diVal_, ChannelNumber))
            {
                return;
            }

            DataItemHeatSerialNumberW diSerialNumber = diVal_ as DataItemHeatSerialNumberW;
            if (diSerialNumber == null)
            {
                return;
            }
            // A zero serial number leaves the switch unchanged; this method never switches the
            // input off.
            if (diSerialNumber.ItemValue != 0)
            {
                EnumValue = DataItemBitOnOff.EValue.On;
            }
        }
        #endregion Dependency
        #region Create Method
        /// <summary>
        /// Creats a new instanze von DataItemHeatPulseInputBitW
        /// </summary>
        /// <param name="dataParams_">Parameter for creation</param>
        /// <returns>The concreate data item initialized from string on success eles null</returns>
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem retVal = null;
            DbString dbs = dataParams_.ValueAsString;
            object oValue = ConvertFromString(dbs);
            // Unparseable text gives null; otherwise Convert.ToBoolean turns the parsed value into
            // the switch state.
            if (oValue != null)
            {
                bool value = Convert.ToBoolean(oValue);
                retVal = new DataItemHeatPulseInputBitW(ItemCollection, value, dataParams_.Valid, dataParams_.Category);
            }
            return retVal;
        }
        #endregion Create
        #region Property - ChannelNumber
        /// <summary>
        /// Called from used gui if the channel was changed
        /// </summary>
        /// <param name="curChannelNumber_">Current channel number</param>
        /// <param name="prevChannelNumber_">Previous channel number</param>
        protected override void OnChannelChanged(int curChannelNumber_, int prevChannelNumber_)
        {
            // The base implementation is not called; only the display level is updated.
            UpdateDisplayLevelIfChannelChanged();
        }

        private void UpdateDisplayLevelIfChannelChanged()
        {
            DataItemHeatDisplayLevelsBitsIW diLvls = GetDataItemActivatedLevels();
            if (diLvls != null)
            {
                // Uses the loaded value rather than a pending edit, so an unsaved change does not
                // alter the display level; any nonzero value counts as on.
                bool isValueSet = InitItemValue != 0;
                diLvls.SetDisplayLevel(ChannelNumber, isValueSet);
            }
        }

        private DataItemHeatDisplayLevelsBitsIW GetDataItemActivatedLevels()
        {
            // The cast yields null when DI_VALUE_BAR holds another item type, and the caller then
            // skips the update.
            DataItemValueBase diValBase = ItemCollection.Find(EDataItem.DI_VALUE_BAR);
            return diValBase as DataItemHeatDisplayLevelsBitsIW;
        }
        #endregion
    }
}
