using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Summary.Interfaces
{
    /// <summary>
    /// The <see langword="interface"/> for menu strip localization of the heat editor.
    /// </summary>
    internal interface IMenuStripSummary
    {
        /// <summary>
        /// Gets the localization of the action menu of the menu strip, which groups the read and
        /// parameterize device items; the help items for content, index and search follow after it.
        /// </summary>
        ILocalizationText Action { get; }

        /// <summary>
        /// Gets the localization of the read device item of the menu strip.
        /// </summary>
        ILocalizationText ReadDevice { get; }

        /// <summary>
        /// Gets the localization of the parament device item of the menu strip.
        /// </summary>
        ILocalizationText ParamDevice { get; }

        /// <summary>
        /// Gets the localization of the help content device item of the menu strip.
        /// </summary>
        ILocalizationText HelpContentDevice { get; }

        /// <summary>
        /// Gets the localization of the help index device item of the menu strip.
        /// </summary>
        ILocalizationText HelpIndexDevice { get; }

        /// <summary>
        /// Gets the localization of the help search device item of the menu strip.
        /// </summary>
        ILocalizationText HelpSearchDevice { get; }
    }
}
