/*
 * Defines the on/off input-filter switch of a channel's pulse input, and a writable variant whose
 * modify state is tied to the pulse-input switch DI_HPTA_HEAT_PULSE_INPUT_ON. The base class adds
 * only the translated name and description on top of DataItemChannelBitOnOff. The writable class
 * registers the dependency, reacts to pulse-input changes of its own channel and builds new
 * instances from stored strings.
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
    /// Shared base that fixes no item id, leaving that to the subclass constructor.
    /// </summary>
    [Serializable]
    public class DataItemHeatInputFilterBitBase : DataItemChannelBitOnOff
    {
        public DataItemHeatInputFilterBitBase(DataItemCollection itemCollection_, EDataItem id_, bool value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, id_, 0, value_, isValid_, category_)
        {
        }

        #region DataItem & Overrides
        public override string TranslatedName
        {
            get { return ml_string(101, "Input filter"); }
        }

        public override string Description
        {
            get { return ml_string(9016, "Selects whether the input filter should be used for the pulse input"); }
        }
        #endregion
    }

    [Editor(typeof(Taldetec.Data.DevExEditors.CheckEditEnum), typeof(DevExpress.XtraEditors.BaseEdit))]
    public class DataItemHeatInputFilterBitW : DataItemHeatInputFilterBitBase, IDataItemDependentValueGet, IDataCreator
    {
        #region Construction

        /// <summary>
        /// Starts detached with the filter off, not valid and with no category.
        /// </summary>
        public DataItemHeatInputFilterBitW()
            : this(null, false, false, null)
        {
        }
        /// <summary>
        /// Binds the writable form to the DI_HTA_INPUT_FILTER id.
        /// </summary>
        public DataItemHeatInputFilterBitW(DataItemCollection itemCollection_, bool value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.DI_HTA_INPUT_FILTER, value_, isValid_, category_)
        {
        }
        #endregion

        #region DataItemDependencyBase, IDataItemDependentValueGet  & Overrides
        public override void AddUiDependency()
        {
            AddUiDependency(EDataItem.DI_HPTA_HEAT_PULSE_INPUT_ON, Id);
        }
        public void ModifyDependentValues(DataItemValueBase diVal_, bool undoInProgress_)
        {
            if (undoInProgress_)
            {
                return;
            }

            if (!DataItemChannelHelper.IsSameChannelData(diVal_, ChannelNumber)) //c+ to find the current used Channel
            {
                return;
            }

            // A read-only filter keeps its flags untouched whatever the pulse input does.
            if (ReadOnly)
            {
                return;
            }

            DataItemHeatPulseInputBitW diHtaHeatPulse = diVal_ as DataItemHeatPulseInputBitW;
            if (diHtaHeatPulse == null)
            {
                return;
            }
            // With the pulse input on, the filter is flagged only if the pulse-input change was
            // itself an edit; an unmodified on state leaves the current flags unchanged.
            if (diHtaHeatPulse.IsSet)
            {
                if (diHtaHeatPulse.Modified)
                {
                    Modified = true;
                    Checked = true;
                }
            }
            else
            {
                //if pulse input is off then no channel data was changed => reset to no modified
                Modified = false;
                Checked = false;
            }
        }


        #endregion Dependency
        #region Create Method
        /// <summary>
        /// Creats a new instanze von DataItemHeatInputFilterBitW
        /// </summary>
        /// <param name="dataParams_">Parameter for creation</param>
        /// <returns>The concreate data item initialized from string on success eles null</returns>
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem retVal = null;
            DbString dbs = dataParams_.ValueAsString;
            // Unparseable text gives null and no item; a parsed value goes through
            // Convert.ToBoolean, so a numeric result maps nonzero to true.
            object oValue = ConvertFromString(dbs);
            if (oValue != null)
            {
                bool value = Convert.ToBoolean(oValue);
                retVal = new DataItemHeatInputFilterBitW(ItemCollection, value, dataParams_.Valid, dataParams_.Category);
            }
            return retVal;
        }
        #endregion Create
    }
}
