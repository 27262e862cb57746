namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.ResultAnalysis.Nodes.Interfaces
{
    using Taldetec.Api.Gui.Localization.BaseLib.Properties;

    /// <summary>
    /// Supplies the summary status texts for resetting a device to defaults, one text per outcome.
    /// It mirrors the radio telegram node member for member and lacks the incompatible plugin text
    /// that the read device data node has.
    /// </summary>
    public interface ISummarySetToDefaultAnalyzerProviderNode
    {
        /// <summary>
        /// Gets the Successfully.
        /// </summary>
        IPropertyText Successfully { get; }

        /// <summary>
        /// Gets the Warning.
        /// </summary>
        IPropertyText Warning { get; }

        /// <summary>
        /// Gets the Error.
        /// </summary>
        IPropertyText Error { get; }

        /// <summary>
        /// Gets the FatalError.
        /// </summary>
        IPropertyText FatalError { get; }

        /// <summary>
        /// Gets the ConnectionBroken.
        /// </summary>
        IPropertyText ConnectionBroken { get; }

        /// <summary>
        /// Gets the ConnectionNotEstablished.
        /// </summary>
        IPropertyText ConnectionNotEstablished { get; }

        /// <summary>
        /// Gets the NotAllDataPackagesReceived.
        /// </summary>
        IPropertyText NotAllDataPackagesReceived { get; }
    }
}
