namespace Taldetec.Api.Mbus.ValuesIntegerTable11
{
  /// <summary>Wireless M-Bus: R/W: Listening Window Management Data Type L FF28 H 2 bytes 1 0~65535 Listening Window Management Data Type for shared mode.</summary>
  public class MbusValueListeningWindowManagementDataTypeL : MbusValueIntegerNoMeasureUnit
  {
    /// <summary>
    /// The value is an unsigned 16-bit window setting, 0 to 65535, with no unit.
    /// </summary>
    public MbusValueListeningWindowManagementDataTypeL(int sizeInBytes, int dataValue):base(sizeInBytes, dataValue)
    {}

    public override string Name
    {
      get { return "ListeningWindowManagementDataTypeL"; }
    }

    public override MbusConst.EOBJECT_ID Id
    {
      get { return MbusConst.EOBJECT_ID.ListeningWindowManagementDataTypeL; }
    }
  }
}
