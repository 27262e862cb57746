/*
 * Base for per-device sessions that turn the tool's read, stop, edit and write commands into
 * execution queues and relay the M-Bus traffic and queue results back to an action notification
 * sink. RefreshFeatureCommands lists the fixed commands plus those enabled by the feature bits and
 * hooks SetParameters handlers on them. When a read or write command fires, its handler asks the
 * subclass's CreateNewExecQueue for a queue of the matching EExecType and hands it over as the
 * command's ExecAction. The protocol connection is reached from several threads and guarded by one
 * lock; its data events are attached and detached through the IConnection methods. When a whole
 * queue ends, the forwarded user data is cleared, the port is released and the outcome goes to the
 * sink.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Taldetec.Api.Common;
using Taldetec.Api.Common.Commands;
using Taldetec.Api.Common.Communication;
using Taldetec.Api.Common.Communication.Interfaces;
using Taldetec.Api.Core;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Logging;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.Interaction;
using Taldetec.Api.Plugins;
using Taldetec.Api.Threading;
using Taldetec.Communication;
using Taldetec.Plugins.Device.Threading;
using Taldetec.Protocol.Mbus;
using Taldetec.Api.Common.NewCommands;
using Taldetec.Plugins.Device.Data.DataItemRFConfiguration;

namespace Taldetec.Plugins.Device
{
	/// <summary>
	/// Base class for all device sessions.
	/// A device session describes the functionality and communication between engineering tool and its devices.
	/// The device session is the interface (adapter) to the operational core of the engineering tool.
	/// One device session represents one communication session with one single device.
	/// </summary>
	public abstract partial class DeviceSessionBase : DeviceSession, IConnection
	{
		/// <summary>
		/// Declaration of possible execution types.
		/// </summary>
		public enum EExecType
		{
			/// <summary>
			/// Seven distinct queue types are declared here; everything below them is an alias.
			/// </summary>
			ReadAll,
			ReadParameterizedData,
            WriteParameterizedData,
            WriteParameterizedDataMp,
            WriteClearErrors,
            WriteInstallation,
            WriteDefaultSettings,

            // names the device families use for the same queues
            AllData = ReadAll,
            /// <summary>
            /// Aliases reuse the values above, so an alias compares equal to its target and a
            /// switch cannot list both as separate cases.
            /// </summary>
            ReadParam = ReadParameterizedData,
            ReadParameter = ReadParameterizedData,
            ReadAllRead = ReadParameterizedData,
            Parameters = ReadParameterizedData,
            Write = WriteParameterizedData,
            WriteParameter = WriteParameterizedData,
            WriteParameters = WriteParameterizedData,
            WriteAndRestart = WriteParameterizedData,
            WriteCommissioning = WriteParameterizedDataMp,
            InstallParameters = WriteParameterizedDataMp,
            WriteAndContinue = WriteParameterizedDataMp,
            ClearErrors = WriteClearErrors,
            Install = WriteInstallation,
            WriteInstall = WriteInstallation,
            InitDev = WriteInstallation,
            WriteDefSet = WriteDefaultSettings,
            SetDefaults = WriteDefaultSettings
		}

        /// <summary>
        /// Each base feature has its own bit, so features combine with |; the aliases reuse those
        /// bits, e.g. Install and InstallationTest both set 0x0004 and cannot be told apart once
        /// set.
        /// </summary>
        [Flags]
        protected enum EFeatures
        {
            None                    = 0,
            ClearDeviceErrors       = 0x0001,
            WriteDefaultSettings    = 0x0002,
            SendInstallationTelegram= 0x0004,
            MultiParam              = 0x0008,
            HasChannels             = 0x0010,

            // names the device families use for the same features
            Advanced                = 0x0020,  // heat: the read and edit commands only; a bit of its own, so setting it refreshes them
            DefaultSettings         = WriteDefaultSettings,
            ClearDevicesErrors      = ClearDeviceErrors,
            ClearErrorsCounters     = ClearDeviceErrors,
            Install                 = SendInstallationTelegram,
            InstallationTest        = SendInstallationTelegram,
            ConnectEboRadio         = SendInstallationTelegram,
            WriteableParams         = MultiParam,
            AdjustmentMeasErrn      = MultiParam,
            DisconnectEboRadio      = MultiParam,
            Remove                  = MultiParam
        }

        protected enum Errors
        {
            CantCreateNewExecQueue,
            // a new queue is refused while the current one still runs a step
            ExecQueueIsRunning,
            SessionBusy,
            UnableCreateExecQueue,
            UserNotSelectedYet
        }

		private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DeviceSessionBase));

        /// <summary>
        /// The first pair holds the credentials that UserName and UserPassword return; the In pair
        /// holds values written through those setters, which become active only when
        /// UpdateUserSecurity copies them over.
        /// </summary>
        private string _userName = "6L72";
        private string _userPassword = "0000";
        private string _userNameIn = "@AD";
        private string _userPasswordIn = "QQQ";
        private ExecCreateConnection _execCreateConnection;
        /// <summary>
        /// Queue made most recently by CreateNewExecQueue, per that method's contract; the stop
        /// command is handed it, and ActionNotification changes are forwarded to it.
        /// </summary>
        private ExecAsyncQueue _execQueue = new ExecAsyncQueue();
        private readonly MbusStateData _stateData = new MbusStateData();

        // always registered event for handling the async received mbus data 
        private bool _mbusEventsRegistered = false;
        /// <summary>
        /// Null when the session has no connection; set by the forwarding constructor or the
        /// MbusProtocol setter.
        /// </summary>
        private MbusProtocolAsync _mbusProtocol = null;

        // Protect _mbusProtocol against concurrent access from different threads.
        private object _lockMbusProcotol = new object();

        // the pure start, stop and enable read commands
        private readonly StartReadingCommand _startReadAllCmd = new StartReadingCommand();
        /// <summary>
        /// Handed the current ExecQueue when it fires, rather than a newly built one.
        /// </summary>
        private readonly StopExecCommand _stopExecCmd = new StopExecCommand();
        /// <summary>
        /// Shared as the read step of both edit commands.
        /// </summary>
        private readonly StartReadingCommand _startReadParamCmd = new StartReadingCommand();

        /// <summary>
        /// The same list object for every session of a family, supplied by reference to the
        /// constructor.
        /// </summary>
        private readonly CommunicationTypeList _communicationTypes;

        /// <summary>
        /// Shared by the sessions of a family; client codes are added in CreateNew and removed in
        /// Close, and it is the extension manager given to the read, stop and feature commands.
        /// </summary>
        private readonly StateManagerDeviceRead _stateManagerDeviceRead;

        /// <summary>
        /// Single-parameter edit: RefreshFeatureCommands chains _startReadParamCmd as its read step
        /// and _writeDataCmd as its write and next step.
        /// </summary>
        private readonly EditDataCommandRemote _editDataCommand = new EditDataCommandRemote(ECommandId.EditParameterizedDataRemote);
        private readonly WriteDataCommand _writeDataCmd = new WriteDataCommand(ECommandId.WriteParameterizedData);

        /// <summary>
        /// Multi-parameter variant, listed only while MultiParam is set; it shares the read step
        /// but writes through _writeDataCmdMp.
        /// </summary>
        private readonly EditDataCommandRemote _editDataCommandMp = new EditDataCommandRemote(ECommandId.EditParameterizedDataRemoteMp);
        private readonly WriteDataCommand _writeDataCmdMp = new WriteDataCommand(ECommandId.WriteParameterizedData);

        /// <summary>
        /// Listed only while SendInstallationTelegram is set.
        /// </summary>
        private readonly InitializeDeviceCommand _initDeviceCmd = new InitializeDeviceCommand();
        /// <summary>
        /// Null until a subclass sets them through the properties below; each is listed only when
        /// the command exists and its feature bit is set.
        /// </summary>
        private CommandRemoteDevice _writeDefaultSettingsCmd = null;
        private CommandRemoteDevice _clearDeviceErrCmd = null;

        /// <summary>
        /// Null means not yet known; PrepareNewDataItem fills each flag at most once, from the
        /// first item that settles it.
        /// </summary>
        private bool? _isCModeDevice = null;
        private bool? _isRadioModeC = null;

        private EFeatures _features = EFeatures.None;

        //-------------------------- Properties ------------------------------
        protected string UserNameIn { get { return _userNameIn; } set { _userNameIn = value; } }
        protected string UserPasswordIn{ get { return _userPasswordIn; } set { _userPasswordIn = value; } }

        protected ExecCreateConnection ExecCreateConnection
        {
            get { return _execCreateConnection; }
            set { _execCreateConnection = value; }
        }

        protected ExecAsyncQueue ExecQueue
        {
            get { return _execQueue; }
            set { _execQueue = value; }
        }

        protected MbusStateData StateData
        {
            get { return _stateData; }
        }

        /// <summary>
        /// Command for sending default settings.
        /// </summary>
        protected CommandRemoteDevice WriteDefaultSettingsCmd
        {
            get { return _writeDefaultSettingsCmd; }
            set { _writeDefaultSettingsCmd = value; }
        }

        /// <summary>
        /// Command for clearing device errors.
        /// </summary>
        protected CommandRemoteDevice ClearDeviceErrCmd
        {
            get { return _clearDeviceErrCmd; }
            set { _clearDeviceErrCmd = value; }
        }

        protected MbusProtocolAsync MbusProtocol
        {
            get
            {
                lock (_lockMbusProcotol)
                {
                    return _mbusProtocol;
                }
            }
            // Assigning a different instance detaches the data handlers from the old one but
            // attaches none to the new one; that is left to IConnection.RegisterConnection.
            // Assigning the same instance does nothing.
            set
            {
                // Protect against concurrent modifications
                lock (_lockMbusProcotol)
                {
                    if (_mbusProtocol != value)
                    {
                        // Unregister for events from old protocol before replacing _mbusProtocol
                        UnregisterCommunicationEvents();

                        _mbusProtocol = value;
                    }
                }
            }
        }

        protected ComManager ComManager
        {
            get { return ComManager.Inst; }
        }

        /// <summary>
        /// 0 when the constructor was given no state manager; otherwise the shared manager's count.
        /// </summary>
        public int ClientCount
        {
            get { return _stateManagerDeviceRead != null ? _stateManagerDeviceRead.ClientCount : 0; }
        }

        /// <summary>
        /// Data carried over from the command that created this session; null when there was none.
        /// </summary>
        protected DeviceSessionForwardData ForwardData { get; private set; }

        protected EFeatures Features
        {
            get { return _features; }
            set
            {
                // Commands are refreshed only on an actual change, so a subclass that sets
                // WriteDefaultSettingsCmd or ClearDeviceErrCmd after the feature bits must call
                // RefreshFeatureCommands itself to get them listed.
                if( _features != value )
                {
                    _features = value;
                    RefreshFeatureCommands();
                }
            }
        }

        /// <summary>
        /// Values forwarded from a previous session; Init reads the device id from them and
        /// execQueue_OnActionQueueFinished clears them.
        /// </summary>
        protected MbusValuesMap MbusValuesUserData72 { get; private set; }

        /// <summary>
        /// Possible possibilities to connect a device supported by this session.
        /// The device session implementation must initialize this list.
        /// (If one communication type is not "wired", the device session has no possibility to check
        /// if a device is connected i.e. found for connection.)
        /// </summary>
        [ReadOnly(true)]
        public override CommunicationTypeList CommunicationTypes
        {
            get { return _communicationTypes; }
        }

        /// <summary>
        /// Action notification interface. Set by the user of the device session.
        /// All messages sent with this interface must be handled in the call's thread.
        /// </summary>
        public override IActionNotification ActionNotification
        {
            get { return base.ActionNotification; }
            set
            {
                base.ActionNotification = value;

                // The running queue gets the new sink too, so its later progress, and nothing at
                // all after Close sets null, goes out through the current value.
                if (_execQueue != null)
                {
                    _execQueue.UpdateActionNotification(value);
                }
            }
        }
        /// <summary>
        /// State manager interface. Set by the user of the device session.
        /// </summary>
        public override IStateManager StateManager
        {
            get { return _stateManagerDeviceRead; }
        }

        /// <summary>
        /// User name for the current session.
        /// </summary>
        public override string UserName
        {
            get { return _userName; }
            // Reading returns the active name while writing stores only a pending one: after
            // UserName is set to a new value it still returns the old one until UpdateUserSecurity
            // runs.
            set { _userNameIn = value; }
        }
        /// <summary>
        /// User password for the current session.
        /// </summary>
        public override string UserPassword
        {
            get { return _userPassword; }
            set { _userPasswordIn = value; }
        }

		/// <summary>
		/// The first session of a family finds the caller's static list null, creates it with
		/// ComPort only and writes it back through ref, so later sessions reuse that object; the
		/// state manager is stored as given, with no such default.
		/// </summary>
		protected DeviceSessionBase( ref CommunicationTypeList staticCommunicationTypes_, ref StateManagerDeviceRead staticStateManagerDevRead_ )
		{
            MbusValuesUserData72 = new MbusValuesMap();

            if ( staticCommunicationTypes_ == null )
            {
                staticCommunicationTypes_ = new CommunicationTypeList();
                staticCommunicationTypes_.Add(CommunicationType.EType.ComPort);
            }
            
            _communicationTypes = staticCommunicationTypes_;
            _stateManagerDeviceRead = staticStateManagerDevRead_;
		}
        /// <summary>
        /// Takes over a forwarded connection when ComManager accepts moving it to this session's
        /// id; if it refuses, the connection is dropped with a warning and the session starts
        /// without one. The field is set directly, so no handlers are detached or attached here.
        /// </summary>
        protected DeviceSessionBase(ref CommunicationTypeList staticCommunicationTypes_, ref StateManagerDeviceRead staticStateManagerDevRead_, DeviceSessionForwardData forwardData_ ) : this( ref staticCommunicationTypes_, ref staticStateManagerDevRead_ )
        {
            ForwardData = forwardData_;

            if ( forwardData_ != null )
            {
                if ( forwardData_.Connection != null )
                {
                    _mbusProtocol = forwardData_.Connection;

                    if ( !ComManager.Inst.ChangeSessionId( _mbusProtocol, GetSessionId() ) )
                    {
                        _log.Warn("Kann bestehende Verbindung nicht benutzen!");
                        _mbusProtocol = null;
                    }
                }

                // Copied only when non-empty; Init then reads the device id from these values.
                if ( forwardData_.MbusValuesUserData72 != null && forwardData_.MbusValuesUserData72.Count > 0 )
                {
                    MbusValuesUserData72.AddRange( forwardData_.MbusValuesUserData72, true );
                }
            }
        }

        /// <summary>
        /// Callers hold _lockMbusProcotol. Detaching first keeps each handler attached once even
        /// when called twice; with no protocol it returns false and changes nothing.
        /// </summary>
        [STAThread]
        private bool RegisterCommunicationEvents()
        {
            bool commu = false;

            if ( _mbusProtocol != null )
            {
                UnregisterCommunicationEvents();

                _mbusEventsRegistered = true;

                _mbusProtocol.Communication.OnDataReceived += Communication_OnDataReceived;
                _mbusProtocol.Communication.OnDataSend += Communication_OnDataSend;

                commu = true;
            }

            return commu;
        }

        /// <summary>
        /// Clears the registered flag even when there is no protocol to detach from.
        /// </summary>
        [STAThread]
        private void UnregisterCommunicationEvents()
        {
            if ( _mbusProtocol != null )
            {
                _mbusProtocol.Communication.OnDataReceived -= Communication_OnDataReceived;
                _mbusProtocol.Communication.OnDataSend -= Communication_OnDataSend;
            }
            _mbusEventsRegistered = false;
        }

        protected override void InitDeviceSpecific()
        {
        }

        protected override void InitDeviceSpecific(ulong albatrosIdNum_)
        {
        }

        /// <summary>
        /// After the base initialisation, a device id carried in forwarded values is applied; a
        /// zero id leaves the session's id as it was.
        /// </summary>
        public override void Init()
        {
            base.Init();

            MbusValuesMap map = MbusValuesUserData72;
            if ( map.Count > 0 )
            {
                if ( map.GetAlbatrosIdNum() != 0 )
                {
                    SetDeviceAlbatrosId( map.GetAlbatrosIdNum() );
                }
            }
        }

        /// <summary>
        /// True when any bit of the argument is set: with Features = ClearDeviceErrors | MultiParam
        /// (0x0009), IsFeatureActive(Remove) gives 0x0008 &amp; 0x0009 = 0x0008, so true; None
        /// always gives false.
        /// </summary>
        protected bool IsFeatureActive(EFeatures featureToTest_)
        {
            return (_features & featureToTest_) != 0;
        }

        /// <summary>
        /// Refresh possible command list.
        /// </summary>
        protected void RefreshFeatureCommands()
        {
            // Each listed block follows one pattern: take the command with this id out of the read
            // or update list, detach the handler from that removed instance, point the own
            // instance at the current client code and the shared state manager, detach and then
            // attach its handler, and list it again, so repeated runs do not stack these handlers.
            if (_startReadAllCmd != null)
			{
				CommandRemote possibleExistingCmd = (CommandRemote)RemoveRead( _startReadAllCmd.CmdId ); // do not care about status !
                if (possibleExistingCmd != null) possibleExistingCmd.SetParameters -= StartReadingAllCmd_SetParameters;

				_startReadAllCmd.ClientCode = ClientCode;
				_startReadAllCmd.ExtensionManager = _stateManagerDeviceRead;
				_startReadAllCmd.SetParameters -= StartReadingAllCmd_SetParameters;  // avoid multiple event registration !
				_startReadAllCmd.SetParameters += StartReadingAllCmd_SetParameters;
				AddRead( _startReadAllCmd );
			}

			// Stop is listed with the read commands.
			if (_stopExecCmd != null)
			{
				CommandRemote possibleExistingCmd = (CommandRemote)RemoveRead( _stopExecCmd.CmdId ); // do not care about status !
                if (possibleExistingCmd != null) possibleExistingCmd.SetParameters -= StopExecCmd_SetParameters;

				_stopExecCmd.ClientCode = ClientCode;
				_stopExecCmd.ExtensionManager = _stateManagerDeviceRead;
				_stopExecCmd.SetParameters -= StopExecCmd_SetParameters;  // avoid multiple event registration !
				_stopExecCmd.SetParameters += StopExecCmd_SetParameters;
				AddRead( _stopExecCmd );
			}
            // The three feature commands go to the update list, and only while their feature bit
            // is set and, for the two settable ones, the subclass has supplied an instance.
            if (IsFeatureActive(EFeatures.ClearDeviceErrors) && _clearDeviceErrCmd != null)
            {
                CommandRemote possibleExistingCmd = (CommandRemote)RemoveUpdate( _clearDeviceErrCmd.CmdId );
                if (possibleExistingCmd != null) possibleExistingCmd.SetParameters -= ClearDeviceErrorsCmd_SetParams;
                
                _clearDeviceErrCmd.ClientCode = ClientCode;
				_clearDeviceErrCmd.ExtensionManager = _stateManagerDeviceRead;
				_clearDeviceErrCmd.SetParameters -= ClearDeviceErrorsCmd_SetParams;
				_clearDeviceErrCmd.SetParameters += ClearDeviceErrorsCmd_SetParams;
                AddUpdate(_clearDeviceErrCmd);
            }

            if (IsFeatureActive(EFeatures.SendInstallationTelegram) && _initDeviceCmd != null)
            {
                CommandRemote possibleExistingCmd = (CommandRemote)RemoveUpdate(_initDeviceCmd.CmdId);
                if (possibleExistingCmd != null) possibleExistingCmd.SetParameters -= InitDeviceCmd_SetParams;

                _initDeviceCmd.ClientCode = ClientCode;
                _initDeviceCmd.ExtensionManager = _stateManagerDeviceRead;
                _initDeviceCmd.SetParameters -= InitDeviceCmd_SetParams;
                _initDeviceCmd.SetParameters += InitDeviceCmd_SetParams;
                AddUpdate(_initDeviceCmd);
            }

            if (IsFeatureActive(EFeatures.WriteDefaultSettings) && _writeDefaultSettingsCmd != null)
            {
                CommandRemote possibleExistingCmd = (CommandRemote)RemoveUpdate(_writeDefaultSettingsCmd.CmdId);
                if (possibleExistingCmd != null) possibleExistingCmd.SetParameters -= WriteDefaultSettingsCmd_SetParams;

                _writeDefaultSettingsCmd.ClientCode = ClientCode;
                _writeDefaultSettingsCmd.ExtensionManager = _stateManagerDeviceRead;
                _writeDefaultSettingsCmd.SetParameters -= WriteDefaultSettingsCmd_SetParams;
                _writeDefaultSettingsCmd.SetParameters += WriteDefaultSettingsCmd_SetParams;
                AddUpdate(_writeDefaultSettingsCmd);
            }

			if (_startReadParamCmd != null)
			{
				_startReadParamCmd.ClientCode = ClientCode;
				_startReadParamCmd.ExtensionManager = _stateManagerDeviceRead;
			}
            if (_writeDataCmd != null)
            {
                _writeDataCmd.SetParameters -= WriteDataCmd_SetParams;
                _writeDataCmd.SetParameters += WriteDataCmd_SetParams;
            }
            // Listed regardless of features. Handlers from an earlier run are detached from the
            // removed edit command's read and write steps, both write handlers included, since
            // either may be attached to a write step.
            if (_editDataCommand != null)
			{
                EditDataCommandRemote possibleExistingCmd = RemoveUpdate(_editDataCommand.CmdId) as EditDataCommandRemote;
                if (possibleExistingCmd != null)
                {
                    if (possibleExistingCmd.ReadDataCommand != null)
                        possibleExistingCmd.ReadDataCommand.SetParameters -= StartReadingParameterizedCmd_SetParams;

                    if (possibleExistingCmd.WriteDataCommand != null)
                    {
                        possibleExistingCmd.WriteDataCommand.SetParameters -= WriteDataCmd_SetParams;
                        possibleExistingCmd.WriteDataCommand.SetParameters -= WriteDataCmdMp_SetParams;
                    }
                }
                if (_startReadParamCmd != null)
				{
					_startReadParamCmd.ClientCode = ClientCode;
					_startReadParamCmd.ExtensionManager = _stateManagerDeviceRead;
					_startReadParamCmd.SetParameters -= StartReadingParameterizedCmd_SetParams;
					_startReadParamCmd.SetParameters += StartReadingParameterizedCmd_SetParams;
				}
                // Both write handlers are removed before WriteDataCmd_SetParams is attached, so
                // _writeDataCmd ends up building only the single-parameter queue.
                if (_writeDataCmd != null)
                {
                    _writeDataCmd.SetParameters -= WriteDataCmdMp_SetParams;
                    _writeDataCmd.SetParameters -= WriteDataCmd_SetParams;
                    _writeDataCmd.SetParameters += WriteDataCmd_SetParams;
                }
                _editDataCommand.SetParameters += EditDataCmd_SetParams;
                // The edit runs the parameter read first, and _writeDataCmd is both its write step
                // and what runs next.
                _editDataCommand.ReadDataCommand = _startReadParamCmd;
                _editDataCommand.WriteDataCommand = _writeDataCmd;
                _editDataCommand.NextExec = _writeDataCmd;

                AddUpdate(_editDataCommand);
			}

            // Reuses _startReadParamCmd, so the read step and its handler are one and the same
            // object for both edit commands.
            if( IsFeatureActive( EFeatures.MultiParam ) && _editDataCommandMp != null )
            {
                EditDataCommandRemote possibleExistingCmd = RemoveUpdate( _editDataCommandMp.CmdId ) as EditDataCommandRemote;
                if( possibleExistingCmd != null )
                {
                    if( possibleExistingCmd.ReadDataCommand != null )
                        possibleExistingCmd.ReadDataCommand.SetParameters -= StartReadingParameterizedCmd_SetParams;

                    if( possibleExistingCmd.WriteDataCommand != null )
                    {
                        possibleExistingCmd.WriteDataCommand.SetParameters -= WriteDataCmd_SetParams;
                        possibleExistingCmd.WriteDataCommand.SetParameters -= WriteDataCmdMp_SetParams;
                    }
                }
                if( _startReadParamCmd != null )
                {
                    _startReadParamCmd.ClientCode = ClientCode;
                    _startReadParamCmd.ExtensionManager = _stateManagerDeviceRead;
                    _startReadParamCmd.SetParameters -= StartReadingParameterizedCmd_SetParams;
                    _startReadParamCmd.SetParameters += StartReadingParameterizedCmd_SetParams;
                }
                // Mirror of the single-parameter case: only WriteDataCmdMp_SetParams stays
                // attached, so this write builds a WriteParameterizedDataMp queue.
                if( _writeDataCmdMp != null )
                {
                    _writeDataCmdMp.SetParameters -= WriteDataCmd_SetParams;
                    _writeDataCmdMp.SetParameters -= WriteDataCmdMp_SetParams;
                    _writeDataCmdMp.SetParameters += WriteDataCmdMp_SetParams;
                }
                _editDataCommandMp.SetParameters += EditDataCmdMp_SetParams;
                _editDataCommandMp.ReadDataCommand = _startReadParamCmd;
                _editDataCommandMp.WriteDataCommand = _writeDataCmdMp;
                _editDataCommandMp.NextExec = _writeDataCmdMp;

                AddUpdate( _editDataCommandMp );
            }
		}

		protected void StartReadingAllCmd_SetParameters(object sender_, CommandEventArgs evArgs_)
		{
			// A fresh ReadAll queue is built each time the command is set up; reads pass no data.
			// Per CreateNewExecQueue's contract the action is null while a queue is still running.
			_startReadAllCmd.ExecAction = CreateNewExecQueue( EExecType.ReadAll, null );
		}

		protected void StopExecCmd_SetParameters(object sender_, CommandEventArgs evArgs_)
		{
			// Stop gets the existing queue, not a new one, so it acts on whichever queue was made
			// last.
			_stopExecCmd.ExecAction = _execQueue;
		}

		protected void StartReadingParameterizedCmd_SetParams(object sender_, CommandEventArgs evArgs_)
		{
			// Runs for the read step of both edit commands.
			_startReadParamCmd.ExecAction = CreateNewExecQueue( EExecType.ReadParameterizedData, null );
		}

        protected void ClearDeviceErrorsCmd_SetParams(object sender_, CommandEventArgs evArgs_)
        {
            // Write handlers pass the command's own DataItems as the data the queue writes.
            _clearDeviceErrCmd.ExecAction = CreateNewExecQueue(EExecType.WriteClearErrors, _clearDeviceErrCmd.DataItems);
        }

        protected void InitDeviceCmd_SetParams(object sender_, CommandEventArgs evArgs_)
        {
            _initDeviceCmd.ExecAction = CreateNewExecQueue(EExecType.WriteInstallation, _initDeviceCmd.DataItems);
        }

        protected void WriteDefaultSettingsCmd_SetParams(object sender_, CommandEventArgs evArgs_)
        {
            _writeDefaultSettingsCmd.ExecAction = CreateNewExecQueue(EExecType.WriteDefaultSettings, _writeDefaultSettingsCmd.DataItems);
        }

        protected void EditDataCmd_SetParams(object sender_, CommandEventArgs evArgs_)
        {
        }
        protected void EditDataCmdMp_SetParams( object sender_, CommandEventArgs evArgs_ )
        {
        }

        protected void WriteDataCmd_SetParams( object sender_, CommandEventArgs evArgs_ )
        {
            // Builds the single-parameter write queue from the items gathered on _writeDataCmd.
            _writeDataCmd.ExecAction = CreateNewExecQueue( EExecType.WriteParameterizedData, _writeDataCmd.DataItems );
        }

        protected void WriteDataCmdMp_SetParams( object sender_, CommandEventArgs evArgs_ )
        {
            _writeDataCmdMp.ExecAction = CreateNewExecQueue( EExecType.WriteParameterizedDataMp, _writeDataCmdMp.DataItems );
        }

        public override void Shutdown()
		{
		}

        /// <summary>
        /// Builds the execution queue of the given type for this device family (and makes it the
        /// session's ExecQueue); null when a queue is still running.
        /// </summary>
        protected abstract ExecAsyncQueue CreateNewExecQueue(EExecType execType_, DataItemsSet writeData_);

        /// <summary>
        /// Creates a new session of the same device family.
        /// </summary>
        protected abstract DeviceSessionBase CreateDeviceSession(DeviceSessionForwardData forwardData_ = null);

		/// <summary>
		/// Outgoing and incoming frames go to the same DataReady call; the sink is read once into a
		/// local so the null check and the call use one reference even if another thread changes
		/// it.
		/// </summary>
		protected void Communication_OnDataSend(object sender_, DataReadyEventArgs evArgs_)
		{
			IActionNotification dataSink = ActionNotification;
			if (dataSink != null)
			{
				dataSink.DataReady(sender_, evArgs_);
			}
		}

        /// <summary>
        /// Same forwarding as for sent data.
        /// </summary>
        protected void Communication_OnDataReceived(object sender_, DataReadyEventArgs evArgs_)
		{
			IActionNotification dataSink = ActionNotification;
			if (dataSink != null)
			{
				dataSink.DataReady(sender_, evArgs_);
			}
		}

        /// <summary>
        /// The new session gets its sink before Init, and its client code joins the family's shared
        /// state manager, which Close removes again. Without command forward data the session
        /// starts with no forwarded connection or values.
        /// </summary>
        public override DeviceSession CreateNew(IActionNotification actNotification_, DeviceCommandForwardData cmdForwardData_ = null)
        {
            DeviceSessionForwardData forwardData = null;

            if(cmdForwardData_ != null)
            {
                forwardData = new DeviceSessionForwardData(cmdForwardData_);
            }
            
			DeviceSessionBase newSession = CreateDeviceSession(forwardData);
			newSession.ActionNotification = actNotification_;

			_stateManagerDeviceRead.AddClient(newSession.ClientCode);
			newSession.Init();

            return newSession;
        }

        public override bool PrepareNewDataItem(DataItem item_)
        {
            // Returns true for the ids handled below and false for null or any other id; the
            // capability flags are only filled while still unknown.
            if(item_ == null) return false;

            bool itemSupported = false;

            switch ( item_.Id )
            {
                case EDataItem.MBDevice_ModelVersion:
                case EDataItem.AlbatrosDeviceID:
                {
                    itemSupported = true;

                    var modelVersItem = item_ as DataItemModelVersionBase;

                    if( modelVersItem != null )
                    {
                        // The device id is applied for every model version item, but C-mode
                        // capability is taken from it only while the flag is unknown and the id is
                        // supported.
                        SetDeviceAlbatrosId( modelVersItem.AlbatrosIdValue );

                        if( !_isCModeDevice.HasValue )
                        {
                            if( SessionAlbatrosId.IsSupported )
                            {
                                _isCModeDevice = SessionAlbatrosId.IsCModeCapable();
                            }
                        }
                    }

                    break;
                }
                case EDataItem.RFID_Configuration:
                case EDataItem.Radio_Configuration:
                {
                    itemSupported = true;

                    if( !_isRadioModeC.HasValue )
                    {
                        var radioConfigItem = item_ as DataItemRFConfigurationBase;
                        // An item that is invalid or has no value leaves the radio mode unknown,
                        // so a later item can still decide it.
                        if( radioConfigItem != null && radioConfigItem.Valid && (radioConfigItem.Value != null) )
                        {
                            _isRadioModeC = DataItemRFConfigurationBase.IsRadioModeC(radioConfigItem.ItemValue);
                        }
                    }

                    break;
                }
                case EDataItem.Device_Mode:
                {
                    itemSupported = true;

                    // Any nonzero mode means C-mode, e.g. ItemValue 1 gives true and 0 gives
                    // false; an invalid or empty item still fixes the flag at false, after which a
                    // model version item no longer changes it.
                    if( !_isCModeDevice.HasValue )
                    {
                        var modeItem = item_ as DataItemInteger;
                        if( modeItem != null && modeItem.Valid && (modeItem.Value != null) )
                        {
                            _isCModeDevice = modeItem.ItemValue != 0;
                        }
                        else
                        {
                            _isCModeDevice = false;
                        }
                    }
                    break;
                }
            }

            return itemSupported;
        }

        public override List<EDataItem>[] GetItemIdsToPrepare()
        {
            // A new array on each call, with nine groups indexed 0 to 8 as marked;
            // PrepareNewDataItem in this class handles ids from groups 0, 1 and 3 only.
            var prepareItems = new[]
            {
                new List<EDataItem> {EDataItem.Device_Mode},                                // 0
                new List<EDataItem> {EDataItem.MBDevice_ModelVersion, EDataItem.AlbatrosDeviceID }, // 1
                new List<EDataItem> {EDataItem.Device_OptionalABCCIfPresence, EDataItem.Device_OptionalXABCIfPresence }, // 2
                new List<EDataItem> {EDataItem.Radio_Configuration, EDataItem.RFID_Configuration},  // 3
                new List<EDataItem> {EDataItem.Device_HardwareFeaturesBipsMaxCount},        // 4
                new List<EDataItem> {EDataItem.Device_HardwareFeaturesHearingIndicatorAvail },// 5
                new List<EDataItem> {EDataItem.Device_HardwareFeaturesMicrophoneType },     // 6
                new List<EDataItem> {EDataItem.Device_HardwareFeaturesRetractorAvail },     // 7
                new List<EDataItem> {EDataItem.MBMetering_Diagnose },                     // 8
            };

            return prepareItems;
        }

        public override void Close()
        {
            // Undoes CreateNew: the client code leaves the shared manager and, through the
            // ActionNotification setter, the running queue loses its sink too.
            _stateManagerDeviceRead.RemoveClient(ClientCode);
            ActionNotification = null;
        }

        //--------------------------------------------------
        // Implementation of IConnection interface
        //--------------------------------------------------
        ICommunicationAsync IConnection.Communication
        {
            get
            {
                ICommunicationAsync retVal = null;

                // Null without a protocol; read under the lock so a concurrent swap cannot fall
                // between the null check and the read.
                lock (_lockMbusProcotol)
                {
                    if (_mbusProtocol != null)
                    {
                        retVal = _mbusProtocol.Communication;
                    }
                }

                return retVal;
            }
        }

        /// <summary>
        /// Attaches the data handlers only when a protocol exists and they are not yet attached;
        /// any other state is logged as an error and nothing changes.
        /// </summary>
        [STAThread]
        void IConnection.RegisterConnection()
        {
            lock ( _lockMbusProcotol )
            {
                if( _mbusProtocol != null && !_mbusEventsRegistered )
                {
                    RegisterCommunicationEvents();
                }
                else
                {
                    _log.ErrorFormat("Unexpected connection state (mbusProtocol={0}, eventsRegistered={1})!", (_mbusProtocol == null)? "<null>" : _mbusProtocol.ToString(), _mbusEventsRegistered);
                }
            }
        }

        /// <summary>
        /// Mirror of RegisterConnection: detaches only when a protocol exists and handlers are
        /// attached.
        /// </summary>
        [STAThread]
        void IConnection.UnregisterConnection()
        {
            lock ( _lockMbusProcotol )
            {
                if( _mbusProtocol != null && _mbusEventsRegistered )
                {
                    UnregisterCommunicationEvents();
                }
                else
                {
                    _log.ErrorFormat("Unexpected connection state (mbusProtocol={0}, eventsRegistered={1})!", (_mbusProtocol == null) ? "<null>" : _mbusProtocol.ToString(), _mbusEventsRegistered);
                }
            }
        }

        [STAThread]
        void IConnection.CloseConnection()
        {
            ((IConnection)this).UnregisterConnection();
            // The port for this session id is released even when unregistering found nothing to
            // detach and only logged.
            ComManager.Inst.ReleaseComPort(GetSessionId());
        }

        //----------------------------------------------------
        // Communication settings 
        //----------------------------------------------------
        public override Component CommunicationSetupUserControl(CommunicationType.EType commType_)
        {
            Component setupControl = null;

            // Only the COM port type has a setup control; any other type returns null.
            if (commType_ == CommunicationType.EType.ComPort)
            {
                setupControl = new Taldetec.Communication.ComPortIrda.SetupUserControl();
            }
            return setupControl;
        }

        /// <summary>
        /// Returns unique guid for current communication connection.
        /// Guid changes on reconnect !
        /// </summary>
        public override Guid GetCurrenConnectionId()
        {
            // Stays Guid.Empty without a protocol or when its communication is not a
            // ComportCommunicationBase.
            Guid key = Guid.Empty;

            lock( _lockMbusProcotol )
            {
                if( _mbusProtocol != null && _mbusProtocol.Communication != null )
                {
                    var comBase = _mbusProtocol.Communication as Taldetec.Api.Common.Communication.ComportCommunicationBase;

                    if( comBase != null )
                    {
                        key = comBase.GetConnectionId();
                    }
                }
            }

            return key;
        }

        protected void execQueue_OnFinished(object sender_, EnumEventArgs evArgs_)
        {
        }

        /// <summary>
        /// Runs once at the end of a whole queue. The forwarded user data values are cleared so
        /// that later runs cannot reuse them. When the event carries no exit code, the result is
        /// reported as a failure. The port is given back before the end is reported, so a job
        /// started on that report does not take the connection that is being closed.
        /// </summary>
        protected void execQueue_OnActionQueueFinished(object sender_, EnumEventArgs evArgs_)
        {
            MbusValuesUserData72.Clear();
            ((IConnection)this).CloseConnection();

            DefaultExitCondition.EExitCode exitcode = DefaultExitCondition.EExitCode.EExitCodeFail;
            if (evArgs_ != null && evArgs_.EnumData != null)
            {
                exitcode = (DefaultExitCondition.EExitCode)evArgs_.EnumData;
            }

            IActionNotification uiNotification = ActionNotification;
            if (uiNotification != null)
            {
                // Reported as UpdateReadOnlyData whichever type the finished queue had.
                ExecCompletedEventArgs execCompletedEvArgs = new ExecCompletedEventArgs(EAction.UpdateReadOnlyData, exitcode, null, false);
                uiNotification.Finished(this, execCompletedEvArgs);
            }
        }

        protected void execQueue_OnError(object sender_, ErrorEventArgs evArgs_)
        {
            // Queue errors go straight to the sink; unlike the end of a queue, nothing is cleared
            // or released here.
            IActionNotification uiNotification = ActionNotification;
            if (uiNotification != null)
            {
                uiNotification.Error(this, evArgs_);
            }
        }

        public void UpdateUserSecurity()
        {
            // Makes the pending credentials active; a null pending value keeps the current one, so
            // setting UserName to null changes nothing here.
            if (_userNameIn != null)
            {
                _userName = _userNameIn;
            }

            if (_userPasswordIn != null)
            {
                _userPassword = _userPasswordIn;
            }
        }
    }
}
