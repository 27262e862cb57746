/*
 * Extends the meter reading labels with a Button label, a reverse reading value and two titled
 * groups. The flow group holds the maximum, its date and duration exceedance, and the leakage
 * group holds its date and duration.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;


namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary.Interfaces
{
    public interface ISummaryEditorPageMeterReadingsValuesProviderNode : IDataMeterReadingValuesSummaryProviderNode
    {
        IPropertyText Button { get; }
        IPropertyText CurrentMeterReadingReverseValue { get; }
        IPropertyText FlowGroupTitle { get; }
        IPropertyText FlowMaximum { get; }
        IPropertyText FlowMaximumDate { get; }
        IPropertyText FlowDurationExceedance { get; }

        IPropertyText LeakageGroupTitle { get; }
        IPropertyText LeakageDate { get; }
        IPropertyText LeakageDuration { get; }

    }
}
