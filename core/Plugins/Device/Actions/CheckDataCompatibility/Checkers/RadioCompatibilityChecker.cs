/*
 * Static rules deciding whether the radio settings of a source data set can be carried onto a
 * target: whether the radio system bits agree, whether walk-by will be active, and whether it will
 * run annually. Results are error codes, while null sets passed to the walk-by helpers and unknown
 * ids in IsAllowedWirelessSettings throw. The base action passes ReadData as CheckRadioMode's
 * source and CompareWithData as its target.
 */
using System;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Data.DataItemRFConfiguration;

namespace Taldetec.Plugins.Device.Actions.CheckDataCompatibility.Checkers {

  public class RadioCompatibilityChecker {

    /// <summary>
    /// Only the low two bits of each radio system value are compared, so other flag bits never
    /// cause a mismatch. With differing bits: source 0 and target nonzero gives
    /// NotPossibleToEnableWirelessMode; otherwise AMR/OMS to walk-by-only gives
    /// AMRtoWalkbySwitchingNotPossible, walk-by-only to AMR/OMS in work-order UI state gives
    /// AskAboutWalkbyToAmrSwitch, and a target of 0 overrides both with
    /// ExpectedDeviceWithWirelessSupport. Example: 0x41 and 0x01 both mask to 1 and pass.
    /// </summary>
    public static ECheckDataCompatibilityErrors CheckRadioMode(DataItemsSet itemsSrc_, DataItemsSet itemsTarget_) {
      ECheckDataCompatibilityErrors ret = ECheckDataCompatibilityErrors.None;

      DataItemBitsRFRadioSystem sourceRadioSystem = itemsSrc_.GetRFRadioSystemBitsValue() as DataItemBitsRFRadioSystem;
      DataItemBitsRFRadioSystem targetRadioSystem = itemsTarget_.GetRFRadioSystemBitsValue() as DataItemBitsRFRadioSystem;
      if (sourceRadioSystem == null || targetRadioSystem == null) {
        ret = ECheckDataCompatibilityErrors.CantIdentifyWirelessMode;
      } else {
        // &3 -> maybe with '0x40' for update firmware
        int iSourceRadioSystem = Convert.ToInt32(sourceRadioSystem.EnumValue) & 3;
        int iTargetRadioSystem = Convert.ToInt32(targetRadioSystem.EnumValue) & 3;
        if (iSourceRadioSystem != iTargetRadioSystem) {
          if (iSourceRadioSystem == 0) {
            if (iTargetRadioSystem != 0) {
              // no input component unit
              ret = ECheckDataCompatibilityErrors.NotPossibleToEnableWirelessMode;
            }
          } else {
            if (sourceRadioSystem.IsRadioSystemAmrOms && targetRadioSystem.IsRadioSystemWalkByOnly) {
              ret = ECheckDataCompatibilityErrors.AMRtoWalkbySwitchingNotPossible;
            }

            // display input
            if (itemsSrc_.IsUIState(DataItem.EUiState.WorkOrder) || itemsTarget_.IsUIState(DataItem.EUiState.WorkOrder)) {
              if (sourceRadioSystem.IsRadioSystemWalkByOnly && targetRadioSystem.IsRadioSystemAmrOms) {
                // note: mhv-319: no popup
                ret = ECheckDataCompatibilityErrors.AskAboutWalkbyToAmrSwitch;
              }
            }

            if (iTargetRadioSystem == 0) {
              ret = ECheckDataCompatibilityErrors.ExpectedDeviceWithWirelessSupport;
            }
          }
        }
      }

      return ret;
    }



    /// <summary>
    /// Checks in priority order: both sets must have radio, walk-by must become active, and unless
    /// the input is a mode C device, an input with walk-by-only active cannot go to a device
    /// without it.
    /// </summary>
    public static ECheckDataCompatibilityErrors IsValidWalkbyMode(DataItemsSet inputData_, DataItemsSet deviceData_) {
      ECheckDataCompatibilityErrors error = ECheckDataCompatibilityErrors.None;

      if (!(inputData_.HasRadio() && deviceData_.HasRadio())) {
        error = ECheckDataCompatibilityErrors.CantIdentifyWirelessMode;
      } else if (!WillBeWalkByDevice(inputData_, deviceData_)) {
        error = ECheckDataCompatibilityErrors.TargetDeviceHasNotWalkbyMode;
      } else if (!inputData_.IsRadioModeCDevice()) {
        if (inputData_.IsWalkByOnlyActive() && !deviceData_.IsWalkByOnlyActive()) {
          error = ECheckDataCompatibilityErrors.AMRtoWalkbySwitchingNotPossible;
        }
      }
      return error;
    }


    /// <summary>
    /// Walk-by counts as coming from the input only when the input has walk-by active and its radio
    /// system item is Checked; otherwise the device's current walk-by state decides.
    /// </summary>
    public static bool WillBeWalkByDevice(DataItemsSet inputData_, DataItemsSet deviceData_) {
      if (inputData_ == null) throw new ArgumentNullException("inputData_");
      if (deviceData_ == null) throw new ArgumentNullException("deviceData_");

      bool ret = false;
      if (inputData_.IsWalkByActive()) {
        DataItemBitsRFRadioSystem diRadio = inputData_.GetRFRadioSystemBitsValue() as DataItemBitsRFRadioSystem;
        if (diRadio != null && diRadio.Checked) {
          ret = true;
        }
      }
      if (!ret) {
        ret = deviceData_.IsWalkByActive();
      }

      return ret;
    }

    /// <summary>
    /// Return true if the target will be annual walk-by (for cut-off date).
    /// </summary>
    /// <param name="itemsSrc_"></param>
    /// <param name="itemsTarget_"></param>
    /// <returns></returns>
    public static bool WillbeWalkbyAnnualy(DataItemsSet itemsSrc_, DataItemsSet itemsTarget_) {
      bool ret = false;
      if (itemsSrc_ == null) throw new ArgumentNullException("itemsSrc_");
      if (itemsTarget_ == null) throw new ArgumentNullException("itemsTarget_");

      // The source decides when its monthly walk-by item exists and is Checked, else the target's
      // item; annual means that item's bit is not set, and with neither item present the result is
      // false.
      DataItemBitRFMonthlyWalkByMode srcWalkByMode = itemsSrc_.GetMonthlyWalkBy() as DataItemBitRFMonthlyWalkByMode;
      DataItemBitRFMonthlyWalkByMode destWalkByMode = itemsTarget_.GetMonthlyWalkBy() as DataItemBitRFMonthlyWalkByMode;
      if (srcWalkByMode != null && srcWalkByMode.Checked) {
        ret |= !srcWalkByMode.IsSet;
      } else if (destWalkByMode != null) {
        ret |= !destWalkByMode.IsSet;
      }
      return ret;
    }


    /// <summary>
    /// Accepts the listed wireless setting ids without checking them and returns None; any other id
    /// throws ArgumentOutOfRangeException.
    /// </summary>
    public static ECheckDataCompatibilityErrors IsAllowedWirelessSettings(DataItem wishValue_) {
      ECheckDataCompatibilityErrors ret = ECheckDataCompatibilityErrors.None;// not handled here

      EDataItem enumValue = (EDataItem)Enum.ToObject(typeof(EDataItem), wishValue_.Id);
      switch (enumValue) {
        case EDataItem.Active_5133:         // Active attribute
        case EDataItem.ActiveAlarm_5134:    // Active attribute for alarm
        case EDataItem.NetworkId_5138:      // Wireless network id (AMR/OMS only)
        case EDataItem.Start_5139:          // Active period start time
          // nothing to maintain here
          break;

        case EDataItem.SecureNetworkEnable_5122:     // Secure AES Encrypted
        case EDataItem.WalkbyOnlyWhenReady_5140:
          break;

        case EDataItem.MANUAL_KEY_INPUT_5123:        // secure register key
          // there is no checker; output of info only!
          break;

        default:
          throw new ArgumentOutOfRangeException();
      }
      return ret;
    }
  }
}
