/*
 * Reads a device's parameter data over a connection and publishes it as a single write-type data
 * set. DoWork follows the same open, read and close sequence as the read-all transformer. Read
 * takes the UseAuthorization and ForwardOnIncompatible settings. Every read-failure catch rethrows
 * when ActionError returns false. InteractionReady refreshes device memory and fills the set
 * through DataGeneratorModuleReadParamData, passing UpdateTypeAttributesFlag.
 */
using Taldetec.Api.Core;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Logging;
using Taldetec.Api.Mbus.Interaction;
using Taldetec.Api.Oem;
using Taldetec.Api.Threading;
using Taldetec.MbusCodec;
using Taldetec.Plugins.Device.Exceptions;
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.module.Data;
using Taldetec.Plugins.Device.module.ReadConvertors;
using Taldetec.Protocol.Mbus.Exceptions;
using Taldetec.Protocol.Mbus.Interaction;
using System;
using System.ComponentModel;
using System.Threading;

namespace Taldetec.Plugins.Device.module.Transformers
{
	public class DeviceModuleReadParamData : DeviceModuleManagedRead
	{
		private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DeviceModuleReadParamData));

		/// <summary>
		/// These settings can only be written from outside and read inside. Set them before DoWork,
		/// because Read and InteractionReady read them during the run.
		/// </summary>
		public bool UpdateTypeAttributesFlag { private get; set; }
		public bool UseAuthorization { private get; set; }
		public bool ForwardOnIncompatible { private get; set; }

		public DeviceModuleReadParamData(InteractionData interaction_)
			: base(EAction.eReadPrmData, interaction_)
		{
			// The defaults are: no forwarding on an incompatible device, authorization on, and no
			// type-attribute update.
			ForwardOnIncompatible = false;
			UseAuthorization = true;
			UpdateTypeAttributesFlag = false;
		}

		protected override void InteractionReady()
		{
			UpdateDeviceMemory();
			DeviceDataItemsModule        dataSetModule = new DeviceDataItemsModule();
			// UpdateTypeAttributesFlag is the generator's third argument; the read-all transformer
			// always passes true there.
			DataGeneratorModuleReadParamData dataGenerator = new DataGeneratorModuleReadParamData( DevMemory, ValuesMapMBus, UpdateTypeAttributesFlag );

			dataGenerator.Fill(dataSetModule);

			DataReadyEventArgs evargsWReady = new DataItemsSetWEventArgs( dataSetModule );
			// The set goes out through InvokeEventOnDataReceived as write-type args, not as read
			// data.
			InvokeEventOnDataReceived( evargsWReady );
		}

		public override void DoWork(object sender_, DoWorkEventArgs evArgs_)
		{
			string devPluginName = OemSettings.GetOemPluginName(DeviceId);
			_log.DebugFormat("DEV: {0}, Start ({1})", devPluginName, this);
			// Clearing the values and the last telegram keeps a previous run's results out of this
			// one.
			ValuesList.Clear();
			LastReceivedTelegram = null;
			Condition retCondition = null;
			SetAddrBroadcast();
			DefaultExitCondition.EExitCode exitCode = DefaultExitCondition.EExitCode.Init;
			Thread.Sleep(0);
			TransferredBytesCounter.StartMeasureTransferedBytes();
			// If ActionError accepts an open failure, the exception is swallowed and openReady
			// stays false. The read and close are then skipped, and the run ends with that catch's
			// exit code.
			bool openReady = false;
			try
			{
				OpenConnection();
				openReady = true;
			}
			catch (Taldetec.Api.Exception.TaldetecCommunicationBlockedException ex)
			{
				exitCode = DefaultExitCondition.EExitCode.Aborted;
				_log.Debug(ex);
				if (!ActionError(Errors.CommPortBlocked, ErrorEventArgs.ESeverity.High))
				{
					ExitCode = exitCode;
					throw;
				}
			}
			catch (Taldetec.Api.Exception.TaldetecNoAnswerFromDeviceException ex)
			{
				exitCode = DefaultExitCondition.EExitCode.Aborted;
				_log.Debug(ex);
				if (!ActionError(Errors.DevNotResponding, ErrorEventArgs.ESeverity.High))
				{
					ExitCode = exitCode;
					throw;
				}
			}
			catch (Taldetec.Api.Exception.TaldetecCommunicationNotSetException ex)
			{
				// Here a communication-not-set error during open ends as Aborted.
				exitCode = DefaultExitCondition.EExitCode.Aborted;
				_log.Debug(ex);
				if (!ActionError(Errors.CommPortBlocked, ErrorEventArgs.ESeverity.High))
				{
					ExitCode = exitCode;
					throw;
				}
			}

			if (openReady)
			{
				try
				{
					// On DefDataOk, DoBreakCheck runs; on DefNoData, nothing is reported. Any
					// other condition reports DevNotResponding without throwing, and DoAnswerCheck
					// then sets exitCode.
					retCondition = Read(UseAuthorization, ForwardOnIncompatible);
					if (retCondition == MbusCondition.DefDataOk)
						DoBreakCheck();
					else if (retCondition != MbusCondition.DefNoData)
						ActionError(Errors.DevNotResponding, ErrorEventArgs.ESeverity.High);

					DoAnswerCheck(retCondition, ref exitCode);
				}
				catch (Taldetec.Protocol.Mbus.Exceptions.BreakException exBrkExc)
				{
					// A break ends the run as Break, not as an error.
					exitCode = DefaultExitCondition.EExitCode.Break;
					_log.Debug(exBrkExc);
				}
				catch (Taldetec.Api.Exception.TaldetecNoAnswerFromDeviceException ex)
				{
					exitCode = DefaultExitCondition.EExitCode.Aborted;
					_log.Debug(ex);
					if (!ActionError(Errors.DevNotResponding, ErrorEventArgs.ESeverity.High))
					{
						ExitCode = exitCode;
						throw;
					}
				}
				catch (Taldetec.Api.Exception.TaldetecCommunicationNotSetException ex)
				{
					exitCode = DefaultExitCondition.EExitCode.Aborted;
					_log.Debug(ex);
					// A communication-not-set error during the read reports CommPortBlocked and
					// rethrows if ActionError returns false.
					if (!ActionError(Errors.CommPortBlocked, ErrorEventArgs.ESeverity.High))
					{
						ExitCode = exitCode;
						throw;
					}
				}
				catch (NotSupportedDeviceException ex)
				{
					exitCode = DefaultExitCondition.EExitCode.Aborted;
					_log.Info(ex);
					if (!ActionError(Errors.DevVersionNotSupported, ErrorEventArgs.ESeverity.High))
					{
						ExitCode = exitCode;
						throw;
					}
				}
				catch (System.Exception ex)
				{
					exitCode = DefaultExitCondition.EExitCode.Aborted;
					_log.Error(ex);
					if (!ActionError(ex))
					{
						ExitCode = exitCode;
						throw;
					}
				}
				finally
				{
					// The finally closes the connection on every outcome after a successful open.
					// A communication-not-set error while closing is only logged, so it cannot
					// mask an exception already in flight.
					try
					{
						CloseConnection();
					}
					catch (Taldetec.Api.Exception.TaldetecCommunicationNotSetException ex)
					{
						_log.Debug(ex);
					}
					// The byte count is output under the label "ReadParameterizing".
					TransferredBytesCounter.OutputMeasureTransferedBytes("ReadParameterizing");
				}
			}	// if OpenConnection succeed

			// This line is reached only when nothing was rethrown; ExitCode then takes the last
			// value set in the run.
			ExitCode = exitCode;
			_log.DebugFormat("DEV: {0}, ExitCode={1}", devPluginName, ExitCode);
		}
	}
}
