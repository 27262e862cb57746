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
    /// The Send REQ_UD2 State class. This is a timeout related state. If no response is received from the slave
    /// device within a predefined time frame, this state will exit with timeout condition. If the response is received,
    /// and the data is acceptable as expected, then the state will exit with ok condition.
    /// </summary>
    public class SendReqUd2State : MbusStateAcceptedTimeout
    {
        /// <summary>
        /// Occurs when [Ok data received ].
        /// </summary>
        public event EventHandler<EventArgs> OnOkDataReceived;
        /// <summary>
        /// Initializes a new instance of the <see cref="SendReqUd2State"/> class.
        /// </summary>
        /// <param name="protocol_">The protocol_.</param>
        /// <param name="stateData_">The state data_.</param>
        /// <param name="stateDelayInMs_">The state delay in ms_.</param>
        public SendReqUd2State(ProtocolAsyncBase protocol_, MbusStateData stateData_, int stateDelayInMs_ = 100)
            : base(MbusState.EMubsState.SEND_REQ_UD2_STATE, protocol_, stateData_, stateDelayInMs_)
        {
            // This state waits 3 on exit, replacing whatever the base class set.
            WaitTimeOnExit = 3;
        }

        /// <summary>
        /// Raises the <see cref="E:OkDataReceived" /> event.
        /// </summary>
        /// <param name="evArgs_">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void InvokeOnOkDataReceived(EventArgs evArgs_)
        {
            // The handler is copied to a local first, so an unsubscribe on another thread between
            // the null check and the call cannot cause a null call.
            var onOkdataReceived = OnOkDataReceived;
            if (onOkdataReceived != null)
            {
                onOkdataReceived(this, evArgs_);
            }       
        }

        /// <summary>
        /// Raises the <see cref="E:EnterState" /> event.
        /// </summary>
        /// <param name="condition_">The condition_.</param>
        public override void OnEnterState(Condition condition_)
        {
            base.OnEnterState(condition_);
            //SND_UD REQ_UD2
            MbusDataMasterSlave data = new MbusDataMasterSlave(stateData.Address, stateData.FCB);
            if (!protocol.CancellationPending)
            {
                TraceSend("REQ_UD2", data);
                protocol.Send(MbusItemBase.EMbusCommand.REQ_UD2, data);
            }
        }
        /// <summary>
        /// Raises the <see cref="E:DoState" /> event.
        /// </summary>
        /// <param name="condition_">The condition_.</param>
        public override void OnDoState(Condition condition_)
        {
            // The pending flag is cleared at the start of the wait, so a timeout or break from an
            // earlier state does not end this receive.
            ClearCancellationState();

            while (true)
            {
                Thread.Sleep(0);
                if (CancellationPending)
                    return;

                Condition acceptCondition = null;
                // The last slave command and response are cleared before each receive, so a failed
                // read does not leave stale data in the state data.
                stateData.LastSlaveCommand = (MbusItemBase.EMbusCommand)(-1);
                stateData.LastSlaveResponse = null;

                try
                {
                    ReceiveData(UseDeviceAddress);

                    switch (ReceivedMbusCommand)
                    {
                        // Both a fixed and a variable length user-data reply count as success and
                        // raise OnOkDataReceived before the answer event.
                        case (MbusItemBase.EMbusCommand.RESP_RSP_UD):
                        case (MbusItemBase.EMbusCommand.RESP_VAR_LEN):
                            acceptCondition = MbusCondition.DefDataOk;
                            InvokeOnOkDataReceived(new EventArgs());
                            break;

                        default:
                            acceptCondition = MbusCondition.DefDataNotOk;
                            break;
                    }
                    // A cancellation that arrives during the receive leaves ExitCondition null, so
                    // no transition follows.
                    ExitCondition = (CancellationPending) ? null : acceptCondition;
                    return;
                }
                catch (System.Exception err)
                {
                    TraceException(err);
                    // DefDataNotOk is set only so the finally block reports a failed answer; the
                    // exception itself still propagates.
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
        /// Raises the <see cref="E:ExitState" /> event.
        /// </summary>
        /// <param name="condition_">The condition_.</param>
        public override void OnExitState(Condition condition_)
        {
            // The pause before leaving the state spaces this request from the next transmission.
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
            return "Try Send REQ_UD2 " + base.ToString();
        }
    }
}
