namespace Taldetec.Protocol.Mbus.Interaction
{
    using Taldetec.Api.Threading;

    /// <summary>
    /// A state of the interaction: it is entered, run and left, and names the condition it left
    /// with.
    /// </summary>
    public interface IState
    {
        Condition ExitCondition { get; set; }

        void OnEnterState(Condition condition_);

        void OnDoState(Condition condition_);

        void OnExitState(Condition condition_);
    }
}
