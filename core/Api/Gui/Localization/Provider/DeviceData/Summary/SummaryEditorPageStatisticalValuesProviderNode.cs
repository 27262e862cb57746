/*
 * Extends DataStatisticValuesSummaryProviderNode with a navigation button label. Construction runs
 * the base constructor, which creates the last-month-end and monthly-value nodes, then this
 * class's InitInstance creates the button. Both InitInstance methods are private, so each runs
 * only from its own class's constructor.
 */
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary.Interfaces;
using Taldetec.Api.Gui.Localization.Provider.Navigation.Nodes;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary
{
    public sealed class SummaryEditorPageStatisticalValuesProviderNode : DataStatisticValuesSummaryProviderNode, ISummaryEditorPageStatisticalValuesProviderNode
    {
        private NavigationStatisticValuesProviderNode _button;

        BaseLib.Properties.IPropertyText ISummaryEditorPageStatisticalValuesProviderNode.Button { get { return _button; } }

        public SummaryEditorPageStatisticalValuesProviderNode()
        {
            InitInstance();
        }

        private void InitInstance()
        {
            // List nodes

            _button = new NavigationStatisticValuesProviderNode();
        }
    }
}
