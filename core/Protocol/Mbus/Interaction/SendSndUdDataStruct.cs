/*
 * A state that sends a caller-supplied channel struct to the slave with a caller-chosen command,
 * then waits for one answer and turns it into an exit condition. OnEnterState builds the frame
 * from the shared state data's address and FCB and sends it unless cancellation is pending.
 * OnDoState then receives a single reply, maps ACK or NO_USER_DATA to DefDataOk and anything else
 * to DefDataNotOk, and raises the answer-received event with that condition's id.
 */
using System;
using System.Threading;
using Taldetec.Api.Common.Communication;
using Taldetec.Api.Core;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.Interaction;
using Taldetec.Api.Threading;
using MbusChecks = Taldetec.Api.Mbus.MbusChecks;

// Secondary station address  5.2.3.4 (configured by master)
// Cyclical fields (ACD, DFC)  5.2.5
// Function     (SND_UD)       5.2.4,
// Application Reset Subcode   5.2.4.5.1
// Each block begins with DIB  5.3.3
// Enhanced slave selection request  5.4.3
// Primary station address  5.2.3.4
// Secondary station address 5.2.3.4
// Extended link_layer address  5.4.4
// Check sum (CS)   5.2.6
// Stop (16-H)    5.2.7

namespace Taldetec.Protocol.Mbus.Interaction
{
    /// <summary>
    /// This state is responsible for sending SND_UD command to a slave device. 
    /// The data send by this state is a struct containing the necessary data
    /// </summary>
    public class SendSndUdDataStruct : MbusStateAcceptedTimeout
    {
        /// <summary>
        /// Stored as object but cast to MbusChannelStruct on every entry, so any other type throws
        /// InvalidCastException there.
        /// </summary>
        public readonly object _objStruct;
        private MbusItemBase.EMbusCommand _command;

        public SendSndUdDataStruct(
            ProtocolAsyncBase protocol_,
            MbusStateData stateData_,
            object objectStruct_,
            MbusItemBase.EMbusCommand command_,
            int stateDelayInMs_ = 100)
            : base(MbusState.EMubsState.SEND_SND_UD_SD_STATE, protocol_, stateData_, stateDelayInMs_)
        {
            _objStruct = objectStruct_;
            _command = command_;
        }

        public override void OnEnterState(Condition condition_)
        {
            base.OnEnterState(condition_);

            // The address and FCB are read from the shared state data at entry time, not at
            // construction.
            MbusDataMasterSlaveStruct data =
                new MbusDataMasterSlaveStruct(stateData.Address, stateData.FCB, (MbusChannelStruct)_objStruct);
            if (!protocol.CancellationPending)
            {
                TraceSend("SND_UD_DATA", data);
                protocol.Send(_command, data);
            }
        }

        public override void OnDoState(Condition condition_)
        {
            // Cleared before waiting, so a cancellation set in an earlier run does not end this
            // one at once.
            ClearCancellationState();

            while (true)
            {
                Thread.Sleep(0);
                if (CancellationPending)
                    return;

                Condition acceptCondition = null;
                // Reset before each receive so that no earlier exchange's slave command or
                // response is left behind.
                stateData.LastSlaveCommand = (MbusItemBase.EMbusCommand) (-1);
                stateData.LastSlaveResponse = null;

                try
                {
                    ReceiveData(UseDeviceAddress);

                    switch (ReceivedMbusCommand)
                    {
                        case (MbusItemBase.EMbusCommand.ACK):
                        case (MbusItemBase.EMbusCommand.NO_USER_DATA):
                            acceptCondition = MbusCondition.DefDataOk;
                            break;

                        default:
                            acceptCondition = MbusCondition.DefDataNotOk;
                            break;
                    }

                    // A cancellation raised while receiving leaves the exit condition null even
                    // when an answer arrived.
                    ExitCondition = (CancellationPending) ? null : acceptCondition;
                    return;
                }
                catch (System.Exception err)
                {
                    TraceException(err);
                    // Set before rethrowing so the finally block still reports DefDataNotOk to
                    // answer-received listeners.
                    acceptCondition = MbusCondition.DefDataNotOk;
                    throw;
                }
                finally
                {
                    TraceReceive();
                    if (acceptCondition != null)
                    {
                        EnumEventArgs evArgs = new EnumEventArgs(acceptCondition.Id);
                        InvokeOnAnswerReceived(evArgs);
                    }
                }
            }
        }

        /// <summary>
        /// No wait happens on exit, so the next state starts at once.
        /// </summary>
        public override void OnExitState(Condition condition_)
        {
        }

        public override string ToString()
        {
            return "Try Send SND_UD_DATA " + base.ToString();
        }
    }
}
