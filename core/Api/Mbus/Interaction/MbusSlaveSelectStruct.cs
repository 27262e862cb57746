namespace Taldetec.Api.Mbus.Interaction
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Secondary address of a slave as sent in a selection telegram (CI 52h): identification
    /// number (8 BCD digits), manufacturer, version, medium; 8 bytes, least significant first.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MbusSlaveSelectStruct
    {
        public uint identBcd;
        public ushort manufacturerId;
        public byte version;
        public byte medium;
    }
}
