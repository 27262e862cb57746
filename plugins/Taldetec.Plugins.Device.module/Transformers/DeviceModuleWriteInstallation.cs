/*
 * Installation-parameter write action. DoWork keeps the base flow for opening, error mapping,
 * closing and byte counting, but skips the identification and credential pre-checks. Once the
 * connection is open it hands the work to a WriteManagerModule, which sends the installation
 * telegrams. The manager gets empty read and write sets, this action's password calculator and
 * device memory, and a sorted M-Bus writer. GenerateData builds a convertor from the
 * identification received and IdentDataSet, using credentials from CalcAuthorization.
 */
using Taldetec.Api;
using Taldetec.Api.Core;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Exception;
using Taldetec.Api.Logging;
using Taldetec.Api.Mbus.Interaction;
using Taldetec.Api.Oem;
using Taldetec.Api.Threading;
using Taldetec.Plugins.Device.Helpers;
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.module.Data;
using Taldetec.Plugins.Device.module.Write;
using Taldetec.Plugins.Device.module.WriteConvertors;
using Taldetec.Plugins.Device.Write;
using Taldetec.Protocol.Mbus.Exceptions;
using System;
using System.ComponentModel;
using System.Threading;

namespace Taldetec.Plugins.Device.module.Transformers
{
	using Exception = System.Exception;

	class DeviceModuleWriteInstallation : DeviceModuleWriteBase
	{
		private static readonly ILogger _log = LoggerFactory.Inst.GetLogger( typeof( DeviceModuleWriteInstallation ) );

		public DeviceModuleWriteInstallation( InteractionData interaction_ ) : base( EAction.SetInstallationParameters, interaction_ ) { }

		protected override DataConvertorModuleWriteBase GetDataConvertor( int devUserName_, int devUserPassword_ )
		{
			return new DataConvertorModuleWriteInstallation( DevMemory, ValuesMapMBus, devUserName_,
				devUserPassword_ );
		}

		/// <summary>
		/// Replaces the base DoWork, so IdentDataSet may be null here and neither ValidState nor
		/// CheckDeviceNameAndPasswordManually is consulted.
		/// </summary>
		public override void DoWork( object sender_, DoWorkEventArgs evArgs_ )
		{
			string devName = OemSettings.GetOemPluginName( DeviceId );

			_log.DebugFormat( "DEV: {0}, Start ({1})", devName, this );

			ValuesList.Clear();

			LastReceivedTelegram = null;

			Condition answer = null;

			SetAddrBroadcast();

			DefaultExitCondition.EExitCode exitCode = DefaultExitCondition.EExitCode.NoAnswer;

			Thread.Sleep( 0 );

			TransferredBytesCounter.StartMeasureTransferedBytes();

			bool isOpened = false;

			// Open failures follow the base rules: ActionError returning false stores the exit
			// code and rethrows, otherwise the run ends with that code and no write.
			try
			{
				OpenConnection();

				isOpened = true;
			}
			catch( TaldetecCommunicationBlockedException exc )
			{
				exitCode = DefaultExitCondition.EExitCode.Error;

				_log.Debug( exc );

				if( !ActionError( Errors.ErrDeviceBusy, ErrorEventArgs.ESeverity.Warning ) )
				{
					ExitCode = exitCode;

					throw;
				}
			}
			catch( TaldetecNoAnswerFromDeviceException exc )
			{
				exitCode = DefaultExitCondition.EExitCode.DeviceNoAnswer;

				_log.Debug( exc );

				if( !ActionError( Errors.ErrSetDeviceNameAndPassword, ErrorEventArgs.ESeverity.Warning ) )
				{
					ExitCode = exitCode;

					throw;
				}
			}
			catch( TaldetecCommunicationNotSetException exc )
			{
				exitCode = DefaultExitCondition.EExitCode.Error;

				_log.Debug( exc );

				if( !ActionError( Errors.ErrDeviceBusy, ErrorEventArgs.ESeverity.Warning ) )
				{
					ExitCode = exitCode;

					throw;
				}
			}

			if( isOpened )
			{
				try
				{
					{
                        answer = Write();

                        // After a successful write, a last break check can still end the run as
                        // Break.
                        if (answer == MbusCondition.DefDataOk) { DoBreakCheck(); }

                        DoAnswerCheck( answer, ref exitCode );
					}
				}
				catch( BreakException exc )
				{
					// A cancel request ends the run with Break and is not reported through
					// ActionError.
					exitCode = DefaultExitCondition.EExitCode.Break;

					_log.Debug( exc );
				}
				catch( TaldetecNoAnswerFromDeviceException exc )
				{
					exitCode = DefaultExitCondition.EExitCode.Error;

					_log.Debug( exc );

					if( !ActionError( Errors.ErrSetDeviceNameAndPassword, ErrorEventArgs.ESeverity.Warning ) )
					{
						ExitCode = exitCode;

						throw;
					}
				}
				catch( TaldetecCommunicationNotSetException exc )
				{
					exitCode = DefaultExitCondition.EExitCode.Error;

					_log.Debug( exc );

					if( !ActionError( Errors.ErrDeviceBusy, ErrorEventArgs.ESeverity.Warning ) )
					{
						ExitCode = exitCode;

						throw;
					}
				}
				catch( Exception exc )
				{
					// Any other failure is logged at error level and reported as ErrWriteData.
					exitCode = DefaultExitCondition.EExitCode.Error;

					_log.Error( exc );

					if( !ActionError( Errors.ErrWriteData, ErrorEventArgs.ESeverity.Warning ) )
					{
						ExitCode = exitCode;

						throw;
					}
				}
				finally
				{
					// Closing runs even when an exception is rethrown; a not-set communication on
					// close is only logged.
					try
					{
						CloseConnection();
					}
					catch( TaldetecCommunicationNotSetException exc )
					{
						_log.Debug( exc );
					}

					// The byte count is reported under the installation telegram label rather than
					// the base "Write".
					TransferredBytesCounter.OutputMeasureTransferedBytes( "SendInstallationTelegrams" );
				}
			}

			// Reached after every path that did not rethrow, including a failed open.
			ExitCode = exitCode;

			_log.DebugFormat( "DEV: {0}, ExitCode={1}", devName, ExitCode );
		}

		private Condition Write()
		{
			// The result of the run is whatever condition SendInstallationTelegrams returns.
			WriteManagerModule writeManager = CreateWriteManager();

			Condition answer = writeManager.SendInstallationTelegrams();

			return answer;
		}

		private WriteManagerModule CreateWriteManager()
		{
			// Both constructor arguments are this action; the read and write sets start empty, and
			// the manager shares this action's PwdCalculator and DevMemory.
			var wrm = new WriteManagerModule( this, this )
			{
				ReadData = new DeviceDataItemsModule(),
				WriteData = new DeviceDataItemsModule(),
				PwdCalculator = PwdCalculator,
				DevMemory = DevMemory
			};

			// The sorted M-Bus writer is bound to this action.
			wrm.MBusWriterSorted = new MBusWriterSorted( this );

			return wrm;
		}

		/// <summary>
		/// Unlike Write_ORI, no memory allocation is set on the convertor before GenerateFrom;
		/// credentials are computed first because GetDataConvertor needs them.
		/// </summary>
		protected override DataConvertorModuleWriteBase GenerateData()
		{
			var dataSetRes = new DeviceDataItemsModule();
			IdentificationReady( dataSetRes );

			int userName;
			int userPassword;
			CalcAuthorization( out userName, out userPassword );

			DataConvertorModuleWriteBase dataConvertor = GetDataConvertor( userName, userPassword );
			dataConvertor.GenerateFrom( dataSetRes, IdentDataSet );

			return dataConvertor;
		}
	}
}
