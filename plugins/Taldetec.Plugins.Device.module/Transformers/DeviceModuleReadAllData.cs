/*
 * Reads all data from a device over a connection and publishes the result as two data sets. DoWork
 * resets per-run state and opens the connection. It maps each open or read failure to an exit code
 * and an error passed to ActionError. When ActionError returns false, ExitCode is stored and the
 * exception is rethrown; otherwise the run continues with that exit code. The read runs only after
 * a successful open, and the connection is then always closed. InteractionReady refreshes device
 * memory and raises a read-all set and a parameter set from it.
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
using System.Threading;


namespace Taldetec.Plugins.Device.module.Transformers
{
	public class DeviceModuleReadAllData : DeviceModuleManagedRead
	{
		private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DeviceModuleReadAllData));

		/// <summary>
		/// The interaction is passed to the base unchanged, with action ReadAllData.
		/// </summary>
		public DeviceModuleReadAllData(InteractionData interaction_)
			: base(EAction.ReadAllData, interaction_)
		{
		}

		protected override void InteractionReady()
		{
			// Memory is updated first, so both generators below work from the same updated memory.
			UpdateDeviceMemory();
      DeviceDataItemsModule dataSetModuleA = new DeviceDataItemsModule();
      DataGeneratorModuleReadAll dataGenerator = new DataGeneratorModuleReadAll(DevMemory, ValuesMapMBus);

      dataGenerator.Fill(dataSetModuleA);

	  DataReadyEventArgs reDataSetA = new DataItemsSetREventArgs(dataSetModuleA);
	  InvokeOnDataReceived(reDataSetA);

      // The second set uses the parameter generator with its flag fixed to true. It is raised
      // through InvokeEventOnDataReceived with write-type args, while the first set goes through
      // InvokeOnDataReceived as read data.
      DeviceDataItemsModule dataSetModuleB = new DeviceDataItemsModule();
      DataGeneratorModuleReadParamData dataGenerator2 = new DataGeneratorModuleReadParamData(DevMemory, ValuesMapMBus, true);

      dataGenerator2.Fill(dataSetModuleB);

      DataReadyEventArgs evargsWReady = new DataItemsSetWEventArgs(dataSetModuleB);
      InvokeEventOnDataReceived(evargsWReady);
  }

		public override void DoWork(object sender_, System.ComponentModel.DoWorkEventArgs evArgs_)
		{
			string devPluginName = OemSettings.GetOemPluginName(DeviceId);
			_log.DebugFormat("DEV: {0}, Start ({1})", devPluginName, this);
			// Clearing the values and the last telegram keeps a previous run's results out of this
			// one.
			ValuesList.Clear();
			LastReceivedTelegram = null;
			Condition retCondition = null;
			SetAddrBroadcast();
			// The local exitCode starts as Init. It is copied to ExitCode only at the end or just
			// before a rethrow.
			DefaultExitCondition.EExitCode exitCode = DefaultExitCondition.EExitCode.Init;
			System.Threading.Thread.Sleep(0);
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
				// A communication-not-set error here ends as Cancelled, though it reports
				// CommPortBlocked.
				exitCode = DefaultExitCondition.EExitCode.Cancelled;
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
					// Both read arguments are true. On DefDataOk, DoBreakCheck runs; on DefNoData,
					// nothing is reported. Any other condition reports DevNotResponding without
					// throwing, and DoAnswerCheck then sets exitCode from the condition.
					retCondition = Read(true, true);
					if (retCondition == MbusCondition.DefDataOk)
						DoBreakCheck();
					else if (retCondition != MbusCondition.DefNoData)
						ActionError(Errors.DevNotResponding, ErrorEventArgs.ESeverity.High);

					DoAnswerCheck(retCondition, ref exitCode);
				}
				catch (Taldetec.Protocol.Mbus.Exceptions.BreakException ex)
				{
					// A break ends the run as Break, not as an error.
					exitCode = DefaultExitCondition.EExitCode.Break;
					_log.Debug(ex);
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
					// This catch never rethrows, whatever ActionError returns.
					ActionError(Errors.DevNotResponding, ErrorEventArgs.ESeverity.High);
					exitCode = DefaultExitCondition.EExitCode.Aborted;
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
					// The finally runs on every outcome after a successful open, rethrows
					// included. A communication-not-set error while closing is only logged, so it
					// cannot replace the exception already in flight.
					try
					{
						CloseConnection();
					}
					catch (Taldetec.Api.Exception.TaldetecCommunicationNotSetException ex)
					{
						_log.Debug(ex);
					}
					// The byte count is output under the label "ReadAll".
					TransferredBytesCounter.OutputMeasureTransferedBytes("ReadAll");
				}
			}	// if OpenConnection succeed

			// This line is reached only when nothing was rethrown.
			ExitCode = exitCode;
			_log.DebugFormat("DEV: {0}, ExitCode={1}", devPluginName, ExitCode);
		}
	}
}
