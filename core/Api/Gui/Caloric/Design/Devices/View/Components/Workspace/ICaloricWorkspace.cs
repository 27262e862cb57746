/*
 * Describes the caloric device workspace as the base device workspace plus three read-only editor
 * pages that callers reach directly.
 */
using Taldetec.Api.Gui.Caloric.Design.Common.View.Components.EditorPages.Interfaces;
using Taldetec.Api.Gui.Common.Design.Base.View.Properties;
using Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages.Interfaces;
using Taldetec.Api.Gui.Common.Design.Devices.View.Components.Workspace.Interfaces;

namespace Taldetec.Api.Gui.Caloric.Design.Devices.View.Components.Workspace
{
    public interface ICaloricWorkspace : IDeviceWorkspace
    {
        ICaloricEditorPageGeneral            General            { get; }
        ICaloricEditorPageMeterReadings      MeterReadings      { get; }
        /// <summary>
        /// This page uses the common device information interface, while the two pages above use
        /// caloric-specific interfaces.
        /// </summary>
        IEditorPageDeviceInformation         DeviceInformation  { get; }
    }
}
