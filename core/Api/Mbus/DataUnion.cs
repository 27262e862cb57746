namespace Taldetec.Api.Mbus
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// One 8-byte cell seen as each integer width. Copied to bytes it gives the value in the
    /// machine's (little endian) order, which is the M-Bus order of integer data.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public struct DataUnion
    {
        [FieldOffset(0)] public sbyte int08Value;
        [FieldOffset(0)] public byte uint08Value;
        [FieldOffset(0)] public short int16Value;
        [FieldOffset(0)] public ushort uint16Value;
        [FieldOffset(0)] public int int32Value;
        [FieldOffset(0)] public uint uint32Value;
        [FieldOffset(0)] public long int64Value;
        [FieldOffset(0)] public ulong uint64Value;
    }
}
