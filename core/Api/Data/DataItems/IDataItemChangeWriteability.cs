namespace Taldetec.Api.Data.DataItems {
  /// <summary>
  /// Modification of the writability.
  /// Only valid for DataItemValueBase-objects.
  /// </summary>
  public interface IDataItemChangeWriteability {
    /// <summary>
    /// false = writable, true = read only.
    /// </summary>
    bool ReadOnly { get; set; }
  } // interface IDataItemChangeWriteability
} //namespace Taldetec.Api.Data.DataItems
