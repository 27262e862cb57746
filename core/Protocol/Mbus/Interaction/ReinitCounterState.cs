/*
 * Small steps over the counters in the shared state data. ReinitCounterState increments the reinit
 * counter when run and, through MbusIfState, exits on IfThenCondition while IsReInitAllowed holds
 * and on IfElseCondition otherwise. ResetReinitCounterState clears that counter and ResetFcbState
 * resets the frame count bit. Each step does nothing without state data, and in that case the if
 * test yields false, so the else path is taken.
 */
using System.Diagnostics.CodeAnalysis;

using Taldetec.Api.Common.Communication;

using Taldetec.Api.Mbus;

using Taldetec.Api.Mbus.Interaction;

using Taldetec.Api.Threading;

namespace Taldetec.Protocol.Mbus.Interaction
{
	public class ReinitCounterState : MbusIfState
	{
		public ReinitCounterState(ProtocolAsyncBase protocol_, MbusStateData stateData_)
			: base(EMubsState.REINIT_COUNTER_STATE, protocol_, stateData_)
		{
		}

		public override void OnDoState(Condition condition_)
		{
			if(stateData!= null)
				stateData.IncReInitCounter();
		}

		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "If", 
     Justification = "Class has state wording")]
		public override bool IfExpression()
		{
			bool ifexp = false;
			if (stateData != null)
			{
				ifexp = stateData.IsReInitAllowed;
			}
			return ifexp;
		}

		public override string ToString()
		{
			string ret = "Check ReInit Counter, value";
			if (stateData != null)
			{
				ret += string.Format(" {0} ", stateData.ReInitCounter);
			}
			return ret + base.ToString();
		}
	}

	/// <summary>
	/// Clears the counter that ReinitCounterState increments.
	/// </summary>
	public class ResetReinitCounterState : MbusState
	{
		public ResetReinitCounterState(ProtocolAsyncBase protocol_, MbusStateData stateData_)
			: base(EMubsState.RESET_REINIT_COUNTER_STATE, protocol_, stateData_)
		{
		}

		public override void OnDoState(Condition condition_)
		{
		    if (stateData != null)
            {
                stateData.ResetReInitCounter();
            }
		}

		public override string ToString()
		{
			return "Reset Reinit Counter " + base.ToString(); ;
		}
	}

	internal class ResetFcbState : MbusState
	{
		public ResetFcbState(ProtocolAsyncBase protocol_, MbusStateData stateData_)
			: base(EMubsState.RESET_FCB_BIT_STATE, protocol_, stateData_)
		{
		}

		public override void OnDoState(Condition condition_)
		{
			if(stateData!= null)
				stateData.ResetFcb();
		}

		public override string ToString()
		{
			return "Reset FCB Bit " + base.ToString(); ;
		}
	}
}
