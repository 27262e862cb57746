namespace Taldetec.Protocol.Mbus
{
    using Taldetec.Api.Mbus;

    /// <summary>
    /// Master frame data with the values a SND_UD sends (null for frames without user data).
    /// </summary>
    public class MbusDataMasterSlave : MbusDataMasterSlaveBase
    {
        public MbusValuesList Values { get; private set; }

        public MbusDataMasterSlave(byte address_, bool fcb_)
            : this(address_, fcb_, null)
        {
        }

        public MbusDataMasterSlave(byte address_, bool fcb_, MbusValuesList values_)
            : base(address_, fcb_)
        {
            Values = values_;
        }
    }
}
