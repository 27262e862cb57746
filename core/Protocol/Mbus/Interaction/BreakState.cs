using Taldetec.Api.Threading;

namespace Taldetec.Protocol.Mbus.Interaction
{
    /// <summary>
    /// State that exits with the break condition when cancellation is pending.
    /// </summary>
    public class BreakState : State
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BreakState"/> class.
        /// </summary>
        public BreakState() : base(EState.BREAK_ALLOWED_STATE)
        {
            // DefExitOnBreak is the default break exit; it can be replaced through BreakCondition.
            BreakCondition = Condition.DefExitOnBreak;
        }

        /// <summary>
        /// Raises the <see cref="E:ExitState" /> event.
        /// </summary>
        /// <param name="condition_">The condition_.</param>
        public override void OnExitState(Condition condition_)
        {
            // A pending cancellation sends the state to BreakCondition, otherwise it leaves with
            // the last value assigned to ExitCondition.
            base.ExitCondition = (CancellationPending) ? BreakCondition : NormalCondition;
            // The flag is cleared here, so the break is used up by this state and does not carry
            // into the next one.
            ClearCancellationState();
        }

        public Condition BreakCondition { get; set; }

        public Condition NormalCondition { get; set; }

        /// <summary>
        /// Gets the exit condition.
        /// </summary>
        public override Condition ExitCondition
        {
            get { return base.ExitCondition; }
            set
            {
                base.ExitCondition = value;
                // Every assignment through this property also becomes the normal exit, so a later
                // break does not lose it.
                NormalCondition = value;
            }
        }
        /// <summary>
        /// Gets the aditional info.
        /// </summary>
        /// <returns></returns>
        public override string GetAditionalInfo()
        {
            string r = "";
            if (BreakCondition != null)
            {
                r += string.Format("if (break) {0}",BreakCondition);
            }
            if (NormalCondition != null)
            {
                r += string.Format(" else {0}",NormalCondition);
            }
            return r;
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {            
            string r = "Break " + base.ToString();
            return r;
        }
    }
}
