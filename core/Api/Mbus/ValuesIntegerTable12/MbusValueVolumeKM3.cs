/*
 * A volume value that overrides only Id and PowerOffset (2) of MbusValueVolume, and passes the
 * data field type through from the caller.
 */
using Taldetec.Api.Mbus.ValuesIntegerTable09;

namespace Taldetec.Api.Mbus.ValuesIntegerTable12
{
  public class MbusValueVolumeKM3 : MbusValueVolume
  {
    public MbusValueVolumeKM3(int sizeInBytes, int dataValue, EDataFieldType dataFieldType) : base(sizeInBytes, dataValue, dataFieldType)
    {}

    public override MbusConst.EOBJECT_ID Id
    {
      get { return MbusConst.EOBJECT_ID.VolumeKM3; }
    }

    public override int PowerOffset
    {
      get { return 2; }
    }
  }
}
