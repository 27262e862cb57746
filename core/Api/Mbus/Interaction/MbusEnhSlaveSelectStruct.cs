namespace Taldetec.Api.Mbus.Interaction
{
    /// <summary>
    /// Enhanced slave selection: the secondary address and the memory block to select for
    /// readout.
    /// </summary>
    public struct MbusEnhSlaveSelectStruct
    {
        public MbusSlaveSelectStruct slaveSelect;
        public byte selection;
    }
}
