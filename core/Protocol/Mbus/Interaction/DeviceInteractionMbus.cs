/*
 * Wraps each M-Bus command as a state object and runs it to completion through RunState, and gives
 * subclasses retrying helpers that return the condition of the last attempt. Each public helper
 * tries its command up to MaxSendRepeat times and stops at the first DefDataOk. After that success
 * it runs an FcbInverseState on the shared Protocol and StateData. A successful ReqUd2 also runs
 * the reset-reinit-counter state. Response data raised by the ReqUd2 state passes through
 * state_OnDataReceived and RspUdReceived to the OnDataReceived event, stamped with this step's
 * ActionId. The special-function helpers build a one-entry MbusValuesList and send it through the
 * SndUdSd retry loop.
 */
using Taldetec.Api.Common.Communication;
using Taldetec.Api.Common.Communication.Interfaces;
using Taldetec.Api.Core.CommonHandlers;
using Taldetec.Api.Data;
using Taldetec.Api.Exception;
using Taldetec.Api.Logging;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.Interaction;
using Taldetec.Api.Plugins;
using Taldetec.Api.Threading;
using ValuesSpecialFunctions = Taldetec.Api.Mbus.ValuesSpecialFunctions;

using System;

namespace Taldetec.Protocol.Mbus.Interaction
{
    public abstract class DeviceInteractionMbus : DeviceInteractionStep
    {
        #region EventHandling
        /// <summary>
        /// Raised with RspUd data from ReqUd2, unless a subclass overrides RspUdReceived and does
        /// not call the base.
        /// </summary>
        public event OnDataReadyHandler OnDataReceived;
        #endregion

        #region Logging
        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DeviceInteractionMbus));
        #endregion

        /// <summary>
        /// Upper bound on attempts for every retrying helper, so each command is sent one to three
        /// times per call.
        /// </summary>
        private const int MaxSendRepeat = 3;

        /// <summary>
        /// Built once in the constructor and run again after every successful ReqUd2, so that state
        /// object is reused across runs rather than recreated.
        /// </summary>
        private readonly ResetReinitCounterState _resetReinitCounter;

        #region Construction and Destruction
        protected DeviceInteractionMbus(int deviceId_, EAction action_, DeviceSession devSession_,
            MbusStateData stateData_, ProtocolAsyncBase protocol_, IActionNotification actionNotification_)
            : base(deviceId_, action_, devSession_, stateData_, protocol_, actionNotification_)
        {
            _resetReinitCounter = new ResetReinitCounterState(protocol_, stateData_);
        }
        #endregion

        /// <summary>
        /// A new FcbInverseState is built on each call and run synchronously; the retry loops call
        /// this only after a DefDataOk, so failed attempts leave StateData's Fcb untouched.
        /// </summary>
        private void InvertFcb()
        {
            State state = new FcbInverseState(Protocol, StateData);
            RunState(state);
        }

        private void DoResetReinitCounter()
        {
            RunState(_resetReinitCounter);
        }

        protected void InvokeEventOnDataReceived(DataReadyEventArgs evArgs_)
        {
            // Copying the delegate to a local means a handler removed on another thread between
            // the null check and the call cannot cause a NullReferenceException.
            var handlers = OnDataReceived;
            if (handlers != null)
            {
                // A null evArgs_ is still passed to handlers; only the ActionId stamp is skipped.
                if (evArgs_ != null)
                    evArgs_.ActionId = ActionId;

                handlers(this, evArgs_);
            }
        }

        /// <summary>
        /// Hook for subclasses that need to process RspUd data themselves; the default only
        /// forwards it to OnDataReceived.
        /// </summary>
        protected virtual void RspUdReceived(DataReadyEventArgs evArgs_)
        {
            InvokeEventOnDataReceived(evArgs_);
        }

        #region Methods
        #region SndNke
        //in: empty
        //out: Ack, error
        private Condition SendSndNke(int stateDelayInMs_)
        {
            SendSndNkeState state = new SendSndNkeState(Protocol, StateData, stateDelayInMs_);
            RunState(state);
            return state.ExitCondition;
        }

        /// <summary>
        /// Returns DefDataOk on the first success; if all three attempts fail, it returns the
        /// condition of the third attempt, not the first.
        /// </summary>
        protected Condition SndNke(int stateDelayInMs_)
        {
            Condition condition = null;
            // Example: with MaxSendRepeat 3, a failure followed by DefDataOk sends two frames,
            // inverts Fcb once, and returns DefDataOk.
            for (int i = 0; i < MaxSendRepeat; i++)
            {
                condition = SendSndNke(stateDelayInMs_);
                if (condition == MbusCondition.DefDataOk)
                {
                    InvertFcb();
                    break;
                }
            }
            return condition;
        }
        #endregion

        #region SndUd
        // in: AppReset, no data
        // out: Ack, error
        private Condition SendSndUdApr(int stateDelayInMs_)
        {
            SendSndUdState state = new SendSndUdState(Protocol, StateData,
                                                          MbusItemBase.EMbusCommand.CiAppReset, stateDelayInMs_);
            RunState(state);
            return state.ExitCondition;
        }

        /// <summary>
        /// Same retry pattern as SndNke; each attempt builds a fresh SendSndUdState with the
        /// CiAppReset command.
        /// </summary>
        protected Condition SndUdApr(int stateDelayInMs_)
        {
            Condition condition = null;
            for (int i = 0; i < MaxSendRepeat; i++)
            {
                condition = SendSndUdApr(stateDelayInMs_);
                if (condition == MbusCondition.DefDataOk)
                {
                    InvertFcb();
                    break;
                }
            }

            return condition;
        }

        /// <summary>
        /// Adds no extra behaviour: the permanent app reset is the SndUdApr retry loop as is.
        /// </summary>
        protected Condition SndAppResetPerm(int stateDelayInMs_)
        {
            Condition condition = SndUdApr(stateDelayInMs_);
            return condition;
        }
        #endregion

        #region SndUdSd
        // in: mbusData (MbusDataStruct, aber CiSpecialFunctions)
        // out: Ack, error
        private Condition SendSndUdSd(MbusValuesList mbusValues_, int stateDelayInMs_)
        {
            SendSndUdSdState state = new SendSndUdSdState(Protocol, StateData,
                                                          mbusValues_, stateDelayInMs_);
            RunState(state);
            return state.ExitCondition;
        }

        /// <summary>
        /// The caller's mbusValues_ list is passed unchanged to every attempt, so a retry sends the
        /// same values again.
        /// </summary>
        protected Condition SndUdSd(MbusValuesList mbusValues_, int stateDelayInMs_)
        {
            Condition condition = null;
            for (int i = 0; i < MaxSendRepeat; i++)
            {
                condition = SendSndUdSd(mbusValues_, stateDelayInMs_);
                if (condition == MbusCondition.DefDataOk)
                {
                    InvertFcb();
                    break;
                }
            }

            return condition;
        }
        #endregion

        #region SndUdEss
        // in: struct with secondary Address, Fct
        // out: Ack, error
        private Condition SendSndUdEss(MbusEnhSlaveSelectStruct enhSlaveSelectData_, int stateDelayInMs_)
        {
            SendSndUdEssState state = new SendSndUdEssState(Protocol, StateData, enhSlaveSelectData_, stateDelayInMs_);
            RunState(state);
            return state.ExitCondition;
        }

        /// <summary>
        /// Retries the enhanced slave select with the same enhSlaveSelectData_ struct each time, up
        /// to three attempts.
        /// </summary>
        protected Condition SndUdEss(MbusEnhSlaveSelectStruct enhSlaveSelectData_, int stateDelayInMs_)
        {
            Condition condition = null;
            for (int i = 0; i < MaxSendRepeat; i++)
            {
                condition = SendSndUdEss(enhSlaveSelectData_, stateDelayInMs_);
                if (condition == MbusCondition.DefDataOk)
                {
                    InvertFcb();
                    break;
                }
            }

            return condition;
        }
        #endregion

        #region SndUdStruct
        // in: data of a struct
        // out: Ack, error
        private Condition SendSndUdStruct(Object objectData_, MbusItemBase.EMbusCommand command_, int stateDelayInMs_)
        {
            SendSndUdDataStruct state = new SendSndUdDataStruct(Protocol, StateData, objectData_, command_, stateDelayInMs_);
            RunState(state);
            return state.ExitCondition;
        }

        /// <summary>
        /// objectData_ and command_ are handed unchanged to each new SendSndUdDataStruct; the retry
        /// and Fcb rules match the other helpers.
        /// </summary>
        protected Condition SndUdStruct(Object objectData_, MbusItemBase.EMbusCommand command_, int stateDelayInMs_)
        {
            Condition condition = null;
            for (int i = 0; i < MaxSendRepeat; i++)
            {
                condition = SendSndUdStruct(objectData_, command_, stateDelayInMs_);
                if (condition == MbusCondition.DefDataOk)
                {
                    InvertFcb();
                    break;
                }
            }

            return condition;
        }
        #endregion

        #region CmdSndUdAps
        // in: no data
        // out: Ack, error
        private Condition SendSndUdAps(int stateDelayInMs_)
        {
            SendSndUdState state = new SendSndUdState(Protocol, StateData,
                                                      MbusItemBase.EMbusCommand.CiAppSelectDefault, stateDelayInMs_);
            RunState(state);
            return state.ExitCondition;
        }

        /// <summary>
        /// Same as SndUdApr but uses the CiAppSelectDefault command; the state type is shared and
        /// only the command differs.
        /// </summary>
        protected Condition SndUdAps(int stateDelayInMs_)
        {
            Condition condition = null;
            for (int i = 0; i < MaxSendRepeat; i++)
            {
                condition = SendSndUdAps(stateDelayInMs_);
                if (condition == MbusCondition.DefDataOk)
                {
                    InvertFcb();
                    break;
                }
            }

            return condition;
        }
        #endregion

        #region SndReqUd1
        // in: no data
        // out: Ack, error
        private Condition SendReqUd1(int stateDelayInMs_)
        {
            SendReqUd1State state = new SendReqUd1State(Protocol, StateData, stateDelayInMs_);
            RunState(state);

            return state.ExitCondition;
        }

        /// <summary>
        /// Although ReqUd1 gets a response from the device, no data handler is attached here, so
        /// only the exit condition reaches the caller.
        /// </summary>
        protected Condition SndReqUd1(int stateDelayInMs_)
        {
            Condition condition = null;
            for (int i = 0; i < MaxSendRepeat; i++)
            {
                condition = SendReqUd1(stateDelayInMs_);
                if (condition == MbusCondition.DefDataOk)
                {
                    InvertFcb();
                    break;
                }
            }

            return condition;
        }
        #endregion

        #region SetReqUd2
        // in:  ReqUd2
        // out: RspUd, error
        private Condition SendReqUd2(int stateDelayInMs_)
        {
            // A new state is created per attempt and this step subscribes to it before RunState,
            // so data raised during that synchronous run reaches state_OnDataReceived.
            SendReqUd2State state = new SendReqUd2State(Protocol, StateData, stateDelayInMs_);
            state.OnDataReceived += state_OnDataReceived;
            RunState(state);

            return state.ExitCondition;
        }

        /// <summary>
        /// Differs from the other retry loops in two ways: success also runs the
        /// reset-reinit-counter state after the Fcb inversion, and each failed attempt and the
        /// final answer are logged.
        /// </summary>
        protected Condition SndReqUd2(int stateDelayInMs_)
        {
            Condition condition = null;
            for (int i = 0; i < MaxSendRepeat; i++)
            {
                condition = SendReqUd2(stateDelayInMs_);
                if (condition == MbusCondition.DefDataOk)
                {
                    InvertFcb();
                    DoResetReinitCounter();
                    break;
                }
                // Only reached on failure because success breaks out first; i is zero-based, so
                // the first failure logs 0.
                _log.DebugFormat("ReqUd2: {0}. Versuch schlägt fehl", i);
            }
            _log.DebugFormat("ReqUd2: answer={0}", condition);
            return condition;
        }

        /// <summary>
        /// Stamps ActionId before handing over, so an override of RspUdReceived sees it set even if
        /// it never calls InvokeEventOnDataReceived.
        /// </summary>
        void state_OnDataReceived(object sender_, DataReadyEventArgs evArgs_)
        {
            if (evArgs_ != null)
                evArgs_.ActionId = ActionId;

            RspUdReceived(evArgs_);
        }
        #endregion

        #region SetAppRest ResetAppControlTemporary

        /// <summary>
        /// Sends a temporary application selection with EMemoryBlock.None, wrapped like
        /// SndAppSelectTemp, through the SndUdSd retry loop.
        /// </summary>
        protected Condition SndAppResetTemp(int stateDelayInMs_)
        {
            Condition condition = null;

            MbusValuesList mbusValues = new MbusValuesList();
            ValuesSpecialFunctions.MbusValueAppSelectionTemp appSelTemp =
                new ValuesSpecialFunctions.MbusValueAppSelectionTemp(ValuesSpecialFunctions.EMemoryBlock.None);
            ValuesSpecialFunctions.MbusValueSpecialFunctionHolder mbusValue
                = new ValuesSpecialFunctions.MbusValueSpecialFunctionHolder(appSelTemp);
            // The list holds exactly one special-function holder; the second argument is passed as
            // true here and in the other two builders.
            mbusValues.Add(mbusValue, true);
            condition = SndUdSd(mbusValues, stateDelayInMs_);

            return condition;
        }

        /// <summary>
        /// Same construction as SndAppResetTemp, but the caller's memory blocks select what is
        /// chosen temporarily.
        /// </summary>
        protected Condition SndAppSelectTemp(ValuesSpecialFunctions.EMemoryBlock memBlocks_, int stateDelayInMs_)
        {
            Condition condition = null;

            MbusValuesList mbusValues = new MbusValuesList();
            ValuesSpecialFunctions.MbusValueAppSelectionTemp appSelTemp =
                new ValuesSpecialFunctions.MbusValueAppSelectionTemp(memBlocks_);
            ValuesSpecialFunctions.MbusValueSpecialFunctionHolder mbusValue
                = new ValuesSpecialFunctions.MbusValueSpecialFunctionHolder(appSelTemp);
            mbusValues.Add(mbusValue, true);
            condition = SndUdSd(mbusValues, stateDelayInMs_);

            return condition;
        }
        #endregion

        #region SetAppRest ResetAppControlPermanent
        /// <summary>
        /// Uses MbusValueAppSelect in place of MbusValueAppSelectionTemp; otherwise it is built and
        /// sent exactly like SndAppSelectTemp.
        /// </summary>
        protected Condition SndAppSelectPerm(ValuesSpecialFunctions.EMemoryBlock memBlocks_, int stateDelayInMs_)
        {
            Condition condition = null;

            MbusValuesList mbusValues = new MbusValuesList();
            ValuesSpecialFunctions.MbusValueAppSelect appSel =
                new ValuesSpecialFunctions.MbusValueAppSelect(memBlocks_);
            var mbusValue = new ValuesSpecialFunctions.MbusValueSpecialFunctionHolder(appSel);
            mbusValues.Add(mbusValue, true);
            condition = SndUdSd(mbusValues, stateDelayInMs_);

            return condition;
        }
        #endregion

        #endregion

    }
}
