/*
 * Write-only setters let a caller hand read and write data sets to an implementer.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Threading;

namespace Taldetec.Plugins.Device {
  public interface IPrepareData {
    DataItemsSet ReadData { set; }
    DataItemsSet WriteData { set; }
  }
}
