/*
 * Builds the execution queue for reading heat-device parameters. A connection step comes first,
 * then a parameter-read step built from the same interaction data. Data the read step reports is
 * forwarded to a notification wrapper created around the interaction's notification with the
 * DataReady translation. Unlike the read-all queue, no user-data value map is handed to the read
 * step.
 */
using Taldetec.Api.Threading;
using Taldetec.Plugins.Device.heat.Interaction;
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.Threading;
using Taldetec.Protocol.Mbus;
using Taldetec.Protocol.Mbus.Interaction;

namespace Taldetec.Plugins.Device.heat.Queues
{
    internal class ReadParamExecQueueHeat : DeviceExecQueue
    {
        public ReadParamExecQueueHeat(InteractionData interactionData_, ExecCreateConnection executeCreateConnectionIn_)
            : base(interactionData_.StateData, (MbusProtocolAsync)interactionData_.Protocol, interactionData_.ActionNotification)
        {
            ActionNotificationImplementation =
                new ActionNotification(interactionData_.ActionNotification,
                    Taldetec.Api.Threading.ActionNotification.ETranslateEvent.DataReady);
            ActionNotificationImplementation.DebugName = "ReadParamExecQueueHeat";
            // Device memory on the shared interaction is cleared before the parameter-read step is
            // built from it.
            interactionData_.DeviceMemory = null;
            DeviceIrdaMbusInteraction execReadParam = new DeviceHeatReadParamData(interactionData_);
            // The step is held as its base interaction type, which is enough to subscribe to its
            // data event.
            execReadParam.OnDataReceived += execRead_OnDataReceived;

            AddExecStep(executeCreateConnectionIn_);
            AddExecStep(execReadParam);
        }

        private void execRead_OnDataReceived(object sender_, Api.Data.DataReadyEventArgs evArgs_)
        {
            ActionNotificationImplementation.DataReady(sender_, evArgs_);
        }
    }
}
