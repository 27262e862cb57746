using Taldetec.Api.Data.DataItems;

namespace Taldetec.Api.Data.Interfaces {
  /// <summary>
  /// This standard interface contains the read-only methods to access the data items in the collection of the bit items.
  /// <see cref="DataItemBit"/> object.
  /// </summary>
  public interface IDataItemBit {
    /// <summary>
    /// position of binary state in one-, two- or four-byte or array of bytes sequence.
    /// </summary>
    int BitPosition { get; }

    /// <summary>
    /// is true if the object's bit is set.
    /// </summary>
    bool IsSet { get; }

    /// <summary>
    /// is true if the second object's bit is set.
    /// </summary>
    bool IsSet2 { get; }

    /// <summary>
    /// is true if the object's bit is set for current device.
    /// </summary>
    bool IsSetForDevice { get; }

    /// <summary>
    /// is true if the second object's bit is set for current device.
    /// </summary>
    bool IsSet2ForDevice { get; }
  } // interface IDataItemBit
} //namespace Taldetec.Api.Data.Interfaces
