using System.ComponentModel;

namespace Taldetec.Api.Data.Interfaces {
  /// <summary>
  /// This interface can be used to check the validity of a value be getting this.
  /// </summary>
  public interface IDataValidator {
    /// <summary>
    /// If the supervised value does apply to the conditions declared by derived classes, set e.Cancel to <b>true</b>.
    /// Otherwise, set e.Cancel to <b>false</b>.
    /// </summary>
    /// <remarks>Please note that the Object will be
    /// de-referenced by the validation event handler as parameter "sender".
    /// This avoids memory and resource leaks.</remarks>
    /// <param name="evArgs_">
    /// Does refer to the validation object's current member value to be tested.
    /// </param>
    /// <returns>
    /// true: ok
    /// false: error
    /// </returns>
    bool Validate(CancelEventArgs evArgs_);

  } // interface IDataValidator
} //namespace Taldetec.Api.Data.Interfaces
