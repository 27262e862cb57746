using System;
using Taldetec.Api.Core;
using CommonHandlers = Taldetec.Api.Core.CommonHandlers;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Logging;
using Taldetec.Api.Mbus;
using Taldetec.Api.Threading;
using Taldetec.Api.Tools;
using Taldetec.Plugins.Device.Actions.CheckDataCompatibility.Checkers;

namespace Taldetec.Plugins.Device.Actions.CheckDataCompatibility {
    using Exception = System.Exception;

  /// <summary>
  /// The check for compatibility is made in three steps
  ///  1) check if its a different device (not allowed to transmit -> stop)
  ///  2) check if its compatible per se (hardware wise)
  ///  3) check if its usable/safe for transmission (-> present warnings)
  /// </summary>
  public abstract partial class CheckDataCompatibilityBase : ExecAsync, ICreateAlbatrosId {
    private readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(CheckDataCompatibilityBase));

    protected readonly bool _doCheckForSingleConfig;
    /// <summary>
    /// Never assigned here, so a successful check always raises OnDataCompared with a null
    /// DataItemsSet.
    /// </summary>
    protected readonly DataItemsSet _result = null;
    public DataItemsSet ReadData { protected get; set; }
    public DataItemsSet CompareWithData { get; set; }

    /// <summary>
    /// The result of the execution of this Action as DataItemsSet.
    /// The DataItemsSet may have been modified by the Stages of this Action.
    /// </summary>
    public event CommonHandlers.OnDataReadyHandler OnDataCompared = null;

    protected void InvokeOnDataCompared(DataReadyEventArgs arg_) {
      // Copies the delegate first so a handler unsubscribing on another thread cannot null it
      // between the test and the call.
      CommonHandlers.OnDataReadyHandler ev_ = OnDataCompared;
      if (ev_ != null) ev_(this, arg_);
    }


    /// <summary>
    /// Both sets may be null here; Check reports that as DataSetIsNull instead of the constructor
    /// throwing.
    /// </summary>
    protected CheckDataCompatibilityBase(DataItemsSet readData_, DataItemsSet compareWithData_,
      bool doCheckForSingleConfig_, IActionNotification actionNotification_)
      : base(EAction.CheckDataCompatibility, actionNotification_) {
      ReadData = readData_;
      CompareWithData = compareWithData_;
      _doCheckForSingleConfig = doCheckForSingleConfig_;
    }




    protected DataItemCheckerImplementation _dataItemCheckerImplementation = new DataItemCheckerImplementation();

    /// <summary>
    /// With no ActionNotification attached, the error only reaches the debug log.
    /// </summary>
    protected void SendActionNotificationError(System.Enum errorId_,
      ErrorEventArgs.ESeverity severity_ = ErrorEventArgs.ESeverity.Error) {
      ErrorEventArgs arg = new ErrorEventArgs(errorId_, severity_);
      if (ActionNotification != null) {
        ActionNotification.Error(this, arg);
      }
      if (_log.IsDebugEnabled) Utils.DebugShowErrorArgs(_log, this, arg);
    }


    /// <summary>
    /// Starts from Success and only switches to Failure, so a run never keeps the exit code of an
    /// earlier run.
    /// </summary>
    protected void Check(ECheckFlags checkFlags_) {
      ExitCode = DefaultExitCondition.EExitCode.Success;
      ECheckDataCompatibilityErrors error = ECheckDataCompatibilityErrors.None;
      
      // Stops before the dumps and checks below, which all dereference both sets.
      if (ReadData == null || CompareWithData == null) {
        SendActionNotificationError(ECheckDataCompatibilityErrors.DataSetIsNull, ErrorEventArgs.ESeverity.Error);
        ExitCode = DefaultExitCondition.EExitCode.Failure;
        return;
      }

      OutputToLog();

      error = DoAllChecks(checkFlags_);

      // OnDataCompared is raised only when every step passed; on failure the caller learns of it
      // through ExitCode and the error notification.
      if (error == ECheckDataCompatibilityErrors.None) {
        DataReadyEventArgs arg = new DataItemsSetWEventArgs(_result);
        InvokeOnDataCompared(arg);
      } else {
        ExitCode = DefaultExitCondition.EExitCode.Failure;
      }

      OutputError(error);

      Utils.FlushLog(_log);
    }


    /// <summary>
    /// Steps run in a fixed order and stop at the first error, so only one error is ever reported;
    /// the device identity check must come first because nothing else matters for another device.
    /// </summary>
    private ECheckDataCompatibilityErrors DoAllChecks(ECheckFlags checkFlags_) {
      ECheckDataCompatibilityErrors error = ECheckDataCompatibilityErrors.None;
      try {
        error = CheckIfSameOrDifferentDevice(checkFlags_);

        if (error == ECheckDataCompatibilityErrors.None) {
          error = CheckForDataSetCompatibility(checkFlags_);
        }

        if (error == ECheckDataCompatibilityErrors.None) {
          error = CheckDeviceDateAgainstComputerDate();
        }

        if (error == ECheckDataCompatibilityErrors.None) {
          error = CheckIfAllowedTargetDevice(CompareWithData, ReadData);
        }

        if (error == ECheckDataCompatibilityErrors.None) {
          error = CheckDataItems();
        }

      } catch (Exception ex_) {
        _log.Error(ex_);
        error = ECheckDataCompatibilityErrors.ExceptionWasThrown;
      }

      return error;
    }


    private ECheckDataCompatibilityErrors CheckIfSameOrDifferentDevice(ECheckFlags checkFlags_) {
      Api.Data.Device.DeviceDataItemsSet readData = ReadData as Api.Data.Device.DeviceDataItemsSet;
      Api.Data.Device.DeviceDataItemsSet compareData = CompareWithData as Api.Data.Device.DeviceDataItemsSet;
      // Sets that are not DeviceDataItemsSet skip the identity check entirely, and
      // _doCheckForSingleConfig has no effect for them.
      if (readData == null || compareData == null) {
        // just skip that check (used for epower-sim device).
        // but parameter will be ignored.
        return ECheckDataCompatibilityErrors.None;
      }
      ECheckDataCompatibilityErrors ret = ECheckDataCompatibilityErrors.None;

      SameOrCompatibleDeviceChecker checker = new SameOrCompatibleDeviceChecker(this, readData, compareData);
      ret = checker.CheckIfSameOrDifferentDevice(_doCheckForSingleConfig, checkFlags_);

      return ret;
    }

    /// <summary>
    /// Unlike the identity check, this step throws for a non-device ReadData, which DoAllChecks
    /// turns into ExceptionWasThrown.
    /// </summary>
    private ECheckDataCompatibilityErrors CheckForDataSetCompatibility(ECheckFlags checkFlags_) {
      Api.Data.Device.DeviceDataItemsSet readData = ReadData as Api.Data.Device.DeviceDataItemsSet;
      if (readData == null) {
        throw new ArgumentException("Invalid ReadData");
      }
      ECheckDataCompatibilityErrors retVal = ECheckDataCompatibilityErrors.None;
      Taldetec.Api.Data.Device.DeviceDataItemsSet.ECompFlags compFlags = Taldetec.Api.Data.Device.DeviceDataItemsSet.ECompFlags.ModeA;
      // IgnoreMedium drops the medium from the hardware comparison; without it ModeA is used.
      if ((checkFlags_ & ECheckFlags.IgnoreMedium) != 0) {
        compFlags = Taldetec.Api.Data.Device.DeviceDataItemsSet.ECompFlags.ModeWithoutMedium;
      }
      bool same = readData.CheckForCompatibility(CompareWithData, compFlags);
      if (!same) {
        retVal = ECheckDataCompatibilityErrors.DifferentDeviceIdentification;
        // A mismatch is reported as InvalidDeviceIdentificationFound instead when the read data
        // itself has a non-zero ident state, so a broken read is not blamed on the target device.
        Api.Data.Device.ECheckIdentErrors checkResult = ReadData.ValidState();
        if (checkResult != 0) {
          retVal = ECheckDataCompatibilityErrors.InvalidDeviceIdentificationFound;
          _log.ErrorFormat("ReadData = {0}; {1}", checkResult, retVal);
        }
      }
      return retVal;
    }

    /// <summary>
    /// test if deviceDate is near to PC date with tolerance of 30h; If not the warning:
    /// "The device date and PC date are not in sync" is output
    /// For better visibility the warning is logged as error in the log file.
    /// </summary>
    /// <returns></returns>
    protected ECheckDataCompatibilityErrors CheckDeviceDateAgainstComputerDate() {
      return DeviceDateChecker.CheckDeviceDateAgainstComputerDate(ReadData.GetDeviceDate());
    }


    /// <summary>
    /// Target is ReadData and source is CompareWithData; CheckRadioMode takes them in swapped
    /// order, target first.
    /// </summary>
    protected virtual ECheckDataCompatibilityErrors CheckIfAllowedTargetDevice(DataItemsSet itemsSrc_, DataItemsSet itemsTarget_) {
      ECheckDataCompatibilityErrors ret = ECheckDataCompatibilityErrors.None;

      if (itemsSrc_ == null) throw new ArgumentNullException("itemsSrc_");
      if (itemsTarget_ == null) throw new ArgumentNullException("itemsTarget_");

      ret = RadioCompatibilityChecker.CheckRadioMode(itemsTarget_, itemsSrc_);

      return ret;
    }


    protected ECheckDataCompatibilityErrors CheckDataItems() {
      DataItemChecker checker = new DataItemChecker(_dataItemCheckerImplementation, ReadData, CompareWithData);

      return checker.CheckDataItems();
    }


    /// <summary>
    /// Output the two data sets (the read and the write) to the log (see propertyLog4net -> filename TALDETEC
    /// </summary>
    private void OutputToLog() {
      if (_log.IsDebugEnabled) {
        _log.Debug("************************ Check Data Compatibility *********************************");
        CompareWithData.DumpDataToLog(_log, "CompareWithData");
        ReadData.DumpDataToLog(_log, "ReadData");
      }
    }

    /// <summary>
    /// Output the given error as error in the ActionNotification
    /// </summary>
    /// <param name="error_"></param>
    private void OutputError(ECheckDataCompatibilityErrors error_) {
      // Both conditions are needed: a Failure with error None is not reported twice, and None
      // never produces a notification.
      if (ExitCode == DefaultExitCondition.EExitCode.Failure && error_ != ECheckDataCompatibilityErrors.None) {
        SendActionNotificationError(error_, ErrorEventArgs.ESeverity.Error);
      }
    }

  }
}
