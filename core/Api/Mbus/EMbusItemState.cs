namespace Taldetec.Api.Mbus
{
    /// <summary>
    /// Step an item is in: NOT_EXECUTED while it is being read, IN_PROGRESS while it is written.
    /// </summary>
    public enum EMbusItemState
    {
        NOT_EXECUTED = 0,
        IN_PROGRESS = 1,
    }
}
