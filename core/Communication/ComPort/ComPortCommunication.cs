/*
 * Binds a serial port setup to the shared communication base, handing it one pass-through
 * transformer and the fixed value 272.
 */
using Taldetec.Api.Common.Communication;
using Taldetec.Api.Common.Communication.Interfaces;

namespace Taldetec.Communication.ComPort
{
    public class ComPortCommunication : ComportCommunicationBase
    {
        /// <summary>
        /// Static, so every instance of this class passes the same transformer object to the base.
        /// </summary>
        private static readonly IBufferTransformer _bufferTransformer = new ComPortBufferTransformer();

        public ComPortCommunication(Taldetec.Api.Common.Communication.ComPort comportSetup)
            : base(comportSetup, _bufferTransformer, 272)
        {
        }
    }
}
