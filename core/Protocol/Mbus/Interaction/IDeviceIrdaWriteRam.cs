using Taldetec.Api.Mbus;
using Taldetec.Api.Threading;

namespace Taldetec.Protocol.Mbus.Interaction
{
    /// <summary>
    /// The returned condition gives the outcome of the RAM write, and the username and password are
    /// the int codes such as those produced by PasswordCalculator.
    /// </summary>
    public interface IDeviceIrdaWriteRam
    {
        /// <summary>
        /// This method writes the memBlock_ in the device's RAM using the SND_UD_RAM_WRITE Control Command.
        /// </summary>
        /// <param name="memBlock_">The memory block that should be written in the device's RAM.</param>
        /// <param name="deviceUsername_">Username for authentication request.</param>
        /// <param name="devicePassword_">Password for authentication request.</param>
        /// <param name="stateDelayInMs_">The state delay in ms_</param>
        /// <returns></returns>
        Condition SND_UD_WriteRAM(MemoryBlock memBlock_, int deviceUsername_, int devicePassword_, int stateDelayInMs_);
    }
}
