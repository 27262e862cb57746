/*
 * Builds the master's long-frame SND_UD telegram carrying a list of values as type-51 user data
 * inside a one-element MbusTelegram. Init sets the address and a C field of 53h, OR'd with the
 * FCB-valid flag when requested, but no CI field.
 */
namespace Taldetec.Protocol.Mbus
{
  using Taldetec.Api.Mbus;
  using Taldetec.Api.Core;
  
  using Taldetec.MbusCodec;
  
  /// <summary>
  /// Master >> Slave (long frame) / FCB ignored SND_UD (Send Data)
  /// Channel: M-Bus
  /// </summary>
  public class MbusSndUdSd : MbusLongFrame
  {
    #region CONST
    /// <summary>
    /// Public, so other code can compare against this C field value.
    /// </summary>
    public const int SND_UD_SD = 0x53; // SND_UD SD = 53h
    #endregion //CONST

    public MbusSndUdSd( byte address_, MbusValuesList values_, bool frameCountBitValid_ )
      : base()
    {
      MbusTelegram telegram = new MbusTelegram( 1 );
      MbusTelegramUserData51RW control = new MbusTelegramUserData51RW( values_ );
      telegram.UserData = control;
      this.Telegram = telegram;
      Init( address_, frameCountBitValid_ );
    }

    private void Init( byte address_, bool frameCountBitValid_ )
    {
      this.AField = address_;
      byte cField = SND_UD_SD;
      if ( frameCountBitValid_ )
      {
        cField |= (byte)MbusControlField.EFcb.FcbBitValid;
      }
      this.CField = cField;
    }
  }
}
