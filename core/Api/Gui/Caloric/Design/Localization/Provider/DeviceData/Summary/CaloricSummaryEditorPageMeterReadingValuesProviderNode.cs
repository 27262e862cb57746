/*
 * Extends the caloric meter-reading summary node with three more texts for the summary editor
 * page: a navigation button label and the maximum and minimum temperature titles. It inherits
 * every summary field node from its base class.
 */
using Taldetec.Api.Gui.Caloric.Design.Localization.Provider.DeviceData.Summary.Interfaces;
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Consumtion_Values;
using Taldetec.Api.Gui.Localization.Provider.Navigation.Nodes;

namespace Taldetec.Api.Gui.Caloric.Design.Localization.Provider.DeviceData.Summary
{
    public sealed class CaloricSummaryEditorPageMeterReadingValuesProviderNode : CaloricDataMeterReadingValuesSummaryProviderNode, ICaloricSummaryEditorPageMeterReadingValuesProviderNode
    {
        private NavigationMeterReadingsValuesProviderNode _button;
        /// <summary>
        /// The two title fields are typed as IPropertyText, while _button keeps its concrete node
        /// type.
        /// </summary>
        private IPropertyText _maxTemperatureTitle;
        private IPropertyText _minTemperatureTitle;

        IPropertyText ICaloricSummaryEditorPageMeterReadingValuesProviderNode.Button { get { return _button; } }
        IPropertyText ICaloricSummaryEditorPageMeterReadingValuesProviderNode.MaxTemperatureTitle { get { return _maxTemperatureTitle; } }
        IPropertyText ICaloricSummaryEditorPageMeterReadingValuesProviderNode.MinTemperatureTitle { get { return _minTemperatureTitle; } }

        /// <summary>
        /// base() builds every inherited summary node first, and only then does this class add its
        /// three texts.
        /// </summary>
        public CaloricSummaryEditorPageMeterReadingValuesProviderNode()
            : base()
        {
            InitInstance();
        }

        /// <summary>
        /// This is a private method of its own and does not override the base class's private
        /// InitInstance of the same name, so both methods run, the base one first.
        /// </summary>
        private void InitInstance()
        {
            _button = new NavigationMeterReadingsValuesProviderNode();
            _maxTemperatureTitle = new MaxTemperatureTitleProviderNode();
            _minTemperatureTitle = new MinTemperatureTitleProviderNode();
        }
    }
}
