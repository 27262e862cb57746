/*
 * Checks a set of values read from a device against an expected set as a background action, and
 * reports the first check that fails. DoWork runs the stages in a fixed order, each only while the
 * result is still None: null sets, an optional identity comparison, a whole-set comparison with a
 * validity check, the device date against the PC clock, then per-item checks. A failure is mapped
 * by name from the common error enum onto the caller's TEnum, sent to the action notification as
 * severe, and sets ExitCode to Failure; success raises OnDataCompared. CheckDataCommon uses the
 * common error enum itself as TEnum.
 */
using System;
using System.ComponentModel;

using Taldetec.Api.Core;
using Taldetec.Api.Core.CommonHandlers;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Extensions;
using Taldetec.Api.Logging;
using Taldetec.Api.Tools;
using Taldetec.Api.Threading;


namespace Taldetec.Plugins.Device.Actions
{
    /// <summary>
    /// TEnum is the error enum reported to listeners. The constraints also admit non-enum value
    /// types such as int, so the constructor checks IsEnum at run time. Subclasses can replace
    /// CheckDevice, CheckDataItems and CheckDataItem to change the later stages.
    /// </summary>
    public class CheckData<TEnum> : ExecAsync where TEnum:struct, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// When true, DoWork first compares the identification of both sets and reports
        /// DataSetIsNull if either one is not a DeviceDataItemsSet.
        /// </summary>
        private readonly bool _doCheckDeviceIdentity = false;
        /// <summary>
        /// When true, a DateOfNextBillPeriod item is checked even if it is read-only, invisible or
        /// not marked Checked.
        /// </summary>
        private readonly bool _alwaysCheckCutoffDay = false;

        /// <summary>
        /// Values read from the device. The setter is public but the getter is private, so callers
        /// can supply the read data after construction without reading it back.
        /// </summary>
        public DataItemsSet ReadItems { private get; set; }

        /// <summary>
        /// Null when ReadItems is null or is a plain DataItemsSet; the identity check depends on
        /// this cast.
        /// </summary>
        private DeviceDataItemsSet ReadDeviceItems
        {
            get
            {
                return this.ReadItems as DeviceDataItemsSet;
            }
        }

        /// <summary>
        /// Expected values, settable only inside this class, so in practice fixed by the
        /// constructor.
        /// </summary>
        protected DataItemsSet CheckItems { get; private set; }

        protected DeviceDataItemsSet CheckDeviceItems
        {
            get
            {
                return this.CheckItems as DeviceDataItemsSet;
            }
        }


        /// <summary>
        /// Leaves both sets null, with the identity check on and the forced cutoff check off.
        /// </summary>
        protected CheckData() : this(null, null, true, false, null)
        {
        }

        protected CheckData(DataItemsSet readItems_, DataItemsSet checkItems_
                            , bool doCheckDeviceIdentity_, bool alwaysCheckCutoffDay_
                            , IActionNotification actionNotification_)
            : base(EAction.Checker, actionNotification_)
        {
            // A constraint cannot require an enum here, so for example CheckData<int> compiles but
            // throws ArgumentException at construction.
            Type typeParamClass = typeof(TEnum);
            if (!typeParamClass.IsEnum)
            {
                throw new ArgumentException("Type parameter must be an Enum!");
            }
            this.ReadItems = readItems_;
            this.CheckItems = checkItems_;
            this._doCheckDeviceIdentity = doCheckDeviceIdentity_;
            this._alwaysCheckCutoffDay = alwaysCheckCutoffDay_;
        }


        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(CheckData<TEnum>));

        /// <summary>
        /// Looks up the TEnum member with the given name, passing defaultValue_ to EnumExtensions
        /// for names it cannot match.
        /// </summary>
        private static TEnum GetErrEnum(String enumName_, TEnum defaultValue_ = default(TEnum))
        {
            var retVal = EnumExtensions.GetEnumValue<TEnum>(enumName_, defaultValue_, true);

            return retVal;
        }

        /// <summary>
        /// Translates a common error to the TEnum member of the same name, for example
        /// DataSetIsNull to TEnum.DataSetIsNull. TEnum should therefore declare the common error
        /// names it wants reported; for other names the lookup receives default(TEnum).
        /// </summary>
        private static TEnum GetErrEnum(ECheckDataCommonErrors value_, TEnum defaultValue_ = default(TEnum))
        {
            String name = EnumExtensions.GetEnumName<ECheckDataCommonErrors>(value_, true);
            TEnum retVal = CheckData<TEnum>.GetErrEnum(name, defaultValue_);

            return retVal;
        }

        private static Int32 ErrNumToInteger( TEnum value_)
        {
            var retVal = EnumExtensions.ToInt32(value_, true, 0);
            return retVal;
        }

        /// <summary>
        /// Goes through the integer value so that ErrorEventArgs gets a boxed System.Enum of type
        /// TEnum rather than the generic value.
        /// </summary>
        private static Enum ErrNumToEnum( TEnum value_)
        {
            var intVal = CheckData<TEnum>.ErrNumToInteger( value_);
            Enum retVal = (Enum) Enum.ToObject(typeof(TEnum), intVal);
            return retVal;
        }

        public override void DoWork(object sender_, DoWorkEventArgs evArgs_)
        {
            // Starts as Ok and is downgraded to Failure by either error branch below.
            this.ExitCode = DefaultExitCondition.EExitCode.Ok;
            if (this.ReadItems == null || this.CheckItems == null)
            {
                this.SendActionNotificationError(CheckData<TEnum>.GetErrEnum(ECheckDataCommonErrors.DataSetIsNull), ErrorEventArgs.ESeverity.Severe);
                this.ExitCode = DefaultExitCondition.EExitCode.Failure;
            }
            else
            {
                if (CheckData<TEnum>._log.IsDebugEnabled)
                {
                    CheckData<TEnum>._log.Debug(@"*************** Check Data ***************");
                    this.CheckItems.DumpDataToLog(CheckData<TEnum>._log, @"CheckItems");
                    this.ReadItems.DumpDataToLog(CheckData<TEnum>._log, @"ReadItems");
                }
                // Every stage below runs only while this is still None, so the first failing stage
                // decides the reported error.
                ECheckDataCommonErrors checkResult = ECheckDataCommonErrors.None;


                if (this._doCheckDeviceIdentity)
                {
                    // Both sets must be device sets to compare identification. Otherwise the check
                    // fails as DataSetIsNull, even though the sets themselves are present.
                    if (ReadDeviceItems != null && CheckDeviceItems != null)
                    {
                        ECheckIdentErrors identCheckResult = CheckDeviceItems.IsSameIdentification(ReadDeviceItems);
                        if (identCheckResult != ECheckIdentErrors.None)
                        {
                            checkResult = ECheckDataCommonErrors.DifferentDeviceIdentification;
                            CheckData<TEnum>._log.ErrorFormat(@"CheckDeviceItems = {0}; {1}", identCheckResult, checkResult);
                        }
                    }
                    else
                    {
                        checkResult = ECheckDataCommonErrors.DataSetIsNull;
                    }
                }
                if (checkResult == ECheckDataCommonErrors.None )
                {
                    // Any difference between the whole sets fails the check. The error is reported
                    // as different identification, unless the read set itself reports an invalid
                    // state, which turns it into InvalidDeviceIdentification.
                    if (this.ReadItems.CompareTo(this.CheckItems) != 0)
                    {
                        checkResult = ECheckDataCommonErrors.DifferentDeviceIdentification;
                        ECheckIdentErrors identCheckResult = this.ReadItems.ValidState();
                        if (identCheckResult != ECheckIdentErrors.None)
                        {
                            checkResult = ECheckDataCommonErrors.InvalidDeviceIdentification;
                            CheckData<TEnum>._log.ErrorFormat(@"ReadItems = {0}; {1}", identCheckResult, checkResult);
                        }
                    }
                }
                if (checkResult == ECheckDataCommonErrors.None )
                {
                    // Device-level checks; by default, the device date against the PC clock.
                    checkResult = CheckDevice();
                }
                if (checkResult == ECheckDataCommonErrors.None )
                {
                    checkResult = CheckDataItems();
                }
                if (checkResult == ECheckDataCommonErrors.None )
                {
                    // Success is signalled with an event that carries no data set.
                    var args = new DataItemsSetWEventArgs(null);
                    this.InvokeOnDataCompared(args);
                }
                else
                {
                    // The common error is converted to TEnum for the notification; the returned
                    // event args are also written to the debug log.
                    var errStrong = CheckData<TEnum>.GetErrEnum(checkResult);
                    var er1 = this.SendActionNotificationError(errStrong, ErrorEventArgs.ESeverity.Severe);
                    if (CheckData<TEnum>._log.IsDebugEnabled)
                    {
                        Utils.DebugShowErrorArgs(CheckData<TEnum>._log, this, er1);
                    }
                    this.ExitCode = DefaultExitCondition.EExitCode.Failure;
                }
                // Flushes the debug output at the end of each run, successful or not.
                if (CheckData<TEnum>._log.IsDebugEnabled)
                {
                    Utils.FlushLog(CheckData<TEnum>._log);
                }
            }
        }

        /// <summary>
        /// Builds the event args even when there is no listener and returns them, so DoWork can log
        /// what would have been sent.
        /// </summary>
        private ErrorEventArgs SendActionNotificationError(TEnum errorId_,
                                                            ErrorEventArgs.ESeverity severity_
                                                            )
        {
            var ev = CheckData<TEnum>.ErrNumToEnum( errorId_);
            var args = new ErrorEventArgs(ev, severity_);
            if (this.ActionNotification != null)
            {
                this.ActionNotification.Error(this, args);
            }
            return args;
        }

        /// <summary>
        /// Takes the device date from the read set. A missing item, or one that is not a
        /// DataItemDateTime, is only logged as a warning and the check passes.
        /// </summary>
        protected virtual ECheckDataCommonErrors CheckDevice()
        {
            ECheckDataCommonErrors retVal = ECheckDataCommonErrors.None;
            DataItem id = this.ReadItems.GetDeviceDate();
            DataItemDateTime diDevDate = id as DataItemDateTime;
            if (diDevDate != null)
            {
                retVal = CheckData<TEnum>.CheckDeviceDate(diDevDate);
            }
            else
            {
                CheckData<TEnum>._log.WarnFormat(@"No value for device date {0} or {1}) found; unable to check against computer date (will be ignored)!"
                                                    , EDataItem.DeviceDateTime
                                                    , EDataItem.DeviceDateWoTime
                                                    );
            }
            return retVal;
        }

        protected virtual ECheckDataCommonErrors CheckDataItems()
        {
            ECheckDataCommonErrors retVal = ECheckDataCommonErrors.None;
            // Only DataItemValueBase items are checked; other items are skipped. The loop stops at
            // the first result other than None or Ignored and returns it. Otherwise it returns the
            // result of the last value item checked, or None when there is none.
            foreach (DataItem dataItem in this.CheckItems.Items)
            {
                DataItemValueBase checkValue = dataItem as DataItemValueBase;
                if (checkValue != null)
                {
                    retVal = CheckDataItem(checkValue);
                    switch (retVal)
                    {
                        case ECheckDataCommonErrors.None:
                        case ECheckDataCommonErrors.Ignored:
                            continue;
                    }
                    break;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Decides whether an item needs checking and runs its check. Items that are not checked,
        /// or that have no specific check, give None.
        /// </summary>
        protected virtual ECheckDataCommonErrors CheckDataItem(DataItemValueBase checkValue_)
        {
            Boolean doCheckValue = false;
            // Normally an item is checked only when it is editable and visible and its Checked
            // flag is set.
            if (!checkValue_.IsSetReadOnlyAttribute()
                && !checkValue_.IsUIState(DataItem.EUiState.Invisible)
                && !checkValue_.ReadOnly)
            {
                doCheckValue = checkValue_.Checked;
            }

            EDataItem idDataItem = checkValue_.Id;
            // The forced cutoff check overrides the editable, visible and Checked conditions for
            // this single item id.
            if (idDataItem == EDataItem.DateOfNextBillPeriod && this._alwaysCheckCutoffDay)
            {
                doCheckValue = true;
            }

            ECheckDataCommonErrors result = ECheckDataCommonErrors.None;

            if (doCheckValue)
            {
                // Only DateOfNextBillPeriod has a check. An item with that id that is not a
                // DataItemActualCutoffDateBase also gives None.
                switch (idDataItem)
                {
                    case EDataItem.DateOfNextBillPeriod:
                        DataItemActualCutoffDateBase diCutoffDate = checkValue_ as DataItemActualCutoffDateBase;
                        if (diCutoffDate != null)
                        {
                            result = CheckCutOffDay(diCutoffDate);
                        }
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// Throws on a null item. An item whose value is not the device date type reaches the other
        /// overload as null and passes.
        /// </summary>
        public static ECheckDataCommonErrors CheckDeviceDate(DataItemDateTime diDevDate_)
        {
            if (diDevDate_ == null)
            {
                throw new ArgumentNullException("diDevDate_");
            }
            TaldetecDateTime taldetecDevDate = diDevDate_.Value as TaldetecDateTime;

            return CheckData<TEnum>.CheckDeviceDate(taldetecDevDate);
        }

        /// <summary>
        /// Compares a device date with the PC clock and allows a difference of at most 30 hours
        /// either way. A null date passes with an info log; an invalid, empty or unconstructible
        /// date gives MismatchingDeviceAndComputerDate.
        /// </summary>
        public static ECheckDataCommonErrors CheckDeviceDate( TaldetecDateTime taldetecDevDate_)
        {
            if (taldetecDevDate_ == null)
            {
                CheckData<TEnum>._log.InfoFormat(@"Value for device date is <null>; unable to check against computer date (will be ignored)!");
                return ECheckDataCommonErrors.None;
            }

            ECheckDataCommonErrors retVal = ECheckDataCommonErrors.None;

            if (!taldetecDevDate_.Valid)
            {
                CheckData<TEnum>._log.WarnFormat(@"Value for device date is invalid: Y-M-D: {0}-{1}-{2}"
                    , taldetecDevDate_.Year
                    , taldetecDevDate_.Month
                    , taldetecDevDate_.Day
                    );
                retVal = ECheckDataCommonErrors.MismatchingDeviceAndComputerDate;
            }
            if ( retVal == ECheckDataCommonErrors.None && taldetecDevDate_.IsEmpty)
            {
                CheckData<TEnum>._log.WarnFormat(@"Value for device date is empty.");
                retVal = ECheckDataCommonErrors.MismatchingDeviceAndComputerDate;
            }

            if (retVal == ECheckDataCommonErrors.None)
            {
                try
                {
                    // Seconds are dropped on both sides, and for a date without time the hours and
                    // minutes are zero on both sides, so the comparison is by whole days. A device
                    // date one day behind gives 24 h and passes; two days behind gives 48 h and
                    // fails. With time, a device at 10:00 yesterday against 17:00 today gives 31 h
                    // and fails.
                    DateTime dateDevDate = new DateTime(taldetecDevDate_.Year
                                                , taldetecDevDate_.Month
                                                , taldetecDevDate_.Day
                                                , taldetecDevDate_.IsDateTime ? taldetecDevDate_.Hour : 0
                                                , taldetecDevDate_.IsDateTime ? taldetecDevDate_.Minute : 0
                                                , 0
                                                );
                    DateTime dateNowDate = new DateTime(DateTime.Now.Year
                                                            , DateTime.Now.Month
                                                            , DateTime.Now.Day
                                                            , taldetecDevDate_.IsDateTime ? DateTime.Now.Hour : 0
                                                            , taldetecDevDate_.IsDateTime ? DateTime.Now.Minute : 0
                                                            , 0
                                                            );
                    double diffHrs = (dateNowDate - dateDevDate).TotalHours;
                    // The absolute value is taken, so a device clock ahead of the PC fails the
                    // same way as one behind.
                    diffHrs = Math.Abs(diffHrs);
                    const int MAX_DIFF_HOURS = 30;
                    if (diffHrs > MAX_DIFF_HOURS)
                    {
                        String format = @"yyyy-MM-dd";
                        if (taldetecDevDate_.IsDateTime)
                        {
                            format = String.Concat(format, @" HH:mm");
                        }
                        // The format string is spliced into the placeholders, for example
                        // {0:yyyy-MM-dd HH:mm} when the date has a time; {2} is the limit in
                        // hours.
                        CheckData<TEnum>._log.WarnFormat(@"Device date ({0:"+format+@"}) differs more than {2}h from PC date ({1:"+format+@"})"
                                                            , dateDevDate
                                                            , dateNowDate
                                                            , MAX_DIFF_HOURS
                                                            );
                        retVal = ECheckDataCommonErrors.MismatchingDeviceAndComputerDate;
                    }
                }
                catch
                {
                    // DateTime throws for field values out of range, such as month 13 or day 31 in
                    // a 30-day month, and that is reported as a mismatch too.
                    CheckData<TEnum>._log.WarnFormat(@"Value for device date is invalid: Y-M-D: {0}-{1}-{2}"
                                , taldetecDevDate_.Year
                                , taldetecDevDate_.Month
                                , taldetecDevDate_.Day
                                );
                    retVal = ECheckDataCommonErrors.MismatchingDeviceAndComputerDate;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Rejects a null item with ArgumentNullException. Any other item gives None, so cutoff
        /// items pass the check.
        /// </summary>
        protected ECheckDataCommonErrors CheckCutOffDay(DataItemActualCutoffDateBase cutoffValue_)
        {
            if (cutoffValue_ == null)
            {
                throw new ArgumentNullException("cutoffValue_");
            }
            ECheckDataCommonErrors retVal = ECheckDataCommonErrors.None;

            return retVal;
        }
        /// <summary>
        /// Raised by DoWork when every check has passed.
        /// </summary>
        public event OnDataReadyHandler OnDataCompared;
        private void InvokeOnDataCompared(DataReadyEventArgs evArgs_)
        {
            // Copies the delegate to a local first, so a handler removed by another thread after
            // the null test cannot cause a call on null.
            var e = this.OnDataCompared;
            if (e != null)
            {
                e(this, evArgs_);
            }
        }
    }


    /// <summary>
    /// Here TEnum is ECheckDataCommonErrors, so GetErrEnum maps each common error onto itself and
    /// needs no matching names in another enum.
    /// </summary>
    public class CheckDataCommon : CheckData<ECheckDataCommonErrors>
    {
        protected CheckDataCommon()
        { }

        public CheckDataCommon(DataItemsSet readItems_
                                , DataItemsSet checkItems_
                                , bool doCheckDeviceIdentity_
                                , bool alwaysCheckCutoffDay_
                                , IActionNotification actionNotification_)
            : base(readItems_, checkItems_, doCheckDeviceIdentity_, alwaysCheckCutoffDay_, actionNotification_)
        { }
    }
}
