using System;
using Taldetec.Api.Common.Communication;
using Taldetec.Communication.ComPort;

namespace Taldetec.Communication.ComPortIrda
{
    /// <summary>
    /// Settings of the optical (IrDA) head on a serial port. The head speaks M-Bus, so the port
    /// runs at 2400 baud, 8 data bits, even parity and one stop bit (EN 13757-2) unless the
    /// stored settings say otherwise.
    /// </summary>
    [Serializable]
    public class IrdaSettings : ComPortSettings
    {
        public const EBaudRate IRDA_BAUD_RATE = EBaudRate.S2400;

        public const EParity IRDA_PARITY = EParity.Even;

        public override Taldetec.Api.Common.Communication.CommunicationType.EType CommunicationType =>
            Taldetec.Api.Common.Communication.CommunicationType.EType.IrDA;

        /// <summary>
        /// Runs during construction (see ComPortSettings); the M-Bus line values replace the
        /// plain serial defaults.
        /// </summary>
        protected override void OnInitialize(object sender_, string portName_ = null, EBaudRate baudRate_ = IRDA_BAUD_RATE, EDataBits dataBits_ = DEFAULT_DATA_BITS, EParity parity_ = IRDA_PARITY, EStopBits stopBits_ = DEFAULT_STOP_BITS, EHandshake handshake_ = DEFAULT_HANDSHAKE, int readTimeoutInMs_ = -1, int writeTimeoutInMs_ = -1)
        {
            base.OnInitialize(sender_, portName_, IRDA_BAUD_RATE, dataBits_, IRDA_PARITY, stopBits_, handshake_, readTimeoutInMs_, writeTimeoutInMs_);
        }
    }
}
