/*
 * Base for heat device actions. It binds the generic interaction machinery to heat types by
 * creating heat identifiers and heat configurations, filtering secondary selection by medium, and
 * reporting identification results through the data-received event. The constructor uses the
 * device memory passed in the interaction data, or the shared heat memory instance when none is
 * given. SendInitBlockTelegrams chains the initial telegram exchange with selecting memory block
 * MEM07 and stops at the first step that does not return DefDataOk.
 */
using System.Threading;

using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Extensions;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.Interaction;
using ValuesSpecialFunctions = Taldetec.Api.Mbus.ValuesSpecialFunctions;
using Taldetec.Api.Threading;

using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.Memory;
using Taldetec.Plugins.Device.heat.Memory;
using Taldetec.Plugins.Device.heat.ReadConvertors;

namespace Taldetec.Plugins.Device.heat
{
    public abstract class DeviceHeatInteraction : DeviceInteractionBase
    {
        #region Construction / destruction
        protected DeviceHeatInteraction(EAction actionId_, InteractionData interactionData_)
            : base(interactionData_.DeviceId, actionId_, interactionData_.DeviceSession, interactionData_.StateData, interactionData_.Protocol, interactionData_.ActionNotification)
        {
            // Falls back to the process-wide heat memory instance when the interaction data
            // carries no memory.
            InitInstance(interactionData_.DeviceMemory ?? DeviceMemoryS<DeviceMemoryHeat>.GetInst(), interactionData_.UserName, interactionData_.UserPassword);
        }
        #endregion

        #region protected overriden methods from DeviceInteractionBase

        protected override Api.Data.DataItems.AlbatrosId GetAlbatrosId(ulong albatrosIdNum_)
        {
            return new AlbatrosIdHeat(albatrosIdNum_);
        }
 
        protected override bool CheckMediumForSecondarySelection(byte medium_)
        {
            // An undetermined medium (255) does not exclude the device from secondary selection.
            if (medium_ == DeviceConfigurationHeat.HeatTransferMediumInvalid)
            {
                return true;
            }

            // Bytes that match no known medium map to Undefined, which falls through the switch to
            // false.
            EMedium medium = medium_.GetEnumValue(EMedium.Undefined);
            switch (medium)
            {
                case EMedium.HeatingHW:
                case EMedium.CoolingCW:
                case EMedium.HeatingHHW:
                case EMedium.CoolingCHW:
                case EMedium.HeatCostAloc:
                case EMedium.HeatInlet:
                {
                    return true;
                }
            }
            return false;
        }

        protected override DeviceConfigurationBase CreateNewDeviceConfiguration(DeviceMemory devMem_, MbusValuesMap valuesMapMBus_)
        {
            var deviceCfg = new DeviceConfigurationHeat(devMem_, valuesMapMBus_);
            return deviceCfg;
        }

        protected override void IdentificationReady(DeviceDataItemsSet dataItems_)
        {
            // With a null set nothing is filled and no event is raised.
            if (dataItems_ == null)
            {
                return;
            }

            // The set is tagged with this plugin's id before it is filled.
            dataItems_.PluginId = DeviceId;

            // The generator copies identification values from the device memory and M-Bus values
            // map into the set, and the event is raised after that.
            var identifyReceivedData = new DataGeneratorHeatReadIdentification(DevMemory, ValuesMapMBus);
            identifyReceivedData.Fill(dataItems_);

            // Make new event args so that the original devices can identify themselves before the plugin adds more information
            var args = new DataItemsSetIdentEventArgs(dataItems_);

            // Show the results of the default identification
            InvokeOnDataReceived(args);
        }
        #endregion (protected) overriden methods from DeviceInteractionBase
        
        #region (protected) methods
         
        protected Condition SendInitBlockTelegrams()
        {
            Condition retVal = DoSendInitTelegrams(EInitFlags.CheckVersion | EInitFlags.CheckVersionOkIsABreak);
            if (retVal == MbusCondition.DefDataOk)
            {
                // All dats for Featuresactive are available
                retVal = SND_UD_SD_AppSelectTemp(ValuesSpecialFunctions.EMemoryBlock.MEM07, StateDelayInMs);

                if (retVal == MbusCondition.DefDataOk)
                {
                    // Sleep(0) gives up the rest of the time slice to ready threads before
                    // DoBreakCheck runs.
                    Thread.Sleep(0); // SwitchToNextThreadWithEqualPriority otherwise SleepFor0IsJustManaging each thread
                    DoBreakCheck();
                }

            }
            // Holds either the first condition other than DefDataOk or the final DefDataOk.
            return retVal;
        }
        #endregion (protected) methods
    }
}
