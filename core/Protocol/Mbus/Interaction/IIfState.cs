using Taldetec.Api.Threading;

namespace Taldetec.Protocol.Mbus.Interaction
{
    /// <summary>
    /// A state that chooses its exit condition from an expression.
    /// </summary>
    public interface IIfState : IState
    {
        /// <summary>
        /// This is the condition used when IfExpression returns true.
        /// </summary>
        Condition IfThenCondition { get; set; }

        Condition IfElseCondition { get; set; }

        bool IfExpression();
    }
}
