namespace Taldetec.Api.Data.DataItems {
  /// <summary>
  /// This interface method is applied by standard when a data items value is set.
  /// In case the equipment dependent values of the data items behind the data items value are determined here.
  /// </summary>
  public interface IDataItemDependentValueGet {
    /// <summary>
    /// This interface method is applied by standard when a data items value is set.
    /// In case the equipment dependent values of the data items behind the data items value are determined here.
    /// </summary>
    /// <param name="diVal_">
    /// The data items value to modify.
    /// </param>
    /// <param name="undoInProgress_">
    /// Is set to true, if data items value have to be modified because action undone is running.
    /// </param>
    void ModifyDependentValues(DataItemValueBase diVal_, bool undoInProgress_);
  } // interface IDataItemDependentValueGet
} //namespace Taldetec.Api.Data.DataItems
