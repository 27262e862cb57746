/*
 * Checks edited heat-meter data before it is written. The shared checks of CheckDataCommon run
 * first. Only when those pass are two per-channel fields checked further. An M-Bus address or
 * serial number being changed on one heat com channel is compared with the same field on the other
 * heat com channels found in CheckItems. A value that is already in use there is reported as an
 * error. The private lookups return -1 or 0 for a missing or invalid channel, so such a channel
 * never counts as a clash.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Threading;
using Taldetec.Plugins.Device.Actions;
using Taldetec.Plugins.Device.heat.Data;
using Taldetec.Plugins.Device.heat.Data.DataItemHeatCom;
using System;

namespace Taldetec.Plugins.Device.heat.Actions
{
  public class DeviceHeatCheckData : CheckDataCommon
  {
    protected DeviceHeatCheckData()
    { }

    public DeviceHeatCheckData(DataItemsSet readItems_, DataItemsSet checkItems_, bool doCheckDeviceIdentity_,
            bool alwaysCheckCutoffDay_, IActionNotification actionNotification_)
      : base(readItems_, checkItems_, doCheckDeviceIdentity_, alwaysCheckCutoffDay_, actionNotification_)
    { }

    /// <summary>
    /// Base errors win. A field is only inspected here when the common check returned Ok. A field
    /// that is not selected, or is read-only in any of the three ways tested, returns that Ok
    /// unchanged.
    /// </summary>
    protected override ECheckDataCommonErrors CheckDataItem(DataItemValueBase checkValue_)
    {
      var result = base.CheckDataItem(checkValue_);
      if (result != ECheckDataCommonErrors.Ok)
      {
        return result;
      }

      var doCheck = false;
      if (!checkValue_.IsSetReadOnlyAttribute() && 
        !checkValue_.IsUIState(DataItem.EUiState.NotActiveAfterReadOnlyChecking) && !checkValue_.ReadOnly)
      {
        doCheck = checkValue_.Checked;
      }

      if (doCheck)
      {
        // The numeric item id is turned into an EDataItem to choose the check. An item whose
        // runtime type does not match the expected class keeps the Ok result.
        switch ((EDataItem)Enum.ToObject(typeof(EDataItem), checkValue_.Id))
        {
          case EDataItem.HeatConfigMBusSecondAddr:
            var diPrimAddr = checkValue_ as DataItemMBusPrimAddrBase;
            if (diPrimAddr != null)
            {
              result = CheckMBusPrimAddr(diPrimAddr);
            }
            break;
          case EDataItem.HeatConfigSerial:
            var diSerNr = checkValue_ as DataItemHeatSerialNumberBase;
            if (diSerNr != null)
            {
              result = CheckSerialNumber(diSerNr);
            }
            break;
        }
      }

      return result;
    }

    /// <summary>
    /// Returns the channel's serial value cast to int, or 0 when the channel or item is missing or
    /// invalid. A zero serial is accepted before any comparison, so 0 can never clash.
    /// </summary>
    private int GetHeatComIdentNr(EDataItem chNr_)
    {
      var result = 0;

      var Hc1Data = CheckItems.Find(chNr_) as DataItemsChannel;
      if (Hc1Data != null)
      {
        var diHeatcomId = Hc1Data.Find(EDataItem.HeatConfigSerial);
        if (diHeatcomId != null && diHeatcomId.Valid)
        {
          result = (int)diHeatcomId.Value;
        }
      }

      return result;
    }

    /// <summary>
    /// Returns the channel's address, or -1 when the channel or its item is missing or invalid. By
    /// the time comparisons run, the address under test is positive, so -1 never matches it.
    /// </summary>
    private int GetHeatComMBusPrimAddr(EDataItem channelNumber_)
    {
      var result = -1;

      var diceChannel = CheckItems.Find<DataItemsChannel>(channelNumber_, false);
      if (diceChannel != null)
      {
        var diMBusPrimAddr = diceChannel.FindAnyOf<DataItemMBusPrimAddrBase>(EDataItem.HeatConfigMBusSecondAddr);
        if ((diMBusPrimAddr != null) && diMBusPrimAddr.Valid)
        {
          result = diMBusPrimAddr.ItemValue;
        }
      }

      return result;
    }

    private ECheckDataCommonErrors CheckMBusPrimAddr(DataItemMBusPrimAddrBase mbusPrimAddr_)
    {
      if (mbusPrimAddr_ == null)
      {
        throw new ArgumentNullException("mbusPrimAddr_");
      }
      if (mbusPrimAddr_.ReadOnly)
      {
        return ECheckDataCommonErrors.Ok;
      }

      var mbusAddr = mbusPrimAddr_.ItemValue;
      if (mbusAddr == 0)
      {
        return ECheckDataCommonErrors.Ok;
      }

      if (!mbusPrimAddr_.ValueValid || (mbusAddr < 0))
      {
        return ECheckDataCommonErrors.InvalidMBusPrimAddr;
      }

      // The item's channel number plus the fixed offset gives its own heat com id. That slot gets
      // -1, so the item is never compared with itself.
      var headComId = (EDataItem)(mbusPrimAddr_.ChannelNumber + 0x2004);

      var mbusHc1 = (headComId == EDataItem.HeatCom1) ? -1 : GetHeatComMBusPrimAddr(EDataItem.HeatCom1);
      var mbusHc2 = (headComId == EDataItem.HeatCom2) ? -1 : GetHeatComMBusPrimAddr(EDataItem.HeatCom2);
      var mbusHc3 = (headComId == EDataItem.HeatCom3) ? -1 : GetHeatComMBusPrimAddr(EDataItem.HeatCom3);
      var mbusHc4 = (headComId == EDataItem.HeatCom4) ? -1 : GetHeatComMBusPrimAddr(EDataItem.HeatCom4);

      // Example: setting one channel to 5 while another channel holds a valid 5 returns
      // MBusPrimAddrInUse. If that other item is invalid, it reports -1 and the edit passes.
      if ((mbusAddr == mbusHc1) || (mbusAddr == mbusHc2) || (mbusAddr == mbusHc3) || (mbusAddr == mbusHc4))
      {
        return ECheckDataCommonErrors.MBusPrimAddrInUse;
      }

      return ECheckDataCommonErrors.Ok;
    }

    private ECheckDataCommonErrors CheckSerialNumber(DataItemHeatSerialNumberBase item_)
    {
      if (item_ == null)
      {
        throw new ArgumentNullException("item_");
      }

      if (item_.ReadOnly)
      {
        return ECheckDataCommonErrors.Ok;
      }

      var heatcomId = (EDataItem)(item_.ChannelNumber + 0x2004);
      if ((heatcomId == EDataItem.HeatCom1) || (heatcomId == EDataItem.HeatCom2))
      {
        return ECheckDataCommonErrors.Ok;
      }

      // Zero returns Ok before the validity test, so an invalid item holding 0 is still accepted.
      var serNr = item_.ItemValue;
      if (serNr == 0)
      {
        return ECheckDataCommonErrors.Ok;
      }

      if (!item_.ValueValid || (serNr == 0))
      {
        return ECheckDataCommonErrors.InvalidHeatSerNr;
      }

      // HeatCom1 and HeatCom2 already returned Ok above. Only the current channel's own slot is
      // set to 0, so an id matching none of the four looks up all four channels.
      var serNrHc1 = (heatcomId == EDataItem.HeatCom1) ? 0 : GetHeatComIdentNr(EDataItem.HeatCom1);
      var serNrHc2 = (heatcomId == EDataItem.HeatCom2) ? 0 : GetHeatComIdentNr(EDataItem.HeatCom2);
      var serNrHc3 = (heatcomId == EDataItem.HeatCom3) ? 0 : GetHeatComIdentNr(EDataItem.HeatCom3);
      var serNrHc4 = (heatcomId == EDataItem.HeatCom4) ? 0 : GetHeatComIdentNr(EDataItem.HeatCom4);

      if ((serNr == serNrHc1) || (serNr == serNrHc2) || (serNr == serNrHc3) || (serNr == serNrHc4))
      {
        return ECheckDataCommonErrors.HeatSerNrInUse;
      }

      return ECheckDataCommonErrors.Ok;
    }
  }
}
