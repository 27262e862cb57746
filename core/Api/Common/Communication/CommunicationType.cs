namespace Taldetec.Api.Common.Communication
{
    /// <summary>
    /// Holds the kinds of hardware communication; callers name them CommunicationType.EType.
    /// </summary>
    public static class CommunicationType
    {
        /// <summary>
        /// The kinds of hardware communication a device plugin can use. The value is stored as
        /// harComId in the communication database (Data/Communication.data, table HardwareCommunication).
        /// The optical (IrDA) port stands under four names: the plugins announce ComPort,
        /// DeviceCommunicationSetting accepts IrdaCom, ChannelManager builds port settings for IrDA
        /// and ComManager refreshes the ports for IrDaUsb; they are one value.
        /// </summary>
        public enum EType : int
        {
            IrDA = 1,
            ComPort = IrDA,
            IrdaCom = IrDA,
            IrDaUsb = IrDA,
            RS485 = 2,
            Uart = 3
        }
    }
}
