/*
 * Base for the M-Bus interaction states; each instance holds the protocol and the state data it
 * shares with the other states of an interaction. Entering a state records its Id in that state
 * data. A timeout and a cleared cancellation are both passed on to the protocol as well.
 */
using Taldetec.Api.Common.Communication;

using Taldetec.Api.Mbus.Interaction;

using Taldetec.Api.Threading;

namespace Taldetec.Protocol.Mbus.Interaction
{
    public class MbusState : State
    {
        /// <summary>
        /// Values from 120 count up implicitly, so REINIT_COUNTER_STATE is 121 and DELAY_STATE is
        /// 126, which leaves room below USER_STATE_BEGIN at 150.
        /// </summary>
        public enum EMubsState
        {
            SEND_REQ_UD1_STATE = 101,
            SEND_REQ_UD2_STATE = 102,
			SEND_SND_UD_STATE = 103,
			SEND_SND_NKE_STATE = 104,
            SEND_SND_UD_SD_STATE = 105,
            SND_NKE_SUPER_STATE = 110,
            REQ_UD1_SUPER_STATE = 111,
            SND_UD_SUPER_STATE = 112,
            REQ_UD2_SUPER_STATE = 113,
            INIT_SUPER_STATE = 114,
            RECEIVER_SUPER_STATE = 115, 
            REINIT_SUPER_STATE = 116,
            FCB_INVERSE_STATE = 120,
        	REINIT_COUNTER_STATE,
        	RESET_REINIT_COUNTER_STATE,
			DFC_BIT_CHECK_STATE,
			ACD_BIT_CHECK_STATE,
			RESET_FCB_BIT_STATE,
			DELAY_STATE,
            USER_STATE_BEGIN = 150
        }

        protected readonly ProtocolAsyncBase protocol;

        protected readonly MbusStateData stateData;

		protected MbusState() { }

		public MbusState(EMubsState id_, ProtocolAsyncBase protocol_, MbusStateData stateData_)
			: base(id_)
		{
			protocol = protocol_;
			stateData = stateData_;
		}

        public override void ClearCancellationState()
        {
            base.ClearCancellationState();

            if (protocol != null)
            {
                protocol.ClearCancellationState();
            }
        }

        public override void OnEnterState(Condition condition_)
        {
            base.OnEnterState(condition_);

            if (stateData != null)
            {
                // Builds up the record of visited states in the shared state data.
                stateData.AddStateId(Id);
            }
        }

        public override void OnTimeOut()
        {
            base.OnTimeOut();

            // Allways call break-method on protocol for locking (ReadWriteMutex) protection
            if (protocol != null)
            {
                protocol.BreakAsync();
            }
        }
    }
}
