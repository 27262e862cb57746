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
    /// The data send by this state is a list of values.
    /// </summary>
    public class SendSndUdSdState : MbusStateAcceptedTimeout
    {
        /// <summary>
        /// Frames from this state always use SEND_UD_DATA.
        /// </summary>
        private const MbusItemBase.EMbusCommand Command = MbusItemBase.EMbusCommand.SEND_UD_DATA;
        private readonly MbusValuesList _values;
        /// <summary>
        /// Initializes a new instance of the <see cref="SendSndUdSdState"/> class.
        /// </summary>
        /// <param name="protocol_">The protocol_.</param>
        /// <param name="stateData_">The state data_.</param>
        /// <param name="values_">The values_.</param>
        /// <param name="stateDelayInMs_">The state delay in ms_.</param>
        public SendSndUdSdState(ProtocolAsyncBase protocol_, MbusStateData stateData_, MbusValuesList values_, int stateDelayInMs_)
            : base(MbusState.EMubsState.SEND_SND_UD_SD_STATE, protocol_, stateData_, stateDelayInMs_)
        {
            _values = values_;
        }

        /// <summary>
        /// Raises the <see cref="E:EnterState" /> event.
        /// </summary>
        /// <param name="condition_">The condition_.</param>
        public override void OnEnterState(Condition condition_)
        {
            base.OnEnterState(condition_);

            // The value list goes into the frame together with the current address and FCB.
            MbusDataMasterSlave data = new MbusDataMasterSlave(stateData.Address, stateData.FCB, _values);
            // When cancellation is pending nothing is sent.
            if (!protocol.CancellationPending)
            {
                TraceSend("SND_UD_SD", data);
                protocol.Send(Command, data);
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
            return "Try Send SND_UD_SD " + base.ToString();
        }
    }
}
