/*
 * Integer error codes in two ranges, 1 to 16 and 100 to 104; each value is distinct, so any code
 * maps back to exactly one name.
 */
namespace Taldetec.Api.Exceptions {
  public static class TaldetecExceptionErrCode {
    /// <summary>
    /// Because these values are const, they are copied into calling assemblies at compile time, so
    /// changing one requires those assemblies to be rebuilt.
    /// </summary>
    public const int UNKNOWN = 1;
    public const int DLL_NOT_FOUND = 2;
    public const int LOAD_DEVICE = 3;
    public const int LOAD_COMPONENT = 4;
    public const int BCD_SIZE_TOO_LONG = 5;
    public const int BCD_SIZE_TOO_SMALL = 6;
    public const int STREAM_MUST_SUPPORT_SEEK = 7;
    public const int EXPONENT_BIGGER_NULL = 8;
    public const int EXPONENT_NOT_IN_RANGE = 9;
    public const int WRONG_LICENSE = 10;
    public const int WRONG_LOGIN = 11;
    public const int DEVICE_SETTING_LOADING_ERROR = 12;

    public const int NO_CONNECTION_TO_BLUETOOTH = 13;
    public const int CANT_CONNECT_TO_BLUETOOTH = 14;
    public const int NO_DUPLICATE_CONNECTION = 15;
    public const int DEVICE_MEMORY_WRITE_LENGTH_MISMATCH = 16;

    /// <summary>
    /// The second range starts at 100, which leaves 17 to 99 unassigned.
    /// </summary>
    public const int VALUE_SMALLER_AS_MINIMUM = 100;
    public const int VALUE_BIGGER_AS_MAXIMUM = 101;
    public const int VALUE_IS_MANDATORY = 102;
    public const int NOT_ENOUGHT_SYMBOLS_FOR_VALUE = 103;
    public const int YOU_MUST_SET_COMMUNICATION = 104;
  }
} //namespace Taldetec.Api.Exceptions
