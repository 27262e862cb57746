using System;
using System.Collections.Generic;
using System.Threading;
using Taldetec.Api.Common.Communication;
using Taldetec.Api.Core;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.Interaction;
using Taldetec.Api.Mbus.ValuesSpecialFunctions;
using Taldetec.Api.Plugins;
using Taldetec.Api.Threading;
using Taldetec.Plugins.Device.Actions.CheckDataCompatibility;
using Taldetec.Plugins.Device.Actions.CheckDataCompatibility.Checkers;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Helpers;
using Taldetec.Plugins.Device.Memory;
using Taldetec.Plugins.Device.Read;
using Taldetec.Plugins.Device.Write;
using Taldetec.Protocol.Mbus.Interaction;

namespace Taldetec.Plugins.Device
{
    /// <summary>
    /// Base of the M-Bus interactions of the device families. On top of the IrDA M-Bus telegrams
    /// it keeps the device memory image: RAM blocks the device answers with are taken into
    /// DevMemory (UpdateDeviceMemory), the whole RAM is read block by block along the memory
    /// allocation of the device (SelectAllRam) and modified blocks are written back (WriteRam).
    /// The family gives the AlbatrosId type, the media it selects and the device configuration.
    /// </summary>
    public abstract class DeviceInteractionBase : DeviceIrdaMbusInteraction, IReadRam, IWriteRam, IWriteMBus
    {
        #region enums

        /// <summary>
        /// Error codes the interactions report through ActionError; the GUI shows a text per name.
        /// </summary>
        public enum Errors
        {
            None = 0,
            ActionFailed,
            ActionNotStarted,
            ArgumentsException,
            CannotFindDeviceIdentification,
            CommandNotSent,
            CommPortBlocked,
            CommunicationBlocked,
            CommunicationPortBusy,
            CommunicationsError,
            CorruptedIdentificationData,
            DevNotResponding,
            DevVersionNotSupported,
            DeviceDiffers,
            DeviceErrorDateTime,
            DeviceFamilyCodeIsNotMathing,
            DeviceIdentificationError,
            DeviceNoResponding,
            DeviceNotResponding,
            DeviceNotSupported,
            ErrAlbatrosIdNotSet,
            ErrCommunicationBlocked,
            ErrCorruptedDateTimeOnDevice,
            ErrDeviceBusy,
            ErrDeviceNotSupported,
            ErrIdentData,
            ErrNoAnswer,
            ErrSerialNumber,
            ErrSetDeviceNameAndPassword,
            ErrWriteData,
            ErrorWriteData,
            IncompatibleDevice,
            InternalDataFault,
            InvalidPasswordFormat,
            NoAnswerCommunicateWithDevice,
            NoAnswerFromDevice,
            NoDeviceAnswer,
            NoIdentificationDataFound,
            NoOutputParameters,
            NotSupportedDevice,
            NullConfiguration,
            OutOfRangeDevice,
            TaldetecException,
            UnhandledException,
            WriteError,
        }

        /// <summary>
        /// Steps of the telegram sequences that start a read (DoSendInitTelegrams) or a write
        /// (DoInitializeWrite).
        /// </summary>
        [Flags]
        public enum EInitFlags
        {
            None = 0x0000,
            /// <summary>
            /// The identified device must be one this family allows (IsAllowedDevice).
            /// </summary>
            WithCondition = 0x0001,
            /// <summary>
            /// The identified device must fit the algorithm of this family (also IsAllowedDevice).
            /// </summary>
            CheckAlgorithm = 0x0002,
            /// <summary>
            /// The user data 72 answer is kept as MbusValuesUserData72.
            /// </summary>
            UserData72 = 0x0004,
            /// <summary>
            /// All memory blocks are read, the ROM blocks (electronic nameplate) too.
            /// </summary>
            ElectronicNameplate = 0x0008,
            /// <summary>
            /// The application is reset only for the next answer (SND_UD application reset temp).
            /// </summary>
            Application2 = 0x0010,
            /// <summary>
            /// The standard answer with the overall counters is read (REQ_UD2).
            /// </summary>
            OverallCounters = 0x0020,
            /// <summary>
            /// The standard answer is read and its version must be supported by this family.
            /// </summary>
            CheckVersion = 0x0040,
            /// <summary>
            /// A passed version check ends the sequence.
            /// </summary>
            CheckVersionOkIsABreak = 0x0080,
        }

        #endregion

        #region fields

        /// <summary>
        /// State delay of the first telegrams after the link reset.
        /// </summary>
        protected const int FirstSelectionAllStateDelayInMs = 50;

        /// <summary>
        /// Wildcards of a secondary address (EN 13757-3): every digit, manufacturer, version and
        /// medium may match.
        /// </summary>
        private const uint CIdentWildcard = 0xFFFFFFFF;
        private const ushort CManufacturerWildcard = 0xFFFF;
        private const byte CByteWildcard = 0xFF;

        private AlbatrosId _deviceAlbatrosId;

        #endregion

        #region properties

        /// <summary>
        /// Memory image of the device; set by InitInstance.
        /// </summary>
        public DeviceMemory DevMemory { get; private set; }

        public TransferredBytesCounter TransferredBytesCounter { get; private set; }

        /// <summary>
        /// When set, CheckDateTimeOfDevice compares the device date with the computer date.
        /// </summary>
        public bool DoCheckDeviceDate { get; set; }

        /// <summary>
        /// AlbatrosId of the device in hand; until this interaction sets or identifies one, that of
        /// its session's device (a write checks the family before it connects).
        /// </summary>
        protected AlbatrosId DevAlbatrosId
        {
            get { return _deviceAlbatrosId ?? DevSession.SessionAlbatrosId; }
        }

        #endregion

        #region methods

        protected DeviceInteractionBase(int deviceId_, EAction actionId_, DeviceSession devSession_,
            MbusStateData stateData_, ProtocolAsyncBase protocol_, IActionNotification actionNotification_)
            : base(deviceId_, actionId_, devSession_, stateData_, protocol_, actionNotification_)
        {
            TransferredBytesCounter = new TransferredBytesCounterMbus();
        }

        /// <summary>
        /// Gives the interaction its memory image and the credentials the device name and password
        /// are calculated from.
        /// </summary>
        protected void InitInstance(DeviceMemory devMemory_, string userName_, string userPassword_)
        {
            DevMemory = devMemory_;
            PwdCalculator.UserName = userName_;
            PwdCalculator.UserPassword = userPassword_;
        }

        /// <summary>
        /// The AlbatrosId type of the family for the given number; the plain AlbatrosId here.
        /// </summary>
        protected virtual AlbatrosId GetAlbatrosId(ulong albatrosIdNum_)
        {
            return new AlbatrosId(albatrosIdNum_);
        }

        /// <summary>
        /// False when the family does not select devices of this medium (0xFF: any medium); any
        /// medium here.
        /// </summary>
        protected virtual bool CheckMediumForSecondarySelection(byte medium_)
        {
            return true;
        }

        /// <summary>
        /// The device configuration of the family, read from the memory image and the values;
        /// none here, so the memory image keeps the allocation of the AlbatrosId.
        /// </summary>
        protected virtual DeviceConfigurationBase CreateNewDeviceConfiguration(DeviceMemory devMem_, MbusValuesMap valuesMapMBus_)
        {
            return null;
        }

        /// <summary>
        /// Credentials sent with the RAM write telegrams; by default the ones calculated from the
        /// device name, password, serial and access number.
        /// </summary>
        protected virtual void GetCredentialsForWriteRam(out int deviceUsername_, out int devicePassword_)
        {
            CalcAuthorization(out deviceUsername_, out devicePassword_);
        }

        /// <summary>
        /// AlbatrosId number from the user data 72 answer (0 when there is none).
        /// </summary>
        public ulong GetAlbatrosIdNum()
        {
            return ValuesMapMBus.GetAlbatrosIdNum();
        }

        /// <summary>
        /// Takes the device's AlbatrosId and gives the memory image the allocation of that device,
        /// so its blocks can be read and its values named.
        /// </summary>
        protected virtual void SetDeviceAlbatrosId(AlbatrosId albatrosId_)
        {
            _deviceAlbatrosId = albatrosId_;
            if (DevMemory != null && albatrosId_ != null && albatrosId_.IsSupported)
            {
                DevMemory.MemoryAllocation = DevMemory.CreateMemoryAllocation(albatrosId_);
            }
        }

        /// <summary>
        /// True when the identified device (the AlbatrosId set, else the one of the answer) is
        /// supported by this family and by its memory image.
        /// </summary>
        protected bool IsAllowedDevice()
        {
            AlbatrosId albatrosId = _deviceAlbatrosId ?? GetAlbatrosId(GetAlbatrosIdNum());
            if (albatrosId == null || !albatrosId.IsSupported)
            {
                return false;
            }

            return (DevMemory == null) || DevMemory.IsSupportedDevice(albatrosId);
        }

        /// <summary>
        /// Takes the RAM blocks of the answers received into the memory image and gives it the
        /// allocation of the configuration found in it.
        /// </summary>
        protected void UpdateDeviceMemory()
        {
            if (DevMemory == null)
            {
                return;
            }

            foreach (MbusValue value in ValuesList.Items)
            {
                var ramData = value as MbusValueRAMDataRW;
                if (ramData != null && ramData.RawData != null)
                {
                    DevMemory.Add(new MemoryBlock(ramData.StartAddress, ramData.Length, ramData.RawData));
                }
            }

            DeviceConfigurationBase config = CreateNewDeviceConfiguration(DevMemory, ValuesMapMBus);
            MemoryAllocation memAlloc = DevMemory.CreateMemoryAllocation(config);
            if (memAlloc != null)
            {
                DevMemory.MemoryAllocation = memAlloc;
            }
        }

        /// <summary>
        /// Selects the device of the user data 72 answer by its secondary address.
        /// </summary>
        protected Condition SecondarySelection(int stateDelayInMs_)
        {
            int manufacturerId = -1;
            string manufacturer = ValuesMapMBus.GetManufacturerId();
            if (!string.IsNullOrEmpty(manufacturer))
            {
                manufacturerId = manufacturer.ToManufacturerId();
            }

            return SelectSecondary(ValuesMapMBus.GetIdentificationNumber(), manufacturerId,
                (byte)ValuesMapMBus.GetVersion(), (byte)ValuesMapMBus.GetDeviceType(), false, stateDelayInMs_);
        }

        /// <summary>
        /// Selects one logical device (channel) of the device: the identification of the device
        /// with the manufacturer and medium of the channel. With readData_ its answer is read
        /// (values marked with ReadChannel).
        /// </summary>
        protected Condition SecondarySelection(DataItemsChannel channel_, bool readData_, int stateDelayInMs_)
        {
            if (channel_ == null)
            {
                return SecondarySelection(stateDelayInMs_);
            }

            int manufacturerId = channel_.ManufactureId;
            if (manufacturerId < 0)
            {
                string manufacturer = ValuesMapMBus.GetManufacturerId();
                manufacturerId = string.IsNullOrEmpty(manufacturer) ? -1 : manufacturer.ToManufacturerId();
            }

            return SelectSecondary(ValuesMapMBus.GetIdentificationNumber(), manufacturerId, CByteWildcard,
                (byte)channel_.Medium, readData_, stateDelayInMs_);
        }

        /// <summary>
        /// Selects every device in reach (all wildcards); with readData_ the answer is read.
        /// </summary>
        protected Condition SecondarySelectionAll(bool readData_, int stateDelayInMs_)
        {
            var select = new MbusEnhSlaveSelectStruct();
            select.slaveSelect.identBcd = CIdentWildcard;
            select.slaveSelect.manufacturerId = CManufacturerWildcard;
            select.slaveSelect.version = CByteWildcard;
            select.slaveSelect.medium = CByteWildcard;

            return Select(select, readData_, stateDelayInMs_);
        }

        /// <summary>
        /// Secondary selection of the identified device followed by the break check.
        /// </summary>
        protected Condition DoSecondarySelection()
        {
            Condition answer = SecondarySelection(StateDelayInMs);
            if (answer == MbusCondition.DefDataOk)
            {
                Thread.Sleep(0);
                DoBreakCheck();
            }
            return answer;
        }

        private Condition SelectSecondary(uint ident_, int manufacturerId_, byte version_, byte medium_, bool readData_, int stateDelayInMs_)
        {
            if (!CheckMediumForSecondarySelection(medium_))
            {
                return MbusCondition.DefDataNotOk;
            }

            var select = new MbusEnhSlaveSelectStruct();
            select.slaveSelect.identBcd = Convertor.Int32ToBcd8((int)ident_);
            select.slaveSelect.manufacturerId = (manufacturerId_ < 0) ? CManufacturerWildcard : (ushort)manufacturerId_;
            select.slaveSelect.version = version_;
            select.slaveSelect.medium = medium_;

            return Select(select, readData_, stateDelayInMs_);
        }

        private Condition Select(MbusEnhSlaveSelectStruct select_, bool readData_, int stateDelayInMs_)
        {
            SetAddrSecondarySelect();
            Condition answer = SND_UD_ESS(select_, EMemoryBlock.None, stateDelayInMs_);
            if (answer == MbusCondition.DefDataOk && readData_)
            {
                answer = REQ_UD2_Main(stateDelayInMs_);
            }
            return answer;
        }

        /// <summary>
        /// Link reset and application reset before a read; the flags add the standard answer
        /// (overall counters) and the version check of the family.
        /// </summary>
        protected Condition DoSendInitTelegrams(EInitFlags flags_)
        {
            Condition answer = SndNke(StateDelayInMs);
            if (answer == MbusCondition.DefDataOk)
            {
                Thread.Sleep(0);
                DoBreakCheck();
                answer = ((flags_ & EInitFlags.Application2) != 0) ? SndAppResetTemp(StateDelayInMs) : SndAppResetPerm(StateDelayInMs);
            }

            if (answer == MbusCondition.DefDataOk && (flags_ & (EInitFlags.OverallCounters | EInitFlags.CheckVersion)) != 0)
            {
                Thread.Sleep(0);
                DoBreakCheck();
                answer = REQ_UD2_Main(StateDelayInMs);
            }

            if (answer == MbusCondition.DefDataOk && (flags_ & EInitFlags.CheckVersion) != 0)
            {
                if (!IsAllowedDevice())
                {
                    ActionError(Errors.DevVersionNotSupported, ErrorEventArgs.ESeverity.Warning);
                    answer = MbusCondition.DefDataNotOk;
                }
                else if ((flags_ & EInitFlags.CheckVersionOkIsABreak) != 0)
                {
                    return answer;
                }
            }

            return answer;
        }

        /// <summary>
        /// Before a write: link reset, the user data 72 answer identifies the device, which is then
        /// selected and whose memory is read into the memory image, so the data convertor works on
        /// what the device holds.
        /// </summary>
        protected Condition DoInitializeWrite(EInitFlags flags_)
        {
            SetAddrBroadcast();
            ValuesList.Clear();

            Condition answer = SndNke(StateDelayInMs);
            if (answer == MbusCondition.DefDataOk)
            {
                Thread.Sleep(0);
                DoBreakCheck();
                answer = REQ_UD2_Main(StateDelayInMs);
            }

            if (answer == MbusCondition.DefDataOk)
            {
                if ((flags_ & EInitFlags.UserData72) != 0)
                {
                    MbusValuesUserData72 = new MbusValuesMap();
                    MbusValuesUserData72.AddRange(ValuesMapMBus, true);
                }

                SetDeviceAlbatrosId(GetAlbatrosId(GetAlbatrosIdNum()));
                if ((flags_ & (EInitFlags.WithCondition | EInitFlags.CheckAlgorithm)) != 0 && !IsAllowedDevice())
                {
                    ActionError(Errors.DeviceNotSupported, ErrorEventArgs.ESeverity.Warning);
                    answer = MbusCondition.DefDataNotOk;
                }
            }

            if (answer == MbusCondition.DefDataOk)
            {
                answer = DoSecondarySelection();
            }

            if (answer == MbusCondition.DefDataOk)
            {
                bool onlyRamBlocks = (flags_ & EInitFlags.ElectronicNameplate) == 0;
                answer = SelectAllRam(true, onlyRamBlocks);
            }

            return answer;
        }

        /// <summary>
        /// False when the device date is to be checked and is missing or differs from the
        /// computer date.
        /// </summary>
        protected bool CheckDateTimeOfDevice(DeviceDataItemsSet identDataSet_)
        {
            if (!DoCheckDeviceDate)
            {
                return true;
            }

            if (identDataSet_ == null)
            {
                return false;
            }

            ECheckDataCompatibilityErrors error = DeviceDateChecker.CheckDeviceDateAgainstComputerDate(identDataSet_.GetDeviceDate());
            return error == ECheckDataCompatibilityErrors.None;
        }

        /// <summary>
        /// Sets the next due date to write to its default, the 31st of December to come.
        /// </summary>
        protected void ResetCutOffDate(DataItemsSet writeData_)
        {
            if (writeData_ == null)
            {
                return;
            }

            foreach (DataItem item in writeData_.Items)
            {
                var cutoffDate = item as DataItemActualCutoffDateBase;
                if (cutoffDate == null || cutoffDate.ReadOnly)
                {
                    continue;
                }

                DateTime today = DateTime.Today;
                int year = (today.Month == 12 && today.Day == 31) ? today.Year + 1 : today.Year;
                cutoffDate.ItemValue = new TaldetecDateOnly(new DateTime(year, 12, 31));
                cutoffDate.Checked = true;
            }
        }

        #endregion

        #region IReadRam

        /// <summary>
        /// Reads every block of the device's memory allocation: SND_UD "select RAM cells" and the
        /// REQ_UD2 answer with the block, which UpdateDeviceMemory takes into the memory image.
        /// </summary>
        public virtual Condition SelectAllRam(bool useAuth_, bool onlyReadRamBlocks_)
        {
            MemoryAllocation memAlloc = (DevMemory != null) ? DevMemory.MemoryAllocation : null;
            if (memAlloc == null || memAlloc.ReadDescription == null)
            {
                return MbusCondition.DefDataNotOk;
            }

            int deviceUsername = IllegalValueDeviceUsernamePassword;
            int devicePassword = IllegalValueDeviceUsernamePassword;
            if (useAuth_)
            {
                CalcAuthorization(out deviceUsername, out devicePassword);
            }

            Condition answer = MbusCondition.DefDataOk;
            foreach (ReadDescription block in memAlloc.ReadDescription.Items)
            {
                if (onlyReadRamBlocks_ && !block.IsRamBlock)
                {
                    continue;
                }

                answer = SND_UD_SelectRAM(block.StartAddress, (byte)(block.EndAddress - block.StartAddress),
                    deviceUsername, devicePassword, StateDelayInMs);
                if (answer == MbusCondition.DefDataOk)
                {
                    answer = REQ_UD2_Main(StateDelayInMs);
                }
                if (answer != MbusCondition.DefDataOk)
                {
                    return answer;
                }
            }

            UpdateDeviceMemory();
            return answer;
        }

        public virtual Condition SelectAllRam(bool useAuth_)
        {
            return SelectAllRam(useAuth_, false);
        }

        #endregion

        #region IWriteRam

        /// <summary>
        /// Writes the blocks one telegram each, stopping at the first that fails.
        /// </summary>
        public Condition WriteRam(List<MemoryBlock> modifiedItems_)
        {
            Condition answer = MbusCondition.DefDataOk;
            if (modifiedItems_ == null || modifiedItems_.Count == 0)
            {
                return answer;
            }

            int deviceUsername;
            int devicePassword;
            GetCredentialsForWriteRam(out deviceUsername, out devicePassword);

            foreach (MemoryBlock block in modifiedItems_)
            {
                answer = SND_UD_WriteRAM(block, deviceUsername, devicePassword, StateDelayInMs);
                if (answer != MbusCondition.DefDataOk)
                {
                    break;
                }
            }
            return answer;
        }

        #endregion

        #region IWriteMBus

        public bool IsBeyondThreshold(MbusStreamWriter streamWriter_)
        {
            return (streamWriter_ != null) && (streamWriter_.Length > WriteThreshold);
        }

        public Condition SendUdSd(MbusValuesList valuesForWrite_)
        {
            return SND_UD_SD(valuesForWrite_, StateDelayInMs);
        }

        public void GetAuthorization(out int deviceUsername_, out int devicePassword_)
        {
            CalcAuthorization(out deviceUsername_, out devicePassword_);
        }

        #endregion
    }
}
