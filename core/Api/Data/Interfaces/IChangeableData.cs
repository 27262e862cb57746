using System.Diagnostics.CodeAnalysis;

namespace Taldetec.Api.Data.Interfaces {
  /// <summary>
  /// The delegate is used to initiate actions after modification of changeable data set.
  /// </summary>
  /// <param name="sender_">
  /// The method raises an event that this delegate refers to.
  /// The sender_ is the object which raised this event.
  /// </param>
  /// <param name="modifiedInstance_">
  /// The modified object.
  /// </param>
  public delegate void ModifiedHandler(object sender_, IChangeableData modifiedInstance_);

  /// <summary>
  /// This interface is used to process current mode of modification of the changeable data set.
  /// </summary>
  public interface IChangeableData {
    /// <summary>
    /// is raised after the modification of the changeable data set.
    /// </summary>
    event ModifiedHandler ModifiedChanged;

    /// <summary>
    /// current mode of modification of the changeable data set.
    /// </summary>
    bool IsModified { get; }
  } // interface IChangeableData
} //namespace Taldetec.Api.Data.Interfaces
