using System.Diagnostics.CodeAnalysis;

using System.Threading;

using Taldetec.Api.Common.Communication;

using Taldetec.Api.Mbus;

using Taldetec.Api.Mbus.Interaction;

using Taldetec.Api.Threading;

namespace Taldetec.Protocol.Mbus.Interaction
{
	/// <summary>
	/// This state waits until Dfc bit is cleared.
	/// 
	/// This implementation is a little "dirty". It will wait for a fix time instead 
	/// of waiting for the end of an previous repeated transmission. Perhaps a better 
	/// implementation could build up a state-chain repeating the request command and 
	/// check the response for a user data.
	/// </summary>
	public class DfcBitCheckState : MbusState 
	{
		/// <summary>
		/// Fixed pause in milliseconds used whenever the last response had DFC set; it does not
		/// poll the flag again.
		/// </summary>
		public const int DFC_DELAY = 500;

		public DfcBitCheckState(ProtocolAsyncBase protocol_, MbusStateData stateData_)
			: base(EMubsState.DFC_BIT_CHECK_STATE, protocol_, stateData_)
		{

		}

		public override void OnDoState(Condition condition_)
		{
			// The DFC flag comes from the last received response and is cleared when that response
			// had no slave-master data.
			if (stateData != null && stateData.Dfc)
			{
				Thread.Sleep(DFC_DELAY);
			}
		}

		public override string ToString()
		{
			return "Dfc bit Check " + base.ToString(); ;
		}
	}

	/// <summary>
	/// Blocks the calling thread for the given milliseconds; cancellation is not checked during the
	/// wait.
	/// </summary>
	public class DelayState : MbusState 
	{
		int delay;

		public DelayState(ProtocolAsyncBase protocol_, MbusStateData stateData_, int delay_)
			: base(EMubsState.DELAY_STATE, protocol_, stateData_)
		{
			delay = delay_;
		}

		public override void OnDoState(Condition condition_)
		{
			Thread.Sleep(delay);
		}

		public override string ToString()
		{
			return "Delay " + base.ToString(); ;
		}
	}

	public class AcdBitCheckState : MbusIfState
	{
		public AcdBitCheckState(ProtocolAsyncBase protocol_, MbusStateData stateData_)
			: base(EMubsState.ACD_BIT_CHECK_STATE, protocol_, stateData_)
		{

		}

		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "If", Justification = "Class has state wording")]
		public override bool IfExpression()
		{
			bool ifexp = false;
			if (stateData != null)
			{
				// Takes the then-condition when the last response signalled ACD; false when there
				// is no state data.
				ifexp = stateData.Acd;
			}
			return ifexp;
		}

		public override string ToString()
		{
			string ret = "ACD Bit checker";
			if (stateData != null)
			{
				ret += string.Format(" {0} ", stateData.Acd);
			}
			return ret + base.ToString();
		}
	}
}
