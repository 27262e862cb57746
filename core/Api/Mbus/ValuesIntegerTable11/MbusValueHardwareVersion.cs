/*
 * Labels an integer M-Bus value as the hardware version, with no measure unit, by passing size and
 * raw value to MbusValueIntegerNoMeasureUnit.
 */
namespace Taldetec.Api.Mbus.ValuesIntegerTable11
{
  public class MbusValueHardwareVersion : MbusValueIntegerNoMeasureUnit
  {
    public MbusValueHardwareVersion(int sizeInBytes, int dataValue):base(sizeInBytes, dataValue)
    {}

    public override string Name
    {
      get { return "HardwareVersion"; }
    }

    public override MbusConst.EOBJECT_ID Id
    {
      // The ID reported here is HardwareVersion.
      get { return MbusConst.EOBJECT_ID.HardwareVersion; }
    }
  }
}
