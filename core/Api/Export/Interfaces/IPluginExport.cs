/*
 * Export plugin: offers its formats, runs an export that returns an int, and tells whether an
 * exportTypeKey_ is one of its format types.
 */
namespace Taldetec.Api.Export.Interfaces {
  using System.Collections.Generic;

  using BusinessObjects;
  using Data.Device;
  using Plugins;

  public interface IPluginExport: IPlugin {
    IList<ExportFormat> ExportFormats { get; }
    int ExecuteExport(string storePath_, string exportTypeKey_, IList<DeviceDataItemsSet> exportData_);
    bool IsExportFormatType(string exportTypeKey_);
  }
} //namespace Taldetec.Api.Export.Interfaces
