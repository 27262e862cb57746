/*
 * Builds two queued jobs for module devices. Each job opens the connection and then runs one read
 * step, either reading all data or reading parameters. Each queue wraps the caller's action
 * notification in its own ActionNotification and hands that wrapper to the read step through the
 * interaction data. Every data packet the read step raises is forwarded to the wrapper.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Threading;
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.module.Transformers;
using Taldetec.Plugins.Device.Threading;
using Taldetec.Protocol.Mbus;

namespace Taldetec.Plugins.Device.module.Queues
{
    internal class ReadAllExecQueueModule : DeviceExecQueue
    {
        public ReadAllExecQueueModule( InteractionData interaction_, ExecCreateConnection execCreateConnection_ )
                : base( interaction_.StateData, (MbusProtocolAsync)interaction_.Protocol, interaction_.ActionNotification )
        {
            // The base constructor has already received the caller's notification, because base
            // arguments are evaluated before this body runs. The wrapper created here is the one
            // the read step reports through.
            ActionNotificationImplementation = new ActionNotification( interaction_.ActionNotification, Taldetec.Api.Threading.ActionNotification.ETranslateEvent.OperationFailed )
            {
                DebugName = "ReadAllExecQueueModule"
            };

            InteractionData interaction = interaction_;
            interaction.ActionNotification = ActionNotificationImplementation;

            var execRead = new DeviceModuleReadAllData( interaction );
            execRead.MbusValuesUserData72 = interaction_.MbusValuesUserData72;
            execRead.OnDataReceived += execRead_OnDataReceived;

            // Steps run in the order they are added, so the connection exists before the read step
            // talks to the device.
            AddExecStep( execCreateConnection_ );
            AddExecStep( execRead );
        }

        private void execRead_OnDataReceived( object sender_, DataReadyEventArgs evArgs_ )
        {
            ActionNotificationImplementation.DataReady( sender_, evArgs_ );
        }
    }

    internal class ReadParamExecQueueModule : DeviceExecQueue
    {
        public ReadParamExecQueueModule( InteractionData interaction_, ExecCreateConnection execCreateConnection_ )
                : base( interaction_.StateData, (MbusProtocolAsync)interaction_.Protocol, interaction_.ActionNotification )
        {
            ActionNotificationImplementation = new ActionNotification( interaction_.ActionNotification, Taldetec.Api.Threading.ActionNotification.ETranslateEvent.OperationFailed )
            {
                DebugName = "ReadParamExecQueueModule"
            };

            InteractionData interaction = interaction_;

            // The interaction's device memory is cleared before the read step is built, so the
            // parameter read is constructed with no device memory attached, unlike in the read-all
            // queue.
            interaction.DeviceMemory = null;
            interaction.ActionNotification = ActionNotificationImplementation;

            var execRead = new DeviceModuleReadParamData( interaction );
            execRead.OnDataReceived += execRead_OnDataReceived;

            AddExecStep( execCreateConnection_ );
            AddExecStep( execRead );
        }

        private void execRead_OnDataReceived( object sender_, DataReadyEventArgs evArgs_ )
        {
            ActionNotificationImplementation.DataReady( sender_, evArgs_ );
        }
    }
}
