/*
 * Writes installation data for the given ident set as a two-step queue: open the connection, then
 * write. The base keeps the caller's notification, while the interaction is rewired to a wrapper
 * that translates events to readParamCompleted. Each data set the write exec receives is relayed
 * through that wrapper.
 */
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.Threading;
using Taldetec.Plugins.Device.water.Data;
using Taldetec.Plugins.Device.water.Transformers;using Taldetec.Protocol.Mbus;using Taldetec.Api.Core.CommonHandlers;
using Taldetec.Api.Data;
using Taldetec.Api.Threading;


namespace Taldetec.Plugins.Device.water.Queues
{
    internal class WriteInstallExecQueueWater : DeviceExecQueue
    {
        public WriteInstallExecQueueWater(InteractionData interaction_, ExecCreateConnection execCreateConnection_, DeviceDataItemsWater identSet_)
            : base(interaction_.StateData, (MbusProtocolAsync)interaction_.Protocol, interaction_.ActionNotification)
        {
            ActionNotificationImplementation = new ActionNotification(interaction_.ActionNotification, Api.Threading.ActionNotification.ETranslateEvent.readParamCompleted);
            ActionNotificationImplementation.DebugName = "WriteInstallExecQueueWater";

            // link ActionNotification of the exec with the device one
            var newInteractionData = interaction_;
            // The wrapper is installed before the write exec is built, so the exec reports through
            // it.
            newInteractionData.ActionNotification = ActionNotificationImplementation;

            var execWrite = new DeviceWaterWriteInstallation(interaction_);
            // The ident set tells the write exec which device identity the installation data
            // belongs to.
            execWrite.IdentDataSet = identSet_;
            execWrite.OnDataReceived += execWrite_OnDataReceived;

            // The connection must come first, because the write needs an open link.
            AddExecStep(execCreateConnection_);
            AddExecStep(execWrite);
        }

        private void execWrite_OnDataReceived(object sender_, DataReadyEventArgs evArgs_)
        {
            // Without this relay, write results would reach neither the wrapper nor the caller.
            ActionNotificationImplementation.DataReady(sender_, evArgs_);
        }
    }
}
