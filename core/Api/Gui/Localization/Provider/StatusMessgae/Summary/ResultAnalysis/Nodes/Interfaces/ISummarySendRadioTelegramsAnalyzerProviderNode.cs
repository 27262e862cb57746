namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.ResultAnalysis.Nodes.Interfaces
{
    using Taldetec.Api.Gui.Localization.BaseLib.Properties;

    /// <summary>
    /// Supplies the summary status texts for sending radio telegrams, one text per outcome. It has
    /// the same seven outcomes as the set-to-default node but no incompatible plugin text, so code
    /// that treats the three nodes alike cannot ask it for one.
    /// </summary>
    public interface ISummarySendRadioTelegramsAnalyzerProviderNode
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
