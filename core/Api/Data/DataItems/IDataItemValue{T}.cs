namespace Taldetec.Api.Data.DataItems {
  /// <summary>
  /// represents data item value behind a data item
  /// </summary>
  /// <typeparam name="T"> type name </typeparam>
  public interface IDataItemValue<T> : IDataItemValue {

    /// <summary>
    /// common data item value.
    /// </summary>
    T ItemValue { get; set; }

    /// <summary>
    /// initial data item value.
    /// </summary>
    T InitItemValue { get; }
  } // interface IDataItemValue
} //namespace Taldetec.Api.Data.DataItems
