/*
 * Runs the search for changed data as an asynchronous action. It checks that both sets exist and
 * are device sets, optionally verifies device identity, then lets ScdSearcher fill the result sets
 * and raises OnDataCompared with Result. It also passes itself to its helpers as IErrorShower and
 * ICutOffDateCorrection, so comparison errors reach ActionNotification and date corrections use
 * the read map. The exit code is ERROR unless every step succeeds.
 */
using Taldetec.Api.Threading;
using EExitCode = Taldetec.Api.Threading.DefaultExitCondition.EExitCode;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Core;
using Taldetec.Api.Core.CommonHandlers;
using Taldetec.Api.Tools;
using Taldetec.Api.Common.Attributes;
using System.ComponentModel;
using Taldetec.Api.Logging;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Device;

namespace Taldetec.Plugins.Device.Actions.SearchChanged
{
    public class SearchChangedData : ExecAsync, IErrorShower, ICutOffDateCorrection
    {
        ScdLogger _logger;
        ScdResultData _resultData;
        ScdResultAdder _resultAdder;


        readonly bool _doCheckDeviceIdentity;
        readonly bool _ignoreIdentNum;
        public ScdDataToCompare DataToCompare { get; set; }

        public event OnDataReadyHandler OnDataCompared;

        /// <summary>
        /// The adder gets this instance as its cut-off correction callback and shares _resultData
        /// with the searcher created in SearchForChangedData.
        /// </summary>
        public SearchChangedData(DataItemsSet readData_, DataItemsSet compareWithData_, bool checkDataIdent_, bool alwaysCheckCutoffDay_
            , IActionNotification actionNotification_, bool ignoreIdentNum_ = false )
            : base(EAction.READ_CHANGED_DATA, actionNotification_)
        {
            _logger = new ScdLogger();
            DataToCompare = new ScdDataToCompare();
            DataToCompare.ReadData = readData_;
            DataToCompare.CompareWithData = compareWithData_;
            
            _resultData = new ScdResultData();
            ICutOffDateCorrection corfec_ = this;
            _resultAdder = new ScdResultAdder(corfec_, _resultData, alwaysCheckCutoffDay_);

            _doCheckDeviceIdentity = checkDataIdent_;
            _ignoreIdentNum = ignoreIdentNum_;
        }

        public override void DoWork(object sender_, DoWorkEventArgs evArgs_)
        {
            EExitCode exitCode = EExitCode.ERROR;

            _logger.LogStart();

            // On null input the error is reported and the exit code is set inside the check; this
            // path returns without flushing the log.
            if(!CheckAndHandleDataIsNullError())
            {
                _logger.LogExit(base.ExitCode);
                return;
            }

            // If either set is not a DeviceDataItemsSet, no error is reported and the exit code
            // stays ERROR.
            if(IsDataOk())
                exitCode = DoMainWork();

            base.ExitCode = exitCode;

            _logger.LogExit(base.ExitCode);
            _logger.FlushLog();
        }

        private bool ActionError(Errors error_)
        {
            return ((IErrorShower)this).ActionError(error_);
        }
        
        /// <summary>
        /// Returns true only when a notification target received the error; the error is logged
        /// either way.
        /// </summary>
        bool IErrorShower.ActionError(Errors error_)
        {
            _logger.Log.ErrorFormat("ActionError = {0}", error_);
            if(ActionNotification != null)
            {
                ErrorEvent err = new ErrorEvent(error_);
                ActionNotification.Error(this, err);
                return true;
            }
            return false;
        }

        private bool CheckAndHandleDataIsNullError()
        {
            if(DataToCompare.ReadData == null || DataToCompare.CompareWithData == null)
            {
                ActionError(SearchChangedData.Errors.DataSetIsNull);
                base.ExitCode = EExitCode.ERROR;
                return false;
            }

            return true;
        }

        private bool IsDataOk()
        {
            bool ret = (DataToCompare.CompareWithData is DeviceDataItemsSet && DataToCompare.ReadData is DeviceDataItemsSet);
            return ret;
        }

        private EExitCode DoMainWork()
        {
            bool doExit = false;
            if (_doCheckDeviceIdentity)
            {
                if(!CheckDeviceIdentity())
                {
                    ActionError(SearchChangedData.Errors.DeviceNotEqualIdentification);
                    doExit = true;
                }
            }

            // OnDataCompared is raised even when the search fails, carrying whatever Result holds,
            // but not when the identity check fails.
            if(!doExit)
            {
                if(!SearchForChangedData())
                    doExit = true;
                
                DataReadyEventArgs evArgs = new DataItemsSetWEventArgs(_resultData.Result);
                InvokeOnDataCompared(evArgs);
            }

            return doExit ? EExitCode.ERROR : EExitCode.SUCCESS;
        }

        private bool CheckDeviceIdentity()
        {
            ScdDeviceIdentityChecker devIdChecker = new ScdDeviceIdentityChecker(DataToCompare);
            devIdChecker.IgnoreIdentNr = _ignoreIdentNum;
            return devIdChecker.CheckDeviceIdentity();
        }
        
        private bool SearchForChangedData()
        {
            ScdSearcher searcher = new ScdSearcher(DataToCompare, _resultData, _resultAdder, _logger, this);
            return searcher.DoSearchForChangedData();
        }

        /// <summary>
        /// Returns true only when the checker finds the date invalid and the corrector has changed
        /// it; a valid date is left as it is and gives false. The adder ignores this return value
        /// and reads the item's Checked flag instead.
        /// </summary>
        public bool CheckAndChangeCutOffDate(DataItemActualCutoffDateBase cutoffDateToCheck_, DataItemActualCutoffDateBase cutoffDateInDevice_)
        {
            bool ret = false;
            ScdCutOffDateChecker cutOffDateChecker = new ScdCutOffDateChecker();
            bool isDateKoll = cutOffDateChecker.Check(cutoffDateToCheck_, cutoffDateInDevice_, DataToCompare.ReadMap);
            if(!isDateKoll)
            {
                _logger.LogInfoInvalidCutOffDate(cutOffDateChecker.CutOffDate, cutOffDateChecker.DeviceDate);

                ScdCutOffDateCorrector cutoffDateCorrector = new ScdCutOffDateCorrector();
                cutoffDateCorrector.Correct(cutoffDateToCheck_, cutoffDateInDevice_, DataToCompare.ReadMap);
                ret = true;
            }
            return ret;
        }

        protected void InvokeOnDataCompared(DataReadyEventArgs evArgs_)
        {
            // Copying the delegate first keeps the call safe if a handler unsubscribes between the
            // null test and the invocation.
            OnDataReadyHandler tmp = OnDataCompared;
            if (tmp != null)
            {
                tmp(this, evArgs_);
            }
        }

        /// <summary>
        /// These numeric values travel to ActionNotification inside ErrorEvent.
        /// </summary>
        public enum Errors
        {
            DataSetIsNull = 11,
            NotCompatibleDataSets = 14,
            DeviceNotEqualIdentification = 24
        }
    }
}
