using Taldetec.Communication.ComPort;

namespace Taldetec.Communication.ComPortIrda
{
    /// <summary>
    /// The serial port of the optical head, set up from IrdaSettings.
    /// </summary>
    public class IrdaSetup : ComPortSetup
    {
        public new IrdaSettings Settings
        {
            // Throws if the port holds settings of another type.
            get => (IrdaSettings)base.Settings;
            set => base.Settings = value;
        }
    }
}
