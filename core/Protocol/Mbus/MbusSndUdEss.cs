/*
 * Builds the master's long-frame SND_UD telegram that carries an enhanced slave-select /
 * power-reduction block as its user data. Both constructors wrap a type-52 user-data object in a
 * one-element MbusTelegram and then set the address, a C field of 53h (plus the FCB-valid flag
 * when requested) and a CI field equal to the SlaveSetPowerReductionValues value.
 */
namespace Taldetec.Protocol.Mbus
{
  using Taldetec.Api.Mbus;
  using Taldetec.Api.Mbus.Interaction;
  using Taldetec.Api.Mbus.ValuesSpecialFunctions;
  using Taldetec.Api.Core;
  
  using Taldetec.MbusCodec;

  /// <summary>
  /// Master >> Slave (control frame) / FCB ValidBit = 0 SND_UD (Select Slave)
  /// Set a selection of values to be transmitted / Set Power Reduction
  /// Channel: M-Bus
  /// </summary>
  public class MbusSndUdEss : MbusLongFrame
  {
    private const int SND_UD_SS = 0x53; // SND_UD SS = 53h

    public MbusSndUdEss( byte address_, MbusEnhSlaveSelectStruct enhSlaveSelectStruct_, bool frameCountBitValid_ )
      : base()
    {
      MbusTelegram telegram = new MbusTelegram( 1 );
      // The struct's selection member is cast to EMemoryBlock here, while the other constructor
      // takes an EMemoryBlock directly; otherwise the two build the same frame.
      MbusTelegramUserData52RW control = new MbusTelegramUserData52RW( enhSlaveSelectStruct_.slaveSelect, (EMemoryBlock)enhSlaveSelectStruct_.selection );
      telegram.UserData = control;
      this.Telegram = telegram;
            
      Init( address_, (byte)MbusItemBase.EMbusCommand.SlaveSetPowerReductionValues, frameCountBitValid_ );
    }

    public MbusSndUdEss( byte address_, MbusSlaveSelectStruct slaveSelectStruct_, EMemoryBlock selection_, bool frameCountBitValid_ )
      : base()
    {
      MbusTelegram telegram = new MbusTelegram( 1 );
      MbusTelegramUserData52RW control = new MbusTelegramUserData52RW( slaveSelectStruct_, selection_ );
      telegram.UserData = control;
      this.Telegram = telegram;
            
      Init( address_, (byte)MbusItemBase.EMbusCommand.SlaveSetPowerReductionValues, frameCountBitValid_ );
    }

    /// <summary>
    /// The CI field receives the command value passed in; both constructors pass
    /// SlaveSetPowerReductionValues.
    /// </summary>
    private void Init( byte address_, byte type_, bool frameCountBitValid_ )
    {
      this.AField = address_;
      byte cField = SND_UD_SS;
      if ( frameCountBitValid_ )
      {
        cField |= (byte)MbusControlField.EFcb.FcbBitValid;	
      }
      this.CField = cField;
      this.CiField = type_;
    }
  }
}
