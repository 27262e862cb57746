namespace Taldetec.Api.Mbus.ValuesSpecialFunctions
{
    /// <summary>
    /// Value class for: "Clear Error" (MetAssist) command
    /// Device creates SND-NKE when this command comes
    /// </summary>
    public class MbusValueServiceCmdClearErrors : MbusValueServiceCmd
    {
        /// <summary>
        /// Create with:
        /// - Device byte = 0
        /// - Additional data = null
        /// </summary>
        public MbusValueServiceCmdClearErrors() : this(0x00, null) { }
        /// <summary>
        /// Create with device byte = 0 and given additional data
        /// </summary>
        /// <param name="additionalData_"></param>
        public MbusValueServiceCmdClearErrors(byte[] additionalData_) : this(0x00, additionalData_) { }
        /// <summary>
        /// Create with given deviceByte and additional data
        /// </summary>
        /// <param name="deviceByte_"></param>
        /// <param name="additionalData_"></param>
        public MbusValueServiceCmdClearErrors(byte deviceByte_, byte[] additionalData_)
            : base(deviceByte_, EServiceCmd.ClearError, additionalData_)
        {
        }
        /// <summary>
        /// Name of value for logging, exceptions and others...
        /// </summary>
        public override string Name { get { return base.Name + ": " + "Clear Errors"; } }
    }
}
