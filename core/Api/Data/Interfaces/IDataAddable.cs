using Taldetec.Api.Data.DataItems; 

namespace Taldetec.Api.Data.Interfaces {
  /// <summary>
  /// This interface is used to access data items.
  /// </summary>
  public interface IDataAddable {
    /// <summary>
    /// add item into end of the data items.
    /// </summary>
    /// <param name="item_">
    /// item to add.
    /// </param>
    /// <returns>
    /// index of <paramref name="item_"/>; -1 if action impossible.
    /// </returns>
    int Add(DataItem item_);

    /// <summary>
    /// insert item into data items.
    /// </summary>
    /// <param name="idx_">
    /// index of <paramref name="item_"/>.
    /// </param>
    /// <param name="item_">
    /// item to add.
    /// </param>
    /// <returns>
    /// index of <paramref name="item_"/>; -1 if action impossible.
    /// </returns>
    int Insert(int idx_, DataItem item_);
  } // interface IDataAddable
} //namespace Taldetec.Api.Data.Interfaces
