/*
 * Builds the execution queue for a full heat-device read. A connection step is queued first, then
 * a read-all step built from the same interaction data. Data reported by the read step is passed
 * to a notification wrapper built around the interaction's notification with the DataReady
 * translation.
 */
using Taldetec.Api.Threading;
using Taldetec.Plugins.Device.heat.Interaction;
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.Threading;
using Taldetec.Protocol.Mbus;

namespace Taldetec.Plugins.Device.heat.Queues
{
    internal class ReadAllExecQueueHeat : DeviceExecQueue
    {
        public ReadAllExecQueueHeat(InteractionData interaction_, ExecCreateConnection createConnection_)
            : base(interaction_.StateData, (MbusProtocolAsync)interaction_.Protocol, interaction_.ActionNotification)
        {
            ActionNotificationImplementation =
                new ActionNotification(interaction_.ActionNotification, Taldetec.Api.Threading.ActionNotification.ETranslateEvent.DataReady);
            ActionNotificationImplementation.DebugName = "ReadAllExecQueueHeat";
            // Clears device memory on the shared interaction before the read step is created from
            // it.
            interaction_.DeviceMemory = null;

            var execRead = new DeviceHeatReadAllData(interaction_);
            // The user-data value map is copied from the interaction onto the read step after
            // construction, before the step is queued.
            execRead.MbusValuesUserData72 = interaction_.MbusValuesUserData72;
            execRead.OnDataReceived += execRead_OnDataReceived;

            AddExecStep(createConnection_);
            AddExecStep(execRead);
        }

        /// <summary>
        /// Forwards each data event from the read step unchanged to the wrapper's DataReady.
        /// </summary>
        private void execRead_OnDataReceived(object sender_, Api.Data.DataReadyEventArgs evArgs_)
        {
            ActionNotificationImplementation.DataReady(sender_, evArgs_);
        }
    }
}
