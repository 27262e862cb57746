/*
 * Runs parameter write and parameter read interactions against a device over a connection that
 * each interaction opens and closes. Both DoWork methods follow the same order: set the broadcast
 * address, start the byte count, open, perform the action, then close and report transferred bytes
 * in a finally block. The write side builds a write manager that sends sorted items through an
 * M-Bus writer and a RAM writer. GenerateData builds the convertor that turns WriteData and
 * ReadData into memory content, and the Mp variant changes only which set seeds that convertor.
 * The read side clears earlier results before reading, and InteractionReady builds data items from
 * device memory and raises a data-received event.
 */
using System;
using Taldetec.Api.Data;
using Taldetec.Api.Logging;
using Taldetec.Api.Threading;
using Taldetec.Plugins.Device.caloric.Data.DataItemDeviceConfiguration;
using Taldetec.Plugins.Device.caloric.Read;
using Taldetec.Plugins.Device.caloric.ReadConvertors;
using Taldetec.Plugins.Device.caloric.Write;
using Taldetec.Plugins.Device.caloric.WriteConvertors;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Exceptions;
using Taldetec.Plugins.Device.Helpers;
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.Memory;
using Taldetec.Plugins.Device.Write;
using Taldetec.Protocol.Mbus.Exceptions;

namespace Taldetec.Plugins.Device.caloric.Transformers
{
	using Exception = System.Exception;
	/// <summary>
	/// Callers must assign WriteData before DoWork. If it is null or empty, DoWork returns before
	/// any connection is opened.
	/// </summary>
	public class DeviceCaloricWriteParamData : DeviceCaloricInteraction
	{
		private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DeviceCaloricWriteParamData));

		#region Public properties
		/// <summary>
		/// Only readable inside this class. DoWork uses it for the empty check, and it is handed to
		/// the write manager and to the convertor.
		/// </summary>
		public DataItemsSet WriteData { private get; set; }

		/// <summary>
		/// Passed to the write manager and to GenerateFrom next to WriteData. The Mp subclass uses
		/// it as the convertor's source set instead.
		/// </summary>
		public DataItemsSet ReadData { protected get; set; }

        /// <summary>
        /// When true, GetDataConvertor switches the convertor to immediate mode before returning
        /// it.
        /// </summary>
        public bool WriteModeImmediate { get; set; }
		#endregion

		#region Class constructors
		public DeviceCaloricWriteParamData(InteractionData interaction_)
			: base(Api.Threading.EAction.DevActionWriteParameterizing, interaction_)
		{
			// Both sets start null, so DoWork ends with EXIT_CODE__EVENT_SPECIFIC until WriteData
			// is assigned.
			this.ReadData = null;
			this.WriteData = null;
		}
		#endregion

		#region Class public methods

		/// <summary>
		/// Empty for writes. The read interaction uses this override to reload memory and publish
		/// data items.
		/// </summary>
		protected override void InteractionReady()
		{
		}

		public override void DoWork(object sender_, System.ComponentModel.DoWorkEventArgs evArgs_)
		{
			string pluginName = Taldetec.Api.Oem.OemSettings.GetOemPluginName(this.DeviceId);
			_log.DebugFormat("DEV: {0}, Start ({1})", pluginName, this, null);

			Condition condition = null;
			// Runs before the WriteData check, so the broadcast address is set even on the early
			// return.
			SetAddrBroadcast();
			if (WriteData == null || WriteData.Count == 0)
			{
				ActionInfo(Errors.NoOutputParameters);
				ExitCode = DefaultExitCondition.EExitCode.EXIT_CODE__EVENT_SPECIFIC;
				return;
			}

			DefaultExitCondition.EExitCode actionExitCode = DefaultExitCondition.EExitCode.EXIT_CODE__NOT_ASSIGNED;
			// Sleep(0) yields the rest of the current time slice to other ready threads.
			System.Threading.Thread.Sleep(0);

			// The matching output call sits only in the finally of the opened branch, so a failed
			// open never reports a byte count.
			TransferredBytesCounter.StartMeasureTransferedBytes();

			// Stays false when a catch below swallows the error, which happens when ActionError
			// returns true. The write and close steps are then skipped and the catch's exit code
			// is kept.
			bool opened = false;
			try
			{
				OpenConnection();
				opened = true;
			}
			catch (Api.Exception.TaldetecCommunicationBlockedException ex)
			{
				actionExitCode = DefaultExitCondition.EExitCode.EXIT_CODE__EVENT_SPECIFIC;
				_log.Debug(ex);
				// ActionError returning false means the error is not absorbed: ExitCode is set and
				// the exception rethrown. Returning true lets DoWork continue.
				if (!ActionError(Errors.CommunicationBlocked, Api.Core.ErrorEventArgs.ESeverity.Critical))
				{
					ExitCode = actionExitCode;
					throw;
				}
			}
			catch (Api.Exception.TaldetecNoAnswerFromDeviceException ex)
			{
				// A missing answer during open maps to WAITING_NO_ANSWER. The same exception
				// during the write maps to EVENT_SPECIFIC.
				actionExitCode = DefaultExitCondition.EExitCode.EXIT_CODE__WAITING_NO_ANSWER;
				_log.Debug(ex);
				if (!ActionError(Errors.NoAnswerCommunicateWithDevice, Api.Core.ErrorEventArgs.ESeverity.Critical))
				{
					ExitCode = actionExitCode;
					throw;
				}
			}
			catch (Api.Exception.TaldetecCommunicationNotSetException ex)
			{
				actionExitCode = DefaultExitCondition.EExitCode.EXIT_CODE__EVENT_SPECIFIC;
				_log.Debug(ex);
				// A connection that is not set is reported with the same CommunicationBlocked
				// error as a blocked one.
				if (!ActionError(Errors.CommunicationBlocked, Api.Core.ErrorEventArgs.ESeverity.Critical))
				{
					ExitCode = actionExitCode;
					throw;
				}
			}
			if (opened)
			{
				try
				{
					try
					{
						condition = WriteSorted();

						// The break check runs only after a successful write. A BreakException
						// from this block becomes USER_INTERRUPT without any error report.
						if (condition == Api.Mbus.Interaction.MbusCondition.DefDataOk)
						{
							DoBreakCheck();
						}
						// DoAnswerCheck receives the exit code by reference and may set it from
						// the condition.
						DoAnswerCheck(condition, ref actionExitCode);
					}
					catch (BreakException ex)
					{
						actionExitCode = DefaultExitCondition.EExitCode.EXIT_CODE__USER_INTERRUPT;
						_log.Debug(ex);
					}
					catch (Api.Exception.TaldetecNoAnswerFromDeviceException ex)
					{
						actionExitCode = DefaultExitCondition.EExitCode.EXIT_CODE__EVENT_SPECIFIC;
						_log.Debug(ex);
						if (!ActionError(Errors.NoAnswerCommunicateWithDevice, Api.Core.ErrorEventArgs.ESeverity.Critical))
						{
							ExitCode = actionExitCode;
							throw;
						}
					}
					catch (Api.Exception.TaldetecCommunicationNotSetException ex)
					{
						actionExitCode = DefaultExitCondition.EExitCode.EXIT_CODE__EVENT_SPECIFIC;
						_log.Debug(ex);
						if (!ActionError(Errors.CommunicationBlocked, Api.Core.ErrorEventArgs.ESeverity.Critical))
						{
							ExitCode = actionExitCode;
							throw;
						}
					}
					catch (Exception ex)
					{
						actionExitCode = DefaultExitCondition.EExitCode.EXIT_CODE__EVENT_SPECIFIC;
						// Any other failure is logged at error level and reported under the
						// general TaldetecException error.
						_log.Error(ex);
						if (!ActionError(Errors.TaldetecException, Api.Core.ErrorEventArgs.ESeverity.Critical))
						{
							ExitCode = actionExitCode;
							throw;
						}
					}
				}
				finally
				{
					try
					{
						// A not-set error on close is only logged, so it cannot replace an
						// exception already propagating out of the try block.
						CloseConnection();
					}
					catch (Api.Exception.TaldetecCommunicationNotSetException ex)
					{
						_log.Debug(ex);
					}
					TransferredBytesCounter.OutputMeasureTransferedBytes("WriteParam");
				}
			}

			// On normal completion, whatever the open, write and catch steps left in
			// actionExitCode becomes ExitCode.
			ExitCode = actionExitCode;
			_log.DebugFormat("DEV: {0}, ExitCode={1}", pluginName, ExitCode, null);
		}

		#endregion

		#region Write methods
		/// <summary>
		/// Creates a fresh write manager on each call and passes null to its WriteSorted.
		/// </summary>
		private Condition WriteSorted()
		{
			WriteManagerCaloric writeManager = CreateWriteManager();

			Condition cond = writeManager.WriteSorted(null);
			return cond;
		}

		private WriteManagerCaloric CreateWriteManager()
		{
			// The interaction itself fills both constructor arguments.
			WriteManagerCaloric writeManagerCaloric = new WriteManagerCaloric(this, this);
			writeManagerCaloric.ReadData = this.ReadData;
			writeManagerCaloric.WriteData = this.WriteData;
			writeManagerCaloric.PwdCalculator = this.PwdCalculator;
			writeManagerCaloric.DevMemory = DevMemory;
			writeManagerCaloric.MBusWriterSorted = new MBusWriterSorted(this);
			// The RAM writer works on the same DevMemory instance that the manager receives.
			writeManagerCaloric.RamWriterSorted = new RamWriterSorted(this.DevMemory, this);
			// Authorization is switched off on the M-Bus writer after it is created.
			writeManagerCaloric.MBusWriterSorted.UseAuthorization = false;

			return writeManagerCaloric;
		}


		/// <summary>
		/// Virtual so that subclasses can swap the source data set or skip the immediate-mode
		/// switch.
		/// </summary>
		protected virtual DataConvertorCaloricWriteParamData GetDataConvertor()
		{
			DataConvertorCaloricWriteParamData writeConvertor = new DataConvertorCaloricWriteParamData(DevMemory, ValuesMapMBus, this.WriteData);

            if (WriteModeImmediate)
            {
                writeConvertor.SetImmediateMode();
            }
			return writeConvertor;
		}

		protected override DataConvertorCaloricWriteBase GenerateData()
		{
			DataConvertorCaloricWriteParamData writeConvertor = GetDataConvertor();

			// The memory allocation comes from the convertor's own Configuration. It and the
			// C-mode flag are set before GenerateFrom runs.
			MemoryAllocation memoryAllocation = DevMemory.CreateMemoryAllocation(writeConvertor.Configuration);
			writeConvertor.SetMemoryAllocation(memoryAllocation);
			writeConvertor.IsCMode = writeConvertor.Configuration.IsCMode;

			writeConvertor.GenerateFrom(this.WriteData, this.ReadData);
			return writeConvertor;
		}
		#endregion
	}

    /// <summary>
    /// Seeds the convertor from ReadData instead of WriteData and never enables immediate mode.
    /// WriteModeImmediate has no effect here.
    /// </summary>
    public class DeviceCaloricWriteParamDataMp : DeviceCaloricWriteParamData
    {
        public DeviceCaloricWriteParamDataMp(InteractionData interaction_) : base(interaction_) { }

        protected override DataConvertorCaloricWriteParamData GetDataConvertor()
        {
            DataConvertorCaloricWriteParamData writeConvertor = new DataConvertorCaloricWriteParamData(DevMemory, ValuesMapMBus, this.ReadData);
            return writeConvertor;
        }
    }

	/// <summary>
	/// Parameter read interaction. Its three flags must be set before DoWork, because Read consumes
	/// two of them and InteractionReady the third.
	/// </summary>
	public class DeviceCaloricReadParamData : DeviceCaloricManagedRead
	{
		private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DeviceCaloricReadParamData));

		#region Public properties
		public bool UpdateTypeAttributesFlag { private get; set; }
		public bool UseAuthorization { private get; set; }
		public bool ForwardOnIncompatible { private get; set; }
		#endregion

		#region Class constructors

		public DeviceCaloricReadParamData(InteractionData interaction_)
			: base(Api.Threading.EAction.DevActionReadParameterizing, interaction_)
		{
			// Defaults: authorization on, no forwarding on incompatible devices, no type-attribute
			// update.
			ForwardOnIncompatible = false;
			UseAuthorization = true;
			UpdateTypeAttributesFlag = false;
		}

		#endregion

		#region Class public methods

		protected override void InteractionReady()
		{
			// Memory is updated first so that the generator fills items from the current device
			// memory.
			UpdateDeviceMemory();

			DeviceDataItemsCaloric items = new DeviceDataItemsCaloric();

			// UpdateTypeAttributesFlag is passed to the generator, which then fills the items.
			DataGeneratorCaloricReadParamData generator = new DataGeneratorCaloricReadParamData(DevMemory, ValuesMapMBus,this.UpdateTypeAttributesFlag);
			generator.Fill(items);

			var items2 = new Api.Data.DataItems.DataItemsSetWEventArgs(items);
			// The filled items are wrapped in event args and published to data-received listeners.
			InvokeEventOnDataReceived(items2);
		}

		public override void DoWork(object sender_, System.ComponentModel.DoWorkEventArgs evArgs_)
		{
			string pluginName = Taldetec.Api.Oem.OemSettings.GetOemPluginName(this.DeviceId);
			_log.DebugFormat("DEV: {0}, Start ({1})", pluginName, this, null);
			// Clears results of an earlier run so old values and telegrams are not mixed with this
			// read.
			ValuesList.Clear();
			LastReceivedTelegram = null;
			Condition condition = null;

			SetAddrBroadcast();
			DefaultExitCondition.EExitCode actionExitCode = DefaultExitCondition.EExitCode.EXIT_CODE__NOT_ASSIGNED;
			System.Threading.Thread.Sleep(0);

			TransferredBytesCounter.StartMeasureTransferedBytes();

			bool opened = false;
			try
			{
				OpenConnection();
				opened = true;
			}
			catch (Api.Exception.TaldetecCommunicationBlockedException ex)
			{
				actionExitCode = DefaultExitCondition.EExitCode.EXIT_CODE__EVENT_SPECIFIC;
				_log.Debug(ex);
				if (!ActionError(Errors.CommunicationBlocked, Api.Core.ErrorEventArgs.ESeverity.Critical))
				{
					ExitCode = actionExitCode;
					throw;
				}
			}
			catch (Api.Exception.TaldetecNoAnswerFromDeviceException ex)
			{
				actionExitCode = DefaultExitCondition.EExitCode.EXIT_CODE__WAITING_NO_ANSWER;
				_log.Debug(ex);
				if (!ActionError(Errors.NoAnswerCommunicateWithDevice, Api.Core.ErrorEventArgs.ESeverity.Critical))
				{
					ExitCode = actionExitCode;
					throw;
				}
			}
			catch (Api.Exception.TaldetecCommunicationNotSetException ex)
			{
				actionExitCode = DefaultExitCondition.EExitCode.EXIT_CODE__EVENT_SPECIFIC;
				_log.Debug(ex);
				if (!ActionError(Errors.CommunicationBlocked, Api.Core.ErrorEventArgs.ESeverity.Critical))
				{
					ExitCode = actionExitCode;
					throw;
				}
			}
			if (opened)
			{
				try
				{
					try
					{
						// Reads using the authorization and forward-on-incompatible flags set on
						// this instance.
						condition = Read(UseAuthorization, ForwardOnIncompatible);

						// DefNoData is not reported as an error. Any other non-OK condition is
						// reported, but the result is ignored and DoAnswerCheck still runs.
						if (condition == Api.Mbus.Interaction.MbusCondition.DefDataOk)
						{
							DoBreakCheck();
						}
						else if (condition != Api.Mbus.Interaction.MbusCondition.DefNoData)
						{
							ActionError(Errors.NoAnswerCommunicateWithDevice, Api.Core.ErrorEventArgs.ESeverity.Critical);
						}
						DoAnswerCheck(condition, ref actionExitCode);
					}
					catch (BreakException ex)
					{
						actionExitCode = DefaultExitCondition.EExitCode.EXIT_CODE__USER_INTERRUPT;
						_log.Debug(ex);
					}
					catch (Api.Exception.TaldetecNoAnswerFromDeviceException ex)
					{
						actionExitCode = DefaultExitCondition.EExitCode.EXIT_CODE__EVENT_SPECIFIC;
						_log.Debug(ex);
						if (!ActionError(Errors.NoAnswerCommunicateWithDevice, Api.Core.ErrorEventArgs.ESeverity.Critical))
						{
							ExitCode = actionExitCode;
							throw;
						}
					}
					catch (Api.Exception.TaldetecCommunicationNotSetException ex)
					{
						actionExitCode = DefaultExitCondition.EExitCode.EXIT_CODE__EVENT_SPECIFIC;
						_log.Debug(ex);
						if (!ActionError(Errors.CommunicationBlocked, Api.Core.ErrorEventArgs.ESeverity.Critical))
						{
							ExitCode = actionExitCode;
							throw;
						}
					}
					catch (NotSupportedDeviceException ex)
					{
						// An unsupported device is logged at info level and reported with its own
						// error code.
						actionExitCode = DefaultExitCondition.EExitCode.EXIT_CODE__EVENT_SPECIFIC;
						_log.Info(ex);
						if (!ActionError(Errors.NotSupportedDevice, Api.Core.ErrorEventArgs.ESeverity.Critical))
						{
							ExitCode = actionExitCode;
							throw;
						}
					}
					catch (Exception ex)
					{
						actionExitCode = DefaultExitCondition.EExitCode.EXIT_CODE__EVENT_SPECIFIC;
						_log.Error(ex);
						// Unlike the write interaction, the exception itself is handed to
						// ActionError rather than a generic error code.
						if (!ActionError(ex, Api.Core.ErrorEventArgs.ESeverity.Critical))
						{
							ExitCode = actionExitCode;
							throw;
						}
					}
				}
				finally
				{
					try
					{
						// As in the write interaction, a not-set error on close is only logged and
						// the byte count is still reported.
						CloseConnection();
					}
					catch (Api.Exception.TaldetecCommunicationNotSetException ex)
					{
						_log.Debug(ex);
					}
					// Labels the byte count report for this read action.
					TransferredBytesCounter.OutputMeasureTransferedBytes("ReadParameterizing");
				}
			}

			ExitCode = actionExitCode;
			_log.DebugFormat("DEV: {0}, ExitCode={1}", pluginName, ExitCode, null);
		}

		#endregion
	}
}
