/*
 * Prepares and runs a managed read of a heat device over M-Bus. Read asks its own IReadInit
 * implementation for a ReadManagerHeat, hands it the stored user-data map and then clears that
 * map. InitializeRead stores the device identity and value map, selects the device-only RAM block
 * and requests the main user data. It then selects the logical devices found in the identification
 * items: channels E1 to E3 first when more than one device is reported, then channel E0. Each
 * successful step yields the thread and calls DoBreakCheck before the next, and every step's
 * Condition is compared with MbusCondition.DefDataOk.
 */
using System.Collections.Generic;
using System.Threading;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.Interaction;
using Taldetec.Api.Mbus.ValuesSpecialFunctions;
using Taldetec.Api.Threading;
using Taldetec.Communication;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.heat.Data;
using Taldetec.Protocol.Mbus;
using Taldetec.Plugins.Device.Read;
using Taldetec.Plugins.Device.heat.Read;
using Taldetec.Protocol.Mbus.Interaction;

namespace Taldetec.Plugins.Device.heat.Interaction
{
    /// <summary>
    /// Subclasses supply the action id and interaction data. The IReadInit members are implemented
    /// explicitly, so other code reaches them only through the interface.
    /// </summary>
    public abstract class DeviceHeatManagedRead: DeviceHeatInteraction, IReadInit
    {
        protected DeviceHeatManagedRead(EAction actionId_, InteractionData interactionData_)
            : base(actionId_, interactionData_)
        {
        }


        /// <summary>
        /// Builds a manager with the given authorization flag and reads with the current
        /// MbusValuesUserData72 map.
        /// </summary>
        protected Condition Read(bool useAuthorization_, bool forwardOnIncompatible_)
        {
            ReadManager readManager = ((IReadInit)this).CreateReadManager(useAuthorization_);
            Condition stato = readManager.Read(forwardOnIncompatible_, MbusValuesUserData72);
            // The map is dropped after one read, so a later call passes null unless the map is set
            // again.
            MbusValuesUserData72 = null;
            return stato;
        }


        IActionNotification IReadInit.ActionNotification
        {
            get { return ActionNotification; }
        }


        ReadManager IReadInit.CreateReadManager(bool useAuthorization_)
        {
            // Protocol as MbusProtocolAsync gives null when Protocol is not that type. The
            // RamReader works on DevMemory together with this interaction.
            ReadManager readManager = new ReadManagerHeat(this, Protocol as MbusProtocolAsync);
            readManager.UseAuthorization = useAuthorization_;
            readManager.RamReader = new RamReader(DevMemory, this);
            return readManager;
        }


        /// <summary>
        /// Needs no work here and always reports success with DefDataOk.
        /// </summary>
        bool IReadInit.InitializeReadUserData72(bool useAuthorization_, out Condition answer_)
        {
            answer_ = MbusCondition.DefDataOk;
            return true;
        }


        /// <summary>
        /// Returns true only when every step ends with DefDataOk; otherwise answer_ carries the
        /// condition of the first step that failed.
        /// </summary>
        bool IReadInit.InitializeRead(bool useAuthorization_, AlbatrosId deviceAlbatrosId_, MbusValuesMap mbusValuesUserData72_, out Condition answer_)
        {
            answer_ = MbusCondition.DefDataNotOk;
            // A null map, a null id or an unsupported id ends here with false and DefDataNotOk,
            // before any state is set.
            if (mbusValuesUserData72_ == null || deviceAlbatrosId_ == null || !deviceAlbatrosId_.IsSupported)
            {
                return false;
            }

            SetDeviceAlbatrosId(deviceAlbatrosId_);
            SetValuesMap(mbusValuesUserData72_);
            answer_ = SND_UD_SD_AppSelectTemp(EMemoryBlock.DeviceOnlyRam, FirstSelectionAllStateDelayInMs);
            if (answer_ == MbusCondition.DefDataOk)
            {
                // Sleep(0) gives up the rest of the time slice, and DoBreakCheck runs before the
                // next request is sent.
                Thread.Sleep(0);
                DoBreakCheck();
                answer_ = REQ_UD2_Main(FirstSelectionAllStateDelayInMs);
                if (answer_ == MbusCondition.DefDataOk)
                {
                    Thread.Sleep(0);
                    DoBreakCheck();
                }
            }

            if (answer_ == MbusCondition.DefDataOk)
            {
                // A fresh item set is passed to IdentificationReady and is then read for the
                // logical device count and the channel items.
                DeviceDataItemsHeat dataItemsIdent = new DeviceDataItemsHeat();
                IdentificationReady(dataItemsIdent);
                answer_ = InitLogicalDevices(dataItemsIdent, FirstSelectionAllStateDelayInMs);
            }

            return answer_ == MbusCondition.DefDataOk;
        }


        private Condition InitLogicalDevices(DeviceDataItemsSet dataItemsIdent_, int stateDelayInMs_)
        {
            Condition answer = MbusCondition.DefDataOk;
            int nDevices = dataItemsIdent_.CountLogicalDevices;
            // A count of zero or less falls back to selecting all secondaries and returns that
            // result without looking at any channel.
            if (nDevices <= 0)
            {
                answer = SecondarySelectionAll(true, stateDelayInMs_);
                return answer;
            }

            // With exactly one device this block is skipped, answer stays DefDataOk and only E0 is
            // selected below. With more than one, answer starts as DefDataNotOk, so if none of E1
            // to E3 is present it stays not ok.
            if (nDevices > 1)
            {
                answer = MbusCondition.DefDataNotOk;
                List<EDataItem> channels = new List<EDataItem>
                                               {
                                                   EDataItem.ChannelE0,
                                                   EDataItem.ChannelE1,
                                                   EDataItem.ChannelE2,
                                                   EDataItem.ChannelE3
                                               };

                Condition channelFailure = MbusCondition.DefDataOk;
                // Starts at index 1, so E0 is left for the selection after the loop.
                for (int i = 1; i < channels.Count; i++)
                {
                    EDataItem eChannel = channels[i];
                    DataItemsChannel dataItemsCh = dataItemsIdent_.Find<DataItemsChannel>(eChannel, false);
                    if (dataItemsCh == null)
                    {
                        continue;
                    }

                    // E2 and E3 are selected only when their IsSelectableLogicalDevice item allows
                    // it. A missing item counts as ok and the channel is skipped.
                    if (eChannel == EDataItem.ChannelE2 || eChannel == EDataItem.ChannelE3)
                    {
                        DataItemInteger diIsSelableLd = null;
                        diIsSelableLd = dataItemsCh.Find<DataItemInteger>(EDataItem.IsSelectableLogicalDevice, false);
                        if (diIsSelableLd == null)
                        {
                            answer = MbusCondition.DefDataOk;
                            continue;
                        }

                        // DevSavedSpecial decides which value is tested: either the live
                        // ItemValue, which must also be valid, or InitItemValue. A zero means the
                        // channel is skipped with an ok answer.
                        if (diIsSelableLd.DevSavedSpecial)
                        {
                            if (!diIsSelableLd.Valid || diIsSelableLd.ItemValue == 0)
                            {
                                answer = MbusCondition.DefDataOk;
                                continue;
                            }
                        }
                        else
                        {
                            if (diIsSelableLd.InitItemValue == 0)
                            {
                                answer = MbusCondition.DefDataOk;
                                continue;
                            }
                        }
                    }

                    // ReadChannel is switched to the channel about to be selected. E0 needs no
                    // case because the loop never reaches it.
                    switch (eChannel)
                    {
                        case EDataItem.ChannelE1:
                        	ReadChannel = DeviceIrdaMbusInteraction.EReadChannel.E1;
                            break;
                        case EDataItem.ChannelE2:
                        	ReadChannel = DeviceIrdaMbusInteraction.EReadChannel.E2;
                            break;
                        case EDataItem.ChannelE3:
                        	ReadChannel = DeviceIrdaMbusInteraction.EReadChannel.E3;
                            break;
                    }

                    // The first failing channel is kept in channelFailure.
                    answer = SecondarySelection(dataItemsCh, true, stateDelayInMs_);
                    // A successful selection yields and checks for a break before the next channel
                    // is tried.
                    if (answer == MbusCondition.DefDataOk)
                    {
                        Thread.Sleep(0);
                        DoBreakCheck();
                    }
                    else if (channelFailure == MbusCondition.DefDataOk)
                    {
                        channelFailure = answer;
                    }

                } //End For

                // Example: E1 ok, E2 failing with X and E3 ok gives answer X here, even though the
                // last selection was ok.
                if (channelFailure != MbusCondition.DefDataOk)
                {
                    answer = channelFailure;
                }
            }

            // E0 is selected last whenever the device count is positive, with ReadChannel reset to
            // E0. Without an E0 item, the overload that takes only the delay is used.
            Condition answer2 = MbusCondition.DefDataOk;
            DataItemsChannel dataItemsCh1 = dataItemsIdent_.Find<DataItemsChannel>(EDataItem.ChannelE0, false);
            ReadChannel = DeviceIrdaMbusInteraction.EReadChannel.E0;
            if (dataItemsCh1 != null)
            {
                answer2 = SecondarySelection(dataItemsCh1, false, stateDelayInMs_);
            }
            else
            {
                answer2 = SecondarySelection(stateDelayInMs_);
            }

            // An earlier failure wins, and the E0 result becomes the answer only when the channel
            // phase ended ok. In the example above, X is returned whatever E0 gives.
            if (answer == MbusCondition.DefDataOk)
            {
                answer = answer2;
            }

            return answer;
        }
    }
}
