namespace Taldetec.Api.Data
{
    using System;

    /// <summary>
    /// Bits of the radio configuration word of a device. The radio system is given by the two
    /// low bits: AmrStandardType alone is the monthly (4.2) system, BackBpokNetEngine alone the
    /// daily (6.0) one, both together walk-by only.
    /// </summary>
    [Flags]
    public enum ERfConfig
    {
        None = 0x00,
        AmrStandardType = 0x01,
        BackBpokNetEngine = 0x02,

        /// <summary>
        /// Set for S-mode radio, clear for C-mode.
        /// </summary>
        SMode = 0x08,
    }
}
