/*
 * Big-integer value with empty short and long units; only its name and object id are specialised.
 */
using Taldetec.Api.Mbus.ValuesBigInteger;

namespace Taldetec.Api.Mbus.ValuesIntegerTable11
{
  public class MbusValueErrorFlagBig : MbusValueBigInteger
  {
    public MbusValueErrorFlagBig(int sizeInBytes_, long dataValue_):base(sizeInBytes_, dataValue_)
    {}

    /// <summary>
    /// The name "ErrorFlag" is shared with MbusValueErrorFlags, so consumers must use Id to tell
    /// the two apart.
    /// </summary>
    public override string Name
    {
      get { return "ErrorFlag"; }
    }

    public override string MeasureUnit
    {
      get { return string.Empty; }
    }

    public override string MeasureUnitLong
    {
      get { return string.Empty; }
    }

    public override MbusConst.EOBJECT_ID Id
    {
      get { return MbusConst.EOBJECT_ID.ErrorFlagBig; }
    }
  }
}
