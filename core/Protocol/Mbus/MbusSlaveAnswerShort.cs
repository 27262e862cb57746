/*
 * Short-frame slave answer that either wraps a received address and C field unchanged or builds a
 * C field from a base value plus the ACD and DFC flags. Acd, Dfc and Address read those values
 * back, which is how MbusProtocolAsync decodes ACK, NACK and user-data replies.
 */
namespace Taldetec.Protocol.Mbus
{
  using System;  

  using Taldetec.Api.Mbus;
  using Taldetec.Api.Mbus.Interaction;
  using Taldetec.Api.Core;
  
  using Taldetec.MbusCodec;
  
  /// <summary>
  /// Slave >> Master ACK / SHORT_FRAME (Single character (ack) answer) /  Channel: M-Bus
  /// </summary>
  public class MbusSlaveAnswerShort : MbusShortFrame, ISlaveAnswer
  {
    private const byte ACD_BIT = 0x20;
    private const byte DFC_BIT = 0x10;
    /// <summary>
    /// Takes the C field exactly as received; this is the constructor the protocol uses when
    /// decoding incoming frames.
    /// </summary>
    public MbusSlaveAnswerShort( byte address_, byte cField_ )
      : base()
    {
      this.StartId = (byte)MbusItemBase.EMbusCommand.Framing;
      this.AField = address_;
      this.CField = cField_;
    }

    public MbusSlaveAnswerShort( byte address_, byte cValue_, bool accessDemand_, bool dataFlowControl_ )
      : base()
    {
      Init( address_, cValue_, accessDemand_, dataFlowControl_ );
    }

    /// <summary>
    /// Only sets bits and never clears them: 0x08 with both flags true gives 0x08 | 0x20 | 0x10 =
    /// 0x38, while 0x28 with accessDemand_ false stays 0x28.
    /// </summary>
    public static byte ConvertCvalue( byte cValue_, bool accessDemand_, bool dataFlowControl_ )
    {
      if ( accessDemand_ )
      {
        cValue_ = (byte)(cValue_ | ACD_BIT);
      }
      if ( dataFlowControl_ )
      {
        cValue_ = (byte)(cValue_ | DFC_BIT);
      }
      return cValue_;
    }

    protected void Init( byte address_, byte cValue_, bool accessDemand_, bool dataFlowControl_ )
    {
      this.StartId = (byte)MbusItemBase.EMbusCommand.Framing;
      this.AField = address_;
      this.CField = ConvertCvalue( cValue_, accessDemand_, dataFlowControl_ );
    }

    /// <summary>
    /// Property Acd (access demand)
    /// </summary>
    public bool Acd
    {
      get
      {
        // True whenever bit 0x20 is set, whatever the rest of the C field holds.
        return ( CField & ACD_BIT ) > 0; /* 0x20 */
      }
    }

    /// <summary>
    /// Property Dfc (data flow control)
    /// </summary>
    public bool Dfc
    {
      get
      {
        return ( CField & DFC_BIT ) > 0; /* 0x10 */
      }
    }

    /// <summary>
    /// Property Address
    /// </summary>
    public byte Address
    {
      get
      {
        return AField;
      }
    }
  }
}
