namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.ResultAnalysis.Nodes.Interfaces
{
    using Taldetec.Api.Gui.Localization.BaseLib.Properties;

    /// <summary>
    /// Supplies the summary status texts for reading device data, one text per outcome. Unlike the
    /// radio telegram and set-to-default nodes, it also carries a text for incompatible plugin
    /// information, so an implementation must provide eight texts rather than seven.
    /// </summary>
    public interface ISummaryReadDeviceDataAnalyzerProviderNode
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

        /// <summary>
        /// Gets the IncompatiblePluginInformation.
        /// </summary>
        IPropertyText IncompatiblePluginInformation { get; }
    }
}
