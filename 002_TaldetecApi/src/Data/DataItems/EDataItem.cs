using System;
using System.Linq;
using System.Reflection;
using Taldetec.Api.Common.Attributes;


namespace Taldetec.Api.Data.DataItems
{
    // Use with caution as this might change; all values are saved to db file and don't should change over time.
    [Serializable]
    public enum EDataItem
    {
        /// <summary>
        /// The numeric values are what gets stored, so never renumber or reuse a value; add new
        /// members with new, unused numbers. Regions use separate numeric blocks: walkby starts at
        /// 12544 (0x3100), RF network at 12800 (0x3200), device configuration at 4096 (0x1000),
        /// algorithm settings at 4352 (0x1100), algorithm control at 4608 (0x1200), summer/winter
        /// at 4864 (0x1300), RF radio settings at 5120 (0x1400), heat at 8192 (0x2000) and the
        /// water entries at 8960 (0x2300). Members are not declared in numeric order, so pick a new
        /// value from the right block rather than taking the last value plus one.
        /// </summary>
        [EnumOrder(-1)]
        None = -1,

        #region Month values

        /// <summary>
        /// Monatswert.
        /// *start description* Monatswert 1 bis 15 on device *end description* 
        /// *start example* For hydrogen meter:
        /// Month 1 to month 3 = 0
        /// Month 4 = Zählerstand
        /// *end example* 
        /// *start example* For water meter:
        /// Month 1 = Zählerstand
        /// Month 2 = Zählerstand Vormonat
        /// *end example* 
        /// </summary>
        [EnumOrder( -1)]
        MonthValue = 0,
        /// <summary>
        /// The month members take their numbers directly from the month index, 1 to 15, so
        /// MonthValue plus n gives Month n for n from 1 to 15.
        /// </summary>
        [EnumOrder( -1)]
        Month1 = 1,
        [EnumOrder( -1)]
        Month2 = 2,
        [EnumOrder( -1)]
        Month3 = 3,
        [EnumOrder( -1)]
        Month4 = 4,
        [EnumOrder( -1)]
        Month5 = 5,
        [EnumOrder( -1)]
        Month6 = 6,
        [EnumOrder( -1)]
        Month7 = 7,
        [EnumOrder( -1)]
        Month8 = 8,
        [EnumOrder( -1)]
        Month9 = 9,
        [EnumOrder( -1)]
        Month10 = 10,
        [EnumOrder( -1)]
        Month11 = 11,
        [EnumOrder( -1)]
        Month12 = 12,
        [EnumOrder( -1)]
        Month13 = 13,
        [EnumOrder( -1)]
        Month14 = 14,
        [EnumOrder( -1)]
        Month15 = 15,
        #endregion

        #region Water max flow and temperature

        /// <summary>
        /// Maximaler Volumenstrom.
        /// </summary>
        [EnumOrder( -1)]
        MaxFlow = 20,
        /// <summary>
        /// Maximalwert Zähler 
        /// </summary>
        [EnumOrder( -1)]
        MaxFlowCounter = 21,

        /// <summary>
        /// Actual consumption value in units from Medium (587), also used to display temperature min/max
        /// </summary>
        [EnumOrder( -1)]
        VolumeValueActual = 29,
        /// <summary>
        /// Actual consumption value in units from Medium (587)
        /// </summary>
        [EnumOrder( -1)]
        ConsumptionValueActual = 30,
        /// <summary>
        /// Consumption value on cutoff day (587)
        /// </summary>
        [EnumOrder( -1)]
        ConsumptionValueLastCutOffDay = 31,
        /// <summary>
        /// Consumption value in last month
        /// </summary>
        [EnumOrder( -1)]
        LastMonthConsumption = 32,
        /// <summary>
        /// Meter reading in m³ without decimals
        /// </summary>
        [EnumOrder( -1)]
        CompleteConsumptionValue = 33,
        /// <summary>
        /// Meter reading in m³
        /// </summary>
        [EnumOrder( -1)]
        CurrentConsumptionValue = 34,
        /// <summary>
        /// Meter reading of last cutoff day
        /// </summary>
        [EnumOrder( -1)]
        PreviousYearCutOffValue = 35,
        /// <summary>
        /// Energy at last cutoff day in decimal form
        /// </summary>
        [EnumOrder( -1)]
        LastCutOffDayEnergy = 36,
        /// <summary>
        /// Energy in decimal form
        /// </summary>
        [EnumOrder( -1)]
        Energy = 37,
        /// <summary>
        /// Minimum temperature in winter.
        /// </summary>
        [EnumOrder( -1)]
        LastSaisonMinTemp = 38,
        /// <summary>
        /// Maximum temperatur in summer.
        /// </summary>
        [EnumOrder( -1)]
        LastSaisonMaxTemp = 39,
        /// <summary>
        /// Temperature frost counter.
        /// </summary>
        [EnumOrder( -1)]
        LastSaisonTempMinCounter = 40,
        /// <summary>
        /// This pairs with LastSaisonTempMinCounter above as the counter for the maximum
        /// temperature.
        /// </summary>
        [EnumOrder( -1)]
        LastSaisonTempMaxCounter = 41,
        [EnumOrder( -1)]
        TemperatureMin = 42,
        [EnumOrder( -1)]
        TemperatureMax = 43,
        /// <summary>
        /// Current temperature room in °C without decimals (587)
        /// </summary>
        [EnumOrder( -1)]
        MeasureRoomTemp = 44,
        /// <summary>
        /// Current heating temperature in °C without decimals (587)
        /// </summary>
        [EnumOrder( -1)]
        MeasureHeatingTemp = 45,
        [EnumOrder( -1)]
        TemperatureDifference = 46,
        [EnumOrder( -1)]
        TemperatureInletMaxCounter = 47,
        [EnumOrder( -1)]
        TemperatureOutletMaxCounter = 48,

        #endregion

        #region Cut off and max dates

        /// <summary>
        /// Cutoff date (R or IR)
        /// </summary>
        [EnumOrder( -1)]       
        CutOffDateR = 50,
        /// <summary>
        /// Actual cut off date or change cut off date (R)
        /// </summary>
        [EnumOrder( -1)]
        ActualCutoffDateR = 51,
        /// <summary>
        /// Actual cut off date or change cut off date (W)
        /// </summary>
        [EnumOrder( -1)]
        ActualCutoffDateW = 52,
        /// <summary>
        /// Cutoff date formatted dd.MM.yyyy. Not the real date stored on device, only virtual date
        /// </summary>
        [EnumOrder( -1)]
        LastCutoffDate = 53,
        /// <summary>
        /// Month end dates formatted dd.MM.yyyy. Not the real date stored on device, only virtual date
        /// </summary>
        [EnumOrder( -1)]
        DateOfLastMonthEnd = 54,
        /// <summary>
        /// Temperature winter max date.
        /// </summary>
        [EnumOrder( -1)]
        LastSaisonMaxTempDate = 55,
        /// <summary>
        /// Temperature summer min date.
        /// </summary>
        [EnumOrder( -1)]
        LastSaisonMinTempDate = 56,
        [EnumOrder( -1)]
        TemperatureMaxDate = 57,
        [EnumOrder( -1)]
        TemperatureMinDate = 58,
        [EnumOrder( -1)]
        TemperatureInletMaxDate = 59,
        [EnumOrder( -1)]
        TemperatureOutletMaxDate = 60,
        /// <summary>
        /// Max flow date
        /// </summary>
        [EnumOrder( -1)]
        MaxFlowDate = 61,

        #endregion

        #region Static virtual dataitems: user data and udf

        /// <summary>
        /// This dataitem manages all UDF from device and virtual UDFs, make sure you set this data as correct as possible.
        /// Some OEMs use UDF coming from OEM API DLL, so use ReadAllUdf()
        /// </summary>
        [EnumOrder( -1)]
        DataCollectionGeneral = 98,
        /// <summary>
        /// This dataitem is only for internal usage, TALDETEC app should not care about this dataitem.
        /// Original UDF are in this dataitem
        /// </summary>
        [EnumOrder( -1)]
        DataCollectionInternal = 99,
        /// <summary>
        /// This dataitem is for internal use, cloned UDFs which are found to be invalid
        /// </summary>
        [EnumOrder( -1)]
        InvalidUdf = 100,
        /// <summary>
        /// User Data code 72: manufacturer id
        /// Sample: 2c2d, e3f0, 3331
        /// </summary>
        [EnumOrder( -1)]
        UserData72ManufacturerId = 256,
        /// <summary>
        /// User Data code 72: medium, to compare with "Configuration"
        /// </summary>
        [EnumOrder( -1)]
        UserData72MediumR = 257,
        /// <summary>
        /// User Data code 72: medium, to compare with "Configuration"
        /// </summary>
        [EnumOrder( -1)]
        UserData72MediumIR = 258,
        /// <summary>
        /// User Data code 72: Device type, to compare with "Configuration" and "Modell"
        /// </summary>
        [EnumOrder( -1)]
        UserData72DeviceTypeR = 259,
        /// <summary>
        /// User Data code 72: Device type, to compare with "Configuration" and "Modell"
        /// </summary>
        [EnumOrder( -1)]
        UserData72DeviceTypeIR = 260,
        /// <summary>
        /// User Data code 72: Device software version
        /// </summary>
        [EnumOrder( -1)]
        UserData72DeviceSoftwareVersion = 261,
        /// <summary>
        /// User Data code 72: Device state
        /// </summary>
        [EnumOrder( -1)]
        UserData72DeviceState = 262,
        /// <summary>
        /// User Data code 72: Signature
        /// </summary>
        [EnumOrder( -1)]
        UserData72SignatureR = 263,
        /// <summary>
        /// User Data code 72: Signature
        /// </summary>
        [EnumOrder( -1)]
        UserData72SignatureIR = 264,
        /// <summary>
        /// User Data code 72: Access number
        /// </summary>
        [EnumOrder( -1)]
        UserData72AccessNumberR = 265,
        /// <summary>
        /// User Data code 72: Access number
        /// </summary>
        [EnumOrder( -1)]
        UserData72AccessNumberIR = 266,
        /// <summary>
        /// User Data code 72: Identigication number (only used for water air condition)
        /// </summary>
        [EnumOrder( 1345)]
        UserData72IdentificationNumber = 267,
        /// <summary>
        /// User Data code 72: Serial number
        /// Sample: 35200056 (w), 75200056 (h) for radios, 122254762 for warm water meter
        /// </summary>
        [EnumOrder(-1)]
        FabricationNumberR = 268,
        /// <summary>
        /// User Data code 72: Serial number
        /// Sample: 35200056 (w), 75200056 (h) for radios, 122254762 for warm water meter
        /// </summary>
        [EnumOrder(-1)]
        FabricationNumberIR = 269,
        /// <summary>
        /// User Data code 72: Device soft version
        /// Sample: 1301 (w), 1302 (h).
        /// </summary>
        [EnumOrder(-1)]
        ModelVersionR = 512,
        /// <summary>
        /// User Data code 72: Device soft version
        /// Sample: 1301 (w), 1302 (h).
        /// </summary>
        [EnumOrder(-1)]
        ModelVersionIR = 513,
        /// <summary>
        /// Error flag (error code) from Modell "V1.8" (587) or Zählerstatus "Alle U" (587)
        /// </summary>
        [EnumOrder( -1)]
        ErrorCode = 514,
        /// <summary>
        /// Bus address from Configuration (591).
        /// WARNING: Setting a null byte ("0x00") as bus address does complete break IR communication for IR/Cyble meters. (Do NOT use GW account)
        /// Only used in test suites, prefer DataItem "NetworkAddress"
        /// </summary>
        [EnumOrder(512)]
        UserIdR = 592,
        /// <summary>
        /// Bus address from Configuration (591).
        /// WARNING: Setting a null byte ("0x00") as bus address does complete break IR communication for IR/Cyble meters. (Do NOT use GW account)
        /// </summary>
        [EnumOrder(512)]
        UserIdW = 593,
        /// <summary>
        /// Access number from Configuration (591). Write access to device.
        /// </summary>
        [EnumOrder(513)]
        UserPassW = 594,
        /// <summary>
        /// AES key 16 byte value (16 hex values). Only usable when bit 6 in byte 0 is set. Only set this value after intensive checking on your side; and not using integration gateway.
        /// Safest way to set a AES key is to set all 32 key items & bit 6 in one radio task, do not use ActualizeChanges() and check with one single KeyUsedActualized after this process.
        /// </summary>
        [EnumOrder(-1)]
        AESKeyW = 595,
        /// <summary>
        /// Device working time (operating hours) in hours, used by devices without real Date&Time device, calculated value ("Working time" from Service display section 588)
        /// </summary>
        [EnumOrder(-1)]
        DeviceWorkingTimeHours = 596,
        /// <summary>
        /// Device working time (operating hours) in days, used by devices without real Date&Time device, calculated value ("Working time" from Service display section 588)
        /// </summary>
        [EnumOrder(-1)]
        DeviceWorkingTimeDays = 597,
        /// <summary>
        /// Remaining battery period in months ("Restbeschaltungszeit" from Service display section 588)
        /// </summary>
        [EnumOrder(-1)]
        RemainingBatteryPeriodMonths = 598,

        #endregion

        #region Proofs and sabotage

        /// <summary>
        /// Proof counter of sabotages & errors
        /// </summary>
        [EnumOrder(-1)]
        ProofTotal = 768,
        /// <summary>
        /// Configuration in sabotage mode
        /// </summary>
        [EnumOrder(-1)]
        SensorSystemR = 769,
        /// <summary>
        /// This member has no summary; it is the W counterpart of SensorSystemR.
        /// </summary>
        [EnumOrder(-1)]
        SensorSystemW = 770,
        /// <summary>
        /// Sabotage detection delay in minutes
        /// </summary>
        [EnumOrder(-1)]
        SabotageDetectionDelay = 771,
        /// <summary>
        /// Number of integration gateway configuration attempts
        /// </summary>
        [EnumOrder(-1)]
        IrdaCommunicationCredit = 772,
        /// <summary>
        /// Low battery warning counter
        /// </summary>
        [EnumOrder(-1)]
        BatteryWarnTime = 773,

        #endregion

        #region RF device usage

        /// <summary>
        /// RF: As integer (dec)
        /// </summary>
        [EnumOrder(-1)]
        ParameterSetIdentIR = 774,
        /// <summary>
        /// RF: As string (no organizing tool specific)
        /// </summary>
        [EnumOrder(-1)]
        ParameterSetIdentStringR = 775,
        /// <summary>
        /// RF: As string for further processing for TALDETEC app
        /// </summary>
        [EnumOrder(1280)]
        InstallationLocationIdR = 776,
        /// <summary>
        /// RF: As integer for further processing using TALDETEC app
        /// </summary>
        [EnumOrder(1280)]
        InstallationLocationIdW = 777,
        /// <summary>
        /// RF: Mirror of "Wheel ratio" (Configuration section 591, in some older devices UDF, dev spec "Sensor-Typ)
        /// </summary>
        [EnumOrder(-1)]
        WheelRatioR = 778,
        /// <summary>
        /// This member has no display order, like the other RF mirror entries in this region.
        /// </summary>
        [EnumOrder(-1)]
        VolumeFlow = 779,
        /// <summary>
        /// RF: Mirror of "Organizing tool ID" (e.g. "DEG00008") (Configuration section 591, in some older devices UDF, dev spec "ID_ASN")
        /// </summary>
        [EnumOrder(-1)]
        ID_ASN = 780,
        /// <summary>
        /// RF: As string (no organizing tool specific)
        /// </summary>
        LocationR = 781,

        #endregion

        #region Temperature

        /// <summary>
        /// The temperature block starts at 848 (0x350), separate from the older temperature entries
        /// at 42 to 48.
        /// </summary>
        [EnumOrder(-1)]
        TemperatureInlet = 848,
        [EnumOrder(-1)]
        TemperatureOutlet = 849,
        [EnumOrder(-1)]
        TemperatureDifferenceFlow = 850,
        [EnumOrder(-1)]
        TemperatureInletMax = 851,
        [EnumOrder(-1)]
        TemperatureOutletMax = 852,

        #endregion

        #region Date and time

        /// <summary>
        /// The date block starts at 1024 (0x400) and its members are consecutive up to 1031.
        /// </summary>
        [EnumOrder(-1)]
        DeviceDateIR = 1024,
        [EnumOrder(-1)]
        DeviceDateTimeR = 1025,
        [EnumOrder(-1)]
        ErrorDate = 1026,
        [EnumOrder(-1)]
        OpenDate1R = 1027,
        [EnumOrder(-1)]
        OpenDate2R = 1028,
        [EnumOrder(-1)]
        OpenDate3R = 1029,
        [EnumOrder(-1)]
        InstallationDate = 1030,
        [EnumOrder(-1)]
        InstallationTime = 1031,

        #endregion

        #region Weighting factor

        /// <summary>
        /// Weighting factor.
        /// </summary>
        [EnumOrder(1)]
        WeightingFactorKcR = 1280,
        /// <summary>
        /// Weighting factor.
        /// </summary>
        [EnumOrder(1)]
        WeightingFactorKcW = 1281,
        /// <summary>
        /// The weighting factor display order does not follow the numeric values: Kchf comes first
        /// (0), then Kc (1), Kq (2) and K20x (3). Each R and W pair shares one order.
        /// </summary>
        [EnumOrder(2)]
        WeightingFactorKqR = 1282,
        [EnumOrder(2)]
        WeightingFactorKqW = 1283,
        [EnumOrder(0)]
        WeightingFactorKchfR = 1284,
        [EnumOrder(0)]
        WeightingFactorKchfW = 1285,
        [EnumOrder(3)]
        WeightingFactorK20xR = 1286,
        [EnumOrder(3)]
        WeightingFactorK20xW = 1287,
        /// <summary>
        /// RF: KC Zählwertgewichtung (8/8) (Kc DT# W) to edit KC.
        /// </summary>
        [EnumOrder(8)]
        WeightingFactorKcValueIR = 1288,
        /// <summary>
        /// RF: Q Durchfluss Zählwertgewichtung (9/8) (Kq DT# W) to edit Q.
        /// </summary>
        [EnumOrder(9)]
        WeightingFactorKqValueIR = 1289,
        /// <summary>
        /// The IR value members take orders 8, 9 and 10, while their IW counterparts below have no
        /// order (-1).
        /// </summary>
        [EnumOrder(10)]
        WeightingFactorKchfValueIR = 1290,
        [EnumOrder(-1)]
        WeightingFactorKcValueIW = 1291,
        [EnumOrder(-1)]
        WeightingFactorKchfValueIW = 1292,
        [EnumOrder(-1)]
        WeightingFactorKqIW = 1293,
        #endregion

        #region Walkby

        /// <summary>
        /// Walkby days per saison
        /// </summary>
        [EnumOrder(4113)]
        [DependencyOrder(17)]
        WalkbyDaysPerSaisonR = 12544,
        /// <summary>
        /// The R, IR and IW variants of days per saison all share display order 4113 and
        /// DependencyOrder 17. Anything sorting by these attributes needs a tie-break between them.
        /// </summary>
        [EnumOrder(4113)]
        [DependencyOrder(17)]
        WalkbyDaysPerSaisonIR = 12545,
        /// <summary>
        /// Walkby daycount, must be >= 7, decimal value to hex
        /// </summary>
        [EnumOrder(4114)]
        [DependencyOrder(17)]
        WalkbyDayCountR = 12546,
        /// <summary>
        /// Walkby delay days
        /// </summary>
        [EnumOrder(4115)]
        [DependencyOrder(5)]
        WalkbyDelayDaysR = 12547,
        /// <summary>
        /// The W variant has a different display order (4160) from the R variant (4115) but shares
        /// DependencyOrder 5 with it.
        /// </summary>
        [EnumOrder(4160)]
        [DependencyOrder(5)]
        WalkbyDelayDaysW = 12548,
        /// <summary>
        /// Walkby saisons left
        /// </summary>
        [EnumOrder(4117)]
        WalkbySaisonsLeftR = 12549,
        [EnumOrder(4118)]
        WalkbySaisonsLeftIR = 12550,
        /// <summary>
        /// Walkby start hour
        /// </summary>
        [EnumOrder(4119)]
        WalkbyStartHourR = 12551,
        /// <summary>
        /// The write variant of the virtual hours uses display order 4176, while its read
        /// counterpart WalkByHoursVirtualR uses 4123.
        /// </summary>
        [EnumOrder(4176)]
        WalkByHoursVirtualW = 12552,
        /// <summary>
        /// Walkby stop hour, must be greater than start hour only in all "walkby" radio modes
        /// </summary>
        [EnumOrder(4121)]
        WalkbyStopHourR = 12553,
        [EnumOrder(4122)]
        WalkbyStopHourIR = 12554,
        [EnumOrder(4123)]
        WalkByHoursVirtualR = 12555,

        /// <summary>
        /// WARNING: Do not divide this value by 60
        /// </summary>
        [EnumOrder(4124)]
        WalkbyStartHourIR = 12556,
        /// <summary>
        /// Walkby daycount, must be >= 7
        /// </summary>
        [EnumOrder(4125)]
        WalkbyDayCountIR = 12557,
        /// <summary>
        /// Interval for OMS walkby data sending
        /// </summary>
        [EnumOrder(4126)]
        OMSTransmitPeriodeR = 12558,
        [EnumOrder(4127)]
        OMSTransmitPeriodeIR = 12559,

        /// <summary>
        /// Walkby days per saison
        /// </summary>
        [EnumOrder(4113)]
        [DependencyOrder(17)]
        WalkbyDaysPerSaisonIW = 12560,
        /// <summary>
        /// Walkby months left
        /// </summary>
        [EnumOrder(4117)]
        WalkbySaisonsLeftIW = 12561,
        [EnumOrder(4125)]
        WalkbyDayCountIW = 12562,

        /// <summary>
        /// OMS interval for transmission
        /// </summary>
        [EnumOrder(4127)]
        OMSTransmitPeriodeIW = 12563,
        /// <summary>
        /// Three IW members share display order 4127 with OMSTransmitPeriodeIR.
        /// </summary>
        [EnumOrder(4127)]
        OmsWalkbyAverageTransmitPeriodIW = 12564,
        [EnumOrder(4127)]
        WalkbyAverageTransmitPeriodIW = 12565,

        #endregion

        #region RF Device Network

        /// <summary>
        /// TR3 synchronous timer in hardware format
        /// </summary>
        [EnumOrder(-1)]
        RFSynchronousTimer = 12800,
        /// <summary>
        /// RF network address
        /// </summary>
        [EnumOrder(-1)]
        NetworkAddress = 12801,
        /// <summary>
        /// Capability of OMS inside DIF 
        /// </summary>
        [EnumOrder(-1)]
        DeviceOmsCapable = 12802,

        #endregion

        #region Device configuration

        /// <summary>
        /// The device configuration containers take display orders 256 and 257. The DC_ bits below
        /// use orders from 260 upward, not in declaration order; for example, the write dual-sensor
        /// bit uses 353 while the read one uses 352.
        /// </summary>
        [EnumOrder(256)]
        DeviceConfigurationBitsContainerIW = 4096,
        [EnumOrder(257)]
        DeviceConfigurationBitsContainerR = 4097,
        /// <summary>
        /// Wheel counter behavior (0682): { 0: 'KLS', 1: 'SPI' }.
        /// </summary>
        [EnumOrder(272)]
        DC_WheelCounterBehaviorBit = 4098,
        /// <summary>
        /// The read and write dual-sensor bits are far apart numerically (4099 and 4110) but have
        /// neighbouring display orders, 352 and 353.
        /// </summary>
        [EnumOrder(352)]
        DC_DualSensorBitR = 4099,
        /// <summary>
        /// Enables or disables the sleep mode (in which the radio is powered).
        /// </summary>
        [EnumOrder(260)]
        DC_SleepModeBit = 4100,
        /// <summary>
        /// Enables or disables the IR mode communication (cyble); only available for glatt devices
        /// </summary>
        [EnumOrder(261)]
        DC_SingleSensorWithStart_Bit = 4101,
        [EnumOrder(262)]
        DC_InstallOnSabotageContactBit = 4102,
        [EnumOrder(263)]
        DC_SabotageContactOnBit = 4103,
        [EnumOrder(288)]
        DC_SuppressBatteryWarningBit = 4104,
        [EnumOrder(265)]
        DC_SummerWinterAnalyseBit = 4105,
        [EnumOrder(336)]
        DC_SummerValuesBit = 4106,
        [EnumOrder(320)]
        DC_ShowPlainTextOpenBit = 4107,
        [EnumOrder(304)]
        DC_SuppressValueDuringErrorBit = 4108,
        [EnumOrder(269)]
        DC_SuppressDisplayOfKValueBit = 4109,
        [EnumOrder(353)]
        DC_DualSensorBitW = 4110,

        #endregion

        #region Algorithm settings

        [EnumOrder(-1)]
        AlgorithmSettingsBitsContainerW = 4352,
        /// <summary>
        /// Leakage analyzing settings
        /// </summary>
        [EnumOrder(-1)]
        AlgorithmSettingsBitsContainerR = 4353,
        /// <summary>
        /// Same as above but for writing. For settings leakage analyzing
        /// </summary>
        [EnumOrder(-1)]
        AlgorithmSettingsBitsContainerIR = 4354,
        [EnumOrder(-1)]
        AlgorithmBitsIntegerR = 4355,
        [EnumOrder(-1)]
        AS_AlgorithmBits = 4356,
        [EnumOrder(-1)]
        AS_DualSensorAllowedBit = 4357,
        [EnumOrder(-1)]
        AS_SummerSuppressionAllowed = 4358,

        /// <summary>
        /// Algorithm values from MK bits UDF 39 08 and 39 09
        /// </summary>
        [EnumOrder(-1)]
        AlgorithmControlBitsContainerR = 4608,
        /// <summary>
        /// This value (4624) lies above the AC_ bit members (4609 to 4614) even though it is
        /// declared before them. The bits therefore sit between the R container (4608) and this IR
        /// container.
        /// </summary>
        [EnumOrder(-1)]
        AlgorithmControlBitsContainerIR = 4624,
        [EnumOrder(-1)]
        AC_FlagWinterBit = 4609,
        [EnumOrder(-1)]
        AC_FlagHeatingBit = 4610,
        [EnumOrder(-1)]
        AC_FlagHighBit = 4611,
        [EnumOrder(-1)]
        AC_FlagManipulationBit = 4612,
        [EnumOrder(-1)]
        AC_SummerBit = 4613,
        [EnumOrder(-1)]
        AC_FarSensorBit = 4614,

        #endregion

        #region Summer winter analyse

        // 2bytes 8 bit each
        [EnumOrder(-1)]
        SummerWinterAnalyseBitsContainerIW = 4864,
        [EnumOrder(-1)]
        SummerWinterAnalyseBitsContainerR = 4865,
        [EnumOrder(-1)]
        SW_JanuaryBit = 4866,
        [EnumOrder(-1)]
        SW_FebruaryBit = 4867,
        [EnumOrder(-1)]
        SW_MarchBit = 4868,
        [EnumOrder(-1)]
        SW_AprilBit = 4869,
        [EnumOrder(-1)]
        SW_MayBit = 4870,
        [EnumOrder(-1)]
        SW_JuneBit = 4871,
        [EnumOrder(-1)]
        SW_JulyBit = 4872,
        [EnumOrder(-1)]
        SW_AugustBit = 4873,
        [EnumOrder(-1)]
        SW_SeptemberBit = 4874,
        [EnumOrder(-1)]
        SW_OctoberBit = 4875,
        [EnumOrder(-1)]
        SW_NovemberBit = 4876,
        [EnumOrder(-1)]
        SW_DecemberBit = 4877,
        // sa water, scale is always 1:1; care about value, do not set R and W
        [EnumOrder(368)]
        SummerWinterAnalyseBitsCodedW = 4878,
        [EnumOrder(368)]
        SummerWinterAnalyseBitsCodedR = 4879,

        #endregion

        #region RF radio settings

        /// <summary>
        /// Radio settings, not operating on device but on proxy or only internal helper
        /// </summary>
        [EnumOrder(4096)]
        [DependencyOrder(17)]
        RFConfigurationBitsContainerIW = 5120,
        /// <summary>
        /// Not a real bit container, but a flag only for TALDETEC app
        /// </summary>
        [EnumOrder(-1)]
        [DependencyOrder(16)]
        RFConfigurationBitsContainerR = 5121,
        /// <summary>
        /// Radio system bits, works on radio and proxy side
        /// </summary>
        [EnumOrder(4128)]
        [DependencyOrder(7)]
        RF_RadioSystemBits = 5122,
        /// <summary>
        /// The coding bit and the weekday off bits have no display order (-1) and no
        /// DependencyOrder, unlike the radio-system members in this region.
        /// </summary>
        [EnumOrder(-1)]
        RF_CodingBit = 5123,
        /// <summary>
        /// Header for M-Bus telegram
        /// </summary>
        [EnumOrder(-1)]
        RF_LongHeaderBit = 5124,
        
        [EnumOrder(-1)]
        RF_MondayOffBit = 5125,
        [EnumOrder(-1)]
        RF_TuesdayOffBit = 5126,
        [EnumOrder(-1)]
        RF_WednesdayOffBit = 5127,
        [EnumOrder(-1)]
        RF_ThursdayOffBit = 5128,
        [EnumOrder(-1)]
        RF_FridayOffBit = 5129,
        [EnumOrder(-1)]
        RF_SaturdayOffBit = 5130,
        [EnumOrder(-1)]
        RF_SundayOffBit = 5131,
        
        /// <summary>
        /// Also called VirtualWalkbyBit, virtual walkby only technically, no walkby data at all, use Virtual AMR instead
        /// </summary>
        [EnumOrder(4144)]
        [DependencyOrder(8)]
        RF_MonthlyWalkByModeBit = 5132,

        /// <summary>
        /// Works as ‘virtual WB’ only technically. The WB is not really done with hour wakeup data, rather virtual WB local collector catches 
        /// messages and trigger data read.
        /// </summary>
        [EnumOrder(4128)]
        [DependencyOrder(8)]
        RF_RadioSystemBitsVirtWalkByOnly = 5133,
        /// <summary>
        /// Several radio-system members share display order 4128. All of them except
        /// RF_RadioSystemBits (DependencyOrder 7) and RF_RadioModeBits (DependencyOrder 4) carry
        /// DependencyOrder 8, so these attributes alone do not order them against each other.
        /// </summary>
        [EnumOrder(4128)]
        [DependencyOrder(8)]
        RF_RadioSystemBitsVirtAmrOnly = 5134,
        [EnumOrder(4608)]
        RF_NoWalkByDaysVirtual = 5135,
        [EnumOrder(-1)]
        DeviceDateWTest = 5136,
        [EnumOrder(-1)]
        ValueCheckerTest = 5137,
        /// <summary>
        /// Virtual Parameter Str4: settings for  local Virtual Data Collector Customer with 868 MHz.
        /// </summary>
        [EnumOrder(4128)]
        [DependencyOrder(8)]
        RF_RadioSystemBitsVirtS = 5138,
        /// <summary>
        /// Virtual Parameter Str3: 6: stand alone Virtual Data Collector, [3]: Heizkosten. 4128 internal use!!
        /// </summary>
        [EnumOrder(4128)]
        [DependencyOrder(8)]
        RF_RadioSystemBitsVirtC = 5139,

        /// <summary>
        /// Bits to choose working mode of radio (as of warm water radio W only)
        /// </summary>
        [EnumOrder(4128)]
        [DependencyOrder(4)]
        RF_RadioModeBits = 5140,

        #endregion

        #region Device values, meter readings and more

        /// <summary>
        /// Maximum saison of Maximums, 8 * 3 bytes
        /// </summary>
        [EnumOrder(4117)]
        WalkbySaisonsLeft1IW = 86289,
        /// <summary>
        /// The numbered IW variants follow a fixed offset from the unnumbered IW value:
        /// WalkbyDayCountIW is 12562 (0x3112) and this is 86290 (0x15112), which is 0x12000 higher.
        /// Set 2 adds 0x13000 and set 3 adds 0x14000. The SaisonsLeft members follow the same rule
        /// from 12561 (0x3111).
        /// </summary>
        [EnumOrder(4125)]
        WalkbyDayCount1IW = 86290,

        /// <summary>
        /// Maximum saison of Maximums, 8 * 3 bytes
        /// </summary>
        [EnumOrder(4117)]
        WalkbySaisonsLeft2IW = 90385,
        /// <summary>
        /// This is 90386 (0x16112), which is WalkbyDayCountIW plus 0x13000.
        /// </summary>
        [EnumOrder(4125)]
        WalkbyDayCount2IW = 90386,

        /// <summary>
        /// Maximum saison of Maximums, 8 * 3 bytes
        /// </summary>
        [EnumOrder(4117)]
        WalkbySaisonsLeft3IW = 94481,
        /// <summary>
        /// This is 94482 (0x17112), which is WalkbyDayCountIW plus 0x14000.
        /// </summary>
        [EnumOrder(4125)]
        WalkbyDayCount3IW = 94482,

        #endregion

        #region Heat

        /// <summary>
        /// Combined data for heat channel 0: TARIF1 TARIF2
        /// Order oposite of hex monitor
        /// </summary>
        [EnumOrder(-1)]
        HeatCh0IR = 8192,
        /// <summary>
        /// Combined data for heat channel 1: TARIF1 TARIF2
        /// Order oposite of hex monitor
        /// </summary>
        [EnumOrder(-1)]
        HeatCh1IR = 8193,
        /// <summary>
        /// Combined data for heat channel 2: TARIF1 TARIF2
        /// Order oposite of hex monitor
        /// </summary>
        [EnumOrder(-1)]
        HeatCh2IR = 8194,
        /// <summary>
        /// Combined data for heat channel 3: TARIF1 TARIF2
        /// Order oposite of hex monitor
        /// </summary>
        [EnumOrder(-1)]
        HeatCh3IR = 8195,
        /// <summary>
        /// Heat head data for some channel. WARNING: NO UDF LIKE ORDER.
        /// </summary>
        [EnumOrder(-1)]
        ChannelData0 = 8196,
        /// <summary>
        /// Heat head data for some channel. WARNING: NO UDF LIKE ORDER.
        /// </summary>
        [EnumOrder(-1)]
        ChannelData1 = 8197,
        /// <summary>
        /// Heat head data for some channel. WARNING: NO UDF LIKE ORDER.
        /// </summary>
        [EnumOrder(-1)]
        ChannelData2 = 8198,
        /// <summary>
        /// Heat head data for some channel. WARNING: NO UDF LIKE ORDER.
        /// </summary>
        [EnumOrder(-1)]
        ChannelData3 = 8199,
        /// <summary>
        /// Heat error code. WARNING: NO UDF LIKE ORDER: 00 is IR
        /// </summary>
        [EnumOrder(-1)]
        HeatErrorCode = 8200,
        /// <summary>
        /// This member shares display order 1333 with HeatDC_HeatMedium.
        /// </summary>
        [EnumOrder(1333)]
        HeatGlycolMixRatio = 8201,
        [EnumOrder(-1)]
        HeatVolumeMeasurementInletPresent = 8202,
        [EnumOrder(-1)]
        HeatThermalPower = 8203,

        /// <summary>
        /// User Data code 72: Access number
        /// </summary>
        [EnumOrder(513)]
        HeatUserPassW = 8204,
        [EnumOrder(-1)]
        HeatTransferMediumR = 8205,
        [EnumOrder(-1)]
        HeatDeviceConfigurationBitsContainerIR = 8448,
        [EnumOrder(1328)]
        HeatDC_HeatMetering = 8449,
        [EnumOrder(1329)]
        HeatDC_ColdMetering = 8450,
        [EnumOrder(1330)]
        HeatDC_HeatCom_Imp1Present = 8451,
        [EnumOrder(1331)]
        HeatDC_HeatCom_Imp2Present = 8452,
        [EnumOrder(1332)]
        HeatDC_InstallationLocation = 8453,
        [EnumOrder(1333)]
        HeatDC_HeatMedium = 8454,
        [EnumOrder(1334)]
        HeatDC_DisplayUnit = 8455,
        [EnumOrder(-1)]
        HeatDC_Unused07 = 8456,
        /// <summary>
        /// From here on the HeatDC_ values step by 2 (8456, 8458, ... 8472) instead of by 1, so the
        /// odd values in this range are not members. Don't derive a bit value by adding its index
        /// to the container value.
        /// </summary>
        [EnumOrder(-1)]
        HeatDC_Unused08 = 8458,
        [EnumOrder(-1)]
        HeatDC_Unused09 = 8460,
        [EnumOrder(-1)]
        HeatDC_Unused10 = 8462,
        [EnumOrder(-1)]
        HeatDC_Unused11 = 8464,
        [EnumOrder(-1)]
        HeatDC_Unused12 = 8466,
        [EnumOrder(1340)]
        HeatDC_HeatCom_TempSensorCross = 8468,
        [EnumOrder(1341)]
        HeatDC_HeatCom_ShortRock = 8470,
        [EnumOrder(-1)]
        HeatDC_Unused15 = 8472,
        [EnumOrder(-1)]
        HeatDeviceSetupBitsContainerIW = 8512,
        [EnumOrder(-1)]
        HeatDS_HeatCom_Imp1Active = 8513,
        [EnumOrder(-1)]
        HeatDS_HeatCom_Imp2Active = 8514,
        [EnumOrder(-1)]
        HeatDS_MeasurementUnitScaleIR = 8515,
        /// <summary>
        /// The measurement-unit scale members jump from 8515 to 8529. Kwh and Joule also share
        /// display order 1328 with HeatDC_HeatMetering.
        /// </summary>
        [EnumOrder(1328)]
        HeatDS_MeasurementUnitScaleKwh = 8529,
        [EnumOrder(1328)]
        HeatDS_MeasurementUnitScaleJoule = 8530,
        /// <summary>
        /// The input filter members continue at 8545 and 8546, and the unused members then step by
        /// 2.
        /// </summary>
        [EnumOrder(-1)]
        HeatDS_HeatCom_InpFilter1Active = 8545,
        [EnumOrder(-1)]
        HeatDS_HeatCom_InpFilter2Active = 8546,
        [EnumOrder(-1)]
        HeatDS_Unused05 = 8548,
        [EnumOrder(-1)]
        HeatDS_Unused06 = 8550,
        [EnumOrder(-1)]
        HeatDS_Unused07 = 8552,
        /// <summary>
        /// This value (8574) and the mask (8575) sit just below the display-levels container
        /// (8576). The container is followed by level bits at consecutive values 8577 to 8590.
        /// </summary>
        [EnumOrder(1296)]
        HeatDisplayLevelsVirtual = 8574,
        [EnumOrder(-1)]
        HeatDisplayLevelsMaskIR = 8575,
        [EnumOrder(-1)]
        HeatDisplayLevelsBitsContainerIW = 8576,
        [EnumOrder(-1)]
        HeatDL_ShowLevel0 = 8577,
        [EnumOrder(-1)]
        HeatDL_ShowLevel1 = 8578,
        [EnumOrder(-1)]
        HeatDL_ShowLevel2 = 8579,
        [EnumOrder(-1)]
        HeatDL_ShowLevel3 = 8580,
        [EnumOrder(-1)]
        HeatDL_ShowLevel4 = 8581,
        [EnumOrder(-1)]
        HeatDL_ShowLevel5 = 8582,
        [EnumOrder(-1)]
        HeatDL_ShowLevel6 = 8583,
        [EnumOrder(-1)]
        HeatDL_ShowLevel7 = 8584,
        [EnumOrder(-1)]
        HeatDL_ShowLevel8 = 8585,
        [EnumOrder(-1)]
        HeatDL_ShowLevel9 = 8586,
        /// <summary>
        /// Open dates 1 to 3 are consecutive (1027 to 1029).
        /// </summary>
        [EnumOrder(-1)]
        HeatDL_Unused10 = 8587,
        [EnumOrder(-1)]
        HeatDL_Unused11 = 8588,
        [EnumOrder(-1)]
        HeatDL_ShowCheckNumberAnnualValues = 8589,
        /// <summary>
        /// This is the only display-level bit with a display order (1312); the others use -1.
        /// </summary>
        [EnumOrder(1312)]
        HeatDL_ShowCheckNumberAll = 8590,
        /// <summary>
        /// Heat M-Bus addressing and pulse input settings take display orders in the 1344 to 1352
        /// range. That range is also used by UserData72IdentificationNumber (1345) and by water
        /// module members further down.
        /// </summary>
        [EnumOrder(1349)]
        HeatMBusPrimAddrW = 8591,
        [EnumOrder(1350)]
        HeatMBusSecAddr = 8592,
        /// <summary>
        /// If set, then as "impulse input 2", else as "impulse input 1"
        /// </summary>
        [EnumOrder(1344)]
        HeatPulseInputBitW = 8593,
        /// <summary>
        /// Order 1348 is also used by ModuleWaterMeterReading, WaterDisplayLoop and
        /// LeakageDetection.
        /// </summary>
        [EnumOrder(1348)]
        HeatComMedium = 8594,
        [EnumOrder(1351)]
        HeatComPulseValency = 8595,
        [EnumOrder(1352)]
        HeatPulseInputFilterBitW = 8596,
        /// <summary>
        /// KWh: Bohrung Bitte beachten Sie die Hinweise im Handbuch.
        /// </summary>
        [EnumOrder(1346)]
        [DependencyOrder(1)]
        Unit = 8597,
        /// <summary>
        /// R: UDF 38 K1
        /// </summary>
        [EnumOrder(1347)]
        HeatImp1MeterReading = 8598,
        /// <summary>
        /// R: UDF 28 K2
        /// </summary>
        [EnumOrder(1347)]
        HeatImp2MeterReading = 8599,
        /// <summary>
        /// R: UDF Module bit 0/1 byte 0
        /// </summary>
        [EnumOrder(1347)]
        ModuleWaterMedium = 8600,
        /// <summary>
        /// R: UDF Module Zählerstand
        /// </summary>
        [EnumOrder(1348)]
        ModuleWaterMeterReading = 8601,
        /// <summary>
        /// R: UDF Module bit 4/5 byte 0
        /// </summary>
        [EnumOrder(1349)]
        ModuleHeatMedium = 8602,
        /// <summary>
        /// Unlike its neighbours this member has no EnumOrder attribute, so code that reads the
        /// attribute finds none here; the same applies to LocationR, LeakageDate and
        /// LeakageDuration.
        /// </summary>
        WaterMeterReadingReverse = 8960,

        /// <summary>
        /// R
        /// </summary>
        [EnumOrder(1348)]
        WaterDisplayLoop = 8961,

        #endregion

        #region Leakage detection

        /// <summary>
        /// This is the only leakage member with a display order.
        /// </summary>
        [EnumOrder(1348)]
        LeakageDetection = 8962,
        /// <summary>
        /// No EnumOrder attribute on this member or the next one, while LeakageDetection above has
        /// one.
        /// </summary>
        LeakageDate = 8963,
        LeakageDuration = 8964,

        #endregion

        #region Names of the GUI library (004, 009, 016)

        /// <summary>
        /// The names the GUI library, the property grid and the editors use. Where they name an
        /// item above, they are that item; the others are items of their own in the block 13312
        /// (0x3400).
        /// </summary>
        R_WALK_BY_DAYS_PER_SAISON = WalkbyDaysPerSaisonR,
        I_WALK_BY_DAYS_PER_SAISON = WalkbyDaysPerSaisonIR,
        I_WALK_BY_DAYS_PER_SAISON_W = WalkbyDaysPerSaisonIW,
        R_WALK_BY_DELAY_DAYS = WalkbyDelayDaysR,
        UserPassword = UserPassW,
        PluseIn1 = DC_DualSensorBitW,
        PluseIn2 = DC_DualSensorBitR,
        MIU_WHEE_CI_KQ = WeightingFactorKqR,
        MIU_WHEE_CI_KCHF = WeightingFactorKchfR,
        MIU_WHEE_CI_KLEVEL = WeightingFactorK20xR,
        MIU_WHEE_CI_WALK_WALK_DELAY_TIME = WalkbyDelayDaysR,
        MIU_WHEE_SI_INFO_DAYS_HEATING_PER_SAISON = WalkbyDaysPerSaisonR,

        UserManualPassword = 13312,
        UserManualPasswordConfirm = 13313,
        UserAutoPassword = 13314,
        AMR_WALK_BY = 13315,
        ID_DEV_CONSTRUCTION = 13316,
        ID_OP1_CONFIGMODE = 13317,
        ID_OP1_DETREPORTTYPE = 13318,
        ID_OP1_LONGRANGE = 13319,
        ID_OP1_LREXTENSION = 13320,
        ID_OP1_MEASALGORITHM = 13321,
        ID_OP1_UDFCONFIGMODE = 13322,
        ID_OP1_UDF_ENABLE_FAR_FIXED = 13323,
        ID_OP1_WALK_BY_ON_AFTER_T1T2 = 13324,
        ID_OP1_WALK_BY_TO_STATE = 13325,
        MIU_WHEE_AI_INFO_LOW_TEMP_DIFF = 13326,
        MIU_WHEE_AI_INFO_MAX_ENERGY = 13327,
        MIU_WHEE_AI_INFO_MEANWARE_TYPE = 13328,
        MIU_WHEE_AI_INFO_REACT_RATE_CORR_FACTOR = 13329,
        MIU_WHEE_AI_INFO_TOTAL_NUM_OF_WORKING_HOURS = 13330,
        MIU_WHEE_AI_INFO_WATER_INDIC_VALUE = 13331,
        MIU_WHEE_AI_INFO_Z_SHIFT = 13332,
        MIU_WHEE_CI_ART_NO = 13333,
        MIU_WHEE_CI_DAY_END_WALKBY = 13334,
        MIU_WHEE_CI_Kc2F = 13335,
        MIU_WHEE_CI_MODEL = 13336,
        MIU_WHEE_CI_SUMMER_DIM = 13337,
        MIU_WHEE_CI_VALVECALC_WHEE_AI_INFO_ENERGY_HOT_SCALE = 13338,
        MIU_WHEE_CI_WALK_WALKBY_MON = 13339,
        MIU_WHEE_CI_WALK_WALKBY_TUE = 13340,
        MIU_WHEE_CI_WALK_WALKBY_WED = 13341,
        MIU_WHEE_CI_WALK_WALKBY_THU = 13342,
        MIU_WHEE_CI_WALK_WALKBY_FRI = 13343,
        MIU_WHEE_CI_WALK_WALKBY_SAT = 13344,
        MIU_WHEE_CI_WALK_WALKBY_SUN = 13345,
        MIU_WHEE_CI_WALK_WALKBY_MODE = 13346,
        MIU_WHEE_SI_INFO_PCAL_SHORT_MAX_WX_MEAN_VALUE = 13347,
        MIU_WHEE_SI_INFO_RADIO_TYPE = 13348,
        MIU_WHEE_SI_INFO_TYPE_OF_CALC_POINT = 13349,

        #endregion

        #region Names of the export plugins (035, 036)

        /// <summary>
        /// Items the REP (035) and XML (036) export plugins look up that no device plugin here
        /// creates; items of their own in the block 13568 (0x3500). The export writes its
        /// placeholder where they are missing. The plugins' other lookups name the items above.
        /// </summary>
        [EnumOrder(-1)]
        Mode = 13568,
        [EnumOrder(-1)]
        MeasuredValue = 13569,
        [EnumOrder(-1)]
        MaxValTime = 13570,
        [EnumOrder(-1)]
        Al1Level = 13571,
        [EnumOrder(-1)]
        Al2Level = 13572,
        [EnumOrder(-1)]
        AlarmSetLevel = 13573,
        [EnumOrder(-1)]
        AlarmEntryOrExitDelay = 13574,
        [EnumOrder(-1)]
        AlarmSetDelay = 13575,
        [EnumOrder(-1)]
        DurationInterval = 13576,
        [EnumOrder(-1)]
        OperatingHours = 13577,
        [EnumOrder(-1)]
        OperatingHoursManufacturer = 13578,
        [EnumOrder(-1)]
        OperatingHoursTotalLifeTime = 13579,
        [EnumOrder(-1)]
        ProgramingModeId = 13580,
        [EnumOrder(-1)]
        ModelPara = 13581,
        [EnumOrder(-1)]
        AggregatedOperatingTime = 13582,
        [EnumOrder(-1)]
        LastClosingVolume = 13583,
        [EnumOrder(-1)]
        LastClosingDate = 13584,
        [EnumOrder(-1)]
        NumberOfPredecessorRecordings = 13585,
        [EnumOrder(-1)]
        StatisticsStartDate = 13586,

        #endregion
    }
}
