/*
 * Model for this device plugin type, passing its component straight to ModelCaloric.
 */
using Taldetec.Api.Gui.Common.Design.Devices.Model.Pattern;
using Taldetec.Api.Plugins;

namespace Taldetec.Api.Gui.Caloric.Design.PluginType4
{
    public class LoadModel : ModelCaloric
    {
        public LoadModel(DeviceComponent component_)
            : base(component_)
        { }
    }
}
