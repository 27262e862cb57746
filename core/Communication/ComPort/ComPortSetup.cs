/*
 * Copies a ComPortSettings object onto the port it derives from. UpdateSetting does nothing while
 * Valid is false, which is when no port name is set. Otherwise it closes an open port, assigns
 * each value, and reopens the port only if it had been open.
 */
using Taldetec.Api.Common.Communication;

namespace Taldetec.Communication.ComPort
{
    public class ComPortSetup : Taldetec.Api.Common.Communication.ComPort
    {
        protected override void UpdateSetting()
        {
            if (!this.Valid)
                return;

            // The open state is captured before closing so the port is reopened only when it was
            // already open.
            var reOpen = IsOpened;
            if (reOpen)
                base.Close();

            // The enum casts below depend on the settings enums being numbered like
            // System.IO.Ports, for example EParity.Even (2) becomes Parity.Even.
            base.PortName = base.Settings.PortName;
            base.Parity = (System.IO.Ports.Parity)Settings.Parity;
            base.BaudRate = (int)Settings.BaudRate;
            base.DataBits = (int)Settings.DataBits;
            base.ReadTimeout = base.Settings.ReadTimeout;
            base.StopBits = (System.IO.Ports.StopBits)Settings.StopBits;
            base.WriteTimeout = Settings.WriteTimeout;
            base.Handshake = (System.IO.Ports.Handshake)Settings.Handshake;

            if (reOpen)
                base.Open();
        }

        public new ComPortSettings Settings
        {
            // Throws InvalidCastException if the base holds another settings type. Valid uses "as"
            // instead and returns false in that case.
            get => (ComPortSettings)base.Settings;
            set => base.Settings = value;
        }

        public override bool Valid
        {
            get
            {
                var s = base.Settings as ComPortSettings;

                if (null != s && !string.IsNullOrEmpty(s.PortName))
                    return true;

                return false;
            }
        }
    }
}
