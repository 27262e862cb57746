using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Devices.Container.Interfaces;

namespace Taldetec.Presentation.Devices.heat.EditorPages.Interfaces
{
    /// <summary>
    /// The <see langword="interface"/> of the editor page for device information.
    /// </summary>
    public interface IEditorPageDeviceInformation
        // Base Interface
        : IBaseEditorPage
    {
        /// <summary>
        /// Gets the label control for the current return temperature.
        /// </summary>
        ICommonLabelEditor CurrentReturnTemperature { get; }

        /// <summary>
        /// Gets the label control for the current flow temperature.
        /// </summary>
        ICommonLabelEditor CurrentFlowTemperature { get; }

        /// <summary>
        /// Gets the label control for the current temperature difference.
        /// </summary>
        ICommonLabelEditor CurrentTemperatureDifference { get; }

        /// <summary>
        /// Gets the label control for the current energy flow.
        /// </summary>
        ICommonLabelEditor CurrentEnergyFlow { get; }

        /// <summary>
        /// Gets the label control for the actual flow.
        /// </summary>
        ICommonLabelEditor CurrentFlow { get; }

        /// <summary>
        /// Gets the label control for the total flow.
        /// </summary>
        ICommonLabelEditor TotalFlow { get; }

        /// <summary>
        /// Gets the label control for the device name.
        /// </summary>
        ICommonLabelEditor DeviceName { get; }
    }
}
