/*
 * Holds per-item rules for cut-off day and walk-by items, each mapping an item and the source and
 * target data sets to a compatibility error by consulting RadioCompatibilityChecker. Both rules
 * throw ArgumentOutOfRangeException for item ids they do not handle, so callers must route only
 * matching items to them.
 */
using System;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Data;

namespace Taldetec.Plugins.Device.Actions.CheckDataCompatibility.Checkers {

  public partial class DataItemCheckerImplementation : IDataItemChecker {

    /// <summary>
    /// Reports an error only when the wished cut-off date is the special (disabled) value, the
    /// result will be a walk-by device, the source collection is not walk-by permanent, and the
    /// result will be annual walk-by; every other case yields None.
    /// </summary>
    protected static ECheckDataCompatibilityErrors IsAllowedCutOffDay(DataItem wishValue_, DataItemsSet itemsSrc_, DataItemsSet itemsTarget_) {
      ECheckDataCompatibilityErrors ret = ECheckDataCompatibilityErrors.None;

      EDataItem enumValue = (EDataItem)Enum.ToObject(typeof(EDataItem), wishValue_.Id);
      switch (enumValue) {
        case EDataItem.ActualCutoffDate:
          break;
        default:
          throw new ArgumentOutOfRangeException("wishValue_");
      }

      DataItemActualCutoffDateBase cutOffDay = wishValue_ as DataItemActualCutoffDateBase;
      if (cutOffDay == null) throw new ArgumentOutOfRangeException("wishValue_");

      // disabled; are not send!
      if (cutOffDay.ItemValue.IsSpecialValue) {
        if (RadioCompatibilityChecker.WillBeWalkByDevice(itemsSrc_, itemsTarget_)) {
          bool walkByPermanent = false;
          // A null ItemCollection counts as not permanent, so the annual check still runs.
          if (itemsSrc_.ItemCollection != null && itemsSrc_.ItemCollection.IsWalkByPermanent()) {
            walkByPermanent = true;
          }

          if (!walkByPermanent) {
            if (RadioCompatibilityChecker.WillbeWalkbyAnnualy(itemsSrc_, itemsTarget_)) {
              // it must be walk by yearly with disabled cut off date at target device, or
              // source transform walk by permamnet with disabled cut off date to walk by annually
              ret = ECheckDataCompatibilityErrors.NotAllowedDisabledCutOffDayByYearlyMode;
            }
          }
        }
      }
      return ret;
    }


    /// <summary>
    /// First requires a valid walk-by mode; only then does the item id matter. Only the monthly
    /// walk-by item can add an error, when annual walk-by meets a disabled cut-off date. The listed
    /// radio ids pass, and any other id throws.
    /// </summary>
    protected ECheckDataCompatibilityErrors IsAllowedWalkbyValue(DataItem wishValue_, DataItemsSet inputData_, DataItemsSet deviceData_) {
      ECheckDataCompatibilityErrors error = RadioCompatibilityChecker.IsValidWalkbyMode(inputData_, deviceData_);

      if (error == ECheckDataCompatibilityErrors.None) {
        EDataItem id = (EDataItem)Enum.ToObject(typeof(EDataItem), wishValue_.Id);

        switch (id) {
          // and HALO = (annually)
          case EDataItem.HaloMonthlyWalkBy5132:
            if (RadioCompatibilityChecker.WillbeWalkbyAnnualy(inputData_, deviceData_)) {
              if (WillbeCutOffDateDisabled(inputData_, deviceData_)) {
                error = ECheckDataCompatibilityErrors.NoYearlyModeWhenDisabledCutOffDate;
              }
            }
            break;

          case EDataItem.Walk_by_only_5125:
          case EDataItem.Walk_by_and_OMS_5126:
          case EDataItem.Walk_by_and_G3_5127:
          case EDataItem.Walk_by_permanent_5128:
          case EDataItem.Walk_by_annually_5129:
          case EDataItem.NoRadioSupport5130:
          case EDataItem.WalkByMaxFreqSupport5131:
          case EDataItem.WalkByOnlyReadVolatile5135:
          case EDataItem.RFConfiguration12548:
          case EDataItem.RFConfiguration12552:
            // nothing to do
            break;

          default:
            throw new ArgumentOutOfRangeException();
        }
      }
      return error;
    }

    /// <summary>
    /// The source value wins only when its item exists and is Checked; otherwise the target's item
    /// decides. Example: an unchecked source item and a special target value give true, and both
    /// items missing give false.
    /// </summary>
    protected bool WillbeCutOffDateDisabled(DataItemsSet itemsSrc_, DataItemsSet itemsTarget_) {
      bool ret = false;
      if (itemsSrc_ == null) throw new ArgumentNullException("itemsSrc_");
      if (itemsTarget_ == null) throw new ArgumentNullException("itemsTarget_");

      DataItemActualCutoffDateWithEditor srcDi = GetActualCutoffDate(itemsSrc_);
      DataItemActualCutoffDateWithEditor destDi = GetActualCutoffDate(itemsTarget_);
      if (srcDi != null && srcDi.Checked) {
        if (srcDi.ItemValue.IsSpecialValue) {
          ret = true;
        }
      } else if (destDi != null) {
        if (destDi.ItemValue.IsSpecialValue) {
          ret = true;
        }
      }

      return ret;
    }
  }
}
