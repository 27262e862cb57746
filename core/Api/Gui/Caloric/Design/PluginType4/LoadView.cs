/*
 * View for this device plugin type, using CaloricView unchanged for the given main form.
 */
using System.Windows.Forms;
using Taldetec.Api.Gui.Caloric.Design.Devices.View.Pattern;

namespace Taldetec.Api.Gui.Caloric.Design.PluginType4
{
    public class LoadView : CaloricView
    {
        public LoadView(Form mainForm_)
            : base(mainForm_)
        { }
    }
}
