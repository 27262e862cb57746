using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Taldetec.Api.Core;
using Taldetec.Api.Threading;

namespace Taldetec.Protocol.Mbus.Interaction
{
    /// <summary>
    /// Base state of the state machine.
    /// </summary>
    public class State : IdentObject
    {
        /// <summary>
        /// Predefined state identifiers.
        /// </summary>
        protected enum EState
        {
            /// <summary>
            /// These numbers are fixed identifiers, and user-defined states begin at
            /// USER_STATE_BEGIN so they cannot collide with them.
            /// </summary>
            BREAK_ALLOWED_STATE = 1, /*Aproveted value - do not chenge*/

            SYNCHRONIZATION_STATE = 3, /*Aproveted value - do not chenge*/

            USER_STATE_BEGIN = 100,
        }

        /// <summary>
        /// Result of testing a condition.
        /// </summary>
        public enum EtestConditionResult
        {
            Ignore,
            PutBack,
            Accept,
            StopExec,
            Exit
        }

        /// <summary>
        /// Both maps are keyed by condition id, so each condition can lead to at most one next
        /// state.
        /// </summary>
        private Dictionary<Enum, State> _transitions;
        private Dictionary<Enum, Condition> _conditionsMap;

        protected const int STATE_TIMEOUT = 3000;
        private Condition _exitCondition;
        /// <summary>
        /// The event starts unsignalled; a timeout or a break sets it, and a state clears it when
        /// it begins waiting.
        /// </summary>
        private readonly ManualResetEvent _cancellationPending = new ManualResetEvent(false);

        /// <summary>
        /// Nesting depth of the state in the state machine (1 for a state made with an id).
        /// </summary>
        public int DeepLevel { get; protected set; }

        public bool Active
        {
            get { return _active; }
            internal set { _active = value; }
        }

        public bool Running
        {
            get { return _running; }
            internal set { _running = value; }
        }

        public bool Canceled
        {
            get { return _canceled; }
            internal set { _canceled = value; }
        }

        public bool FinishedOk
        {
            get { return _finishedOk; }
            internal set { _finishedOk = value; }
        }

        public bool CancellationPending
        {
            // WaitOne with a zero timeout only polls the event and never blocks.
            get { return _cancellationPending.WaitOne(0, false); }
        }

        private volatile bool _active;
        private volatile bool _running;
        private volatile bool _canceled;
        private volatile bool _finishedOk;

        /// <summary>
        /// Initializes a new instance of the <see cref="State"/> class.
        /// </summary>
        /// <param name="id_">The id_.</param>
        protected State(Enum id_)
            : base(id_)
        {
            // The parameterless constructor does not set DeepLevel; only the id constructor sets
            // it to 1.
            DeepLevel = 1;
        }

        protected State()
        {
        }

        /// <summary>
        /// Init This Function is called when the stateMachine is initialized
        /// </summary>
        public virtual void Init()
        {                
        }

        /// <summary>
        /// Adds the exit transition.
        /// </summary>
        /// <param name="state_">The state_.</param>
        public void AddExitTransition(State state_)
        {
            // This does nothing while ExitCondition is null, so the exit condition has to be set
            // before the transition is added.
            if (ExitCondition != null)
            {
                AddTransition(ExitCondition, state_);
            }
        }

        /// <summary>
        /// Adds the transition.
        /// </summary>
        /// <param name="condition_">The condition_.</param>
        /// <param name="state_">The state_.</param>
        /// <exception cref="System.ArgumentNullException">
        /// condition_
        /// or
        /// state_
        /// </exception>
        public void AddTransition(Condition condition_, State state_)
        {
            if (condition_ == null)
            {
                throw new ArgumentNullException("condition_");
            }

            if (state_ == null)
            {
                throw new ArgumentNullException("state_");
            }

            // The maps are created on the first transition, so a state without transitions keeps
            // them null.
            if (_transitions == null)
            {
                _transitions = new Dictionary<Enum, State>();
            }

            if (_conditionsMap == null)
            {
                _conditionsMap = new Dictionary<Enum, Condition>();
            }

            // Dictionary.Add throws ArgumentException if a condition id is added twice, so a
            // second transition for the same condition fails.
            _transitions.Add(condition_.Id, state_);
            _conditionsMap.Add(condition_.Id, condition_);
        }

        /// <summary>
        /// Gets the possible states.
        /// </summary>
        /// <returns></returns>
        public State[] GetPossibleStates()
        {
            // When no transition has been added this returns null rather than an empty array.
            State[] r = null;

            if (_transitions != null)
            {
                Dictionary<Enum, State>.ValueCollection col = _transitions.Values;
                r = new State[col.Count];
                col.CopyTo(r, 0);
            }
            return r;
        }

        /// <summary>
        /// Gets the possible conditions.
        /// </summary>
        /// <returns></returns>
        public Condition[] GetPossibleConditions()
        {
            // This walks the transition keys and looks each one up in the condition map, which
            // AddTransition always fills with the same ids, so the lookup cannot miss.
            Condition[] r = null;

            if (_transitions != null)
            {
                Dictionary<Enum, State>.KeyCollection col = _transitions.Keys;
                r = new Condition[col.Count];
                int i = 0;
                foreach (Enum key in col)
                {
                    r[i] = _conditionsMap[key];
                    i++;
                }
            }
            return r;
        }

        /// <summary>
        /// Gets the next state.
        /// </summary>
        /// <param name="condition_">The condition_.</param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentNullException">condition_</exception>
        public State GetNextState(Condition condition_)
        {
            State result = null;

            if (condition_ == null)
            {
                throw new ArgumentNullException("condition_");
            }

            // An Entry condition always resolves to this state, without looking at the transition
            // table.
            if (condition_.Id.Equals(Condition.EConditionType.Entry))
            {
                result = this;
            }
            else
            {
                
                // When no transition matches the condition, the result is null.
                if (_transitions != null && _transitions.ContainsKey(condition_.Id))
                {
                    result = _transitions[condition_.Id];
                }
            }
            return result;
        }

        /// <summary>
        /// Gets the related state.
        /// </summary>
        /// <param name="id_">The id_.</param>
        /// <returns></returns>
        public State GetRelatedState(Enum id_)
        {
            State result = null;
            if (_transitions != null && _transitions.ContainsKey(id_))
            {
                result = _transitions[id_];
            }

            return result;
        }

        /// <summary>
        /// Test Condition.
        /// </summary>
        /// <param name="condition_">The condition_.</param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentNullException">condition_</exception>
        public virtual EtestConditionResult TestCondition(Condition condition_)
        {
            if (condition_ == null)
            {
                throw new ArgumentNullException("condition_");
            }

            // Condition types not listed in the switch fall through to Accept.
            EtestConditionResult result = EtestConditionResult.Accept;

            // This cast assumes the id is a Condition.EConditionType; an id from another enum type
            // throws InvalidCastException.
            switch ((Condition.EConditionType)condition_.Id)
            {
                case Condition.EConditionType.Entry:
                    result = EtestConditionResult.Accept;
                    break;
                case Condition.EConditionType.Pending:
                    result = EtestConditionResult.PutBack;
                    break;
                case Condition.EConditionType.Type:
                    result = EtestConditionResult.Ignore;
                    break;
                case Condition.EConditionType.Exit:
                    result = EtestConditionResult.StopExec;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Raises the <see cref="E:EnterState" /> event.
        /// </summary>
        /// <param name="condition_">The condition_.</param>
        public virtual void OnEnterState(Condition condition_)
        {            
        }

        /// <summary>
        /// Raises the <see cref="E:DoState" /> event.
        /// </summary>
        /// <param name="condition_">The condition_.</param>
        public virtual void OnDoState(Condition condition_)
        {            
        }

        /// <summary>
        /// Raises the <see cref="E:ExitState" /> event.
        /// </summary>
        /// <param name="condition_">The condition_.</param>
        public virtual void OnExitState(Condition condition_)
        {            
        }

        /// <summary>
        /// Clears the cancellation state.
        /// </summary>
        public virtual void ClearCancellationState()
        {
            _cancellationPending.Reset();
        }

        /// <summary>
        /// Called when [time out].
        /// </summary>
        public virtual void OnTimeOut()
        {
            // A timeout and a break both set the same event, so waiting code cannot tell which one
            // happened.
            _cancellationPending.Set();
        }

        /// <summary>
        /// Breaks the async.
        /// </summary>
        public virtual void BreakAsync()
        {
            _cancellationPending.Set();
        }

        /// <summary>
        /// Gets the timeout.
        /// </summary>
        /// <returns></returns>
        public virtual int GetTimeout()
        {
            int res = STATE_TIMEOUT;
            //if debugged state timeout x60 times from the original value
            if (Debugger.IsAttached)
            {
                // With a debugger attached the timeout becomes 180000 ms (3000 × 60), so stepping
                // through a state does not trigger a timeout.
                res *= 60;
            }
            return res;
        }

        /// <summary>
        /// Gets the exit condition.
        /// </summary>
        public virtual Condition ExitCondition
        {
            get { return _exitCondition; }
            set { _exitCondition = value; }
        }

        public virtual string GetAditionalInfo()
        {
            string r = "";
            if (ExitCondition != null)
            {
                r = string.Format("Exit = <{0}>",ExitCondition);               
            }
            return r;
        }

        public int CountTransitions
        {
            get
            {
                int c = 0;
                if (_transitions != null)
                {
                    c = _transitions.Count;
                }
                return c;
            }
        }
        
        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {            
            return "State " + base.ToString();
        }        
    }
}
