/*
 * Gathers the fixed numbers of the M-Bus layer in one static class: the start and end bytes of
 * frames, the EOBJECT_ID numbering that keys each M-Bus value, the sub-value ids of an enhanced
 * identification, and the EXPORT_ID numbers of description items. EOBJECT_ID keeps a base id (from
 * a VIF, a DIF, a header field or RAM) in its low bits and ORs channel and storage flags into
 * separate high bits. One number can therefore say both what a value is and which channel or
 * stored set it belongs to. Many members are only second names for a number already defined.
 */
namespace Taldetec.Api.Mbus
{
    /// <summary>
    /// Constants of the M-Bus layer: frame bytes, the object ids of M-Bus values and the ids of
    /// description (export) items.
    /// </summary>
    public static class MbusConst
    {
        #region frame bytes

        /// <summary>
        /// A long M-Bus frame carries 0x68 twice, before and after its two length bytes, while a
        /// short frame has no length field; every frame closes with 0x16.
        /// </summary>
        public const byte MBUS_FRAME_START_SHORT = 0x10;

        public const byte MBUS_FRAME_START_LONG = 0x68;

        public const byte MBUS_FRAME_END = 0x16;

        #endregion

        /// <summary>
        /// Object id of an M-Bus value. The id of a value read from a data record is its VIF type
        /// as the value information block gives it: the primary VIF type (0x00..0x7B), 0x100 plus
        /// the VIFE after 0xFD, 0x200 plus the VIFE after 0xFB, 0x400 plus the VIFE after 0xFF,
        /// 0x800 plus 0x7C for plain text, 0xF00 plus the DIF for special functions. Virtual values
        /// (from telegram headers) use 0x08000000, RAM values 0x10000000. Maps key values by id
        /// plus the flags Storage and DeviceChannel1/2.
        /// </summary>
        public enum EOBJECT_ID
        {
            #region primary VIF (table 10 of EN 13757-3)
            /// <summary>
            /// Ids step by 8 or by 4 because each is the first VIF of a group whose low bits give
            /// the scale; in table 10, 0x00 to 0x07 are all energy in Wh, so only 0x00 is listed.
            /// </summary>
            EnergyWhx = 0x00,
            EnergyJx = 0x08,
            Volume = 0x10,
            Mass = 0x18,
            OnTime = 0x20,
            OperatingTime = 0x24,
            Power = 0x28,
            PowerPerHour = 0x30,
            VolumeFlowPerHour = 0x38,
            VolumeFlowPerMin = 0x40,
            VolumeFlowPerSec = 0x48,
            MassFlow = 0x50,
            FlowTemperatureC = 0x58,
            ReturnTemperatureC = 0x5C,
            TemperatureDifferenceK = 0x60,
            ExternalTemperatureC = 0x64,
            PressureBar = 0x68,
            Date = 0x6C,
            DateTime = 0x6D,
            UnitsHCA = 0x6E,
            AveragingDuration = 0x70,
            ActuallyDuration = 0x74,
            FabricationNumber = 0x78,
            EnhancedIdentification = 0x79,
            Address = 0x7A,
            #endregion

            #region main VIF extension 0xFD (table 12)
            /// <summary>
            /// 0x100 plus the VIFE after 0xFD: AccessNumber is VIFE 0x08, giving 0x100 + 0x08 =
            /// 0x108.
            /// </summary>
            AccessNumber = 0x108,
            DeviceType = 0x109,
            Manufacturer = 0x10A,
            ParameterSetIdent = 0x10B,
            ModelVersion = 0x10C,
            HardwareVersion = 0x10D,
            MetrologyVersion = 0x10E,
            CustomerLocation = 0x110,
            Customer = 0x111,
            AccessCodeUser = 0x112,
            AccessCodeOperator = 0x113,
            AccessCodeSystemOperator = 0x114,
            AccessCodeDeveloper = 0x115,
            ErrorFlags = 0x117,
            BaudRate = 0x11C,
            RemoteControl = 0x11F,
            SizeOfStorageBlock = 0x122,
            StorageIntervalMonths = 0x128,
            DurationSinceLastReadout = 0x12C,
            #endregion

            #region alternate VIF extension 0xFB (table 14)
            /// <summary>
            /// 0x200 plus the VIFE after 0xFB: EnergyMWh is VIFE 0x00, and VolumeKM3 is VIFE 0x10,
            /// giving 0x210.
            /// </summary>
            EnergyMWh = 0x200,
            ReactiveEnergyKVARh = 0x202,
            EnergyGJ = 0x208,
            VolumeKM3 = 0x210,
            MassT = 0x218,
            VolumeFeet3 = 0x221,
            Time = 0x206D,
            #endregion

            #region manufacturer specific VIF 0xFF
            /// <summary>
            /// 0x400 plus the VIFE after 0xFF, so WalkByDataSet is VIFE 0x01.
            /// </summary>
            WalkByDataSet = 0x401,
            WiFiQuality = 0x402,
            WaterVersion = 0x403,
            ListeningWindowManagementDataTypeL = 0x404,
            #endregion

            /// <summary>
            /// 0x800 plus the plain-text VIF 0x7C gives 0x87C.
            /// </summary>
            PlainText = 0x87C,

            #region special functions (DIF xF)
            /// <summary>
            /// 0xF00 plus the DIF: DIF 0x0F gives 0xF0F, and DIF 0x1F gives 0xF1F.
            /// </summary>
            SpecialFunctionHolder = 0xF0F,
            RAMData = 0xF1F,
            SelectRAM = 0xF2F,
            ServiceCmd = 0xF4F,
            ServiceCommand = ServiceCmd,
            /// <summary>
            /// Sub-commands are ServiceCmd shifted left by one byte plus a command byte: 0xF4F
            /// &lt;&lt; 8 = 0xF4F00, and adding 0x11 gives 0xF4F11.
            /// </summary>
            ServiceCmdClearErrors = 0xF4F00,
            ServiceCmdClearCounters = 0xF4F01,
            ServiceCmdStartRadio = 0xF4F11,
            #endregion

            #region values without a VIF of their own
            /// <summary>
            /// Numbered one by one from 0x10001 to 0x1000E, above every VIF- or DIF-based id here
            /// except the service sub-commands from 0xF4F00.
            /// </summary>
            ErrorValue = 0x10001,
            EnergyWhBig = 0x10002,
            ErrorFlagBig = 0x10003,
            ErrorFlagsSmoke = 0x10004,
            ApplicationSelect = 0x10005,
            Block = 0x10006,
            ApplicationSelectionMbus = 0x10007,
            ApplicationSelectionTemp = 0x10008,
            BlockSelectionMBus = 0x10009,
            PowerConsumptionMainBattery = 0x1000A,
            WbDSCutOffDate = 0x1000B,
            WbDSErrorDate = 0x1000C,
            WbDSLastMonthEndDate = 0x1000D,
            DeviceState = 0x1000E,
            #endregion

            #region virtual values (telegram headers)
            /// <summary>
            /// Header values set bit 0x08000000 plus a small number: the user data 72 ident is
            /// 0x08000000 + 6.
            /// </summary>
            VirtualUserData72Ident = 0x08000006,
            VirtualUserData72ManufacturerId = 0x08000007,
            VirtualUserData72Version = 0x08000008,
            VirtualUserData72Signature = 0x08000009,
            VirtualUserData72DeviceType = 0x0800000A,
            VirtualUserData72AccessNumber = 0x0800000B,
            VirtualUserData72Status = 0x0800000C,
            VirtualUserData72Valid = 0x0800000D,
            VirtualUserData52ReadoutSelection = 0x08000010,
            #endregion

            #region RAM values
            /// <summary>
            /// RAM values set bit 0x10000000, which is separate from the virtual bit 0x08000000 and
            /// from the flag bits below.
            /// </summary>
            RamHandlingConfigurationM4 = 0x10000015,
            RamValueRepresentation = 0x1000001B,
            RamStatisticValue = 0x100000C0,
            RamInt16Value = 0x100000FC,
            RamBytesSequence = 0x100000FE,
            #endregion

            #region flags of map keys
            /// <summary>
            /// The flags use bits that no base id here uses (0x01000000, 0x02000000, 0x20000000),
            /// so ORing them onto an id leaves the base intact in the low bits. Both channel bits
            /// together make a third channel, as EnhancedIdentificationCh3 shows.
            /// </summary>
            DeviceChannel1 = 0x01000000,
            DeviceChannel2 = 0x02000000,
            Storage = 0x20000000,
            PrefixStorageNumber = Storage,
            #endregion

            /// <summary>
            /// 0x79 | 0x01000000 = 0x01000079 for channel 1; with both channel bits, 0x79 |
            /// 0x03000000 = 0x03000079.
            /// </summary>
            EnhancedIdentificationCh1 = EnhancedIdentification | DeviceChannel1,
            EnhancedIdentificationCh2 = EnhancedIdentification | DeviceChannel2,
            EnhancedIdentificationCh3 = EnhancedIdentification | DeviceChannel1 | DeviceChannel2,

            /// <summary>
            /// Placeholder for a missing value (no id).
            /// </summary>
            Default = 0x7FFFFFFF,

            #region other names of the same values
            /// <summary>
            /// Every member of this block repeats a number already named, so a switch over
            /// EOBJECT_ID can hold only one of the names per number, because two case labels with
            /// the same value do not compile.
            /// </summary>
            ADDRESS = Address,
            FabricationNo = FabricationNumber,
            OVERFLOW = RamStatisticValue,
            AlbatrosID = ModelVersion,
            CF_MODEL_VERSION = ModelVersion,
            eAlbatrosModelVersion = ModelVersion,
            OBJECT_ID_110 = UnitsHCA,
            IdentificationNumber = VirtualUserData72Ident,
            EQUIPMENT_IDENTIFICATION = VirtualUserData72Ident,
            UserData72Ident = VirtualUserData72Ident,
            eIdentification = VirtualUserData72Ident,
            UserData72AccessNumber = VirtualUserData72AccessNumber,
            ManufacturerIdentification = VirtualUserData72ManufacturerId,
            eManufacturer = VirtualUserData72ManufacturerId,
            eMediumAndUnit = VirtualUserData72DeviceType,
            Signature = VirtualUserData72Signature,
            SoftwareVersion = VirtualUserData72Version,
            ErrorDate = WbDSErrorDate,
            ENHANCED_IDENTIFICATION = EnhancedIdentification,
            eUnknownManufacturerVariableField0x2179 = EnhancedIdentification,
            ENHANCED_IDENTIFICATION_REP = EnhancedIdentificationCh1,
            eIdentification2 = EnhancedIdentificationCh1,
            ENHANCED_IDENTIFICATION_REP2 = EnhancedIdentificationCh2,
            eIdentification3 = EnhancedIdentificationCh2,
            eIdentification4 = EnhancedIdentificationCh3,
            /// <summary>
            /// Date | Storage = 0x2000006C, the same number as LastCutoffDateTime below.
            /// </summary>
            cID_MONTHLY_DATE_VALUE = Date | Storage,
            StdEnergy = EnergyWhx,
            StdEnergyChannel1 = EnergyWhx | DeviceChannel1,
            StdEnergyLastCutOffDay = EnergyWhx | Storage,
            StdEnergyLastCutOffDayChannel1 = EnergyWhx | Storage | DeviceChannel1,
            StdEnergyPower = Power,
            StdFlowVol1 = VolumeFlowPerHour,
            StdFlowTemp = FlowTemperatureC,
            StdRetTemp = ReturnTemperatureC,
            StdVol1 = Volume,
            /// <summary>
            /// The volume names spread over the channel bits: StdVol2 is channel 1, StdVol1Diff is
            /// channel 2, and StdVol2Diff sets both, giving 0x03000010.
            /// </summary>
            StdVol2 = Volume | DeviceChannel1,
            StdVol1Diff = Volume | DeviceChannel2,
            StdVol1DiffLastCutOffDay = Volume | DeviceChannel2 | Storage,
            StdVol2Diff = Volume | DeviceChannel1 | DeviceChannel2,
            StdVol2DiffLastCutOffDay = Volume | DeviceChannel1 | DeviceChannel2 | Storage,

            // names the data storage of the device plugin base (029) uses
            DeviceDateTime = DateTime,
            Medium = VirtualUserData72DeviceType,
            LastCutoffDateTime = Date | Storage,
            LastCutoffValue = UnitsHCA | Storage,
            DateTimeMonthPast = DateTime | Storage,
            #endregion
            // names the module plugin (032) uses: the error state and error date of a logical
            // device, and the channel flags (channel 1 odd, channel 2 even) its ids are ORed with
            R_xFehlerstatus = ErrorFlags,
            /// <summary>
            /// Resolves through ErrorDate to WbDSErrorDate, 0x1000C.
            /// </summary>
            R_ud16Datumfehler = ErrorDate,
            /// <summary>
            /// Shares value 0 with EnergyWhx and StdEnergy, so an id of 0 reads as any of these
            /// names.
            /// </summary>
            NONE_PREFIX = 0,
            INFO_ODD = DeviceChannel1,
            INFO_EVEN = DeviceChannel2,
        }

        /// <summary>
        /// Ids of the sub values of an enhanced identification.
        /// </summary>
        public static class EXTCODE_ENHANCED_IDENTIFICATION
        {
            /// <summary>
            /// Const fields typed as EOBJECT_ID. The sub values reuse the virtual header ids, so an
            /// identification taken from an enhanced identification has the same key as the
            /// header's ident.
            /// </summary>
            public const EOBJECT_ID IDENTIFICATION = EOBJECT_ID.VirtualUserData72Ident;
            public const EOBJECT_ID TYPE = EOBJECT_ID.VirtualUserData72ManufacturerId;
            public const EOBJECT_ID MEDIUM = EOBJECT_ID.VirtualUserData72DeviceType;
        }

        /// <summary>
        /// Ids of the description items that telegrams and values list.
        /// </summary>
        public enum EXPORT_ID
        {
            /// <summary>
            /// Only Value is set explicitly and each later member adds one, so Valid is 2 and
            /// WbdsRawMonthValues is 36; inserting a member shifts every later number. No member is
            /// 0, so default(EXPORT_ID) names none.
            /// </summary>
            Value = 1,
            Valid,
            Identity,
            ManufacturerId,
            Version,
            DeviceType,
            AccessNumber,
            Status,
            Signature,
            SelectionForReadout,
            MBUS_SHORT_THIS,
            MBUS_SHORT_VALID,
            MBUS_SHORT_C_FIELD,
            MBUS_SHORT_A_FIELD,
            MBUS_DATA_FRAME,
            UserData70Valid,
            UserData70AppErrorCode,
            UserData71Valid,
            UserData71AlarmState,
            UserData72,
            UserData72Ident,
            UserData72ManufacturerId,
            UserData72Version,
            UserData72DeviceType,
            WbdsValid,
            WbdsId,
            WbdsAccessNumber,
            WbdsStatus,
            WbdsTimeToNextSync,
            WbdsSemiSyncTxInterval,
            WbdsErrorDate,
            WbdsCutOffDate,
            WbdsValueCutOffDate,
            WbdsLastMonthEndDate,
            WbdsLastMonthEndValue,
            WbdsRawMonthValues,
        }
    }
}
