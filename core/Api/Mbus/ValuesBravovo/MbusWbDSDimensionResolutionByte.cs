/*
 * Reads one byte from an M-Bus stream into Dif, then splits it: the high nibble becomes
 * DataFieldType and the low three bits become Ratio.
 */
using Taldetec.Api.Mbus.Exception;

namespace Taldetec.Api.Mbus.ValuesBravovo
{
  internal class MbusWbDSDimensionResolutionByte : MbusDataInformationField
  {
    #region Method

    public string Print()
    {
      var ret = string.Format("dif=0x{0:X2}",
                              Dif
                             );
      return ret;
    }

    #endregion


    #region implement MbusItemBase

    public override void Parse(MbusStreamReader mbusStreamReader_)
    {
      bool mbusStreamEof;
      // Dif is assigned before the end-of-stream check, so it is already overwritten when
      // MbusStreamEofFound is thrown.
      var dif = mbusStreamReader_.GetByte( out mbusStreamEof );
      Dif = dif;

      if (true == mbusStreamEof)
      {
        throw new MbusStreamEofFound();
      }
    }

    #endregion

    #region implement MbusItem

    public override byte[] RawData
    {
      get { return null; }
    }

    public override bool Valid
    {
      get
      {
        bool ret = true;
        return ret;
      }
    }

    #endregion

    public override EMbusItem ItemId
    {
      get { return EMbusItem.MBUS_WBDS_DRB;}
    }

    public override EDataFieldType DataFieldType
    {
      // For example, Dif 0x25 gives (0x25 >> 4) & 0x0F = 2 as the field type.
      get { return (EDataFieldType) ((Dif >> 4) & 0x0F) ; }
    }

    public int Ratio
    {
      // For example, Dif 0x25 gives 0x25 & 0x07 = 5; bit 3 is ignored.
      get { return Dif & 0x07; }
    }
  }
}
