using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Devices.Container.Interfaces;

namespace Taldetec.Presentation.Devices.heat.EditorPages.Interfaces
{
    /// <summary>
    /// Interface of the general page.
    /// </summary>
    public interface IHeatEditorPageGeneral
        // Base Interface
        : IBaseEditorPage
    {
        /// <summary>
        /// Gets the label control for the serial number.
        /// </summary>
        ICommonLabelEditor SerialNumber { get; }

        /// <summary>
        /// Gets the label control for the installation location.
        /// </summary>
        ICommonLabelEditor InstallationLocation { get; }

        /// <summary>
        /// Gets the label control for the location.
        /// </summary>
        ICommonLabelEditor Location { get; }

        /// <summary>
        /// Gets the label control for the software version.
        /// </summary>
        ICommonLabelEditor SoftwareVersion { get; }

        /// <summary>
        /// Gets the label control for the start date.
        /// </summary>
        ICommonLabelEditor StartDate { get; }

        /// <summary>
        /// Gets the label control for the battery rest lifetime.
        /// </summary>
        ICommonLabelEditor BatteryRestLifeTime { get; }

        /// <summary>
        /// Gets the label control for the article number.
        /// </summary>
        ICommonLabelEditor ArticleNumber { get; }

        /// <summary>
        /// Gets the label control for the heat carrier.
        /// </summary>
        ICommonLabelEditor HeatCarrier { get; }

        /// <summary>
        /// Gets the label control for the device date.
        /// </summary>
        ICommonLabelEditor DeviceDate { get; }

        /// <summary>
        /// Gets the label control for the error date.
        /// </summary>
        ICommonLabelEditor ErrorDate { get; }

        /// <summary>
        /// Gets the label control for the error code.
        /// </summary>
        ICommonLabelEditor ErrorCode { get; }

        /// <summary>
        /// Gets the title control for the chanel data.
        /// </summary>
        ICommonTitleEditor ChanDataTitle { get; }

        /// <summary>
        /// Gets the label control for the chanel serial number.
        /// </summary>
        ICommonLabelEditor ChanSerialNumber { get; }

        /// <summary>
        /// Gets the label control for the medium.
        /// </summary>
        ICommonLabelEditor Medium { get; }

        /// <summary>
        /// Gets the label control for the pulse value.
        /// </summary>
        ICommonLabelEditor PulseValue { get; }

        /// <summary>
        /// Gets the label control for the M-Bus-Primary address.
        /// </summary>
        ICommonLabelEditor MBusPrimAddr { get; }

        /// <summary>
        /// Gets the label control for the M-Bus-Secondary address.
        /// </summary>
        ICommonLabelEditor MBusSecAddr { get; }

        /// <summary>
        /// Gets the label control for the pulse input.
        /// </summary>
        ICommonLabelEditor PulseInput { get; }

        /// <summary>
        /// Gets the label control for the pulse input filter.
        /// </summary>
        ICommonLabelEditor PulseInputFilter { get; }
    }
}
