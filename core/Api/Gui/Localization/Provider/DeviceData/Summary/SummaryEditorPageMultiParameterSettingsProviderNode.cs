/*
 * Adds a navigation button label to the multi-parameter settings summary labels inherited from
 * DataMultiParameterSettingsSummaryProviderNode. The base constructor runs first, then
 * InitInstance creates the button node once, and the explicit Button property returns it as
 * IPropertyText.
 */
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary.Interfaces;
using Taldetec.Api.Gui.Localization.Provider.Navigation.Nodes;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary
{
    public sealed class SummaryEditorPageMultiParameterSettingsProviderNode : DataMultiParameterSettingsSummaryProviderNode, ISummaryEditorPageMultiParameterSettingsProviderNode
    {
        /// <summary>
        /// Null until InitInstance runs in the constructor.
        /// </summary>
        private NavigationMultiParameterSettingsProviderNode _button;

        BaseLib.Properties.IPropertyText ISummaryEditorPageMultiParameterSettingsProviderNode.Button { get { return _button; } }

        public SummaryEditorPageMultiParameterSettingsProviderNode()
        {
            InitInstance();
        }

        private void InitInstance()
        {
            // List nodes

            _button = new NavigationMultiParameterSettingsProviderNode();
        }
    }
}
