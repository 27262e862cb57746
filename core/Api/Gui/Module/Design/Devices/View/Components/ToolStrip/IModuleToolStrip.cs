/*
 * Extends the device view tool strip contract with one extra button, exposed as
 * ButtonMultiConfiguring.
 */
using Taldetec.Api.Gui.Common.Design.Devices.View.Components.ToolStrips;
using Taldetec.Api.Gui.Design.Base.View.Controls.ToolStripButtonBase.Interfaces;

namespace Taldetec.Api.Gui.Module.Design.Devices.View.Components.ToolStrip
{
    public interface IModuleToolStrip : IDeviceViewToolStrip
    {
        IToolStripButtonBase ButtonMultiConfiguring { get; }
    }
}
