namespace Taldetec.Protocol.Mbus
{
  using Taldetec.Api.Mbus;
  using Taldetec.Api.Core;
  
  using Taldetec.MbusCodec;

  /// <summary>
  /// Master >> Slave (control frame) / FCB ValidBit = 0 SND_UD (APR)
  /// Ext. Application Reset (Data Send) request to all meters with primary address 
  /// Channel: M-Bus
  /// </summary>
  public class MbusSndUdApr : MbusControlFrame
  {
    /// <summary>
    /// Same C value as the other SND_UD classes; the CI field set from the command selects the
    /// application reset.
    /// </summary>
    private const int SND_UD_APR = 0x53; // SND_UD APR = 53h

    public MbusSndUdApr( byte address_, bool frameCountBitValid_ )
    {
      Init( address_, (byte)MbusItemBase.EMbusCommand.SlaveSelectReset, frameCountBitValid_ );
    }

    private void Init( byte address_, byte type_, bool frameCountBitValid_ )
    {
      this.AField = address_;
      byte cField = SND_UD_APR;
      if ( frameCountBitValid_ )
      {
        cField |= (byte)MbusControlField.EFcb.FcbBitValid;	
      }
      this.CField = cField;
      this.CiField = type_;
    }
  }
}
