namespace Taldetec.Protocol.Mbus
{
    using Taldetec.Api.Mbus;

    /// <summary>
    /// What a slave's answer tells the master: its address, the ACD and DFC bits of its C field
    /// and the user data of a long frame (null otherwise).
    /// </summary>
    public class MbusDataSlaveMaster
    {
        public byte Address { get; private set; }

        public bool Acd { get; private set; }

        public bool Dfc { get; private set; }

        public MbusTelegramUserData UserData { get; private set; }

        public MbusDataSlaveMaster(byte address_, bool acd_, bool dfc_)
            : this(address_, acd_, dfc_, null)
        {
        }

        public MbusDataSlaveMaster(byte address_, bool acd_, bool dfc_, MbusTelegramUserData userData_)
        {
            Address = address_;
            Acd = acd_;
            Dfc = dfc_;
            UserData = userData_;
        }
    }
}
