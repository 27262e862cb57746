/*
 * Adds a plural unit text and the unit's correct form.
 */
namespace Taldetec.Api.Data.DataItems {
  public interface IMeasureUnitPluralGet {
    string MeasureUnitPlural { get; }
    string GetMeasureUnitInCorrectForm();
  }
} //namespace Taldetec.Api.Data.DataItems
