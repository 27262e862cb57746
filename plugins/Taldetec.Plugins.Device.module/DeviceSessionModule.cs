/*
 * Runs the device session for module devices with plugin id 6. The first instance created becomes
 * the shared root session. The session's features and command support depend on whether its id is
 * a water or a heat module. For each requested command it rebuilds the exec queue: it detaches the
 * old queue's handlers, obtains a com port and a connection, and then builds the queue for that
 * exec type. Progress bar maximums and expected package counts per command type are also set by
 * module family here.
 */
using System.ComponentModel;
using Taldetec.Api.Common.Communication;
using Taldetec.Api.Common.Commands;
using Taldetec.Api.Commands;
using Taldetec.Api.Commands.Interfaces;
using Taldetec.Api.Core;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Exceptions;
using Taldetec.Api.Extensions;
using Taldetec.Api.Logging;
using Taldetec.Api.Plugins;
using Taldetec.Api.Threading;
using Taldetec.Plugins.Device.module.Data;
using Taldetec.Plugins.Device.module.Queues;
using Taldetec.Api;
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.Threading;
using System;

namespace Taldetec.Plugins.Device.module
{
	public class DeviceSessionModule : DeviceSessionBase
	{
		public override int PluginId
		{
			get
			{
				return 6;
			}
		}

		public override AlbatrosId SessionAlbatrosId
		{
			get
			{
				return this._sessionAlbatrosId;
			}
		}

		public override CommunicationChannelList CommunicationChannels
		{
			get
			{
				return Singleton<DeviceStaticData>.Inst.PluginDeviceSettings.CommunicationChannels;
			}
		}

		[ReadOnly(true)]
		public override DeviceSession RootSession
		{
			get
			{
				return DeviceSessionModule._rootSession;
			}
		}

		/// <summary>
		/// The static communication types and state manager are passed by ref, so every module
		/// session shares them with the base class.
		/// </summary>
		public DeviceSessionModule(DeviceSessionForwardData forwardData_ = null) : base(ref DeviceSessionModule._staticCommunicationTypes, ref DeviceSessionModule._staticStsMngrDevRead, forwardData_)
		{
			// Only the first instance constructed in the process becomes RootSession; later ones
			// leave it unchanged.
			if (DeviceSessionModule._rootSession == null)
			{
				DeviceSessionModule._rootSession = this;
			}
		}

		/// <summary>
		/// Before a device id is known, the feature set includes AdjustmentMeasErrn but not
		/// InstallationTest.
		/// </summary>
		protected override void InitDeviceSpecific()
		{
			base.WriteDefaultSettingsCmd = new WriteDefaultSettingsCommand();
			base.ClearDeviceErrCmd = new ClearDeviceErrorsCommand();
			DeviceSessionBase.EFeatures features = DeviceSessionBase.EFeatures.AdjustmentMeasErrn | DeviceSessionBase.EFeatures.DefaultSettings | DeviceSessionBase.EFeatures.WriteableParams | DeviceSessionBase.EFeatures.ClearErrorsCounters;
			base.Features = features;
		}

		/// <summary>
		/// Three base features are kept. Water modules add AdjustmentMeasErrn. Heat modules add
		/// InstallationTest and lose the clear-errors command. Unknown families get only the three
		/// base features.
		/// </summary>
		protected override void InitDeviceSpecific(ulong albatrosIdNum_)
		{
			base.InitDeviceSpecific(albatrosIdNum_);
			DeviceSessionBase.EFeatures features = DeviceSessionBase.EFeatures.DefaultSettings | DeviceSessionBase.EFeatures.WriteableParams | DeviceSessionBase.EFeatures.ClearErrorsCounters;
			if (this._sessionAlbatrosId.IsModuleWater())
			{
				features |= DeviceSessionBase.EFeatures.AdjustmentMeasErrn;
			}
			else if (this._sessionAlbatrosId.IsModuleHeat())
			{
				features |= DeviceSessionBase.EFeatures.InstallationTest;
				base.ClearDeviceErrCmd = null;
			}
			base.Features = features;
		}

		protected override ExecAsyncQueue CreateNewExecQueue(DeviceSessionBase.EExecType execType_, DataItemsSet writeData_)
		{
			// Returns null after reporting a warning whenever there is no current queue or its
			// current step has not finished. That means a first queue must already exist before
			// this method is called.
			if (base.ExecQueue == null || !base.ExecQueue.CurrentExecStepFinished)
			{
				WarningEvent args = new WarningEvent(DeviceSessionBase.Errors.UnableCreateExecQueue);
				this.execQueue_OnError(this, args);
				return null;
			}
			// Handlers are detached before the queue is replaced, so the old queue can't call back
			// into this session.
			base.ExecQueue.OnFinished -= this.execQueue_OnFinished;
			base.ExecQueue.OnActionQueueFinished -= this.execQueue_OnActionQueueFinished;
			base.ExecQueue.Clear();
			base.MbusProtocol = base.ComManager.RequestComPort(base.GetSessionId(), this.ActionNotification, null);
			base.ExecCreateConnection = new ExecCreateConnection(this.ActionNotification, this);
			base.UpdateUserSecurity();
			InteractionData interaction = new InteractionData(this.PluginId, null, this, base.StateData, base.MbusProtocol, this.ActionNotification, this.UserName, this.UserPassword, base.MbusValuesUserData72);
			// A hard cast: a write set of another type throws InvalidCastException here, before
			// the switch runs, while null passes as null.
			DeviceDataItemsModule deviceDataItemsModule = (DeviceDataItemsModule)writeData_;
			switch (execType_)
			{
			case DeviceSessionBase.EExecType.AllData:
				base.ExecQueue = new ReadAllExecQueueModule(interaction, base.ExecCreateConnection);
				break;
			case DeviceSessionBase.EExecType.Parameters:
				base.ExecQueue = new ReadParamExecQueueModule(interaction, base.ExecCreateConnection);
				break;
			case DeviceSessionBase.EExecType.WriteParameters:
				base.ExecQueue = new WriteExecQueueModule(interaction, base.ExecCreateConnection, writeData_, true);
				break;
			case DeviceSessionBase.EExecType.InstallParameters:
				base.ExecQueue = new WriteExecQueueModule(interaction, base.ExecCreateConnection, writeData_, false);
				break;
			case DeviceSessionBase.EExecType.ClearErrors:
				base.ExecQueue = new WriteClearErrorsExecQueueModule(interaction, base.ExecCreateConnection, deviceDataItemsModule);
				break;
			case DeviceSessionBase.EExecType.InitDev:
				base.ExecQueue = new WriteInstallExecQueueModule(interaction, base.ExecCreateConnection, deviceDataItemsModule);
				break;
			case DeviceSessionBase.EExecType.SetDefaults:
				base.ExecQueue = new WriteDefSetExecQueueModule(interaction, base.ExecCreateConnection, deviceDataItemsModule);
				break;
			default:
			{
				string text = "Parameter 'execType_' has unknown value ({0}='{1}')";
				text = string.Format(text, (int)execType_, execType_.GetName(true));
				this._log.Error(text, null);
				throw new ArgumentOutOfRangeException("execType_", execType_, text);
			}
			}
			// The new queue is initialised before handlers are attached, so events raised during
			// Init don't reach this session.
			base.ExecQueue.Init();
			base.ExecQueue.OnFinished += this.execQueue_OnFinished;
			base.ExecQueue.OnActionQueueFinished += this.execQueue_OnActionQueueFinished;
			base.ExecQueue.OnError += this.execQueue_OnError;
			return base.ExecQueue;
		}

		protected override DeviceSessionBase CreateDeviceSession(DeviceSessionForwardData forwardData_ = null)
		{
			return new DeviceSessionModule(forwardData_);
		}

		public override DeviceDataItemsSet CreateNewDataItems(int deviceId_ = 0)
		{
			return new DeviceDataItemsModule(deviceId_);
		}

		public override DataItem CreateNewDataItem(int id_, DbString valueAsString_, bool isValid_, bool isUndefined_, bool isHidden_, bool isReadOnly_, DeviceDataItemsSet items_, DataItemCategory category_, DataItemDependencies dependencies_, bool onlyIfCollection_ = false)
		{
			DataItemCreationParameters aitemData = new DataItemCreationParameters(id_, valueAsString_, isValid_, isUndefined_, isHidden_, isReadOnly_, items_, category_, dependencies_, onlyIfCollection_);
			// The shared factory is fetched and initialised on this session's first call. Later
			// calls reuse it.
			if (this._itemClassFactory == null)
			{
				this._itemClassFactory = Singleton<DeviceStaticData>.Inst.DataItemClassFactory;
				this._itemClassFactory.Init();
			}
			DataItem result = this._itemClassFactory.CreateNewDataItem(aitemData);
			return result;
		}

		/// <summary>
		/// Gives the progress bar maximum per command. For example, SetDefaults gives 213 on a
		/// water module and 210 otherwise. ReadParams and WriteParams share 98. UpdateValue on a
		/// non-water module and any unlisted type log an error and throw
		/// ArgumentOutOfRangeException.
		/// </summary>
		public override int GetMaxValueForProgressBar(ECommandType cmdType_, ECommandId cmdId_)
		{
			int result = 0;
			switch (cmdType_)
			{
			case ECommandType.UpdateValue:
				if (this._sessionAlbatrosId.IsModuleWater())
				{
					result = 82;
				}
				else
				{
					string text = "Unspported Command Type {0}='{1}' (cmdId={2}='{3}') for module-heat devices!";
					text = string.Format(text, new object[]
					{
						(int)cmdType_,
						cmdType_.GetName(true),
						(int)cmdId_,
						cmdId_.GetName(true)
					});
					this._log.Error(text, null);
					throw new ArgumentOutOfRangeException("cmdType_", cmdType_, text);
				}
				break;
			case ECommandType.ReadParams:
			case ECommandType.WriteParams:
				result = 98;
				break;
			case ECommandType.ReadAllData:
				result = 49;
				break;
			case ECommandType.InstallDevice:
				result = 17;
				break;
			case ECommandType.SetDefaults:
				if (this._sessionAlbatrosId.IsModuleWater())
				{
					result = 213;
				}
				else
				{
					result = 210;
				}
				break;
			default:
			{
				string text = "Unspported Command Type {0}='{1}' (cmdId={2}='{3}')";
				text = string.Format(text, new object[]
				{
					(int)cmdType_,
					cmdType_.GetName(true),
					(int)cmdId_,
					cmdId_.GetName(true)
				});
				this._log.Error(text, null);
				throw new ArgumentOutOfRangeException("cmdType_", cmdType_, text);
			}
			}
			return result;
		}

		public override IExpectedPackages GetExpectedPackages(ECommandType cmdType_, ECommandId cmdId_)
		{
			// NONE is rejected before the switch with InvalidEnumArgumentException, so the base
			// class never sees it.
			if (cmdType_ == ECommandType.None)
			{
				string text = "The parameter 'cmdType_' must not be NONE!";
				this._log.Error(text, null);
				throw new InvalidEnumArgumentException(text);
			}
			IExpectedPackages result = null;
			switch (cmdType_)
			{
			case ECommandType.UpdateValue:
				if (this._sessionAlbatrosId.IsModuleWater())
				{
					result = base.GetExpectedPackages(cmdType_, cmdId_);
				}
				else
				{
					this._log.WarnFormat("Unspported Command Type {0}='{1}' (cmdId={2}='{3}') for module-heat devices!", new object[]
					{
						(int)cmdType_,
						cmdType_.GetName(true),
						(int)cmdId_,
						cmdId_.GetName(true)
					});
					result = new ExpectedPackages();
				}
				break;
			case ECommandType.SetDefaults:
				result = new ExpectedPackages(1, 1, 5);
				break;
			default:
				result = base.GetExpectedPackages(cmdType_, cmdId_);
				break;
			}
			return result;
		}

		private readonly Api.Logging.ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DeviceSessionModule));

		private AlbatrosIdModule _sessionAlbatrosId = new AlbatrosIdModule();

		private static CommunicationTypeList _staticCommunicationTypes;

		private static StateManagerDeviceRead _staticStsMngrDevRead = new StateManagerDeviceRead();

		private DataItemClassFactory _itemClassFactory;

		private static DeviceSessionModule _rootSession = null;
	}
}
