/*
 * Integer energy value in megawatt-hours with a fixed power offset of -1.
 */
using Taldetec.Api.Mbus.ValuesCommon;

namespace Taldetec.Api.Mbus.ValuesIntegerTable12
{
  public class MbusValueEnergyMWh : MbusValueInteger
  {
    public MbusValueEnergyMWh(int sizeInBytes, int dataValue):base(sizeInBytes, dataValue, EDataFieldType.Select_No_Data)
    {}

    public override string Name
    {
      // "Energy" is also the name of the GJ and kVARh types, so use Id or MeasureUnit to tell them
      // apart.
      get { return "Energy"; }
    }

    public override string MeasureUnit
    {
      get { return "MWh"; }
    }

    public override string MeasureUnitLong
    {
      get { return "MegaWatt-hour"; }
    }

    public override MbusConst.EOBJECT_ID Id
    {
      get { return MbusConst.EOBJECT_ID.EnergyMWh; }
    }

    public override int PowerOffset
    {
      get { return -1; }
    }
  }
}
