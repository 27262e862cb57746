using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Summary
{
    /// <summary>
    /// The <see langword="interface"/> for device information localization of the editor "device information".
    /// </summary>
    internal interface IEditorPageDeviceInformationSummary
    {
        #region Public Propertie(s)

        /// <summary>
        /// Gets the localization of current return temperature.
        /// </summary>
        ILocalizationText CurrentReturnTemperature { get; }

        /// <summary>
        /// Gets the localization of current flow temperature.
        /// </summary>
        ILocalizationText CurrentFlowTemperature { get; }

        /// <summary>
        /// Gets the localization of current temperature difference.
        /// </summary>
        ILocalizationText CurrentTemperatureDifference { get; }

        /// <summary>
        /// Gets the localization of current energy flow.
        /// </summary>
        ILocalizationText CurrentEnergyFlow { get; }

        /// <summary>
        /// Gets the localization of current flow.
        /// </summary>
        IPropertyText CurrentFlow { get; }

        /// <summary>
        /// Gets the localization of total flow.
        /// </summary>
        IPropertyText TotalFlow { get; }

        /// <summary>
        /// Gets the localization of device name.
        /// </summary>
        ILocalizationText DeviceName { get; }
        #endregion Public Propertie(s)
    }
}
