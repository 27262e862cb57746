using Taldetec.Presentation.Devices.heat.Localization.Summary;

namespace Taldetec.Presentation.Devices.heat.Localization.Summary.Interfaces
{
    /// <summary>
    /// The <see langword="interface"/> of the localization for the heat editor.
    /// </summary>
    internal interface IWorkspaceSummary
    {
        #region Public Propertie(s)

        /// <summary>
        /// Gets the localization of navigation.
        /// </summary>
        INavigationSummary Navigator { get; }

        /// <summary>
        /// Gets the localization of general.
        /// </summary>
        IHeatEditorPageGeneralSummary General { get; }

        #endregion // Public Propertie(s)
    }
}
