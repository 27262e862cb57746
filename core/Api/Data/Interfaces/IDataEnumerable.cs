/*
 * Exposes a data container's items as IEnumerable<DataItem>; IDataCollection builds on it.
 */
using Taldetec.Api.Data.DataItems;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Taldetec.Api.Data.Interfaces {
  public interface IDataEnumerable {
    IEnumerable<DataItem> Items { get; }
  }
} //namespace Taldetec.Api.Data.Interfaces
