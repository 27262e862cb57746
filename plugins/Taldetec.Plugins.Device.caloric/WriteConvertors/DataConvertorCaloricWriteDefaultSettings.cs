using System.Collections.Generic;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.ValuesRam;
using Taldetec.Plugins.Device.Memory;
using Taldetec.Plugins.Device.Transformers;

namespace Taldetec.Plugins.Device.caloric.WriteConvertors
{
    /// <summary>
    /// Writes the default settings: cut-off date, summer/winter analyse and the radio defaults.
    /// Only the call without an item generates them.
    /// </summary>
    internal class DataConvertorCaloricWriteDefaultSettings : DataConvertorCaloricWriteBase, IRadioOMS
    {
        #region methods

        public DataConvertorCaloricWriteDefaultSettings(DeviceMemory devMem_, MbusValuesMap valuesMap_, int devUserName_, int devUserPwd_)
            : base(devMem_, valuesMap_, null, devUserName_, devUserPwd_)
        {
        }

        protected override MbusValue GenerateItems(DataItemsSet readItems_, DataItem dataItemIn_, List<MbusValue> resultList_)
        {
            if (dataItemIn_ != null)
            {
                return null;
            }

            // Every SetValue below lands in the caller's list; the own list is put back after.
            var oldMonitorList = MonitorList;
            MonitorList = resultList_;
            MbusValue mbusValue = null;

            SetDefCutOffDate();
            SetValue(CsSummerWinterAnalyse, new MbusValueRamInteger(0), false);

            if (Configuration.HasRadio && !Configuration.IsWalkByActive)
            {
                ClearWalkby();
            }
            else if (Configuration.IsWalkByActive)
            {
                mbusValue = SetDefWalkBy(Configuration.IsCMode);
                SetDefRfConfig(Configuration);
                SetDefAverageTransmitPeriode(Configuration.IsCMode, false);
            }

            MonitorList = oldMonitorList;
            return mbusValue;
        }

        public bool IsOMSDevice()
        {
            return IsOmsDev;
        }

        #endregion
    }
}
