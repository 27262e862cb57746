namespace Taldetec.Api.Data
{
  public enum EMediumWater : uint
  {
    /// <summary>
    /// Values are the same as in EMedium, so a cast between the two keeps the medium.
    /// </summary>
    Undefined = 2147483647,
    WarmWaterMeter = 6,
    WaterMeter = 7,
    // name the heat plugin (031) uses
    Water = WaterMeter,
  }
}
