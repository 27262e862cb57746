/*
 * Adds a Button label to the two inherited statistic value labels.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;


namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary.Interfaces
{
    public interface ISummaryEditorPageStatisticalValuesProviderNode : IDataStatisticValuesSummaryProviderNode
    {
        IPropertyText Button { get; }
    }
}
