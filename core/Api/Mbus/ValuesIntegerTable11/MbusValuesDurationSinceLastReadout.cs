/*
 * Integer value whose unit text depends on an extension code fixed at construction.
 */
using Taldetec.Api.Mbus.ValuesCommon;

namespace Taldetec.Api.Mbus.ValuesIntegerTable11
{
  public class MbusValuesDurationSinceLastReadout : MbusValueInteger
  {
    /// <summary>
    /// The extension code selects the unit: 0 means seconds, 1 minutes, 2 hours and 3 days.
    /// </summary>
    private readonly int _extension;
    
    public MbusValuesDurationSinceLastReadout(int sizeInBytes, int dataValue, int extension) : base(sizeInBytes, dataValue, EDataFieldType.Select_No_Data)
    {
      _extension = extension;
    }

    public override string Name
    {
      get { return "DurationSinceLastReadout"; }
    }

    public override string MeasureUnit
    {
      get
      {
        // Any code outside 0 to 3 keeps this default; for example, 7 gives "s".
        string unit = "s";
        switch (_extension)
        {
          case 0:
            unit = "s";
            break;
          case 1:
            unit = "m";
            break;
          case 2:
            unit = "h";
            break;
          case 3:
            unit = "d";
            break;
        }

        return unit;
      }
    }

    public override string MeasureUnitLong
    {
      get
      {
        // Falls back to "second(s)" for any code outside 0 to 3, the same way MeasureUnit does.
        string longUnit = "second(s)";
        switch (_extension)
        {
          case 0:
            longUnit = "second(s)";
            break;
          case 1:
            longUnit = "minute(s)";
            break;
          case 2:
            longUnit = "hour(s)";
            break;
          case 3:
            longUnit = "day(s)";
            break;
        }

        return longUnit;
      }
    }

    public override MbusConst.EOBJECT_ID Id
    {
      get { return MbusConst.EOBJECT_ID.DurationSinceLastReadout; }
    }
  }
}
