namespace Taldetec.Api.Mbus.ValuesSpecialFunctions
{
    /// <summary>
    /// Value class for: "Start Radio" (MetAssist) command
    /// </summary>
    public class MbusValueServiceCmdStartRadio : MbusValueServiceCmd
    {
        /// <summary>
        /// Create with:
        /// - Device byte = 0
        /// - Additional data = null
        /// </summary>
        public MbusValueServiceCmdStartRadio() : this(0x00, null) { }
        /// <summary>
        /// Create with device byte = 0 and given additional data
        /// </summary>
        /// <param name="additionalData_"></param>
        public MbusValueServiceCmdStartRadio(byte[] additionalData_) : this(0x00, additionalData_) { }
        /// <summary>
        /// Create with given deviceByte and additional data
        /// </summary>
        /// <param name="deviceByte_"></param>
        /// <param name="additionalData_"></param>
        public MbusValueServiceCmdStartRadio(byte deviceByte_, byte[] additionalData_)
            : base(deviceByte_, EServiceCmd.RadioOn, additionalData_)
        {
        }
        /// <summary>
        /// Name of value for logging, exceptions and others...
        /// </summary>
        public override string Name { get { return base.Name + ": " + "Start Radio"; } }
    }
}
