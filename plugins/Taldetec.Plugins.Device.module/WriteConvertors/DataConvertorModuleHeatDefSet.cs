/*
 * Builds the default-set write values for a heat module, which only touch the radio and walk-by
 * settings. GenerateItems points the inherited MonitorList at the caller's result list, resets the
 * error state, applies or clears walk-by defaults according to the configuration, then restores
 * the previous list.
 */
using System.Collections.Generic;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Mbus;
using Taldetec.Plugins.Device.Memory;

namespace Taldetec.Plugins.Device.module.WriteConvertors
{
  internal  class DataConvertorModuleHeatDefSet: DataConvertorModuleBaseDefSet
  {
    public DataConvertorModuleHeatDefSet(DeviceMemory devMem_, MbusValuesMap valuesMap_, int devUserName_, int devUserPwd_) : 
      base(devMem_, valuesMap_, devUserName_, devUserPwd_)
    {
    } // ctor

    protected override MbusValue GenerateItems(DataItemsSet readItems_, DataItem item_, List<MbusValue> resultList_)
    {
      // Only a whole-set request, with no single item, produces defaults; a request for one item
      // yields null.
      if (item_ != null)
        return null;

      List<MbusValue> backupMonitorList = MonitorList;
      MonitorList = resultList_;

      MbusValue value = null;

      ResetError();

      // Radio without walk-by clears walk-by; active walk-by gets defaults; with neither, nothing
      // radio-related is written and null is returned.
      if (Configuration.HasRadio && !Configuration.IsWalkByActive)
      {
        ClearWalkby();
      }
      else if (Configuration.IsWalkByActive)
      {
        //Set Default Walk-By parameters
        value = SetDefWalkBy(Configuration.IsCMode);

        //Set Default Radio CFG parameters
        SetDefRfConfig(Configuration);

        //Set Default transmit periode
        SetDefAverageTransmitPeriode(Configuration.IsCMode);

      }
      MonitorList = backupMonitorList;

      return value;
    } // GenerateItems()
  } // class DataConvertorModuleHeatDefSet
}
