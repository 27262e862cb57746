/*
 * Bundles the two statistic-value labels behind IDataStatisticValuesSummaryProviderNode: the
 * constructor creates one node of each kind, and the interface properties hand back those same
 * instances on every read. Derived classes find both fields filled before their own constructor
 * body runs.
 */
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Statistic_Values;
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary.Interfaces;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary
{
    public class DataStatisticValuesSummaryProviderNode : IDataStatisticValuesSummaryProviderNode
    {
        /// <summary>
        /// Typed as IPropertyText rather than the concrete node classes, so either can be swapped
        /// for any other implementation.
        /// </summary>
        private BaseLib.Properties.IPropertyText _dateOfLastMonthEnd, _statisticValueMonth;

        BaseLib.Properties.IPropertyText IDataStatisticValuesSummaryProviderNode.DateOfLastMonthEnd { get { return _dateOfLastMonthEnd; } }
        BaseLib.Properties.IPropertyText IDataStatisticValuesSummaryProviderNode.StatisticValueMonth { get { return _statisticValueMonth; } }

        public DataStatisticValuesSummaryProviderNode()
        {
            InitInstance();
        }

        private void InitInstance()
        {
            // List nodes

            _dateOfLastMonthEnd = new DateOfLastMonthEndProviderNode();
            _statisticValueMonth = new StatisticValueMonthProviderNode();
        }
    }
}
