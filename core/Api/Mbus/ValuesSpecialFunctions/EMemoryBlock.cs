namespace Taldetec.Api.Mbus.ValuesSpecialFunctions
{
    /// <summary>
    /// Memory block a device application selects for readout (application / block selection
    /// records, readout selection of the slave select telegram). The value is sent as the data of
    /// the selection record; None selects the standard telegram.
    /// </summary>
    public enum EMemoryBlock : ushort
    {
        None = 0x00,
        MEM07 = 0x07,
        SERVICE = 0x40,
        DeviceOnlyRam = 0x80,
        MemoryEnd = 0xFF,
    }
}
