/*
 * Turns heat-meter write items into M-Bus values and stores each new value in the shared
 * DataStorage under its device variable name. GenerateFromItem dispatches on the item id:
 * heat-specific items go to private generators, a listed set of items produces no value, and
 * everything else goes to the base CommonGenerator. The per-channel generators find the item's
 * channel container through GetChannel and GetChannelMedium and write to the channel 1 or channel
 * 2 variable. Bit-field items do not replace their whole register: they are merged into the value
 * already stored, either by SetBitsContainer or by reading the device setup directly.
 */
using System;
using System.Collections.Generic;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Mbus;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Data.DataItemsChannel;
using Taldetec.Plugins.Device.heat.Data;
using Taldetec.Plugins.Device.WriteGenerator;
using Taldetec.Plugins.Device.heat.Data.DataItemHeatCom;

namespace Taldetec.Plugins.Device.heat.WriteConvertors
{
  public class CommonGeneratorHeat : Taldetec.Plugins.Device.WriteGenerator.CommonGenerator
  {
    public CommonGeneratorHeat(DataStorage dataStorage_)
        : base(dataStorage_)
    { }

    /// <summary>
    /// Returns true for every heat-specific and listed id, even when the item has the wrong type
    /// and mbusValue_ stays null. Only the base call can return false. Any generator that meets an
    /// unknown channel throws ArgumentException.
    /// </summary>
    public override bool GenerateFromItem(DataItemsSet readItems_, DataItem dataItemIn_, List<MbusValue> resultList_, out MbusValue mbusValue_)
    {
      mbusValue_ = null;
      if (dataItemIn_ is null)
      {
        throw new ArgumentNullException("dataItemIn_");
      }
      if (readItems_ is null)
      {
        throw new ArgumentNullException("readItems_");
      }
      // The item must belong to a DataItemsSet. Otherwise the call is rejected before anything is
      // generated.
      DataItemsSet itemsForWrite = dataItemIn_.Parent as DataItemsSet;
      if (itemsForWrite is null)
      {
        throw new ArgumentNullException("dataItemIn_", "itemsForWrite");
      }
      // MonitorList points at the caller's result list only for the time of the switch and is
      // reset to null after it.
      MonitorList = resultList_;
      bool generateResult = true;      // logic return value; 
      switch ((int)dataItemIn_.Id)
      {
        case ((int)EDataItem.ActualCutoffDate):
          {
            GenerateCutoffDate(dataItemIn_ as DataItemActualCutoffDateHeatW, out mbusValue_);
          }
          break;

        case ((int)EDataItem.HeatComUserId):
          {
            GenerateUserId(dataItemIn_, out mbusValue_);
          }
          break;

        case ((int)EDataItem.HeatComUserPassword):
          {
            GenerateUserPassword(dataItemIn_ as DataItemHeatUserPasswordIW, out mbusValue_);
          }
          break;
        case ((int)EDataItem.InstallationLocation):
          {
            GenerateInstallationLocation(dataItemIn_, out mbusValue_);
          }
          break;
        case ((int)EDataItem.HeatGlycolMixRatioData):
          {
            GenerateGlycolMixRatio(dataItemIn_, out mbusValue_);
          }
          break;
        // The display unit's bit is written with its container (bit 0x0004 of the device setup);
        // the bit itself makes no value.
        case ((int)EDataItem.HeatDsMeasurementUnitScale_Kwh):
        case ((int)EDataItem.HeatComDataContainerParamBits):
          {
            GenerateDeviceSetupBitsContainer(dataItemIn_, out mbusValue_);
          }
          break;
        // The activated levels (a virtual item, not in the device) are written with their
        // container (R_ui16DispLevelMaskPara); the item itself makes no value.
        case ((int)EDataItem.HEAT_DISPLAY_LEVELS_VIRTUAL):
        case ((int)EDataItem.HeatComDataContainerDisplayLevelsBits):
          {
            GenerateDisplayLevelsBitsContainer(dataItemIn_, out mbusValue_);
          }
          break;
        case ((int)EDataItem.HeatComPulseValencyCombo1):
          {
            GenerateHeatComPulseValency(readItems_, dataItemIn_, out mbusValue_);
          }
          break;
        case ((int)EDataItem.HeatComPulseInputFilterBit1):
          {
            GenerateHeatPulseInputFilterBit(readItems_, dataItemIn_, out mbusValue_);
          }
          break;
        case ((int)EDataItem.HeatComImpUnit1):
          {
            GenerateUnit(readItems_, dataItemIn_, out mbusValue_);
          }
          break;

        case ((int)EDataItem.HeatMeterReadingImp1):
        case ((int)EDataItem.HeatMeterReadingImp2):
          {
            GenerateImpXMeterReading(readItems_, dataItemIn_, out mbusValue_);
          }
          break;

        // unused items leading to switch-case
        case ((int)EDataItem.AlbatrosGlobalError):
        case ((int)EDataItem.HeatActiveEnergyTariff1):
        case ((int)EDataItem.HeatActiveEnergyTariff2):
        case ((int)EDataItem.HeatCooled):
        case ((int)EDataItem.HeatDesignFlow1):
        case ((int)EDataItem.HeatDesignFlow2):
        case ((int)EDataItem.HeatDeltaT):
        case ((int)EDataItem.HeatDesignDT):
        case ((int)EDataItem.HeatDesignPower):
        case ((int)EDataItem.HeatExternalEnergy):
        case ((int)EDataItem.HeatFaultConfigFlag):
        case ((int)EDataItem.HeatFlow):
        case ((int)EDataItem.HeatFlow1):
        case ((int)EDataItem.HeatFlow2):
        case ((int)EDataItem.HeatMaxFlow):
        case ((int)EDataItem.HeatMaxFlow1):
        case ((int)EDataItem.HeatMaxFlow2):
        case ((int)EDataItem.HeatReturnTemp1):
        case ((int)EDataItem.HeatReturnTemp2):
        case ((int)EDataItem.HeatSettlement):
        case ((int)EDataItem.HeatSimulatedInput):
        case ((int)EDataItem.HeatSupplyTemp1):
        case ((int)EDataItem.HeatSupplyTemp2):
        case ((int)EDataItem.BillingYMD):
          // These ids leave mbusValue_ null and generateResult true, so the caller receives
          // success with no value to write.
          break;
        case ((int)EDataItem.HeatComSerialNumber):
        case ((int)EDataItem.HeatComFirmwareVersion):
        case ((int)EDataItem.HeatComFirmwareVersionFlash1):
        case ((int)EDataItem.HeatComFirmwareVersionFlash2):
        case ((int)EDataItem.HeatComHardwareVariant):
        case ((int)EDataItem.HeatComRtcYearMonthDay):
        case ((int)EDataItem.HeatComRtcHourMinuteSecond):
        case ((int)EDataItem.AlbatrosGlobalInformation):
        case ((int)EDataItem.AccessLevelId):
        case ((int)EDataItem.HeatComComponent):
        case ((int)EDataItem.HeatComDataContainerId):
        case ((int)EDataItem.HeatComRtcTime):
        case ((int)EDataItem.HeatComRtcDate):
        case ((int)EDataItem.ReadoutOption):
        case ((int)EDataItem.HeatErrorS):
        case ((int)EDataItem.HeatErrorE):
        case ((int)EDataItem.HeatOnTimeETotal):
        case ((int)EDataItem.RegulationType):
        default:
          {
            // Covers the listed ids and any id not matched above, leaving both the value and the
            // result to the base generator.
            generateResult = base.GenerateFromItem(readItems_, dataItemIn_, resultList_, out mbusValue_);
          }
          break;
      }
      MonitorList = null;
      return generateResult;
    }

    /// <summary>
    /// Copies the integer ItemValue unchanged into R_ud8SolRatio. An item of another type yields no
    /// value and changes nothing.
    /// </summary>
    private void GenerateGlycolMixRatio(DataItem dataItemIn_, out MbusValue mbusValue_)
    {
      mbusValue_ = null;
      DataItemHeatGlycolMixRatio udf = dataItemIn_ as DataItemHeatGlycolMixRatio;
      if (udf is null)
      {
        return;
      }
      int data = udf.ItemValue;
      mbusValue_ = new Api.Mbus.ValuesRam.MbusValueRamInteger(data);
      _dataStorage.SetValue("R_ud8SolRatio", mbusValue_);
    }
    /// <summary>
    /// CreateValue runs first so that udf.Value holds the item's current bits before
    /// SetBitsContainer reads them. Only bit 0x0004 of the device setup, named by the name mapper,
    /// is replaced.
    /// </summary>
    private void GenerateDeviceSetupBitsContainer(DataItem dataItemIn_, out MbusValue mbusValue_)
    {
      mbusValue_ = null;
      DataItemDeviceSetupBitsIW udf = dataItemIn_ as DataItemDeviceSetupBitsIW;
      if (udf is null)
      {
        return;
      }
      udf.CreateValue();
      string name = this.NameMapper.DeviceSetup(withLogWarning_: true);
      mbusValue_ = SetBitsContainer(udf_: udf, bitsMask_: 0x0004, valueName_: name);
    }
    /// <summary>
    /// Replaces only the bits in mask 0x33FC. For example, with a stored 0xFFFF and an item value
    /// of 0, the result is 0xFFFF &amp; 0xCC03 = 0xCC03.
    /// </summary>
    private void GenerateDisplayLevelsBitsContainer(DataItem dataItemIn_, out MbusValue mbusValue_)
    {
      mbusValue_ = null;
      DataItemHeatDisplayLevelsBitsIW udf = dataItemIn_ as DataItemHeatDisplayLevelsBitsIW;
      if (udf is null)
      {
        return;
      }
      udf.CreateValue();
      mbusValue_ = SetBitsContainer(udf_: udf, bitsMask_: 0x33FC, valueName_: "R_ui16DispLevelMaskPara");
    }

    /// <summary>
    /// Maps the combo index to a ratio: 0 gives 100 and any other index, including negative ones,
    /// gives 1000.
    /// </summary>
    private void GenerateHeatComPulseValency(DataItemsSet deviceItems_, DataItem dataItemIn_, out MbusValue mbusValue_)
    {
      mbusValue_ = null;
      DataItemHeatComPulseValency udf = dataItemIn_ as DataItemHeatComPulseValency;
      if (udf is null)
      {
        return;
      }
      int data = 0;
      switch (udf.ItemValue)
      {
        case 0:     //  0 ... 100
          {
            data = 100;
          }
          break;
        default:    //  0 ... 1000
          {
            data = 1000;
          }
          break;
      }
      mbusValue_ = new Api.Mbus.ValuesRam.MbusValueRamInteger(data);
      // The ratio goes to R_xRatioImp1 or R_xRatioImp2 according to the channel. A missing or
      // unmatched channel throws ArgumentException.
      switch (GetChannelMedium(deviceItems_, dataItemIn_))
      {
        case DataItemChannelBase.EChannelMedium.Wm1:
          {
            _dataStorage.SetValue("R_xRatioImp1", mbusValue_);
          }
          break;
        case DataItemChannelBase.EChannelMedium.Wm2:
          {
            _dataStorage.SetValue("R_xRatioImp2", mbusValue_);
          }
          break;
        default:
          throw new ArgumentException("Unknown channel");
      }
    }
    /// <summary>
    /// Starts from the stored device setup and sets or clears one filter bit: 0x08 for channel 1
    /// and 0x10 for channel 2. Any ItemValue above 0 sets the bit. For example, a setup of 0x0005
    /// written for channel 2 with ItemValue 1 becomes 0x0015, and ItemValue 0 turns it back into
    /// 0x0005.
    /// </summary>
    private void GenerateHeatPulseInputFilterBit(DataItemsSet deviceItems_, DataItem dataItemIn_, out MbusValue mbusValue_)
    {
      mbusValue_ = null;
      DataItemHeatInputFilterBitW udf = dataItemIn_ as DataItemHeatInputFilterBitW;
      if (udf is null)
      {
        return;
      }

      int data = 0;
      string name = _dataStorage.DevMemory.NameMapper.DeviceSetup(withLogWarning_: true);
      MbusValue deviceSetup = _dataStorage.GetDeviceSetup();
      // The setup is cast to int with no Valid check, so every bit outside 0x08 or 0x10 keeps its
      // stored state.
      data = (int)deviceSetup.DataValue;

      switch (GetChannelMedium(deviceItems_, dataItemIn_))
      {
        case DataItemChannelBase.EChannelMedium.Wm1:
          {
            if (udf.ItemValue > 0)
            {
              data |= 0x08;
            }
            else
            {
              data &= ~0x08;
            }
            mbusValue_ = new Api.Mbus.ValuesRam.MbusValueRamInteger(data);

            _dataStorage.SetValue(valName_: name, value_: mbusValue_);
          }
          break;
        case DataItemChannelBase.EChannelMedium.Wm2:
          {
            if (udf.ItemValue > 0)
            {
              data |= 0x10;
            }
            else
            {
              data &= ~0x10;
            }
            mbusValue_ = new Api.Mbus.ValuesRam.MbusValueRamInteger(data);

            _dataStorage.SetValue(valName_: name, value_: mbusValue_);
          }
          break;
        default:
          throw new ArgumentException("Unknown channel");
      }
    }

    /// <summary>
    /// Stores the unit code unchanged in R_ui8VolUnit1 or R_ui8VolUnit2 according to the item's
    /// channel.
    /// </summary>
    private void GenerateUnit(DataItemsSet deviceItems_, DataItem dataItemIn_, out MbusValue mbusValue_)
    {
      mbusValue_ = null;
      DataItemHeatImpUnit udf = dataItemIn_ as DataItemHeatImpUnit;
      if (udf is null)
      {
        return;
      }
      mbusValue_ = new Api.Mbus.ValuesRam.MbusValueRamInteger(udf.ItemValue);

      switch (GetChannelMedium(deviceItems_, dataItemIn_))
      {
        case DataItemChannelBase.EChannelMedium.Wm1:
          {
            _dataStorage.SetValue("R_ui8VolUnit1", mbusValue_);
          }
          break;
        case DataItemChannelBase.EChannelMedium.Wm2:
          {
            _dataStorage.SetValue("R_ui8VolUnit2", mbusValue_);
          }
          break;
        default:
          throw new ArgumentException("Unknown channel");
      }
    }

    /// <summary>
    /// The reading is scaled by 1000 only when the item's channel container already holds a
    /// HeatComImpUnit1 item with value 7. Find is called with isCreated_ false, so a channel
    /// without that item leaves the reading unscaled. The scaled reading is stored in
    /// R_ud32CurrentValueImp1 or R_ud32CurrentValueImp2.
    /// </summary>
    private void GenerateImpXMeterReading(DataItemsSet deviceItems_, DataItem dataItemIn_, out MbusValue mbusValue_)
    {
      mbusValue_ = null;
      DataItemHeatMeterReadingBase udf = dataItemIn_ as DataItemHeatMeterReadingBase;
      if (udf is null)
      {
        return;
      }
      double data = udf.ItemValue;

      DataItemsChannel channel = GetChannel(deviceItems_, dataItemIn_);
      if (channel is not null)
      {
        DataItemHeatImpUnit impUnit = channel.Find<DataItemHeatImpUnit>(EDataItem.HeatComImpUnit1, isCreated_: false);
        if (impUnit is not null)
        {
          if (impUnit.ItemValue == 7)
          {
            data = data * 1_000.0;
          }
        }
      }
      // Convert.ToInt32 rounds to the nearest integer and sends .5 to the even neighbour. For
      // example, 12.3456 with unit 7 becomes 12345.6 and then 12346, and 12.5 with no scaling
      // becomes 12. A value outside the int range throws OverflowException.
      int realData = Convert.ToInt32(data);

      mbusValue_ = new Api.Mbus.ValuesRam.MbusValueRamInteger(realData);

      switch (GetChannelMedium(deviceItems_, dataItemIn_))
      {
        case DataItemChannelBase.EChannelMedium.Wm1:
          {
            _dataStorage.SetValue("R_ud32CurrentValueImp1", mbusValue_);
          }
          break;
        case DataItemChannelBase.EChannelMedium.Wm2:
          {
            _dataStorage.SetValue("R_ud32CurrentValueImp2", mbusValue_);
          }
          break;
        default:
          throw new ArgumentException("Unknown channel");
      }
    }

    /// <summary>
    /// Clears the masked bits of the stored value, then copies in the masked bits of udf_.Value.
    /// For example, a stored 0x0105 with an item value of 0 and mask 0x0004 gives 0x0101. The
    /// result is stored and returned. If the item is null, or the stored value is missing or not
    /// Valid, nothing is stored and null is returned.
    /// </summary>
    private MbusValue SetBitsContainer(DataItemValueBase udf_, int bitsMask_, string valueName_)
    {
      MbusValue newValue = null;
      MbusValue currentValue = _dataStorage.GetValue(valueName_);
      if ((udf_ is not null) && (currentValue is not null) && currentValue.Valid)
      {
        int value = (int)currentValue.DataValue;
        value = value & ~bitsMask_;
        value = value | ((int)udf_.Value & bitsMask_);    //  Set new bits

        newValue = new Api.Mbus.ValuesRam.MbusValueRamInteger(value);
        _dataStorage.SetValue(valName_: valueName_, value_: newValue);
      }

      return newValue;
    }

    /// <summary>
    /// The container id is ChannelContainers plus the item's ChannelNumber. For example, channel 2
    /// searches for the id two above ChannelContainers. An item that is not an IDataChannel, or
    /// whose channel number is 0 or less, searches for ChannelContainers itself. Returns null when
    /// no matching DataItemsChannel exists.
    /// </summary>
    private DataItemsChannel GetChannel(DataItemsSet deviceItems_, DataItem dataItemIn_)
    {
      EDataItem channelDataItem = EDataItem.ChannelContainers;    //  0x2004
      DataItemsChannel channel = null;
      if (dataItemIn_ is IDataChannel tempC && (tempC.ChannelNumber > 0))
      {
        channelDataItem = (EDataItem)((int)channelDataItem + tempC.ChannelNumber);
      }
      channel = deviceItems_.Find(channelDataItem) as DataItemsChannel;
      return channel;
    }
    /// <summary>
    /// Returns Unknown when no channel container is found. Every per-channel generator then throws
    /// "Unknown channel".
    /// </summary>
    private DataItemChannelBase.EChannelMedium GetChannelMedium(DataItemsSet deviceItems_, DataItem dataItemIn_)
    {
      DataItemChannelBase.EChannelMedium channel = DataItemChannelBase.EChannelMedium.Unknown;
      DataItemsChannel channelItem = GetChannel(deviceItems_, dataItemIn_);
      if (channelItem is not null)
      {
        channel = DataItemHeatChannelBase.ToChannelMedium(channelItem.Channel, channelItem.Medium);
      }
      return channel;
    }

  }
}
