/*
 * Builds a device execution queue that first creates the connection and then reads all water data.
 * It puts an ActionNotification wrapper in front of the interaction's notification and forwards
 * the read step's data-ready events to that wrapper.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Threading;
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.Threading;
using Taldetec.Plugins.Device.water.Transformers;
using Taldetec.Protocol.Mbus;

namespace Taldetec.Plugins.Device.water.Queues
{
#pragma warning disable 1591
    internal class ReadAllExecQueueWater : DeviceExecQueue
    {
        public ReadAllExecQueueWater(InteractionData interaction_, ExecCreateConnection execCreateConnection_) 
            : base(interaction_.StateData, (MbusProtocolAsync)interaction_.Protocol, interaction_.ActionNotification)
        {
            // The wrapper is built around the interaction's current notification and is then
            // written back into interaction_, so later users of interaction_ see the wrapper.
            base.ActionNotificationImplementation = new ActionNotification(interaction_.ActionNotification, Api.Threading.ActionNotification.ETranslateEvent.bothEvents);
            // name begin of debug message
            base.ActionNotificationImplementation.DebugName = "ReadAllExecQueueWater";
            // restore action notification, changed if switch DeviceId to OMS-DeviceId
            interaction_.ActionNotification = base.ActionNotificationImplementation;

            // The read step is created only after the notification has been written back, so
            // anything it takes from interaction_.ActionNotification is the wrapper.
            var execReadAll = new DeviceWaterReadAllData(interaction_);
            execReadAll.MbusValuesUserData72 = interaction_.MbusValuesUserData72;

            execReadAll.OnDataReceived += execReadAll_OnDataReceived;

            // The connection step is added before the read step, so it comes first in the queue.
            base.AddExecStep(execCreateConnection_);
            base.AddExecStep(execReadAll);
        }

        private void execReadAll_OnDataReceived(object sender_, DataReadyEventArgs evArgs_)
        {
            base.ActionNotificationImplementation.DataReady(sender_, evArgs_);
        }

    }
}
