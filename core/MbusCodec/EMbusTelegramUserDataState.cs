namespace Taldetec.MbusCodec
{
    using Taldetec.Api.Mbus;

    /// <summary>
    /// Data state flags a user data block sets through SetState (same bits as EDataState).
    /// </summary>
    public enum EMbusTelegramUserDataState : byte
    {
        READING = (byte)EDataState.Reading,
        WRITING = (byte)EDataState.Writing,
    }
}
