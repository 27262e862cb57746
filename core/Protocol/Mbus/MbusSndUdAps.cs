namespace Taldetec.Protocol.Mbus
{
  using Taldetec.Api.Mbus;
  using Taldetec.Api.Mbus.ValuesSpecialFunctions;
  using Taldetec.Api.Core;
  
  using Taldetec.MbusCodec;

  /// <summary>
  /// Master >> Slave (control frame) / FCB ValidBit = 0 SND_UD (APS)
  /// Installation and Start-Up Reset (Data Send) 
  /// Channel: M-Bus
  /// </summary>
  public class MbusSndUdAps : MbusLongFrame
  {
    #region sub classes
    public enum ResetSubcode : byte
    {
      All = 0,                          // Resets always all counters
      UserData = 1,                     // User Data like info und info code
      SimpleBilling = 2,
      EnhancedBilling = 3,
      MultiTariffBilling = 4,
      InstaneousValues = 5,
      LoadManagementValuesForManagement = 6,
      Reserved1 = 7,
      InstallationAndStartUp = 8,       // For installation & startup
      Testing = 9,                      // For testing purposes
      Calibration = 10,                 // For calibration purposes
      Manufacturing = 11,               // For special ops. at manufact.
      Development = 12,                 // Only used for develop. purp.
      Selftest = 13,                    // Indicates the actual sofwaretest. Req. for Testing Purp. only
      Reserved2 = 14,
      Reserved3 = 15,
    }
    #endregion // sub classes
        
    private const int SND_UD_APS = 0x53; // SND_UD APS = 53h

    /// <summary>
    /// The subcode goes in the high nibble and abn_ in the low nibble; Calibration (10) with 1
    /// gives 0xA1. Values above 15 are cut to 4 bits.
    /// </summary>
    public MbusSndUdAps( byte address_, MbusSndUdAps.ResetSubcode subCode_, byte abn_, bool frameCountBitValid_ )
      : base()
    {
      byte val = (byte)((((byte)subCode_ & 0x0F) << 4) | (abn_ & 0x0F));
      MbusTelegram telegram = new MbusTelegram( 1 );
      MbusTelegramUserData50RW control = new MbusTelegramUserData50RW( val );
      telegram.UserData = control;
      this.Telegram = telegram;
            
      // The same CI value as MbusSndUdApr; this class differs only in carrying the reset byte as
      // user data.
      Init( address_, (byte)MbusItemBase.EMbusCommand.SlaveSelectReset, frameCountBitValid_ );
    }

    private void Init( byte address_, byte type_, bool frameCountBitValid_ )
    {
      this.AField = address_;
      byte cField = SND_UD_APS;
      if ( frameCountBitValid_ )
      {
        cField |= (byte)MbusControlField.EFcb.FcbBitValid;	
      }
      this.CField = cField;
      this.CiField = type_;
    }
  }
}
