/*
 * Extends the device information summary node with the text for the page's navigation button,
 * exposed as Button only through the explicit interface. The base constructor creates the device
 * name node first, then this constructor adds the button node.
 */
namespace Taldetec.Api.Gui.Module.Design.Localization.Provider.DeviceData.Summary
{
    public sealed class ModuleSummaryEditorPageDeviceInformationProviderNode : ModuleDataDeviceInformationSummaryProviderNode, Taldetec.Api.Gui.Module.Design.Localization.Provider.DeviceData.Summary.Interfaces.IModuleSummaryEditorPageDeviceInformationProviderNode, Taldetec.Api.Gui.Module.Design.Localization.Provider.DeviceData.Summary.Interfaces.IModuleDataDeviceInformationSummaryProviderNode
    {
        private Taldetec.Api.Gui.Localization.Provider.Navigation.Nodes.NavigationDeviceInformationProviderNode _button;

        Taldetec.Api.Gui.Localization.BaseLib.Properties.IPropertyText Taldetec.Api.Gui.Module.Design.Localization.Provider.DeviceData.Summary.Interfaces.IModuleSummaryEditorPageDeviceInformationProviderNode.Button
        {
            get
            {
                return _button;
            }
        }

        public ModuleSummaryEditorPageDeviceInformationProviderNode()
        {
            InitInstance();
        }

        /// <summary>
        /// Each class declares its own private InitInstance and each constructor calls its own, so
        /// neither replaces the other.
        /// </summary>
        private void InitInstance()
        {
            _button = new Taldetec.Api.Gui.Localization.Provider.Navigation.Nodes.NavigationDeviceInformationProviderNode();
        }
    }
}
