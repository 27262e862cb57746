/*
 * Drives an M-Bus interaction over IrDA by wrapping the low-level sends: REQ_UD2, application
 * select, enhanced slave select, RAM select and RAM write. Each successful send is followed by a
 * break check, and REQ_UD2 also by a DFC wait. Responses arrive through RspUdReceived, which
 * decodes the user data into values and files them in ValuesMapMBus under ids tagged with storage
 * and channel flags. Derived classes read those values with GetValue, and CalcAuthorization turns
 * the stored ident and access number into the username and password that the RAM commands can
 * carry.
 */
using System;

using System.Collections.Generic;

using System.Threading;

using Taldetec.Api.Common.Communication;

using Taldetec.Api.Data;

using Taldetec.Api.Data.Device;

using Taldetec.Api.Logging;

using Taldetec.Api.Mbus;

using Taldetec.Api.Mbus.Interaction;

using Taldetec.Api.Mbus.ValuesIntegerTable11;

using Taldetec.Api.Mbus.ValuesSpecialFunctions;

using Taldetec.Api.Plugins;

using Taldetec.Api.Threading;

using Taldetec.Protocol.Mbus.Exceptions;


using Taldetec.MbusCodec;


namespace Taldetec.Protocol.Mbus.Interaction
{
	public abstract class DeviceIrdaMbusInteraction : DeviceInteractionMbus, IDeviceIrdaWriteRam
	{
		/// <summary>
		/// Channel selector that AddValues uses for values whose own DeviceId is 0. MASTER, E0 and
		/// ALL share the value of Channel0, LOGICAL_1 that of Channel1 and LOGICAL_2 that of
		/// Channel2, so code that switches on the value cannot tell the aliases apart.
		/// </summary>
		public enum EReadChannel
		{
			Channel0 = 0,
			Channel1,
			Channel2,
			Channel3,

			// names the device families use: the master (E0) and the logical devices
			MASTER = Channel0,
			E0 = Channel0,
			E1 = Channel1,
			E2 = Channel2,
			E3 = Channel3,
			LOGICAL_1 = Channel1,
			LOGICAL_2 = Channel2,
			ALL = Channel0,
		};

		private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DeviceIrdaMbusInteraction));

		public const int StateDelayInMs = 10;

		protected const int WriteThreshold = 200;

		/// <summary>
		/// Largest username or password that fits into 16 bits.
		/// </summary>
		protected const int MaxValueDeviceUsernamePassword = 0xFFFF;

		/// <summary>
		/// A username or password of this value or larger makes SND_UD_SelectRAM and
		/// SND_UD_WriteRAM leave out the customer and access code values, so the frame goes out
		/// without credentials; 0xFFFF is still sent.
		/// </summary>
		protected const int IllegalValueDeviceUsernamePassword = 0x10000;

		/// <summary>
		/// DoBreakCheck runs this state after each successful send; CancelAsync calls BreakAsync on
		/// this same instance, so a break request reaches the state that DoBreakCheck runs.
		/// </summary>
		private State _breakAllowedState = new BreakState();

		/// <summary>
		/// Runs after a successful REQ_UD2 and sleeps 500 ms when the last received response set
		/// the DFC flag in the shared state data.
		/// </summary>
		private DfcBitCheckState _dfcCheckAfterReqUd2;

		/// <summary>
		/// Increments the shared reinit counter when run through DoIncrementCounterState.
		/// </summary>
		private ReinitCounterState _incrementCounterState;

		/// <summary>
		/// Every decoded value is appended here, nested entries included, so the list grows across
		/// responses while ValuesMapMBus keeps only the latest value per flagged id.
		/// </summary>
		protected MbusValuesList ValuesList { get; private set; }

		/// <summary>
		/// Set from each frame with data id 2 before its values are decoded.
		/// </summary>
		protected MbusControlFrame LastReceivedTelegram { get; set; }

		protected abstract void InteractionReady();

		protected abstract void IdentificationReady(DeviceDataItemsSet dataItems_);

        public PasswordCalculator PwdCalculator { get; private set; }

        public MbusValuesMap MbusValuesUserData72 { get; set; }

        public MbusValuesMap ValuesMapMBus { get; private set; }

	    /// <summary>
	    /// Only AddValues reads this, and only for values whose DeviceId is 0; it starts at
	    /// Channel0, which adds no channel flag.
	    /// </summary>
	    protected EReadChannel ReadChannel { private get; set; }

		/// <summary>
		/// The helper states get the same protocol and state data as the base interaction, so they
		/// read the flags and counters that receiving sets.
		/// </summary>
		protected DeviceIrdaMbusInteraction(int deviceId_, EAction actionId_, DeviceSession devSession_,
			MbusStateData stateData_, ProtocolAsyncBase protocol_, IActionNotification actionNotification_)
			: base(deviceId_, actionId_, devSession_, stateData_, protocol_, actionNotification_)
		{
			ValuesMapMBus = new MbusValuesMap();
            ValuesList = new MbusValuesList();
            MbusValuesUserData72 = null;
			ReadChannel = EReadChannel.Channel0;
			_dfcCheckAfterReqUd2 = new DfcBitCheckState(protocol_, stateData_);
		    _incrementCounterState = new ReinitCounterState(protocol_, stateData_);
			PwdCalculator = new PasswordCalculator();
		}

		/// <summary>
		/// Replaces the map with a copy of the given one; a null or empty argument leaves it empty.
		/// For a repeated key the first value is kept and each later one is only logged.
		/// </summary>
		public void SetValuesMap(MbusValuesMap mbusValues_)
		{
			ValuesMapMBus.Clear();

			if (mbusValues_ == null || mbusValues_.Count <= 0)
			{
				return;
			}
			  // Copy incoming map into local map, avoiding for duplicated id or id + storage combination
			foreach (KeyValuePair<MbusConst.EOBJECT_ID, MbusValue> item in mbusValues_)
			{
			    if (!ValuesMapMBus.ContainsKey(item.Key))
			    {
			        ValuesMapMBus.Add(item.Key, item.Value);
			    }
			    else
			    {
			       _log.WarnFormat("MbusValuesMap contains duplicated key: {0}", item.Key);
			    }
			}
		}

        public override void CancelAsync()
        {
            base.CancelAsync();
            _breakAllowedState.BreakAsync();
        }

		/// <summary>
		/// Throws BreakException when the break state exits on DefExitOnBreak, which unwinds the
		/// caller out of the current send sequence.
		/// </summary>
		protected void DoBreakCheck()
		{
			DeviceInteractionStep.RunState(_breakAllowedState);
			if (_breakAllowedState.ExitCondition == Condition.DefExitOnBreak)
			{
				throw new BreakException();
			}
		}

		/// <summary>
		/// Maps a response condition to an exit code, and DefDataOk also calls InteractionReady
		/// before setting Ok. Any other condition leaves exitcode_ as the caller passed it in,
		/// which is why it is a ref parameter.
		/// </summary>
		protected void DoAnswerCheck(Condition answer_, 
			ref DefaultExitCondition.EExitCode exitcode_)
		{
			if (answer_ == MbusCondition.DefDataOk)
			{
				InteractionReady();
				exitcode_ = DefaultExitCondition.EExitCode.Ok;
			}

			else if (answer_ == MbusCondition.DefNoData)
			{
				exitcode_ = DefaultExitCondition.EExitCode.Failed;
			}

			else if (answer_ == MbusCondition.DefDataNotOk)
			{
				exitcode_ = DefaultExitCondition.EExitCode.ErrorInData;
			}
		}

        private static void DoDfcCheck(DfcBitCheckState state_)
        {
            DeviceInteractionStep.RunState(state_);
        }

		private void DoIncrementCounterState()
		{
			DeviceInteractionStep.RunState(_incrementCounterState);
		}

		protected MbusValue GetValue(MbusConst.EOBJECT_ID id_)
		{
			MbusValue value = null;
			if (ValuesMapMBus.ContainsKey(id_))
			{
				value = ValuesMapMBus[id_];
			}

			return value;
		}

		/// <summary>
		/// Files each value under its id with extra flag bits: Storage when the storage number is
		/// not 0, plus channel bits taken from the value's DeviceId or, when that is 0, from
		/// ReadChannel. Data containers other than FabricationNo are walked recursively, so their
		/// entries are filed as well.
		/// </summary>
		private void AddValues(IEnumerable<MbusValue> values_)
		{
			if (values_ == null)
			{
				return;
			}

			foreach (MbusValue item in values_)
			{
			    MbusConst.EOBJECT_ID objectId = item.Id;
				
				if (item.StorageNumber != 0)
				{ objectId |= MbusConst.EOBJECT_ID.Storage; }

				// DeviceId is 
				// 0 
				// 1 - channel 1
				// 2 - channel 2
				// 3 - both channels
				if (item.DeviceId > 0)
				{
					// DeviceId is treated as a bit mask: DeviceId 3 sets both DeviceChannel1 and
					// DeviceChannel2, while DeviceId 2 sets only DeviceChannel2.
					if ((item.DeviceId & 1) > 0)
					{ objectId |= MbusConst.EOBJECT_ID.DeviceChannel1; }

					if ((item.DeviceId & 2) > 0)
					{ objectId |= MbusConst.EOBJECT_ID.DeviceChannel2; }
				}
				else
				{
					// Channel3 sets both channel bits, like a DeviceId of 3; a value outside
					// Channel0 to Channel3 throws.
					switch (ReadChannel)
					{
						case EReadChannel.Channel0:
							break;
						case EReadChannel.Channel1:
							objectId |= MbusConst.EOBJECT_ID.DeviceChannel1;
							break;
						case EReadChannel.Channel2:
							objectId |= MbusConst.EOBJECT_ID.DeviceChannel2;
							break;
						case EReadChannel.Channel3:
							objectId |= MbusConst.EOBJECT_ID.DeviceChannel1;
							objectId |= MbusConst.EOBJECT_ID.DeviceChannel2;
							break;
						default:
							throw new ArgumentOutOfRangeException();
					}
				}

				// The indexer overwrites, so a later value with the same flagged id replaces an
				// earlier one from the same or an earlier response.
				ValuesMapMBus[objectId] = item;
				ValuesList.Add(item, true);

				// Read sub entries
				if (item.IsDataContainer && !(item.Id == MbusConst.EOBJECT_ID.FabricationNo))
				{
					// recursive (on valid list)
					AddValues(item.GetList());
				}
			}
		}

		/// <summary>
		/// Only frames with data id 2 are decoded into values; the data received event is raised
		/// for every frame, decoded or not.
		/// </summary>
		protected override void RspUdReceived(DataReadyEventArgs arg_)
		{
		    if (arg_.DataId == 2 && arg_.Data != null)
			{
				var dataitem = arg_.Data as MbusControlFrame;
				if (dataitem != null)
				{
					LastReceivedTelegram = dataitem;
					if (LastReceivedTelegram.Telegram != null && LastReceivedTelegram.Telegram.UserData != null)
					{
						var list = new MbusValuesList();
						// Add Values to MbusValueList
						LastReceivedTelegram.Telegram.UserData.AddToValues(list);
						AddValues(list.Items);
					}
				}
			}

			InvokeEventOnDataReceived(arg_);
		}

		/// <summary>
		/// Sends REQ_UD2 and, on DefDataOk, yields the thread, runs the break check (which may
		/// throw BreakException) and then the DFC wait. Any other answer is returned without either
		/// check.
		/// </summary>
		protected Condition REQ_UD2_Main(int stateDelayInMs_)
		{
			Condition answer = MbusCondition.DefDataOk;

			answer = SndReqUd2(stateDelayInMs_);

			if (answer == MbusCondition.DefDataOk)
			{
				Thread.Sleep(0);
				DoBreakCheck();
				DoDfcCheck(_dfcCheckAfterReqUd2);
			}
			return answer;
		}

		protected Condition SND_UD_SD_AppSelectTemp(EMemoryBlock memBlocks_, int stateDelayInMs_)
		{
			Condition answer = SndAppSelectTemp(memBlocks_, stateDelayInMs_);

			if (answer == MbusCondition.DefDataOk)
			{
				Thread.Sleep(0);
				DoBreakCheck();
			}
			return answer;
		}

		protected Condition SND_UD_SD_AppSelect(EMemoryBlock memBlocks_, int stateDelayInMs_)
		{
			Condition answer = MbusCondition.DefDataOk;

			answer = SndAppSelectPerm(memBlocks_, stateDelayInMs_);

			if (answer == MbusCondition.DefDataOk)
			{
				Thread.Sleep(0);
				DoBreakCheck();
			}
			return answer;
		}

		protected Condition SND_UD_ESS(MbusEnhSlaveSelectStruct enhSlaveSelectData_, EMemoryBlock memBlocks_,
			int stateDelayInMs_)
		{
			Condition answer = MbusCondition.DefDataOk;

			// The memory block enum value is cast to a byte and stored as the selection before the
			// frame is sent.
			enhSlaveSelectData_.selection = (byte) memBlocks_;
			answer = SndUdEss(enhSlaveSelectData_, stateDelayInMs_);

			if (answer == MbusCondition.DefDataOk)
			{
				Thread.Sleep(0);
				DoBreakCheck();
			}
			return answer;
		}

		protected Condition SND_UD_SelectRAM(UInt16 startAddress_, byte length_,
			int deviceUsername_, int devicePassword_, int stateDelayInMs_)
		{
			// A zero length sends nothing and reports DefDataOk, so the caller sees success
			// without any traffic.
			if (length_ <= 0)
				return MbusCondition.DefDataOk;

			Condition answer = MbusCondition.DefDataOk;
			// Lengths above 247 are logged and cut to 247; a request for 255 cells, for example,
			// selects 247.
			if (length_ > 247)
			{
				_log.WarnFormat("RAMSelect Length is={0}, max={1}", length_, 247);
				length_ = 247;
			}

			var valuesList = new MbusValuesList();
			var value = new MbusValueSelectRAMCells(0, startAddress_, length_);
			var userData = new MbusValueSpecialFunctionHolder(value);

			// Credentials are added ahead of the special function value, and only when both
			// username and password are below 0x10000.
			if (deviceUsername_ < IllegalValueDeviceUsernamePassword && devicePassword_ < IllegalValueDeviceUsernamePassword)
			{
				var device = new MbusValueCustomer(deviceUsername_);
				var password = new MbusValueAccessCodeOperator(devicePassword_);
				valuesList.Add(device, true);
				valuesList.Add(password, true);
			}

			valuesList.Add(userData, true);
			answer = SndUdSd(valuesList, stateDelayInMs_);

			if (answer == MbusCondition.DefDataOk)
			{
				Thread.Sleep(0);
				DoBreakCheck();
			}
			return answer;
		}

		/// <summary>
		/// Same frame layout as SND_UD_SelectRAM, but the frame carries the memory block contents,
		/// and the length is not checked.
		/// </summary>
		public Condition SND_UD_WriteRAM(MemoryBlock memBlock_, int deviceUsername_, int devicePassword_, int stateDelayInMs_)
		{
			Condition answer = MbusCondition.DefDataOk;
			var valuesList = new MbusValuesList();
			var value = new MbusValueRAMDataRW(memBlock_);
			var userData = new MbusValueSpecialFunctionHolder(value);
			
			if (deviceUsername_ < IllegalValueDeviceUsernamePassword && devicePassword_ < IllegalValueDeviceUsernamePassword)
			{
				var device = new MbusValueCustomer(deviceUsername_);
				var password = new MbusValueAccessCodeOperator(devicePassword_);
				valuesList.Add(device, true);
				valuesList.Add(password, true);
			}

			valuesList.Add(userData, true);
			answer = SndUdSd(valuesList, stateDelayInMs_);

			if (answer == MbusCondition.DefDataOk)
			{
				Thread.Sleep(0);
				DoBreakCheck();
			}
			return answer;
		}

		protected Condition SND_UD_SD(MbusValuesList values_, int stateDelayInMs_)
		{
			Condition answer = SndUdSd(values_, stateDelayInMs_);

			if (answer == MbusCondition.DefDataOk)
			{
				Thread.Sleep(0);
				DoBreakCheck();
			}
			return answer;
		}

        /// <summary>
        /// Reads the access number from the stored UserData72AccessNumber value, or returns -1 when
        /// it is missing or invalid; PasswordCalculator then receives -1.
        /// </summary>
        private int GetAccessNumber()
        {
            var accessno = -1;
            var value = GetValue(MbusConst.EOBJECT_ID.UserData72AccessNumber); // response
            if (value != null && value.Valid)
            {
                accessno = (int)value.DataValue;
            }
            else
            {
                // not a fatal error, no value will be equal to invalid access code
                _log.Warn("Can't get MbusValue for UserData72AccessNumber!");
            }

            return accessno;
        }

        /// <summary>
        /// Same pattern for UserData72Ident: returns -1 while no valid value has been stored.
        /// </summary>
        private int GetSerialnumber()
        {
            var serialNumber = -1;
            var value = GetValue(MbusConst.EOBJECT_ID.UserData72Ident); // response
            if (value != null && value.Valid)
            {
                serialNumber = (int)value.DataValue;
            }
            else
            {
                _log.Warn("Can't get MbusValue for UserData72Ident!");
            }

            return serialNumber;
        }

        /// <summary>
        /// Both numbers come from ValuesMapMBus, so a response must first be stored through
        /// RspUdReceived or SetValuesMap; otherwise the password is computed from -1 values.
        /// </summary>
        protected void CalcAuthorization(out int deviceUsername_, out int devicePassword_)
        {
            CalcAuthorization(0, out deviceUsername_, out devicePassword_);
        }
      
        /// <summary>
        /// A serialNumber_ of 0 means the serial number is looked up from UserData72Ident, and any
        /// other value is used as given. The access number is always taken from the stored
        /// response.
        /// </summary>
        protected void CalcAuthorization(int serialNumber_, out int deviceUsername_, out int devicePassword_)
        {
            deviceUsername_ = PwdCalculator.CalculateDeviceUserName();

            if (serialNumber_ == 0)
            {
                serialNumber_ = GetSerialnumber();
            }

			int accessNo = GetAccessNumber();
			devicePassword_ = PwdCalculator.CalculateDevicePassword(serialNumber_, accessNo);
        }
	}
}
