/*
 * Integer volume value in cubic feet with a power offset of 0.
 */
using Taldetec.Api.Mbus.ValuesCommon;

namespace Taldetec.Api.Mbus.ValuesIntegerTable12
{
  public class MbusValueVolumeFeet3 : MbusValueInteger
  {
    public MbusValueVolumeFeet3(int sizeInBytes, int dataValue):base(sizeInBytes, dataValue, EDataFieldType.Select_No_Data)
    {}

    public override string Name
    {
      get { return "Volume"; }
    }

    public override string MeasureUnit
    {
      get { return "ft³"; }
    }

    public override string MeasureUnitLong
    {
      get { return "cubic feet"; }
    }

    public override MbusConst.EOBJECT_ID Id
    {
      get { return MbusConst.EOBJECT_ID.VolumeFeet3; }
    }

    /// <summary>
    /// A constant for every instance, whatever the stored value or size.
    /// </summary>
    public override int PowerOffset
    {
      get { return 0; }
    }
  }
}
