/*
 * Concrete model and view for this plugin type. Both only pass their arguments to ModelWater and
 * WaterView; WaterView's constructor is protected, so it needs a subclass like LoadView.
 */
using Taldetec.Api.Gui.Common.Design.Devices.Model.Pattern;
using Taldetec.Api.Gui.Water.Design.Devices.View.Pattern;

namespace Taldetec.Api.Gui.Water.Design.PluginType7
{
    public class LoadModel : ModelWater
    {
        public LoadModel(Plugins.DeviceComponent component_)
            : base(component_)
        {  
        }
    }

    public class LoadView : WaterView
    {
        public LoadView(System.Windows.Forms.Form mainForm_)
            : base(mainForm_)
        {
        }
    }
}
