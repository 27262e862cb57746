/*
 * Groups the IPropertyText result messages for analyzing a configure run. These cover four outcome
 * levels, a broken or never established connection, and a run in which not all data packages
 * arrived.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;

namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.ResultAnalysis.Nodes.Interfaces
{
    public interface ISummaryConfigureDeviceAnalyzerProviderNode
    {
        IPropertyText Successfully { get; }
        IPropertyText Warning { get; }
        IPropertyText Error { get; }
        IPropertyText FatalError { get; }
        IPropertyText ConnectionBroken { get; }
        IPropertyText ConnectionNotEstablished { get; }
        IPropertyText NotAllDataPackagesReceived { get; }
    }
}
