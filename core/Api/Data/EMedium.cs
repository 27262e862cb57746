namespace Taldetec.Api.Data
{
  /// <summary>
  /// Device medium types as defined by OMS and given by the DVO files.
  /// </summary>
  public enum EMedium : uint
  {
    /// <summary>
    /// Undefined is int.MaxValue, outside every real medium code, and 14 and 16 are not defined.
    /// Casting an unknown code to EMedium does not fail; check it with Enum.IsDefined.
    /// </summary>
    Undefined = 2147483647,

    Other = 0,
    
    Oil = 1,
    
    Electricity = 2,
    
    Gas = 3,
    
    HeatMeterReturnFlow = 4,
    
    Steam = 5,
    
    WarmWaterMeter = 6,

    WaterMeter = 7,

    HeatCostAllocator = 8,

    CompressedAir = 9,

    CoolingLoadMeterReturnFlow = 10,

    CoolingLoadMeterForwardFlow = 11,

    HeatMeterForwardFlow = 12,

    HeatOrColdMeter = 13,
    
    /// <summary>
    /// Values that exist in both enums use the same number as EMedium, so casting between them
    /// keeps the medium.
    /// </summary>
    UnknownDeviceType = 15,

    DualWaterMeter = 17,

    RadioConverterMeter = 55,

    // names the device plugin base (029) uses: All and Unknown stand for "no medium given"
    All = Undefined,
    Unknown = Undefined,
    OTHER = Other,
    HEAT = HeatMeterReturnFlow,
    HEAT_INLET = HeatMeterForwardFlow,
    WARM_WATER = WarmWaterMeter,
    WATER = WaterMeter,
    COOLING_LOAD_METER_OUTLET = CoolingLoadMeterReturnFlow,
    COOLING_LOAD_METER_INLET = CoolingLoadMeterForwardFlow,
    // names the water plugin (033) uses
    Water = WaterMeter,
    WarmWater = WarmWaterMeter,
    DontCare = Undefined,
    // names the heat plugin (031) uses
    Heat = HeatMeterReturnFlow,
    HeatingHW = HeatMeterReturnFlow,
    HeatInlet = HeatMeterForwardFlow,
    Heat_Calorimeter = HeatMeterForwardFlow,
    HeatingHHW = HeatOrColdMeter,
    Cold = CoolingLoadMeterReturnFlow,
    CoolingCW = CoolingLoadMeterReturnFlow,
    Cold_Calorimeter = CoolingLoadMeterForwardFlow,
    CoolingCHW = CoolingLoadMeterForwardFlow,
    HeatCostAloc = HeatCostAllocator,
    HotWater = WarmWaterMeter,
    Hot_Water = WarmWaterMeter,
    MediumUnknown = UnknownDeviceType,
    UnknownMedium = UnknownDeviceType,
    // names the module plugin (032) uses: cold is the water a water module measures,
    // inside/outside the inlet/outlet of a heat meter
    other = Other,
    cold = WaterMeter,
    domesticHot = WarmWaterMeter,
    heat = HeatMeterReturnFlow,
    heatCooling = HeatOrColdMeter,
    coolingLoad = CoolingLoadMeterReturnFlow,
    coolingInflow = CoolingLoadMeterForwardFlow,
    inside = HeatMeterForwardFlow,
    outside = HeatMeterReturnFlow,
    NoMedium = Undefined,
    // names the caloric plugin (030) uses: Cooling is the medium its devices (heat cost
    // allocators) answer with
    Default = Undefined,
    Cooling = HeatCostAllocator,
  }
}
