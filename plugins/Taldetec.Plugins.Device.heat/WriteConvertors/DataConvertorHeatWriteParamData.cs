/*
 * Converts heat parameter write items into M-Bus values by handing each one to a
 * CommonGeneratorHeat. The user name and password ids passed to the base are both 0.
 */
using System;
using System.Collections.Generic;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Mbus;
using Taldetec.Plugins.Device.Memory;


namespace Taldetec.Plugins.Device.heat.WriteConvertors
{
  public class DataConvertorHeatWriteParamData : DataConvertorHeatWriteBase
  {
    private CommonGeneratorHeat _commonGenerator;

    public DataConvertorHeatWriteParamData(DeviceMemory devMem_, MbusValuesMap valuesMap_, DataItemsSet inputConfig_)
      : base(devMem_, valuesMap_, inputConfig_, 0, 0)

    {
      // The generator gets this convertor as its DataStorage, so every value it generates is
      // stored back into this convertor.
      _commonGenerator = new CommonGeneratorHeat(this);
    }

    private void InitParameterizing()
    {
    }

    public override void SetMemoryAllocation(MemoryAllocation memoryAllocation_)
    {
      base.SetMemoryAllocation(memoryAllocation_);
      InitParameterizing();
    }


    /// <summary>
    /// Returns null when the generator succeeds without producing a value, for example for the ids
    /// it ignores. ArgumentOutOfRangeException is thrown only when the base generator reports
    /// failure.
    /// </summary>
    protected override MbusValue GenerateItems(DataItemsSet readItems_, DataItem dataItemIn_, List<MbusValue> resultList_)
    {
      if (dataItemIn_ is null)
      {
        throw new ArgumentNullException("dataItemIn_");
      }

      MbusValue mbusValue;
      if (_commonGenerator.GenerateFromItem(readItems_, dataItemIn_, resultList_, out mbusValue))
      {
        return mbusValue;
      }

      else
        throw new ArgumentOutOfRangeException();
    }

  }
}
