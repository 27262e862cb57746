/*
 * Builds a master long-frame SND_UD telegram around whatever user-data object the caller supplies.
 * MbusProtocolAsync.Send uses it for the primary-address, medium, serial-number and meter-reading
 * structures; for every one of them the C field is 53h (plus the FCB-valid flag when requested)
 * and the CI field is the SlaveSetValues value.
 */
namespace Taldetec.Protocol.Mbus
{
  using Taldetec.Api.Mbus;
  using Taldetec.Api.Core;
  
  using Taldetec.MbusCodec;

  /// <summary>
  /// Master >> Slave (long frame) / FCB ignored SND_UD
  /// Send UserData with special formated data
  /// Channel: M-Bus
  /// </summary>
  public class MbusSndUdStruct : MbusLongFrame
  {
    #region CONST
    private const int SND_UD_PRIMADDR = 0x53; // SND_UD PrimAddr = 53h
    #endregion //CONST

    public MbusSndUdStruct( byte address_, MbusTelegramUserData telegramUserData_, bool frameCountBitValid_ )
      : base()
    {
      MbusTelegram telegram = new MbusTelegram( 1 );
      MbusTelegramUserData control = telegramUserData_;
      telegram.UserData = control;
      this.Telegram = telegram;
      // The CI field is the same for every user-data type passed in; what kind of data is sent is
      // carried only by the user-data object itself.
      Init( address_, (byte)MbusItemBase.EMbusCommand.SlaveSetValues, frameCountBitValid_ );
    }

    private void Init( byte address_, byte type_, bool frameCountBitValid_ )
    {
      this.AField = address_;
      byte cField = SND_UD_PRIMADDR;
      if ( frameCountBitValid_ )
      {
        cField |= (byte)MbusControlField.EFcb.FcbBitValid;	
      }
      this.CField = cField;
      this.CiField = type_;
    }
  }
}
