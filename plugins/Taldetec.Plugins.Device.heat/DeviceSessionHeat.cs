/*
 * Builds the heat plug-in's device session: it creates exec queues for reading all values, reading
 * parameters and writing parameters, and hands out heat-specific data items, Albatros ids and
 * interaction objects. CreateNewExecQueue refuses to start while a step is still running;
 * otherwise it detaches the old queue, requests a COM port, builds the interaction data and
 * attaches its handlers to the new queue. The static communication type list and state manager are
 * passed by reference to the base constructor, and a static root session holds the first instance.
 * Progress maxima and expected packages are set per command type; reset and EV mode commands are
 * rejected by the first and get an empty set from the second.
 */
using System;
using System.ComponentModel;
using System.IO.Ports;

using Taldetec.Api;
using Taldetec.Api.Commands;
using Taldetec.Api.Commands.Interfaces;
using Taldetec.Api.Common;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Common.Commands;
using Taldetec.Api.Common.Communication;
using Taldetec.Api.Common.Communication.Interfaces;
using Taldetec.Api.Core;
using Taldetec.Api.Core.CommonHandlers;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Extensions;
using Taldetec.Api.Logging;
using Taldetec.Api.Oem;
using Taldetec.Api.Plugins;
using Taldetec.Api.Threading;
using Taldetec.Plugins.Device;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Interaction;


namespace Taldetec.Plugins.Device.heat
{

    //===================================================================
    public class DeviceSessionHeat : DeviceSessionBase
    {
        #region (static) fields
        /// <summary>
        /// Per-instance logger that records the unknown exec type and unsupported command type
        /// messages before the matching exception or warning.
        /// </summary>
        private readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DeviceSessionHeat));

        /// <summary>
        /// Passed by reference to the base constructor, so every heat session refers to this one
        /// static field rather than a list of its own.
        /// </summary>
        private static CommunicationTypeList _staticCommunicationTypes;

        /// <summary>
        /// Stays null until CreateNewDataItem first needs it.
        /// </summary>
        private DataItemClassFactory _itemClassFactory;


        /// <summary>
        /// Static and passed by reference to the base, like the communication type list, so it is
        /// shared by every heat session.
        /// </summary>
        private static StateManagerDeviceRead _staticStsMngrDevRead = new StateManagerDeviceRead();

        /// <summary>
        /// Static, so RootSession gives the same instance no matter which heat session is asked.
        /// </summary>
        private static DeviceSessionHeat _rootSession = null;
        #endregion (static) fields

        #region Construction / destruction
        public DeviceSessionHeat(DeviceSessionForwardData forwardData_ = null)
            : base(ref _staticCommunicationTypes, ref _staticStsMngrDevRead, forwardData_)
        {
            // The first session created becomes the root session for all later ones.
            if (_rootSession == null) _rootSession = this;
        }
        #endregion

        /// <summary>
        /// Sets the user password and the Advanced feature flag for the session.
        /// </summary>
        protected override void InitDeviceSpecific()
        {
            UserPassword = "<device-password>";
            // Only the Advanced flag is set; this assignment replaces any flags set earlier.
            Features = (EFeatures.Advanced );
        }

        #region From IDeviceSession2


        /// <summary>
        /// Returns null and raises a warning while the current queue is still running a step;
        /// otherwise the old queue is unhooked and cleared before a new one replaces it.
        /// </summary>
        protected override ExecAsyncQueue CreateNewExecQueue(EExecType execType_,
                                                             DataItemsSet writeData_)
        {
            // A queue that is still running its current step is left as it is, and callers must be
            // ready for a null result.
            if ((ExecQueue != null) && !ExecQueue.CurrentExecStepFinished)
            {
                var errorEvt = new WarningEvent(Errors.UserNotSelectedYet);
                // The warning is reported through the session's own error handler rather than
                // thrown.
                execQueue_OnError(this, errorEvt);
                return null;
            }

            if (ExecQueue != null)
            {
                // OnError is not removed here, so each new queue only adds its own handler.
                ExecQueue.OnFinished -= execQueue_OnFinished;
                ExecQueue.OnActionQueueFinished -= execQueue_OnActionQueueFinished;
                // The old queue is cleared only after its finish handlers are removed, so clearing
                // it cannot call back into this session.
                ExecQueue.Clear();
            }

            // A COM port is requested for every new queue, before the interaction data that
            // carries the protocol is built.
            MbusProtocol = ComManager.RequestComPort(GetSessionId(), ActionNotification);
            // A new connection object is made for every queue and is passed to whichever queue the
            // switch below creates.
            ExecCreateConnection = new Threading.ExecCreateConnection(ActionNotification, this);

            // Runs before the interaction data is built, so any change it makes to the user name
            // or password is copied into that data.
            UpdateUserSecurity();

            // if no last device memory then create new one
            var data = new InteractionData(PluginId, null, this, StateData,
                                           MbusProtocol,
                                           ActionNotification, UserName,
                                           UserPassword, MbusValuesUserData72);
            // Example: EExecType.WriteParameter builds a WriteExecQueueHeat and is the only case
            // that passes writeData_; the read queues ignore it.
            switch (execType_)
            {
                case EExecType.ReadAll:
                    ExecQueue = new Queues.ReadAllExecQueueHeat(data,
                                                            ExecCreateConnection);
                    break;

                case EExecType.ReadParameter:
                    ExecQueue = new Queues.ReadParamExecQueueHeat(data,
                                                              ExecCreateConnection);
                    break;

                case EExecType.WriteParameter:
                    ExecQueue = new Queues.WriteExecQueueHeat(data,
                                                          ExecCreateConnection,
                                                          writeData_);
                    break;

                default:
                    string msg = "Parameter 'execType_' has unknown value ({0}='{1}')";
                    msg = string.Format(msg, (int)execType_, execType_.GetName());
                    _log.Error(msg, null);
                    // Only read-all, read-parameter and write-parameter are handled; any other
                    // exec type throws.
                    throw new ArgumentOutOfRangeException("execType_", execType_, msg);
            }

            // The handlers are attached only after a queue was created, since the default case
            // throws before reaching this point.
            ExecQueue.OnFinished += new OnActionFinishedHandler(execQueue_OnFinished);
            ExecQueue.OnActionQueueFinished += new OnActionQueueFinishedHandler(execQueue_OnActionQueueFinished);
            ExecQueue.OnError += new OnErrorHandler(execQueue_OnError);

            return ExecQueue;
            
        }
        #endregion From IDeviceSession2



        #region Overrides of DeviceSessionBase
        protected override DeviceSessionBase CreateDeviceSession(DeviceSessionForwardData forwardData_ = null)
        {
            return new DeviceSessionHeat(forwardData_);
        }

        /// <summary>
        /// Fixed heat plug-in id; the same enum value selects the supported OEM list in
        /// AlbatrosIdHeat.
        /// </summary>
        public override int PluginId
        {
            get { return (int)EPluginId.HEAT; }
        }
        /// <summary>
        /// Created with value 0 and exposed through SessionAlbatrosId; this file never replaces the
        /// instance.
        /// </summary>
        private AlbatrosIdHeat _sessionAlbatrosId = new AlbatrosIdHeat();

        public override AlbatrosId SessionAlbatrosId
        {
            get 
            { 
                return _sessionAlbatrosId;
            }
        }

        public override CommunicationChannelList CommunicationChannels
        {
            // Comes from the static device settings, so all sessions see the same channel list.
            get { return DeviceStaticData.Inst.DeviceSettings.CommunicationChannels; }
        }

        /// <summary>
        /// ReadOnly from System.ComponentModel marks the property as read-only for property grids
        /// and designers.
        /// </summary>
        [ReadOnly(true)]
        public override DeviceSession RootSession
        {
            get { return _rootSession; }
        }
        #endregion

        /// <summary>
        /// Returns the heat-specific item set, tagged with the given device id (0 when none is
        /// passed).
        /// </summary>
        public override DeviceDataItemsSet CreateNewDataItems(int deviceId_ = 0)
        {
            var items = new Data.DeviceDataItemsHeat(deviceId_);
            return items;
        }

        public override DataItem CreateNewDataItem(int id_,
                                                   DbString valueAsString_,
                                                   bool isValid_,
                                                   bool isUndefined_,
                                                   bool isHidden_,
                                                   bool isReadOnly_,
                                                   DeviceDataItemsSet items_,
                                                   DataItemCategory category_,
                                                   DataItemDependencies dependencies_,
                                                   bool onlyIfCollection_ = false)
        {
            // The parameters are packed before the factory is checked, so every call passes them
            // the same way.
            var creationParameters = new DataItemCreationParameters(id_,
                                                                    valueAsString_,
                                                                    isValid_,
                                                                    isUndefined_,
                                                                    isHidden_,
                                                                    isReadOnly_,
                                                                    items_,
                                                                    category_,
                                                                    dependencies_,
                                                                    onlyIfCollection_);
            // The shared factory is fetched and initialised lazily on the first item created by
            // this session.
            if (_itemClassFactory == null)
            {
                // Init is called once per session, the first time that session creates an item.
                _itemClassFactory = DeviceStaticData.Inst.DataItemClassFactory;
                _itemClassFactory.Init();
            }
            DataItem dataItem = _itemClassFactory.CreateNewDataItem(creationParameters);
            return dataItem;
        }

        /// <summary>
        /// Only read and write parameter commands have a progress maximum; reset and EV mode
        /// commands, and any other type, throw.
        /// </summary>
        public override int GetMaxValueForProgressBar(ECommandType cmdType_, ECommandId cmdId_)
        {
            // Stays 0 only on paths that throw, so a returned value is always one of the two fixed
            // maxima.
            int maxValue = 0;
            switch (cmdType_)
            {
                case ECommandType.SetResetOne:
                case ECommandType.SetResetAll:
                case ECommandType.SetResetAllChannels:
                case ECommandType.SetEvModus:
                {
                    string msg = "Unspported Command Type {0}='{1}' (cmdId={2}='{3}') ";
                    msg = string.Format(msg,
                                        (int)cmdType_,
                                        cmdType_.GetName(),
                                        (int)cmdId_,
                                        cmdId_.GetName());
                    _log.Error(msg, null);
                    throw new ArgumentOutOfRangeException("cmdType_", cmdType_, msg);
                }

                // Fixed progress maximum for a read-parameter command.
                case ECommandType.ReadParameterOk:
                {
                    maxValue = 65;
                }break;

                // Fixed progress maximum for a write-parameter command.
                case ECommandType.WriteParameterOk:
                {
                    maxValue = 149;
                }break;

                default:
                {
                    string msg = "Unspported Command Type {0}='{1}' (cmdId={2}='{3}')";
                    msg = string.Format(msg,
                                        (int)cmdType_,
                                        cmdType_.GetName(),
                                        (int)cmdId_,
                                        cmdId_.GetName());
                    _log.Error(msg, null);
                    throw new ArgumentOutOfRangeException("cmdType_", cmdType_, msg);
                }
            }

            return maxValue;
        }

        /// <summary>
        /// fill expected and ignored protocol messages, depending on the given command.
        /// </summary>
        /// <param name="cmdType_">the command type</param>
        /// <param name="cmdId_">the command id</param>
        /// <returns>the expected message set.</returns>
        public override IExpectedPackages GetExpectedPackages(ECommandType cmdType_, ECommandId cmdId_)
        {
            // None is rejected outright; reset and EV mode commands only log a warning and get an
            // empty expected set.
            if (cmdType_ == ECommandType.None)
            {
                string msg = "The parameter 'cmdType_' must not be NONE!";
                _log.Error(msg, null);
                throw new InvalidEnumArgumentException(msg);
            }
            // Set on every path that does not throw, so the returned set is never the initial
            // null.
            IExpectedPackages dataSet = null;
            switch (cmdType_)
            {
                case ECommandType.SetResetOne:
                case ECommandType.SetResetAll:
                case ECommandType.SetResetAllChannels:
                case ECommandType.SetEvModus:
                {
                    string msg = "Unspported Command Type {0}='{1}' (cmdId={2}='{3}') ";
                    msg = string.Format(msg,
                                        (int)cmdType_,
                                        cmdType_.GetName(),
                                        (int)cmdId_,
                                        cmdId_.GetName());
                    _log.WarnFormat(msg);
                    // An empty set means no packages are expected for these commands, instead of
                    // failing like GetMaxValueForProgressBar.
                    dataSet = new ExpectedPackages();
                    break;
                }

                default:
                {
                    // Every other command type, including read and write parameter, uses the base
                    // class mapping.
                    dataSet = base.GetExpectedPackages(cmdType_, cmdId_);
                    break;
                }
            }

            return dataSet;
        }
    }
}
