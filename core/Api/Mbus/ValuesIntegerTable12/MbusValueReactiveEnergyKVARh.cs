/*
 * Integer reactive-energy value in kVARh with a power offset of 0.
 */
using Taldetec.Api.Mbus.ValuesCommon;

namespace Taldetec.Api.Mbus.ValuesIntegerTable12
{
  public class MbusValueReactiveEnergyKVARh : MbusValueInteger
  {
    public MbusValueReactiveEnergyKVARh( int sizeInBytes, int dataValue ) : base( sizeInBytes, dataValue, EDataFieldType.Select_No_Data )
    {}

    public override string Name
    {
      // "Energy" is also the name of the GJ and MWh types, so use Id or MeasureUnit to tell them
      // apart.
      get { return "Energy"; }
    }

    public override string MeasureUnit
    {
      get { return "kVARh"; }
    }

    public override string MeasureUnitLong
    {
      get { return "Kilovolt-Ampere-Reactance-hour"; }
    }

    public override MbusConst.EOBJECT_ID Id
    {
      get { return MbusConst.EOBJECT_ID.ReactiveEnergyKVARh; }
    }

    public override int PowerOffset
    {
      get { return 0; }
    }
  }
}
