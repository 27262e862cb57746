/*
 * Integer value that fixes its data field type to Integer16 and supplies its own VIF through
 * overridden hooks.
 */
namespace Taldetec.Api.Mbus.ValuesIntegerTable11
{
  public class MbusValueErrorFlags : MbusValueIntegerNoMeasureUnit
  {
    public MbusValueErrorFlags(int sizeInBytes, int dataValue):base(sizeInBytes, dataValue)
    {}

    protected override EDataFieldType GetDataType()
    {
      // DataType Integer16
      return EDataFieldType.Integer16;
    }

    /// <summary>
    /// Pairs 0xFD with Id cast to byte, so only the low eight bits of Id are used.
    /// </summary>
    internal override MbusValueInformationBlock CreateVif()
    {
      var vif = new MbusValueInformationBlock( (MbusValueInformationField.EVifType) 0xFD, (byte) Id);
      return vif;
    }

    public override string Name
    {
      get { return "ErrorFlag"; }
    }

    public override MbusConst.EOBJECT_ID Id
    {
      get { return MbusConst.EOBJECT_ID.ErrorFlags; }
    }
  }
}
