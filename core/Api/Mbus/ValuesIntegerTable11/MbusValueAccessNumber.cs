/*
 * Integer value with no unit; only its name and object id are specialised.
 */
namespace Taldetec.Api.Mbus.ValuesIntegerTable11
{
  public class MbusValueAccessNumber : MbusValueIntegerNoMeasureUnit
  {
    public MbusValueAccessNumber(int sizeInBytes, int dataValue):base(sizeInBytes, dataValue)
    {}

    public override string Name
    {
      get { return "AccessNumber"; }
    }

    public override MbusConst.EOBJECT_ID Id
    {
      get { return MbusConst.EOBJECT_ID.AccessNumber; }
    }
  }
}
