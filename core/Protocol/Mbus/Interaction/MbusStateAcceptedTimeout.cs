/*
 * Waits for one slave answer after a send. OnDoState blocks on protocol.Receive, stores the
 * command and response in the shared state data, copies the ACD, DFC and user data, and sets
 * ExitCondition to DefDataOk for ACK or RSP_UD and to DefDataNotOk otherwise. A timeout is always
 * accepted and also ends in DefDataNotOk, with the stored response cleared. Subscribers get the
 * raw received item through OnDataReceived and the resulting condition id through
 * OnAnswerReceived.
 */
using System;

using System.Diagnostics;

using System.Threading;

using Taldetec.Api.Common.Communication;

using Taldetec.Api.Core;

using Taldetec.Api.Core.CommonHandlers;

using Taldetec.Api.Data;

using Taldetec.Api.Extensions;

using Taldetec.Api.Mbus;

using Taldetec.Api.Mbus.Interaction;

using Taldetec.Api.Threading;

using Taldetec.Api.Tools;

namespace Taldetec.Protocol.Mbus.Interaction
{
    /// <summary>
    /// A state waiting until a specific amount of time to receive a
    /// specific data element.
    /// Note: - This class can be extended in order to check if all required
    /// data is available if more than one data element is required.
    /// </summary>
    public class MbusStateAcceptedTimeout : MbusState
    {
        /// <summary>
        /// Receive timeout of 2500 ms, which GetTimeout returns whether or not a debugger is
        /// attached.
        /// </summary>
        private const int DEF_TIMEOUT = 2500;

        private const int DEF_TIMEOUT_FOR_DEBUGGER = 2500;
        protected const int DEF_WAIT_ONEXIT_IN_MS = 100;

        private MbusRWItemBase _receivedData;

        public event OnDataReadyHandler OnDataReceived;
        public event EventHandler<EnumEventArgs> OnAnswerReceived;

        /// <summary>
        /// Set from the constructor argument, where a negative argument gives the 100 ms default:
        /// -1 yields 100, while 0 stays 0.
        /// </summary>
        public int WaitTimeOnExit { get; protected set; }

        /// <summary>
        /// -1 marks that no command has been received; it is reset before every receive.
        /// </summary>
        protected MbusItemBase.EMbusCommand ReceivedMbusCommand { get; private set; }

        protected MbusStateAcceptedTimeout(EMubsState id_, ProtocolAsyncBase protocol_, MbusStateData stateData_, int stateDelayInMs_)
			: base(id_, protocol_, stateData_)
		{
            if (stateDelayInMs_ >= 0)
            {
                WaitTimeOnExit = stateDelayInMs_;
            }
            else
            {
                WaitTimeOnExit = DEF_WAIT_ONEXIT_IN_MS;
            }
			ReceivedMbusCommand = (MbusItemBase.EMbusCommand) (-1);
			UseDeviceAddress = false;
		}

        private void InvokeOnDataReceived(DataReadyEventArgs evArgs_)
        {
            var onIdDataReceived = OnDataReceived;
            if (onIdDataReceived != null)
            {
                onIdDataReceived(this, evArgs_);
            }
        }

        protected void InvokeOnAnswerReceived(EnumEventArgs evArgs_)
        {
            var handler = OnAnswerReceived;
            if (handler != null) handler(this, evArgs_);
        }

		/// <summary>
		/// The received command must be a defined EMbusCommand value, or NotSupportedException is
		/// thrown. Command and response are stored even when the user state is not slave-master
		/// data, and in that case ACD, DFC and user data are cleared.
		/// </summary>
		protected void ReceiveData(bool useDeviceAddress_)
		{
			Enum command;
			object userState;

			ReceivedMbusCommand = (MbusItemBase.EMbusCommand) (-1);

			// NOTE: protocol is a AsyncProtocol, this call will release GUI and UI thread
			_receivedData = (MbusRWItemBase)protocol.Receive(out command, out userState);
			bool existingCommand = EnumExtensions.DoesEnumValueExist(command, typeof (MbusItemBase.EMbusCommand));

			if (existingCommand)
			{
				ReceivedMbusCommand = (MbusItemBase.EMbusCommand) command;

				var mbusData = userState as MbusDataSlaveMaster;

				// Save response 
				stateData.LastSlaveCommand = ReceivedMbusCommand;
				stateData.LastSlaveResponse = _receivedData;

				// set address
				if (mbusData != null)
				{
					// OnDoState passes UseDeviceAddress, which the constructor sets to false and
					// only this class can change, so in this class the stored address stays as it
					// was.
					if (useDeviceAddress_)
					{ stateData.Address = mbusData.Address; }

					stateData.Acd = mbusData.Acd;
					stateData.Dfc = mbusData.Dfc;
					stateData.UserData = mbusData.UserData;
				}
				else
				{
					// Not a correct answer
					stateData.Acd = false;
					stateData.Dfc = false;
					stateData.UserData = null;
				}
				
				DataReadyEventArgs args = new ObjectDataReadyEventArgs(_receivedData);
				InvokeOnDataReceived(args);
			}
			else
			{
				// should never happen because only items are allowed as return type from protocol.Receive
				throw new NotSupportedException("Incompatible protocol command");
			}
		}

		/// <summary>
		/// A timeout condition is accepted whatever the base returns, so the state can always leave
		/// through OnTimeOut.
		/// </summary>
		public override EtestConditionResult TestCondition(Condition condition_)
		{
			if (condition_ == null)
			{ throw new ArgumentNullException("condition_"); }

			EtestConditionResult result = base.TestCondition(condition_);

			if (condition_.Id.Equals(Condition.EConditionType.OnTimeOut))
			{
				// Accept Timeout, it is allways the last one
				result = EtestConditionResult.Accept;
			}

			return result;
		}

		public override void OnTimeOut()
		{
			base.OnTimeOut();

			// No command received
			stateData.LastSlaveCommand = (MbusItemBase.EMbusCommand) (-1);
			stateData.LastSlaveResponse = null;

			ExitCondition = MbusCondition.DefDataNotOk;
		}

		public override int GetTimeout()
		{
			int timeout = DEF_TIMEOUT;
		    if (Debugger.IsAttached)
		    {
		        timeout = DEF_TIMEOUT_FOR_DEBUGGER;
		    }
		    return timeout;
		}

		protected void TraceSend(String text_, MbusDataMasterSlaveBase data_)
		{
		}

		protected void TraceException(System.Exception ex_)
		{
			ComTrace.WriteFormat("MBS:exception happend {0}", ex_);
		}

		protected void TraceReceive()
		{
		}

        protected bool UseDeviceAddress { get; private set; }

        /// <summary>
        /// Every path through the loop body returns or rethrows, so each call attempts one receive.
        /// A cancel requested before the receive returns without setting ExitCondition, and one
        /// requested during the receive leaves ExitCondition null.
        /// </summary>
        public override void OnDoState(Condition condition_)
        {
            ClearCancellationState();

            while (true)
            {
                Thread.Sleep(0);

                if (CancellationPending)
                {
                    return;
                }

                Condition answer = null;

                // No command received
                stateData.LastSlaveCommand = (MbusItemBase.EMbusCommand)(-1);
                stateData.LastSlaveResponse = null;

                try
                {
                    ReceiveData(UseDeviceAddress);

                    switch (ReceivedMbusCommand)
                    {
                        case MbusItemBase.EMbusCommand.eCMD_ACK:
                        case MbusItemBase.EMbusCommand.eCMD_RSP_UD:
                            {
                                answer = MbusCondition.DefDataOk;
                                break;
                            }
                        default:
                            {
                                answer = MbusCondition.DefDataNotOk;
                                break;
                            }
                    }

                    ExitCondition = CancellationPending ? null : answer;

                    return;
                }
                catch (System.Exception ex_)
                {
                    TraceException(ex_);

                    answer = MbusCondition.DefDataNotOk;

                    // The exception is rethrown after tracing, and answer is set first so the
                    // finally block still reports DefDataNotOk to OnAnswerReceived.
                    throw;
                }
                finally
                {
                    TraceReceive();

                    if (answer != null)
                    {
                        EnumEventArgs eventargs = new EnumEventArgs(answer.Id);
                        InvokeOnAnswerReceived(eventargs);
                    }
                }
            }
        }
    }
}
