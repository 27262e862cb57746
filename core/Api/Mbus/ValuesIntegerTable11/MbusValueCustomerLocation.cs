/*
 * Integer value that writes itself as an unsigned 32-bit record: data information block, then a
 * hand-built VIF, then the data.
 */
using System;
using Taldetec.Api.Mbus.ValuesIntegerTable11;

namespace Taldetec.Api.Mbus.ValuesIntegerTable11
{
  public class MbusValueCustomerLocation : MbusValueIntegerNoMeasureUnit
  {
    /// <summary>
    /// There is no default-size constructor, so callers must always pass the size.
    /// </summary>
    public MbusValueCustomerLocation(int sizeInBytes_, int dataValue_):base(sizeInBytes_, dataValue_)
    {}

    /// <summary>
    /// The blocks are created in a different order than they are written, but the stream order is
    /// still DIB, VIF, data.
    /// </summary>
    public override long Write(MbusStreamWriter streamWriter_)
    {
      if (null == streamWriter_) throw new ArgumentNullException("streamWriter_");

      var startPosition = streamWriter_.Position;

      var difByte3 = new MbusDataInformationBlock(EDataFieldType.Integer32u, MbusDataInformationBlock.EFunctionField.InstanteneousValue );

      // manual vif
      var vif = new MbusValueInformationBlock((MbusValueInformationField.EVifType) 0xFD, (byte) Id);

      var rawData = new MbusRawDataW(EDataFieldType.Integer32u, EValueType.Integer);
      // Takes the payload from DataValue rather than Int32Value.
      rawData.Value = DataValue;

      difByte3.Write( streamWriter_ );
      vif.Write( streamWriter_ );
      rawData.Write( streamWriter_ );

      var endPosition = streamWriter_.Position;

      // SizeInBytes is updated to the written length, truncated to a byte.
      SizeInBytes = (byte) (endPosition - startPosition) ;
      return endPosition - startPosition;
    }

    public override string Name
    {
      get { return "Customer-Location"; }
    }

    public override MbusConst.EOBJECT_ID Id
    {
      get { return MbusConst.EOBJECT_ID.CustomerLocation; }
    }
  }
}
