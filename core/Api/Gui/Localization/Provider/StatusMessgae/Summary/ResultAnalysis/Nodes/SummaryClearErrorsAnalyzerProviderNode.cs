/*
 * Bundles the localized texts used to summarize the outcome of a clear-errors action. There are
 * four result-level texts specific to clearing errors, three failure texts for connection and data
 * transfer, and one text for plugin incompatibility. Each node is built once in the constructor
 * into a readonly field. The interface's explicit properties hand it out unchanged as
 * IPropertyText, so every read of a property returns the same instance for the life of this
 * object.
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
  /// The getters are explicit interface implementations, so callers must hold this object through
  /// ISummaryClearErrorsAnalyzerProviderNode to read any text.
  /// </summary>
  public sealed class SummaryClearErrorsAnalyzerProviderNode : ISummaryClearErrorsAnalyzerProviderNode
  {
    private readonly SuccessClearErrorsProviderNode _success;
    private readonly WarningClearErrorsFailedProviderNode _warning;
    private readonly ErrorClearErrorsFailedProviderNode _error;
    private readonly FatalErrorClearErrorsFailedProviderNode _fatalError;

    /// <summary>
    /// The same three failure node types also serve the configure-device summary, but each summary
    /// object creates its own instances.
    /// </summary>
    private readonly FailedConnectionBrokenProviderNode _connectionBroken;
    private readonly FailedConnectionNotEstablishedProviderNode _connectionNotEstablished;
    private readonly FailedNotAllDataPackagesReceivedProviderNode _notAllDataPackagesReceived;

    /// <summary>
    /// Unlike the configure-device summary, this one also exposes a plugin incompatibility text.
    /// </summary>
    private readonly IncompatiblePluginInformationProviderNode _incompatiblePluginInformation;

    /// <summary>
    /// All nodes are created eagerly and stored in readonly fields, so no property ever returns
    /// null or a different object after construction.
    /// </summary>
    public SummaryClearErrorsAnalyzerProviderNode()
    {
      _success = new SuccessClearErrorsProviderNode();
      _warning = new WarningClearErrorsFailedProviderNode();
      _error = new ErrorClearErrorsFailedProviderNode();
      _fatalError = new FatalErrorClearErrorsFailedProviderNode();

      _connectionBroken = new FailedConnectionBrokenProviderNode();
      _connectionNotEstablished = new FailedConnectionNotEstablishedProviderNode();
      _notAllDataPackagesReceived = new FailedNotAllDataPackagesReceivedProviderNode();

      _incompatiblePluginInformation = new IncompatiblePluginInformationProviderNode();
    }

    /// <summary>
    /// The property is named Successfully while its field is _success, so match them by meaning
    /// rather than by name when adding or renaming entries.
    /// </summary>
    IPropertyText ISummaryClearErrorsAnalyzerProviderNode.Successfully
    {
      get { return _success; }
    }

    IPropertyText ISummaryClearErrorsAnalyzerProviderNode.Warning
    {
      get { return _warning; }
    }

    IPropertyText ISummaryClearErrorsAnalyzerProviderNode.Error
    {
      get { return _error; }
    }

    IPropertyText ISummaryClearErrorsAnalyzerProviderNode.FatalError
    {
      get { return _fatalError; }
    }

    IPropertyText ISummaryClearErrorsAnalyzerProviderNode.ConnectionBroken
    {
      get { return _connectionBroken; }
    }

    IPropertyText ISummaryClearErrorsAnalyzerProviderNode.ConnectionNotEstablished
    {
      get { return _connectionNotEstablished; }
    }

    IPropertyText ISummaryClearErrorsAnalyzerProviderNode.NotAllDataPackagesReceived
    {
      get { return _notAllDataPackagesReceived; }
    }

    IPropertyText ISummaryClearErrorsAnalyzerProviderNode.IncompatiblePluginInformation
    {
      get { return _incompatiblePluginInformation; }
    }
  }
}
