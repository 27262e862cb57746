/*
 * Localization node for the module's device information summary. It exposes a device name text
 * node only through an explicitly implemented interface property.
 */
namespace Taldetec.Api.Gui.Module.Design.Localization.Provider.DeviceData.Summary
{
    public class ModuleDataDeviceInformationSummaryProviderNode : Taldetec.Api.Gui.Module.Design.Localization.Provider.DeviceData.Summary.Interfaces.IModuleDataDeviceInformationSummaryProviderNode
    {
        private Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Information.DeviceNameProviderNode _deviceName;

        Taldetec.Api.Gui.Localization.BaseLib.Properties.IPropertyText Taldetec.Api.Gui.Module.Design.Localization.Provider.DeviceData.Summary.Interfaces.IModuleDataDeviceInformationSummaryProviderNode.DeviceName
        {
            get
            {
                return _deviceName;
            }
        }

        /// <summary>
        /// Protected, so only subclasses create it. The device name node is built here, before any
        /// subclass constructor body runs.
        /// </summary>
        protected ModuleDataDeviceInformationSummaryProviderNode()
        {
            InitInstance();
        }

        private void InitInstance()
        {
            _deviceName = new Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Information.DeviceNameProviderNode();
        }
    }
}
