/*
 * View for plugin type 6, inheriting all behaviour from ModuleView unchanged.
 */
namespace Taldetec.Api.Gui.Module.Design.PluginType6
{
    public class LoadView : Taldetec.Api.Gui.Module.Design.Devices.View.Pattern.ModuleView
    {
        public LoadView(System.Windows.Forms.Form mainForm_) : base(mainForm_)
        {
        }
    }
}
