/*
 * Collects export plugins as the plugin-loaded event announces them and hands each export request
 * to the first collected plugin that accepts the requested format key. The outcome is reported as
 * a status text and a GUI-enable event. The constructor subscribes the handler and creates the
 * list, and plugins reach the list only through that handler. The collector also merges the
 * formats of all plugins, ordered by sort order, and offers a self test that passes only when at
 * least one plugin has been collected.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Taldetec.Api.Common.Commands;
using Taldetec.Api.Common.Events;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Exception;
using Taldetec.Api.Export.BusinessObjects;
using Taldetec.Api.Export.Interfaces;
using Taldetec.Api.Logging;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Plugins;

namespace Taldetec.Export
{
  using Exception = System.Exception;
  internal class ExportFormatCollector
  {
    /// <summary>
    /// Grows only in PluginLoaded, in load order, and that order decides which plugin runs when
    /// several accept the same key.
    /// </summary>
    private IList<IPluginExport> _exportPlugins;

    public ExportFormatCollector()
    {
      InitInstance();
      // Reloads the status texts so they follow the language that is active when the collector is
      // created.
      ExportLanguage.SetNewLanguage();
    }

    private void InitInstance()
    {
      PluginEvent.PluginLoaded += PluginLoaded;
      _exportPlugins = new List<IPluginExport>();
    }

    /// <summary>
    /// A null data set sends Cancelled. An empty path, or a path with no directory part such as
    /// "a.csv", returns without any event. If no plugin matches the key, no event is sent either.
    /// Only TaldetecExportExecuteFailedException sends Failed; any other exception propagates with
    /// no event.
    /// </summary>
    internal void ExecuteExportFormat(string storePath_, string exportTypeKey_,
      IList<DeviceDataItemsSet> exportData_)
    {
      try
      {
        if (_exportPlugins != null)
        {
          if (exportData_ == null)
          {
            SendEvents(ECmdResult.Cancelled, storePath_);
            return;
          }

          if (!string.IsNullOrEmpty(storePath_))
          {
            // For "C:\out\a.csv" this gives "C:\out", which is created if it is missing before the
            // plugin writes into it.
            var dirName = Path.GetDirectoryName(storePath_);
            if (!string.IsNullOrEmpty(dirName))
            {
              if (!Directory.Exists(dirName))
              {
                Directory.CreateDirectory(dirName);
              }
              foreach (var item in _exportPlugins)
              {
                if (item.IsExportFormatType(exportTypeKey_))
                {
                  item.ExecuteExport(storePath_, exportTypeKey_, exportData_);
                  SendEvents(ECmdResult.Succeeded, storePath_);
                  // Stops after the first match, so only one plugin exports and only one success
                  // event is sent.
                  break;
                }
              }
            }
          }
        }
      }
      catch (TaldetecExportExecuteFailedException)
      {
        SendEvents(ECmdResult.Failed, storePath_);
        // Rethrows after reporting so the caller still sees the failure with its original stack.
        throw;
      }
    }

    /// <summary>
    /// Any result other than the three handled leaves the status text empty. The status info goes
    /// out before the GUI event for the FileExport command.
    /// </summary>
    private void SendEvents(ECmdResult cmdResult_, string storePath_)
    {
      var statusText = string.Empty;

      switch (cmdResult_)
      {
        case ECmdResult.Succeeded:
          statusText = ExportLanguage.StatusTextExportSucceeded;
          break;
        case ECmdResult.Failed:
          statusText = ExportLanguage.StatusTextExportFailed;
          break;
        case ECmdResult.Cancelled:
          statusText = ExportLanguage.StatusTextExportCancelled;
          break;
      }

      EventManager.OnSendStatusInfo(this, statusText);

      var enableGui = new EnableGuiEventArgs(ECommandId.FileExport, cmdResult_, statusText, storePath_, false, true);
      EventManager.InvokeSetGuiEnabled(this, enableGui);
    }

    internal IList<ExportFormat> IdentifyExportFormats()
    {
      if (_exportPlugins != null && _exportPlugins.Count > 0)
      {
        var exportFormats = new List<ExportFormat>(10);
        foreach (var plugin in _exportPlugins)
        {
          foreach (var format in plugin.ExportFormats)
          {
            try
            {
              exportFormats.Add(format);
            }
            catch (NotSupportedException ex)
            {
              Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), ex.Message, "");
            }
          }
        }
        // OrderBy is stable, so formats with equal sort order keep plugin load order.
        exportFormats = exportFormats.OrderBy(format_ => format_.ExportSortOrder).ToList();
        return exportFormats;
      }
      // Returns an empty list rather than null when no plugin was collected.
      return new List<ExportFormat>(0);
    }

    internal string SelfTestErrMsg { get; private set; }

    internal bool SelfTest()
    {
      SelfTestErrMsg = string.Empty;
      bool result;
      // Stays -1 when the list is missing, so the protocol line tells that case apart from an
      // empty list (0).
      var stuff = -1;
      if (_exportPlugins != null)
      {
        stuff = _exportPlugins.Count;
      }
      result = (stuff > 0);
      if (!result)
      {
        SelfTestErrMsg = Taldetec.Api.ml.ml_string(143, "Unable to load any export components!");
      }
      Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), Tracker.ResultAsText(result), string.Format("exportPlugins = {0}", stuff));
      return result;
    }

    /// <summary>
    /// Components that are not export plugins are ignored. Add failures are logged and swallowed so
    /// plugin loading goes on.
    /// </summary>
    private void PluginLoaded(object sender_, IPlugin component_)
    {
      if (_exportPlugins == null)
      {
        return;
      }
      var export = component_ as IPluginExport;
      if (export != null)
      {
        try
        {
          _exportPlugins.Add(export);
        }
        catch (Exception ex)
        {
          Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), ex.Message, "");
        }
      }
    }
  }
}
