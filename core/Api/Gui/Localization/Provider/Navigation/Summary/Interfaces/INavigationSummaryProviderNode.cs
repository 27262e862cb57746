/*
 * Groups the IPropertyText captions of the navigation entries. These cover General, the device
 * data pages from device information to support values, Communication, and single and multi
 * parameter settings.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;

namespace Taldetec.Api.Gui.Localization.Provider.Navigation.Summary.Interfaces
{ 
    public interface INavigationSummaryProviderNode
    {
        IPropertyText General { get; }

        IPropertyText DeviceInformation { get; }
        IPropertyText MeterReadingsValues { get; }
        IPropertyText StatisticValues { get; }
        IPropertyText RadioSettings { get; }
        IPropertyText RadiatorValues { get; }
        IPropertyText SupportValues { get; }

        IPropertyText Communication { get; }

        IPropertyText ParameterSettings { get; }
        IPropertyText MultiParameterSettings { get; }
    }
}
