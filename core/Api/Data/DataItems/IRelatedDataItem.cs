/*
 * Exposes a related mask that is held as an integer data item.
 */
namespace Taldetec.Api.Data.DataItems {
  public interface IRelatedDataItem {
    DataItemInteger RelatedMask { get; }
  }
} //namespace Taldetec.Api.Data.DataItems
