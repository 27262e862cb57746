/*
 * Flips the frame count bit in the shared state data each time the state runs, and does nothing
 * when no state data was given.
 */
using Taldetec.Api.Common.Communication;

using Taldetec.Api.Mbus.Interaction;

using Taldetec.Api.Threading;

namespace Taldetec.Protocol.Mbus.Interaction
{
	public class FcbInverseState : MbusState
	{
		public FcbInverseState(ProtocolAsyncBase protocol_, MbusStateData stateData_)
			: base(EMubsState.FCB_INVERSE_STATE, protocol_, stateData_)
		{
		}

		public override void OnDoState(Condition condition_)
		{
            if (stateData != null)
            {
                stateData.InverseFcb();
            }
        }

		public override string ToString()
		{
			return "FCB Inverse " + base.ToString();
		}
    }
}
