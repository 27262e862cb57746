using System.Diagnostics.CodeAnalysis;

using Taldetec.Api.Mbus.Interaction;

using Taldetec.Api.Common.Communication;

using Taldetec.Api.Threading;

namespace Taldetec.Protocol.Mbus.Interaction
{
    public abstract class MbusIfState : MbusState, IIfState
    {
		public MbusIfState(EMubsState id_, ProtocolAsyncBase protocol_, MbusStateData stateData_)
			: base(id_, protocol_, stateData_)
		{

		}

        /// <summary>
        /// if expression
        /// </summary>
        public abstract bool IfExpression();

        /// <summary>
        /// Event on exit state will check if expression passed
        /// and then set ExitCondition to if- or else-condition.
        /// </summary>
        public override void OnExitState(Condition condition_)
        {
            // The incoming condition is ignored; IfExpression runs at exit, so it sees whatever
            // OnDoState changed.
            ExitCondition = IfExpression() ? IfThenCondition : IfElseCondition;
        }
        
        public Condition IfThenCondition { get; set; }
        
        public Condition IfElseCondition { get; set; }
    }
}
