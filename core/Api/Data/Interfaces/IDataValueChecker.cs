/*
 * Lets a data creator supply the ValueCheckerAttribute used to check item values; CreateChildren
 * in IDataCollection tests each creator for it.
 */
namespace Taldetec.Api.Data.Interfaces {
  using System.Diagnostics.CodeAnalysis;

  using Taldetec.Api.Common.Attributes;

  [SuppressMessage("Microsoft.Design", "CA1040:AvoidEmptyInterfaces", Justification = "The interface is required to group objects having common treatment")]
  public interface IDataValueChecker {
    ValueCheckerAttribute GetAttrValueChecker();
  }
} //namespace Taldetec.Api.Data.Interfaces
