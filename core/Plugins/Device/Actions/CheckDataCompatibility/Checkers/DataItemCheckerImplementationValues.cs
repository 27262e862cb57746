using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Data;

namespace Taldetec.Plugins.Device.Actions.CheckDataCompatibility.Checkers {

  /// <summary>
  /// Which rule a wished item is checked with; the device families override this with their own
  /// lists.
  /// </summary>
  public partial class DataItemCheckerImplementation {

    /// <summary>
    /// Items that are not chosen for writing pass. The next due date is always checked (against
    /// the walk-by mode of source and target), the walk-by items against the walk-by mode, the
    /// wireless items against the radio settings; every other item passes.
    /// </summary>
    public virtual ECheckDataCompatibilityErrors IsAllowedValue(DataItem wishValue_, DataItemsSet itemsSrc_, DataItemsSet itemsTarget_) {
      if (wishValue_ == null) {
        return ECheckDataCompatibilityErrors.None;
      }

      EDataItem id = wishValue_.Id;
      bool chosen = wishValue_.Checked && !wishValue_.ReadOnly;
      if (!chosen && id != EDataItem.ActualCutoffDate) {
        return ECheckDataCompatibilityErrors.None;
      }

      switch (id) {
        case EDataItem.ActualCutoffDate:
          return IsAllowedCutOffDay(wishValue_, itemsSrc_, itemsTarget_);

        case EDataItem.Walk_by_only_5125:
        case EDataItem.Walk_by_and_OMS_5126:
        case EDataItem.Walk_by_and_G3_5127:
        case EDataItem.Walk_by_permanent_5128:
        case EDataItem.Walk_by_annually_5129:
        case EDataItem.NoRadioSupport5130:
        case EDataItem.WalkByMaxFreqSupport5131:
        case EDataItem.HaloMonthlyWalkBy5132:
        case EDataItem.WalkByOnlyReadVolatile5135:
        case EDataItem.RFConfiguration12548:
        case EDataItem.RFConfiguration12552:
          return IsAllowedWalkbyValue(wishValue_, itemsSrc_, itemsTarget_);

        case EDataItem.SecureNetworkEnable_5122:
        case EDataItem.Active_5133:
        case EDataItem.ActiveAlarm_5134:
        case EDataItem.NetworkId_5138:
        case EDataItem.Start_5139:
        case EDataItem.WalkbyOnlyWhenReady_5140:
          return RadioCompatibilityChecker.IsAllowedWirelessSettings(wishValue_);

        default:
          return ECheckDataCompatibilityErrors.None;
      }
    }

    /// <summary>
    /// The next due date to write in the set; null if there is none.
    /// </summary>
    public virtual DataItemActualCutoffDateWithEditor GetActualCutoffDate(DataItemsSet diSet_) {
      return diSet_.Find<DataItemActualCutoffDateWithEditor>(EDataItem.ActualCutoffDate, false);
    }
  }
}
