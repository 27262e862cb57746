/*
 * Module data model for plugin type 6, passing the component to ModelModule unchanged.
 */
namespace Taldetec.Api.Gui.Module.Design.PluginType6
{
    public class LoadModel : Taldetec.Api.Gui.Common.Design.Devices.Model.Pattern.ModelModule
    {
        public LoadModel(Taldetec.Api.Plugins.DeviceComponent component_) : base(component_)
        {
        }
    }
}
