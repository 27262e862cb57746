/*
 * Base class for heat-meter write interactions. InitializeWrite exchanges the init telegrams,
 * reads the main data and checks that the device is allowed, then hands a memory allocation and
 * the WriteData/ReadData sets to a write convertor. Each Write* method checks that the item
 * belongs to the given channel and maps the channel to a medium code. It packs the value into an
 * M-Bus struct, sends it with SndUdStruct, and on success flags the item, and any other instance
 * with the same Id in the channel, as DevSavedSpecial. A null item writes nothing and reports
 * DefDataOk, while a null channel throws.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Exception;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.Interaction;
using Taldetec.Api.Threading;
using Taldetec.Plugins.Device.heat.Data;
using DataItemHeatCom = Taldetec.Plugins.Device.heat.Data.DataItemHeatCom;
using Taldetec.Plugins.Device.heat.Write;
using Taldetec.Plugins.Device.heat.WriteConvertors;
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.Memory;
using Taldetec.Plugins.Device.Write;
using System;

namespace Taldetec.Plugins.Device.heat.Interaction
{
  public abstract class DeviceHeatManagedWrite : DeviceHeatInteraction, IWriteInitHeat, IWriteMBusHeat, IWriteMBus
  {
    /// <summary>
    /// {0} receives the medium code computed by GetChanMedium and {1} a text listing the codes the
    /// calling write accepts.
    /// </summary>
    private const string ErrChanOutOfRange = "Channel out of range ({0} != {1})!";
    /// <summary>
    /// Reports a data item whose ChannelNumber differs from the Channel of the DataItemsChannel it
    /// was passed with.
    /// </summary>
    private const string ErrChanDifferent = "Channels of {0} ({1}) and {2} ({3}) are different!";

    /// <summary>
    /// InitializeWrite passes this set, as it stands at call time, to GenerateFrom.
    /// </summary>
    public DataItemsSet WriteData { get; set; }
    /// <summary>
    /// The setter is public but the getter is protected, so outside code can supply read data
    /// without reading it back.
    /// </summary>
    public DataItemsSet ReadData { protected get; set; }
    //
    protected DeviceHeatManagedWrite( Taldetec.Api.Threading.EAction actionId_, InteractionData interactionData_ ) : base( actionId_, interactionData_ )
    {
      // Both sets start unset and are only passed on by InitializeWrite.
      WriteData = null;
      ReadData = null;
    }
    //
    public bool InitializeWrite( DataConvertorHeatWriteBase dataConvertor_, ref Condition answer_ )
    {
      // Each step runs only if the previous one answered DefDataOk; the first other condition
      // stays in answer_ for the caller and the method returns false.
      answer_ = SendInitBlockTelegrams();
      if( answer_ != MbusCondition.DefDataOk )
        return false;
      answer_ = REQ_UD2_Main( 10 );
      if( answer_ != MbusCondition.DefDataOk )
        return false;
      // Runs only after a successful main read; a rejected device is reported as DefDataNotOk
      // rather than as a communication condition.
      if( !IsAllowedDevice() )
      {
        answer_ = MbusCondition.DefDataNotOk;
        return false;
      }
      //
      MemoryAllocation memAll = DevMemory.CreateMemoryAllocation( dataConvertor_.Configuration );
      dataConvertor_.SetMemoryAllocation( memAll );
      dataConvertor_.GenerateFrom( WriteData, ReadData );
      //
      return true;
    }
    //
    public Condition WriteSerialNumber( DataItemsChannel diChannel_, DataItemHeatSerialNumberBase diWriteId_ )
    {
      if( diChannel_ == null )
        throw new ArgumentNullException( "diChannel_" );
      if( diWriteId_ == null )
        return MbusCondition.DefDataOk;
      // contests
      if( diChannel_.Channel != diWriteId_.ChannelNumber )
        throw new ArgumentException( string.Format( ErrChanDifferent, "diChannel_", diChannel_.Channel, "diWriteId_", diWriteId_.ChannelNumber ) );
      // The medium code is cast through int to ushort; serial number writes accept only codes 3
      // and 4.
      ushort uiChannel = (ushort)(int)GetChanMedium( diChannel_ );
      if( uiChannel != 3 && uiChannel != 4 )
        throw new ArgumentOutOfRangeException( string.Format( ErrChanOutOfRange, uiChannel, "3, 4" ) );
      // convert to bcd
      int ii = diWriteId_.ItemValue;
      // The item value is encoded with Int32ToBcd8 before it is packed together with the channel
      // code.
      uint uiCodedSerial = Taldetec.Api.Data.Convertor.Int32ToBcd8( ii, false );
      //
      int nBlocked, nKey;
      // The blocked and key values from CalcAuthorization travel inside the struct with the coded
      // serial.
      CalcAuthorization( out nBlocked, out nKey );
      MbusSerialNumberStruct si = new MbusSerialNumberStruct( uiCodedSerial, uiChannel, nBlocked, nKey );
      //
      Condition answer = SndUdStruct( si, MbusItemBase.EMbusCommand.WrMBusSerialNumber, 10 );
      // Only a DefDataOk answer marks anything; any other answer is returned with the items left
      // untouched.
      if( answer == MbusCondition.DefDataOk )
      {
        diWriteId_.DevSavedSpecial = true;
        // If the channel holds a separate instance with the same Id, it is flagged too so both
        // copies agree; finding the same instance is skipped.
        DataItemHeatSerialNumberBase diWriteId2 = diChannel_.Find<DataItemHeatSerialNumberBase>( diWriteId_.Id, false );
        if( diWriteId2 != null && diWriteId2 != diWriteId_ )
          diWriteId2.DevSavedSpecial = true;
      }
      return answer;
    }
    //
    public Condition WriteMedium( DataItemsChannel diChannel_, DataItemHeatCom.DataItemHeatComMedium diWriteMedium_ )
    {
      if( diChannel_ == null )
        throw new ArgumentNullException( "diChannel_" );
      if( diWriteMedium_ == null )
        return MbusCondition.DefDataOk;
      // contests
      if( diChannel_.Channel != diWriteMedium_.ChannelNumber )
        throw new ArgumentException( string.Format( ErrChanDifferent, "diChannel_", diChannel_.Channel, "diWriteMedium_", diWriteMedium_.ChannelNumber ) );
      // Medium writes, like serial number writes, accept only codes 3 and 4.
      ushort uiChannel = (ushort)(int)GetChanMedium( diChannel_ );
      if( uiChannel != 3 && uiChannel != 4 )
        throw new ArgumentOutOfRangeException( string.Format( ErrChanOutOfRange, uiChannel, "3, 4" ) );
      //
      int nBlocked, nKey;
      CalcAuthorization( out nBlocked, out nKey );
      // The value is cast to byte below; in C#'s default unchecked context only its low 8 bits are
      // sent.
      int ai = diWriteMedium_.ItemValue;
      //
      MbusMediumStruct si = new MbusMediumStruct( (byte)ai, uiChannel, nBlocked, nKey );
      //
      Condition answer = SndUdStruct( si, MbusItemBase.EMbusCommand.WrMBusMedium, 10 );
      if( answer == MbusCondition.DefDataOk )
      {
        diWriteMedium_.DevSavedSpecial = true;
        DataItemHeatCom.DataItemHeatComMedium diWriteMedium2 = diChannel_.Find<DataItemHeatCom.DataItemHeatComMedium>( diWriteMedium_.Id, false );
        if( diWriteMedium2 != null && diWriteMedium2 != diWriteMedium_ )
          diWriteMedium2.DevSavedSpecial = true;
      }
      return answer;
    }
    //
    public Condition WriteMBusPrimAddr( DataItemsChannel diChannel_, DataItemHeatCom.DataItemMBusPrimAddrBase diWriteMBusPrimAddr_ )
    {
      if( diChannel_ == null )
        throw new ArgumentNullException( "diChannel_" );
      if( diWriteMBusPrimAddr_ == null )
        return MbusCondition.DefDataOk;
      // contests
      if( diChannel_.Channel != diWriteMBusPrimAddr_.ChannelNumber )
        throw new ArgumentException( string.Format( ErrChanDifferent, "diChannel_", diChannel_.Channel, "diWriteMBusPrimAddr_", diWriteMBusPrimAddr_.ChannelNumber ) );
      // Primary address writes accept the wider range of codes 1 to 4.
      ushort uiChannel = (ushort)(int)GetChanMedium( diChannel_ );
      if( uiChannel < 1 || uiChannel > 4 )
        throw new ArgumentOutOfRangeException( string.Format( ErrChanOutOfRange, uiChannel, "1 - 4" ) );
      int ai = diWriteMBusPrimAddr_.ItemValue;
      // Addresses 0 to 250 are accepted; anything outside throws before a telegram is sent.
      if( ai < 0 || ai > 250 )
        throw new ArgumentOutOfRangeException( "diWriteMBusPrimAddr_", ai, "MBusPrimAddr:[0-250]" );
      //
      MbusPrimAddrStruct si = new MbusPrimAddrStruct( (byte)ai, uiChannel );
      //
      Condition answer = SndUdStruct( si, MbusItemBase.EMbusCommand.WrMBusPrimAddr, 10 );
      if( answer == MbusCondition.DefDataOk )
      {
        diWriteMBusPrimAddr_.DevSavedSpecial = true;
        DataItemHeatCom.DataItemMBusPrimAddrBase diWriteMBusPrimAddr2 = diChannel_.Find<DataItemHeatCom.DataItemMBusPrimAddrBase>( diWriteMBusPrimAddr_.Id, false );
        if( diWriteMBusPrimAddr2 != null && diWriteMBusPrimAddr2 != diWriteMBusPrimAddr_ )
          diWriteMBusPrimAddr2.DevSavedSpecial = true;
      }
      return answer;
    }
    //
    public Condition WriteMeterReading( DataItemsChannel diChannel_, DataItemHeatCom.DataItemHeatMeterReadingBase diWriteMeasure_ )
    {
      if( diChannel_ == null )
        throw new ArgumentNullException( "diChannel_" );
      if( diWriteMeasure_ == null )
        return MbusCondition.DefDataOk;
      // contests
      if( diChannel_.Channel != diWriteMeasure_.ChannelNumber )
        throw new ArgumentException( string.Format( ErrChanDifferent, "diChannel_", diChannel_.Channel, "diWriteMeasure_", diWriteMeasure_.ChannelNumber ) );
      ushort uiChannel = (ushort)(int)GetChanMedium( diChannel_ );
      if( uiChannel != 3 && uiChannel != 4 )
        throw new ArgumentOutOfRangeException( string.Format( ErrChanOutOfRange, uiChannel, "3, 4" ) );
      //
      Condition answer = MbusCondition.DefDataOk;
      // A secondary selection of the channel must answer DefDataOk first; otherwise its answer is
      // returned and no reading is written.
      answer = SecondarySelection( diChannel_, true, 10 );
      if( answer != MbusCondition.DefDataOk )
        return answer;
      double dReading = diWriteMeasure_.ItemValue;
      // With the impulse unit HCW_M3_1000LITERS the reading is scaled by 1000, e.g. 12.3456
      // becomes 12345.6; without that item, or with another unit, it is sent unscaled.
      DataItemHeatCom.DataItemHeatImpUnit diImPulseSetting = diChannel_.Find<DataItemHeatCom.DataItemHeatImpUnit>( EDataItem.DI_IU_HEAT_COLD_WATER, false );
      if( diImPulseSetting != null && diImPulseSetting.ItemValue == (int)DataItemHeatCom.DataItemHeatImpUnit.SelectList.HCW_M3_1000LITERS )
        dReading *= 1000;
      // Convert.ToInt32 rounds to the nearest integer, halves to even (12345.6 gives 12346, 2.5
      // gives 2), and throws OverflowException outside the Int32 range.
      int nCodedMeth = Convert.ToInt32( dReading );
      //
      uint uiCodedMeasurement = Taldetec.Api.Data.Convertor.Int32ToBcd8( nCodedMeth, false );
      //
      int nBlocked, nKey;
      CalcAuthorization( out nBlocked, out nKey );
      MbusMeterReadingStruct si = new MbusMeterReadingStruct( uiCodedMeasurement, nBlocked, nKey );
      //
      answer = SndUdStruct( si, MbusItemBase.EMbusCommand.WrMeterReading, 10 );
      if( answer == MbusCondition.DefDataOk )
      {
        diWriteMeasure_.DevSavedSpecial = true;
        DataItemHeatCom.DataItemHeatMeterReadingBase diWriteMeasure2 = diChannel_.Find<DataItemHeatCom.DataItemHeatMeterReadingBase>( diWriteMeasure_.Id, false );
        if( diWriteMeasure2 != null && diWriteMeasure2 != diWriteMeasure_ )
          diWriteMeasure2.DevSavedSpecial = true;
      }
      return answer;
    }
    //
    private Taldetec.Plugins.Device.Data.DataItemsChannel.DataItemChannelBase.EChannelMedium GetChanMedium( DataItemsChannel diChannel_ )
    {
      Taldetec.Plugins.Device.Data.DataItemsChannel.DataItemChannelBase.EChannelMedium result = Taldetec.Plugins.Device.Data.DataItemsChannel.DataItemChannelBase.EChannelMedium.NONE;
      // Channels outside 0 to 3 return NONE without calling ToChannelMedium, so the callers' range
      // checks then judge NONE's numeric value.
      if( diChannel_.Channel < 0 || diChannel_.Channel > 3 )
        return result;
      result = DataItemHeatChannelBase.ToChannelMedium( diChannel_.Channel, diChannel_.Medium );
      //
      return result;
    }
  }
}
