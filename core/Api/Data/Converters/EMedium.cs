/*
 * Lists the kinds of metered medium or device as fixed integer codes, with Undefined set apart
 * below zero.
 */
namespace Taldetec.Api.Data.Converters
{
    public enum EMedium
    {
        /// <summary>
        /// Other is zero, so a default or uninitialised EMedium reads as Other, not Undefined.
        /// </summary>
        Undefined = -1,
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
        HeatOrColdMeter=13,
        /// <summary>
        /// Codes skip 14, 16 and 18 to 54, so casting those integers gives unnamed values.
        /// </summary>
        UnknownDeviceType = 15,
        DualWaterMeter = 17,
        RadioConverterMeter = 55
    }
}
