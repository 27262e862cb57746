/*
 * Integer value that writes itself as a 16-bit record: the data information block first, then a
 * hand-built VIF, then the data.
 */
using System;

namespace Taldetec.Api.Mbus.ValuesIntegerTable11
{
  public class MbusValueAccessCodeDeveloper : MbusValueIntegerNoMeasureUnit
  {
    public MbusValueAccessCodeDeveloper(int sizeInBytes_, int dataValue_):base(sizeInBytes_, dataValue_)
    {}

    /// <summary>
    /// Defaults the size to 2 bytes, matching the 16-bit payload that Write emits.
    /// </summary>
    public MbusValueAccessCodeDeveloper(int dataValue_):base(2, dataValue_)
    {}

    public override string Name
    {
      get { return "AccessCodeDeveloper"; }
    }

    public override MbusConst.EOBJECT_ID Id
    {
      get { return MbusConst.EOBJECT_ID.AccessCodeDeveloper; }
    }

    /// <summary>
    /// Write order is DIB, VIF, data; the record layout depends on this order.
    /// </summary>
    public override long Write(MbusStreamWriter streamWriter_)
    {
      if (null == streamWriter_) throw new ArgumentNullException("streamWriter_");

      var startPosition = streamWriter_.Position;

      var rawData = new MbusRawDataW(EDataFieldType.Integer16, EValueType.Integer);
      rawData.Value = Int32Value;

      var dataInformationBlock = new MbusDataInformationBlock(EDataFieldType.Integer16, MbusDataInformationBlock.EFunctionField.InstanteneousValue );

      // manual vif
      var vif = new MbusValueInformationBlock((MbusValueInformationField.EVifType) 0xFD, (byte) Id);

      dataInformationBlock.Write( streamWriter_ );
      vif.Write( streamWriter_ );
      rawData.Write( streamWriter_ );

      var endPosition = streamWriter_.Position;

      // Stores the number of bytes actually written, truncated to a byte, and returns the same
      // count.
      SizeInBytes = (byte) (endPosition - startPosition);
      return endPosition - startPosition;
    }
  }
}
