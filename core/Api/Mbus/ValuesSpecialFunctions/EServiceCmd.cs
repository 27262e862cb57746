namespace Taldetec.Api.Mbus.ValuesSpecialFunctions
{
    /// <summary>
    /// Command byte of a service command record (0F 4F [device] [command] ...), EN 13757-3,
    /// 6.3.3; the values are those of MbusValueServiceCommand.
    /// </summary>
    public enum EServiceCmd : byte
    {
        ClearErrors = 0x00,
        ClearCounters = 0x01,
        StartRadio = 0x11,

        ClearError = ClearErrors,
        Clear_Errors = ClearErrors,
        ClearCounter = ClearCounters,
        Clear_Counters = ClearCounters,
        RadioOn = StartRadio,
        OMS_Start_Radio = StartRadio,
    }
}
