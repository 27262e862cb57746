namespace Taldetec.Api.Mbus
{
    /// <summary>
    ///     <para>
    ///         Base class for all M-Bus reading items.
    ///     </para>
    /// </summary>
    public abstract class MbusReaderItemBase : MbusItemBase, IMbusReader
    {
        /// <summary>
        /// The bytes this item was parsed from.
        /// </summary>
        public abstract byte[] RawData { get; }

        /// <summary>
        /// Reads this item's fields from the reader at its current position.
        /// </summary>
        public abstract void Parse(MbusStreamReader mbusStreamReader_);
    }
}
