/*
 * Drives reads of module devices. InitializeRead checks the identifier and user-data map and
 * stores them. For a water module it then runs identification and a secondary selection. For a
 * heat module it first selects the service memory block and requests main data, then runs
 * identification and selects the logical devices. Read builds a ReadManagerModule through
 * CreateReadManager, hands it the stored user-data map and clears the map afterwards. Between
 * successful bus steps the code yields the thread and calls DoBreakCheck.
 */
using Taldetec.Api.Data.Device;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Logging;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.Attributes;
using Taldetec.Api.Mbus.Interaction;
using Taldetec.Api.Mbus.ValuesSpecialFunctions;
using Taldetec.Api.Threading;
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.module.Data;
using Taldetec.Plugins.Device.module.Read;
using Taldetec.Plugins.Device.Read;
using Taldetec.Plugins.Device.Transformers;
using Taldetec.Protocol.Mbus;
using Taldetec.Protocol.Mbus.Interaction;
using System;
using System.Collections.Generic;
using System.Threading;

namespace Taldetec.Plugins.Device.module.Transformers
{
    #region class DeviceModuleManagedRead
    /// <summary>	Device module managed read. </summary>
    public abstract class DeviceModuleManagedRead : DeviceModuleInteraction, IReadInit
    {
        #region Constructors

        /// <summary>	Initializes a new instance of the Taldetec.Plugins.Device.module.Transformers.DeviceModuleManagedRead class. </summary>
        ///
        /// <param name="actionId_">   	Identifier for the action. </param>
        /// <param name="interaction_">	The interaction. </param>
        protected DeviceModuleManagedRead(EAction actionId_, InteractionData interaction_)
            : base(actionId_, interaction_) { }
        #endregion

        #region Read
        /// <summary>	Reads the given use authorization flag set. </summary>
        ///
        /// <param name="useAuthorization_">	   	true to use authorization. </param>
        /// <param name="forwardOnIncompatible_">	true to forward on incompatible. </param>
        ///
        /// <returns>	A Condition. </returns>
        protected Condition Read(bool useAuthorization_, bool forwardOnIncompatible_)
        {
            // The manager is built through the explicit interface member, so Read uses the same
            // construction path as any caller holding an IReadInit.
            ReadManager readManager = ((IReadInit)this).CreateReadManager(useAuthorization_);
            var condition = readManager.Read(forwardOnIncompatible_, MbusValuesUserData72);
            // The map is cleared once the manager has used it, so a later Read passes null unless
            // the map is set again.
            MbusValuesUserData72 = null;
            return condition;
        }

        #region IReadInit Members

        /// <summary>	Gets the Action Notification. </summary>
        ///
        /// <value>	The Action Notification. </value>
        IActionNotification IReadInit.ActionNotification
        {
            get { return ActionNotification; }
        }


        ReadManager IReadInit.CreateReadManager(bool useAuthorization_)
        {
            ReadManager readManager = null;
            // Protocol is cast with as, so a protocol that is not an MbusProtocolAsync reaches the
            // manager as null. The RAM reader gets the device memory and this instance.
            readManager = new ReadManagerModule(this, Protocol as MbusProtocolAsync)
            {
                UseAuthorization = useAuthorization_,
                RamReader = new RamReader(DevMemory, this)
            };
            return readManager;

        }

        bool IReadInit.InitializeReadUserData72(bool useAuthorization_, out Condition answer_)
        {
            // Reports success without any bus exchange, and the authorization flag is not
            // consulted.
            answer_ = MbusCondition.DefDataOk;
            return true;
        }

        bool IReadInit.InitializeRead(bool useAuthorization_, AlbatrosId deviceAlbatrosId_,
            MbusValuesMap mbusValuesUserData72_, out Condition answer_)
        {
            // Starts as not OK. The early return and a module that is neither water nor heat
            // therefore both give false with DefDataNotOk.
            answer_ = MbusCondition.DefDataNotOk;

            if (mbusValuesUserData72_ == null || deviceAlbatrosId_ == null || !deviceAlbatrosId_.IsSupported)
                return false;

            // The identifier and map are stored before any bus traffic and stay stored even if a
            // later step fails.
            SetDeviceAlbatrosId(deviceAlbatrosId_);
            SetValuesMap(mbusValuesUserData72_);


            // WATER
            if (DevAlbatrosIdModule.IsModuleWater())
            {
                var dataItemsIdent = new DeviceDataItemsModule();
                IdentificationReady(dataItemsIdent);
                answer_ = SecondarySelection(StateDelayInMs);
            }
            // HEAT
            else if (DevAlbatrosIdModule.IsModuleHeat())
            {
                // Each heat step runs only if the previous one answered DefDataOk. The first
                // failure is what answer_ ends up holding, and it also skips identification and
                // the logical-device setup.
                answer_ = SND_UD_SD_AppSelectTemp(EMemoryBlock.SERVICE, StateDelayInMs);
                if (answer_ == MbusCondition.DefDataOk)
                {
                    // Yields the rest of the time slice before DoBreakCheck, between bus steps.
                    Thread.Sleep(0);
                    DoBreakCheck();

                    answer_ = REQ_UD2_Main(StateDelayInMs);
                    if (answer_ == MbusCondition.DefDataOk)
                    {
                        Thread.Sleep(0);
                        DoBreakCheck();
                    }
                }

                if (answer_ == MbusCondition.DefDataOk)
                {
                    var dataItemsIdent = new DeviceDataItemsModule();
                    IdentificationReady(dataItemsIdent);
                    answer_ = InitLogicalDevices(dataItemsIdent, StateDelayInMs);
                }
            }

            // Gives true only when the last step that ran answered DefDataOk.
            return answer_ == MbusCondition.DefDataOk ? true : false;
        }

        #endregion

        /// <summary>	Initializes the logical devices. </summary>
        ///
        /// <param name="dataItemsIdent_">  	The identification data items. </param>
        /// <param name="stateDelayInMs_">  	The state delay in milliseconds. </param>
        ///
        /// <returns>	A Condition. </returns>
        protected Condition InitLogicalDevices(DeviceDataItemsSet dataItemsIdent_, int stateDelayInMs_)
        {
            // A zero or negative count selects all secondaries and returns that result. A count of
            // one skips the channel loop and returns the master result.
            var countLogicalDevices = dataItemsIdent_.CountLogicalDevices;
            var answer = MbusCondition.DefDataOk;
            if (countLogicalDevices <= 0)
            {
                answer = SecondarySelectionAll(true, stateDelayInMs_);
                return answer;
            }

            if (countLogicalDevices > 1)
            {
                answer = MbusCondition.DefDataNotOk;
                // Kommunikations kanaler
                var list = new List<EDataItem>(){ EDataItem.CHANNEL_SND_NKE_1, EDataItem.CHANNEL_SND_NKE_2, EDataItem.CHANNEL_SND_NKE_3 };
                var channelFailure = MbusCondition.DefDataOk;
                // The loop starts at index 1, so CHANNEL_SND_NKE_1 is left for the master
                // selection below and only channels 2 and 3 are tried. A channel item that is not
                // found is skipped. Because answer starts as DefDataNotOk, it becomes OK only if a
                // found channel is selected successfully.
                for (var i = 1; i < list.Count; i++)
                {
                    var item = list[i];
                    var dataItemsChannel = dataItemsIdent_.Find<DataItemsChannel>(item, false);
                    if (dataItemsChannel == null)
                        continue;

                    // ReadChannel names the logical channel while its selection runs.
                    switch (item)
                    {
                        case EDataItem.CHANNEL_SND_NKE_2:
                            ReadChannel = EReadChannel.LOGICAL_1;
                            break;
                        case EDataItem.CHANNEL_SND_NKE_3:
                            ReadChannel = EReadChannel.LOGICAL_2;
                            break;
                    }

                    // The first failing logical channel is kept in channelFailure.
                    answer = SecondarySelection(dataItemsChannel, true, stateDelayInMs_);

                    if (answer == MbusCondition.DefDataOk)
                    {
                        Thread.Sleep(0);
                        DoBreakCheck();
                    }
                    else if (channelFailure == MbusCondition.DefDataOk)
                    {
                        channelFailure = answer;
                    }
                }

                // Without this step the last channel's answer would hide an earlier failure.
                // Example: channel 2 fails with condition X and channel 3 answers OK.
                // channelFailure still holds X, so X is returned.
                if (channelFailure != MbusCondition.DefDataOk)
                {
                    answer = channelFailure;
                }
            }


            // For any count above zero the master is selected even after a channel failure, and
            // ReadChannel is left on MASTER. Without a CHANNEL_SND_NKE_1 item the overload that
            // takes no channel item is used.
            var dataItemsIdentMaster = dataItemsIdent_.Find<DataItemsChannel>(EDataItem.CHANNEL_SND_NKE_1, false);
            ReadChannel = EReadChannel.MASTER;
            Condition masterAnswer;
            if (dataItemsIdentMaster != null)
            {
                masterAnswer = SecondarySelection(dataItemsIdentMaster, false, stateDelayInMs_);
            }
            else
            {
                masterAnswer = SecondarySelection(stateDelayInMs_);
            }

            // The master result only counts when the logical channels succeeded, so a channel
            // failure takes precedence over the master answer.
            if (answer == MbusCondition.DefDataOk)
                answer = masterAnswer;

            return answer; ;
        }
        #endregion
    }
    #endregion
}
