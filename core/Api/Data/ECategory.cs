using Taldetec.Api.Common.Attributes;

namespace Taldetec.Api.Data
{
  /// <summary>
  /// Provides the category the following elements belong to.
  /// </summary>
  public enum ECategory
  {
    /// <summary>
    /// The display order comes from EnumOrder, not from the numeric value: Common is 15 but sorts
    /// 14th, and ConsumptionValues is 19 but sorts 16th. New entries need both an unused value and
    /// an unused order position.
    /// </summary>
    [EnumOrder(0)]
    None = 0,
    /// <summary>
    /// General elements
    /// </summary>
    [EnumOrder(14)]
    Common = 15,
    /// <summary>
    /// Identification elements
    /// </summary>
    [EnumOrder(1)]
    DeviceIdentification = 1,
    /// <summary>
    /// Information elements
    /// </summary>
    [EnumOrder(17)]
    DeviceInformation = 16,
    /// <summary>
    /// Information elements
    /// </summary>
    [EnumOrder(2)]
    DeviceInfoR = 2,
    /// <summary>
    /// Security elements
    /// </summary>
    [EnumOrder(3)]
    SecurityInfo = 3,
    /// <summary>
    /// Radio settings elements
    /// </summary>
    [EnumOrder(19)]
    RadioSettings = 17,
    /// <summary>
    /// Consumption elements
    /// </summary>
    [EnumOrder(4)]
    ConsumptionValuesAn = 4,
    /// <summary>
    /// Heating device elements
    /// </summary>
    [EnumOrder(20)]
    HeatingDeviceValues = 18,
    /// <summary>
    /// Actual elements
    /// </summary>
    [EnumOrder(5)]
    ActualValues = 5,
    /// <summary>
    /// Maximum elements
    /// </summary>
    [EnumOrder(6)]
    MaximumValues = 6,
    /// <summary>
    /// Statistic elements
    /// </summary>
    [EnumOrder(7)]
    StatisticValues = 7,
    /// <summary>
    /// Parameterize elements
    /// </summary>
    [EnumOrder(8)]
    ParamData = 8,
    /// <summary>
    /// other device elements
    /// </summary>
    [EnumOrder(9)]
    ParamSummerWinterAnalyze = 9,
    /// <summary>
    /// Entries from here on are not listed in numeric order; read the value and the EnumOrder of
    /// each one.
    /// </summary>
    [EnumOrder(16)]
    ConsumptionValues = 19,
    [EnumOrder(15)]
    CategoryCutOffDay = 20,
    [EnumOrder(18)]
    DataForModuleMeter = 22,
    [EnumOrder(21)]
    Test = 14,
    [EnumOrder(22)]
    ChannelData = 21,

    /// <summary>
    /// These four use the same number for value and order.
    /// </summary>
    [EnumOrder(10)]
    WalkByInfo = 10,
    [EnumOrder(11)]
    WirelessInfo = 11,
    [EnumOrder(12)]
    AdditionalInfo = 12,
    [EnumOrder(13)]
    ShowOnDisplay = 13,
    // name the module design (007) uses for the diagnostic (test) items
    [EnumOrder(21)]
    DIAG_STATUS = Test,
    // name the heat plugin (031) uses for the read device information
    [EnumOrder(2)]
    Info = DeviceInfoR,

    // names the categories of the device plugin base (029) use
    [EnumOrder(14)]
    CommonData = Common,
    [EnumOrder(1)]
    Identification = DeviceIdentification,
    [EnumOrder(2)]
    DeviceDescription = DeviceInfoR,
    [EnumOrder(3)]
    SecurityInformation = SecurityInfo,
    [EnumOrder(4)]
    DueDateValues = ConsumptionValuesAn,
    [EnumOrder(20)]
    HeatMeterValues = HeatingDeviceValues,
    [EnumOrder(8)]
    ParameterData = ParamData,
    [EnumOrder(9)]
    ParameterSummerWinterAnalyze = ParamSummerWinterAnalyze,
    [EnumOrder(16)]
    MeterReadingsValues = ConsumptionValues,
    [EnumOrder(18)]
    DataForLogicalDevice2 = DataForModuleMeter,
    [EnumOrder(21)]
    TEST = Test,
    [EnumOrder(22)]
    LogicalDevice1Data = ChannelData,
    [EnumOrder(10)]
    WalkByInformation = WalkByInfo,
    [EnumOrder(11)]
    WirelessInformation = WirelessInfo,
    [EnumOrder(12)]
    AdditionalInformation = AdditionalInfo,
  }
}
