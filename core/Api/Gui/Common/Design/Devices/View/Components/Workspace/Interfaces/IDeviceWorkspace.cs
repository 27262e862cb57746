using Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Components.Display.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Container.SimplePanelContainer.EditorContainer.Interfaces;

namespace Taldetec.Api.Gui.Common.Design.Devices.View.Components.Workspace.Interfaces
{
    /// <summary>
    /// The Devices workspace shows some information and provides device specific actions that can be
    /// triggered by the user. For each Device Type has its own Workspace.
    /// </summary>
    public interface IDeviceWorkspace : ISimpleWorkspace
    {
        /// <summary>
        /// Container showing edit-boxes for viewing and configuring device properties
        /// </summary>
        IEditorContainer EditorPanel { get; }

        /// <summary>
        /// EditorPage including Statistic Values.
        /// </summary>
        IEditorPageStatisticalValues StatisticalValues { get; }
        /// <summary>
        /// EditorPage including Radio Settings.
        /// </summary>
        IEditorPageRadioSettings RadioSettings { get; }
        /// <summary>
        /// EditorPage including Parameter for transfer to the device.
        /// </summary>
        IEditorPageParameterSettings ParameterSettings { get; }
        /// <summary>
        /// EditorPage including MultiParameter for transfer to the device.
        /// </summary>
        IEditorPageMultiParameterSettings MultiParameterSettings { get; }

        /// <summary>
        /// Display that shows selected Device and its Status.
        /// </summary>
        IStatusDisplay Display { get; }
    }
}
