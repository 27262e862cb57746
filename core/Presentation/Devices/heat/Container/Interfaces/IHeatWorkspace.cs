using Taldetec.Presentation.Devices.Container.Interfaces;
using Taldetec.Presentation.Devices.heat.EditorPages.Interfaces;
using Taldetec.Presentation.Devices.heat.Pattern.View.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Container.Interfaces
{
    /// <summary>
    /// The <see langword="interface"/> of the heat workspace.
    /// </summary>
    public interface IHeatWorkspace
        // Base interface
        : IDeviceWorkspace
    {
        /// <summary>
        /// Gets the view, which contains the <see cref="IHeatWorkspace"/>.
        /// </summary>
        IHeatView View { get; }

        /// <summary>
        /// Gets the page for general informations of the heat.
        /// </summary>
        IHeatEditorPageGeneral General { get; }

        /// <summary>
        /// Gets the page for device information of the heat.
        /// </summary>
        IEditorPageDeviceInformation DeviceInformation { get; }

        /// <summary>
        /// Gets the page for meter readings
        /// </summary>
        IEditorPageMeterReadings MeterReadings { get; }

        /// <summary>
        /// Gets the page for statistical values.
        /// </summary>
        IEditorPageStatisticalValues StatisticalValues { get; }

        /// <summary>
        /// Gets the page for device parameter settings.
        /// </summary>
        IEditorPageParameterSettings ParameterSettings { get; }
    }
}
