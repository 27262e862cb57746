/*
 * Builds the master's short-frame request for class 1 data to one primary address. The C field is
 * the SlaveReqUserData1 value, with the FCB-valid flag OR'd in only when the two-argument
 * constructor is given true; the single-argument constructor always leaves it clear.
 */
namespace Taldetec.Protocol.Mbus
{
  using Taldetec.Api.Mbus;
  using Taldetec.Api.Core;
  
  using Taldetec.MbusCodec;

  /// <summary>
  /// Master >> Slave (short frame) / FCB ignored REQ_UD1
  /// Request for Class 1 Data
  /// Channel: M-Bus
  /// </summary>
  public class MbusReqUd1 : MbusShortFrame
  {
    public MbusReqUd1( byte address_ )
      : base()
    {
      Init( address_, false );
    }

    public MbusReqUd1( byte address_, bool frameCountBitValid_ )
      : base()
    {
      Init( address_, frameCountBitValid_ );
    }

    /// <summary>
    /// Both constructors share this setup; StartId marks the telegram as framed, and the C field is
    /// built before it is assigned so the optional flag lands in the same byte.
    /// </summary>
    private void Init( byte address_, bool frameCountBitValid_ )
    {
      this.StartId = (byte)MbusItemBase.EMbusCommand.Framing;
      this.AField = address_;      
      byte cField = (byte)MbusItemBase.EMbusCommand.SlaveReqUserData1;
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
        return MbusItemBase.EMbusItem.ReqUserData1;
      }
    }
  }
}
