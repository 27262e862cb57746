using System;
using System.Threading;
using Taldetec.Api.Common.Communication;
using Taldetec.Api.Core;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.Interaction;
using Taldetec.Api.Threading;

namespace Taldetec.Protocol.Mbus.Interaction
{
    /// <summary>
    /// The Send REQ_UD1 State class. This is a timeout related state. If no response is received from the slave
    /// device within a predefined time frame, this state will exit with timeout condition. If the response is received, 
    /// and the data is acceptable as expected, then the state will exit with ok condition.
    /// </summary>
    public class SendReqUd1State : MbusStateAcceptedTimeout
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SendReqUd1State"/> class.
        /// </summary>
        /// <param name="protocol_">The protocol_.</param>
        /// <param name="stateData_">The state data_.</param>
        /// <param name="stateDelayInMs_">The state delay in ms_.</param>
        public SendReqUd1State(ProtocolAsyncBase protocol_, MbusStateData stateData_, int stateDelayInMs_)
            : base(MbusState.EMubsState.SEND_REQ_UD1_STATE, protocol_, stateData_, stateDelayInMs_)
        {
        }

        /// <summary>
        /// Raises the <see cref="E:EnterState" /> event.
        /// </summary>
        /// <param name="condition_">The condition_.</param>
        public override void OnEnterState(Condition condition_)
        {
            // The base enter step runs before the request is built, so the address and FCB are
            // read only after it has had its say.
            base.OnEnterState(condition_);
            //SND_UD REQ_UD1
            MbusDataMasterSlave data = new MbusDataMasterSlave(stateData.Address, stateData.FCB);
            // When cancellation is already pending nothing is sent, and the receive loop in
            // OnDoState then returns on its own cancellation check.
            if (!protocol.CancellationPending)
            {
                TraceSend("REQ_UD1", data);
                protocol.Send(MbusItemBase.EMbusCommand.REQ_UD1, data);
            }

        }
        /// <summary>
        /// Raises the <see cref="E:DoState" /> event.
        /// </summary>
        /// <param name="condition_">The condition_.</param>
        public override void OnDoState(Condition condition_)
        {
            
            // The pending flag is cleared on entry to the do step, so a timeout or break raised
            // before this point does not end the wait.
            ClearCancellationState();

            while (true)
            {
                Thread.Sleep(0);

                if (CancellationPending)
                    return;


                Condition acceptCondition = null;
                // The last slave command and response are cleared before each receive, so a failed
                // read never leaves the previous reply in place.
                stateData.LastSlaveCommand = (MbusItemBase.EMbusCommand)(-1);
                stateData.LastSlaveResponse = null;
 

                try
                {
                    ReceiveData(UseDeviceAddress);

                    // NO_USER_DATA maps to DefNoData, both alarm replies map to DefDataOk, and any
                    // other command maps to DefDataNotOk.
                    switch (ReceivedMbusCommand)
                    {
                        case (MbusItemBase.EMbusCommand.NO_USER_DATA):
                            acceptCondition = MbusCondition.DefNoData;
                            break;
                        case (MbusItemBase.EMbusCommand.RESP_ALARM):
                            acceptCondition = MbusCondition.DefDataOk;
                            break;
                        case (MbusItemBase.EMbusCommand.RESP_ALARM_VAR_LEN):
                            acceptCondition = MbusCondition.DefDataOk;
                            break;
                        default:
                            acceptCondition = MbusCondition.DefDataNotOk;
                            break;
                    }
                    // A cancellation that arrives during the receive leaves ExitCondition null, so
                    // no transition is taken for this answer.
                    ExitCondition = CancellationPending ? null : acceptCondition;
                    return;
                }
                catch (System.Exception err)
                {
                    // The exception is traced and then rethrown; the DefDataNotOk set here is only
                    // used for the answer event in finally.
                    TraceException(err);
                    acceptCondition = MbusCondition.DefDataNotOk;
                    throw;
                }
                finally
                {
                    TraceReceive();
                    // The answer event fires only when a condition was set, that is after a
                    // decoded reply or an exception, never after an early cancellation return.
                    if (acceptCondition != null)
                    {
                        EnumEventArgs evArgs = new EnumEventArgs(acceptCondition.Id);
                        InvokeOnAnswerReceived(evArgs);
                    }

                }
            }
        }

        /// <summary>
        /// Raises the <see cref="E:ExitState" /> event.
        /// </summary>
        /// <param name="condition_">The condition_.</param>
        public override void OnExitState(Condition condition_)
        {
            // The pause before leaving the state spaces this request from whatever the next state
            // sends on the bus.
            Thread.Sleep(WaitTimeOnExit);
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            return "Try Send REQ_UD1 " + base.ToString();
        }
    }
}
