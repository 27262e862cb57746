/*
 * Describes the caloric device view as the base view contract plus four read-only components.
 * Callers reach the workspace, menu strip, tool strip and footer through their caloric interfaces
 * without casting from the base types.
 */
using Taldetec.Api.Gui.Caloric.Design.Devices.View.Components.Footer;
using Taldetec.Api.Gui.Caloric.Design.Devices.View.Components.MenuStrip;
using Taldetec.Api.Gui.Caloric.Design.Devices.View.Components.ToolStrip;
using Taldetec.Api.Gui.Caloric.Design.Devices.View.Components.Workspace;
using Taldetec.Api.Gui.Common.Design.Devices.View.Pattern.Interfaces;

namespace Taldetec.Api.Gui.Caloric.Design.Devices.View.Pattern
{
    public interface ICaloricView : IView
    {
        ICaloricWorkspace            CaloricWorkspace            { get; }
        ICaloricMenuStrip            CaloricMenuStrip            { get; }
        ICaloricToolStrip            CaloricToolStrip            { get; }
        ICaloricFooter               CaloricFooter               { get; }
    }
}
