/*
 * Builds the master's short-frame request for class 2 data to one primary address. The C field is
 * the SlaveReqUserData2 value, with the FCB-valid flag OR'd in only when the two-argument
 * constructor passes true; MbusProtocolAsync.Send uses that constructor with the FCB taken from
 * the caller's data.
 */
namespace Taldetec.Protocol.Mbus
{
  using Taldetec.Api.Mbus;
  using Taldetec.Api.Core;
  
  using Taldetec.MbusCodec;

  /// <summary>
  /// Master >> Slave (short frame) / FCB ignored REQ_UD2 
  /// Request for Class 2 data
  /// Channel: M-Bus, Primary Message >> Response M-Bus RSP_UD2 
  /// </summary>
  public class MbusReqUd2 : MbusShortFrame
  {
    public MbusReqUd2( byte address_ )
      : base()
    {
      Init( address_, false );
    }

    public MbusReqUd2( byte address_, bool frameCountBitValid_ )
      : base()
    {
      Init( address_, frameCountBitValid_ );
    }

    /// <summary>
    /// Shared by both constructors; the C field is assembled in a local byte so the optional flag
    /// is combined before CField is set once.
    /// </summary>
    private void Init( byte address_, bool frameCountBitValid_ )
    {
      this.StartId = (byte)MbusItemBase.EMbusCommand.Framing;
      this.AField = address_;
      byte cField = (byte)MbusItemBase.EMbusCommand.SlaveReqUserData2;
      if ( frameCountBitValid_ )
      {
        cField |= (byte)MbusControlField.EFcb.FcbBitValid;	
      }
      this.CField = cField;
    }

    public override MbusItemBase.EMbusItem ItemId
    {
      get
      {
        return MbusItemBase.EMbusItem.ReqUserData2;
      }
    }
  }
}
