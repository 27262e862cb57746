/*
 * Decides whether the read and compare device data describe the same device or a compatible one.
 * With single configuration the identifications must match, optionally tolerating a differing
 * identification number; otherwise the AlbatrosIds built from both sets' model/version items must
 * be compatible. Null sets skip the check with None.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Logging;
using Taldetec.Api.Tools;
using Taldetec.Api.Data.Device;

namespace Taldetec.Plugins.Device.Actions.CheckDataCompatibility.Checkers {
  /// <summary>
  /// Checker for step one: Device same/other check
  /// </summary>
  public class SameOrCompatibleDeviceChecker {
    private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(SameOrCompatibleDeviceChecker));

    private readonly ICreateAlbatrosId _albatrosIdCreator;
    private readonly DeviceDataItemsSet _readData;
    private readonly DeviceDataItemsSet _compareData;

    public SameOrCompatibleDeviceChecker(ICreateAlbatrosId albatrosIdCreator_, DeviceDataItemsSet readData_, DeviceDataItemsSet compareData_) {
      _albatrosIdCreator = albatrosIdCreator_;
      _readData = readData_;
      _compareData = compareData_;
    }


    public ECheckDataCompatibilityErrors CheckIfSameOrDifferentDevice(bool isSingleConfiguration_, ECheckFlags checkFlags_) {
      if (_compareData == null || _readData == null) {
        // just skip that check (used for epower-sim device).
        // but parameter will be ignored.
        return ECheckDataCompatibilityErrors.None;
      }
      ECheckDataCompatibilityErrors ret = ECheckDataCompatibilityErrors.None;
      if (_compareData != null && _readData != null) {
        if (isSingleConfiguration_) {
          ret = CheckIfSameDevice(checkFlags_);
        } else {
          ret = CheckIfCompatibleDevice();
        }
      }
      return ret;
    }


    private ECheckDataCompatibilityErrors CheckIfSameDevice(ECheckFlags checkFlags_) {
      ECheckDataCompatibilityErrors retVal = ECheckDataCompatibilityErrors.None;

      // IsSameIdentification runs on the compare set against the read set; with
      // OkIfOnlyIdentificationNumberDifferent an IdentificationDiffer result is cleared, but any
      // other difference still fails with DifferentDeviceIdentification and is logged.
      ECheckIdentErrors checkResult = _compareData.IsSameIdentification(_readData);
      if ((checkFlags_ & ECheckFlags.OkIfOnlyIdentificationNumberDifferent) != 0) {
        // check can be ignored, if the only difference is the identification number
        if (checkResult == ECheckIdentErrors.IdentificationDiffer) {
          checkResult = ECheckIdentErrors.None;
        }
      }
      if (checkResult != ECheckIdentErrors.None) {
        retVal = ECheckDataCompatibilityErrors.DifferentDeviceIdentification;
        _log.ErrorFormat("compareData: {0}; {1}", checkResult, retVal);
      }

      return retVal;
    }

    private ECheckDataCompatibilityErrors CheckIfCompatibleDevice() {
      ECheckDataCompatibilityErrors retVal = ECheckDataCompatibilityErrors.None;

      // If either set lacks a device item, or the item is not a DataItemModelVersionBase, the
      // check passes with None; only a failed AlbatrosId.IsCompatible yields IncompatibleDevice.
      // The id creator given at construction builds both ids.
      DataItem readDeviceData = _readData.GetDeviceData();
      DataItem compareDeviceData = _compareData.GetDeviceData();

      if (readDeviceData != null && compareDeviceData != null) {
        DataItemModelVersionBase readModelVersionData = readDeviceData as DataItemModelVersionBase;
        DataItemModelVersionBase compareModelVersionData = compareDeviceData as DataItemModelVersionBase;
        if (readModelVersionData != null && compareModelVersionData != null) {
          AlbatrosId readAId = _albatrosIdCreator.CreateAlbatrosId(readModelVersionData.AlbatrosIdValue);

          AlbatrosId compareAId = _albatrosIdCreator.CreateAlbatrosId(compareModelVersionData.AlbatrosIdValue);

          if (!AlbatrosId.IsCompatible(readAId, compareAId, true, true, true)) {
            retVal = ECheckDataCompatibilityErrors.IncompatibleDevice;
          }
        }
      }

      return retVal;
    }
  }
}
