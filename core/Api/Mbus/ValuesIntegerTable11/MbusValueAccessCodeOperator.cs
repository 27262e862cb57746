/*
 * Integer value that writes itself through the inherited WriteInt16 helper.
 */
namespace Taldetec.Api.Mbus.ValuesIntegerTable11
{
  public class MbusValueAccessCodeOperator : MbusValueIntegerNoMeasureUnit
  {
    public MbusValueAccessCodeOperator(int sizeInBytes_, int dataValue_):base(sizeInBytes_, dataValue_)
    {}

    /// <summary>
    /// The size defaults to 2 bytes, matching the 16-bit write.
    /// </summary>
    public MbusValueAccessCodeOperator( int dataValue_):base(2, dataValue_)
    {}

    public override long Write(MbusStreamWriter streamWriter_)
    {
      return WriteInt16( streamWriter_ );
    }

    public override string Name
    {
      get { return "AccessCodeOperator-Password"; }
    }

    public override MbusConst.EOBJECT_ID Id
    {
      get { return MbusConst.EOBJECT_ID.AccessCodeOperator; }
    }
  }
}
