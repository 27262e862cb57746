/*
 * Labels an integer M-Bus value as a baud rate, giving it a fixed name, unit strings and object
 * ID.
 */
using Taldetec.Api.Mbus.ValuesCommon;

namespace Taldetec.Api.Mbus.ValuesIntegerTable11
{
  internal class MbusValueBaudRate : MbusValueInteger
  {
    /// <summary>
    /// Size and raw value pass to the base unchanged, and the data field type is always
    /// Select_No_Data.
    /// </summary>
    public MbusValueBaudRate(int sizeInBytes, int dataValue):base(sizeInBytes, dataValue, EDataFieldType.Select_No_Data)
    {}

    public override string Name
    {
      get { return "BaudRate"; }
    }

    public override string MeasureUnit
    {
      get { return "Baud"; }
    }

    public override string MeasureUnitLong
    {
      get { return "Symbols per second"; }
    }

    public override MbusConst.EOBJECT_ID Id
    {
      get { return MbusConst.EOBJECT_ID.BaudRate; }
    }
  }
}
