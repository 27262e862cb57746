/*
 * Integer mass value in tonnes with a fixed power offset of 2.
 */
using Taldetec.Api.Mbus.ValuesCommon;

namespace Taldetec.Api.Mbus.ValuesIntegerTable12
{
  public class MbusValueMassT : MbusValueInteger
  {
    public MbusValueMassT(int sizeInBytes, int dataValue):base(sizeInBytes, dataValue, EDataFieldType.Select_No_Data)
    {}

    public override string Name
    {
      get { return "Mass"; }
    }

    public override string MeasureUnit
    {
      get { return "t"; }
    }

    public override string MeasureUnitLong
    {
      get { return "tonn"; }
    }

    public override MbusConst.EOBJECT_ID Id
    {
      get { return MbusConst.EOBJECT_ID.MassT; }
    }

    /// <summary>
    /// A constant for every instance, whatever the stored value or size.
    /// </summary>
    public override int PowerOffset
    {
      get { return 2; }
    }
  }
}
