/*
 * Integer value with no unit; only its name and object id are specialised.
 */
namespace Taldetec.Api.Mbus.ValuesIntegerTable11
{
  public class MbusValueDeviceType : MbusValueIntegerNoMeasureUnit
  {
    public MbusValueDeviceType(int sizeInBytes, int dataValue):base(sizeInBytes, dataValue)
    {}

    public override string Name
    {
      get { return "DeviceType"; }
    }

    public override MbusConst.EOBJECT_ID Id
    {
      get { return MbusConst.EOBJECT_ID.DeviceType; }
    }
  }
}
