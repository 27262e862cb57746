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
    /// This state is responsible for sending SND_NKE command to a the slave device. When this state
    /// exits an event is generated with the exit condition as parameter.
    /// </summary>
    /// <remarks>
    /// <para>
    /// This is a timeout related state. If in a predefined time frame no response is received from
    /// the slave device, this state will exit with timeout condition. If the response is received, and
    /// ACK received is as expected, the state will exit with normal condition.
    /// </para>
    /// </remarks>
    public class SendSndNkeState : MbusStateAcceptedTimeout
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SendSndNkeState"/> class.
        /// </summary>
        /// <param name="protocol_">The protocol_.</param>
        /// <param name="stateData_">The state data_.</param>
        /// <param name="stateDelayInMs_">The state delay in ms_.</param>
        public SendSndNkeState(ProtocolAsyncBase protocol_, MbusStateData stateData_, int stateDelayInMs_ = 100)
            : base(MbusState.EMubsState.SEND_SND_NKE_STATE, protocol_, stateData_, stateDelayInMs_)
        {
        }

        /// <summary>
        /// Raises the <see cref="E:EnterState" /> event.
        /// </summary>
        /// <param name="condition_">The condition_.</param>
        public override void OnEnterState(Condition condition_)
        {
            base.OnEnterState(condition_);

            // FCB is reset before the frame is built, so the reset telegram always carries the
            // initial FCB value.
            stateData.ResetFcb();
            MbusDataMasterSlave data = new MbusDataMasterSlave(stateData.Address, stateData.FCB);
            // This is the only send that checks protocol for null; without a protocol nothing is
            // sent.
            if (null != protocol && !protocol.CancellationPending)
            {
                TraceSend("SND_NKE", data);
                protocol.Send(MbusItemBase.EMbusCommand.SND_NKE, data);
            }
        }

        /// <summary>
        /// Raises the <see cref="E:DoState" /> event.
        /// </summary>
        /// <param name="condition_">The condition_.</param>
        public override void OnDoState(Condition condition_)
        {
            // The pending flag is cleared at the start of the wait, so a cancellation from an
            // earlier state does not end this receive.
            ClearCancellationState();

            while (true)
            {
                Thread.Sleep(0);

                if (CancellationPending)
                    return;

                Condition acceptCondition = null;
                stateData.LastSlaveCommand = (MbusItemBase.EMbusCommand)(-1);
                stateData.LastSlaveResponse = null;

                try
                {
                    ReceiveData(UseDeviceAddress);

                    switch (ReceivedMbusCommand)
                    {
                        // Either an ACK or a NO_USER_DATA reply is accepted as a successful reset.
                        case (MbusItemBase.EMbusCommand.ACK):
                        case (MbusItemBase.EMbusCommand.NO_USER_DATA):
                            acceptCondition = MbusCondition.DefDataOk;
                            break;

                        default:
                            acceptCondition = MbusCondition.DefDataNotOk;
                            break;
                    }
                    // A cancellation during the receive leaves ExitCondition null, so no
                    // transition is taken.
                    ExitCondition = (CancellationPending) ? null : acceptCondition;
                    return;
                }
                catch (System.Exception err)
                {
                    TraceException(err);
                    acceptCondition = MbusCondition.DefDataNotOk;
                    throw;
                }
                finally
                {
                    TraceReceive();
                    // FCB is reset again after every receive attempt, whether it succeeded, failed
                    // or threw, so the next request starts from the reset value.
                    stateData.ResetFcb();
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
            // The pause before leaving the state spaces the reset from the next telegram.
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
            return "Try Send SND_NKE " + base.ToString();
        }
    }
}
