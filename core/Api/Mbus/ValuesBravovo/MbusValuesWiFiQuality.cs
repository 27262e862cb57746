using Taldetec.Api.Mbus.ValuesCommon;

namespace Taldetec.Api.Mbus.ValuesBravovo
{
  /// <summary>VIF 0xFD99 0x2B    0x00~0xFF  Wi-Fi quality in somewhat arbitrary units from  the range 0~255. Where 255 represent ‘bad enough to lose connection’.</summary>
  public class MbusValuesWiFiQuality : MbusValueInteger
  {
    #region Constructor

    /// <summary>
    /// The encoding is fixed to Select_No_Data whatever size is passed.
    /// </summary>
    public MbusValuesWiFiQuality( int sizeInBytes, int dataValue ) : base( sizeInBytes, dataValue, EDataFieldType.Select_No_Data )
    {
    }

    #endregion

    #region properties

    public override string Name
    {
      get { return "WiFiQuality"; }
    }

    public override string MeasureUnit
    {
      get { return "dBm"; }
    }

    public override string MeasureUnitLong
    {
      get { return "decibel milliWatt"; }
    }

    public override MbusConst.EOBJECT_ID Id
    {
      get { return MbusConst.EOBJECT_ID.WiFiQuality; }
    }

    #endregion
  }
}
