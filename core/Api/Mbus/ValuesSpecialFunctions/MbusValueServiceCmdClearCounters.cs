namespace Taldetec.Api.Mbus.ValuesSpecialFunctions
{
    /// <summary>
    /// Value class for: "Clear Counter" (MetAssist) command
    /// Device creates SND-NKE when this command comes
    /// </summary>
    public class MbusValueServiceCmdClearCounters : MbusValueServiceCmd
    {
        /// <summary>
        /// Create with:
        /// - Device byte = 0
        /// - Additional data = null
        /// </summary>
        public MbusValueServiceCmdClearCounters() : this(0x00, null) { }
        /// <summary>
        /// Create with device byte = 0 and given additional data
        /// </summary>
        /// <param name="additionalData_"></param>
        public MbusValueServiceCmdClearCounters(byte[] additionalData_) : this(0x00, additionalData_) { }
        /// <summary>
        /// Create with given deviceByte and additional data
        /// </summary>
        /// <param name="deviceByte_"></param>
        /// <param name="additionalData_"></param>
        public MbusValueServiceCmdClearCounters(byte deviceByte_, byte[] additionalData_)
            : base(deviceByte_, EServiceCmd.ClearCounter, additionalData_)
        {
        }
        /// <summary>
        /// Formatted name of value for logging, exceptions...
        /// </summary>
        public override string Name { get { return base.Name + ": " + "Clear Counters"; } }
    }
}
