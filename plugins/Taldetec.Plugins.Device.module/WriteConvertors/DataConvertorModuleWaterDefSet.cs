/*
 * Builds the default-set write values for a water module. GenerateItems points MonitorList at the
 * caller's result list, resets the error state, then writes defaults in turn: cut-off date,
 * last-month data, monthly and daily statistics, medium, last cut-off value and date, radio or
 * walk-by settings, current flow and serial number. It restores the previous MonitorList at the
 * end and returns the walk-by value, or null.
 */
using System.Collections.Generic;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.ValuesDateTime;
using Taldetec.Api.Mbus.ValuesRam;
using Taldetec.Plugins.Device.Memory;

namespace Taldetec.Plugins.Device.module.WriteConvertors
{
  internal class DataConvertorModuleWaterDefSet : DataConvertorModuleBaseDefSet
  {
    public DataConvertorModuleWaterDefSet(DeviceMemory devMem_, MbusValuesMap valuesMap_, int devUserName_, int devUserPwd_)
      : base(devMem_, valuesMap_, devUserName_, devUserPwd_)
    {

    } // ctor

    protected override MbusValue GenerateItems(DataItemsSet readItems_, DataItem item_, List<MbusValue> resultList_)
    {
      // A call for a single item produces nothing; defaults are only generated for the whole set.
      if (item_ != null)
        return null;

      List<MbusValue> backupMonitorList = MonitorList;
      MonitorList = resultList_;

      MbusValue value = null;

      ResetError();

      SetDefCutOffDate();
      SetValue("R_xLastMonthConsumption", new MbusValueRamInteger(0));
      SetLastMonthEndDate((DevMemory.NameMapper.LastMonthEndDate(true)));
      ResetMonthStatistic("R_MWERT1_{0}");
      ResetDayStatistic("R_xDayValue");

      string parName = DevMemory.NameMapper.Medium(true);
      SetValue(parName, new MbusValueRamInteger(7));

      parName = DevMemory.NameMapper.LastCutoffValue(true);
      SetValue(parName, new MbusValueRamInteger(0));

      parName = DevMemory.NameMapper.LastCutoffDate(true);
      SetValue(parName, new MbusValueDate(MbusValueType.TYPE_G, (ushort)0xFFFF));

      // Same radio handling as the heat convertor: radio without walk-by clears walk-by, active
      // walk-by writes defaults and sets the returned value.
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

      //Reset current Flow value
      SetValue("R_GWERT1", new MbusValueRamInteger(0));

      ResetSerialNum();

      MonitorList = backupMonitorList;

      return value;
    } // GenerateItems()


    /// <summary>
    /// Fills the numbered monthly slots by formatting the index into the name pattern, so
    /// "R_MWERT1_{0}" gives R_MWERT1_1 up to R_MWERT1_14.
    /// </summary>
    private void ResetMonthStatistic(string fmtParName_)
    {
      const ushort NoStatValue = 0x8000;

      // The bounds 1 and below 15 give exactly 14 slots, each set to the NoStatValue marker as a
      // TYPE_G value.
      for (int i = 1; i < 15; ++i)
      {
        var value = new MbusValueRamInteger(MbusValueType.TYPE_G, NoStatValue);
        string name = string.Format(fmtParName_, i);
        SetValue(name, value);
      }
    } // ResetMonthStatistic()
  } // class DataConvertorModuleWaterDefSet
}
