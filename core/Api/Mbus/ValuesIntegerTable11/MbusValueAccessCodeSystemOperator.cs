/*
 * Integer value that writes itself as a 16-bit record: data information block, then a hand-built
 * VIF, then the raw data.
 */
using System;

namespace Taldetec.Api.Mbus.ValuesIntegerTable11
{
  public class MbusValueAccessCodeSystemOperator : MbusValueIntegerNoMeasureUnit
  {
    public MbusValueAccessCodeSystemOperator(int sizeInBytes_, int dataValue_):base(sizeInBytes_, dataValue_)
    {}

    /// <summary>
    /// Chains to the two-argument constructor with a size of 2 bytes.
    /// </summary>
    public MbusValueAccessCodeSystemOperator(int dataValue_):this(2, dataValue_)
    {}

    public override string Name
    {
      get { return "AccessCodeSystemOperator"; }
    }

    public override MbusConst.EOBJECT_ID Id
    {
      get { return MbusConst.EOBJECT_ID.AccessCodeSystemOperator; }
    }

    /// <summary>
    /// The order of writes, DIB then VIF then data, defines the record layout. The byte count is
    /// measured from the stream position before and after writing.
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

      // SizeInBytes is updated to the written length, truncated to a byte.
      SizeInBytes = (byte) (endPosition - startPosition);
      return endPosition - startPosition;
    }
  }
}
