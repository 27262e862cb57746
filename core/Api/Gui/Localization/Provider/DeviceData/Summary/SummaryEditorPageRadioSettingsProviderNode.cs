/*
 * Adds a navigation button label to the radio settings summary labels inherited from
 * DataRadioSettingsSummaryProviderNode. The base constructor runs first, then InitInstance creates
 * the button node, which the explicit Button property returns unchanged on every read.
 */
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary.Interfaces;
using Taldetec.Api.Gui.Localization.Provider.Navigation.Nodes;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary
{
    public sealed class SummaryEditorPageRadioSettingsProviderNode : DataRadioSettingsSummaryProviderNode, ISummaryEditorPageRadioSettingsProviderNode
    {
        private NavigationRadioSettingsProviderNode _button;

        BaseLib.Properties.IPropertyText ISummaryEditorPageRadioSettingsProviderNode.Button { get { return _button; } }

        public SummaryEditorPageRadioSettingsProviderNode()
        {
            InitInstance();
        }

        private void InitInstance()
        {
            // List nodes

            _button = new NavigationRadioSettingsProviderNode();
        }
    }
}
