/*
 * Defines the condition objects that mark how a step begins, breaks, times out, jumps on or exits.
 * Each is identified by an EConditionType value or, for exits, by a number derived from an exit
 * code. Shared ready-made instances sit in static fields. Every ToString prepends its own label to
 * the base text, so the labels stack from the most derived class down to Condition.
 * DefaultExitCondition also gathers the exit code names used across the program as aliases of a
 * small set of base values.
 */
using System;
using Taldetec.Api.Core;


namespace Taldetec.Api.Threading
{
    public class Condition : IdentObject
    {
        /// <summary>
        /// Shared instances: DefExitOk carries condition id 10, DefExitNotOk 11 and DefExitOnBreak
        /// 19.
        /// </summary>
        public static Condition DefTimeout = new TimeoutCondition();
        public static Condition DefExitOnBreak = new ExitOnBreakCondition();
        public static Condition DefExitOk = new DefaultExitCondition(DefaultExitCondition.EExitCode.EXIT_OK);
        public static Condition DefExitNotOk =
            new DefaultExitCondition(DefaultExitCondition.EExitCode.EXIT_NOT_OK);
        public static Condition DefGotoNextStep = new GotoNextStepCondition();

        /// <summary>
        /// Ids 10 to 19 are reserved for exit conditions, one per exit code 0 to 9 added to
        /// EXIT_CONDITION_START. Entry, Exit and OnTimeOut are aliases of existing values, while
        /// Pending (3) and Type (6) fill numbers between them.
        /// </summary>
        public enum EConditionType
        {
            START_CONDITION = 1,
            EXIT_ON_BREAK_CONDITION = 2,
            BREAK_CONDITION = 4,
            TIMEOUT_CONDITION = 5,
            EXIT_CONDITION_START = 10,
            EXIT_CONDITION_END = 19,
            GOTO_CONDITION = 20,
            USER_CONDITION_BEGIN = 100,
            Entry = START_CONDITION,
            Exit = EXIT_ON_BREAK_CONDITION,
            Pending = 3,
            Type = 6,
            OnTimeOut = TIMEOUT_CONDITION
        }

        /// <summary>
        /// Parameterless constructor for subclasses; it passes no id to the base object.
        /// </summary>
        protected Condition()
        {
        }

        public Condition(Enum id_)
            : base(id_)
        {
        }

        public override string ToString()
        {
            return "Condition " + base.ToString();
        }
    }

    public class StartCondition : Condition
    {
        public StartCondition()
            : base(EConditionType.START_CONDITION)
        {
        }

        public override string ToString()
        {
            return "Start " + base.ToString();
        }
    }

    /// <summary>
    /// Has no access modifier, so it is internal; outside the assembly it is seen only as the
    /// Condition in DefTimeout.
    /// </summary>
    class TimeoutCondition : Condition
    {
        public TimeoutCondition()
            : base(EConditionType.TIMEOUT_CONDITION)
        {
        }

        public override string ToString()
        {
            return "Timeout " + base.ToString();
        }
    }

    public class BreakCondition : Condition
    {
        public BreakCondition()
            : base(EConditionType.BREAK_CONDITION)
        {
        }

        public override string ToString()
        {
            return "Break " + base.ToString();
        }
    }

    /// <summary>
    /// Fixed to exit code 9, so its id is 19. Its ToString wraps the chain, giving "Exit on Break /
    /// Exit Condition …" followed by " /".
    /// </summary>
    public class ExitOnBreakCondition : DefaultExitCondition
    {
        public ExitOnBreakCondition()
            : base(EExitCode.EXIT_ON_BREAK)
        {
        }

        public override string ToString()
        {
            return "Exit on Break / " + base.ToString() + " /";
        }
    }

    public class GotoNextStepCondition : Condition
    {
        public GotoNextStepCondition()
            : base(EConditionType.GOTO_CONDITION)
        {
        }

        public override string ToString()
        {
            return "Goto Next, " + base.ToString();
        }
    }

    public class DefaultExitCondition : Condition
    {
        /// <summary>
        /// Several names share a value: EXIT_ON_BREAK and EXIT_ABORTED are both 9, and Success and
        /// Done are both 0. ToString on such a value may print any of its names, and comparisons
        /// treat them as equal.
        /// </summary>
        public enum EExitCode
        {
            EXIT_NOT_DEFINED = -3,
            EXIT_NOTHING_TODO = -2,
            EXIT_ON_ERROR = -1,
            EXIT_OK = 0,
            /// <summary>
            /// Implicit values follow on from 0: EXIT_NOT_OK is 1, EXIT_CMP_ERROR 2 and
            /// EXIT_OK_FORWARDED 3, and EXIT_USER1 to EXIT_USER4 are 4 to 7; no name has the value
            /// 8.
            /// </summary>
            EXIT_NOT_OK,
            EXIT_CMP_ERROR,
            EXIT_OK_FORWARDED,
            EXIT_USER1,
            EXIT_USER2,
            EXIT_USER3,
            EXIT_USER4,
            EXIT_ON_BREAK = 9,
            EXIT_ABORTED = 9,

            // names the GUI library uses for the same exit codes
            OK = EXIT_OK,
            Success = EXIT_OK,
            Success_SignalForwarded = EXIT_OK_FORWARDED,
            General_Failed = EXIT_ON_ERROR,
            Aborted = EXIT_ABORTED,
            // exit codes an operation reports itself
            ErrorSentFromOperation = EXIT_USER1,
            Timeout = EXIT_USER2,
            RawDataReceived = EXIT_USER3,
            // names the M-Bus interaction uses
            Ok = EXIT_OK,
            Failed = EXIT_NOT_OK,
            ErrorInData = EXIT_CMP_ERROR,
            ConnectError = EXIT_ON_ERROR,
            // names the device plugin base (029) uses
            unknown = EXIT_NOT_DEFINED,
            SUCCESS = EXIT_OK,
            ERROR = EXIT_ON_ERROR,
            Error_Exception = EXIT_ON_ERROR,
            Failure = EXIT_NOT_OK,
            Werror = EXIT_NOT_OK,
            EExitCodeFail = EXIT_NOT_OK,
            Cancel = EXIT_ABORTED,
            // names the caloric plugin (030) uses
            ConnectionError = EXIT_ON_ERROR,
            NoDeviceAnswer = EXIT_USER2,
            Exception = EXIT_ON_ERROR,
            BreakSignal = EXIT_ON_BREAK,
            // names the heat device mask (040) uses
            Cancelled = EXIT_NOT_DEFINED,
            DataReady = EXIT_OK,
            EXIT_CODE__NOT_ASSIGNED = EXIT_NOT_DEFINED,
            EXIT_CODE__EVENT_SPECIFIC = EXIT_USER1,
            EXIT_CODE__WAITING_NO_ANSWER = EXIT_USER2,
            EXIT_CODE__USER_INTERRUPT = EXIT_ON_BREAK,
            // names the water plugin (033) uses: Config01 is a read whose answer was not judged,
            // InnerFault a write that never reached its answer check
            Config01 = EXIT_NOT_DEFINED,
            InnerFault = EXIT_ON_ERROR,
            Terminate = EXIT_ON_ERROR,
            DevNoAnswer = EXIT_USER2,
            NoDeviceFound = EXIT_USER2,
            Break = EXIT_ON_BREAK,
            UserBreak = EXIT_ON_BREAK,
            Error = EXIT_ON_ERROR,
            // names the heat plugin (031) uses
            NotSpecified = EXIT_NOT_DEFINED,
            NotStarted = EXIT_NOT_OK,
            ExecutionError = EXIT_ON_ERROR,
            NotRespondable = EXIT_USER2,
            BreakReceived = EXIT_ON_BREAK,
            // names the module plugin (032) uses: Init and Unknown before the answer is judged,
            // NoAnswer until the device answered, Done for a finished run
            Init = EXIT_NOT_DEFINED,
            Unknown = EXIT_NOT_DEFINED,
            Done = EXIT_OK,
            Fail = EXIT_NOT_OK,
            NoAnswer = EXIT_USER2,
            DeviceNoAnswer = EXIT_USER2,
            NoResponse = EXIT_USER2,
        }

        /// <summary>
        /// The protected setter lets a subclass change the code after construction without changing
        /// the id given to the base.
        /// </summary>
        public EExitCode ExitCode { get; protected set; }

        /// <summary>
        /// Subclass path that sets EXIT_OK without calling the base id constructor.
        /// </summary>
        protected DefaultExitCondition()
        {
            ExitCode = EExitCode.EXIT_OK;
        }

        /// <summary>
        /// The id is 10 plus the code, so EXIT_NOT_OK (1) yields 11.
        /// </summary>
        public DefaultExitCondition(EExitCode exitCode_)
            : base(EConditionType.EXIT_CONDITION_START + (int)exitCode_)
        {
            ExitCode = exitCode_;

            // Only codes 0 to 9 are accepted. A negative one such as EXIT_ON_ERROR (-1) throws
            // ArgumentOutOfRangeException, after the base constructor has already run with the
            // computed id 9.
            if ((exitCode_ < EExitCode.EXIT_OK) || (exitCode_ > EExitCode.EXIT_ON_BREAK))
            {
                throw new ArgumentOutOfRangeException("exitCode_", string.Format("must be in range {0}..{1}", (int)EExitCode.EXIT_OK, (int)EExitCode.EXIT_ON_BREAK));
            }
        }

        public override string ToString()
        {
            return "Exit " + base.ToString();
        }
    }
}
