using System;
using System.Threading;
using Taldetec.Api.Common.Communication;
using Taldetec.Api.Core;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.Interaction;
using Taldetec.Api.Threading;
using MbusChecks = Taldetec.Api.Mbus.MbusChecks;

namespace Taldetec.Protocol.Mbus.Interaction
{
    /// <summary>
    /// This state is responsible for sending one of SND_UD, SND_UD2, SND_UD3, the Control commands to a slave device. 
    /// When this state exits an event is generated with the exit condition as parameter.
    /// </summary>
    public class SendSndUdState : MbusStateAcceptedTimeout
    {
        private readonly MbusItemBase.EMbusCommand _command;

        /// <summary>
        /// Initializes a new instance of the <see cref="SendSndUdState"/> class.
        /// </summary>
        /// <param name="protocol_">The protocol_.</param>
        /// <param name="stateData_">The state data_.</param>
        /// <param name="command_">Command from 53, 73 or D3</param>
        /// <param name="stateDelayInMs_">The state delay in ms_.</param>
        public SendSndUdState(ProtocolAsyncBase protocol_, MbusStateData stateData_,
            MbusItemBase.EMbusCommand command_, int stateDelayInMs_)
            : base(MbusState.EMubsState.SEND_SND_UD_STATE, protocol_, stateData_, stateDelayInMs_)
        {
            // The command is stored as given and is never checked against the SND_UD variants
            // named in the parameter text.
            _command = command_;
        }

        /// <summary>
        /// Raises the <see cref="E:EnterState" /> event.
        /// </summary>
        /// <param name="condition_">The condition_.</param>
        public override void OnEnterState(Condition condition_)
        {
            base.OnEnterState(condition_);

            // No payload is attached; the frame carries only the address and FCB.
            MbusDataMasterSlave data = new MbusDataMasterSlave(stateData.Address, stateData.FCB);
            if (!protocol.CancellationPending)
            {
                TraceSend("SND_UD", data);
                // The send is skipped if cancellation is pending.
                protocol.Send(_command, data);
            }
        }
        /// <summary>
        /// Raises the <see cref="E:ExitState" /> event.
        /// </summary>
        /// <param name="condition_">The condition_.</param>
        public override void OnExitState(Condition condition_)
        {
            // The pause before leaving the state spaces this telegram from the next one.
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
            return "Try Send SND_UD " + base.ToString();
        }
    }
}
