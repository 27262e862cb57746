/*
 * Adds a navigation button label to the device information summary labels inherited from
 * DataDeviceInformationSummaryProviderNode. The base constructor runs first, then this one creates
 * the button node once, and the Button property returns that same node on every read.
 */
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary.Interfaces;
using Taldetec.Api.Gui.Localization.Provider.Navigation.Nodes;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary
{
    public sealed class SummaryEditorPageDeviceInformationProviderNode : DataDeviceInformationSummaryProviderNode, ISummaryEditorPageDeviceInformationProviderNode
    {
        private NavigationDeviceInformationProviderNode _button;

        BaseLib.Properties.IPropertyText ISummaryEditorPageDeviceInformationProviderNode.Button { get { return _button; } }

        public SummaryEditorPageDeviceInformationProviderNode()
        {
            InitInstance();
        }

        private void InitInstance()
        {
            // List nodes

            _button = new NavigationDeviceInformationProviderNode();
        }
    }
}
