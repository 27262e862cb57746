/*
 * Bundles the localized texts used to summarize the outcome of a configure-device action. It holds
 * four result-level texts specific to configuring a device and three failure texts for connection
 * and data transfer. The constructor creates every node once into readonly fields. The interface's
 * explicit properties return these same instances as IPropertyText, so repeated reads yield
 * identical objects.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Result.Error;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Result.Failed;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Result.FatalError;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Result.Success;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Result.Warning;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.ResultAnalysis.Nodes.Interfaces;

namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.ResultAnalysis.Nodes
{
  /// <summary>
  /// Its getters are explicit interface implementations, so the texts are reachable only through
  /// ISummaryConfigureDeviceAnalyzerProviderNode.
  /// </summary>
  public sealed class SummaryConfigureDeviceAnalyzerProviderNode : ISummaryConfigureDeviceAnalyzerProviderNode
  {
    private readonly SuccessConfigureDeviceProviderNode _success;
    private readonly WarningConfigureDeviceFailedProviderNode _warning;
    private readonly ErrorConfigureDeviceFailedProviderNode _error;
    private readonly FatalErrorConfigureDeviceFailedProviderNode _fatalError;

    /// <summary>
    /// These failure node types are the same ones the clear-errors summary uses, each summary
    /// holding its own instances.
    /// </summary>
    private readonly FailedConnectionBrokenProviderNode _connectionBroken;
    private readonly FailedConnectionNotEstablishedProviderNode _connectionNotEstablished;
    private readonly FailedNotAllDataPackagesReceivedProviderNode _notAllDataPackagesReceived;

    /// <summary>
    /// Eager creation means every property is non-null from construction on, and the readonly
    /// fields keep them fixed afterwards.
    /// </summary>
    public SummaryConfigureDeviceAnalyzerProviderNode()
    {
      _success = new SuccessConfigureDeviceProviderNode();
      _warning = new WarningConfigureDeviceFailedProviderNode();
      _error = new ErrorConfigureDeviceFailedProviderNode();
      _fatalError = new FatalErrorConfigureDeviceFailedProviderNode();

      _connectionBroken = new FailedConnectionBrokenProviderNode();
      _connectionNotEstablished = new FailedConnectionNotEstablishedProviderNode();
      _notAllDataPackagesReceived = new FailedNotAllDataPackagesReceivedProviderNode();
    }

    /// <summary>
    /// Successfully returns _success; property and field names differ, so pair them by meaning when
    /// editing.
    /// </summary>
    IPropertyText ISummaryConfigureDeviceAnalyzerProviderNode.Successfully
    {
      get { return _success; }
    }

    IPropertyText ISummaryConfigureDeviceAnalyzerProviderNode.Warning
    {
      get { return _warning; }
    }

    IPropertyText ISummaryConfigureDeviceAnalyzerProviderNode.Error
    {
      get { return _error; }
    }

    IPropertyText ISummaryConfigureDeviceAnalyzerProviderNode.FatalError
    {
      get { return _fatalError; }
    }

    IPropertyText ISummaryConfigureDeviceAnalyzerProviderNode.ConnectionBroken
    {
      get { return _connectionBroken; }
    }

    IPropertyText ISummaryConfigureDeviceAnalyzerProviderNode.ConnectionNotEstablished
    {
      get { return _connectionNotEstablished; }
    }

    IPropertyText ISummaryConfigureDeviceAnalyzerProviderNode.NotAllDataPackagesReceived
    {
      get { return _notAllDataPackagesReceived; }
    }
  }
}
