/*
 * Runs one device write over M-Bus. DoWork checks the identification set assigned through
 * IdentDataSet and the credentials, opens the connection and runs Write_ORI. It then turns the
 * resulting condition, or any exception, into ExitCode, closes the connection and logs the
 * transferred bytes. Write_ORI resets the application, reads main data, checks that the device
 * matches IdentDataSet, selects it, checks its clock and reads any extra data. It then builds
 * write items through the convertor a subclass supplies and writes the M-Bus items before the RAM
 * items. Subclasses supply GetDataConvertor and may override CheckDeviceNameAndPasswordManually,
 * ReadAdditionalData and InteractionReady.
 */
using Taldetec.Api;
using Taldetec.Api.Core;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Exception;
using Taldetec.Api.Logging;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.Interaction;
using Taldetec.Api.Oem;
using Taldetec.Api.Threading;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Data.DataGeneratorHelpers;
using Taldetec.Plugins.Device.Data.DataItemDeviceConfiguration;
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.Memory;
using Taldetec.Plugins.Device.module.Data;
using Taldetec.Plugins.Device.module.ReadConvertors;
using Taldetec.Plugins.Device.module.Write;
using Taldetec.Plugins.Device.module.WriteConvertors;
using Taldetec.Plugins.Device.Write;
using Taldetec.Protocol.Mbus.Exceptions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;

namespace Taldetec.Plugins.Device.module.Transformers
{
	using Exception = System.Exception;

	abstract class DeviceModuleWriteBase : DeviceModuleInteraction
	{
		private static readonly ILogger _log = LoggerFactory.Inst.GetLogger( typeof( DeviceModuleWriteBase ) );

		/// <summary>
		/// Returns the convertor that turns the requested data into write items; Write_ORI passes
		/// it the user name and password codes computed by CalcAuthorization.
		/// </summary>
		protected abstract DataConvertorModuleWriteBase GetDataConvertor( int devUserName_, int devUserPassword_ );

		/// <summary>
		/// Assigning a different instance also sets the device id, either to the set's
		/// AlbatrosIdSpecific or, for null, to a newly constructed AlbatrosIdModule; assigning the
		/// same reference again changes nothing.
		/// </summary>
		public DeviceDataItemsModule IdentDataSet
		{
			get { return _identDataSet; }

			set
			{
				if( !ReferenceEquals( _identDataSet, value ) )
				{
					_identDataSet = value;

					if( _identDataSet != null )
					{
						SetDeviceAlbatrosId( _identDataSet.AlbatrosIdSpecific );
					}
					else
					{
						SetDeviceAlbatrosId( new AlbatrosIdModule() );
					}
				}
			}
		}

		/// <summary>
		/// Previously read data that subclasses hand to CheckDeviceNameAndPassword; nothing in this
		/// class assigns it.
		/// </summary>
		public DataItemsSet ReadData
		{
			get;
			set;
		}

		private DeviceDataItemsModule _identDataSet = null;

		/// <summary>
		/// The base gets a new InteractionData that keeps device id, session, state, protocol,
		/// notification and credentials but has null in the second and last positions.
		/// </summary>
		protected DeviceModuleWriteBase( EAction actionId_, InteractionData interaction_ )
			: base( actionId_, new InteractionData( interaction_.DeviceId, null, interaction_.DeviceSession,
				interaction_.StateData, interaction_.Protocol, interaction_.ActionNotification, interaction_.UserName,
				interaction_.UserPassword, null ) )
		{
			IdentDataSet = null;
		}

		/// <summary>
		/// Does nothing by default; DeviceModuleWriteDefSetBase overrides it to publish the read
		/// parameter data.
		/// </summary>
		protected override void InteractionReady() {
		}

		/// <summary>
		/// Hook that Write_ORI calls after the date check; by default it returns its input
		/// unchanged, and any result other than DefDataOk stops the write.
		/// </summary>
		protected virtual Condition ReadAdditionalData( Condition condition_ )
		{
			return condition_;
		}

		public override void DoWork( object sender_, DoWorkEventArgs evArgs_ )
		{
			string devName = OemSettings.GetOemPluginName( DeviceId );

			_log.DebugFormat( "DEV: {0}, Start ({1})", devName, this );

			// Clears results of an earlier run so a reused instance starts empty.
			ValuesList.Clear();
			LastReceivedTelegram = null;

			// Pre-checks run in order: identification set present, identification valid, then
			// credentials; each failure reports a warning, sets Error and returns without opening
			// the connection.
			if( IdentDataSet == null )
			{
				ActionError( Errors.ErrAlbatrosIdNotSet, ErrorEventArgs.ESeverity.Warning );
				ExitCode = DefaultExitCondition.EExitCode.Error;

				return;
			}

			if( IdentDataSet.ValidState() != ECheckIdentErrors.Ok )
			{
				ActionError( Errors.ErrIdentData, ErrorEventArgs.ESeverity.Warning );
				ExitCode = DefaultExitCondition.EExitCode.Error;

				return;
			}

			// The base version returns true, so only subclasses that override it can block the
			// write here.
			if( !CheckDeviceNameAndPasswordManually() )
			{
				ActionError( Errors.ErrSetDeviceNameAndPassword, ErrorEventArgs.ESeverity.Warning );
				ExitCode = DefaultExitCondition.EExitCode.Error;

				return;
			}

			Condition answer = null;

			// The address is set to broadcast before opening; Write_ORI later picks the device by
			// secondary selection.
			SetAddrBroadcast();

			// Stays NoAnswer unless a later step changes it, and is copied to ExitCode only at the
			// end or just before a rethrow.
			DefaultExitCondition.EExitCode exitCode = DefaultExitCondition.EExitCode.NoAnswer;

			// Sleep(0) gives up the rest of the time slice to other ready threads.
			Thread.Sleep( 0 );

			TransferredBytesCounter.StartMeasureTransferedBytes();

			bool isOpened = false;

			// For each open failure, ActionError reports it; when it returns false the exit code
			// is stored and the exception rethrown, otherwise the run goes on with isOpened false
			// and ends with that exit code.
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

			// The write, the close and the byte report run only after a successful open.
			if( isOpened )
			{
				try
				{
					{
                        answer = Write_ORI();

                        // A final break check after a successful write can still end the run as
                        // Break through BreakException.
                        if (answer == MbusCondition.DefDataOk) { DoBreakCheck(); }

                        // Maps the condition returned by Write_ORI into exitCode.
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
					// CloseConnection runs even when an exception is being rethrown; a not-set
					// communication on close is only logged, so it cannot replace the exception
					// already in flight.
					try
					{
						CloseConnection();
					}
					catch( TaldetecCommunicationNotSetException exc )
					{
						_log.Debug( exc );
					}

					TransferredBytesCounter.OutputMeasureTransferedBytes( "Write" );
				}
			}

			ExitCode = exitCode;

			_log.DebugFormat( "DEV: {0}, ExitCode={1}", devName, ExitCode );
		}

		protected virtual bool CheckDeviceNameAndPasswordManually()
		{
			return true;
		}

		/// <summary>
		/// Every step returns its condition at once unless it is DefDataOk, so the first failing
		/// step decides the result and nothing after it is sent.
		/// </summary>
		private Condition Write_ORI()
		{
            // Application reset first, then the REQ_UD2 read; each success is followed by a break
            // check so a cancel stops before the next telegram.
            Condition DataMain = SndAppResetPerm( 10 );

            if( DataMain == MbusCondition.DefDataOk )
            {
                Thread.Sleep( 0 );

                DoBreakCheck();
            }
            else
            {
                return DataMain;
            }

            DataMain = REQ_UD2_Main(10);

            if (DataMain == MbusCondition.DefDataOk)
            {
                Thread.Sleep(0);

                DoBreakCheck();
            }
            else
            {
                return DataMain;
            }

            // IdentificationReady fills a fresh set, which is compared with IdentDataSet; a
            // mismatch reports ErrSerialNumber and stops the write.
            var dataSetTest = new DeviceDataItemsModule();
			IdentificationReady( dataSetTest );

            ECheckIdentErrors check = dataSetTest.IsSameIdentification( IdentDataSet );

            if( check == ECheckIdentErrors.Ok )
            {
                // A device that is not allowed yields DefDataNotOk without a report here; an
                // allowed one is selected by DoSecondarySelection.
                bool allowed = IsAllowedDevice();

                if( allowed )
                {
                    DataMain = DoSecondarySelection();
                }
                else
                {
                    DataMain = MbusCondition.DefDataNotOk;
                }
            }
            else
            {
                ActionError( Errors.ErrSerialNumber, ErrorEventArgs.ESeverity.Warning );

                DataMain = MbusCondition.DefDataNotOk;
            }

            if (DataMain != MbusCondition.DefDataOk) { return DataMain; }

            // A failed date check reports ErrCorruptedDateTimeOnDevice and stops the write.
            if (!CheckDateTimeOfDevice(IdentDataSet))
            {
                ActionError(Errors.ErrCorruptedDateTimeOnDevice, ErrorEventArgs.ESeverity.Warning);

                DataMain = MbusCondition.DefDataNotOk;
            }

            if (DataMain != MbusCondition.DefDataOk) { return DataMain; }

            DataMain = ReadAdditionalData(DataMain);

            if (DataMain != MbusCondition.DefDataOk) { return DataMain; }

            // UpdateDeviceMemory runs before DevMemory is used to create the allocation below.
            UpdateDeviceMemory();

			int userName;
			int userPassword;

			CalcAuthorization( out userName, out userPassword );

			DataConvertorModuleWriteBase dataConvertor = GetDataConvertor( userName, userPassword );

			// The allocation is derived from the convertor's configuration and set on the
			// convertor before GenerateFrom fills items from the read set and IdentDataSet.
			MemoryAllocation allocation = DevMemory.CreateMemoryAllocation( dataConvertor.Configuration );

			dataConvertor.SetMemoryAllocation( allocation );

			dataConvertor.GenerateFrom( dataSetTest, IdentDataSet );

			var memrBlocks = new List<MemoryBlock>();

			DevMemory.GetModified( ref memrBlocks );

			var mbusWriterSorted = new MBusWriterSorted( this );

			// The convertor items are copied into a list before being written.
			List<MbusValue> mbusItems = dataConvertor.Items.ToList();

			// The RAM write runs only when this write succeeds; otherwise its condition is
			// returned.
			DataMain = mbusWriterSorted.WriteItems( mbusItems );

            if (DataMain != MbusCondition.DefDataOk) { return DataMain; }

            // The RAM writer works on DevMemory and is prepared before writing; its items are
            // taken from the convertor's value container.
            var ramWriterSorted = new RamWriterSorted( DevMemory, this );
            ramWriterSorted.Prepare();

            List<MbusValue> ramItems = ItemValuesContainer.GetRamItemsFromContainer( dataConvertor.ItemValuesContainer );

            DataMain = ramWriterSorted.WriteItems( ramItems );

            return DataMain;
        }
	}
}
