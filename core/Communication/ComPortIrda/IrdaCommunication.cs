using System;
using Taldetec.Api.Logging;
using Taldetec.Communication.ComPort;

namespace Taldetec.Communication.ComPortIrda
{
    /// <summary>
    /// M-Bus link over the optical head: reads and writes the serial port of an IrdaSetup.
    /// </summary>
    public class IrdaCommunication : ComPortCommunication
    {
        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(IrdaCommunication));

        public IrdaCommunication(IrdaSetup irdaSetup_)
            : base(irdaSetup_)
        {
        }

        /// <summary>
        /// False when the port cannot be opened, e.g. because another program holds it; the port
        /// is closed again either way and opened for each device interaction.
        /// </summary>
        public override bool Init()
        {
            bool result = false;
            try
            {
                Open();
                result = true;
            }
            catch (System.Exception exc)
            {
                _log.Debug("Schnittstelle kann nicht geöffnet werden", exc);
            }
            finally
            {
                try
                {
                    Close();
                }
                catch (System.Exception exc)
                {
                    _log.Debug("Schnittstelle kann nicht geschlossen werden", exc);
                }
            }
            return result;
        }
    }
}
