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
    DataCollection,

    // DataId of the DataReadyEventArgs that carry a data item set: identification, read,
    // written and write parameters (DataItemsSetIdent/R/W/WpEventArgs); the masks take 10 as
    // identification, 4 as device and 5 as configuration data (040 DeviceNotificationMonitor,
    // 041 HeatResultAnalyzer) and count only 4, 5 and 10 (004 InteractionResultCollector).
    I = 10,
    R = 4,
    W,
    Wp
  }
} //namespace Taldetec.Api.Data.DataItems
