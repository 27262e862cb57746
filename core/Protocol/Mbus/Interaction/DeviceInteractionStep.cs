/*
 * Base for device interaction steps that hold the device id, session, shared MbusStateData and
 * protocol for one action. It forwards data and completion notices to the action notification,
 * stamped with the action id. It opens and closes the protocol's communication and runs a state
 * through its enter, do and exit phases. State objects in derived steps are built on Protocol and
 * StateData and run with RunState.
 */
using Taldetec.Api.Common.Communication;
using Taldetec.Api.Common.Communication.Interfaces;
using Taldetec.Api.Data;
using Taldetec.Api.Exception;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.Interaction;
using Taldetec.Api.Plugins;
using Taldetec.Api.Threading;


namespace Taldetec.Protocol.Mbus.Interaction
{
    public abstract class DeviceInteractionStep : ExecAsync
    {
        /// <summary>
        /// Shared with every state a derived step creates, so address and Fcb changes made by one
        /// state are seen by the next.
        /// </summary>
        protected MbusStateData StateData { get; private set; }

        protected int DeviceId { get; private set; }

        protected ProtocolAsyncBase Protocol { get; private set; }

        public DeviceSession DevSession { get; private set; }

        protected DeviceInteractionStep(int deviceId_, EAction actionId_, DeviceSession devSession_,
            MbusStateData stateData_, ProtocolAsyncBase protocol_, IActionNotification actionNotification_)
            : base(actionId_, actionNotification_)
        {
            DeviceId = deviceId_;
            DevSession = devSession_;
            StateData = stateData_;
            Protocol = protocol_;
        }

        protected void InvokeOnDataReceived(DataReadyEventArgs evArgs_)
        {
            // With no ActionNotification set, the event is dropped silently and evArgs_ is not
            // stamped.
            if (ActionNotification != null)
            {
                if (evArgs_ != null)
                    evArgs_.ActionId = ActionId;

                ActionNotification.DataReady(this, evArgs_);
            }
        }

        protected void InvokeOnFinished(ExecCompletedEventArgs evArgs_)
        {
            if (ActionNotification != null)
            {
                if (evArgs_ != null)
                    evArgs_.ActionId = ActionId;

                ActionNotification.Finished(this, evArgs_);
            }
        }

        protected void OpenConnection()
        {
            // Set before Open so that, if Open throws, ExitCode already shows ConnectError; it
            // stays ConnectError until later code sets another value.
            ExitCode = DefaultExitCondition.EExitCode.ConnectError;

            if ((Protocol != null) && (Protocol.Communication != null))
            {
                Protocol.Communication.Open();
            }
            else
            {
                throw new TaldetecCommunicationNotSetException();
            }
        }

        protected void CloseConnection()
        {
            if ((Protocol != null) && (Protocol.Communication != null))
            {
                Protocol.Communication.Close();
            }
            else
            {
                throw new TaldetecCommunicationNotSetException();
            }
        }

        /// <summary>
        /// Runs the three phases in order on the calling thread with null arguments; callers read
        /// ExitCondition only after this returns.
        /// </summary>
        protected static void RunState(State state_)
        {
            state_.OnEnterState(null);
            state_.OnDoState(null);
            state_.OnExitState(null);
        }

        /// <summary>
        /// Does nothing when StateData is null, unlike the connection methods, which throw.
        /// </summary>
        public void SetAddrBroadcast()
        {
            if (StateData != null)
            {
                StateData.SetAddrBroadcast();
            }
        }

        public void SetAddrSecondarySelect()
        {
            if (StateData != null)
            {
                StateData.SetAddrSecondarySelect();
            }
        }
    }
}
