/*
 * Write-only MeasureUnit; together with IMeasureUnitGet, one read-write property satisfies both.
 */
namespace Taldetec.Api.Data.DataItems {
  public interface IMeasureUnitSet {
    string MeasureUnit { set; }
  }
} //namespace Taldetec.Api.Data.DataItems
