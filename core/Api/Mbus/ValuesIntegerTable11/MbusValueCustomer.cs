/*
 * Integer value that writes itself as 16 bits through the inherited WriteInt16 helper.
 */
namespace Taldetec.Api.Mbus.ValuesIntegerTable11
{
  public class MbusValueCustomer : MbusValueIntegerNoMeasureUnit
  {
    public MbusValueCustomer(int sizeInBytes_, int dataValue_):base(sizeInBytes_, dataValue_)
    {}

    /// <summary>
    /// Chains to the two-argument constructor with a size of 2 bytes.
    /// </summary>
    public MbusValueCustomer(int dataValue_):this(2, dataValue_)
    {}

    public override long Write(MbusStreamWriter streamWriter_)
    {
      return WriteInt16( streamWriter_ );
    }

    public override string Name
    {
      get { return "Customer-UserName"; }
    }

    public override MbusConst.EOBJECT_ID Id
    {
      get { return MbusConst.EOBJECT_ID.Customer; }
    }
  }
}
