/*
 * Inherits all caloric summary texts and adds three more: one for a button and titles for the
 * maximum and minimum temperature sections.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;

namespace Taldetec.Api.Gui.Caloric.Design.Localization.Provider.DeviceData.Summary.Interfaces
{
    public interface ICaloricSummaryEditorPageMeterReadingValuesProviderNode : ICaloricDataMeterReadingValuesSummaryProviderNode
    {
        IPropertyText Button                             { get; }
        IPropertyText MaxTemperatureTitle                { get; }
        IPropertyText MinTemperatureTitle                { get; }
    }
}
