namespace Taldetec.Api.Data.DataItems {
  /// <summary>
  /// This interface method is applied by standard to get a reference to the data items value behind the data items.
  /// </summary>
  public interface IDataItemValueGet {
    /// <summary>
    /// This interface method is applied by standard to get a reference to the data items value behind the data items.
    /// </summary>
    DataItemValueBase ItemValueBase { get; }
  } // interface IDataItemValueGet
} //namespace Taldetec.Api.Data.DataItems
