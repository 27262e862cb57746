/*
 * Lets a data creator supply the FormatValueAttribute for its items;
 * IDataCollection.CreateChildren tests each creator for this interface.
 */
namespace Taldetec.Api.Data.Interfaces {
  using System.Diagnostics.CodeAnalysis;
  using Taldetec.Api.Common.Attributes;

  [SuppressMessage("Microsoft.Design", "CA1040:AvoidEmptyInterfaces", Justification = "The interface is required to group objects having common treatment")]
  public interface IDataFormatValue {
    FormatValueAttribute GetAttrFormatValue();
  }
} //namespace Taldetec.Api.Data.Interfaces
