/*
 * Exchanges data in two directions: ToExString produces a string form, and LoadFrom fills the
 * object from untyped data.
 */
namespace Taldetec.Api.Data.Interfaces {
  using System.Diagnostics.CodeAnalysis;
  
  public interface IDataExchange {
    [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "Interface to get access to data")]
    string ToExString();

    void LoadFrom(object data_);
  }
} //namespace Taldetec.Api.Data.Interfaces
