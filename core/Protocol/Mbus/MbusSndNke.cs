/*
 * Builds the master's short-frame SND_NKE telegram for one primary address, with the C field set
 * to the SlaveSelect value. The only public constructor passes false to Init, so the FCB-valid
 * flag is never set on this frame.
 */
namespace Taldetec.Protocol.Mbus
{
  using Taldetec.Api.Mbus;
  using Taldetec.Api.Core;
  
  using Taldetec.MbusCodec;

  /// <summary>
  /// Master >> Slave (short frame) / FCB ignored SND_NKE
  /// Initialisation of Slave 
  /// Channel: M-Bus
  /// </summary>
  public class MbusSndNke : MbusShortFrame
  {
    public MbusSndNke( byte address_ )
      : base()
    {
      Init( address_, false );
    }

    private void Init( byte address_, bool frameCountBitValid_ )
    {
      this.StartId = (byte)MbusItemBase.EMbusCommand.Framing;
      this.AField = address_;
      byte cField = (byte)MbusItemBase.EMbusCommand.SlaveSelect;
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
        // Reports the generic Command item id rather than a frame-specific one.
        return MbusItemBase.EMbusItem.Command;
      }
    }
  }
}
