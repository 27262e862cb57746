/*
 * Holds only the navigation button label for the parameter settings summary; unlike the other
 * SummaryEditorPage classes here it has no base summary class, so Button is its only property.
 */
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary.Interfaces;
using Taldetec.Api.Gui.Localization.Provider.Navigation.Nodes;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary
{
    public sealed class SummaryEditorPageParameterSettingsProviderNode : ISummaryEditorPageParameterSettingsProviderNode
    {
        private NavigationParameterSettingsProviderNode _button;

        BaseLib.Properties.IPropertyText ISummaryEditorPageParameterSettingsProviderNode.Button { get { return _button; } }

        public SummaryEditorPageParameterSettingsProviderNode()
        {
            // Creates the button node once; every read of Button returns that same instance.
            InitInstance();
        }

        private void InitInstance()
        {
            // List nodes

            _button = new NavigationParameterSettingsProviderNode();
        }
    }
}
