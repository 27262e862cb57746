namespace Taldetec.Protocol.Mbus
{
    /// <summary>
    /// What every master frame needs: the slave's primary address and the frame count bit.
    /// </summary>
    public class MbusDataMasterSlaveBase
    {
        public byte Address { get; private set; }

        public bool FCB { get; private set; }

        public MbusDataMasterSlaveBase(byte address_, bool fcb_)
        {
            Address = address_;
            FCB = fcb_;
        }
    }
}
