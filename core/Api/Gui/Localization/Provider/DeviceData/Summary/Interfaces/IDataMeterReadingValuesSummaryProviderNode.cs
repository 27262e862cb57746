/*
 * Groups IPropertyText labels for the current and cut-off meter readings and their dates. It is
 * the base of the meter readings editor page node.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;


namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary.Interfaces
{
    public interface IDataMeterReadingValuesSummaryProviderNode
    {
        IPropertyText LastCutOffValue { get; }
        IPropertyText CurrentMeterReadingValue { get; }
        IPropertyText CutOffDate { get; }
        IPropertyText LastCutOffDate { get; }
    }
}
