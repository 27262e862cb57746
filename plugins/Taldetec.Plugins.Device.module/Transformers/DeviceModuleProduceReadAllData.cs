/*
 * Builds a read-all data set from the device memory that the interaction already holds. No
 * connection is opened or closed in this class. DoWork runs only when IsAllowedDevice passes.
 * InteractionReady then fills a DeviceDataItemsModule through DataGeneratorModuleReadAll and
 * raises it as read data through InvokeOnDataReceived.
 */
using Taldetec.Api;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Logging;
using Taldetec.Api.Threading;
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.module.Data;
using Taldetec.Plugins.Device.module.ReadConvertors;
using Taldetec.Protocol.Mbus.Interaction;
using System;

namespace Taldetec.Plugins.Device.module.Transformers
{
	using Exception = System.Exception;

	public class DeviceModuleProduceReadAllData : DeviceModuleInteraction
	{
		private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DeviceModuleProduceReadAllData));
    /// <summary>
    /// The base gets a new InteractionData, not the caller's instance. It copies the device id,
    /// memory, session, state data, protocol and notification, and passes String.Empty for the last
    /// two arguments.
    /// </summary>
    public DeviceModuleProduceReadAllData(InteractionData interaction_)
      : base(EAction.eReadAll, new InteractionData(interaction_.DeviceId, interaction_.DeviceMemory, interaction_.DeviceSession, interaction_.StateData, interaction_.Protocol, interaction_.ActionNotification, String.Empty, String.Empty))
    {
    }

		protected override void InteractionReady()
		{
			DeviceDataItemsModule        dataSetModule = new DeviceDataItemsModule();
			// Unlike the reading classes, device memory is not refreshed first, so the set
			// reflects DevMemory as it stands.
			DataGeneratorModuleReadAll   dataGenerator = new DataGeneratorModuleReadAll( base.DevMemory, base.ValuesMapMBus );

			dataGenerator.Fill(dataSetModule);

			DataReadyEventArgs evargsRDev = new DataItemsSetREventArgs( dataSetModule );
			InvokeOnDataReceived( evargsRDev );
		}

		public override void DoWork(object sender_, System.ComponentModel.DoWorkEventArgs evArgs_)
		{
			try
			{
				if (IsAllowedDevice())
				{
					InteractionReady();
					// Done is set only for an allowed device; otherwise ExitCode keeps whatever
					// value it had.
					ExitCode = DefaultExitCondition.EExitCode.Done;
				}
			}
			catch (Exception ex)
			{
				_log.Error(ex);
				// Any failure marks the run Aborted before rethrowing, so the caller sees both the
				// exception and the exit code.
				ExitCode = DefaultExitCondition.EExitCode.Aborted;
				throw;
			}

		}
	}
}
