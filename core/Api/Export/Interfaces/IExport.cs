/*
 * Exports device data item sets to storePath_ under an exportTypeKey_, and lists the export
 * formats and a default file name.
 */
namespace Taldetec.Api.Export.Interfaces {
  using System.Collections.Generic;
  using BusinessObjects;
  using Data.Device;

  public interface IExport {
    void SetExportData(string storePath_, string exportTypeKey_, IList<DeviceDataItemsSet> exportData_);
    IList<ExportFormat> GetExportFormats();
    string DefaultFileName { get; }
  }
} //namespace Taldetec.Api.Export.Interfaces
