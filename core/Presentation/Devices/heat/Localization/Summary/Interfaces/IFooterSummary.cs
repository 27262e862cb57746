using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Summary.Interfaces
{
    /// <summary>
    /// The <see langword="interface"/> for footer localization of the heat editor.
    /// </summary>
    internal interface IFooterSummary
    {
        /// <summary>
        /// Gets the localization of the read device item of the menu strip.
        /// </summary>
        ILocalizationText ReadDevice { get; }

        /// <summary>
        /// Gets the localization of the parament device item of the menu strip.
        /// </summary>
        ILocalizationText ParamDevice { get; }

        /// <summary>
        /// Gets the localization of the close view item of the menu strip.
        /// </summary>
        ILocalizationText CloseView { get; }
    }
}
