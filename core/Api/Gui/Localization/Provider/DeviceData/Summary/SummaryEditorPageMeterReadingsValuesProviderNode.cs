/*
 * Extends the meter-reading summary labels from DataMeterReadingValuesSummaryProviderNode with a
 * navigation button and with reverse-value, flow and leakage labels. The base constructor runs
 * first; InitInstance then creates one node per field, and each explicit interface property
 * returns its field as IPropertyText.
 */
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary.Interfaces;
using Taldetec.Api.Gui.Localization.Provider.Navigation.Nodes;
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Consumtion_Values;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary
{
    public sealed class SummaryEditorPageMeterReadingsValuesProviderNode : DataMeterReadingValuesSummaryProviderNode, ISummaryEditorPageMeterReadingsValuesProviderNode
    {
        /// <summary>
        /// Each field below is typed as its concrete node class, so every one of those classes must
        /// implement IPropertyText for its matching property to compile.
        /// </summary>
        private NavigationMeterReadingsValuesProviderNode _button;
        private CurrentConsumptionReverseValueProviderNode _currentMeterReadingReverseValue;
        private FlowGroupTitleNode _flowGroupTitle;
        private FlowMaximumNode _flowMaximum;
        private FlowMaximumDateNode _flowMaximumDate;
        private FlowDurationExceedanceNode _flowDurationExceedance;
        /// <summary>
        /// The leakage fields mirror the flow fields: a group title node followed by its detail
        /// label nodes.
        /// </summary>
        private LeakageGroupTitleNode _leakageGroupTitle;
        private LeakageDateNode _leakageDate;
        private LeakageDurationNode _leakageDuration;

        /// <summary>
        /// Each property returns the stored instance rather than a new node, so repeated reads give
        /// the same object.
        /// </summary>
        BaseLib.Properties.IPropertyText ISummaryEditorPageMeterReadingsValuesProviderNode.Button { get { return _button; } }
        BaseLib.Properties.IPropertyText ISummaryEditorPageMeterReadingsValuesProviderNode.CurrentMeterReadingReverseValue { get { return _currentMeterReadingReverseValue; } }
        BaseLib.Properties.IPropertyText ISummaryEditorPageMeterReadingsValuesProviderNode.FlowGroupTitle { get { return _flowGroupTitle; } }
        BaseLib.Properties.IPropertyText ISummaryEditorPageMeterReadingsValuesProviderNode.FlowMaximum { get { return _flowMaximum; } }
        BaseLib.Properties.IPropertyText ISummaryEditorPageMeterReadingsValuesProviderNode.FlowMaximumDate { get { return _flowMaximumDate; } }
        BaseLib.Properties.IPropertyText ISummaryEditorPageMeterReadingsValuesProviderNode.FlowDurationExceedance { get { return _flowDurationExceedance; } }
        BaseLib.Properties.IPropertyText ISummaryEditorPageMeterReadingsValuesProviderNode.LeakageGroupTitle { get { return _leakageGroupTitle; } }
        BaseLib.Properties.IPropertyText ISummaryEditorPageMeterReadingsValuesProviderNode.LeakageDate { get { return _leakageDate; } }
        BaseLib.Properties.IPropertyText ISummaryEditorPageMeterReadingsValuesProviderNode.LeakageDuration { get { return _leakageDuration; } }

        public SummaryEditorPageMeterReadingsValuesProviderNode()
        {
            InitInstance();
        }

        /// <summary>
        /// Runs once per instance from the constructor; a new field must also be created here, or
        /// its property returns null.
        /// </summary>
        private void InitInstance()
        {
            // List nodes

            _button = new NavigationMeterReadingsValuesProviderNode();
            // Every field is assigned in this method, so no property returns null once
            // construction has finished.
            _currentMeterReadingReverseValue = new CurrentConsumptionReverseValueProviderNode();
            _flowGroupTitle = new FlowGroupTitleNode();
            _flowMaximum = new FlowMaximumNode();
            _flowMaximumDate = new FlowMaximumDateNode();
            _flowDurationExceedance = new FlowDurationExceedanceNode();
            _leakageGroupTitle = new LeakageGroupTitleNode();
            _leakageDate = new LeakageDateNode();
            _leakageDuration = new LeakageDurationNode();
        }
    }
}
