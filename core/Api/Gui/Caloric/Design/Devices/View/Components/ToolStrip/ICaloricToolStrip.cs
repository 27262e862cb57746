/*
 * Extends the shared device view tool strip contract with one more button, so a caloric device
 * view exposes an extra tool strip button.
 */
using Taldetec.Api.Gui.Design.Base.View.Controls.ToolStripButtonBase.Interfaces;

namespace Taldetec.Api.Gui.Caloric.Design.Devices.View.Components.ToolStrip
{
    public interface ICaloricToolStrip : Gui.Common.Design.Devices.View.Components.ToolStrips.IDeviceViewToolStrip
    {
        IToolStripButtonBase ButtonMultiConfiguring { get; }
    }
}
