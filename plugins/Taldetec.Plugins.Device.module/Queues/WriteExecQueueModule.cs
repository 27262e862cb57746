/*
 * Writes user-supplied parameter values to a module through a chain of steps: open the connection,
 * read current values, optionally prepare data, check compatibility, keep only changed values,
 * write, read back, verify, and produce the read-all result. The steps are built in Init rather
 * than in the constructor, so WriteModeImmediate and _execPrepareData can be set in between. Event
 * handlers move data along the chain. The first read feeds the compatibility, change search, write
 * and prepare steps. The change search narrows _writeData for the write step, and the read back
 * feeds verification and the read-all step.
 */
using System.ComponentModel;

using Taldetec.Api.Data;
using Taldetec.Api.Mbus;
using Taldetec.Api.Threading;

using Taldetec.Plugins.Device.Actions;
using Taldetec.Plugins.Device.Actions.SearchChanged;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Data.DataItemsChannel;
using Taldetec.Plugins.Device.Helpers;
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.Memory;
using Taldetec.Plugins.Device.module.Actions.CheckDataCompatibility;
using Taldetec.Plugins.Device.module.Data;
using Taldetec.Plugins.Device.module.Memory;
using Taldetec.Plugins.Device.module.Transformers;
using Taldetec.Plugins.Device.Threading;
using Taldetec.Protocol.Mbus;
using Taldetec.Protocol.Mbus.Interaction;

namespace Taldetec.Plugins.Device.module.Queues
{
    internal class WriteExecQueueModule : DeviceExecQueue
    {
        #region Fields

        /// <summary>
        /// Started in the constructor and reported once verification ends, so the total covers the
        /// whole queue.
        /// </summary>
        private TransferredBytesCounterMbus _transferredBytesCounter;
        /// <summary>
        /// Added to the queue only when it is set before Init. Its ReadData and WriteData are
        /// filled only if it implements IPrepareData.
        /// </summary>
        protected DeviceModuleInteraction _execPrepareData               = null;
        private DeviceModuleReadParamData _execReadBeforeWrite           = null;
        private DeviceModuleReadParamData _execReadAfterWrite            = null;
        private CheckDataCompatibilityModule _execCheckCompatibility     = null;
        private SearchChangedData _execSearchChanged                     = null;
        private DeviceModuleWriteParamData _execWrite                    = null;
        private VerifyData _verifyData                                   = null;
        private DeviceModuleProduceReadAllData _execProduceReadAllData   = null;

        protected readonly DeviceMemoryModule _deviceMemory              = (DeviceMemoryModule)DeviceMemoryS<DeviceMemoryModule>.GetInst();

        protected readonly InteractionData _interaction                  = default(InteractionData); //interaction for read/write
        private readonly ExecCreateConnection _execCreateConnection      = null;
        /// <summary>
        /// Selects the single or multi write step and is passed to the compatibility and change
        /// search steps.
        /// </summary>
        private readonly bool _isSingleMode                              = false;

        private DeviceDataItemsModule _readData                          = null;
        /// <summary>
        /// Starts as the caller's full write set and is replaced by the changed subset reported by
        /// the change search.
        /// </summary>
        protected DeviceDataItemsModule _writeData                       = null;

        /// <summary>
        /// Null when no prepare step was set or when it does not implement IPrepareData.
        /// </summary>
        private IPrepareData ExecIPrepareData
        {
            get { return _execPrepareData as IPrepareData; }
        }

        /// <summary>
        /// Copied into the write step when Init builds it, so setting it after Init does not reach
        /// that step.
        /// </summary>
        protected bool WriteModeImmediate
        {
            private get;
            set;
        }
        #endregion

        #region ClassLifecycle

        public WriteExecQueueModule(InteractionData interaction_,
                                    ExecCreateConnection execCreateConnection_, 
                                    DataItemsSet writeData_,
                                    bool singleMode_) 
            : base(interaction_.StateData, (MbusProtocolAsync)interaction_.Protocol, interaction_.ActionNotification)
        {
            _interaction            = interaction_;
            _execCreateConnection   = execCreateConnection_;
            _writeData              = (DeviceDataItemsModule)writeData_;
            _isSingleMode           = singleMode_;


            // Steps report to this wrapper, and the handlers below decide what reaches the
            // caller's notification.
            base.ActionNotificationImplementation = new ActionNotification(interaction_.ActionNotification, Taldetec.Api.Threading.ActionNotification.OnSFE);
            base.ActionNotificationImplementation.DebugName = "WriteExecQueueModule";


            _transferredBytesCounter = new TransferredBytesCounterMbus();
            _transferredBytesCounter.StartMeasureTransferedBytes();
        }
        #endregion

        #region Public interface

        /// <summary>
        /// Must run before the queue executes, since the constructor adds no steps.
        /// </summary>
        public override void Init()
        {
            CreateExecs();
        }
        #endregion

        #region Private/Protected interface

        #region ExecCreation

        private void CreateExecs()
        {
            InteractionData interaction = _interaction;
            interaction.DeviceMemory = _deviceMemory;
            interaction.ActionNotification = this.ActionNotificationImplementation;

            _execReadBeforeWrite                     = new DeviceModuleReadParamData(interaction);
            _execReadBeforeWrite.UpdateTypeAttributesFlag = false;
            // _readData is still null here. Both steps get the real read set from
            // execReadBeforeWrite_OnDataReceived before they run.
            _execCheckCompatibility                  = new CheckDataCompatibilityModule(_readData, _writeData, _isSingleMode, this.ActionNotificationImplementation);
            _execSearchChanged                       = new SearchChangedData(_readData, _writeData, _isSingleMode, !_isSingleMode, this.ActionNotificationImplementation, true);
            if (_isSingleMode)
            {
                _execWrite                               = new DeviceModuleWriteParamData(interaction);
            }
            else
            {
                _execWrite                               = new DeviceModuleWriteParamDataMp(interaction);
            }
            _execWrite.WriteModeImmediate                = this.WriteModeImmediate;

            _execReadAfterWrite                      = new DeviceModuleReadParamData(interaction);
            // The read back updates type attributes, unlike the read before the write.
            _execReadAfterWrite.UpdateTypeAttributesFlag = true;

            // VerifyData starts from an empty default record and ignores the medium for every
            // module kind in this queue.
            DataItemsSet defaultRecord               = new DeviceDataItemsModule();
            _verifyData                              = new VerifyData(defaultRecord, this.ActionNotificationImplementation);
            _verifyData.IgnoreMediumForCompatibilityCheck = true;
            InteractionData interactionForAddRead    = _interaction;
            interactionForAddRead.DeviceMemory               = _deviceMemory;
            _execProduceReadAllData                  = new DeviceModuleProduceReadAllData(interactionForAddRead);

            this.ActionNotificationImplementation.OnDataReady += new Taldetec.Api.Core.CommonHandlers.OnDataReadyHandler(ActionNotification_OnDataReady);

            _execReadBeforeWrite.OnDataReceived      += new Taldetec.Api.Core.CommonHandlers.OnDataReadyHandler(execReadBeforeWrite_OnDataReceived);
            _execSearchChanged.OnDataCompared        += new Taldetec.Api.Core.CommonHandlers.OnDataReadyHandler(execSearchChanged_OnDataCompared);
            _execWrite.OnRunWorkerCompletedEvent     += new RunWorkerCompletedEventHandler(execWrite_OnFinished);
            _execReadAfterWrite.OnDataReceived       += new Taldetec.Api.Core.CommonHandlers.OnDataReadyHandler(execReadAfterWrite_OnDataReceived);
            _verifyData.OnDataVerified               += new Taldetec.Api.Core.CommonHandlers.OnDataReadyHandler(verifyData_OnDataVerified);
            // GuiWriteData gets the full set passed to the constructor, before the change search
            // narrows _writeData.
            _verifyData.GuiWriteData                 = _writeData;

            // The order is required because each step uses data placed on it by the handler of an
            // earlier step. The prepare step sits between the first read and the compatibility
            // check so that it has both sets.
            this.AddExecStep(_execCreateConnection);
            this.AddExecStep(_execReadBeforeWrite);
            if (_execPrepareData != null) this.AddExecStep(_execPrepareData);
            this.AddExecStep(_execCheckCompatibility);
            this.AddExecStep(_execSearchChanged);
            this.AddExecStep(_execWrite);
            this.AddExecStep(_execReadAfterWrite);
            this.AddExecStep(_verifyData);
            this.AddExecStep(_execProduceReadAllData);
        }
        #endregion

        #region ExecEvents
        /// <summary>
        /// Only the ConnectionWasOpen event of the read before the write goes on to the caller,
        /// sent with the caller's notification as sender.
        /// </summary>
        private void ActionNotification_OnDataReady(object sender_, DataReadyEventArgs evArgs_)
        {
            if (sender_ == _execReadBeforeWrite)
            {
                if (evArgs_.DataId == (ushort)EndDataID.ConnectionWasOpen)
                {
                    if (this.ActionNotification != null)
                    {
                        this.ActionNotification.DataReady(this.ActionNotification, evArgs_);
                    }
                }
            }
        }
        /// <summary>
        /// A successful read becomes _readData and is handed to the write, change search,
        /// compatibility and prepare steps. The prepare step also gets the current _writeData.
        /// </summary>
        private void execReadBeforeWrite_OnDataReceived(object sender_, DataReadyEventArgs evArgs_)
        {
            if (evArgs_.DataId != (ushort)EndDataID.DataReadSuccessful) { return; }

            object obj = evArgs_.Data;
            _readData = obj as DeviceDataItemsModule;
            _execWrite.ReadData = _readData;
            _execSearchChanged.DataToCompare.ReadData = _readData;
            _execCheckCompatibility.ReadData = _readData;
            if (this.ExecIPrepareData != null)
            {
                this.ExecIPrepareData.ReadData = _readData;
                this.ExecIPrepareData.WriteData = _writeData;
            }
        }

        /// <summary>
        /// The read back reuses the user name and password the write step ended with, so both steps
        /// use the same credentials.
        /// </summary>
        private void execWrite_OnFinished(object sender_, RunWorkerCompletedEventArgs evArgs_)
        {
            _execReadAfterWrite.PwdCalculator.UserName = _execWrite.PwdCalculator.UserName;
            _execReadAfterWrite.PwdCalculator.UserPassword = _execWrite.PwdCalculator.UserPassword;
        }

        /// <summary>
        /// Gives VerifyData the read-back values and the written subset, and passes the read back's
        /// M-Bus values map to the read-all step.
        /// </summary>
        private void execReadAfterWrite_OnDataReceived(object sender_, DataReadyEventArgs evArgs_)
        {
            if (evArgs_.DataId  != (ushort)EndDataID.DataReadSuccessful) { return; }

            object o = evArgs_.Data;
            _readData = o as DeviceDataItemsModule;
            _verifyData.ReadData = _readData;
            _verifyData.WrittenData = _writeData;
            MbusValuesMap map = _execReadAfterWrite.ValuesMapMBus;
            _execProduceReadAllData.SetValuesMap(map);

        }
        /// <summary>
        /// The change search reports its result with DataReadSuccessful. That set replaces
        /// _writeData, so only the changed values are written and later verified.
        /// </summary>
        private void execSearchChanged_OnDataCompared(object sender_, DataReadyEventArgs evArgs_)
        {
            if (evArgs_.DataId != (ushort)EndDataID.DataReadSuccessful) { return; }
            object o = evArgs_.Data;
            _writeData = o as DeviceDataItemsModule;
            _execWrite.WriteData = _writeData;
        }

        /// <summary>
        /// Only a successful verification is forwarded, relabelled as a WriteData action. The byte
        /// count is output whether or not verification succeeded.
        /// </summary>
        private void verifyData_OnDataVerified(object sender_, DataReadyEventArgs evArgs_)
        {
            if (evArgs_.DataId == (ushort)EndDataID.DataReadSuccessful)
            {
                evArgs_.ActionId = EAction.WriteData;
                if (this.ActionNotification != null)
                {
                    this.ActionNotification.DataReady(sender_, evArgs_);
                }
            }
            _transferredBytesCounter.OutputMeasureTransferedBytes("WriteParam (total)");
        }
        #endregion

        #endregion
    }
}
