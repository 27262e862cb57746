/*
 * Compares a device date item against the local clock and yields MismatchingDeviceAndComputerDate
 * when they are more than 30 hours apart or the date cannot be used. A missing item, an item that
 * is not a DataItemDateTime, or a null value only logs a warning and returns None, so an absent
 * date never blocks. Invalid, empty or unconstructible dates count as mismatches.
 */
using System;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Logging;
using Taldetec.Api.Tools;

namespace Taldetec.Plugins.Device.Actions.CheckDataCompatibility.Checkers {

  /// <summary>
  /// Checker for step three: Device Date check
  /// </summary>
  public static class DeviceDateChecker {
    private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DeviceDateChecker));

    /// <summary>
    /// test if deviceDate is near to PC date with tolerance; If not the warning:
    /// "The device date and PC date are not in sync" is output
    /// For better visibility the warning is logged as error in the log file.
    /// </summary>
    /// <returns></returns>
    public static ECheckDataCompatibilityErrors CheckDeviceDateAgainstComputerDate(DataItem dataItemDeviceDate_) {
      ECheckDataCompatibilityErrors error = ECheckDataCompatibilityErrors.None;

      DataItemDateTime itemDeviceDate = dataItemDeviceDate_ as DataItemDateTime;
      if (itemDeviceDate != null) {
        error = CheckDeviceDate(itemDeviceDate);
      } else {
        _log.WarnFormat("No value for device date ({0} or {1}) found; unable to check against computer date (will be ignored)!", EDataItem.DATETIME, EDataItem.DATE);
      }

      return error;
    }

    /// <summary>
    /// The steps run in order invalid, empty, then distance, and each later step runs only when the
    /// earlier ones passed.
    /// </summary>
    private static ECheckDataCompatibilityErrors CheckDeviceDate(DataItemDateTime itemDeviceDate_) {
      if (itemDeviceDate_ == null) throw new ArgumentNullException("itemDeviceDate_");

      TaldetecDateTime deviceDate = itemDeviceDate_.Value as TaldetecDateTime;
      if (deviceDate == null) {
        _log.WarnFormat("Value for Device date ({0}) is <null>; unable to check against computer date (will be ignored)!",
          Enum.GetName(typeof(EDataItem), itemDeviceDate_.Id));
        return ECheckDataCompatibilityErrors.None;
      }
      ECheckDataCompatibilityErrors error = ECheckDataCompatibilityErrors.None;
      if (!deviceDate.Valid) {
        _log.WarnFormat("Value for Device date ({0}) is invalid.",
          Enum.GetName(typeof(EDataItem), itemDeviceDate_.Id));
        error = ECheckDataCompatibilityErrors.MismatchingDeviceAndComputerDate;
      }
      if (error == ECheckDataCompatibilityErrors.None && deviceDate.IsEmpty) {
        _log.WarnFormat("Value for Device date ({0}) is empty.",
          Enum.GetName(typeof(EDataItem), itemDeviceDate_.Id));
        error = ECheckDataCompatibilityErrors.MismatchingDeviceAndComputerDate;
      }
      if (error == ECheckDataCompatibilityErrors.None) {
        try {
          // When the device value has no time part, both sides are truncated to midnight, so only
          // whole days are compared. Example: a device date two days before today gives 48 hours,
          // above 30, a mismatch; one day gives 24, accepted.
          DateTime deviceDateNet = new DateTime(deviceDate.Year, deviceDate.Month, deviceDate.Day,
            deviceDate.IsDateTime ? deviceDate.Hour : 0,
            deviceDate.IsDateTime ? deviceDate.Minute : 0,
            0);
          DateTime computerDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day,
            deviceDate.IsDateTime ? DateTime.Now.Hour : 0,
            deviceDate.IsDateTime ? DateTime.Now.Minute : 0, 0);
          // Math.Abs makes a device date ahead of the PC count the same as one behind it.
          double hours = (computerDate - deviceDateNet).TotalHours;
          hours = Math.Abs(hours);
          if (hours > 30d) {
            string format = "yyyy-MM-dd";
            if (deviceDate.IsDateTime) {
              format += " HH:mm";
            }
            _log.WarnFormat("Device date ({0:" + format + "}) differs more than {2}h from PC date ({1:" + format + "})",
              deviceDateNet, computerDate, 30);
            error = ECheckDataCompatibilityErrors.MismatchingDeviceAndComputerDate;
          }
        } catch {
          // The DateTime constructor throws for out-of-range parts such as month 13 or day 0; that
          // is turned into a mismatch here instead of being propagated.
          _log.WarnFormat("Value for Device date ({0}) is invalid: Y-M-D: {1}-{2}-{3}",
            Enum.GetName(typeof(EDataItem), itemDeviceDate_.Id),
            deviceDate.Year, deviceDate.Month, deviceDate.Day);
          error = ECheckDataCompatibilityErrors.MismatchingDeviceAndComputerDate;
        }
      }

      return error;
    }

  }
}
