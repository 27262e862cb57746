/*
 * Read-only measure unit text; IMeasureUnitSet declares the matching setter.
 */
namespace Taldetec.Api.Data.DataItems {
  public interface IMeasureUnitGet {
    string MeasureUnit { get; }
  }
} //namespace Taldetec.Api.Data.DataItems
