/*
 * Keeps shared text constants: database file names and extensions, serial-port setting keys, unit
 * symbols and device field names, used when text is compared. Since they are const, their values
 * are compiled into every assembly that uses them, so after a change all of those assemblies must
 * be rebuilt.
 */
namespace Taldetec.Api.Common
{
  /// <summary>
  /// General Text (for compare).
  /// </summary>
  public static class GlobText
  {
    /// <summary>
    /// The two file extensions from which the composite names below are built.
    /// </summary>
    public const string DeviceExt = ".devices";
    public const string DefDbExt = ".data";
    public const string ExcDbName = "Exception";
    /// <summary>
    /// The compiler joins these strings into "Exception.data".
    /// </summary>
    public const string ExcDbNameExt = ExcDbName + DefDbExt;
    public const string CommDbName = "Communication";
    /// <summary>
    /// Likewise "Communication.data"; AppSetDbNameExt below becomes "ApplicationSettings.data".
    /// </summary>
    public const string CommDbNameExt = CommDbName + DefDbExt;
    public const string AppSetDbName = "ApplicationSettings";
    public const string AppSetDbNameExt = AppSetDbName + DefDbExt;
    public const string Default = "Default";
    /// <summary>
    /// DefDbNameExt becomes "Default.data" and DefDevDbNameExt "Default.devices".
    /// </summary>
    public const string DefDbNameExt = Default + DefDbExt;
    public const string DefDevDbNameExt = Default + DeviceExt;
    public const string BasicLic = "BasicLicense";
    /// <summary>
    /// Becomes "BasicLicense.data".
    /// </summary>
    public const string BasicLicExt = BasicLic + DefDbExt;
    public const string Hkv = "HKV";
    public const string WMZ = "WMZ";
    public const string KMZ = "KMZ";
    public const string Imp1 = "IMP1";
    public const string Imp2 = "IMP2";

    /// <summary>
    /// Key names of serial-port communication settings.
    /// </summary>
    public const string PortName = "PortName";
    public const string ComPort = "ComPort";
    public const string Baudrate = "Baudrate";
    /// <summary>
    /// Baud rate written as text.
    /// </summary>
    public const string S9600 = "9600";
    public const string DataBits = "DataBits";
    public const string StopBits = "StopBits";
    public const string Parity = "Parity";
    public const string Handshake = "Handshake";
    public const string ReadTimeout = "ReadTimeout";
    public const string WriteTimeout = "WriteTimeout";

    /// <summary>
    /// Energy and power unit symbols; gigajoule appears both as the symbol "GJ" and as the word
    /// "Gigajoule".
    /// </summary>
    public const string Wh = "Wh";
    public const string Watt = "W";
    public const string kWh = "kWh";
    public const string MWh = "MWh";
    public const string Energy = "Energy";
    public const string Joule = "J";
    public const string MegaJoule = "MJ";
    public const string GigaJoule = "GJ";
    public const string Gigajoule = "Gigajoule";
    public const string Valid = "Valid";
    public const string Value = "Value";
    public const string Ident = "Ident";
    public const string ManufacturerId = "ManufacturerId";
    public const string Signature = "Signature";
    public const string Version = "Version";
    public const string DeviceType = "DeviceType";
    public const string AccessNumber = "AccessNumber";
    public const string Status = "Status";
    public const string ErrorDate = "ErrorDate";
    public const string Medium = "Medium";

    /// <summary>
    /// These symbols contain the superscript character ³, so any text compared with them must use
    /// the same character and not a plain 3.
    /// </summary>
    public const string CubicMeter = "m³";
    public const string CubicMeterPerHour = "m³/h";
    public const string CubicMeterPerMinute = "m³/min";
    public const string CubicMeterPerSecond = "m³/sec";
    public const string CubicFeet = "ft³";
    public const string Liter = "l";
    public const string LiterPerHour = "l/h";
    public const string LiterPerMinute = "l/min";
    public const string LiterPerSecond = "l/sec";
    public const string MilliLiterPerHour = "ml/h";
    public const string MilliLiterPerMinute = "ml/min";
    public const string MilliLiterPerSecond = "ml/sec";
    public const string Kilogram = "kg";
    public const string Tons = "t";
    public const string KilogramPerHour = "kg/h";
    public const string TonPerHour = "t/h";
    public const string GramPerHour = "g/h";
    public const string JoulePerHour = "J/h";
    public const string Days = "d";
    public const string Hours = "h";
    public const string Minutes = "m";
    /// <summary>
    /// The time units are one-letter abbreviations.
    /// </summary>
    public const string Seconds = "s";
    /// <summary>
    /// Contains the degree sign, not a plain letter.
    /// </summary>
    public const string DegreeCelsius = "°C";
    public const string Kelvin = "K";
    public const string Bar = "Bar";
    public const string Baud = "Baud";
    public const string Percent = "%";
    public const string DefDeviceName = "@AD";
    public const string DefDevicePwd = "QQQ";
    /// <summary>
    /// Text of a space, slash, space and three asterisks.
    /// </summary>
    public const string PwdFakeTail = " / ***";
    public const string SELF = "SELF";
    public const string ACHT_NULL = "00000000";
  }
}
