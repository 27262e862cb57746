/*
 * Defines the integer identifiers under which data items are stored and looked up, as one
 * int-based enum whose numbers are grouped by topic: for example month values from 0, readings and
 * dates from 20, user data from 256, configuration and radio bits from 4096, heat data from 8192,
 * walk-by settings from 12544, GUI names from 13312 and plugin names from 16384. Many later
 * members add no new item but give an earlier value another name, either by naming that member or
 * by repeating its number, so the stored integer identifies the item and a value written under one
 * name reads back under all of its names. Member initializers may refer to members declared
 * further down, and several here do; changing a target's number moves every name defined from it,
 * but not the names that repeat the number as a literal. Most members carry an EnumOrder attribute
 * and a few also carry a DependencyOrder one; both are plain data in this file, and nothing here
 * reads them.
 */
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
        /// Because None is -1, an EDataItem field left at its default holds 0, which is MonthValue,
        /// not None, so an unset marker has to be assigned as None explicitly. Invalid, NOT_SET and
        /// Undefined further down carry the same -1, while NONE in capitals is a separate item
        /// numbered 16947. Enum.GetValues orders members by the unsigned size of their value, so -1
        /// sorts after every positive item there.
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
        /// Month1 to Month15 have the values 1 to 15, so a month number n from 1 to 15 becomes its
        /// item by a plain cast; for example (EDataItem)4 is Month4. The numbers 16 to 19 have no
        /// name in this enum, so a cast of 16 gives a value that Enum.IsDefined reports as
        /// undefined.
        /// </summary>
        [EnumOrder( -1)]
        Month1 = 1,
        /// <summary>
        /// Month2 (2) is reached under three more names further down: LAST_MONTH_VALUE_02,
        /// MeterMonthValue2 and MonthValue2R. A stored 2 reads back the same whichever of these
        /// names the caller used.
        /// </summary>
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
        /// <summary>
        /// The MeterMonthValue names cover only 1 to 6 and 15, so from Month7 on the slots are
        /// reached as MonthN, MonthValueNR and, up to 12, LAST_MONTH_VALUE_NN.
        /// </summary>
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
        /// <summary>
        /// Month12 is the last slot with a LAST_MONTH_VALUE_ name, so Month13 to Month15 have no
        /// second name from that family.
        /// </summary>
        [EnumOrder( -1)]
        Month12 = 12,
        [EnumOrder( -1)]
        Month13 = 13,
        [EnumOrder( -1)]
        Month14 = 14,
        /// <summary>
        /// Month15 (15) is the highest month slot and is also MeterMonthValue15 and MonthValue15R.
        /// The water block starts at 20, so no month slot can be added past 19 without entering it.
        /// </summary>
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
        /// LastSaisonTempMaxCounter (41) is also BufferValueTemperatureDifference, while
        /// BufferValueSaisonMaxTempCount equals LastSaisonTempMinCounter (40). Because the buffer
        /// names point at these counters crosswise, look up the value rather than the wording
        /// before changing either one.
        /// </summary>
        [EnumOrder( -1)]
        LastSaisonTempMaxCounter = 41,
        /// <summary>
        /// TemperatureMin (42) is also BufferValueConsupmtionPeak and TEMPERATURE_MIN. Both are
        /// defined from this member, not from a literal, so renumbering it moves them as well.
        /// </summary>
        [EnumOrder( -1)]
        TemperatureMin = 42,
        /// <summary>
        /// TemperatureMax (43) is also ConsumptionValueHeatMissing and TEMPERATURE_MAX. Its date is
        /// a separate item, TemperatureMaxDate (57), in the date block rather than next to it.
        /// </summary>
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
        /// <summary>
        /// TemperatureDifference (46) is one of three separate difference values, the others being
        /// TemperatureDifferenceFlow (850) and TEMPERATURE_DIFF (17158). TEMPERATURE_DIFFERENCE and
        /// BufferValueConsupmtionMininmum equal 46 and TEMPERATURE_DIFFERENCE_FLOW equals 850, so
        /// the three look-alike upper-case names lead to three different stored items.
        /// </summary>
        [EnumOrder( -1)]
        TemperatureDifference = 46,
        /// <summary>
        /// The counters 47 and 48 have the upper-case second names TEMPERATURE_INLET_MAX_COUNTER
        /// and TEMPERATURE_OUTLET_MAX_COUNTER. The matching upper-case names for the maximum itself
        /// and for its date resolve to 851/852 and 59/60, in two other blocks.
        /// </summary>
        [EnumOrder( -1)]
        TemperatureInletMaxCounter = 47,
        /// <summary>
        /// TemperatureOutletMaxCounter (48) is the last reading in this block. The date block
        /// begins at 50, which leaves 49 unnamed.
        /// </summary>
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
        /// <summary>
        /// TemperatureMaxDate (57) comes before TemperatureMinDate (58), the reverse of
        /// TemperatureMin/TemperatureMax (42, 43). A fixed offset between the value pair and the
        /// date pair would therefore cross them. Each date has a TEMPERATURE_..._DATE and a
        /// ...DateR second name.
        /// </summary>
        [EnumOrder( -1)]
        TemperatureMaxDate = 57,
        [EnumOrder( -1)]
        TemperatureMinDate = 58,
        /// <summary>
        /// The inlet and outlet maximum dates take 59 and 60, where TEMPERATURE_INLET_MAX_DATE and
        /// TEMPERATURE_OUTLET_MAX_DATE resolve. MaxFlowDate follows at 61 and is also reached as
        /// ATM_FLOW_DATE.
        /// </summary>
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
        /// SensorSystemW (770) has no second name in this file. SensorSystemR (769), by contrast,
        /// is also DEVICE_SENSOR_SYSTEM and oParClearVol1_769.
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
        /// VolumeFlow (779) is also All1HDUB and CURRENT_FLOW. It is a different value from
        /// VolumeValueActual (29), which VolumeMBus, Al2Level, VolVerbrauch and heat_GesamtFluss
        /// name. The member after ID_ASN, LocationR (781), carries no EnumOrder attribute, unlike
        /// the rest of this block.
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
        /// TemperatureInlet (848) and TemperatureOutlet (849) start a block of their own.
        /// FlowTemperature and TEMPERATURE_INLET name 848; ReturnTemperature and Lang0Te name 849.
        /// FLOW_TEMP (16709), RETURN_FLOW_TEMP (16979) and HeatSupplyTemp1/HeatReturnTemp1 are
        /// distinct items.
        /// </summary>
        [EnumOrder(-1)]
        TemperatureInlet = 848,
        [EnumOrder(-1)]
        TemperatureOutlet = 849,
        /// <summary>
        /// TemperatureDifferenceFlow (850) is reached as TEMPERATURE_DIFFERENCE_FLOW.
        /// ActualTemperatureDifference (16423) and HeatDeltaT (16770) have numbers of their own and
        /// are not this value.
        /// </summary>
        [EnumOrder(-1)]
        TemperatureDifferenceFlow = 850,
        /// <summary>
        /// TemperatureInletMax (851) is TEMPERATURE_INLET_MAX, and TemperatureOutletMax (852) is
        /// TEMPERATURE_OUTLET_MAX and ReturnTemperatureWithMax. Their counters (47, 48) and dates
        /// (59, 60) are stored as separate items.
        /// </summary>
        [EnumOrder(-1)]
        TemperatureInletMax = 851,
        [EnumOrder(-1)]
        TemperatureOutletMax = 852,

        #endregion

        #region Date and time

        /// <summary>
        /// DeviceDateIR (1024) is also ActualDate, DATE, DeviceDateOnlyNoTimeBase, DeviceDateWoTime
        /// and oParAlarmDN_1024. The second name DeviceDate does not land here: it equals
        /// DeviceDateTimeR.
        /// </summary>
        [EnumOrder(-1)]
        DeviceDateIR = 1024,
        /// <summary>
        /// DeviceDateTimeR (1025) has the most date names: DateTimeMBus, LogEntryTime, DATETIME,
        /// DEV_CURRENT_DATE, DeviceDate, DeviceDateTime and oParEVCtrl_1025. ActualDateTime (16418)
        /// and DeviceClock (16657) are separate numbers.
        /// </summary>
        [EnumOrder(-1)]
        DeviceDateTimeR = 1025,
        /// <summary>
        /// ErrorDate (1026) is also ErrorDateMBus, MaxValTime, ATM_DEV_DATE, ErrorDateR and
        /// oParNniRxSF_1026. A plugin writing any of these names writes this one stored item.
        /// </summary>
        [EnumOrder(-1)]
        ErrorDate = 1026,
        /// <summary>
        /// OpenDate1R to OpenDate3R take 1027 to 1029. Their only second names are the literals
        /// oParNniRxDIP_1027, oParNniPower_1028 and oParNniRxP2P_1029.
        /// </summary>
        [EnumOrder(-1)]
        OpenDate1R = 1027,
        [EnumOrder(-1)]
        OpenDate2R = 1028,
        [EnumOrder(-1)]
        OpenDate3R = 1029,
        /// <summary>
        /// InstallationDate (1030) is also DEV_CREATION_DATE, InstallationDateIR and
        /// oParNniTxP2P_1030. ModuleInstallationDate (16919) and ActivationDate (16411) are
        /// separate items.
        /// </summary>
        [EnumOrder(-1)]
        InstallationDate = 1030,
        /// <summary>
        /// InstallationTime (1031) is also InstallationTimeIR and oParNniTxSF_1031. It is the last
        /// date value before the weighting block at 1280.
        /// </summary>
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
        /// The R and W pair of each factor share one EnumOrder value: Kc 1, Kq 2, Kchf 0 and K20x
        /// 3. The value items that follow carry 8, 9 and 10 for IR and -1 for IW. The R member of
        /// each pair is even and the W member is the odd number after it.
        /// </summary>
        [EnumOrder(2)]
        WeightingFactorKqR = 1282,
        [EnumOrder(2)]
        WeightingFactorKqW = 1283,
        /// <summary>
        /// WeightingFactorKchfR (1284) is also MIU_WHEE_CI_KCHF, Version,
        /// CaloricWeightingFactorKchfR and oParPulseIn_1284. A lookup by the name Version therefore
        /// reads this factor.
        /// </summary>
        [EnumOrder(0)]
        WeightingFactorKchfR = 1284,
        [EnumOrder(0)]
        WeightingFactorKchfW = 1285,
        /// <summary>
        /// WeightingFactorK20xR (1286) is also MIU_WHEE_CI_KLEVEL, DI1287_WeightingFactorK20CModbus
        /// and oParPulseFactor_1286. K20xW (1287) is Algorithm20x, CaloricWeightingFactorK20xW and
        /// DI1287_WeightingFactorK20C, so the two DI1287 names split across R and W.
        /// </summary>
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
        /// WeightingFactorKchfValueIR (1290) carries EnumOrder 10. Its only second name is the
        /// literal oParPulseOutput_1290.
        /// </summary>
        [EnumOrder(10)]
        WeightingFactorKchfValueIR = 1290,
        /// <summary>
        /// The IW value items run Kc 1291, Kchf 1292, Kq 1293, not in the Kc, Kq, Kchf order of the
        /// IR items above. Code that derives one from the other by an offset would mismatch Kq and
        /// Kchf. WGLookUpW, WeightingFactorKcValue and DataItemWeightingFactorKcValueIW name 1291.
        /// </summary>
        [EnumOrder(-1)]
        WeightingFactorKcValueIW = 1291,
        [EnumOrder(-1)]
        WeightingFactorKchfValueIW = 1292,
        /// <summary>
        /// WeightingFactorKqIW (1293) is also DataItemWeightingFactorKqIW. WeightingFactorKq and
        /// WeightingFactorKccalCh instead name WeightingFactorKqW (1283).
        /// </summary>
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
        /// WalkbyDaysPerSaisonR, IR and IW (12544, 12545, 12560) all carry EnumOrder 4113 and
        /// DependencyOrder 17. R_WALK_BY_DAYS_PER_SAISON, MIU_WHEE_SI_INFO_DAYS_HEATING_PER_SAISON
        /// and virtDaysPerSaison name the R value.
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
        /// WalkbyDelayDaysW (12548) carries EnumOrder 4160, while the R item has 4115; both carry
        /// DependencyOrder 5. DataItemWalkByDelayDaysW, CaloricWalkByDelaySelectW, WalkByDelayDays,
        /// virtWalkbyDelayDaysW and the literal RFConfiguration12548 all resolve here.
        /// </summary>
        [EnumOrder(4160)]
        [DependencyOrder(5)]
        WalkbyDelayDaysW = 12548,
        /// <summary>
        /// Walkby saisons left
        /// </summary>
        [EnumOrder(4117)]
        WalkbySaisonsLeftR = 12549,
        /// <summary>
        /// WalkbySaisonsLeftIR (12550) carries EnumOrder 4118, while WalkbySaisonsLeftR and the IW
        /// items, including the numbered ones further down, carry 4117.
        /// </summary>
        [EnumOrder(4118)]
        WalkbySaisonsLeftIR = 12550,
        /// <summary>
        /// Walkby start hour
        /// </summary>
        [EnumOrder(4119)]
        WalkbyStartHourR = 12551,
        /// <summary>
        /// WalkByHoursVirtualW (12552) sits between start and stop hour. WalkbyHours, WalkbyHoursW,
        /// virtWalkByHoursW and the literal RFConfiguration12552 all name it, and its EnumOrder is
        /// 4176.
        /// </summary>
        [EnumOrder(4176)]
        WalkByHoursVirtualW = 12552,
        /// <summary>
        /// Walkby stop hour, must be greater than start hour only in all "walkby" radio modes
        /// </summary>
        [EnumOrder(4121)]
        WalkbyStopHourR = 12553,
        /// <summary>
        /// WalkbyStopHourIR (12554) has no second name. WalkByEndHour (17204) and UINT_STOP_TIME
        /// (17185) are separate numbers.
        /// </summary>
        [EnumOrder(4122)]
        WalkbyStopHourIR = 12554,
        /// <summary>
        /// WalkByHoursVirtualR (12555) is also WalkbyHoursR. Its W counterpart is 12552, three
        /// lower, not adjacent to it.
        /// </summary>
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
        /// <summary>
        /// OMSTransmitPeriodeIR (12559) is also OmsTransmitPeriodeIR. Because C# names are
        /// case-sensitive, the OMS and Oms spellings can coexist as separate names for one value.
        /// </summary>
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
        /// <summary>
        /// WalkbyDayCountIW (12562) is also WalkByDayCount, WalkbySCDaysChannels, WkbDayCountIW and
        /// virtDayCountI. It shares EnumOrder 4125 with WalkbyDayCountIR and with the numbered
        /// DayCount IW items at 86290, 90386 and 94482.
        /// </summary>
        [EnumOrder(4125)]
        WalkbyDayCountIW = 12562,

        /// <summary>
        /// OMS interval for transmission
        /// </summary>
        [EnumOrder(4127)]
        OMSTransmitPeriodeIW = 12563,
        /// <summary>
        /// Both average periods (12564, 12565) share EnumOrder 4127 with OMSTransmitPeriodeIR and
        /// IW. OmsWalkByAverageTransmitPeriod, OmsWbAverageTransmitPeriodIW and
        /// DataItemOmsWbAverageTransmitPeriodIW name 12564; WbAvgPeriod, WbAverageTransmitPeriodIW
        /// and DataItemWbAverageTransmitPeriodIW name 12565.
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
        /// DeviceConfigurationBitsContainerIW (4096) is also CaloricUserBitsIW,
        /// CategoryDeviceConfiguration, ConsumptionValueBeforeLastSaison,
        /// DeviceConfigurationBitsContainer and DeviceConfigurationIW. Its EnumOrder 256 is an
        /// attribute argument only; it is not the value 256, which is UserData72ManufacturerId.
        /// </summary>
        [EnumOrder(256)]
        DeviceConfigurationBitsContainerIW = 4096,
        /// <summary>
        /// DeviceConfigurationBitsContainerR (4097) is also CaloricUserBitsR, DeviceConfigurationR
        /// and BufferValueBeforeLastSaisonMaxTempCount. DeviceConfigurationBitsIR (16659) and
        /// DeviceConfigurationFlags (16660) are separate items.
        /// </summary>
        [EnumOrder(257)]
        DeviceConfigurationBitsContainerR = 4097,
        /// <summary>
        /// Wheel counter behavior (0682): { 0: 'KLS', 1: 'SPI' }.
        /// </summary>
        [EnumOrder(272)]
        DC_WheelCounterBehaviorBit = 4098,
        /// <summary>
        /// DC_DualSensorBitR is 4099, and its W partner is 4110 at the end of the block, not next
        /// to it. The GUI names PluseIn1 and PluseIn2 map to W and R in that order. DualSensorR,
        /// CaloricDualSensorOrigin and BitDcDualSensor name 4099.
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
        /// <summary>
        /// The bits 4102 to 4109 each have three kinds of second name: an upper-case DC_ name where
        /// one exists, a BufferValueBeforeLastSaisonValueN literal with N = value - 4096, and an
        /// oCIU_ literal. For example, 4102 is DC_INSTALL_ON_SABOTAGE_CONTACT,
        /// BufferValueBeforeLastSaisonValue6 and oCIU_RadioType_4102.
        /// </summary>
        [EnumOrder(262)]
        DC_InstallOnSabotageContactBit = 4102,
        [EnumOrder(263)]
        DC_SabotageContactOnBit = 4103,
        /// <summary>
        /// The EnumOrder arguments here (288, 265, 336, 320, 304, 269) do not rise with the member
        /// values 4104 to 4109. Any ordering built on the attribute differs from ordering by value.
        /// </summary>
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
        /// <summary>
        /// DC_DualSensorBitW (4110) is also CaloricDualSensor, DualSensorW, PluseIn1,
        /// BitDcDualSensorModbus and BufferValueBeforeLastSaisonValue14. It is the highest
        /// configuration bit before the algorithm block at 4352.
        /// </summary>
        [EnumOrder(353)]
        DC_DualSensorBitW = 4110,

        #endregion

        #region Algorithm settings

        /// <summary>
        /// In this block the W container (4352) comes before R (4353) and IR (4354).
        /// AlgorithmSettingsW, CaloricAlgorithmSelectIW and oMod10_OrificeAlarmContactRemove_4352
        /// name the W value.
        /// </summary>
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
        /// <summary>
        /// AlgorithmBitsIntegerR (4355) is also AlgorithmBitsInteger, DiAlgorithmBitsIntegerR and
        /// oMod10_CoilOutPutEnabled_4355.
        /// </summary>
        [EnumOrder(-1)]
        AlgorithmBitsIntegerR = 4355,
        /// <summary>
        /// AS_AlgorithmBits (4356) is also AlgorithmR and CaloricAlgorithmSelectR, while
        /// CaloricAlgorithmSelectIW is the W container 4352. The two Select names are therefore
        /// four apart.
        /// </summary>
        [EnumOrder(-1)]
        AS_AlgorithmBits = 4356,
        /// <summary>
        /// AS_DualSensorAllowedBit (4357) is also DualSensorAllowedR and
        /// BitAsDualSensorAllowedRModbus. BitAsDualSensorAllowedR, however, equals the IR container
        /// 4354, so the Modbus and plain names of that bit read different items.
        /// </summary>
        [EnumOrder(-1)]
        AS_DualSensorAllowedBit = 4357,
        /// <summary>
        /// AS_SummerSuppressionAllowed (4358) is also SummerSuppressionAllowedR,
        /// BitAsSummerSuppressionAllowedR and oMod10_CoilEnable_4358.
        /// </summary>
        [EnumOrder(-1)]
        AS_SummerSuppressionAllowed = 4358,

        /// <summary>
        /// Algorithm values from MK bits UDF 39 08 and 39 09
        /// </summary>
        [EnumOrder(-1)]
        AlgorithmControlBitsContainerR = 4608,
        /// <summary>
        /// AlgorithmControlBitsContainerIR is 4624, 16 above the R container (4608), and sits
        /// outside the run of AC bits 4609 to 4614 that follow R. AlgorithmControlIR,
        /// CaloricAlgorithmControlIR, ClearCutoffEnergyRst and BitAcFarSensorR all name 4624.
        /// </summary>
        [EnumOrder(-1)]
        AlgorithmControlBitsContainerIR = 4624,
        /// <summary>
        /// The AC bits 4609 to 4614 are also CutoffEnergyRst1 to CutoffEnergyRst6 (n = value -
        /// 4608) and the oMod18_ literals. For example, AC_FlagWinterBit 4609 is AcWinterR,
        /// CutoffEnergyRst1 and oMod18_Ym_Positive_4609.
        /// </summary>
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
        /// <summary>
        /// AC_FarSensorBit (4614) is also AcFarSensorR, BitAcFarSensorRModbus, CutoffEnergyRst6 and
        /// cDim_v5_lower_limit_c_appMethod_4614.
        /// </summary>
        [EnumOrder(-1)]
        AC_FarSensorBit = 4614,

        #endregion

        #region Summer winter analyse

        // 2bytes 8 bit each
        [EnumOrder(-1)]
        SummerWinterAnalyseBitsContainerIW = 4864,
        /// <summary>
        /// SummerWinterAnalyseBitsContainerR (4865) is also SummerWinterAnalyseR,
        /// SUMMER_WINTER_ANALYSE_R, StatisticContainerR and oMTUSignalStrengthTransponder_4865. The
        /// IW container at 4864 carries the matching IW names.
        /// </summary>
        [EnumOrder(-1)]
        SummerWinterAnalyseBitsContainerR = 4865,
        /// <summary>
        /// Month bit m is 4865 + m, so January is 4866 and March is 4868. SUMMER_WINTER_BIT_0m and
        /// StatisticContainerValue m resolve to the same numbers, which means a month index
        /// converts by adding 4865.
        /// </summary>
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
        /// <summary>
        /// SW_DecemberBit (4877) is the last month bit; the coded W value follows directly at 4878.
        /// SUMMER_WINTER_BIT_12 and StatisticContainerValue12 also resolve here.
        /// </summary>
        [EnumOrder(-1)]
        SW_DecemberBit = 4877,
        // sa water, scale is always 1:1; care about value, do not set R and W
        [EnumOrder(368)]
        SummerWinterAnalyseBitsCodedW = 4878,
        /// <summary>
        /// The coded W (4878) and R (4879) items share EnumOrder 368. The R value is also
        /// SUMMER_WINTER_ANALYSE_BITS_CODED_R and oMTUEncrypt_CIURadioDecrementActive_4879.
        /// </summary>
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
        /// RF_CodingBit (5123) is also AES128_RF, MANUAL_KEY_INPUT_5123, aDeltaOn_5123,
        /// RFConfigurationValue2 and WalkbyChannel1ConfigW. RFConfigurationValueN resolves to 5121
        /// + N, and WalkbyChannelXConfigW, with X a hex digit, resolves to 5122 + X.
        /// </summary>
        [EnumOrder(-1)]
        RF_CodingBit = 5123,
        /// <summary>
        /// Header for M-Bus telegram
        /// </summary>
        [EnumOrder(-1)]
        RF_LongHeaderBit = 5124,
        
        /// <summary>
        /// The day-off bits run Monday 5125 to Sunday 5131 in steps of one. RF_04_deactivate_Day to
        /// RF_09_deactivate_Day name Monday to Saturday, with the number being the weekday position
        /// plus 3, and the Walk_by_..._5125 to _5129 literals land on Monday to Friday.
        /// </summary>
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
        /// <summary>
        /// RF_SundayOffBit (5131) is also Dw7Off, WalkByMaxFreqSupport5131, RFConfigurationValue10
        /// and WalkbyChannel9ConfigW. No RF_10_deactivate_Day name exists for it.
        /// </summary>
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
        /// RF_RadioSystemBitsVirtAmrOnly (5134) is also RFCONFIGURATION_RADIOSYSTEM_VIRT_AMR,
        /// RFRadioSystemVirtualSModeOnly and ActiveAlarm_5134. The SMode name therefore lands here,
        /// not on RF_RadioSystemBitsVirtS (5138), which RFRadioSystemVirtualAnyOmsOnly names.
        /// </summary>
        [EnumOrder(4128)]
        [DependencyOrder(8)]
        RF_RadioSystemBitsVirtAmrOnly = 5134,
        /// <summary>
        /// RF_NoWalkByDaysVirtual (5135) carries EnumOrder 4608, an attribute argument that is not
        /// the value 4608 (AlgorithmControlBitsContainerR). It is also RFNoWalkByDaysVirtual,
        /// RFCONFIGURATION_WALK_BY_DAYS_VIRTUAL and WalkByOnlyReadVolatile5135.
        /// </summary>
        [EnumOrder(4608)]
        RF_NoWalkByDaysVirtual = 5135,
        /// <summary>
        /// DeviceDateWTest (5136) and ValueCheckerTest (5137) are the two values that the
        /// RFConfigurationValueN names skip (N 15 and 16). Their only second names are
        /// aTMaxMinus1Limit_5136 and aTMaxLimit_5137.
        /// </summary>
        [EnumOrder(-1)]
        DeviceDateWTest = 5136,
        /// <summary>
        /// After ValueCheckerTest, the virtual radio-system items take 5138 and 5139, and
        /// RF_RadioModeBits closes the block at 5140. That number is shared with BitsRFRadioMode,
        /// RFConfigByte2, RFCONFIGURATION_RADIOMODE, dP_Flag_5140 and others.
        /// </summary>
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
        /// The three numbered sets sit 4096 apart: SaisonsLeft at 86289, 90385 and 94481, and
        /// DayCount one above each at 86290, 90386 and 94482. Each keeps the EnumOrder of the
        /// unnumbered IW item, 4117 or 4125. virtDayCountII names set 1, because virtDayCountI is
        /// the unnumbered 12562.
        /// </summary>
        [EnumOrder(4125)]
        WalkbyDayCount1IW = 86290,

        /// <summary>
        /// Maximum saison of Maximums, 8 * 3 bytes
        /// </summary>
        [EnumOrder(4117)]
        WalkbySaisonsLeft2IW = 90385,
        /// <summary>
        /// Set 2 (90385, 90386) is also reached as NumWalkbySCLeftChannels2,
        /// NumWalkbySCDaysChannels2, WkbDayCount2, virtSeasonsLeftIIIW, virtDayCountIII and the
        /// oCutoffDay2 literals.
        /// </summary>
        [EnumOrder(4125)]
        WalkbyDayCount2IW = 90386,

        /// <summary>
        /// Maximum saison of Maximums, 8 * 3 bytes
        /// </summary>
        [EnumOrder(4117)]
        WalkbySaisonsLeft3IW = 94481,
        /// <summary>
        /// Set 3 (94481, 94482) holds the largest values in the enum and fits an int easily. Its
        /// second names are NumWalkbySC...Channels3, WkbDayCount3, virtSeasonsLeftIVW,
        /// virtDayCountIV and the oCutoffDay3 literals.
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
        /// HeatGlycolMixRatio (8201) shares EnumOrder 1333 with HeatDC_HeatMedium.
        /// HEAT_GLYCOL_MIX_RATIO (16728) and HeatGlycolMixRatioData (16791) are two further
        /// separate items, not second names of it.
        /// </summary>
        [EnumOrder(1333)]
        HeatGlycolMixRatio = 8201,
        /// <summary>
        /// HeatVolumeMeasurementInletPresent (8202) has no second name. HeatFlowTempInletPresent
        /// (16790) is a separate number.
        /// </summary>
        [EnumOrder(-1)]
        HeatVolumeMeasurementInletPresent = 8202,
        /// <summary>
        /// HeatThermalPower (8203) is also HeatEnergyFlow. ActualPower (16421), POWER (16972) and
        /// MaxPower (16893) are separate items.
        /// </summary>
        [EnumOrder(-1)]
        HeatThermalPower = 8203,

        /// <summary>
        /// User Data code 72: Access number
        /// </summary>
        [EnumOrder(513)]
        HeatUserPassW = 8204,
        /// <summary>
        /// HeatTransferMediumR (8205) and HeatTransferMedium (16820) are different values, so the R
        /// suffix here distinguishes two stored items rather than naming one item twice.
        /// </summary>
        [EnumOrder(-1)]
        HeatTransferMediumR = 8205,
        /// <summary>
        /// The heat configuration container IR is 8448. Its bits run 8449 (HeatDC_HeatMetering) to
        /// 8455 (HeatDC_DisplayUnit) in steps of one. The attribute arguments 1328 to 1334 rise
        /// along with them.
        /// </summary>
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
        /// <summary>
        /// From HeatDC_Unused07 (8456) the step changes from one to two: Unused08 is 8458, Unused12
        /// is 8466, TempSensorCross 8468, ShortRock 8470 and Unused15 8472. A bit index therefore
        /// cannot be derived by simple addition past 8456.
        /// </summary>
        [EnumOrder(-1)]
        HeatDC_Unused07 = 8456,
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
        /// <summary>
        /// HeatDC_HeatCom_TempSensorCross (8468) and HeatDC_HeatCom_ShortRock (8470) carry
        /// EnumOrder 1340 and 1341, the only members in this run after 8455 with an order other
        /// than -1.
        /// </summary>
        [EnumOrder(1340)]
        HeatDC_HeatCom_TempSensorCross = 8468,
        [EnumOrder(1341)]
        HeatDC_HeatCom_ShortRock = 8470,
        [EnumOrder(-1)]
        HeatDC_Unused15 = 8472,
        /// <summary>
        /// The setup container IW is 8512. Its members step 8513, 8514, 8515, then jump to 8529 and
        /// 8530, then 8545 and 8546, then 8548 to 8552 in steps of two.
        /// </summary>
        [EnumOrder(-1)]
        HeatDeviceSetupBitsContainerIW = 8512,
        [EnumOrder(-1)]
        HeatDS_HeatCom_Imp1Active = 8513,
        [EnumOrder(-1)]
        HeatDS_HeatCom_Imp2Active = 8514,
        [EnumOrder(-1)]
        HeatDS_MeasurementUnitScaleIR = 8515,
        /// <summary>
        /// The Kwh (8529) and Joule (8530) scale items share EnumOrder 1328 with
        /// HeatDC_HeatMetering. HeatDsMeasurementUnitScale_Kwh (16777) and _Mj (16778) are separate
        /// numbers, not second names.
        /// </summary>
        [EnumOrder(1328)]
        HeatDS_MeasurementUnitScaleKwh = 8529,
        [EnumOrder(1328)]
        HeatDS_MeasurementUnitScaleJoule = 8530,
        /// <summary>
        /// HeatDS_HeatCom_InpFilter1Active (8545) and 2 (8546) have no second names.
        /// DI_HTA_INPUT_FILTER (16627) and heat_ImpulseEingangsfilter (17292) are separate items.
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
        /// HeatDisplayLevelsVirtual (8574), the mask IR (8575) and the container IW (8576) come
        /// first. Level bit n is then 8577 + n for n from 0 to 9, so level 4 is 8581. The
        /// DI_HEAT_DL_BIT_n and HEAT_DISPLAY_LEVELS_GRAPH_LEVEL_n names are separate numbers from
        /// 16616 and 16717.
        /// </summary>
        [EnumOrder(1296)]
        HeatDisplayLevelsVirtual = 8574,
        [EnumOrder(-1)]
        HeatDisplayLevelsMaskIR = 8575,
        [EnumOrder(-1)]
        HeatDisplayLevelsBitsContainerIW = 8576,
        /// <summary>
        /// HeatDL_ShowLevel0 (8577) is the base for the level arithmetic above. Changing it without
        /// changing the nine that follow would break the 8577 + n rule.
        /// </summary>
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
        [EnumOrder(-1)]
        HeatDL_Unused10 = 8587,
        [EnumOrder(-1)]
        HeatDL_Unused11 = 8588,
        /// <summary>
        /// HeatDL_ShowCheckNumberAnnualValues (8589) and HeatDL_ShowCheckNumberAll (8590) follow
        /// two unused slots (8587, 8588). Only the All item carries an EnumOrder other than -1
        /// (1312).
        /// </summary>
        [EnumOrder(-1)]
        HeatDL_ShowCheckNumberAnnualValues = 8589,
        [EnumOrder(1312)]
        HeatDL_ShowCheckNumberAll = 8590,
        /// <summary>
        /// HeatMBusPrimAddrW (8591) is one of several primary-address items with different numbers:
        /// HeatMBusPrimAddress 16794, HeatMbusPrimAddr 16798, CommonMBusPrimAddr 16559 and
        /// DI_2X11_MBUS_PRIM_ADDRESS 16610. None of these are second names of 8591.
        /// </summary>
        [EnumOrder(1349)]
        HeatMBusPrimAddrW = 8591,
        /// <summary>
        /// HeatMBusSecAddr (8592) carries EnumOrder 1350. HeatConfigMBusSecondAddr (16767) and
        /// MBusSecondaryAddress (16883) are separate items.
        /// </summary>
        [EnumOrder(1350)]
        HeatMBusSecAddr = 8592,
        /// <summary>
        /// If set, then as "impulse input 2", else as "impulse input 1"
        /// </summary>
        [EnumOrder(1344)]
        HeatPulseInputBitW = 8593,
        /// <summary>
        /// EnumOrder 1348 is shared by HeatComMedium, ModuleWaterMeterReading, WaterDisplayLoop and
        /// LeakageDetection, so several members can hold the same attribute argument.
        /// </summary>
        [EnumOrder(1348)]
        HeatComMedium = 8594,
        /// <summary>
        /// HeatComPulseValency (8595) and HeatComPulseValencyCombo1 (16758), like
        /// ChannelPulseValency (16549), are three separate stored items.
        /// </summary>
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
        /// WaterMeterReadingReverse starts the water values at 8960, a jump from ModuleHeatMedium
        /// at 8602. It carries no EnumOrder attribute. ACTUAL_REV_VALUE and WaterVolumeReverse
        /// resolve here.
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
        /// LeakageDetection (8962) is also LeakageDetectionW and LeakageDetectionWater.
        /// AmsLeakageDetection (16439) and LeakageThresholdW (16867) are separate items.
        /// </summary>
        [EnumOrder(1348)]
        LeakageDetection = 8962,
        /// <summary>
        /// LeakageDate (8963) has no EnumOrder attribute. It is also LeakageDateR, while
        /// TECH_LEAKAGE_DATE (17156) is a different value.
        /// </summary>
        LeakageDate = 8963,
        /// <summary>
        /// LeakageDuration (8964) has no EnumOrder attribute. It is also LeakageDurationR, while
        /// TECH_LEAKAGE_DURATION (17157) is a different value.
        /// </summary>
        LeakageDuration = 8964,

        #endregion

        #region Names of the GUI library (004, 009, 016)

        /// <summary>
        /// The names the GUI library, the property grid and the editors use. Where they name an
        /// item above, they are that item; the others are items of their own in the block 13312
        /// (0x3400).
        /// </summary>
        R_WALK_BY_DAYS_PER_SAISON = WalkbyDaysPerSaisonR,
        /// <summary>
        /// The GUI names carry no EnumOrder attribute. I_WALK_BY_DAYS_PER_SAISON resolves to 12545
        /// and the _W form below to 12560, the IR and IW walk-by items.
        /// </summary>
        I_WALK_BY_DAYS_PER_SAISON = WalkbyDaysPerSaisonIR,
        I_WALK_BY_DAYS_PER_SAISON_W = WalkbyDaysPerSaisonIW,
        /// <summary>
        /// R_WALK_BY_DELAY_DAYS resolves to WalkbyDelayDaysR (12547), the same value as
        /// MIU_WHEE_CI_WALK_WALK_DELAY_TIME two entries further on.
        /// </summary>
        R_WALK_BY_DELAY_DAYS = WalkbyDelayDaysR,
        UserPassword = UserPassW,
        /// <summary>
        /// PluseIn1 is the W bit 4110 and PluseIn2 the R bit 4099. Swapping their targets would
        /// swap which stored bit each GUI field edits.
        /// </summary>
        PluseIn1 = DC_DualSensorBitW,
        PluseIn2 = DC_DualSensorBitR,
        /// <summary>
        /// MIU_WHEE_CI_KQ, MIU_WHEE_CI_KCHF and MIU_WHEE_CI_KLEVEL resolve to the R factors 1282,
        /// 1284 and 1286.
        /// </summary>
        MIU_WHEE_CI_KQ = WeightingFactorKqR,
        MIU_WHEE_CI_KCHF = WeightingFactorKchfR,
        MIU_WHEE_CI_KLEVEL = WeightingFactorK20xR,
        /// <summary>
        /// MIU_WHEE_CI_WALK_WALK_DELAY_TIME and R_WALK_BY_DELAY_DAYS both equal 12547, and
        /// MIU_WHEE_SI_INFO_DAYS_HEATING_PER_SAISON and R_WALK_BY_DAYS_PER_SAISON both equal 12544.
        /// A value set under one GUI name shows under the other.
        /// </summary>
        MIU_WHEE_CI_WALK_WALK_DELAY_TIME = WalkbyDelayDaysR,
        MIU_WHEE_SI_INFO_DAYS_HEATING_PER_SAISON = WalkbyDaysPerSaisonR,

        /// <summary>
        /// The GUI items of their own count up by one from 13312, so UserManualPasswordConfirm is
        /// 13313 and AMR_WALK_BY 13315. The last, MIU_WHEE_SI_INFO_TYPE_OF_CALC_POINT, is 13349.
        /// </summary>
        UserManualPassword = 13312,
        UserManualPasswordConfirm = 13313,
        UserAutoPassword = 13314,
        /// <summary>
        /// AMR_WALK_BY (13315) is not RF_MonthlyWalkByModeBit or any other radio-bit value. It is
        /// stored as an item of its own.
        /// </summary>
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
        /// <summary>
        /// MIU_WHEE_CI_MODEL breaks the count: it is defined from AlbatrosDeviceID, declared
        /// further down, which resolves to ModelVersionIR (513). The slot 13336 stays unnamed, and
        /// the count resumes with MIU_WHEE_CI_SUMMER_DIM at 13337.
        /// </summary>
        MIU_WHEE_CI_MODEL = AlbatrosDeviceID,
        MIU_WHEE_CI_SUMMER_DIM = 13337,
        MIU_WHEE_CI_VALVECALC_WHEE_AI_INFO_ENERGY_HOT_SCALE = 13338,
        /// <summary>
        /// The GUI weekday items MON to SUN run 13339 to 13345. They are separate from the radio
        /// day-off bits 5125 to 5131, so setting one does not touch the other.
        /// </summary>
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
        /// <summary>
        /// MIU_WHEE_SI_INFO_TYPE_OF_CALC_POINT (13349) is the highest GUI item; the plugin block
        /// begins at 16384.
        /// </summary>
        MIU_WHEE_SI_INFO_TYPE_OF_CALC_POINT = 13349,

        #endregion

        #region Names of the export plugins (035, 036)

        /// <summary>
        /// The names the REP (035) and XML (036) export plugins look up; each is an item above, so
        /// that a device plugin's Find(id, logical device) knows it (the heat data accept only
        /// their id ranges). Where this program has the thing the name says, it is that item:
        /// the M-Bus header ("MBus" names), fabrication numbers, dates, operating hours,
        /// parameter set.
        /// </summary>
        [EnumOrder(-1)]
        DateTimeMBus = DeviceDateTimeR,
        /// <summary>
        /// DeviceTypeMBus resolves to UserData72DeviceTypeR (259), while the export name Class
        /// resolves to the IR item 260.
        /// </summary>
        [EnumOrder(-1)]
        DeviceTypeMBus = UserData72DeviceTypeR,
        [EnumOrder(-1)]
        EnergyMBus = Energy,
        [EnumOrder(-1)]
        ErrorDateMBus = ErrorDate,
        /// <summary>
        /// FabricationNumber resolves to the R item 268, while FabricationNumberMBus and
        /// FABRICATION_NUMBER resolve to the IR item 269. The plain and MBus export names thus read
        /// different items.
        /// </summary>
        [EnumOrder(-1)]
        FabricationNumber = FabricationNumberR,
        [EnumOrder(-1)]
        FabricationNumberMBus = FabricationNumberIR,
        /// <summary>
        /// LogEntryTime and DateTimeMBus both resolve to DeviceDateTimeR (1025), so a log-entry
        /// time and the device clock are written to the same stored item.
        /// </summary>
        [EnumOrder(-1)]
        LogEntryTime = DeviceDateTimeR,
        [EnumOrder(-1)]
        ManufacturerMBus = UserData72ManufacturerId,
        [EnumOrder(-1)]
        SignatureMBus = UserData72SignatureR,
        [EnumOrder(-1)]
        StatusMBus = UserData72DeviceState,
        [EnumOrder(-1)]
        VersionOnBusMBus = UserData72DeviceSoftwareVersion,
        [EnumOrder(-1)]
        VolumeMBus = VolumeValueActual,
        /// <summary>
        /// OperatingHours and AggregatedOperatingTime both equal DeviceWorkingTimeHours (596). The
        /// day count (597) has the separate names DeviceWorkingTimeDaysR and
        /// MidafenDeviceWorkingTimeDays.
        /// </summary>
        [EnumOrder(-1)]
        OperatingHours = DeviceWorkingTimeHours,
        [EnumOrder(-1)]
        AggregatedOperatingTime = DeviceWorkingTimeHours,
        /// <summary>
        /// Class resolves to UserData72DeviceTypeIR (260), also DeviceTypeIR. DeviceType (16676) is
        /// a separate item.
        /// </summary>
        [EnumOrder(-1)]
        Class = UserData72DeviceTypeIR,
        /// <summary>
        /// ProgramingModeId resolves to ParameterSetIdentIR (774) and ModelPara to
        /// ParameterSetIdentStringR (775). ParameterSet (16975) and ParameterSetVersion (16976) are
        /// separate items.
        /// </summary>
        [EnumOrder(-1)]
        ProgramingModeId = ParameterSetIdentIR,
        [EnumOrder(-1)]
        ModelPara = ParameterSetIdentStringR,

        /// <summary>
        /// Names of another meter family: each is the item of the REP column (RepLanguages) or
        /// XML element its value is written to.
        /// </summary>
        [EnumOrder(-1)]
        Mode = UserData72DeviceSoftwareVersion, // software version
        /// <summary>
        /// MeasuredValue, CurrentConditions, ErrCode, ErrorCodeR and ERROR_CODE all resolve to
        /// ErrorCode (514). HeatErrorCode (8200), HeatErrorE and HeatErrorS are separate items.
        /// </summary>
        [EnumOrder(-1)]
        MeasuredValue = ErrorCode, // error code
        [EnumOrder(-1)]
        MaxValTime = ErrorDate, // error date
        [EnumOrder(-1)]
        Al1Level = Energy, // cumulated energy
        [EnumOrder(-1)]
        Al2Level = VolumeValueActual, // cumulated volume
        [EnumOrder(-1)]
        AlarmSetLevel = ConsumptionValueActual, // cumulated volume of the module and water plugins (6, 7)
        [EnumOrder(-1)]
        AlarmEntryOrExitDelay = UserData72MediumR, // medium
        [EnumOrder(-1)]
        AlarmSetDelay = UserData72MediumIR, // medium
        [EnumOrder(-1)]
        DurationInterval = LastCutOffDayEnergy, // set day value
        /// <summary>
        /// OperatingHoursManufacturer and NumberOfPredecessorRecordings both equal
        /// DateOfLastMonthEnd (54), and OperatingHoursTotalLifeTime and StatisticsStartDate both
        /// equal LastMonthConsumption (32). Each pair reads and writes one stored item.
        /// </summary>
        [EnumOrder(-1)]
        OperatingHoursManufacturer = DateOfLastMonthEnd, // statistic date
        [EnumOrder(-1)]
        OperatingHoursTotalLifeTime = LastMonthConsumption, // first statistic value
        /// <summary>
        /// LastClosingVolume equals 31, which is also LAST_CUTOFF_VALUE,
        /// ConsumptionValueAtLastMonthEnd and ConsumptionValueMonthEnd. LastClosingDate, on the
        /// next line, is the only second name of CutOffDateR (50).
        /// </summary>
        [EnumOrder(-1)]
        LastClosingVolume = ConsumptionValueLastCutOffDay, // volume at cut-off, datapoint 1
        [EnumOrder(-1)]
        LastClosingDate = CutOffDateR, // cut-off date, datapoint 1
        [EnumOrder(-1)]
        NumberOfPredecessorRecordings = DateOfLastMonthEnd, // date of the statistic block
        [EnumOrder(-1)]
        StatisticsStartDate = LastMonthConsumption, // start value of the statistic block

        #endregion

        #region Names of the device plugins and their masks (005-008, 028-034, 040, 041), from 16384 (0x4000)

        /// <summary>
        /// Numbers of their own in this block are 16384 plus the entry's place in the list,
        /// counting from 0, with the list in name order and capitals before small letters; entries
        /// that equal another item still use up their place. For example,
        /// ACTION_READ_CUMULATION_VALUES at place 0 is 16384, AES_USER_KEY_CONTROL at place 7 is
        /// 16391, and CH1_Serviceable_area follows 21 second names at 16489.
        /// </summary>
        [EnumOrder(-1)]
        ACTION_READ_CUMULATION_VALUES = 16384,
        [EnumOrder(-1)]
        ACTION_READ_FACTORY_SETTINGS = 16385,
        /// <summary>
        /// ACTUAL_CUTOFF_DATE resolves to ActualCutoffDateW (52), as do ActualCutoffDate,
        /// ActualCutoffDateIW, CutoffDate, DateOfNextBillPeriod, WaterCutoffDateW,
        /// mbusActualCutoffDate and vActualCutoffDate_52. CURRENT_CUTOFF_DATE instead resolves to
        /// the R item 51.
        /// </summary>
        [EnumOrder(-1)]
        ACTUAL_CUTOFF_DATE = ActualCutoffDateW,
        [EnumOrder(-1)]
        ACTUAL_CUTOFF_VALUE = 16387,
        /// <summary>
        /// ACTUAL_REV_VALUE resolves to WaterMeterReadingReverse (8960) and ACTUAL_VALUE to
        /// ConsumptionValueActual (30). ACTUAL_CUTOFF_VALUE between them has its own number, 16387.
        /// </summary>
        [EnumOrder(-1)]
        ACTUAL_REV_VALUE = WaterMeterReadingReverse,
        [EnumOrder(-1)]
        ACTUAL_VALUE = ConsumptionValueActual,
        [EnumOrder(-1)]
        AES128_RF = RF_CodingBit,
        [EnumOrder(-1)]
        AES_USER_KEY_CONTROL = 16391,
        [EnumOrder(-1)]
        ATM_DEV_DATE = ErrorDate,
        [EnumOrder(-1)]
        ATM_FLOW_DATE = MaxFlowDate,
        [EnumOrder(-1)]
        AbsoluteConsumptionValue = CompleteConsumptionValue,
        [EnumOrder(-1)]
        AcFarSensorR = AC_FarSensorBit,
        [EnumOrder(-1)]
        AcHeatingR = AC_FlagHeatingBit,
        [EnumOrder(-1)]
        AcHighR = AC_FlagHighBit,
        [EnumOrder(-1)]
        AcManipulationR = AC_FlagManipulationBit,
        [EnumOrder(-1)]
        AcSummerR = AC_SummerBit,
        [EnumOrder(-1)]
        AcWinterR = AC_FlagWinterBit,
        [EnumOrder(-1)]
        AccEnergy = 16401,
        [EnumOrder(-1)]
        AccEnergyCutoffDate = 16402,
        [EnumOrder(-1)]
        AccEnergyPreviousYear = 16403,
        [EnumOrder(-1)]
        AccVolume = 16404,
        [EnumOrder(-1)]
        AccVolumeCutoffDate = 16405,
        [EnumOrder(-1)]
        AccVolumePreviousYear = 16406,
        [EnumOrder(-1)]
        AccessLevelId = 16407,
        [EnumOrder(-1)]
        AccessNumber = 16408,
        [EnumOrder(-1)]
        AccessNumberIR = UserData72AccessNumberIR,
        [EnumOrder(-1)]
        AccessNumberR = UserData72AccessNumberR,
        [EnumOrder(-1)]
        ActivationDate = 16411,
        /// <summary>
        /// Names ending in a number written as a literal, such as ActiveAlarm_5134 and Active_5133,
        /// repeat the value of an earlier item and are second names of it. Here that is
        /// RF_RadioSystemBitsVirtAmrOnly and RF_RadioSystemBitsVirtWalkByOnly.
        /// </summary>
        [EnumOrder(-1)]
        ActiveAlarm_5134 = 5134,
        [EnumOrder(-1)]
        Active_5133 = 5133,
        [EnumOrder(-1)]
        ActualCutoffDate = ActualCutoffDateW,
        [EnumOrder(-1)]
        ActualCutoffDateIW = ActualCutoffDateW,
        /// <summary>
        /// ActualCutoffDate_HeatW (16416) has a number of its own and is not ActualCutoffDateW
        /// (52). ModuleCutoffDateW (16916) is a third, separate cutoff-date item.
        /// </summary>
        [EnumOrder(-1)]
        ActualCutoffDate_HeatW = 16416,
        [EnumOrder(-1)]
        ActualDate = DeviceDateIR,
        [EnumOrder(-1)]
        ActualDateTime = 16418,
        [EnumOrder(-1)]
        ActualFlow = 16419,
        [EnumOrder(-1)]
        ActualFlowTemperature = 16420,
        [EnumOrder(-1)]
        ActualPower = 16421,
        [EnumOrder(-1)]
        ActualReturnTemperature = 16422,
        [EnumOrder(-1)]
        ActualTemperatureDifference = 16423,
        [EnumOrder(-1)]
        AesKey = 16424,
        /// <summary>
        /// AlbatrosDeviceID resolves to ModelVersionIR (513). MIU_WHEE_CI_MODEL earlier in the file
        /// is defined from this name, so renumbering ModelVersionIR moves both.
        /// </summary>
        [EnumOrder(-1)]
        AlbatrosDeviceID = ModelVersionIR,
        [EnumOrder(-1)]
        AlbatrosGlobalError = 16426,
        [EnumOrder(-1)]
        AlbatrosGlobalInformation = 16427,
        [EnumOrder(-1)]
        Algorithm20x = WeightingFactorK20xW,
        [EnumOrder(-1)]
        AlgorithmBitsInteger = AlgorithmBitsIntegerR,
        [EnumOrder(-1)]
        AlgorithmControlIR = AlgorithmControlBitsContainerIR,
        [EnumOrder(-1)]
        AlgorithmControlR = AlgorithmControlBitsContainerR,
        [EnumOrder(-1)]
        AlgorithmR = AS_AlgorithmBits,
        [EnumOrder(-1)]
        AlgorithmSettingsIR = AlgorithmSettingsBitsContainerIR,
        [EnumOrder(-1)]
        AlgorithmSettingsR = AlgorithmSettingsBitsContainerR,
        [EnumOrder(-1)]
        AlgorithmSettingsW = AlgorithmSettingsBitsContainerW,
        /// <summary>
        /// All1HDUB resolves to VolumeFlow (779), like CURRENT_FLOW. ActualFlow (16419),
        /// AvgVolumeFlow (16440) and CurrentVolumeFlow (16579) are separate items.
        /// </summary>
        [EnumOrder(-1)]
        All1HDUB = VolumeFlow,
        [EnumOrder(-1)]
        AmrConfigDayCounts = 16437,
        [EnumOrder(-1)]
        AmrConfigIholdSeasons = 16438,
        [EnumOrder(-1)]
        AmsLeakageDetection = 16439,
        [EnumOrder(-1)]
        AvgVolumeFlow = 16440,
        [EnumOrder(-1)]
        BATTERY_REST_TIME = RemainingBatteryPeriodMonths,
        [EnumOrder(-1)]
        BYTE_REMAINING_BATTERY_SERVICE_LIFE = 16442,
        [EnumOrder(-1)]
        BatteryLifetime = 16443,
        [EnumOrder(-1)]
        BatteryWarnTimeR = BatteryWarnTime,
        [EnumOrder(-1)]
        BillingYMD = 16445,
        /// <summary>
        /// BitAcFarSensorR resolves to the whole IR container 4624, while BitAcFarSensorRModbus
        /// resolves to the single bit AC_FarSensorBit (4614). The plain and Modbus names of one bit
        /// therefore address different items.
        /// </summary>
        [EnumOrder(-1)]
        BitAcFarSensorR = AlgorithmControlBitsContainerIR,
        [EnumOrder(-1)]
        BitAcFarSensorRModbus = AC_FarSensorBit,
        [EnumOrder(-1)]
        BitAsDualSensorAllowedR = AlgorithmSettingsBitsContainerIR,
        [EnumOrder(-1)]
        BitAsDualSensorAllowedRModbus = AS_DualSensorAllowedBit,
        [EnumOrder(-1)]
        BitAsSummerSuppressionAllowedR = AS_SummerSuppressionAllowed,
        [EnumOrder(-1)]
        BitDcDualSensor = DC_DualSensorBitR,
        [EnumOrder(-1)]
        BitDcDualSensorModbus = DC_DualSensorBitW,
        /// <summary>
        /// The BitDcHeating weekday pairs run from 16453 to 16466 in name order (Fri, Mon, Sat,
        /// Sun, Thu, Tue, Wed), each Modbus item one above its plain one. These are own numbers,
        /// not the RF day-off bits 5125 to 5131.
        /// </summary>
        [EnumOrder(-1)]
        BitDcHeatingFri = 16453,
        [EnumOrder(-1)]
        BitDcHeatingFriModbus = 16454,
        [EnumOrder(-1)]
        BitDcHeatingMon = 16455,
        [EnumOrder(-1)]
        BitDcHeatingMonModbus = 16456,
        [EnumOrder(-1)]
        BitDcHeatingSat = 16457,
        [EnumOrder(-1)]
        BitDcHeatingSatModbus = 16458,
        [EnumOrder(-1)]
        BitDcHeatingSun = 16459,
        [EnumOrder(-1)]
        BitDcHeatingSunModbus = 16460,
        [EnumOrder(-1)]
        BitDcHeatingThu = 16461,
        [EnumOrder(-1)]
        BitDcHeatingThuModbus = 16462,
        [EnumOrder(-1)]
        BitDcHeatingTue = 16463,
        [EnumOrder(-1)]
        BitDcHeatingTueModbus = 16464,
        [EnumOrder(-1)]
        BitDcHeatingWed = 16465,
        [EnumOrder(-1)]
        BitDcHeatingWedModbus = 16466,
        [EnumOrder(-1)]
        BitDcSummerWinterAnalyse = DC_SummerWinterAnalyseBit,
        [EnumOrder(-1)]
        BitsRFRadioMode = RF_RadioModeBits,
        /// <summary>
        /// The BufferValueBeforeLastSaison names land on the device configuration values 4097 to
        /// 4110. MaxTempCount is 4097 and MinTempCount is 4098, and ValueN is 4096 + N for N from 3
        /// to 14, so Value9 is 4105, DC_SummerWinterAnalyseBit.
        /// </summary>
        [EnumOrder(-1)]
        BufferValueBeforeLastSaisonMaxTempCount = DeviceConfigurationBitsContainerR,
        [EnumOrder(-1)]
        BufferValueBeforeLastSaisonMinTempCount = 4098,
        [EnumOrder(-1)]
        BufferValueBeforeLastSaisonValue10 = 4106,
        [EnumOrder(-1)]
        BufferValueBeforeLastSaisonValue11 = 4107,
        [EnumOrder(-1)]
        BufferValueBeforeLastSaisonValue12 = 4108,
        [EnumOrder(-1)]
        BufferValueBeforeLastSaisonValue13 = 4109,
        [EnumOrder(-1)]
        BufferValueBeforeLastSaisonValue14 = 4110,
        [EnumOrder(-1)]
        BufferValueBeforeLastSaisonValue3 = 4099,
        [EnumOrder(-1)]
        BufferValueBeforeLastSaisonValue4 = 4100,
        [EnumOrder(-1)]
        BufferValueBeforeLastSaisonValue5 = 4101,
        [EnumOrder(-1)]
        BufferValueBeforeLastSaisonValue6 = 4102,
        [EnumOrder(-1)]
        BufferValueBeforeLastSaisonValue7 = 4103,
        [EnumOrder(-1)]
        BufferValueBeforeLastSaisonValue8 = 4104,
        [EnumOrder(-1)]
        BufferValueBeforeLastSaisonValue9 = 4105,
        /// <summary>
        /// BufferValueConsupmtionMininmum (46) and BufferValueConsupmtionPeak (42) resolve to
        /// TemperatureDifference and TemperatureMin. The four buffer names after them resolve to
        /// the season temperatures and counters 38 to 41.
        /// </summary>
        [EnumOrder(-1)]
        BufferValueConsupmtionMininmum = TemperatureDifference,
        [EnumOrder(-1)]
        BufferValueConsupmtionPeak = TemperatureMin,
        [EnumOrder(-1)]
        BufferValueSaisonMaxTempCount = LastSaisonTempMinCounter,
        [EnumOrder(-1)]
        BufferValueTemperatureDifference = LastSaisonTempMaxCounter,
        [EnumOrder(-1)]
        BufferValueTemperatureMax = LastSaisonMaxTemp,
        [EnumOrder(-1)]
        BufferValueTemperatureMin = LastSaisonMinTemp,
        /// <summary>
        /// CH1_Serviceable_area (16489) and CH1_log_sollstichtag (16490) have numbers of their own;
        /// they follow the 21 second names that start at BitDcSummerWinterAnalyse.
        /// </summary>
        [EnumOrder(-1)]
        CH1_Serviceable_area = 16489,
        [EnumOrder(-1)]
        CH1_log_sollstichtag = 16490,
        /// <summary>
        /// CHANNEL_HEAT, CHANNEL_COLD, CHANNEL_IMP1 and CHANNEL_IMP2 resolve to ChannelData0 to
        /// ChannelData3 (8196 to 8199), in the order heat, cold, imp1, imp2 by channel number.
        /// </summary>
        [EnumOrder(-1)]
        CHANNEL_COLD = ChannelData1,
        [EnumOrder(-1)]
        CHANNEL_HEAT = ChannelData0,
        [EnumOrder(-1)]
        CHANNEL_IMP1 = ChannelData2,
        [EnumOrder(-1)]
        CHANNEL_IMP2 = ChannelData3,
        [EnumOrder(-1)]
        CHANNEL_SND_NKE_1 = 16495,
        [EnumOrder(-1)]
        CHANNEL_SND_NKE_2 = 16496,
        [EnumOrder(-1)]
        CHANNEL_SND_NKE_3 = 16497,
        /// <summary>
        /// CH_3_IR resolves to HeatCh3IR (8195). Ch0IR to Ch2IR further down name 8192 to 8194, so
        /// the combined heat channels are n + 8192 for channel n.
        /// </summary>
        [EnumOrder(-1)]
        CH_3_IR = HeatCh3IR,
        [EnumOrder(-1)]
        CMDATELLS_1IFERRDECODE_D = 16499,
        [EnumOrder(-1)]
        CMDATELLS_1TEERRDECODE_D = 16500,
        [EnumOrder(-1)]
        CO2 = 16501,
        [EnumOrder(-1)]
        CURRENT_CUTOFF_DATE = ActualCutoffDateR,
        [EnumOrder(-1)]
        CURRENT_FLOW = VolumeFlow,
        /// <summary>
        /// CaloricAlgorithmControlIR resolves to the IR container 4624, while
        /// CaloricAlgorithmControlIW has its own number (16505) rather than a W container.
        /// </summary>
        [EnumOrder(-1)]
        CaloricAlgorithmControlIR = AlgorithmControlBitsContainerIR,
        [EnumOrder(-1)]
        CaloricAlgorithmControlIW = 16505,
        [EnumOrder(-1)]
        CaloricAlgorithmSelectIW = AlgorithmSettingsBitsContainerW,
        [EnumOrder(-1)]
        CaloricAlgorithmSelectR = AS_AlgorithmBits,
        [EnumOrder(-1)]
        CaloricDualSensor = DC_DualSensorBitW,
        [EnumOrder(-1)]
        CaloricDualSensorOrigin = DC_DualSensorBitR,
        [EnumOrder(-1)]
        CaloricDualSensorWithStart = 16510,
        [EnumOrder(-1)]
        CaloricModeFlags = DC_SummerWinterAnalyseBit,
        /// <summary>
        /// CaloricRadioSystem resolves to RFConfigurationBitsContainerIW (5120), while
        /// CaloricRadioSystemW resolves to RF_RadioSystemBits (5122). The W suffix here moves from
        /// container to bits.
        /// </summary>
        [EnumOrder(-1)]
        CaloricRadioSystem = RFConfigurationBitsContainerIW,
        [EnumOrder(-1)]
        CaloricRadioSystemW = RF_RadioSystemBits,
        [EnumOrder(-1)]
        CaloricSensorWithStartOnly = 16514,
        [EnumOrder(-1)]
        CaloricSingleSensorOnly = 16515,
        [EnumOrder(-1)]
        CaloricSingleSensorWithStart = DC_SingleSensorWithStart_Bit,
        [EnumOrder(-1)]
        CaloricUserBitsIW = DeviceConfigurationBitsContainerIW,
        [EnumOrder(-1)]
        CaloricUserBitsR = DeviceConfigurationBitsContainerR,
        [EnumOrder(-1)]
        CaloricWalkByDelaySelectR = WalkbyDelayDaysR,
        [EnumOrder(-1)]
        CaloricWalkByDelaySelectW = WalkbyDelayDaysW,
        [EnumOrder(-1)]
        CaloricWeightingFactorK20xW = WeightingFactorK20xW,
        [EnumOrder(-1)]
        CaloricWeightingFactorKc2fR = WeightingFactorKcR,
        [EnumOrder(-1)]
        CaloricWeightingFactorKc2fW = WeightingFactorKcW,
        [EnumOrder(-1)]
        CaloricWeightingFactorKchfR = WeightingFactorKchfR,
        [EnumOrder(-1)]
        CaloricWeightingFactorKchfW = WeightingFactorKchfW,
        [EnumOrder(-1)]
        CategoryDeviceConfiguration = DeviceConfigurationBitsContainerIW,
        /// <summary>
        /// Ch0IR, Ch1IR and Ch2IR name HeatCh0IR to HeatCh2IR. Channel1 to Channel4 below count
        /// from 1 over the same zero-based channels, so Channel1 is HeatCh0IR (8192).
        /// </summary>
        [EnumOrder(-1)]
        Ch0IR = HeatCh0IR,
        [EnumOrder(-1)]
        Ch1IR = HeatCh1IR,
        [EnumOrder(-1)]
        Ch2IR = HeatCh2IR,
        [EnumOrder(-1)]
        ChanDataMultiplier = 16530,
        [EnumOrder(-1)]
        ChanMedium = 16531,
        [EnumOrder(-1)]
        ChanSerialNumber = UserData72IdentificationNumber,
        [EnumOrder(-1)]
        ChanSoftwareVersion = UserData72DeviceSoftwareVersion,
        /// <summary>
        /// Channel1 to Channel4 resolve to HeatCh0IR to HeatCh3IR, so channel n in these names is
        /// HeatCh(n-1)IR. ChannelE0 to ChannelE3 count from 0 but resolve to ChannelData0 to
        /// ChannelData3, a different group.
        /// </summary>
        [EnumOrder(-1)]
        Channel1 = HeatCh0IR,
        [EnumOrder(-1)]
        Channel2 = HeatCh1IR,
        [EnumOrder(-1)]
        Channel3 = HeatCh2IR,
        [EnumOrder(-1)]
        Channel4 = HeatCh3IR,
        [EnumOrder(-1)]
        ChannelContainers = ChannelData0,
        [EnumOrder(-1)]
        ChannelE0 = ChannelData0,
        [EnumOrder(-1)]
        ChannelE1 = ChannelData1,
        [EnumOrder(-1)]
        ChannelE2 = ChannelData2,
        [EnumOrder(-1)]
        ChannelE3 = ChannelData3,
        [EnumOrder(-1)]
        ChannelMedium = 16543,
        /// <summary>
        /// ChannelMedium_0 to ChannelMedium_2 resolve to HeatCh0IR to HeatCh2IR, the same items as
        /// Ch0IR and Channel1 to Channel3. ChannelMedium (16543) without a suffix is an item of its
        /// own.
        /// </summary>
        [EnumOrder(-1)]
        ChannelMedium_0 = HeatCh0IR,
        [EnumOrder(-1)]
        ChannelMedium_1 = HeatCh1IR,
        [EnumOrder(-1)]
        ChannelMedium_2 = HeatCh2IR,
        /// <summary>
        /// ChannelNum resolves to UserData72MediumR (257), also MediumR and AlarmEntryOrExitDelay.
        /// ChannelNum70 (16548) has its own number.
        /// </summary>
        [EnumOrder(-1)]
        ChannelNum = UserData72MediumR,
        [EnumOrder(-1)]
        ChannelNum70 = 16548,
        [EnumOrder(-1)]
        ChannelPulseValency = 16549,
        [EnumOrder(-1)]
        ChannelUnitCh0 = 16550,
        [EnumOrder(-1)]
        ChannelUnitCh1 = 16551,
        [EnumOrder(-1)]
        ChannelUnitCh2 = 16552,
        /// <summary>
        /// ClearCutoffEnergyRst resolves to the AC container IR (4624), while CutoffEnergyRst1 to 6
        /// resolve to the single AC bits 4609 to 4614 and LastCutoffEnergyRst to the R container
        /// 4608.
        /// </summary>
        [EnumOrder(-1)]
        ClearCutoffEnergyRst = AlgorithmControlBitsContainerIR,
        /// <summary>
        /// CommChannel_0 to CommChannel_3 resolve to ChannelData0 to ChannelData3, the same targets
        /// as ChannelE0 to ChannelE3, DataChannel1 to DataChannel4, HeatChannel1 to HeatChannel4
        /// and HeatCom1 to HeatCom4.
        /// </summary>
        [EnumOrder(-1)]
        CommChannel_0 = ChannelData0,
        [EnumOrder(-1)]
        CommChannel_1 = ChannelData1,
        [EnumOrder(-1)]
        CommChannel_2 = ChannelData2,
        [EnumOrder(-1)]
        CommChannel_3 = ChannelData3,
        [EnumOrder(-1)]
        CommonDeviceSerialNumber = 16558,
        [EnumOrder(-1)]
        CommonMBusPrimAddr = 16559,
        [EnumOrder(-1)]
        ConsumptionValueActualR = ConsumptionValueActual,
        [EnumOrder(-1)]
        ConsumptionValueActualSaison = CurrentConsumptionValue,
        [EnumOrder(-1)]
        ConsumptionValueAtLastMonthEnd = ConsumptionValueLastCutOffDay,
        /// <summary>
        /// ConsumptionValueBeforeLastSaison resolves to DeviceConfigurationBitsContainerIW (4096),
        /// not to a consumption value. A reader writing it changes the configuration container.
        /// </summary>
        [EnumOrder(-1)]
        ConsumptionValueBeforeLastSaison = DeviceConfigurationBitsContainerIW,
        /// <summary>
        /// ConsumptionValueCoolCons and ConsumptionValueHighCons resolve to MeasureRoomTemp (44)
        /// and MeasureHeatingTemp (45), also RoomTempMeasured and HeatingTempMeasured.
        /// </summary>
        [EnumOrder(-1)]
        ConsumptionValueCoolCons = MeasureRoomTemp,
        [EnumOrder(-1)]
        ConsumptionValueHeatMissing = TemperatureMax,
        [EnumOrder(-1)]
        ConsumptionValueHighCons = MeasureHeatingTemp,
        [EnumOrder(-1)]
        ConsumptionValueLastMonthEnd = LastMonthConsumption,
        [EnumOrder(-1)]
        ConsumptionValueLastSaison = PreviousYearCutOffValue,
        [EnumOrder(-1)]
        ConsumptionValueMonthEnd = ConsumptionValueLastCutOffDay,
        [EnumOrder(-1)]
        ConsumptionValueOverall = CompleteConsumptionValue,
        [EnumOrder(-1)]
        ConsumptionWaterVolume = ConsumptionValueActual,
        [EnumOrder(-1)]
        ContributorUserId = 16572,
        [EnumOrder(-1)]
        ContributorUserName = 16573,
        [EnumOrder(-1)]
        CurrentConditions = ErrorCode,
        [EnumOrder(-1)]
        CurrentEnergy = 16575,
        [EnumOrder(-1)]
        CurrentFlowTemperature = 16576,
        [EnumOrder(-1)]
        CurrentReturnTemperature = 16577,
        [EnumOrder(-1)]
        CurrentVolume = 16578,
        [EnumOrder(-1)]
        CurrentVolumeFlow = 16579,
        [EnumOrder(-1)]
        CurrentVolumeTariff = 16580,
        [EnumOrder(-1)]
        CutoffDate = ActualCutoffDateW,
        [EnumOrder(-1)]
        CutoffDatePreviousYear = 16582,
        /// <summary>
        /// CutoffEnergyRstN is 4608 + N for N from 1 to 6, the AC bits from AC_FlagWinterBit to
        /// AC_FarSensorBit. These are literal second names, so they do not follow a renumbering of
        /// the AC bits.
        /// </summary>
        [EnumOrder(-1)]
        CutoffEnergyRst1 = 4609,
        [EnumOrder(-1)]
        CutoffEnergyRst2 = 4610,
        [EnumOrder(-1)]
        CutoffEnergyRst3 = 4611,
        [EnumOrder(-1)]
        CutoffEnergyRst4 = 4612,
        [EnumOrder(-1)]
        CutoffEnergyRst5 = 4613,
        [EnumOrder(-1)]
        CutoffEnergyRst6 = 4614,
        [EnumOrder(-1)]
        DATE = DeviceDateIR,
        [EnumOrder(-1)]
        DATETIME = DeviceDateTimeR,
        [EnumOrder(-1)]
        DC_INSTALL_ON_SABOTAGE_CONTACT = DC_InstallOnSabotageContactBit,
        [EnumOrder(-1)]
        DC_SABOTAGE_CONTACT_ON = DC_SabotageContactOnBit,
        [EnumOrder(-1)]
        DC_SHOW_PLAIN_TEXT_OPEN = DC_ShowPlainTextOpenBit,
        [EnumOrder(-1)]
        DC_SLEEP_MODE = DC_SleepModeBit,
        [EnumOrder(-1)]
        DC_WHEEL_COUNTER_BEHAVIOR = DC_WheelCounterBehaviorBit,
        [EnumOrder(-1)]
        DEVICE_DETAILS_MODEL_VERSION = 16596,
        [EnumOrder(-1)]
        DEVICE_LG_MEASURED_LEVEL_VALUE_IN_MM = 16597,
        [EnumOrder(-1)]
        DEVICE_LG_MEASURED_LEVEL_VALUE_IN_UNIT = 16598,
        [EnumOrder(-1)]
        DEVICE_PROOF_TOTAL = ProofTotal,
        [EnumOrder(-1)]
        DEVICE_REMAINING_BATTERY_PERIOD = RemainingBatteryPeriodMonths,
        [EnumOrder(-1)]
        DEVICE_SENSOR_SYSTEM = SensorSystemR,
        [EnumOrder(-1)]
        DEV_CREATION_DATE = InstallationDate,
        [EnumOrder(-1)]
        DEV_CURRENT_DATE = DeviceDateTimeR,
        [EnumOrder(-1)]
        DEV_MAIN_TV_VIDEO_OUT_SETTING = 16604,
        /// <summary>
        /// DEV_NETWORK_SERIAL is defined from IdentificationNumberIR, declared further down, which
        /// resolves to UserData72IdentificationNumber (267). C# resolves such forward references as
        /// long as no cycle forms.
        /// </summary>
        [EnumOrder(-1)]
        DEV_NETWORK_SERIAL = IdentificationNumberIR,
        [EnumOrder(-1)]
        DEV_SECOND_TV_VIDEO_OUT_SETTING = 16606,
        [EnumOrder(-1)]
        DEV_SW_VERSION = UserData72DeviceSoftwareVersion,
        [EnumOrder(-1)]
        DI1287_WeightingFactorK20C = WeightingFactorK20xW,
        [EnumOrder(-1)]
        DI1287_WeightingFactorK20CModbus = WeightingFactorK20xR,
        [EnumOrder(-1)]
        DI_2X11_MBUS_PRIM_ADDRESS = 16610,
        [EnumOrder(-1)]
        DI_CHANNEL_BIT_DICT = 16611,
        // the heat queues (031) compare it with the DataId of the item set a step hands on (DataItemsSetWEventArgs)
        [EnumOrder(-1)]
        DI_COMPLETE = EDataType.W,
        /// <summary>
        /// DI_CONTROL resolves to RFConfigurationBitsContainerIW (5120), and DI_NO_CLOCK further on
        /// to the R container 5121.
        /// </summary>
        [EnumOrder(-1)]
        DI_CONTROL = RFConfigurationBitsContainerIW,
        [EnumOrder(-1)]
        DI_HEAD_IMP_UNIT = 16614,
        [EnumOrder(-1)]
        DI_HEAD_READINGVALUE = 16615,
        /// <summary>
        /// DI_HEAT_DL_BIT_n is 16616 + n for n from 0 to 9, own numbers that are not the
        /// HeatDL_ShowLevel bits 8577 to 8586.
        /// </summary>
        [EnumOrder(-1)]
        DI_HEAT_DL_BIT_0 = 16616,
        [EnumOrder(-1)]
        DI_HEAT_DL_BIT_1 = 16617,
        [EnumOrder(-1)]
        DI_HEAT_DL_BIT_2 = 16618,
        [EnumOrder(-1)]
        DI_HEAT_DL_BIT_3 = 16619,
        [EnumOrder(-1)]
        DI_HEAT_DL_BIT_4 = 16620,
        [EnumOrder(-1)]
        DI_HEAT_DL_BIT_5 = 16621,
        [EnumOrder(-1)]
        DI_HEAT_DL_BIT_6 = 16622,
        [EnumOrder(-1)]
        DI_HEAT_DL_BIT_7 = 16623,
        [EnumOrder(-1)]
        DI_HEAT_DL_BIT_8 = 16624,
        [EnumOrder(-1)]
        DI_HEAT_DL_BIT_9 = 16625,
        [EnumOrder(-1)]
        DI_HPTA_HEAT_PULSE_INPUT_ON = 16626,
        [EnumOrder(-1)]
        DI_HTA_INPUT_FILTER = 16627,
        [EnumOrder(-1)]
        DI_IU_HEAT_COLD_WATER = 16628,
        [EnumOrder(-1)]
        DI_MASTER_PARAMETERS = 16629,
        [EnumOrder(-1)]
        DI_NO_CLOCK = RFConfigurationBitsContainerR,
        [EnumOrder(-1)]
        DI_USER_NAME = 16631,
        [EnumOrder(-1)]
        DI_USER_PASSWORD = 16632,
        [EnumOrder(-1)]
        DI_VALUE_BAR = 16633,
        [EnumOrder(-1)]
        DST_Enabled = 16634,
        /// <summary>
        /// DataChannel1 to DataChannel4 resolve to ChannelData0 to ChannelData3, so the number in
        /// the name is one above the channel index.
        /// </summary>
        [EnumOrder(-1)]
        DataChannel1 = ChannelData0,
        [EnumOrder(-1)]
        DataChannel2 = ChannelData1,
        [EnumOrder(-1)]
        DataChannel3 = ChannelData2,
        [EnumOrder(-1)]
        DataChannel4 = ChannelData3,
        /// <summary>
        /// DataItemOmsTransmitPeriodeW resolves to OMSTransmitPeriodeIW (12563), while the W2 and
        /// W3 variants have their own numbers, 16640 and 16641.
        /// </summary>
        [EnumOrder(-1)]
        DataItemOmsTransmitPeriodeW = OMSTransmitPeriodeIW,
        [EnumOrder(-1)]
        DataItemOmsTransmitPeriodeW2 = 16640,
        [EnumOrder(-1)]
        DataItemOmsTransmitPeriodeW3 = 16641,
        [EnumOrder(-1)]
        DataItemOmsWbAverageTransmitPeriodIW = OmsWalkbyAverageTransmitPeriodIW,
        [EnumOrder(-1)]
        DataItemRFSynchronousTimerR = RFSynchronousTimer,
        [EnumOrder(-1)]
        DataItemWalkByDelayDaysW = WalkbyDelayDaysW,
        [EnumOrder(-1)]
        DataItemWbAverageTransmitPeriodIW = WalkbyAverageTransmitPeriodIW,
        [EnumOrder(-1)]
        DataItemWeightingFactorKcValueIW = WeightingFactorKcValueIW,
        [EnumOrder(-1)]
        DataItemWeightingFactorKchfValueIW = WeightingFactorKchfValueIW,
        [EnumOrder(-1)]
        DataItemWeightingFactorKqIW = WeightingFactorKqIW,
        [EnumOrder(-1)]
        DataItemsTempChannels = 16649,
        [EnumOrder(-1)]
        DateActualSCDclutoffDate = ActualCutoffDateR,
        [EnumOrder(-1)]
        DateOfLastMonthEndR = DateOfLastMonthEnd,
        [EnumOrder(-1)]
        DateOfNextBillPeriod = ActualCutoffDateW,
        [EnumOrder(-1)]
        DateOfStatisticsMonthEnd = 16653,
        [EnumOrder(-1)]
        DelayWalkByDays = 16654,
        [EnumOrder(-1)]
        DelayWalkByDays2 = 16655,
        [EnumOrder(-1)]
        DeviceArticleNumber = 16656,
        [EnumOrder(-1)]
        DeviceClock = 16657,
        [EnumOrder(-1)]
        DeviceConfigurationBitsContainer = DeviceConfigurationBitsContainerIW,
        [EnumOrder(-1)]
        DeviceConfigurationBitsIR = 16659,
        [EnumOrder(-1)]
        DeviceConfigurationFlags = 16660,
        [EnumOrder(-1)]
        DeviceConfigurationIW = DeviceConfigurationBitsContainerIW,
        [EnumOrder(-1)]
        DeviceConfigurationR = DeviceConfigurationBitsContainerR,
        /// <summary>
        /// DeviceDate resolves to DeviceDateTimeR (1025), while DeviceDateOnlyNoTimeBase and
        /// DeviceDateWoTime resolve to DeviceDateIR (1024).
        /// </summary>
        [EnumOrder(-1)]
        DeviceDate = DeviceDateTimeR,
        [EnumOrder(-1)]
        DeviceDateOnlyNoTimeBase = DeviceDateIR,
        [EnumOrder(-1)]
        DeviceDateTime = DeviceDateTimeR,
        [EnumOrder(-1)]
        DeviceDateWoTime = DeviceDateIR,
        [EnumOrder(-1)]
        DeviceLocation = 16667,
        [EnumOrder(-1)]
        DeviceLocationW = 16668,
        [EnumOrder(-1)]
        DeviceMachineNumber = 16669,
        [EnumOrder(-1)]
        DeviceNameStatistics = 16670,
        [EnumOrder(-1)]
        DeviceOmsCapableIR = DeviceOmsCapable,
        [EnumOrder(-1)]
        DevicePosition = 16672,
        [EnumOrder(-1)]
        DeviceSetupBitsIW = 16673,
        [EnumOrder(-1)]
        DeviceStateR = UserData72DeviceState,
        [EnumOrder(-1)]
        DeviceTimeZone = 16675,
        [EnumOrder(-1)]
        DeviceType = 16676,
        [EnumOrder(-1)]
        DeviceTypeIR = UserData72DeviceTypeIR,
        [EnumOrder(-1)]
        DeviceTypeR = UserData72DeviceTypeR,
        [EnumOrder(-1)]
        DeviceVersion = 16679,
        [EnumOrder(-1)]
        DeviceWorkingTimeDaysR = DeviceWorkingTimeDays,
        [EnumOrder(-1)]
        DeviceWorkingTimeHoursR = DeviceWorkingTimeHours,
        [EnumOrder(-1)]
        Device_HardwareFeaturesBipsMaxCount = 16682,
        [EnumOrder(-1)]
        Device_HardwareFeaturesHearingIndicatorAvail = 16683,
        [EnumOrder(-1)]
        Device_HardwareFeaturesMicrophoneType = 16684,
        [EnumOrder(-1)]
        Device_HardwareFeaturesRetractorAvail = 16685,
        [EnumOrder(-1)]
        Device_Mode = 16686,
        [EnumOrder(-1)]
        Device_OptionalABCCIfPresence = 16687,
        [EnumOrder(-1)]
        Device_OptionalXABCIfPresence = 16688,
        [EnumOrder(-1)]
        DiAlgorithmBitsIntegerR = AlgorithmBitsIntegerR,
        [EnumOrder(-1)]
        DiAlgorithmSettingsIR = AlgorithmSettingsBitsContainerIR,
        [EnumOrder(-1)]
        DiCaloricParameterSetIdentString = 16691,
        [EnumOrder(-1)]
        DigPicGettingMessageDigest = 16692,
        [EnumOrder(-1)]
        DisplayLoopW = WaterDisplayLoop,
        [EnumOrder(-1)]
        DualSensorAllowedR = AS_DualSensorAllowedBit,
        [EnumOrder(-1)]
        DualSensorR = DC_DualSensorBitR,
        [EnumOrder(-1)]
        DualSensorW = DC_DualSensorBitW,
        [EnumOrder(-1)]
        DueDate = 16697,
        [EnumOrder(-1)]
        Dw7Off = RF_SundayOffBit,
        /// <summary>
        /// ERROR_CODE is defined from ErrorCodeR, declared a few lines below, which itself names
        /// ErrorCode (514). The chain resolves to one value.
        /// </summary>
        [EnumOrder(-1)]
        ERROR_CODE = ErrorCodeR,
        [EnumOrder(-1)]
        EnergyR = Energy,
        [EnumOrder(-1)]
        EnergyValue = Energy,
        [EnumOrder(-1)]
        ErrCode = ErrorCode,
        [EnumOrder(-1)]
        ErrorCodeR = ErrorCode,
        [EnumOrder(-1)]
        ErrorDateR = ErrorDate,
        [EnumOrder(-1)]
        ErrorHours = 16705,
        [EnumOrder(-1)]
        FABRICATION_NUMBER = FabricationNumberIR,
        [EnumOrder(-1)]
        FLOW_DURATION_EXCEED = 16707,
        [EnumOrder(-1)]
        FLOW_RATE = 16708,
        [EnumOrder(-1)]
        FLOW_TEMP = 16709,
        /// <summary>
        /// FlowTemperature resolves to TemperatureInlet (848), while FLOW_TEMP (16709),
        /// ActualFlowTemperature (16420) and CurrentFlowTemperature (16576) are separate items.
        /// </summary>
        [EnumOrder(-1)]
        FlowTemperature = TemperatureInlet,
        [EnumOrder(-1)]
        GUI_DEVICE_NAME = 16711,
        [EnumOrder(-1)]
        HCA_PREVIOUS_YEAR_CUTOFF_VALUE = PreviousYearCutOffValue,
        [EnumOrder(-1)]
        HEAT_DISPLAYS_LEVELS_BITS_IW = 16713,
        [EnumOrder(-1)]
        HEAT_DISPLAY_LEVELS_CHANNEL = 16714,
        [EnumOrder(-1)]
        HEAT_DISPLAY_LEVELS_CHANNEL_VIRTUAL = 16715,
        [EnumOrder(-1)]
        HEAT_DISPLAY_LEVELS_GRAPH_CHECK = 16716,
        /// <summary>
        /// HEAT_DISPLAY_LEVELS_GRAPH_LEVEL_n is 16717 + n for n from 0 to 9, after GRAPH_CHECK
        /// (16716), all own numbers.
        /// </summary>
        [EnumOrder(-1)]
        HEAT_DISPLAY_LEVELS_GRAPH_LEVEL_0 = 16717,
        [EnumOrder(-1)]
        HEAT_DISPLAY_LEVELS_GRAPH_LEVEL_1 = 16718,
        [EnumOrder(-1)]
        HEAT_DISPLAY_LEVELS_GRAPH_LEVEL_2 = 16719,
        [EnumOrder(-1)]
        HEAT_DISPLAY_LEVELS_GRAPH_LEVEL_3 = 16720,
        [EnumOrder(-1)]
        HEAT_DISPLAY_LEVELS_GRAPH_LEVEL_4 = 16721,
        [EnumOrder(-1)]
        HEAT_DISPLAY_LEVELS_GRAPH_LEVEL_5 = 16722,
        [EnumOrder(-1)]
        HEAT_DISPLAY_LEVELS_GRAPH_LEVEL_6 = 16723,
        [EnumOrder(-1)]
        HEAT_DISPLAY_LEVELS_GRAPH_LEVEL_7 = 16724,
        [EnumOrder(-1)]
        HEAT_DISPLAY_LEVELS_GRAPH_LEVEL_8 = 16725,
        [EnumOrder(-1)]
        HEAT_DISPLAY_LEVELS_GRAPH_LEVEL_9 = 16726,
        [EnumOrder(-1)]
        HEAT_DISPLAY_LEVELS_VIRTUAL = 16727,
        [EnumOrder(-1)]
        HEAT_GLYCOL_MIX_RATIO = 16728,
        [EnumOrder(-1)]
        HEAT_PULSE_INPUT = 16729,
        [EnumOrder(-1)]
        HalfMonthlyDate = 16730,
        [EnumOrder(-1)]
        HalfMonthlyEnergy = 16731,
        [EnumOrder(-1)]
        HalfMonthlyVolume = 16732,
        /// <summary>
        /// HaloMonthlyWalkBy5132 is a literal second name of RF_MonthlyWalkByModeBit (5132), as are
        /// RFMonthlyWalkByMode, RfMonthly, RFConfigByte1, RFConfigurationValue11 and
        /// WalkbyChannelAConfigW.
        /// </summary>
        [EnumOrder(-1)]
        HaloMonthlyWalkBy5132 = 5132,
        [EnumOrder(-1)]
        HardwareConfiguration = 16734,
        [EnumOrder(-1)]
        HeatActPulseInput = 16735,
        [EnumOrder(-1)]
        HeatActiveEnergyTariff1 = 16736,
        [EnumOrder(-1)]
        HeatActiveEnergyTariff2 = 16737,
        [EnumOrder(-1)]
        HeatBitFlags = 16738,
        [EnumOrder(-1)]
        HeatChannel1 = ChannelData0,
        [EnumOrder(-1)]
        HeatChannel2 = ChannelData1,
        [EnumOrder(-1)]
        HeatChannel3 = ChannelData2,
        [EnumOrder(-1)]
        HeatChannel4 = ChannelData3,
        [EnumOrder(-1)]
        HeatCom1 = ChannelData0,
        [EnumOrder(-1)]
        HeatCom2 = ChannelData1,
        [EnumOrder(-1)]
        HeatCom3 = ChannelData2,
        [EnumOrder(-1)]
        HeatCom4 = ChannelData3,
        [EnumOrder(-1)]
        HeatComComponent = 16747,
        /// <summary>
        /// HeatComDataContainerDisplayLevelsBits is defined from HEAT_DISPLAYS_LEVELS_BITS_IW
        /// (16713), an own number of this block, not from HeatDisplayLevelsBitsContainerIW (8576).
        /// </summary>
        [EnumOrder(-1)]
        HeatComDataContainerDisplayLevelsBits = HEAT_DISPLAYS_LEVELS_BITS_IW,
        [EnumOrder(-1)]
        HeatComDataContainerId = 16749,
        /// <summary>
        /// HeatComDataContainerParamBits resolves to DeviceSetupBitsIW (16673), an own number, not
        /// HeatDeviceSetupBitsContainerIW (8512).
        /// </summary>
        [EnumOrder(-1)]
        HeatComDataContainerParamBits = DeviceSetupBitsIW,
        [EnumOrder(-1)]
        HeatComFirmwareVersion = 16751,
        [EnumOrder(-1)]
        HeatComFirmwareVersionFlash1 = 16752,
        [EnumOrder(-1)]
        HeatComFirmwareVersionFlash2 = 16753,
        [EnumOrder(-1)]
        HeatComHardwareVariant = 16754,
        [EnumOrder(-1)]
        HeatComImpUnit1 = 16755,
        [EnumOrder(-1)]
        HeatComMediumWater = 16756,
        [EnumOrder(-1)]
        HeatComPulseInputFilterBit1 = 16757,
        [EnumOrder(-1)]
        HeatComPulseValencyCombo1 = 16758,
        [EnumOrder(-1)]
        HeatComRtcDate = 16759,
        [EnumOrder(-1)]
        HeatComRtcHourMinuteSecond = 16760,
        [EnumOrder(-1)]
        HeatComRtcTime = 16761,
        [EnumOrder(-1)]
        HeatComRtcYearMonthDay = 16762,
        [EnumOrder(-1)]
        HeatComSerialNumber = 16763,
        [EnumOrder(-1)]
        HeatComUserId = 16764,
        [EnumOrder(-1)]
        HeatComUserPassword = 16765,
        [EnumOrder(-1)]
        HeatConfigInstallationLocation = 16766,
        [EnumOrder(-1)]
        HeatConfigMBusSecondAddr = 16767,
        [EnumOrder(-1)]
        HeatConfigSerial = 16768,
        [EnumOrder(-1)]
        HeatCooled = 16769,
        [EnumOrder(-1)]
        HeatDeltaT = 16770,
        [EnumOrder(-1)]
        HeatDesignDT = 16771,
        [EnumOrder(-1)]
        HeatDesignFlow1 = 16772,
        [EnumOrder(-1)]
        HeatDesignFlow2 = 16773,
        [EnumOrder(-1)]
        HeatDesignPower = 16774,
        [EnumOrder(-1)]
        HeatDisplayLevelFallbackDispValue = 16775,
        [EnumOrder(-1)]
        HeatDsMeasurementUnitScale_Ir = 16776,
        [EnumOrder(-1)]
        HeatDsMeasurementUnitScale_Kwh = 16777,
        [EnumOrder(-1)]
        HeatDsMeasurementUnitScale_Mj = 16778,
        [EnumOrder(-1)]
        HeatEnergyFlow = HeatThermalPower,
        [EnumOrder(-1)]
        HeatEnergyMeasurementUnitBit100M3 = 16780,
        [EnumOrder(-1)]
        HeatEnergyMeasurementUnitBitM3 = 16781,
        [EnumOrder(-1)]
        HeatErrorE = 16782,
        [EnumOrder(-1)]
        HeatErrorS = 16783,
        [EnumOrder(-1)]
        HeatExtendedBitFlags = 16784,
        [EnumOrder(-1)]
        HeatExternalEnergy = 16785,
        [EnumOrder(-1)]
        HeatFaultConfigFlag = 16786,
        [EnumOrder(-1)]
        HeatFlow = 16787,
        [EnumOrder(-1)]
        HeatFlow1 = 16788,
        [EnumOrder(-1)]
        HeatFlow2 = 16789,
        [EnumOrder(-1)]
        HeatFlowTempInletPresent = 16790,
        [EnumOrder(-1)]
        HeatGlycolMixRatioData = 16791,
        [EnumOrder(-1)]
        HeatLastCutOffDate = 16792,
        [EnumOrder(-1)]
        HeatLastCutOffValue = 16793,
        [EnumOrder(-1)]
        HeatMBusPrimAddress = 16794,
        [EnumOrder(-1)]
        HeatMaxFlow = 16795,
        [EnumOrder(-1)]
        HeatMaxFlow1 = 16796,
        [EnumOrder(-1)]
        HeatMaxFlow2 = 16797,
        [EnumOrder(-1)]
        HeatMbusPrimAddr = 16798,
        [EnumOrder(-1)]
        HeatMedium = 16799,
        [EnumOrder(-1)]
        HeatMeterCoolingEnergy = 16800,
        [EnumOrder(-1)]
        HeatMeterDevSystemPassword = 16801,
        [EnumOrder(-1)]
        HeatMeterMedium = 16802,
        [EnumOrder(-1)]
        HeatMeterReadingImp1 = 16803,
        [EnumOrder(-1)]
        HeatMeterReadingImp2 = 16804,
        [EnumOrder(-1)]
        HeatMeterThermalEnergy = 16805,
        [EnumOrder(-1)]
        HeatOnTimeETotal = 16806,
        [EnumOrder(-1)]
        HeatPulseInput0 = 16807,
        [EnumOrder(-1)]
        HeatPulseInput1 = 16808,
        [EnumOrder(-1)]
        HeatPulseValue = 16809,
        /// <summary>
        /// HeatRemainingOperatingTime resolves to RemainingBatteryPeriodMonths (598), as do
        /// BATTERY_REST_TIME, DEVICE_REMAINING_BATTERY_PERIOD and RemainingBatteryPeriodR.
        /// </summary>
        [EnumOrder(-1)]
        HeatRemainingOperatingTime = RemainingBatteryPeriodMonths,
        [EnumOrder(-1)]
        HeatReturnMaxTemperatureDate = 16811,
        [EnumOrder(-1)]
        HeatReturnTemp1 = 16812,
        [EnumOrder(-1)]
        HeatReturnTemp2 = 16813,
        [EnumOrder(-1)]
        HeatSerialNumber = 16814,
        [EnumOrder(-1)]
        HeatSerialNumberW = 16815,
        [EnumOrder(-1)]
        HeatSettlement = 16816,
        [EnumOrder(-1)]
        HeatSimulatedInput = 16817,
        [EnumOrder(-1)]
        HeatSupplyTemp1 = 16818,
        [EnumOrder(-1)]
        HeatSupplyTemp2 = 16819,
        [EnumOrder(-1)]
        HeatTransferMedium = 16820,
        [EnumOrder(-1)]
        HeatType = 16821,
        [EnumOrder(-1)]
        HeatUserIdW = 16822,
        [EnumOrder(-1)]
        HeatUserPasswordIW = 16823,
        [EnumOrder(-1)]
        HeatUserPasswordW = 16824,
        [EnumOrder(-1)]
        HeatingTempMeasured = MeasureHeatingTemp,
        [EnumOrder(-1)]
        INSTALLATION_LOCATION = InstallationLocationIdW,
        /// <summary>
        /// IUnit resolves to Unit (8597), which carries DependencyOrder 1 on its definition; the
        /// attributes on IUnit itself are only EnumOrder -1.
        /// </summary>
        [EnumOrder(-1)]
        IUnit = Unit,
        /// <summary>
        /// IdentificationNumber is defined from IdentificationNumberIR on the next lines, which
        /// resolves to UserData72IdentificationNumber (267). ChanSerialNumber names 267 too.
        /// </summary>
        [EnumOrder(-1)]
        IdentificationNumber = IdentificationNumberIR,
        [EnumOrder(-1)]
        IdentificationNumberIR = UserData72IdentificationNumber,
        [EnumOrder(-1)]
        ImpComBitCfgDisplayUnit = 16830,
        [EnumOrder(-1)]
        ImpComBitCfgMedium = 16831,
        [EnumOrder(-1)]
        ImpComConfiguration = 16832,
        [EnumOrder(-1)]
        InstallationDateIR = InstallationDate,
        [EnumOrder(-1)]
        InstallationLocation = InstallationLocationIdR,
        [EnumOrder(-1)]
        InstallationLocationId = InstallationLocationIdR,
        [EnumOrder(-1)]
        InstallationTimeIR = InstallationTime,
        [EnumOrder(-1)]
        Interval = RF_RadioSystemBits,
        /// <summary>
        /// Invalid resolves to None (-1), as NOT_SET and Undefined do. Comparing a value against
        /// any of them gives the same result.
        /// </summary>
        [EnumOrder(-1)]
        Invalid = None,
        [EnumOrder(-1)]
        IrdaCommunicationCreditR = IrdaCommunicationCredit,
        [EnumOrder(-1)]
        IsSelectableLogicalDevice = 16840,
        [EnumOrder(-1)]
        LABEL_INST_LOC = InstallationLocationIdR,
        [EnumOrder(-1)]
        LAST_CUTOFF_DATE = LastCutoffDate,
        [EnumOrder(-1)]
        LAST_CUTOFF_VALUE = ConsumptionValueLastCutOffDay,
        [EnumOrder(-1)]
        LAST_MONTH_END = DateOfLastMonthEnd,
        /// <summary>
        /// LAST_MONTH_VALUE_NN is MonthN for NN from 01 to 12, so the two-digit suffix equals the
        /// value.
        /// </summary>
        [EnumOrder(-1)]
        LAST_MONTH_VALUE_01 = Month1,
        [EnumOrder(-1)]
        LAST_MONTH_VALUE_02 = Month2,
        [EnumOrder(-1)]
        LAST_MONTH_VALUE_03 = Month3,
        [EnumOrder(-1)]
        LAST_MONTH_VALUE_04 = Month4,
        [EnumOrder(-1)]
        LAST_MONTH_VALUE_05 = Month5,
        [EnumOrder(-1)]
        LAST_MONTH_VALUE_06 = Month6,
        [EnumOrder(-1)]
        LAST_MONTH_VALUE_07 = Month7,
        [EnumOrder(-1)]
        LAST_MONTH_VALUE_08 = Month8,
        [EnumOrder(-1)]
        LAST_MONTH_VALUE_09 = Month9,
        [EnumOrder(-1)]
        LAST_MONTH_VALUE_10 = Month10,
        [EnumOrder(-1)]
        LAST_MONTH_VALUE_11 = Month11,
        [EnumOrder(-1)]
        LAST_MONTH_VALUE_12 = Month12,
        [EnumOrder(-1)]
        Lang0Te = TemperatureOutlet,
        [EnumOrder(-1)]
        LastCutOffDayEnergyR = LastCutOffDayEnergy,
        [EnumOrder(-1)]
        LastCutoffDateR = LastCutoffDate,
        /// <summary>
        /// LastCutoffEnergyRst resolves to the AC R container 4608, not to a cutoff energy.
        /// LastCutOffDayEnergyR, just above, names LastCutOffDayEnergy (36).
        /// </summary>
        [EnumOrder(-1)]
        LastCutoffEnergyRst = AlgorithmControlBitsContainerR,
        [EnumOrder(-1)]
        LastSaisonMaxTempDateR = LastSaisonMaxTempDate,
        [EnumOrder(-1)]
        LastSaisonMinTempDateR = LastSaisonMinTempDate,
        [EnumOrder(-1)]
        LeakageDateR = LeakageDate,
        [EnumOrder(-1)]
        LeakageDetectionW = LeakageDetection,
        [EnumOrder(-1)]
        LeakageDetectionWater = LeakageDetection,
        [EnumOrder(-1)]
        LeakageDurationR = LeakageDuration,
        [EnumOrder(-1)]
        LeakageThresholdW = 16867,
        [EnumOrder(-1)]
        LogicalDeviceImp1 = 16868,
        [EnumOrder(-1)]
        LogicalDeviceImp2 = 16869,
        [EnumOrder(-1)]
        LogicalDeviceKmz = 16870,
        [EnumOrder(-1)]
        LogicalDeviceMedium = 16871,
        [EnumOrder(-1)]
        LogicalDeviceNumber = 16872,
        [EnumOrder(-1)]
        LogicalDeviceWmz = 16873,
        /// <summary>
        /// MANUAL_KEY_INPUT_5123 is a literal second name of RF_CodingBit (5123). The number
        /// written into the name is its value.
        /// </summary>
        [EnumOrder(-1)]
        MANUAL_KEY_INPUT_5123 = 5123,
        [EnumOrder(-1)]
        MANUFACTURER_II = 16875,
        [EnumOrder(-1)]
        MAX_FLOW_RATE = 16876,
        [EnumOrder(-1)]
        MBDevice_ModelVersion = ModelVersionR,
        [EnumOrder(-1)]
        MBMetering_Diagnose = 16878,
        [EnumOrder(-1)]
        MBusIdentificationNumber = 16879,
        [EnumOrder(-1)]
        MBusManufacturer = 16880,
        [EnumOrder(-1)]
        MBusMedium = 16881,
        [EnumOrder(-1)]
        MBusMedium2 = 16882,
        [EnumOrder(-1)]
        MBusSecondaryAddress = 16883,
        [EnumOrder(-1)]
        MBusSetupButtons = 16884,
        [EnumOrder(-1)]
        MBusSoftwareVersion = 16885,
        [EnumOrder(-1)]
        MEDIUM = UserData72MediumIR,
        [EnumOrder(-1)]
        MEDIUM_II = 16887,
        [EnumOrder(-1)]
        MIN_FLOW_RATE = 16888,
        /// <summary>
        /// Manufacturer and ManufacturerR resolve to UserData72ManufacturerId (256), but
        /// ManufacturerId (16890), MANUFACTURER_II (16875), MBusManufacturer (16880) and
        /// MbManufacturer (16898) are separate items.
        /// </summary>
        [EnumOrder(-1)]
        Manufacturer = UserData72ManufacturerId,
        [EnumOrder(-1)]
        ManufacturerId = 16890,
        [EnumOrder(-1)]
        ManufacturerR = UserData72ManufacturerId,
        [EnumOrder(-1)]
        MaxFlowTemperature = 16892,
        [EnumOrder(-1)]
        MaxPower = 16893,
        [EnumOrder(-1)]
        MaxVolumeFlow = 16894,
        [EnumOrder(-1)]
        MaximumHeatBuildingDate = 16895,
        [EnumOrder(-1)]
        MaximumHeatBuildingMonthly_0x404 = 16896,
        [EnumOrder(-1)]
        MaximumHeatBuildingYearly = 16897,
        [EnumOrder(-1)]
        MbManufacturer = 16898,
        [EnumOrder(-1)]
        MeasuredDataImp1MeterReading = 16899,
        [EnumOrder(-1)]
        MeasuredDataImp2MeterReading = 16900,
        [EnumOrder(-1)]
        MediumR = UserData72MediumR,
        /// <summary>
        /// MeduiumIR stands as written and resolves to UserData72MediumIR (258), as do MEDIUM and
        /// AlarmSetDelay.
        /// </summary>
        [EnumOrder(-1)]
        MeduiumIR = UserData72MediumIR,
        [EnumOrder(-1)]
        MeterMedium = 16903,
        /// <summary>
        /// MeterMonthValueN names only months 1 to 6 and 15, each equal to MonthN. The name list is
        /// sorted, so 15 appears right after 1.
        /// </summary>
        [EnumOrder(-1)]
        MeterMonthValue1 = Month1,
        [EnumOrder(-1)]
        MeterMonthValue15 = Month15,
        [EnumOrder(-1)]
        MeterMonthValue2 = Month2,
        [EnumOrder(-1)]
        MeterMonthValue3 = Month3,
        [EnumOrder(-1)]
        MeterMonthValue4 = Month4,
        [EnumOrder(-1)]
        MeterMonthValue5 = Month5,
        [EnumOrder(-1)]
        MeterMonthValue6 = Month6,
        [EnumOrder(-1)]
        MeterToData_MeterInformation = RFConfigurationBitsContainerIW,
        [EnumOrder(-1)]
        MeterToData_MeterReading = RFConfigurationBitsContainerR,
        [EnumOrder(-1)]
        MetrologyConfig = 16913,
        [EnumOrder(-1)]
        MidafenBatteryExpectedLifetime = BatteryWarnTime,
        [EnumOrder(-1)]
        MidafenDeviceWorkingTimeDays = DeviceWorkingTimeDays,
        [EnumOrder(-1)]
        ModuleCutoffDateW = 16916,
        [EnumOrder(-1)]
        ModuleFirmwareVersion = 16917,
        [EnumOrder(-1)]
        ModuleHardwareVersion = 16918,
        [EnumOrder(-1)]
        ModuleInstallationDate = 16919,
        [EnumOrder(-1)]
        ModuleRadioInterval = 16920,
        [EnumOrder(-1)]
        ModuleRadioMode = 16921,
        [EnumOrder(-1)]
        ModuleSerialNumber = 16922,
        [EnumOrder(-1)]
        ModuleWalkByPreceedingDaysC = 16923,
        [EnumOrder(-1)]
        ModuleWalkByPreceedingDaysLtP = 16924,
        [EnumOrder(-1)]
        ModuleWalkbyThersholdDay = 16925,
        [EnumOrder(-1)]
        ModuleWalkbyThersholdHour = 16926,
        /// <summary>
        /// MonthValueNR is MonthN for N from 1 to 15, the only family naming all fifteen month
        /// slots.
        /// </summary>
        [EnumOrder(-1)]
        MonthValue10R = Month10,
        [EnumOrder(-1)]
        MonthValue11R = Month11,
        [EnumOrder(-1)]
        MonthValue12R = Month12,
        [EnumOrder(-1)]
        MonthValue13R = Month13,
        [EnumOrder(-1)]
        MonthValue14R = Month14,
        [EnumOrder(-1)]
        MonthValue15R = Month15,
        [EnumOrder(-1)]
        MonthValue1R = Month1,
        [EnumOrder(-1)]
        MonthValue2R = Month2,
        [EnumOrder(-1)]
        MonthValue3R = Month3,
        [EnumOrder(-1)]
        MonthValue4R = Month4,
        [EnumOrder(-1)]
        MonthValue5R = Month5,
        [EnumOrder(-1)]
        MonthValue6R = Month6,
        [EnumOrder(-1)]
        MonthValue7R = Month7,
        [EnumOrder(-1)]
        MonthValue8R = Month8,
        [EnumOrder(-1)]
        MonthValue9R = Month9,
        [EnumOrder(-1)]
        MonthlyDate = 16942,
        [EnumOrder(-1)]
        MonthlyEnergy = 16943,
        [EnumOrder(-1)]
        MonthlyTargetExtraction_3 = 16944,
        [EnumOrder(-1)]
        MonthlyTargetExtraction_4 = 16945,
        [EnumOrder(-1)]
        MonthlyVolume = 16946,
        /// <summary>
        /// NONE has the number 16947 and is not None (-1). C# tells the two apart by case, so a
        /// check against NONE does not match unset values.
        /// </summary>
        [EnumOrder(-1)]
        NONE = 16947,
        /// <summary>
        /// NOT_SET resolves to None (-1), so it means the same as Invalid and Undefined.
        /// </summary>
        [EnumOrder(-1)]
        NOT_SET = None,
        [EnumOrder(-1)]
        NetworkAddressR = NetworkAddress,
        [EnumOrder(-1)]
        NetworkId_5138 = 5138,
        [EnumOrder(-1)]
        NoOfDevCh0 = 16951,
        [EnumOrder(-1)]
        NoOfDevCh1 = 16952,
        [EnumOrder(-1)]
        NoOfDevCh2 = 16953,
        [EnumOrder(-1)]
        NoOfDevCh3 = 16954,
        [EnumOrder(-1)]
        NoRadioSupport5130 = 5130,
        /// <summary>
        /// NumWalkbySCDaysChannelsN and NumWalkbySCLeftChannelsN resolve to the numbered walk-by
        /// sets 1 to 3 (86290/86289, 90386/90385, 94482/94481).
        /// </summary>
        [EnumOrder(-1)]
        NumWalkbySCDaysChannels1 = WalkbyDayCount1IW,
        [EnumOrder(-1)]
        NumWalkbySCDaysChannels2 = WalkbyDayCount2IW,
        [EnumOrder(-1)]
        NumWalkbySCDaysChannels3 = WalkbyDayCount3IW,
        [EnumOrder(-1)]
        NumWalkbySCLeftChannels1 = WalkbySaisonsLeft1IW,
        [EnumOrder(-1)]
        NumWalkbySCLeftChannels2 = WalkbySaisonsLeft2IW,
        [EnumOrder(-1)]
        NumWalkbySCLeftChannels3 = WalkbySaisonsLeft3IW,
        [EnumOrder(-1)]
        OldArticleNumberIR = 16962,
        [EnumOrder(-1)]
        OmsConfig = RFConfigurationBitsContainerIW,
        [EnumOrder(-1)]
        OmsTransmitPeriodeIR = OMSTransmitPeriodeIR,
        [EnumOrder(-1)]
        OmsTransmitPeriodeIW = OMSTransmitPeriodeIW,
        [EnumOrder(-1)]
        OmsTransmitPeriodeR = OMSTransmitPeriodeR,
        [EnumOrder(-1)]
        OmsWalkByAverageTransmitPeriod = OmsWalkbyAverageTransmitPeriodIW,
        [EnumOrder(-1)]
        OmsWbAverageTransmitPeriodIW = OmsWalkbyAverageTransmitPeriodIW,
        [EnumOrder(-1)]
        OperatingMode = 16969,
        [EnumOrder(-1)]
        PARAMETERSETIDENT_STRING = ParameterSetIdentStringR,
        [EnumOrder(-1)]
        PEAK_OUTPUT = 16971,
        [EnumOrder(-1)]
        POWER = 16972,
        [EnumOrder(-1)]
        PULSE_INPUT_BIT_IW = 16973,
        [EnumOrder(-1)]
        ParaMediumType = 16974,
        [EnumOrder(-1)]
        ParameterSet = 16975,
        [EnumOrder(-1)]
        ParameterSetVersion = 16976,
        [EnumOrder(-1)]
        ProofTotalR = ProofTotal,
        /// <summary>
        /// PublicHolidays_263 is a literal second name of UserData72SignatureR (263), a user-data
        /// value rather than a holiday item.
        /// </summary>
        [EnumOrder(-1)]
        PublicHolidays_263 = 263,
        [EnumOrder(-1)]
        RETURN_FLOW_TEMP = 16979,
        [EnumOrder(-1)]
        RFCONFIGURATION_CONFIGURE_RFCONFIGURATION = RFConfigurationBitsContainerIW,
        [EnumOrder(-1)]
        RFCONFIGURATION_FUNKPARA = 16981,
        [EnumOrder(-1)]
        RFCONFIGURATION_R = RFConfigurationBitsContainerR,
        [EnumOrder(-1)]
        RFCONFIGURATION_RADIOMODE = RF_RadioModeBits,
        [EnumOrder(-1)]
        RFCONFIGURATION_RADIOSYSTEM = RF_RadioSystemBits,
        [EnumOrder(-1)]
        RFCONFIGURATION_RADIOSYSTEM_VIRT_AMR = RF_RadioSystemBitsVirtAmrOnly,
        [EnumOrder(-1)]
        RFCONFIGURATION_RADIOSYSTEM_VIRT_C = RF_RadioSystemBitsVirtC,
        [EnumOrder(-1)]
        RFCONFIGURATION_RADIOSYSTEM_VIRT_S = RF_RadioSystemBitsVirtS,
        [EnumOrder(-1)]
        RFCONFIGURATION_W = RFConfigurationBitsContainerIW,
        [EnumOrder(-1)]
        RFCONFIGURATION_WALK_BY_DAYS_VIRTUAL = RF_NoWalkByDaysVirtual,
        [EnumOrder(-1)]
        RFCONFIGURATION_WALK_BY_INVERSE = RF_RadioSystemBitsVirtWalkByOnly,
        [EnumOrder(-1)]
        RFCONFIGURATION_W_RADIOMODE = RF_RadioModeBits,
        [EnumOrder(-1)]
        RFCONFIGURATION_W_RADIOSYSTEM = RF_RadioSystemBits,
        /// <summary>
        /// RFConfigByte1 resolves to RF_MonthlyWalkByModeBit (5132) and RFConfigByte2 to
        /// RF_RadioModeBits (5140). They are second names of single items, not byte offsets.
        /// </summary>
        [EnumOrder(-1)]
        RFConfigByte1 = RF_MonthlyWalkByModeBit,
        [EnumOrder(-1)]
        RFConfigByte2 = RF_RadioModeBits,
        [EnumOrder(-1)]
        RFConfiguration = RFConfigurationBitsContainerIW,
        [EnumOrder(-1)]
        RFConfiguration12548 = 12548,
        [EnumOrder(-1)]
        RFConfiguration12552 = 12552,
        [EnumOrder(-1)]
        RFConfigurationIW = RFConfigurationBitsContainerIW,
        [EnumOrder(-1)]
        RFConfigurationR = RFConfigurationBitsContainerR,
        /// <summary>
        /// RFConfigurationValueN is 5121 + N, so Value1 is 5122 and Value14 is 5135, after which
        /// the family skips to Value17 (5138).
        /// </summary>
        [EnumOrder(-1)]
        RFConfigurationValue1 = 5122,
        [EnumOrder(-1)]
        RFConfigurationValue10 = 5131,
        [EnumOrder(-1)]
        RFConfigurationValue11 = 5132,
        [EnumOrder(-1)]
        RFConfigurationValue12 = 5133,
        [EnumOrder(-1)]
        RFConfigurationValue13 = 5134,
        [EnumOrder(-1)]
        RFConfigurationValue14 = 5135,
        [EnumOrder(-1)]
        RFConfigurationValue17 = 5138,
        [EnumOrder(-1)]
        RFConfigurationValue18 = 5139,
        [EnumOrder(-1)]
        RFConfigurationValue19 = 5140,
        [EnumOrder(-1)]
        RFConfigurationValue2 = 5123,
        [EnumOrder(-1)]
        RFConfigurationValue3 = 5124,
        [EnumOrder(-1)]
        RFConfigurationValue4 = 5125,
        [EnumOrder(-1)]
        RFConfigurationValue5 = 5126,
        [EnumOrder(-1)]
        RFConfigurationValue6 = 5127,
        [EnumOrder(-1)]
        RFConfigurationValue7 = 5128,
        [EnumOrder(-1)]
        RFConfigurationValue8 = 5129,
        [EnumOrder(-1)]
        RFConfigurationValue9 = 5130,
        [EnumOrder(-1)]
        RFID_Configuration = RFConfigurationBitsContainerR,
        [EnumOrder(-1)]
        RFLongHeader = RF_LongHeaderBit,
        /// <summary>
        /// RFMode resolves to the R container 5121, while RFRadioMode, further on, resolves to the
        /// IW container 5120 and RFRadioModeBitVirtualSMode to RF_RadioModeBits (5140).
        /// </summary>
        [EnumOrder(-1)]
        RFMode = RFConfigurationBitsContainerR,
        [EnumOrder(-1)]
        RFMonthlyWalkByMode = RF_MonthlyWalkByModeBit,
        [EnumOrder(-1)]
        RFNoWalkByDaysVirtual = RF_NoWalkByDaysVirtual,
        [EnumOrder(-1)]
        RFRadioMode = RFConfigurationBitsContainerIW,
        [EnumOrder(-1)]
        RFRadioModeBitVirtualSMode = RF_RadioModeBits,
        [EnumOrder(-1)]
        RFRadioSystem = RF_RadioSystemBits,
        [EnumOrder(-1)]
        RFRadioSystem2 = 17025,
        /// <summary>
        /// RFRadioSystemVirtualAnyOmsOnly resolves to RF_RadioSystemBitsVirtS (5138),
        /// RFRadioSystemVirtualCModeOnly to VirtC (5139), and RFRadioSystemVirtualSModeOnly to
        /// VirtAmrOnly (5134).
        /// </summary>
        [EnumOrder(-1)]
        RFRadioSystemVirtualAnyOmsOnly = RF_RadioSystemBitsVirtS,
        [EnumOrder(-1)]
        RFRadioSystemVirtualCModeOnly = RF_RadioSystemBitsVirtC,
        [EnumOrder(-1)]
        RFRadioSystemVirtualSModeOnly = RF_RadioSystemBitsVirtAmrOnly,
        [EnumOrder(-1)]
        RFSynchronousTimerR = RFSynchronousTimer,
        [EnumOrder(-1)]
        RFTransmissionMode = 17030,
        /// <summary>
        /// RF_0n_deactivate_Day for n from 4 to 9 resolves to the day-off bits Monday to Saturday
        /// (5125 to 5130). Sunday (5131) is named Dw7Off instead.
        /// </summary>
        [EnumOrder(-1)]
        RF_04_deactivate_Day = RF_MondayOffBit,
        [EnumOrder(-1)]
        RF_05_deactivate_Day = RF_TuesdayOffBit,
        [EnumOrder(-1)]
        RF_06_deactivate_Day = RF_WednesdayOffBit,
        [EnumOrder(-1)]
        RF_07_deactivate_Day = RF_ThursdayOffBit,
        [EnumOrder(-1)]
        RF_08_deactivate_Day = RF_FridayOffBit,
        [EnumOrder(-1)]
        RF_09_deactivate_Day = RF_SaturdayOffBit,
        /// <summary>
        /// RF_CONFIGURATION resolves to RF_RadioSystemBits (5122), while RF_Configuration,
        /// differing only in case, resolves to the R container 5121.
        /// </summary>
        [EnumOrder(-1)]
        RF_CONFIGURATION = RF_RadioSystemBits,
        [EnumOrder(-1)]
        RF_Configuration = RFConfigurationBitsContainerR,
        [EnumOrder(-1)]
        RF_ConfigurationW = RFConfigurationBitsContainerIW,
        [EnumOrder(-1)]
        RadioMode = 17040,
        [EnumOrder(-1)]
        RadioRelevant = 17041,
        [EnumOrder(-1)]
        RadioSetup = 17042,
        [EnumOrder(-1)]
        Radio_Configuration = RFConfigurationBitsContainerIW,
        [EnumOrder(-1)]
        ReadoutOption = 17044,
        [EnumOrder(-1)]
        RecordedPeak = 17045,
        [EnumOrder(-1)]
        RegulationType = 17046,
        [EnumOrder(-1)]
        RemainingBatteryPeriodR = RemainingBatteryPeriodMonths,
        [EnumOrder(-1)]
        ReturnDurationExceedance = 17048,
        [EnumOrder(-1)]
        ReturnTemperature = TemperatureOutlet,
        [EnumOrder(-1)]
        ReturnTemperatureWithMax = TemperatureOutletMax,
        [EnumOrder(-1)]
        RfConfigurationW = RFConfigurationBitsContainerIW,
        [EnumOrder(-1)]
        RfLongHeader = RF_LongHeaderBit,
        [EnumOrder(-1)]
        RfMonthly = RF_MonthlyWalkByModeBit,
        [EnumOrder(-1)]
        RfRadioSystem = RF_RadioSystemBits,
        [EnumOrder(-1)]
        RfReadingOff = 17055,
        [EnumOrder(-1)]
        RfReadingOnOff = 17056,
        [EnumOrder(-1)]
        RoomTempMeasured = MeasureRoomTemp,
        [EnumOrder(-1)]
        SUMMER_WINTER_ANALYSE_BITS_CODED_R = SummerWinterAnalyseBitsCodedR,
        [EnumOrder(-1)]
        SUMMER_WINTER_ANALYSE_BITS_CODED_W = SummerWinterAnalyseBitsCodedW,
        [EnumOrder(-1)]
        SUMMER_WINTER_ANALYSE_I_W = SummerWinterAnalyseBitsContainerIW,
        [EnumOrder(-1)]
        SUMMER_WINTER_ANALYSE_R = SummerWinterAnalyseBitsContainerR,
        [EnumOrder(-1)]
        SUMMER_WINTER_BIT_01 = SW_JanuaryBit,
        [EnumOrder(-1)]
        SUMMER_WINTER_BIT_02 = SW_FebruaryBit,
        [EnumOrder(-1)]
        SUMMER_WINTER_BIT_03 = SW_MarchBit,
        [EnumOrder(-1)]
        SUMMER_WINTER_BIT_04 = SW_AprilBit,
        [EnumOrder(-1)]
        SUMMER_WINTER_BIT_05 = SW_MayBit,
        [EnumOrder(-1)]
        SUMMER_WINTER_BIT_06 = SW_JuneBit,
        [EnumOrder(-1)]
        SUMMER_WINTER_BIT_07 = SW_JulyBit,
        [EnumOrder(-1)]
        SUMMER_WINTER_BIT_08 = SW_AugustBit,
        [EnumOrder(-1)]
        SUMMER_WINTER_BIT_09 = SW_SeptemberBit,
        [EnumOrder(-1)]
        SUMMER_WINTER_BIT_10 = SW_OctoberBit,
        [EnumOrder(-1)]
        SUMMER_WINTER_BIT_11 = SW_NovemberBit,
        [EnumOrder(-1)]
        SUMMER_WINTER_BIT_12 = SW_DecemberBit,
        [EnumOrder(-1)]
        SUPPRESS_BATTERY_WARNING = DC_SuppressBatteryWarningBit,
        [EnumOrder(-1)]
        SUPPRESS_VALUE_DURING_ERROR = DC_SuppressValueDuringErrorBit,
        [EnumOrder(-1)]
        SabotageDetectionDelayW = SabotageDetectionDelay,
        /// <summary>
        /// SecureNetworkEnable_5122, WalkbyChannel0ConfigW and xTimeSetRTC_5122 all resolve to
        /// RF_RadioSystemBits (5122), which has about a dozen names in total.
        /// </summary>
        [EnumOrder(-1)]
        SecureNetworkEnable_5122 = 5122,
        [EnumOrder(-1)]
        SensorChinese = 17078,
        [EnumOrder(-1)]
        SensorSingleDual = 17079,
        [EnumOrder(-1)]
        SensorType = 17080,
        [EnumOrder(-1)]
        SerialNumber = 17081,
        [EnumOrder(-1)]
        ServiceUserW_Bit = 17082,
        [EnumOrder(-1)]
        SetupView = 17083,
        [EnumOrder(-1)]
        ShowNumberTypeHeat = 17084,
        [EnumOrder(-1)]
        SignatureIR = UserData72SignatureIR,
        [EnumOrder(-1)]
        SignatureR = UserData72SignatureR,
        [EnumOrder(-1)]
        SingleSensorWithStart = DC_SingleSensorWithStart_Bit,
        [EnumOrder(-1)]
        SoftwareVersionIR = UserData72DeviceSoftwareVersion,
        [EnumOrder(-1)]
        StartDate = 17089,
        [EnumOrder(-1)]
        Start_5139 = 5139,
        [EnumOrder(-1)]
        StatisticChannelValue = 17091,
        [EnumOrder(-1)]
        StatisticContainerIW = SummerWinterAnalyseBitsContainerIW,
        [EnumOrder(-1)]
        StatisticContainerR = SummerWinterAnalyseBitsContainerR,
        /// <summary>
        /// StatisticContainerValueN is 4865 + N, the summer-winter month bit for month N, so
        /// StatisticContainerValue1 is SW_JanuaryBit (4866).
        /// </summary>
        [EnumOrder(-1)]
        StatisticContainerValue1 = 4866,
        [EnumOrder(-1)]
        StatisticContainerValue10 = 4875,
        [EnumOrder(-1)]
        StatisticContainerValue11 = 4876,
        [EnumOrder(-1)]
        StatisticContainerValue12 = 4877,
        [EnumOrder(-1)]
        StatisticContainerValue2 = 4867,
        [EnumOrder(-1)]
        StatisticContainerValue3 = 4868,
        [EnumOrder(-1)]
        StatisticContainerValue4 = 4869,
        [EnumOrder(-1)]
        StatisticContainerValue5 = 4870,
        [EnumOrder(-1)]
        StatisticContainerValue6 = 4871,
        [EnumOrder(-1)]
        StatisticContainerValue7 = 4872,
        [EnumOrder(-1)]
        StatisticContainerValue8 = 4873,
        [EnumOrder(-1)]
        StatisticContainerValue9 = 4874,
        /// <summary>
        /// StatisticValNN is 17105 + NN for NN from 01 to 14, and StatisticValueNN, from the next
        /// run, is 17120 + NN for NN from 00 to 12. The two families do not overlap.
        /// </summary>
        [EnumOrder(-1)]
        StatisticVal01 = 17106,
        [EnumOrder(-1)]
        StatisticVal02 = 17107,
        [EnumOrder(-1)]
        StatisticVal03 = 17108,
        [EnumOrder(-1)]
        StatisticVal04 = 17109,
        [EnumOrder(-1)]
        StatisticVal05 = 17110,
        [EnumOrder(-1)]
        StatisticVal06 = 17111,
        [EnumOrder(-1)]
        StatisticVal07 = 17112,
        [EnumOrder(-1)]
        StatisticVal08 = 17113,
        [EnumOrder(-1)]
        StatisticVal09 = 17114,
        [EnumOrder(-1)]
        StatisticVal10 = 17115,
        [EnumOrder(-1)]
        StatisticVal11 = 17116,
        [EnumOrder(-1)]
        StatisticVal12 = 17117,
        [EnumOrder(-1)]
        StatisticVal13 = 17118,
        [EnumOrder(-1)]
        StatisticVal14 = 17119,
        [EnumOrder(-1)]
        StatisticValue00 = 17120,
        [EnumOrder(-1)]
        StatisticValue01 = 17121,
        [EnumOrder(-1)]
        StatisticValue02 = 17122,
        [EnumOrder(-1)]
        StatisticValue03 = 17123,
        [EnumOrder(-1)]
        StatisticValue04 = 17124,
        [EnumOrder(-1)]
        StatisticValue05 = 17125,
        [EnumOrder(-1)]
        StatisticValue06 = 17126,
        [EnumOrder(-1)]
        StatisticValue07 = 17127,
        [EnumOrder(-1)]
        StatisticValue08 = 17128,
        [EnumOrder(-1)]
        StatisticValue09 = 17129,
        [EnumOrder(-1)]
        StatisticValue10 = 17130,
        [EnumOrder(-1)]
        StatisticValue11 = 17131,
        [EnumOrder(-1)]
        StatisticValue12 = 17132,
        [EnumOrder(-1)]
        Statistics1707 = 17133,
        [EnumOrder(-1)]
        Status = 17134,
        [EnumOrder(-1)]
        StopDateOfBilling = 17135,
        [EnumOrder(-1)]
        StorageDepth = 17136,
        [EnumOrder(-1)]
        StorageInt = 17137,
        [EnumOrder(-1)]
        StorageInterval = 17138,
        [EnumOrder(-1)]
        SumStorageInt = 17139,
        [EnumOrder(-1)]
        SumStorageMonth = 17140,
        [EnumOrder(-1)]
        SumStorageNumber = 17141,
        [EnumOrder(-1)]
        SumTariff1Rate = 17142,
        [EnumOrder(-1)]
        SumTariff2Rate = 17143,
        [EnumOrder(-1)]
        SumTariff3Rate = 17144,
        [EnumOrder(-1)]
        SumTariff4Rate = 17145,
        [EnumOrder(-1)]
        SummerSuppressionAllowedR = AS_SummerSuppressionAllowed,
        [EnumOrder(-1)]
        SummerValues = DC_SummerValuesBit,
        [EnumOrder(-1)]
        SummerWinter = DC_SummerWinterAnalyseBit,
        [EnumOrder(-1)]
        SummerWinterAnalyse = SummerWinterAnalyseBitsContainerIW,
        [EnumOrder(-1)]
        SummerWinterAnalyseIW = SummerWinterAnalyseBitsContainerIW,
        [EnumOrder(-1)]
        SummerWinterAnalyseR = SummerWinterAnalyseBitsContainerR,
        [EnumOrder(-1)]
        SummerWinterTimeOnOff = DC_SummerWinterAnalyseBit,
        [EnumOrder(-1)]
        SummerweekEndW = 17153,
        [EnumOrder(-1)]
        SuppressDisplayOfKValue = DC_SuppressDisplayOfKValueBit,
        /// <summary>
        /// TECH_FLOW_MAX_OCC resolves to MaxFlow (20). MAX_FLOW_RATE (16876), MaxVolumeFlow (16894)
        /// and HeatMaxFlow (16795) are separate items.
        /// </summary>
        [EnumOrder(-1)]
        TECH_FLOW_MAX_OCC = MaxFlow,
        [EnumOrder(-1)]
        TECH_LEAKAGE_DATE = 17156,
        [EnumOrder(-1)]
        TECH_LEAKAGE_DURATION = 17157,
        [EnumOrder(-1)]
        TEMPERATURE_DIFF = 17158,
        [EnumOrder(-1)]
        TEMPERATURE_DIFFERENCE = TemperatureDifference,
        [EnumOrder(-1)]
        TEMPERATURE_DIFFERENCE_FLOW = TemperatureDifferenceFlow,
        [EnumOrder(-1)]
        TEMPERATURE_INLET = TemperatureInlet,
        [EnumOrder(-1)]
        TEMPERATURE_INLET_MAX = TemperatureInletMax,
        [EnumOrder(-1)]
        TEMPERATURE_INLET_MAX_COUNTER = TemperatureInletMaxCounter,
        [EnumOrder(-1)]
        TEMPERATURE_INLET_MAX_DATE = TemperatureInletMaxDate,
        [EnumOrder(-1)]
        TEMPERATURE_MAX = TemperatureMax,
        [EnumOrder(-1)]
        TEMPERATURE_MAX_DATE = TemperatureMaxDate,
        [EnumOrder(-1)]
        TEMPERATURE_MIN = TemperatureMin,
        [EnumOrder(-1)]
        TEMPERATURE_MIN_DATE = TemperatureMinDate,
        [EnumOrder(-1)]
        TEMPERATURE_OUTLET_MAX = TemperatureOutletMax,
        [EnumOrder(-1)]
        TEMPERATURE_OUTLET_MAX_COUNTER = TemperatureOutletMaxCounter,
        [EnumOrder(-1)]
        TEMPERATURE_OUTLET_MAX_DATE = TemperatureOutletMaxDate,
        [EnumOrder(-1)]
        TagOne = RFConfigurationBitsContainerIW,
        [EnumOrder(-1)]
        Tariff1Rate = 17173,
        [EnumOrder(-1)]
        Tariff2Rate = 17174,
        [EnumOrder(-1)]
        Tariff3Rate = 17175,
        [EnumOrder(-1)]
        Tariff4Rate = 17176,
        [EnumOrder(-1)]
        TariffRegister1 = 17177,
        [EnumOrder(-1)]
        TariffRegister2 = 17178,
        [EnumOrder(-1)]
        TempSensorConfiguration = 17179,
        [EnumOrder(-1)]
        TemperatureMaxDateR = TemperatureMaxDate,
        [EnumOrder(-1)]
        TemperatureMinDateR = TemperatureMinDate,
        [EnumOrder(-1)]
        TransmissionPeriodIW = OMSTransmitPeriodeIW,
        [EnumOrder(-1)]
        UDF_LAST_MONTH_CONSUMPTION = 17183,
        [EnumOrder(-1)]
        UINT_STARTUP_TIME = 17184,
        [EnumOrder(-1)]
        UINT_STOP_TIME = 17185,
        [EnumOrder(-1)]
        USER_ID = UserIdW,
        [EnumOrder(-1)]
        UdfObject = 17187,
        [EnumOrder(-1)]
        Undefined = None,
        /// <summary>
        /// UserId has its own number (17189) and is not UserIdR (592) or UserIdW (593), which
        /// USER_ID and User_codeN1UserNameIdx_1 name.
        /// </summary>
        [EnumOrder(-1)]
        UserId = 17189,
        [EnumOrder(-1)]
        UserPasswordIW = UserPassW,
        [EnumOrder(-1)]
        User_codeN1PassPhrase = UserPassW,
        [EnumOrder(-1)]
        User_codeN1UserNameIdx_1 = UserIdW,
        /// <summary>
        /// Version resolves to WeightingFactorKchfR (1284), not to a software version, which
        /// DeviceVersion (16679) and ChanSoftwareVersion (261) hold.
        /// </summary>
        [EnumOrder(-1)]
        Version = WeightingFactorKchfR,
        [EnumOrder(-1)]
        VolVerbrauch = VolumeValueActual,
        [EnumOrder(-1)]
        VolumeOfDevCh1 = 17195,
        [EnumOrder(-1)]
        WGLookUpR = 17196,
        /// <summary>
        /// WGLookUpRead resolves to WeightingFactorKcR (1280), while WGLookUpR, just above, has its
        /// own number (17196), which WeightingFactorKcDivValueIR further down is defined from.
        /// </summary>
        [EnumOrder(-1)]
        WGLookUpRead = WeightingFactorKcR,
        [EnumOrder(-1)]
        WGLookUpW = WeightingFactorKcValueIW,
        [EnumOrder(-1)]
        WGLookUpWhf = WeightingFactorKchfValueIW,
        [EnumOrder(-1)]
        WalkByDayCount = WalkbyDayCountIW,
        [EnumOrder(-1)]
        WalkByDelayDays = WalkbyDelayDaysW,
        [EnumOrder(-1)]
        WalkByDelayMonths = 17202,
        [EnumOrder(-1)]
        WalkByEndDate = 17203,
        [EnumOrder(-1)]
        WalkByEndHour = 17204,
        [EnumOrder(-1)]
        WalkByMaxFreqSupport5131 = 5131,
        [EnumOrder(-1)]
        WalkByMonths = 17206,
        [EnumOrder(-1)]
        WalkByOnlyReadVolatile5135 = 5135,
        [EnumOrder(-1)]
        WalkByStartDate = 17208,
        [EnumOrder(-1)]
        WalkByStartHour = 17209,
        [EnumOrder(-1)]
        WalkByTransmissionCount = 17210,
        [EnumOrder(-1)]
        WalkByWeekdays = 17211,
        [EnumOrder(-1)]
        Walk_by_and_G3_5127 = 5127,
        [EnumOrder(-1)]
        Walk_by_and_OMS_5126 = 5126,
        [EnumOrder(-1)]
        Walk_by_annually_5129 = 5129,
        [EnumOrder(-1)]
        Walk_by_only_5125 = 5125,
        [EnumOrder(-1)]
        Walk_by_permanent_5128 = 5128,
        /// <summary>
        /// WalkbyChannelXConfigW is 5122 + X for X as a hex digit from 0 to D, so
        /// WalkbyChannelAConfigW is 5132 and WalkbyChannelDConfigW is 5135.
        /// </summary>
        [EnumOrder(-1)]
        WalkbyChannel0ConfigW = 5122,
        [EnumOrder(-1)]
        WalkbyChannel1ConfigW = 5123,
        [EnumOrder(-1)]
        WalkbyChannel2ConfigW = 5124,
        [EnumOrder(-1)]
        WalkbyChannel3ConfigW = 5125,
        [EnumOrder(-1)]
        WalkbyChannel4ConfigW = 5126,
        [EnumOrder(-1)]
        WalkbyChannel5ConfigW = 5127,
        [EnumOrder(-1)]
        WalkbyChannel6ConfigW = 5128,
        [EnumOrder(-1)]
        WalkbyChannel7ConfigW = 5129,
        [EnumOrder(-1)]
        WalkbyChannel8ConfigW = 5130,
        [EnumOrder(-1)]
        WalkbyChannel9ConfigW = 5131,
        [EnumOrder(-1)]
        WalkbyChannelAConfigW = 5132,
        [EnumOrder(-1)]
        WalkbyChannelBConfigW = 5133,
        [EnumOrder(-1)]
        WalkbyChannelCConfigW = 5134,
        [EnumOrder(-1)]
        WalkbyChannelDConfigW = 5135,
        /// <summary>
        /// The month-mode (5138), year-mode (5139) and month-mode status (5140) channel configs
        /// land on the virtual radio-system items VirtS and VirtC and on RF_RadioModeBits.
        /// </summary>
        [EnumOrder(-1)]
        WalkbyChannelMonthModeConfigW = 5138,
        [EnumOrder(-1)]
        WalkbyChannelMonthModeStatusConfigW = 5140,
        [EnumOrder(-1)]
        WalkbyChannelYearModeConfigW = 5139,
        [EnumOrder(-1)]
        WalkbyDayCountDeviceStartFailed = 17234,
        [EnumOrder(-1)]
        WalkbyDaysPerSaison = WalkbyDaysPerSaisonIW,
        [EnumOrder(-1)]
        WalkbyHours = WalkByHoursVirtualW,
        [EnumOrder(-1)]
        WalkbyHoursR = WalkByHoursVirtualR,
        [EnumOrder(-1)]
        WalkbyHoursW = WalkByHoursVirtualW,
        [EnumOrder(-1)]
        WalkbyOnlyWhenReady_5140 = 5140,
        [EnumOrder(-1)]
        WalkbySCDaysChannels = WalkbyDayCountIW,
        [EnumOrder(-1)]
        WalkbySCDaysIW = 17241,
        [EnumOrder(-1)]
        WalkbySCDaysW = 17242,
        [EnumOrder(-1)]
        WalkbySCLeftChannels = WalkbySaisonsLeftIW,
        [EnumOrder(-1)]
        WalkbySCLeftIW = 17244,
        [EnumOrder(-1)]
        WalkbySCLeftW = 17245,
        [EnumOrder(-1)]
        WalkbyUnknownSettableW = 17246,
        [EnumOrder(-1)]
        WalkbyUnknownW = 17247,
        [EnumOrder(-1)]
        WaterCutoffDateW = ActualCutoffDateW,
        [EnumOrder(-1)]
        WaterDisplayLoopW = WaterDisplayLoop,
        [EnumOrder(-1)]
        WaterMediumW = 17250,
        [EnumOrder(-1)]
        WaterMeterReadingW = 17251,
        [EnumOrder(-1)]
        WaterVolumeReverse = WaterMeterReadingReverse,
        [EnumOrder(-1)]
        WbAverageResultKmh = 17253,
        [EnumOrder(-1)]
        WbAverageTransmitPeriodIW = WalkbyAverageTransmitPeriodIW,
        [EnumOrder(-1)]
        WbAvgPeriod = WalkbyAverageTransmitPeriodIW,
        [EnumOrder(-1)]
        WeightingFactorKc2F = WeightingFactorKchfW,
        [EnumOrder(-1)]
        WeightingFactorKcChW = WeightingFactorKcW,
        /// <summary>
        /// WeightingFactorKcDivValueIR is defined from WGLookUpR (17196), an own number of this
        /// block, not from the device weighting items near 1280.
        /// </summary>
        [EnumOrder(-1)]
        WeightingFactorKcDivValueIR = WGLookUpR,
        [EnumOrder(-1)]
        WeightingFactorKcValue = WeightingFactorKcValueIW,
        [EnumOrder(-1)]
        WeightingFactorKcWhW = WeightingFactorKcR,
        [EnumOrder(-1)]
        WeightingFactorKccalCh = WeightingFactorKqW,
        [EnumOrder(-1)]
        WeightingFactorKccalWh = WeightingFactorKqR,
        [EnumOrder(-1)]
        WeightingFactorKchW = WeightingFactorKchfW,
        [EnumOrder(-1)]
        WeightingFactorKchfValue = WeightingFactorKchfValueIW,
        [EnumOrder(-1)]
        WeightingFactorKq = WeightingFactorKqW,
        [EnumOrder(-1)]
        WirelessDeviceAddress = 17266,
        [EnumOrder(-1)]
        WirelessFrequency = 17267,
        [EnumOrder(-1)]
        WirelessInterval = 17268,
        [EnumOrder(-1)]
        WirelessLastTelegramDate = 17269,
        [EnumOrder(-1)]
        WirelessMode = 17270,
        [EnumOrder(-1)]
        WirelessRssi = 17271,
        [EnumOrder(-1)]
        WirelessTelegramCount = 17272,
        [EnumOrder(-1)]
        WirelessTransmissionMode = 17273,
        /// <summary>
        /// WkbDayCount1 to WkbDayCount3 resolve to the numbered IW sets 86290, 90386 and 94482.
        /// WkbDayCountIR, IW and R resolve to 12557, 12562 and 12546.
        /// </summary>
        [EnumOrder(-1)]
        WkbDayCount1 = WalkbyDayCount1IW,
        [EnumOrder(-1)]
        WkbDayCount2 = WalkbyDayCount2IW,
        [EnumOrder(-1)]
        WkbDayCount3 = WalkbyDayCount3IW,
        [EnumOrder(-1)]
        WkbDayCountIR = WalkbyDayCountIR,
        [EnumOrder(-1)]
        WkbDayCountIW = WalkbyDayCountIW,
        [EnumOrder(-1)]
        WkbDayCountModification = 17279,
        [EnumOrder(-1)]
        WkbDayCountR = WalkbyDayCountR,
        /// <summary>
        /// WriteAccessToDevice_AesKey resolves to AESKeyW (595). AesKey (16424) is a separate item,
        /// so the two AES names do not share a stored value.
        /// </summary>
        [EnumOrder(-1)]
        WriteAccessToDevice_AesKey = AESKeyW,
        [EnumOrder(-1)]
        WriteAccessToDevice_UserId = UserIdW,
        [EnumOrder(-1)]
        WriteAccessToDevice_UserPassword = UserPassW,
        /// <summary>
        /// Names starting with a small letter sort after the capitals, which is why aDeltaOn_5123
        /// and the o-prefixed literals come last. Each of these literals lands on an existing
        /// value.
        /// </summary>
        [EnumOrder(-1)]
        aDeltaOn_5123 = 5123,
        [EnumOrder(-1)]
        aQnMax_5139 = 5139,
        [EnumOrder(-1)]
        aSmaxLimit_5138 = 5138,
        [EnumOrder(-1)]
        aTMaxLimit_5137 = 5137,
        [EnumOrder(-1)]
        aTMaxMinus1Limit_5136 = 5136,
        /// <summary>
        /// cDim_v5_lower_limit_c_appMethod_4614 resolves to AC_FarSensorBit (4614), as do
        /// CutoffEnergyRst6 and AcFarSensorR.
        /// </summary>
        [EnumOrder(-1)]
        cDim_v5_lower_limit_c_appMethod_4614 = 4614,
        [EnumOrder(-1)]
        dP_Flag_5140 = 5140,
        [EnumOrder(-1)]
        heat_GesamtFluss = VolumeValueActual,
        [EnumOrder(-1)]
        heat_ImpulseEingangsfilter = 17292,
        [EnumOrder(-1)]
        heat_Impulseingang = 17293,
        [EnumOrder(-1)]
        heat_aktuellerDurchfluss = 17294,
        [EnumOrder(-1)]
        mbusActualCutoffDate = ActualCutoffDateW,
        [EnumOrder(-1)]
        mbusActualCutoffDay = ActualCutoffDateR,
        [EnumOrder(-1)]
        mbusAlarmRecord = UserData72DeviceState,
        [EnumOrder(-1)]
        mbusLastMonthCutoffDate = DateOfLastMonthEnd,
        [EnumOrder(-1)]
        mbusVolumeActual = ConsumptionValueActual,
        [EnumOrder(-1)]
        mbusVolumeLatest = CurrentConsumptionValue,
        [EnumOrder(-1)]
        oCIU_BlockID_4106 = 4106,
        [EnumOrder(-1)]
        oCIU_DataType_4104 = 4104,
        [EnumOrder(-1)]
        oCIU_DataVersion_4103 = 4103,
        [EnumOrder(-1)]
        oCIU_RadioModulation_4107 = 4107,
        [EnumOrder(-1)]
        oCIU_RadioOptions_4109 = 4109,
        [EnumOrder(-1)]
        oCIU_RadioType_4102 = 4102,
        [EnumOrder(-1)]
        oCIU_TxRateEW_4108 = 4108,
        /// <summary>
        /// The oCutoffDay2 and oCutoffDay3 literals land on the numbered walk-by sets 2 and 3
        /// (90385/90386, 94481/94482). oLogActualCutoffDateTime_86290 and
        /// oLogCutoffWarningLimit_86289 land on set 1.
        /// </summary>
        [EnumOrder(-1)]
        oCutoffDay2DateTime_90386 = 90386,
        [EnumOrder(-1)]
        oCutoffDay2_90385 = 90385,
        [EnumOrder(-1)]
        oCutoffDay3DateTime_94482 = 94482,
        [EnumOrder(-1)]
        oCutoffDay3_94481 = 94481,
        [EnumOrder(-1)]
        oDateSetRTC_5121 = 5121,
        /// <summary>
        /// oLD_Max_Vol_777 resolves to InstallationLocationIdW (777), also INSTALLATION_LOCATION;
        /// 777 is not a volume item here.
        /// </summary>
        [EnumOrder(-1)]
        oLD_Max_Vol_777 = 777,
        /// <summary>
        /// The oLd_ literals land on user-data values: 264 and 265 are the IR signature and R
        /// access number, 266 the IR access number, 268 and 269 the fabrication numbers, and 512 to
        /// 514 the model versions and ErrorCode.
        /// </summary>
        [EnumOrder(-1)]
        oLd_AlarmCountersLast_266 = 266,
        [EnumOrder(-1)]
        oLd_AlarmCountersLast_269 = 269,
        [EnumOrder(-1)]
        oLd_AlarmCountersLast_512 = 512,
        [EnumOrder(-1)]
        oLd_AlarmCountersLast_514 = 514,
        [EnumOrder(-1)]
        oLd_AlarmCounters_268 = 268,
        [EnumOrder(-1)]
        oLd_AlarmCounters_513 = 513,
        [EnumOrder(-1)]
        oLd_ContMinutes_265 = 265,
        [EnumOrder(-1)]
        oLd_ContValue_264 = 264,
        /// <summary>
        /// The oLog literals 256 to 262 and 267 land on the user-data code 72 items from
        /// UserData72ManufacturerId to UserData72DeviceState and on UserData72IdentificationNumber.
        /// </summary>
        [EnumOrder(-1)]
        oLogActualCutoffDate2_257 = 257,
        [EnumOrder(-1)]
        oLogActualCutoffDateTime_86290 = 86290,
        [EnumOrder(-1)]
        oLogActualCutoffDate_256 = 256,
        [EnumOrder(-1)]
        oLogCutWaterOFF_267 = 267,
        [EnumOrder(-1)]
        oLogCutoff3_258 = 258,
        [EnumOrder(-1)]
        oLogCutoff4_259 = 259,
        [EnumOrder(-1)]
        oLogCutoff5_260 = 260,
        [EnumOrder(-1)]
        oLogCutoff6_261 = 261,
        [EnumOrder(-1)]
        oLogCutoff7_262 = 262,
        [EnumOrder(-1)]
        oLogCutoffWarningLimit_86289 = 86289,
        [EnumOrder(-1)]
        oMTUEncrypt_CIURadioDecrementActive_4879 = 4879,
        [EnumOrder(-1)]
        oMTUEncrypt_CIURadio_4101 = 4101,
        [EnumOrder(-1)]
        oMTUSignalStrengthTransponder_4099 = 4099,
        [EnumOrder(-1)]
        oMTUSignalStrengthTransponder_4865 = 4865,
        /// <summary>
        /// oMbusNmx4_99 and oMbusOmsUi_100 resolve to DataCollectionInternal (99) and InvalidUdf
        /// (100).
        /// </summary>
        [EnumOrder(-1)]
        oMbusNmx4_99 = 99,
        [EnumOrder(-1)]
        oMbusOmsUi_100 = 100,
        /// <summary>
        /// oMod01_MinPressureVoltage_12801 resolves to NetworkAddress (12801), also
        /// NetworkAddressR.
        /// </summary>
        [EnumOrder(-1)]
        oMod01_MinPressureVoltage_12801 = 12801,
        [EnumOrder(-1)]
        oMod10_CoilEnable_4358 = 4358,
        [EnumOrder(-1)]
        oMod10_CoilOutPutEnabled_4355 = 4355,
        [EnumOrder(-1)]
        oMod10_ExtendRadioLifetime_4354 = 4354,
        [EnumOrder(-1)]
        oMod10_OrificeAlarmContactRemove_4352 = 4352,
        [EnumOrder(-1)]
        oMod10_RadioBlockPower_4353 = 4353,
        [EnumOrder(-1)]
        oMod10_SendStartUpAlarmStatus_4357 = 4357,
        [EnumOrder(-1)]
        oMod10_SendStartUpAlarm_4356 = 4356,
        [EnumOrder(-1)]
        oMod18_Ye_Negative_4612 = 4612,
        [EnumOrder(-1)]
        oMod18_Ye_Positive_4613 = 4613,
        [EnumOrder(-1)]
        oMod18_Ym_Negative_4608 = 4608,
        [EnumOrder(-1)]
        oMod18_Ym_Positive_4609 = 4609,
        [EnumOrder(-1)]
        oMod18_Yt_Negative_4610 = 4610,
        [EnumOrder(-1)]
        oMod18_Yt_Positive_4611 = 4611,
        /// <summary>
        /// oMod24_WM_MultiModbusMode_12800 and oMultiModbusAddress_12802 resolve to
        /// RFSynchronousTimer (12800) and DeviceOmsCapable (12802).
        /// </summary>
        [EnumOrder(-1)]
        oMod24_WM_MultiModbusMode_12800 = 12800,
        [EnumOrder(-1)]
        oMultiModbusAddress_12802 = 12802,
        /// <summary>
        /// The oPar literals 1024 to 1031 land one for one on the date items DeviceDateIR to
        /// InstallationTime, and 768 to 776 on the proof and RF usage items.
        /// </summary>
        [EnumOrder(-1)]
        oParAlarmDN_1024 = 1024,
        [EnumOrder(-1)]
        oParClearVol1_769 = 769,
        [EnumOrder(-1)]
        oParColdMD1Dummy5_776 = 776,
        [EnumOrder(-1)]
        oParConfigName_768 = 768,
        [EnumOrder(-1)]
        oParCounterFormat_772 = 772,
        [EnumOrder(-1)]
        oParEVCtrl_1025 = 1025,
        [EnumOrder(-1)]
        oParNmxID_774 = 774,
        [EnumOrder(-1)]
        oParNmxVersion_775 = 775,
        [EnumOrder(-1)]
        oParNniPower_1028 = 1028,
        [EnumOrder(-1)]
        oParNniRxDIP_1027 = 1027,
        [EnumOrder(-1)]
        oParNniRxP2P_1029 = 1029,
        [EnumOrder(-1)]
        oParNniRxSF_1026 = 1026,
        [EnumOrder(-1)]
        oParNniTxP2P_1030 = 1030,
        [EnumOrder(-1)]
        oParNniTxSF_1031 = 1031,
        /// <summary>
        /// oParPulseFactor_1286, oParPulseIn_1284, oParPulseMaximum_1288 and oParPulseOutput_1290
        /// land on K20xR, KchfR, KcValueIR and KchfValueIR.
        /// </summary>
        [EnumOrder(-1)]
        oParPulseFactor_1286 = 1286,
        [EnumOrder(-1)]
        oParPulseIn_1284 = 1284,
        [EnumOrder(-1)]
        oParPulseMaximum_1288 = 1288,
        [EnumOrder(-1)]
        oParPulseOutput_1290 = 1290,
        [EnumOrder(-1)]
        oParSerialModbusSlaveSetting_771 = 771,
        [EnumOrder(-1)]
        oParValveCtrl_773 = 773,
        /// <summary>
        /// userId2Encoded carries 17374, the largest own number in this block. The literals after
        /// it repeat values of earlier items.
        /// </summary>
        [EnumOrder(-1)]
        userId2Encoded = 17374,
        [EnumOrder(-1)]
        userIdEncoded = UserIdW,
        [EnumOrder(-1)]
        userPwdEncoded = UserPassW,
        /// <summary>
        /// vActualCutoffDate_52 is a literal second name of ActualCutoffDateW (52), so it does not
        /// follow if that item is renumbered.
        /// </summary>
        [EnumOrder(-1)]
        vActualCutoffDate_52 = 52,
        /// <summary>
        /// virtDayCountI to IV resolve to WalkbyDayCountIW and the numbered sets 1 to 3, so the
        /// Roman numeral is one above the set number.
        /// </summary>
        [EnumOrder(-1)]
        virtDayCountI = WalkbyDayCountIW,
        [EnumOrder(-1)]
        virtDayCountII = WalkbyDayCount1IW,
        [EnumOrder(-1)]
        virtDayCountIII = WalkbyDayCount2IW,
        [EnumOrder(-1)]
        virtDayCountIV = WalkbyDayCount3IW,
        /// <summary>
        /// virtDayCountW is defined from WalkbySCDaysW (17242), an own number, not from a device
        /// walk-by item.
        /// </summary>
        [EnumOrder(-1)]
        virtDayCountW = WalkbySCDaysW,
        [EnumOrder(-1)]
        virtDaysPerSaison = WalkbyDaysPerSaisonR,
        [EnumOrder(-1)]
        virtDaysPerSaisonI = WalkbyDaysPerSaisonIR,
        [EnumOrder(-1)]
        virtDaysPerSaisonIW = WalkbyDaysPerSaisonIW,
        /// <summary>
        /// virtSeasonsLeftIW to IVW resolve to WalkbySaisonsLeftIW (12561) and the numbered sets 1
        /// to 3, with the same one-above numbering as virtDayCount.
        /// </summary>
        [EnumOrder(-1)]
        virtSeasonsLeftIIIW = WalkbySaisonsLeft2IW,
        [EnumOrder(-1)]
        virtSeasonsLeftIIW = WalkbySaisonsLeft1IW,
        [EnumOrder(-1)]
        virtSeasonsLeftIVW = WalkbySaisonsLeft3IW,
        [EnumOrder(-1)]
        virtSeasonsLeftIW = WalkbySaisonsLeftIW,
        /// <summary>
        /// virtSeasonsLeftW is defined from WalkbySCLeftW (17245), an own number of this block.
        /// </summary>
        [EnumOrder(-1)]
        virtSeasonsLeftW = WalkbySCLeftW,
        [EnumOrder(-1)]
        virtWalkByHoursW = WalkByHoursVirtualW,
        [EnumOrder(-1)]
        virtWalkbyDelayDaysW = WalkbyDelayDaysW,
        /// <summary>
        /// xTimeSetRTC_5122 is the last member and a literal second name of RF_RadioSystemBits
        /// (5122).
        /// </summary>
        [EnumOrder(-1)]
        xTimeSetRTC_5122 = 5122,

        #endregion
    }
}
