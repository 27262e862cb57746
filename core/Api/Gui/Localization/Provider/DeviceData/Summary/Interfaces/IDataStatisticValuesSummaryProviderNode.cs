/*
 * Groups two IPropertyText labels: the date of the last month end and the monthly statistic value.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;


namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary.Interfaces
{
    public interface IDataStatisticValuesSummaryProviderNode
    {
        IPropertyText DateOfLastMonthEnd { get; }
        IPropertyText StatisticValueMonth { get; }
    }
}
