/*
 * Groups the IPropertyText result messages for analyzing a clear-errors run, by outcome level and
 * by connection or data package problem. It matches the configure device analyzer node, plus
 * IncompatiblePluginInformation.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;


namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.ResultAnalysis.Nodes.Interfaces
{
    public interface ISummaryClearErrorsAnalyzerProviderNode
    {
        IPropertyText Successfully { get; }
        IPropertyText Warning { get; }
        IPropertyText Error { get; }
        IPropertyText FatalError { get; }
        IPropertyText ConnectionBroken { get; }
        IPropertyText ConnectionNotEstablished { get; }
        IPropertyText NotAllDataPackagesReceived { get; }
        IPropertyText IncompatiblePluginInformation { get; }
    }
}
