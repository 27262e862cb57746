using Taldetec.Api.Threading;

namespace Taldetec.Protocol.Mbus.Interaction
{
    /// <summary>
    /// State that exits with one of two conditions, depending on an expression.
    /// </summary>
    public abstract class IfState : State, IIfState
    {

        /// <summary>
        /// Gets or sets the condition used when the expression is true.
        /// </summary>
        public Condition IfThenCondition { get; set; }

        /// <summary>
        /// Gets or sets the condition used when the expression is false.
        /// </summary>
        public Condition IfElseCondition { get; set; }

        /// <summary>
        /// If expression.
        /// </summary>
        /// <returns></returns>
        public abstract bool IfExpression();

        /// <summary>
        /// Initializes a new instance of the <see cref="IfState"/> class.
        /// </summary>
        /// <param name="id_">The id_.</param>
        public IfState(System.Enum id_)
            : base(id_)
        {
        }

        /// <summary>
        /// Raises the <see cref="E:ExitState" /> event.
        /// </summary>
        /// <param name="condition_">The condition_.</param>
        public override void OnExitState(Condition condition_)
        {
            // The exit condition is chosen when the state is left, so IfExpression sees whatever
            // data the state produced while it ran.
            ExitCondition = IfExpression() ? IfThenCondition : IfElseCondition;
        }

        /// <summary>
        /// Gets the aditional info.
        /// </summary>
        /// <returns></returns>
        public override string GetAditionalInfo()
        {
            string r = "";
            if (IfThenCondition != null)
            {
                // When both conditions are set they are separated by a line break.
                r += string.Format("if(exp)    Then = <{0}>",IfThenCondition);                
                if (IfElseCondition != null)
                {
                    r += "\n";
                }
            }

            if (IfElseCondition != null)
            {
                r += string.Format("\tif(exp)... Else = <{0}>",IfElseCondition);                
            }
            return r;
        }
    }
}
