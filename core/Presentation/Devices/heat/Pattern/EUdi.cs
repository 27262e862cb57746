using Taldetec.Api.Data.DataItems;

namespace Taldetec.Presentation.Devices.heat.Pattern
{
    /// <summary>
    /// Data items of the heat meter by group, as the heat data points name them; the values are
    /// those of EDataItem that the heat plugin fills.
    /// </summary>
    internal enum EUdiDefD
    {
        // The heat carrier is an item of the device itself, without a container.
        HeatWater = EDataItem.None,
    }

    internal enum EUdiF
    {
        HeatCarrier = EDataItem.HeatTransferMedium,
    }

    internal enum EUdiEm
    {
        CurrentConsumption = EDataItem.ConsumptionValueActual,
    }

    internal enum EUdiDh
    {
        CutOffDate = EDataItem.ActualCutoffDate,
    }

    internal enum EUdiD
    {
        FlowMaximum = EDataItem.MaxFlow,
        FlowMaximumDate = EDataItem.MaxFlowDate,
        FlowDurationExceedance = EDataItem.MaxFlowCounter,
    }

    internal enum EUdiHwh
    {
        ForwardMaxTemperature = EDataItem.TemperatureInletMax,
        ForwardMaxTemperatureDate = EDataItem.TemperatureInletMaxDate,
        ForwardDurationExceedance = EDataItem.TemperatureInletMaxCounter,
    }
}
