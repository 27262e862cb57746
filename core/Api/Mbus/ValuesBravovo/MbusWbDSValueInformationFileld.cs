/*
 * Reads a single byte from an M-Bus stream into Vif and reports a constant item id. Valid is
 * always true and RawData is always null.
 */
using Taldetec.Api.Mbus.Exception;

namespace Taldetec.Api.Mbus.ValuesBravovo
{
  internal class MbusWbDSValueInformationFileld : MbusValueInformationField
  {
    #region Method

    public string Print()
    {
      var ret = string.Format("vif=0x{0:X2}",
                              Vif
                             );
      return ret;
    }

    #endregion


    #region implement MbusItemBase

    public override void Parse(MbusStreamReader mbusStreamReader_)
    {
      bool mbusStreamEof;
      // Vif is assigned before the end-of-stream check, so it is already overwritten when
      // MbusStreamEofFound is thrown.
      var vif = mbusStreamReader_.GetByte( out mbusStreamEof );
      Vif = vif;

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
      get { return EMbusItem.MBUS_WBDS_VIF; }
    }

  }
}
