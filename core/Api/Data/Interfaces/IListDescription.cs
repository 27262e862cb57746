/*
 * Supplies a list of DescriptionItem entries on request.
 */
namespace Taldetec.Api.Data.Interfaces {
  using System.Collections.Generic;

  public interface IListDescription {
    IList<DescriptionItem> GetDescriptionList();
  }
} //namespace Taldetec.Api.Data.Interfaces
