namespace Taldetec.Api.Data.DataItems {
  /// <summary>
  /// Value of a data item, with its initial value, check mark, modified and validity state.
  /// </summary>
  public interface IDataItemValue: IDataItemValueGet, IMeasureUnitGet {

    object InitValue { get; }
    /// <summary>
    /// common data item value.
    /// </summary>
    object Value { get; set; }

    bool Checked { get; set; }
    bool Modified { get; }
    bool Valid { get; }
  } // interface IDataItemValue
} //namespace Taldetec.Api.Data.DataItems
