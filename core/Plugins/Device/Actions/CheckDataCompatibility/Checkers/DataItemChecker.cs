/*
 * Walks each item of the comparison set and asks an injected IDataItemChecker whether its value is
 * allowed, stopping at the first verdict that is neither None nor Ignored and returning that
 * verdict.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;

namespace Taldetec.Plugins.Device.Actions.CheckDataCompatibility.Checkers {

  /// <summary>
  /// Checker for step three: Per DataItem checks
  /// </summary>
  public class DataItemChecker {
    private readonly IDataItemChecker _dataItemChecker;
    private readonly DataItemsSet _readData;
    private readonly DataItemsSet _compareData;

    public DataItemChecker(IDataItemChecker dataItemChecker_, DataItemsSet readData_, DataItemsSet compareData_) {
      _dataItemChecker = dataItemChecker_;
      _readData = readData_;
      _compareData = compareData_;
    }

    /// <summary>
    /// Items that are not DataItemValueBase are skipped and leave the running result untouched;
    /// when the loop ends without a stop, the result is that of the last value item checked, which
    /// is None or Ignored.
    /// </summary>
    public ECheckDataCompatibilityErrors CheckDataItems() {
      ECheckDataCompatibilityErrors error = ECheckDataCompatibilityErrors.None;
      foreach (DataItem dataItem in _compareData.Items) {
        if (CheckSingleItem(dataItem, ref error)) {
          break;
        }
      }
      return error;
    }


    private bool CheckSingleItem(DataItem dataItem_, ref ECheckDataCompatibilityErrors error_) {
      DataItemValueBase itemValue = dataItem_ as DataItemValueBase;
      if (itemValue != null) {
        error_ = _dataItemChecker.IsAllowedValue(itemValue, _compareData, _readData);
        if (error_ != ECheckDataCompatibilityErrors.None && error_ != ECheckDataCompatibilityErrors.Ignored) {
          return true;
        }
      }
      return false;
    }
  }
}
