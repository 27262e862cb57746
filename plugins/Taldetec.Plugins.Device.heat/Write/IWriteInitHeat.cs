/*
 * Declares the write contracts for heat devices: one step that writes default configuration
 * through a heat write convertor, and M-Bus writes for single channel values.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Threading;
using Taldetec.Plugins.Device.Write;
using Taldetec.Plugins.Device.heat.Data;
using Taldetec.Plugins.Device.heat.Data.DataItemHeatCom;
using Taldetec.Plugins.Device.heat.WriteConvertors;

namespace Taldetec.Plugins.Device.heat.Write
{
  public interface IWriteInitHeat
  {
    /// <summary>
    /// Write default data for device config and others.
    /// </summary>
    /// <param name="dataConvertor_">Convertor to write data with </param>
    bool InitializeWrite(DataConvertorHeatWriteBase dataConvertor_, ref Condition answer_);
  }

  /// <summary>
  /// Each write takes the channel and the item holding the new value, and reports its outcome as a
  /// Condition.
  /// </summary>
  public interface IWriteMBusHeat : IWriteMBus
  {
    Condition WriteSerialNumber(DataItemsChannel diChannel_, DataItemHeatSerialNumberBase diWriteId_);
    Condition WriteMedium(DataItemsChannel diChannel_, DataItemHeatComMedium diWriteMedium_);
    Condition WriteMBusPrimAddr(DataItemsChannel diChannel_, DataItemMBusPrimAddrBase diWriteMBusPrimAddr_);
    Condition WriteMeterReading(DataItemsChannel diChannel_, DataItemHeatMeterReadingBase diWriteMeasure_);
  }
}
