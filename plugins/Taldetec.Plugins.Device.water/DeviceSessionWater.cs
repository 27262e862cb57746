/*
 * Session for water devices. It builds the execution queue for each read or write request, creates
 * data items, and reports progress sizes and expected package counts per command type.
 * Communication types and the read state manager are static, so every water session shares them
 * with the base class by reference, and the first session constructed becomes the root for all.
 * CreateNewExecQueue refuses to start while a step still runs, detaches the old queue, gets the
 * com port, picks the queue class by execution type, initializes it and then wires its events.
 */
using System;
using System.ComponentModel;
using Taldetec.Api;
using Taldetec.Api.Common.Communication;
using Taldetec.Api.Common.Commands;
using Taldetec.Api.Commands;
using Taldetec.Api.Commands.Interfaces;
using Taldetec.Api.Core;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Extensions;
using Taldetec.Api.Logging;
using Taldetec.Api.Plugins;
using Taldetec.Api.Threading;
using Taldetec.Plugins.Device.Memory;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.Threading;
using Taldetec.Plugins.Device.water.Data;
using Taldetec.Plugins.Device.water.Memory;
using Taldetec.Plugins.Device.water.Queues;


namespace Taldetec.Plugins.Device.water
{
	public class DeviceSessionWater : DeviceSessionBase
	{
		// *******************************
		private readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DeviceSessionWater));

		/// <summary>
		/// Static and passed by ref to the base constructor, so all water sessions share one list
		/// and one read state manager.
		/// </summary>
		private static CommunicationTypeList _staticCommunicationTypes;
		private static StateManagerDeviceRead _staticStsMngrDevRead = new StateManagerDeviceRead();
		private AlbatrosIdWater _sessionAlbatrosId = new AlbatrosIdWater();
		/// <summary>
		/// Set only by the first constructed instance; later sessions, such as those from
		/// CreateDeviceSession, return that same root.
		/// </summary>
		private static DeviceSessionWater _rootSession = null;
		private DataItemClassFactory _itemClassFactory;

		

		// *******************************
		public override int PluginId { get { return 7; } }
		public override AlbatrosId SessionAlbatrosId { get { return _sessionAlbatrosId; } }
		public override CommunicationChannelList CommunicationChannels { get { return Singleton<DeviceStaticData>.Inst.PluginDeviceSettings.CommunicationChannels; } }

		// *******************************
		[ReadOnly(true)]
		public override DeviceSession RootSession { get { return _rootSession; } }

		// ***********************************
		public DeviceSessionWater(DeviceSessionForwardData forwardData_ = null)
			: base(ref _staticCommunicationTypes, ref _staticStsMngrDevRead, forwardData_)
		{
			if (_rootSession == null)
			{
				_rootSession = this;
			}
		}

		// ***********************************
		protected override void InitDeviceSpecific()
		{
			WriteDefaultSettingsCmd = new WriteDefaultSettingsCommand();
			Features = EFeatures.WriteDefaultSettings | EFeatures.DisconnectEboRadio | EFeatures.ConnectEboRadio;
		}

		// ***********************************
		protected override ExecAsyncQueue CreateNewExecQueue(EExecType execType_, DataItemsSet writeData_)
		{
			// Returns null and raises an ExecQueueIsRunning warning through the error handler when
			// there is no current queue or its current step has not finished.
			if (ExecQueue == null || !ExecQueue.CurrentExecStepFinished)
			{
				WarningEvent e = new WarningEvent(Errors.ExecQueueIsRunning);
				execQueue_OnError(this, e);
				return null;
			}

			// Detaching before Clear keeps finish events of the old queue from reaching this
			// session once a new queue replaces it.
			ExecQueue.OnFinished -= execQueue_OnFinished;
			ExecQueue.OnActionQueueFinished -= execQueue_OnActionQueueFinished;
			ExecQueue.Clear();

			// The returned protocol is stored in MbusProtocol and handed to the new queue through
			// InteractionData.
			MbusProtocol = ComManager.RequestComPort(GetSessionId(), ActionNotification, null);

			ExecCreateConnection = new ExecCreateConnection(ActionNotification, this);
			UpdateUserSecurity();

			InteractionData interaction = new InteractionData(PluginId, null, this, StateData, MbusProtocol,
				ActionNotification, UserName, UserPassword, MbusValuesUserData72);

			// Direct cast before the switch: a non-null writeData_ of another type throws
			// InvalidCastException for every execution type, reads included, while null stays
			// null.
			DeviceDataItemsWater data = (DeviceDataItemsWater)writeData_;
			switch (execType_)
			{
				case EExecType.ReadAll:
					ExecQueue = new Queues.ReadAllExecQueueWater(interaction, ExecCreateConnection);
					break;
				case EExecType.ReadAllRead:
					ExecQueue = new Queues.ReadParamExecQueueWater(interaction, ExecCreateConnection);
					break;
				case EExecType.Write:
					// Write and WriteCommissioning build the same queue class and differ only in
					// the last flag.
					ExecQueue = new WriteExecQueueWater(interaction, ExecCreateConnection, writeData_, true);
					break;
				case EExecType.WriteCommissioning:
					ExecQueue = new WriteExecQueueWater(interaction, ExecCreateConnection, writeData_, false);
					break;
				case EExecType.WriteInstall:
					// Install and default-settings queues take the cast water set; the write
					// queues take the untyped writeData_.
					ExecQueue = new WriteInstallExecQueueWater(interaction, ExecCreateConnection, data);
					break;
				case EExecType.WriteDefSet:
					ExecQueue = new WriteDefSetExecQueueWater(interaction, ExecCreateConnection, data);
					break;
				// Unknown types are logged and thrown, so no queue is initialized or wired.
				default:
					string msg = "Parameter 'execType_' has unknown value ({0}='{1}')";
					msg = string.Format(msg, (int)execType_, execType_.GetName(true));
					_log.Error(msg);
					throw new ArgumentOutOfRangeException("execType_", execType_, msg);
			}

			// Init runs before the handlers are attached, so events raised during Init do not
			// reach these handlers.
			ExecQueue.Init();
			ExecQueue.OnFinished += execQueue_OnFinished;
			ExecQueue.OnActionQueueFinished += execQueue_OnActionQueueFinished;
			ExecQueue.OnError += execQueue_OnError;

			return ExecQueue;
		}

		// ***********************************
		protected override DeviceSessionBase CreateDeviceSession(DeviceSessionForwardData forwardData_ = null)
		{
			return new DeviceSessionWater(forwardData_);
		}

		// ***********************************
		public override DeviceDataItemsSet CreateNewDataItems(int deviceId_ = 0)
		{
			DeviceDataItemsWater ddi = new DeviceDataItemsWater(deviceId_);
			return ddi;
		}

		// ***********************************
		public override DataItem CreateNewDataItem(int id_, DbString valueAsString_, bool isValid_, bool isUndefined_,
			bool isHidden_, bool isReadOnly_, DeviceDataItemsSet items_, DataItemCategory category_, 
			DataItemDependencies dependencies_, bool onlyIfCollection_ = false)
		{
			DataItemCreationParameters parameters = new DataItemCreationParameters(id_, valueAsString_, isValid_, isUndefined_, isHidden_,
				isReadOnly_, items_, category_, dependencies_, onlyIfCollection_);

			// The factory comes from the DeviceStaticData singleton and is shared; each session
			// calls Init on its first item, so Init can run several times on the same factory.
			if (_itemClassFactory == null)
			{
				_itemClassFactory = Singleton<DeviceStaticData>.Inst.DataItemClassFactory;
				_itemClassFactory.Init();
			}
			DataItem newItem = _itemClassFactory.CreateNewDataItem(parameters);

			return newItem;
		}

		// ***********************************
		public override int GetMaxValueForProgressBar(ECommandType cmdType_, ECommandId cmdId_)
		{
			int maxValue = 0;

			// Program and IdNumber fall through to the same value.
			switch (cmdType_)
			{
				case ECommandType.Program:
				case ECommandType.IdNumber:
					// Fixed step counts for the progress bar per command type; unknown types throw.
					maxValue = 108;
					break;
				case ECommandType.CutoffDate:
					maxValue = 54;
					break;
				case ECommandType.Test:
					maxValue = 17;
					break;

				case ECommandType.Dump:
					maxValue = 150;
					break;

				default:
					string msg = "Unspported Command Type {0}='{1}' (cmdId={2}='{3}')";
					msg = string.Format(msg, (int)cmdType_, cmdType_.GetName(true), (int)cmdId_, cmdId_.GetName(true));
					_log.Error(msg);
					throw new ArgumentOutOfRangeException("cmdType_", cmdType_, msg);
			} // switch cmdType

			return maxValue;
		} // GetMaxValueForProgressBar()

		// ***********************************
		public override IExpectedPackages GetExpectedPackages(ECommandType cmdType_, ECommandId cmdId_)
		{
			// NONE is rejected before the switch with InvalidEnumArgumentException, so the base
			// implementation never sees it.
			if (cmdType_ == ECommandType.NONE)
			{
				string msg = "The parameter 'cmdType_' must not be NONE!";
				_log.Error(msg);
				throw new InvalidEnumArgumentException(msg);
			}

			IExpectedPackages exPackages = null;
			switch (cmdType_)
			{
				case ECommandType.Read:
					// Read is logged as unsupported but still gets a parameterless
					// ExpectedPackages instead of an exception.
					_log.WarnFormat("Unspported Command Type {0}='{1}' (cmdId={2}='{3}') ", (int)cmdType_, cmdType_.GetName(true), (int)cmdId_, cmdId_.GetName(true));
					exPackages = new ExpectedPackages();
					break;

				case ECommandType.Dump:
					exPackages = new ExpectedPackages(1, 1, 3);
					break;

				default:
					// All types other than NONE, Read and Dump are left to the base class.
					exPackages = base.GetExpectedPackages(cmdType_, cmdId_);
					break;
			}

			return exPackages;
		}

	} // Class
} // Namespace
