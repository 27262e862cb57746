/*
 * Singleton front end for export. Its ISingletonInit initialization creates the collector and
 * subscribes to database-name updates. The other members forward to that collector, or fall back
 * when it does not exist yet, and the stored database name feeds the default file name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Taldetec.Api;
using Taldetec.Api.Common.Events;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Export.BusinessObjects;
using Taldetec.Api.Export.Interfaces;
using Taldetec.Api.Logging;

namespace Taldetec.Export
{
  public class ExportManager : Singleton<ExportManager>, ISingletonInit, IExport, IArchitecture
  {
    private ExportFormatCollector _exportFormatCollector;
    private string _dataBaseName;

    public ExportManager()
    {
      SelfTestErrMsg = string.Empty;
    }

    /// <summary>
    /// Does nothing; the explicit ISingletonInit implementation below does the setup.
    /// </summary>
    public void InitInstance()
    {
    }

    void ISingletonInit.InitInstance()
    {
      _exportFormatCollector = new ExportFormatCollector();
      EventManager.UpdateDatabaseName += EventManager_UpdateDatabaseName;
    }

    private void EventManager_UpdateDatabaseName(object sender_, string name_)
    {
      // Keeps only the bare name, so "C:\data\plant.db" becomes "plant".
      _dataBaseName = Path.GetFileNameWithoutExtension(name_);
    }

    public string SelfTestErrMsg { get; private set; }

    public bool SelfTest()
    {
      SelfTestErrMsg = string.Empty;
      var result = (_exportFormatCollector != null);

      if (result)
      {
        result = _exportFormatCollector.SelfTest();
      }
      else
      {
        Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), "_exportFormatCollector is null", "");
      }
      return result;
    }

    public void SetExportData(string storePath_, string exportTypeKey_, IList<DeviceDataItemsSet> exportData_)
    {
      // Before initialization the request is dropped and no status event is sent.
      if (_exportFormatCollector != null)
      {
        _exportFormatCollector.ExecuteExportFormat(storePath_, exportTypeKey_, exportData_);
      }
    }

    /// <summary>
    /// Returns null before initialization, but an empty list when no plugins are loaded.
    /// </summary>
    public IList<ExportFormat> GetExportFormats()
    {
      IList<ExportFormat> result = null;

      if (_exportFormatCollector != null)
      {
        result = _exportFormatCollector.IdentifyExportFormats();
      }
      return result;
    }

    public string DefaultFileName
    {
      get
      {
        // Local time to the minute with dashes and an underscore, so the name is usable as a file
        // name; a database name "plant" appends ".plant".
        var def = String.Format("{0:yyyy-MM-dd_HH-mm}", DateTime.Now);

        if (!string.IsNullOrWhiteSpace(_dataBaseName))
        {
          def += string.Format(".{0}", _dataBaseName);
        }

        return def;
      }
    }
  }
}
