namespace Taldetec.Protocol.Mbus
{
    using Taldetec.Api.Mbus.Interaction;

    /// <summary>
    /// Master frame data of an enhanced slave selection (secondary address and memory block).
    /// </summary>
    public class MbusDataMasterSlaveEss : MbusDataMasterSlaveBase
    {
        public MbusEnhSlaveSelectStruct EnhSlaveSelectData { get; private set; }

        public MbusDataMasterSlaveEss(byte address_, bool fcb_, MbusEnhSlaveSelectStruct enhSlaveSelectData_)
            : base(address_, fcb_)
        {
            EnhSlaveSelectData = enhSlaveSelectData_;
        }
    }
}
