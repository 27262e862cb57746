namespace Taldetec.Api.Data.DataItems {
  /// <summary>
  /// The types of data.
  /// </summary>
  public enum EDataType {
    /// <summary>
    /// This type means integer.
    /// </summary>
    Integer,

    /// <summary>
    /// This type means double.
    /// </summary>
    Double,

    /// <summary>
    /// This type means string.
    /// </summary>
    String,

    /// <summary>
    /// This type means daytime.
    /// </summary>
    DateTime,

    /// <summary>
    /// This type means an object with access to data items.
    /// </summary>
    DataCollection
  }
} //namespace Taldetec.Api.Data.DataItems
