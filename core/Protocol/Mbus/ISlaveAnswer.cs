namespace Taldetec.Protocol.Mbus
{
    /// <summary>
    /// Interface describing the answer from the slave device
    /// </summary>
    internal interface ISlaveAnswer
    {
        /// <summary>
        /// Gets a value indicating whether [ACD].
        /// </summary>
        /// <value>
        /// <c>true</c> if [ACD]; otherwise, <c>false</c>.
        /// </value>
        bool Acd { get; }

        /// <summary>
        /// Gets a value indicating whether [DFC].
        /// </summary>
        /// <value>
        /// <c>true</c> if [DFC]; otherwise, <c>false</c>.
        /// </value>
        bool Dfc { get; }

        /// <summary>
        /// Gets the address.
        /// </summary>
        /// <value>
        /// The address.
        /// </value>
        byte Address { get; }
    }
}
